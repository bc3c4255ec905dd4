namespace Ixritra.CoreMocking
{
    /// <summary>
    /// String encryption seam of <see cref="Ixritra.Core.Sys"/>.
    /// </summary>
    public interface ISysMethods
    {
        string EncryptStringByMachine(string input);
        string DecryptStringByMachine(string input);
        string EncryptStringByUser(string input);
        string DecryptStringByUser(string input);
        bool IsEncryptedString(string value);
    }
}
