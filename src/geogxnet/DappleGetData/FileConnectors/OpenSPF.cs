/*
 * Base class for opening an already downloaded spatial file in a client. The constructor strips
 * qualifiers from the file name. The extension checks and the unique-name helper all work on that
 * stripped name. Subclasses implement Open.
 */
using System;
using System.Globalization;
using System.IO;

using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
	[Translation("core", "GX/DappleGetData")]
	abstract class OpenSPF : TranslateClass
	{
		protected readonly string filename;
		protected readonly DatasetExtractInformation extractInformation;

		public abstract void Open();

		protected OpenSPF(DatasetExtractInformation _extractInformation, string _filename)
		{
			extractInformation = _extractInformation;
			filename = _filename;
			// Allowed on a readonly field because it runs inside the constructor; later extension
			// checks depend on the stripped name.
			FileUtil.strStripQualifiers(ref filename);
		}

		protected bool IsTab()
		{
			// The comparison ignores case, so ".TAB" also counts.
			string extension = Path.GetExtension(filename).ToLower();
			return (extension == ".tab");
		}

		protected bool IsShape()
		{
			string extension = Path.GetExtension(filename).ToLower();
			return (extension == ".shp");
		}

		/// <summary>
		/// Appends _1, _2 and so on before the extension until no file exists. If roads.gdb exists,
		/// the result is roads_1.gdb, and if that also exists, roads_2.gdb. The name itself is
		/// returned when it is free.
		/// </summary>
		protected static string MakeUniqueFilename(string filename)
		{
			string fileName = filename;

			int i = 1;
			while (File.Exists(fileName))
			{
				fileName = Path.Combine(Path.GetDirectoryName(filename), string.Format(CultureInfo.InvariantCulture, _n("{0}_{1}{2}"), Path.GetFileNameWithoutExtension(filename), i, Path.GetExtension(filename)));
				i++;
			}

			return fileName;
		}
	}
}
