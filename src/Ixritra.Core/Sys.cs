using System;
using System.Linq;
using Ixritra.CoreMocking;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
  /// <summary>
  /// The entry point for the project system.
  /// </summary>
  public static class Sys
  {
    /// <summary>
    /// Get currently active interface for the Sys class.
    /// Throws an exception if no interface set.
    /// </summary>
    private static ISysMethods Interface
    {
      // Unlike the other Sys members, SetFilter, the Find methods and the directory getters call
      // the engine directly and ignore this interface.
      get
      {
        if (myInterface == null)
        {
          throw new System.InvalidOperationException("ISystem interface not implemented");
        }

        return myInterface;
      }
    }

    /// <summary>
    /// Set interface for class
    /// </summary>
    /// <param name="interfaceObject">object that implements the interface to be set</param>
    internal static void SetInterface(ISysMethods interfaceObject)
    {
      myInterface = interfaceObject;
    }

    /// <summary>
    /// Set a search root redirection.
    /// </summary>
    /// <param name="path">Redirection root directory.</param>
    /// <param name="redirect">Default search path to redirect.</param>
    public static void SetFilter(IxritraPath path, string redirect)
    {
      GS_PATH gsPath = GS_PATH.GS_PATH_NONE;

      // An IxritraPath value not listed here leaves GS_PATH_NONE and is still passed on to the
      // engine.
      switch (path)
      {
        case IxritraPath.Local:
          gsPath = GS_PATH.GS_PATH_LOCAL;
          break;
        case IxritraPath.Ixritra:
          gsPath = GS_PATH.GS_PATH_IXRITRA;
          break;
        case IxritraPath.User:
          gsPath = GS_PATH.GS_PATH_USER;
          break;
        case IxritraPath.GeoTemp:
          gsPath = GS_PATH.GS_PATH_TEMP;
          break;
        case IxritraPath.Windows:
          gsPath = GS_PATH.GS_PATH_SYSTEM;
          break;
        case IxritraPath.System:
          gsPath = GS_PATH.GS_PATH_SYS32;
          break;
      }

      Ixritra.Engine.Core.SWIG.ISys.SetFilter(gsPath, redirect);
    }

    /// <summary>
    /// Returns the file path of a ixritra CSV file.
    /// </summary>
    /// <param name="filename">name of the file</param>
    /// <returns>file path</returns>
    public static string FindCsvFile(string filename)
    {
      string path = string.Empty;

      // Each Find method looks up the bare file name in one standard engine directory and returns
      // a long path. A miss returns null, never the empty starting value.
      if (Ixritra.Engine.Core.SWIG.ISys.bFindPath(filename, GS_FIND.GS_FIND_FILE, GS_DIRECTORY.GS_DIRECTORY_CSV, GS_NAME.GS_NAME_LONG, ref path))
      {
        return path;
      }

      return null;
    }

    /// <summary>
    /// Returns the file path of a ixritra Color file.
    /// </summary>
    /// <param name="filename">name of the file</param>
    /// <returns>file path</returns>
    public static string FindColorFile(string filename)
    {
      string path = string.Empty;

      if (Ixritra.Engine.Core.SWIG.ISys.bFindPath(filename, GS_FIND.GS_FIND_FILE, GS_DIRECTORY.GS_DIRECTORY_ETC, GS_NAME.GS_NAME_LONG, ref path))
      {
        return path;
      }

      return null;
    }

    /// <summary>
    /// Returns the file path of a ixritra GX file.
    /// </summary>
    /// <param name="filename">name of the file</param>
    /// <returns>file path</returns>
    public static string FindGXFile(string filename)
    {
      string path = string.Empty;

      if (Ixritra.Engine.Core.SWIG.ISys.bFindPath(filename, GS_FIND.GS_FIND_FILE, GS_DIRECTORY.GS_DIRECTORY_GX, GS_NAME.GS_NAME_LONG, ref path))
      {
        return path;
      }

      return null;
    }

    /// <summary>
    /// Returns the file path of an assembly.
    /// </summary>
    /// <param name="filename">name of the file</param>
    /// <returns>file path</returns>
    public static string FindAssembly(string filename)
    {
      string path = string.Empty;

      if (Ixritra.Engine.Core.SWIG.ISys.bFindPath(filename, GS_FIND.GS_FIND_FILE, GS_DIRECTORY.GS_DIRECTORY_ASSEMBLIES, GS_NAME.GS_NAME_LONG, ref path))
      {
        return path;
      }

      return null;
    }

    /// <summary>
    /// Returns the file path of an application.
    /// </summary>
    /// <param name="filename">name of the file</param>
    /// <returns>file path</returns>
    public static string FindFltFile(string filename)
    {
      string path = string.Empty;

      if (Ixritra.Engine.Core.SWIG.ISys.bFindPath(filename, GS_FIND.GS_FIND_FILE, GS_DIRECTORY.GS_DIRECTORY_FLT, GS_NAME.GS_NAME_LONG, ref path))
      {
        return path;
      }

      return null;
    }

    /// <summary>
    /// Gets the directory in which the project is defined.  This 
    /// directory is a standard path in the Ixritra path search
    /// strategy.
    /// </summary>
    /// <returns>
    /// The name of the work area; can include path.
    /// </returns>
    public static string GetWorkspaceDirectory()
    {
      string path = string.Empty;
      // The status returned by IGetDirectory is ignored, so on failure the result may be empty
      // rather than an exception.
      Ixritra.Engine.Core.SWIG.ISys.IGetDirectory((int)GS_DIRECTORY.GS_DIRECTORY_WORKSPACE, ref path);

      return path;
    }

    /// <summary>
    /// Gets the name of the temporary directory.
    /// </summary>
    /// <returns>
    /// The name of the work area scratch directory; can include path.
    /// </returns>
    public static string GetTempDirectory()
    {
      string path = string.Empty;
      Ixritra.Engine.Core.SWIG.ISys.IGetDirectory((int)GS_DIRECTORY.GS_DIRECTORY_TEMP, ref path);

      return path;
    }

    /// <summary>
    /// Gests the name of the user's Etc directory.
    /// </summary>
    /// <returns>
    /// Full path of the user's Etc directory.
    /// </returns>
    public static string GetUserEtcDirectory()
    {
      string path = string.Empty;
      Ixritra.Engine.Core.SWIG.ISys.IGetDirectory((int)GS_DIRECTORY.GS_DIRECTORY_USER_ETC, ref path);

      return path;
    }

    /// <summary>
    /// Perform final library operation cleanup.
    /// Application should call before exit to cleanly terminate the Ixritra API.
    /// After this call no more Ixritra API functions can be called.
    /// </summary>
    public static void Cleanup()
    {
      // Thread-local state is torn down before the global AP; nothing from the engine may be
      // called after this.
      Ixritra.Engine.Core.SWIG.ISys.TerminateTLS();
      Ixritra.Engine.Core.SWIG.ISys.DestroyGlobalAP();
    }

    /// <summary>
    /// Convert a Ixritra date/time into a C# DateTime.
    /// </summary>
    /// <param name="date">Ixritra date.</param>
    /// <param name="time">Ixritra time.</param>
    /// <returns>C# DateTime.</returns>
    public static DateTime Convert(double date, double time)
    {
      // sBreakDate writes short parts, while sBreakTime returns the hour as int and minutes and
      // seconds as short.
      short year = 0, month = 0, day = 0;

      if (Ixritra.Engine.Core.SWIG.ISys.sBreakDate(date, ref year, ref month, ref day) != 0)
      {
        throw new UnmanagedException($"sBreakDate({date})");
      }

      int hour = 0;
      short minute = 0, second = 0;

      if (Ixritra.Engine.Core.SWIG.ISys.sBreakTime(time, ref hour, ref minute, ref second) != 0)
      {
        throw new UnmanagedException($"sBreakTime({time})");
      }

      // Sub-second precision is lost. Out-of-range parts from the engine make the DateTime
      // constructor throw ArgumentOutOfRangeException.
      return new DateTime(year, month, day, hour, minute, second);
    }

    /// <summary>
    /// Convert a C# DateTime into a Ixritra date/time.
    /// </summary>
    /// <param name="timestamp">C# DateTime.</param>
    /// <param name="date">Ixritra date.</param>
    /// <param name="time">Ixritra time.</param>
    public static void Convert(DateTime timestamp, out double date, out double time)
    {
      // The casts to short are lossless, since DateTime parts are at most 9999. Milliseconds are
      // dropped, so a round trip keeps whole seconds only.
      date = Ixritra.Engine.Core.SWIG.ISys.MakeDate((short)timestamp.Year, (short)timestamp.Month, (short)timestamp.Day);
      time = Ixritra.Engine.Core.SWIG.ISys.MakeTime(timestamp.Hour, timestamp.Minute, timestamp.Second);
    }

    /// <summary>
    /// Remove an item from the lineage source cache.
    /// </summary>
    /// <param name="sourceFilename">file name to remove</param>
    /// <remarks>Call this function prior to adding a new lineage source file when
    /// the source file has intentionally been copied to a new location.
    /// This is normally done when copying a project file from
    /// one location to another.  If this by-pass is not done
    /// then Ixritra will not allow copying of source lineage information
    /// from the original source and the new item will only be able to
    /// look up the item in the new location.</remarks>
    public static void RemoveLineageSource(string sourceFilename)
    {
      // Passed by ref because the engine wrapper takes a ref string; the value the caller holds is
      // unaffected.
      Ixritra.Engine.Core.SWIG.ISys.RemoveLineageSource(ref sourceFilename);
    }

    /// <summary>
    /// Remove an item from the lineage output cache.
    /// </summary>
    /// <param name="outputFilename">file name to remove</param>
    /// <remarks>Call this function prior to adding a new lineage output file when
    /// the output file has intentionally been copied to a new location.
    /// This is normally done when copying a project file from
    /// one location to another.  If this by-pass is not done
    /// then Ixritra will not allow copying of output lineage information
    /// but will only be able to look up the item in the new location.</remarks>
    public static void RemoveLineageOutput(string outputFilename)
    {
      Ixritra.Engine.Core.SWIG.ISys.RemoveLineageOutput(ref outputFilename);
    }

    /// <summary>
    /// Encrypt a string using the machine settings
    /// </summary>
    /// <param name="input">The value to encrypt</param>
    /// <returns>An encrypted value</returns>
    public static string EncryptStringByMachine(string input)
    {
      // The encryption members route through Interface so a substitute ISysMethods can supply
      // them.
      return Interface.EncryptStringByMachine(input);
    }

    /// <summary>
    /// Decrypt an already encrypted string using the machine settings
    /// </summary>
    /// <param name="input">The string to decrypt</param>
    /// <returns>A decrypted value or input if the value is not encrypted with this method</returns>
    public static string DecryptStringByMachine(string input)
    {
      return Interface.DecryptStringByMachine(input);
    }

    /// <summary>
    /// Encrypt a string using user settings
    /// </summary>
    /// <param name="input">The string to encrypt</param>
    /// <returns>An encrypted value</returns>
    public static string EncryptStringByUser(string input)
    {
      return Interface.EncryptStringByUser(input);
    }

    /// <summary>
    /// Decrypt an already encrypted string using the user settings
    /// </summary>
    /// <param name="input">The string to decrypt</param>
    /// <returns>A decrypted value or input if the value is not encrypted with this method</returns>
    public static string DecryptStringByUser(string input)
    {
      return Interface.DecryptStringByUser(input);
    }

    /// <summary>
    /// Returns true if the given value was encrypted with the EncryptStringByMachine or EncryptStringByUser methods
    /// </summary>
    /// <param name="value">The string value to check</param>
    /// <returns>true if the given value was encrypted with either encryption method.  False otherwise</returns>
    public static bool IsEncryptedString(string value)
    {
      return Interface.IsEncryptedString(value);
    }

    /// <summary>
    /// Enables hardware acceleration for the process. Call if hardware acceleration was previously disabled.
    /// </summary>
    public static void EnableGPU()
    {
      Ixritra.Engine.Core.SWIG.ISys.EnableGPU();
    }

    /// <summary>
    /// Disables hardware acceleration for the process.
    /// </summary>
    public static void DisableGPU()
    {
      Ixritra.Engine.Core.SWIG.ISys.DisableGPU();
    }

    /// <summary>
    /// Checks if hardware acceleration is supported.
    /// </summary>
    /// <returns>True if hardware acceleration is supported.</returns>
    public static bool bSupportGPU()
    {
      return Ixritra.Engine.Core.SWIG.ISys.bSupportGPU();
    }

    /// <summary>
    /// Default engine-backed implementation; SetInterface can replace it.
    /// </summary>
    private static ISysMethods myInterface = new SysMethodsImplementation();
  }
}
