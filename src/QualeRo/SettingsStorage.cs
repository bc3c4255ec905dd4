using System;
using System.IO;
using System.Security.Cryptography;

/// <summary>
/// Store calls it for the folder and for encrypted reads and writes.
/// </summary>
internal sealed class SettingsStorage
{
    /// <summary>
    /// The per-machine settings folder.
    /// </summary>
    internal static string GetMachineFolder()
    {
        return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Ixritra"), "QualeRo");
    }

    /// <summary>
    /// Reads the encrypted file: read gets the decrypting stream. Without a name or key, with no
    /// file, or when reading fails, createDefault runs instead and false is returned.
    /// </summary>
    internal static bool ReadWriteFile(string name, byte[] key, Action<Stream> read, Action createDefault)
    {
        if (name == null || key == null || !File.Exists(Path.Combine(GetMachineFolder(), name)))
        {
            createDefault();
            return false;
        }

        try
        {
            using (FileStream file = File.OpenRead(Path.Combine(GetMachineFolder(), name)))
            using (Aes aes = Aes.Create())
            {
                byte[] iv = new byte[aes.BlockSize / 8];
                file.Read(iv, 0, iv.Length);
                using (var stream = new CryptoStream(file, aes.CreateDecryptor(key, iv), CryptoStreamMode.Read))
                {
                    read(stream);
                }
            }
            return true;
        }
        catch
        {
            createDefault();
            return false;
        }
    }

    /// <summary>
    /// Writes the encrypted file: write gets the encrypting stream. Without a name or key nothing
    /// is written and false is returned.
    /// </summary>
    internal static bool ReadWriteFile(string name, byte[] key, Action<Stream> write)
    {
        if (name == null || key == null)
        {
            return false;
        }

        Directory.CreateDirectory(GetMachineFolder());
        using (FileStream file = File.Create(Path.Combine(GetMachineFolder(), name)))
        using (Aes aes = Aes.Create())
        {
            aes.Key = key;
            file.Write(aes.IV, 0, aes.IV.Length);
            using (var stream = new CryptoStream(file, aes.CreateEncryptor(), CryptoStreamMode.Write))
            {
                write(stream);
            }
        }
        return true;
    }
}
