using System.IO;
using System;
using System.Text.RegularExpressions;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.GX.Controls.Helpers
{
    /// <summary>
    ///   Statically accessible helper class. Provides file related property extractions.</summary>
    /// <remarks>
    ///   The class provides such as full path,  relative path etc.</remarks>
    [Translation("core", "GX/Controls")]
    public class FileUtil : TranslateClass
    {
        /// <summary>
        ///   Represents an action used to parse a file name. Defines the possible parts
        ///   that can be extracted from a file name.
        /// </summary>
        /// <see cref="FileNamePart">For information on how to extract a file name part</see>
        public enum FILE_PART
        {
            /// <summary>
            ///   Extracts the name of a file.</summary>
            NAME,

            /// <summary>
            ///   Extracts the extension of a file.</summary>
            EXTENSION,

            /// <summary>
            ///   Extracts the name and extension of a file.</summary>
            NAME_EXTENSION,

            /// <summary>
            ///   Extracts the directory of a file.</summary>
            DIRECTORY,

            /// <summary>
            ///   Extracts the volume of a file.</summary>
            VOLUME,

            /// <summary>
            ///   Extracts the qualifiers of a file.</summary>
            QUALIFIERS,

            /// <summary>
            ///   Extracts the full file path except qualifiers.</summary>
            FULLPATH_NO_QUALIFIERS
        }

        /// <summary>
        ///   Contains information about a file</summary>
        /// <see cref="GetFileParts">For information on how to obtain this information</see>
        /// <see cref="FromFileParts">Convert a FileParts structure to a file name</see>
        public struct FileParts
        {
            /// <summary>
            ///   Filename drive information</summary>
            public string Drive;

            /// <summary>
            ///   The directory portion of the filename</summary>
            public string Directory;

            /// <summary>
            ///   The name of the file without extension</summary>
            public string Name;

            /// <summary>
            ///   The extension of the file</summary>
            public string Ext;

            /// <summary>
            ///   File name qualifiers</summary>
            public string Qualifiers;
        }

        /// <summary>
        ///   If true, test mode is enabled. Applies to relative filenames</summary>
        /// <remarks>
        ///   Used for testing purposes only because the release version of the Ixritra.GX.Controls.Helpers.FileUtil
        ///   can make assumptions about the file system on which it resides.</remarks>
        public static bool TestMode = false;

        /// <summary>
        /// A packed file name starts with "geo_", then at least one character, then a colon, in any
        /// case; such names skip the qualifier and drive parsing used for disk paths.
        /// </summary>
        static System.Text.RegularExpressions.Regex packedFilePattern =
            new Regex(@"^geo_.+:", RegexOptions.IgnoreCase);

        /// <summary>
        ///   Removes all file name qualifiers from a file name and returns the qualifiers stripped.
        /// </summary>
        /// <param name="strFile">File name</param>
        /// <returns>File name qualifiers</returns>
        /// <remarks>
        ///   Qualifiers have either sub part syntax or property syntax.
        ///   <para>
        ///     Sub part syntax has the form 'somefile.csv(1)'. Sub part is usually channel on a channel file.
        ///     A blank denotes all channels.</para>
        ///   <para>
        ///     Property syntax has the form 'somefile.gst(markername=main)'. Properties can contain embedded
        ///     parenthesis.</para></remarks>
        /// <example>
        ///   '%FILE.gst(markername=main)' will return strFile='%FILE' and string='markername=main'.</example>
        /// <seealso cref="FromFileParts"/>
        /// <seealso cref="GetFileParts"/>
        public static string strStripQualifiers(ref string strFile)
        {
            int pos;
            int pos1;
            bool bSubDimQualifier = false;

            // A trailing ")" always means a qualifier; otherwise a "(" is a qualifier only if no
            // "." or separator follows it, so "dir\(C) Data\file.txt" keeps its parentheses.
            if (strFile.Length > 0)
            {
                // could be a (8) sub dim thingy
                if (strFile[strFile.Length-1] == ')')
                    bSubDimQualifier = true;

                if (!bSubDimQualifier)
                {
                    pos = strFile.LastIndexOf('(');
                    if (pos != -1)
                    {
                        // the lack of a period or directory
                        // indicates that this is a property
                        pos1 = strFile.IndexOf('.', pos);
                        int pos2 = strFile.IndexOf(Path.DirectorySeparatorChar, pos);
                        if ((pos1 == -1) && (pos2 == -1))   // no dot or backslash in sub dim qualifiers
                            bSubDimQualifier = true;
                    }
                }
            }

            if (bSubDimQualifier)
            {
                pos = FindQualifierStart(strFile);
                int pos2 = strFile.LastIndexOf(')');

                // With a trailing ")" but no "(", nothing is stripped and strFile is left
                // unchanged.
                if ((pos == -1) || (pos2 == -1))
                {
                    return (string.Empty);
                }

                // The qualifier is taken from the "(" matching the trailing ")", so for
                // "a.gst(x(1))" the result is "x(1)" and strFile becomes "a.gst".
                string str = strFile.Substring(pos + 1);
                if (str[str.Length-1] == ')')
                    str = str.Substring(0, str.Length-1);
                
                strFile = strFile.Substring(0, pos);
                return (str);
            }

            return string.Empty;
        }

        private static int FindQualifierStart(string strFile)
        {
            if (strFile.Length == 0 || strFile[strFile.Length - 1] != ')')
                return strFile.LastIndexOf('(');
            int depth = 0;
            for (int i = strFile.Length - 1; i >= 0; i--)
            {
                if (strFile[i] == ')')
                    depth++;
                else if (strFile[i] == '(' && --depth == 0)
                    return i;
            }
            return strFile.LastIndexOf('(');
        }

        /// <summary>
        ///  Checks if a file exists</summary>
        /// <param name="strFile">File name</param>
        /// <returns>true if the file exists, otherwise false</returns>
        /// <remarks>
        /// This is a wrapper for the static System.IO.File.Exists method, with the
        /// extensions of supporting filenames with GX style file name qualifiers
        /// (such as .gst(1)).</remarks>
        public static bool FileExists(string strFile)
        {
            // Packed names go to the storage layer unchanged, since their "geo_...:" prefix is no
            // disk path.
            if (IsPacked(strFile))
            {
                return ISys.bFileExist(strFile);
            }
            strStripQualifiers(ref strFile);
            return File.Exists(strFile);
        }


        /// <summary>
        ///   Structures a file name string into a single FileParts.</summary>
        /// <param name="strFile">File name</param>
        /// <returns>A FileParts structure</returns>
        /// <seealso cref="FromFileParts">Convert a FileParts to a file name string</seealso>
        public static FileParts GetFileParts(string strFile)
        {
            int pos;
            FileParts parts = new FileParts();

            parts.Drive = string.Empty;
            parts.Directory = string.Empty;
            parts.Name = string.Empty;
            parts.Ext = string.Empty;

            // Qualifiers are removed first so a "." or separator inside them cannot be taken as an
            // extension or directory.
            parts.Qualifiers = strStripQualifiers(ref strFile);

            // Everything before the first colon is taken as the drive, without its colon:
            // "C:\dir\a.gst(1)" gives Drive "C", Directory "\dir", Name "a", Ext "gst", Qualifiers
            // "1".
            pos = strFile.IndexOf(':');
            if (pos != -1)
            {
                parts.Drive = strFile.Substring(0, pos);
                strFile = strFile.Substring(pos + 1);
            }

            // Directory keeps its leading separator and drops the trailing one, and a UNC
            // "\\host\share\a.txt" keeps "\\host\share" as Directory with an empty Drive.
            pos = strFile.LastIndexOf(Path.DirectorySeparatorChar);
            if (pos != -1)
            {
                parts.Directory = strFile.Substring(0, pos);
                strFile = strFile.Substring(pos + 1);
            }

            parts.Name = strFile;

            // Only the last dot splits the extension, so "a.b.gst" gives Name "a.b" and Ext "gst";
            // a name with no dot gets an empty Ext.
            pos = parts.Name.LastIndexOf('.');
            if (pos != -1)
            {
                parts.Ext = parts.Name.Substring(pos + 1);
                parts.Name = parts.Name.Substring(0, pos);
            }

            return parts;
        }

        /// <summary>
        ///   Converts a FileParts structure to a string</summary>
        /// <param name="parts">FileParts structure</param>
        /// <returns>A file name string</returns>
        /// <seealso cref="GetFileParts">Convert a file name string to a FileParts</seealso>
        public static string FromFileParts(FileParts parts)
        {
            // Every string field must be non-null here, as GetFileParts always produces, or the
            // Length checks throw; a default FileParts has null fields.
            string strFile = string.Empty;

            if (parts.Drive.Length > 0)
            {
                strFile += parts.Drive;
                strFile = string.Format("{0}:", strFile);
                // A drive with no directory becomes the drive root, "C" giving "C:\", not the
                // drive-relative "C:".
                if (parts.Directory.Length == 0)
                    strFile = strFile + Path.DirectorySeparatorChar;
            }
            if (parts.Directory.Length > 0)
            {
                strFile += parts.Directory;
                if (parts.Directory[parts.Directory.Length-1] != Path.DirectorySeparatorChar)
                    strFile = strFile + Path.DirectorySeparatorChar;
            }
            if (parts.Name.Length > 0)
                strFile += parts.Name;
            if (parts.Ext.Length > 0)
            {
                strFile = string.Format("{0}.", strFile);
                strFile += parts.Ext;
            }
            if (parts.Qualifiers.Length > 0)
            {
                strFile = string.Format("{0}(", strFile);
                strFile += parts.Qualifiers;
                strFile = string.Format("{0})", strFile);
            }

            return strFile;
        }

        /// <summary>
        ///   Extracts a part of a file name</summary>
        /// <param name="strFile">File name</param>
        /// <param name="Part">File action</param>
        /// <returns>The parsed file name part.</returns>
        public static string FileNamePart(string strFile, FILE_PART Part)
        {
            FileParts parts = GetFileParts(strFile);

            switch (Part)
            {
            case FILE_PART.NAME:
                return parts.Name;
            case FILE_PART.EXTENSION:
                return parts.Ext;
            case FILE_PART.NAME_EXTENSION:
                // The dot is always written, so a file with no extension yields "name.".
                return string.Format("{0}.{1}", parts.Name, parts.Ext);
            case FILE_PART.DIRECTORY:
                return parts.Directory;
            case FILE_PART.VOLUME:
                return parts.Drive;
            case FILE_PART.QUALIFIERS:
                return parts.Qualifiers;
            case FILE_PART.FULLPATH_NO_QUALIFIERS:
                parts.Qualifiers = string.Empty;
                return FromFileParts(parts);
            default:
                throw (new ApplicationException(_n("unknown part enum")));
            }
        }

        /// <summary>
        ///   Generates a full path name.</summary>
        /// <param name="strFile">Incoming partial file name that might contain file name qualifiers</param>
        /// <returns>A complete file path</returns>
        /// <remarks>
        ///   Qualifiers are extracted, taken care of and placed back into the filename.</remarks>
        public static string GetFullPath(string strFile)
        {
            if (IsPacked(strFile))
            {
                return strFile;
            }

            // Qualifiers and any "|" suffix are cut off before Path.GetFullPath and put back
            // after, since neither is part of the disk path; "a.gst|x(1)" resolves "a.gst" and
            // then appends "|x" and "(1)".
            string strQualifiers = strStripQualifiers(ref strFile);
            string strPipe = string.Empty;

            // is there a pipe in here?
            int pos = strFile.IndexOf('|');
            if (pos != -1)
            {
                // get all from the pipe to the right
                strPipe = strFile.Substring(pos + 1);
                // get the file everything to the left of the pipe
                strFile = strFile.Substring(0, pos);
            }

            // An empty name, or a name that was only a pipe suffix, resolves to the current
            // directory.
            if (string.IsNullOrEmpty(strFile))
            {
                strFile = string.Format(".{0}", Path.DirectorySeparatorChar);
            }

            // Get the full path
            strFile = Path.GetFullPath(strFile);

            // Add the pipe if we have one
            if (strPipe.Length > 0)
            {
                strFile = string.Format("{0}|", strFile);
                strFile += strPipe;
            }

            // Add the qualifiers if we have them
            if (strQualifiers.Length > 0)
            {
                strFile = string.Format("{0}(", strFile);
                strFile += strQualifiers;
                strFile = string.Format("{0})", strFile);
            }

            return strFile;
        }

        /// <summary>
        ///   Gets a path, relative to the current directory.</summary>
        /// <param name="strFile">Incoming file name</param>
        /// <returns>A path relative to the current directory, or the full path if no relative path can be found.</returns>
        /// <remarks>
        ///   Examples of the current directory:
        ///   <para>
        ///     current directory = C:/Program files/GX</para>
        ///   <para>
        ///     GetRelativePath("c://Program Files/GX/subdirectory/file.txt") returns "subdirectory/file.txt"</para>
        ///   <para>
        ///     GetRelativePath("c://Program Files/(C) Ixritra/MyData/file.txt") returns "../(C) Ixritra/MyData/file.txt"</para>
        ///   <para>
        ///     GetRelativePath("http://location/file.txt") returns "http://location/file.txt"</para></remarks>
        /// <seealso cref="Ixritra.GX.DAO.Db.strGetRelativePath">DAO library static version, with similar functionality</seealso>
        public static string GetRelativePath(string strFile)
        {
            return GetRelativePath(strFile, string.Empty);
        }

        /// <summary>
        ///   Gets a path, relative to a defined path.</summary>
        /// <param name="strFile">Incoming file name</param>
        /// <param name="strPath">Path to be relative from.</param>
        /// <returns>A path relative to strPath directory, or the full path if no relative path can be found.</returns>
        /// <remarks>
        ///   Example behaviour:
        ///   <para>
        ///     strPath = C:/Program files/GX</para>
        ///   <para>
        ///     GetRelativePath("c://Program Files/GX/subdirectory/file.txt") returns "subdirectory/file.txt"</para>
        ///   <para>
        ///     GetRelativePath("c://Program Files/(C) Ixritra/MyData/file.txt") returns "../(C) Ixritra/MyData/file.txt"</para>
        ///   <para>
        ///     GetRelativePath("http://location/file.txt") returns "http://location/file.txt"</para></remarks>
        /// <seealso cref="Ixritra.GX.DAO.Db.strGetRelativePath">DAO library static version, with similar functionality</seealso>
        public static string GetRelativePath(string strFile, string strPath)
        {
            // Both paths are made absolute first so drives and directories compare on equal terms;
            // an empty strPath resolves to the current directory.
            string strFull = GetFullPath(strFile);

            if (strFull.Length == 0)
                return strFull;

            FileParts fpd;
            FileParts fps;
            string strOut;

            strPath = GetFullPath(strPath);
            if (strPath.Length == 0 ||
                 (strPath.Length == 1 && strPath[0] == '.') ||
                 (strPath.Length == 2 && strPath[0] == '.' && strPath[1] == Path.DirectorySeparatorChar))
            {
                strPath = Directory.GetCurrentDirectory();
            }

            if (strPath[strPath.Length - 1] != Path.DirectorySeparatorChar)
                strPath += Path.DirectorySeparatorChar;

            fpd = GetFileParts(strFull);
            fps = GetFileParts(strPath);

            if (!TestMode)
            {
                // Outside test mode a relative path is made only when the target lies at or below
                // the base folder; otherwise the full path is returned.
                if (string.Compare(fpd.Drive, fps.Drive, true) == 0)
                {
                    // The prefix match alone would let "\GX2" match "\GX", so the next line also
                    // requires the target to end there or continue with a separator.
                    if (string.Compare(fpd.Directory, 0, fps.Directory, 0, fps.Directory.Length, true) == 0)
                    {
                        // target's directory starts with the source directory
                        if (fpd.Directory.Length == fps.Directory.Length || (fpd.Directory.Length > fps.Directory.Length && fpd.Directory[fps.Directory.Length] == Path.DirectorySeparatorChar))
                        {
                            fpd.Drive = string.Empty;
                            // With base "\Program Files\GX" and target "\Program Files\GX\sub",
                            // the remainder "\sub" becomes ".\sub", and a target in the base
                            // folder itself gets ".".
                            fpd.Directory = fpd.Directory.Substring(fps.Directory.Length);
                            if (fpd.Directory.Length > 0 && fpd.Directory[0] == Path.DirectorySeparatorChar)
                                fpd.Directory = fpd.Directory.Substring(1);

                            if (fpd.Directory.Length == 0)
                            {
                                fpd.Directory = ".";
                            }
                            else
                            {
                                fpd.Directory = string.Format(".{0}", Path.DirectorySeparatorChar + fpd.Directory);
                            }
                        }
                    }
                }
            }
            else
            {
                if (string.Compare(fpd.Drive, fps.Drive, true) == 0)
                {
                    // Test mode also builds "..\" paths; a UNC path and a local path are never
                    // related to each other, and the [0] and [1] reads need directories of at
                    // least two characters.
                    bool bIsUNCPathToPreview = fps.Directory[0] == Path.DirectorySeparatorChar && fps.Directory[1] == Path.DirectorySeparatorChar;
                    bool bIsUNCPathFromPreview = fpd.Directory[0] == Path.DirectorySeparatorChar && fpd.Directory[1] == Path.DirectorySeparatorChar;
                    if (string.Compare(fpd.Directory, 0, fps.Directory, 0, fps.Directory.Length, true) == 0 &&
                        (fpd.Directory.Length == fps.Directory.Length || (fpd.Directory.Length > fps.Directory.Length && fpd.Directory[fps.Directory.Length] == Path.DirectorySeparatorChar)) &&
                        (bIsUNCPathToPreview == bIsUNCPathFromPreview))   
                    {
                        // target's directory starts with the source directory
                        fpd.Drive = string.Empty;
                        fpd.Directory = fpd.Directory.Substring(fps.Directory.Length);
                        if (fpd.Directory.Length > 0 && fpd.Directory[0] == Path.DirectorySeparatorChar)
                            fpd.Directory = fpd.Directory.Substring(1);

                        if (fpd.Directory.Length == 0)
                        {
                            fpd.Directory = ".";
                        }
                        else
                        {
                            fpd.Directory = string.Format(".{0}", Path.DirectorySeparatorChar + fpd.Directory);
                        }
                    }
                    else if (bIsUNCPathToPreview == bIsUNCPathFromPreview)   // nor UNC or both are. Both UNC paths are OK.
                    {
                        strOut = string.Empty;
                        string[] astrTarget = fpd.Directory.Split(new char[] { Path.DirectorySeparatorChar });
                        string[] astrPath = fps.Directory.Split(new char[] { Path.DirectorySeparatorChar });

                        int j;
                        // j counts the leading folders the two paths share, compared without case.
                        for (j = 0; j < astrTarget.Length; j++)
                        {
                            if (j >= astrPath.Length)
                                break;

                            if (string.Compare(astrTarget[j], astrPath[j], true) != 0)
                                break;
                        }

                        int i;
                        // Each base folder past the shared part adds "..\", then the target's
                        // remaining folders follow: base "\a\b", target "\a\c" gives "..\c".
                        for (i = j; i < astrPath.Length; i++)
                        {
                            strOut = string.Format("{0}..{1}", strOut, Path.DirectorySeparatorChar);
                        }
                        for (i = j; i < astrTarget.Length; i++)
                        {
                            strOut = strOut + astrTarget[i] + Path.DirectorySeparatorChar;
                        }

                        strOut = strOut.TrimEnd(Path.DirectorySeparatorChar);

                        fpd.Directory = strOut;
                        fpd.Drive = string.Empty;
                    }
                }
            }

            string str = FromFileParts(fpd);
            // A target equal to the base folder comes back as an empty string, not ".\".
            if (str.Equals(string.Format(".{0}", Path.DirectorySeparatorChar)))
                str = string.Empty;

            return str;
        }


        /// <summary>
        ///   Gets the directory portion of the given path. Unlike Path.GetDirectoryName(), will
        ///   return the '\\\\host\share' portion of a UNC path. Hence this will return a valid path root dir, always.</summary>
        public static string GetDirectoryName(string path)
        {
            // A root such as "C:\" is returned unchanged, while Path.GetDirectoryName would give
            // null for it.
            if ((string.IsNullOrEmpty(path)) ||
                (Path.GetPathRoot(path) == path))
                return path;

            return Path.GetDirectoryName(path);
        }

        /// <summary>
        ///   Returns the unqualified path from a potentially qualified path.</summary>
        /// <example>
        ///   "c://dir/filename.gst(layer=assay)" => "c://dir/filename.gst"</example>
        public static string Unqualified(string path)
        {
            // Null or empty input is returned as is, so the caller gets back the same null or
            // empty value.
            if (string.IsNullOrEmpty(path))
                return path;

            FileParts parts = FileUtil.GetFileParts(path);
            parts.Qualifiers = string.Empty;
            return FileUtil.FromFileParts(parts);
        }

        /// <summary>Returns true if the specified file is a packed file.</summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool IsPacked(string fileName)
        {
            return packedFilePattern.IsMatch(fileName);
        }

        /// <summary>Creates a disk version of the packed file.</summary>
        /// <param name="fileName">The packed file name.</param>
        /// <param name="tempFile">Path of temp file. </param>
        /// <returns>
        /// True if the disk version of the packed file was created; otherwise
        /// false (call IxritraError.errorHandle::getLast() for error details).
        /// </returns>
        public static bool TryGetPackedFileAsTempFile(string fileName, ref string tempFile)
        {
            // On failure the error details come from the native error handler, not from an
            // exception.
            return ISys.bTryGetTempFileFromStorage(fileName, ref tempFile);
        }
    }
}
