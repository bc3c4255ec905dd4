/*
 * Builds a zip archive from a folder that holds a finished package. It puts the top-level .lyr and
 * .xml files at the archive root and adds each subfolder with its full contents. It replaces any
 * existing output file. While saving, the zip library keeps its temporary file in a uniquely named
 * folder beside the output, and that folder is removed afterwards.
 */
using System;
using System.Text;
using System.IO;
using Ionic.Zip;

namespace MXDPackager
{
    class ZipMXD
    {
        /// <summary>
        /// The folder whose contents are archived, fixed by the constructor.
        /// </summary>
        private String m_strDirectory;

        public ZipMXD(String strFolder)
        {
            if (String.IsNullOrEmpty(strFolder))
            {
                throw (new ArgumentNullException("strFolder"));
            }

            m_strDirectory = strFolder;
        }

        public bool bZip(string strOutputFileName)
        {
            bool bRes = true;

            // Any existing archive is removed so Save writes a new file in its place.
            if (File.Exists(strOutputFileName))
            {
                File.Delete(strOutputFileName);
            }
            if (File.Exists(strOutputFileName))
            {
                File.Delete(strOutputFileName);
            }

            string strOutputDirectory = Path.GetDirectoryName(strOutputFileName);
            string strTempOutputDirectory;
            // A GUID-named folder is made in the output file's directory, picking a new GUID until
            // no file or folder already has that name.
            do
            {
                Guid gUuid = Guid.NewGuid();
                string strUuid = gUuid.ToString();
                strTempOutputDirectory = Path.Combine(strOutputDirectory, strUuid);
            }
            while (Directory.Exists(strTempOutputDirectory) || File.Exists(strTempOutputDirectory));
            Directory.CreateDirectory(strTempOutputDirectory);

            ZipFile pCompress = null;
            try
            {
                pCompress = new ZipFile();
                // Entry names that cannot be encoded in the default code page are stored as UTF-8.
                pCompress.AlternateEncoding = System.Text.Encoding.UTF8;
                pCompress.AlternateEncodingUsage = ZipOption.AsNecessary;
                // The library writes its temporary archive here, in the same directory as the
                // final output.
                pCompress.TempFileFolder = strTempOutputDirectory;

                DirectoryInfo pDirectoryInfo = new DirectoryInfo(m_strDirectory);

                // Only top-level .lyr and .xml files are added, and the empty archive path puts
                // them at the root.
                foreach (FileInfo pFile in pDirectoryInfo.GetFiles("*.lyr"))
                {
                    pCompress.AddFile(pFile.FullName, String.Empty);
                }

                foreach (FileInfo pFile in pDirectoryInfo.GetFiles("*.xml"))
                {
                    pCompress.AddFile(pFile.FullName, String.Empty);
                }

                // Each subfolder is added with all of its contents under its own name.
                foreach( DirectoryInfo pDirectory in pDirectoryInfo.GetDirectories())
                {
                    pCompress.AddDirectory(pDirectory.FullName, pDirectory.Name);
                }

                pCompress.Save(strOutputFileName);
            }
            finally
            {
                if (pCompress != null)
                    pCompress.Dispose();

                // The temporary folder is deleted even when saving throws.
                if (Directory.Exists(strTempOutputDirectory))
                {
                    Directory.Delete(strTempOutputDirectory, true);
                }

            }


            // Always true here; failures surface as exceptions.
            return bRes;
        }
    }
}
