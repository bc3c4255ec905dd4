/*
 * Holds one eagerly created instance exposing the HKEY_LOCAL_MACHINE root, plus a static lookup
 * that reads a value under that hive by path.
 */
using Microsoft.Win32;

/// <summary>
/// Container for Platform registry types.
/// </summary>
public sealed class PlatformRegistry
{
    private RegistryKey localMachine;

    // Prevent creation outside of PlatformRegistry
    private PlatformRegistry()
    {
        localMachine = Registry.LocalMachine;
    }

    private static PlatformRegistry Instance
    {
        get { return instance; }
    }

    public static RegistryKey LocalMachine
    {
        get { return Instance.localMachine; }
    }

    public static object GetSoftwareValue(string softwareKeyName, string valueName, object defaultValue)
    {
        // Registry.GetValue returns defaultValue when the value is missing, but null when the key
        // itself does not exist.
        return Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + softwareKeyName, valueName, defaultValue);
    }

    private static readonly PlatformRegistry instance = new PlatformRegistry();
}
