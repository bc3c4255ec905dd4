namespace Ixritra.Core
{
    /// <summary>
    /// INI file manager: groups of named string, double and int parameters held by the engine.
    /// </summary>
    public interface IINI : System.IDisposable
    {
        /// <summary>
        /// The engine INI object underneath.
        /// </summary>
        Ixritra.Engine.Core.SWIG.IINI INI { get; }

        int Load(string filename, params string[] groups);
        void SaveNew(string filename, params string[] groups);
        void AppendToFile(string filename, params string[] groups);

        void SetString(string group, string parameter, string value);
        void SetDouble(string group, string parameter, double value);
        void SetInt(string group, string parameter, int value);

        string GetString(string group, string parameter);
        double? GetDouble(string group, string parameter);
        int? GetInt(string group, string parameter);

        void Clear();
        void ClearGroup(params string[] groups);
        void Append(IINI iniToAppend, params string[] groups);
        void WriteToXml(string filename, bool getFilenamesForAbsolutePaths = true);
    }
}
