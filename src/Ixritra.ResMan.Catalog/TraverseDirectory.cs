/*
 * Walks a directory tree depth-first and hands each included file to the subclass's
 * ProcessFileFoundByTraverse. A directory's files are handled before its subdirectories, and a
 * false return from the hook stops the whole walk.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace Ixritra.ResMan.Catalog
{
	public abstract class TraverseDirectory
	{
		protected DirectoryInfo traverseRootDirectory;

		private List<string> fileExtentionsToExclude = new List<string> {".po"};

		public TraverseDirectory(DirectoryInfo root)
		{
			traverseRootDirectory = root;
		}

		public bool TraverseFiles()
		{
			return TraverseFiles(traverseRootDirectory);
		}

		bool TraverseFiles(DirectoryInfo directory)
		{
			if (!ProcessFiles(directory))
				return false;

			return ProcessSubDirectories(directory);
		}

		bool ProcessSubDirectories(DirectoryInfo directory)
		{
			foreach (DirectoryInfo subDirectory in directory.GetDirectories())
			{
				if (!TraverseFiles(subDirectory))
					return false;
			}
			return true;
		}

		bool ProcessFiles(DirectoryInfo directory)
		{
			foreach (FileInfo fileInfo in directory.GetFiles())
			{
				if (FileIncluded(fileInfo))
				{
					if (!ProcessFileFoundByTraverse(fileInfo))
						return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Excludes .po files in any letter case, and files named exactly resource.xml or
		/// resource.xmlz, which are compared case-sensitively.
		/// </summary>
		bool FileIncluded(FileInfo file)
		{
			return !fileExtentionsToExclude.Contains(Path.GetExtension(file.FullName.ToLower())) &&
				string.Compare(file.Name, "resource.xml") != 0 && string.Compare(file.Name, "resource.xmlz") != 0;
		}

		protected abstract bool ProcessFileFoundByTraverse(FileInfo fi);
	}
}
