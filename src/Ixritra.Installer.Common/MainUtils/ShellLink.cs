using System;
using System.IO;
using System.Text;

namespace MainUtils
{
  /// <summary>
  /// A Windows shortcut (.lnk). Its callers (the installers' and the bootstrapper's
  /// MainUtils.Utilities) set Target, WorkingDirectory, Description, DisplayMode and Arguments and
  /// call Save(path). The COM shell link is not there under Mono, so Save writes the shortcut
  /// file itself in the Shell Link binary format: the header, a LinkInfo holding the target as
  /// local base path, and the description, working directory and arguments as strings.
  /// </summary>
  public class ShellLink : IDisposable
  {
    public enum LinkDisplayMode
    {
      edmNormal = 1 // SW_SHOWNORMAL
    }

    private static readonly Guid LinkClsid = new Guid("00021401-0000-0000-C000-000000000046");
    private const uint HasLinkInfo = 0x02, HasName = 0x04, HasWorkingDir = 0x10, HasArguments = 0x20, IsUnicode = 0x80;

    public string Target { get; set; }
    public string WorkingDirectory { get; set; }
    public string Description { get; set; }
    public string Arguments { get; set; }
    public LinkDisplayMode DisplayMode { get; set; } = LinkDisplayMode.edmNormal;

    public void Save(string linkFile)
    {
      uint flags = HasLinkInfo | IsUnicode;
      if (!string.IsNullOrEmpty(Description)) flags |= HasName;
      if (!string.IsNullOrEmpty(WorkingDirectory)) flags |= HasWorkingDir;
      if (!string.IsNullOrEmpty(Arguments)) flags |= HasArguments;

      using (BinaryWriter w = new BinaryWriter(File.Create(linkFile)))
      {
        // header
        long now = DateTime.Now.ToFileTime();
        w.Write(0x4C);
        w.Write(LinkClsid.ToByteArray());
        w.Write(flags);
        w.Write(0x80);                  // FILE_ATTRIBUTE_NORMAL
        w.Write(now); w.Write(now); w.Write(now);
        w.Write(0);                     // file size
        w.Write(0);                     // icon index
        w.Write((int)DisplayMode);
        w.Write((short)0);              // hot key
        w.Write((short)0); w.Write(0); w.Write(0);

        // link info: volume id (fixed drive, no label), local base path, empty suffix
        byte[] basePath = Encoding.Default.GetBytes((Target ?? string.Empty) + "\0");
        int volumeIdSize = 0x11;
        int basePathOffset = 0x1C + volumeIdSize;
        int suffixOffset = basePathOffset + basePath.Length;
        w.Write(suffixOffset + 1);      // link info size
        w.Write(0x1C);                  // header size
        w.Write(1);                     // VolumeIDAndLocalBasePath
        w.Write(0x1C);                  // volume id offset
        w.Write(basePathOffset);
        w.Write(0);                     // no network link
        w.Write(suffixOffset);
        w.Write(volumeIdSize);
        w.Write(3);                     // DRIVE_FIXED
        w.Write(0);                     // serial number
        w.Write(0x10);                  // label offset
        w.Write((byte)0);               // empty label
        w.Write(basePath);
        w.Write((byte)0);               // empty suffix

        // string data
        WriteString(w, Description);
        WriteString(w, WorkingDirectory);
        WriteString(w, Arguments);

        w.Write(0);                     // terminal block
      }
    }

    private static void WriteString(BinaryWriter w, string value)
    {
      if (string.IsNullOrEmpty(value))
        return;
      w.Write((ushort)value.Length);
      w.Write(Encoding.Unicode.GetBytes(value));
    }

    public void Dispose()
    {
    }
  }
}
