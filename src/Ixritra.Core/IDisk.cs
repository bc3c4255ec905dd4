namespace Ixritra.Core
{
		/// <summary>
		/// Interface that defines methods related to disk operations.
		/// </summary>
		public interface IDisk
		{
		   /// <summary>
		   /// Checks the existance of paths
		   /// </summary>
		   /// <param name="path">The path to be checked for existance</param>
		   /// <returns>Returns true if exists</returns>
		   bool FileExists(string path);

		   /// <summary>
		   /// Deletes a file from disk
		   /// </summary>
		   /// <param name="path">The path of the file to be deleted</param>
		   void DeleteFile(string path);

		   /// <summary>
		   /// Does a check for file existence before deleting it
		   /// </summary>
		   /// <param name="path">The path to the file to be deleted</param>
		   void DeleteFileIfExists(string path);

		   /// <summary>
		   /// Does a check for multifile existence before deleting it
		   /// </summary>
		   /// <param name="path">The path to the file to be deleted</param>
		   void DeleteMultifileIfExists(string path);

		   /// <summary>
		   /// Copies a file to a new file and clears the attributes.
		   /// </summary>
		   /// <param name="sourceFileName">The existing file to clone</param>
		   /// <param name="destFileName">The new name and path of the file to be copied to</param>
		   void CopyFileAndClearAttributes(string sourceFileName, string destFileName);
		   /// <summary>
		   /// Copies a file to a new file and clears the attributes.
		   /// </summary>
		   /// <param name="sourceFileName">The existing file to clone</param>
		   /// <param name="destFileName">The new name and path of the file to be copied to</param>
		   void CopyMultifileAndClearAttributes(string sourceFileName, string destFileName);

		   /// <summary>
		   /// Copys the file from one loction to another on disk, overwriting any file at the 
		   /// destination location
		   /// </summary>
		   /// <param name="sourceFileName">The file to move</param>
		   /// <param name="destFileName">The new location of the file</param>
		   void MoveFile(string sourceFileName, string destFileName);

		   /// <summary>
		   /// Recursively copys the file or folder
		   /// </summary>
		   /// <param name="sourceFileName">The source folder or file</param>
		   /// <param name="destFileName">The location of the destination</param>
		   void MoveMultiFile(string sourceFileName, string destFileName);

		   
		   /// <summary>
		   /// Ensures a file exists by creating it if it does not
		   /// </summary>
		   /// <param name="path">The path to the file</param>
		   void EnsureFileExists(string path);

		   /// <summary>
		   /// Finds a known Ixritra file given its name
		   /// </summary>
		   /// <param name="fileToFind">The name of the file to be found</param>
		   /// <param name="path">The path of the known file if found returns null if not found</param>
		   /// <remarks>
		   /// If found the path of the file is return starting from the local config Root,
		   /// for example if the file were tuner.ini, in the Ixritra Etc folder, i.e. c:\Program Files\Ixritra\AnalystSuite\ETC\tuner.ini, the path
		   /// returned would be c:\Program Files\Ixritra\AnalystSuite\. Searching for a file in an unknown known path would return null. FindIxritraETCFile
		   /// can only find know files located in known paths.
		   /// 
		   /// You cannot do a search in this method for subfolders. You can only find files in the root location of  known folders.
		   /// </remarks>
		   bool FindIxritraETCFile(string fileToFind, out string path);

		   /// <summary>
		   /// Checks whether a directory exists
		   /// </summary>
		   /// <param name="path">The path to the dirctory</param>
		   /// <returns>True if the directory exists</returns>
		   bool DirectoryExists(string path);

		   /// <summary>
		   /// Deletes a directory NOT recursively, so will throw an exception if the target has
		   /// any files or directories
		   /// </summary>
		   /// <param name="path">The path to the directory</param>
		   void DeleteDirectoryNonRecursive(string path);

		   /// <summary>
		   /// Recursively deletes a directory
		   /// </summary>
		   /// <param name="path">The path</param>
		   void DeleteDirectoryRecursive(string path);

		   /// <summary>
		   /// Deletes a directory with the knowladge this maybe non-recursive, i.e. it could contain
		   /// files or sub directories.
		   /// </summary>
		   /// <param name="path">The path to the directory</param>
		   void DeleteDirectoryNonRecursiveIfExists(string path);

		   /// <summary>
		   /// Recursively deletes a directory if it exists, if it does not then this method 
		   /// does nothing.
		   /// </summary>
		   /// <param name="path">The path to the directory</param>
		   void DeleteDirectoryRecursiveIfExists(string path);

		   /// <summary>
		   /// Creates a directory at the given path
		   /// </summary>
		   /// <param name="path">The path to the new directory</param>
		   void CreateDirectory(string path);

		   /// <summary>
		   /// Creates a directory if it does not already exist. The method does nothing if the folder already exists..
		   /// </summary>
		   /// <param name="path">The target folder path</param>
		   void CreateDirectoryIfAbsent(string path);
		}
}
