using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace Ixritra.Dap.Library
{
  /// <summary>
  /// Summary description for Constant.
  /// </summary>
  public class Constant
  {
    /// <summary>
    /// Default output path length.
    /// </summary>
    public static int MAX_PATH = 2048;

    /// <summary>
    /// Returns the invalid ro filename characters.
    /// </summary>
    public static string strInvalidCharacters() 
    {
      // Backslash, slash and colon are listed here as well, so a value that passes this set is a
      // bare file name and cannot contain a path.
      return (@"\/:*?" + '"' + "<>|");
    }

    /// <summary>
    /// Returns the invalid filename path characters.
    /// </summary>
    public static string strInvalidPathCharacters() 
    {
      // This set leaves out the separators and the drive colon so that a full path can pass; only
      // wildcards, quotes, angle brackets and the pipe are refused.
      return ("*?" + '"' + "<>|");
    }

    /// <summary>
    /// Used typically when no data is equal to signed short.  
    /// </summary>
    /// <remarks>You must reserve this value for no data with grid 
    /// files that are of type GS_SHORT.
    /// </remarks>
    public static short GS_S2DM = -32767;    // Signed 2 Byte Dummy
    /// <summary>
    /// Used typically when no data is equal to signed long.  
    /// </summary>
    /// <remarks>You must reserve this value for no data with grid 
    /// files that are of type GS_LONG.
    /// </remarks>
    public static int GS_S4DM = -2147483647; // Signed 4 Byte Dummy
    /// <summary>
    /// Used typically when no data is equal to a double.  
    /// </summary>
    /// <remarks>You must reserve this value for no data with grid 
    /// files that are of type GS_DOUBLE.
    /// </remarks>
    public static double GS_R8DM = -1e32;  // Float 8 Byte Dummy
    /// <summary>
    /// A maximum value for a double.
    /// </summary>
    public static double GS_R8MX = 1e32; /* Max real* 8 (min=-GS_R8MX) */
    /// <summary>
    /// A minimum value for a double.
    /// </summary>
    public static double GS_R8MN = -9e31; /* Min real* 8 (for colour bars) */

    /// <summary>
    /// Ixritra byte type code. Unsigned 8-bit integer (Ixritra 8-bit byte-file)
    /// </summary>
    public static short GS_BYTE = 0;
    /// <summary>
    /// Ixritra ushort type code. Unsigned 16-bit integer (Ixritra ushort).
    /// </summary>
    public static short GS_USHORT = 1;
    /// <summary>
    /// Ixritra short type code. Signed 16-bit integer (Ixritra 2-byte normal).
    /// </summary>
    public static short GS_SHORT = 2;
    /// <summary>
    /// Ixritra long type code. Signed 32-bit integer (Ixritra 4-byte normal). 
    /// 
    /// </summary>
    public static short GS_LONG = 3;
    /// <summary>
    /// Ixritra float type code. 32-bit IEEE single-precision floating point 
    /// (Ixritra real).
    /// </summary>
    public static short GS_FLOAT = 4;
    /// <summary>
    /// Ixritra double type code. 64-bit IEEE double-precision floating point 
    /// (Ixritra float).
    /// </summary>
    /// <remarks>Default integer type code for maps created with gridding methods.
    /// </remarks>
    public static short GS_DOUBLE = 5;
    /// <summary>
    /// Ixritra ubyte type code. Unsigned 8 bit integer (Ixritra RGBA map)
    /// </summary>
    public static short GS_UBYTE = 6;
    /// <summary>
    /// Ixritra ulong type code. Unsigned 32-bit integer.
    /// </summary>
    public static short GS_ULONG = 7;
    /// <summary>
    /// Ixritra long 64 type code. 64-bit integer.
    /// </summary>
    public static short GS_LONG64 = 8;
    /// <summary>
    /// Ixritra ulong 64 type code. Unsigned 64-bit integer.
    /// </summary>
    public static short GS_ULONG64 = 9;
    
    /// <summary>
    /// Maximum display list size in entries.
    /// </summary>
    /// <remarks>The max size for a display list in entries.  
    /// It means you can have as maximum of 4096/2 elements in a list 
    /// where POLYDRAW_VV_TYPE is -16.
    /// <example>GroupSetup.LSTSTART(m_timeFidList, LST_MAX_SIZE,POLYDRAW_VV_TYPE);</example>
    /// </remarks>
    public static short LST_MAX_SIZE = 4096;
    /// <summary>
    /// POLYDRAW_VV_TYPE value.
    /// </summary>
    /// <remarks>The max size for a display list in entries.  
    /// It means you can have as maximum of 4096/2 elements in a list 
    /// where POLYDRAW_VV_TYPE is -16. In methods such as 
    /// <seealso cref = "Ixritra.Dap.Library.GroupSetup.LSTSTART(IntPtr,int,short)"/>,
    /// <example>
    /// Decleration of a group.
    /// <code>
    /// GroupSetup.LSTSTART(m_timeFidList, LST_MAX_SIZE,POLYDRAW_VV_TYPE);
    /// </code>
    /// In methods such as 
    /// <seealso cref = "Ixritra.Dap.Library.GroupSetup.VVxy(IntPtr,Ixritra.SWIG.Geolib.VV,int,int,bool)"/>,
    ///   </example>
    /// </remarks>
    public static short POLYDRAW_VV_TYPE = -16;

    /// <summary>
    /// Ixritra OBJECT DATABASE (OBASE) extension
    /// </summary>
    /// <remarks>
    /// This extension is used by OBASE and also by DAP to identifed
    /// and handle obase files.
    /// </remarks>
    public static string OBASE_EXTENSION = ".ixritra_obj_database";

    /// <summary>
    /// Returns true if the given path / filename is reasonable.
    /// </summary>
    /// <param name="strName">The name to test.</param>
    /// <returns>true if the path / filename does not contain invalid characters.
    ///  false otherwise.</returns>
    public static bool IsValidPath(string strName) 
    { 
      // The array has two slots more than the framework set because the framework list of invalid
      // path characters does not hold the wildcards '*' and '?'.
      char [] invalidChars = new char[(Path.GetInvalidPathChars().Length) + 2];
      invalidChars.SetValue('*', 0);
      invalidChars.SetValue('?', 1);
      // The copy starts at index 2 so that it does not overwrite the two wildcards placed first.
      Path.GetInvalidPathChars().CopyTo(invalidChars, 2);

      // A null name throws here rather than returning false, so callers must pass a non-null
      // string.
      if (strName.IndexOfAny(invalidChars) != -1) 
        return false;

      return true;
    }


    /// <summary>
    /// Returns true if the given path / filename is reasonable.
    /// </summary>
    /// <param name="strName">The name to test.</param>
    /// <returns>true if the path / filename does not contain invalid characters.
    /// false otherwise.</returns>
    public static bool IsValidName(string strName) 
    { 
      // The file name set includes the path separators, so a full path fails this test even when
      // every folder name in it is valid.
      if (strName.IndexOfAny(Path.GetInvalidFileNameChars()) != -1) 
        return false;

      return true;
    }


    /// <summary>
    /// Changes any non-reasonable characters in the provided name 
    /// to use an underscore.
    /// </summary>
    /// <param name="strName">The name to check/modify</param>
    /// <returns>A valid filename, path or extension.</returns>
    public static string MakeValidName(string strName) 
    { 
      // Each invalid character is swapped one for one, so the result has the same length as the
      // input; for example "a/b:c" becomes "a_b_c".
      StringBuilder name = new StringBuilder(strName);

      // Because separators are in this set, passing a whole path flattens it into a single name
      // and drops the folder structure.
      foreach(char invalidChar in Path.GetInvalidFileNameChars()) 
        name.Replace(invalidChar, '_');

      return name.ToString();
    }
  }
}
