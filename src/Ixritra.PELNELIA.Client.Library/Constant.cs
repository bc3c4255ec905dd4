using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

using Ixritra.PELNELIA.Client.Library;
using Ixritra.PELNELIA.Client.Library.MetaData;

namespace Ixritra.PELNELIA.Client.Library
{
	/// <summary>
	/// File-name validation helpers and shared numeric constants for grid data types.
	/// </summary>
	public class Constant
	{
        public static string strInvalidCharacters()
        {
            // Characters not allowed in a file name; the path variant below keeps the separators
            // and colon.
            return @"\/:*?""<>|";
        }

        public static string strInvalidPathCharacters()
        {
            return @"*?""<>|";
        }

        /// <summary>
        /// Used to convert a dataset name from the database into a valid name that can be used in the file system.
        /// </summary>
        /// <param name="strName">Name of the dataset.</param>
        /// <returns>Valid file name.</returns>
        public static string MakeValidName(string strName)
        {
            StringBuilder builder = new StringBuilder(strName);
            foreach (char invalidPathChar in Path.GetInvalidFileNameChars())
            {
                builder.Replace(invalidPathChar, '_');
            }
            return builder.ToString();
        }

        /// <summary>
        /// Used to determine if a dataset name will work as a valid file system name.
        /// </summary>
        /// <param name="strName">Name of the dataset.</param>
        /// <returns>Returns True if the name is valid.</returns>
        public static bool IsValidName(string strName)
        {
            if (strName.IndexOfAny(Path.GetInvalidFileNameChars()) != -1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Wildcards are added because Path.GetInvalidPathChars does not include * or ?.
        /// </summary>
        public static bool IsValidPath(string strName)
        {
            // Two slots at the front hold the wildcards, and the platform list is copied in after
            // them from index 2.
            char[] invalidPathChars = new char[Path.GetInvalidPathChars().Length + 2];
            invalidPathChars.SetValue('*', 0);
            invalidPathChars.SetValue('?', 1);
            Path.GetInvalidPathChars().CopyTo(invalidPathChars, 2);
            
            if (strName.IndexOfAny(invalidPathChars) != -1)
            {
                return false;
            }
            return true;
        }

        //-------------------------------------------------------------
        // VALUES OF CONSTANTS
        //-------------------------------------------------------------

        // Path maximum and other file or directory constants
        public static int MAX_PATH =                2048;

        // Data type codes
        public static short GS_S2DM    = -32767;     // GS_SHORT dummy
        /// <summary>
        /// The dummy values mark missing data; GS_S4DM is int.MinValue + 1.
        /// </summary>
        public static int GS_S4DM = -2147483647; // GS_LONG dummy
        public static double GS_R8DM = -1.0e+32;      // GS_DOUBLE dummy
        public static double GS_R8MX = 1.0e+32;       // GS_DOUBLE max
        public static double GS_R8MN = -9.0e+31;      // GS_DOUBLE min

        public static short GS_BYTE =          0;
        public static short GS_USHORT =        1;
        public static short GS_SHORT =         2;
        public static short GS_LONG =          3;
        public static short GS_FLOAT =         4;
        public static short GS_DOUBLE =        5;
        /// <summary>
        /// Codes run from 0 to 9 and identify the element type of a grid.
        /// </summary>
        public static short GS_UBYTE   =      6;   // eGS_BYTE with nNull+255
        public static short GS_ULONG   =      7;   
        public static short GS_LONG64  =      8;   
        public static short GS_ULONG64 =      9;   

        // Line string types
        public static short LST_MAX_SIZE       =   (4096);
        /// <summary>
        /// Evaluates to -16.
        /// </summary>
        public static short POLYDRAW_VV_TYPE   =   (-1-15);

        // Common constants
        public static string OBASE_EXTENSION = ".ixritra_obj_database";
	}
}
