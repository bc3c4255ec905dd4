using System;
using System.IO;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;
using Ixritra.PELNELIA.GX.Connection;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses
{
  /// <summary>
  /// A class that handles the saving and loading of the search file information.
  /// Saving and loading will be meaningless if the user did not save any of the
  /// file in a previous session.  It is up to the client of this class to use
  /// this mechanism carefully.
  /// </summary>
  [Ixritra.GX.Controls.Helpers.Translation("core", "GX/Seeker")]
  public partial class SearchFile : Ixritra.GX.Controls.Helpers.TranslateClass
  {
    /// <summary>
    /// Both paths are computed on first use and cached for the whole process, shared by all
    /// instances.
    /// </summary>
    private static string searchesDirectory = string.Empty;
    private static string settingfileName = string.Empty;
    /// <summary>
    /// Each setting is one line of key plus value. The two metadata keys end in a space instead of
    /// '='. Load matches each line by prefix, so none of these keys may start with another.
    /// </summary>
    private const string SEARCHTEXT = "SEARCHTEXT=";
    private const string MINX = "MINX=";
    private const string MINY = "MINY=";
    private const string MAXX = "MAXX=";
    private const string MAXY = "MAXY=";
    private const string ENTIRELYWITHIN = "ENTIRELYWITHIN=";
    private const string DAPMETADATAQUERYTEXT = "DAPMETADATAQUERYTEXT ";
    private const string DAPMETADATAQUERYXML = "DAPMETADATAQUERYXML ";



    /// <summary>
    /// Contains the name of the search text.  May be null.
    /// </summary>
    public string SearchText { get; set; }
    /// <summary>
    /// Contains the minimum X coordinate of the search area.  May be zero.
    /// </summary>
    public double MinX { get; set; }
    /// <summary>
    /// Contains the minimum Y coordinate of the search area.  May be zero.
    /// </summary>
    public double MinY { get; set; }
    /// <summary>
    /// Contains the maximum X coordinate of the search area.  May be zero.
    /// </summary>
    public double MaxX { get; set; }
    /// <summary>
    /// Contains the maximum Y coordinate of the search area.  May be zero.
    /// </summary>
    public double MaxY { get; set; }
    /// <summary>
    /// Contains the setting for if images should be entirely within the
    /// boundary of the search area.
    /// </summary>
    public bool EntirelyWithin { get; set; }

    public string DapMetadataQueryXml { get; set; }
    public string DapMetadataQueryText { get; set; }

    /// <summary>
    /// Saves the search criteria settings into the fileName.
    /// A relative fileName is placed in the user search directory.
    /// .smqy is added to the fileName if .smqy or .mdqy is not already there.
    /// </summary>
    /// <param name="fileName">Name of the file where the searchCriteria is saved.</param>
    /// <param name="confirmOverwrite">true to confirm if the user wants to overwrite if the file 
    /// already exists.</param>
    /// <param name="confirmSaved">true to confirm to the user that the search criteria was saved.</param>
    /// <returns></returns>
    public SearchFileInfo Save(string fileName, bool confirmOverwrite, bool confirmSaved)
    {
      try
      {
        // 'searchesDir' will be combined together to form the full path name.
        // If 'fileName' contains an absolute path, then 'searchesDir' will be ignored.
        // if 'fileName' contains invalid character, ArgumentException will be thrown.
        //
        fileName = Path.Combine(SearchesDirectory, fileName);
      }
      catch (ArgumentException)
      {
        // Only the message changes; the original ArgumentException is not kept as the inner
        // exception.
        throw new ArgumentException(_("A file name can't contain any of the following characters:\n\t\\ / : * ? \" < > |"));
      }

      // The check is case-sensitive, so "a.SMQY" is saved as "a.SMQY.smqy".
      if (!fileName.EndsWith(".smqy") && !fileName.EndsWith(".mdqy"))
      {
        fileName += ".smqy";
      }

      SearchFileInfo searchFileInfo = null;
      try
      {
        // SearchFileInfo turns path errors into exceptions with translated messages, which pass
        // straight up from here.
        searchFileInfo = new SearchFileInfo(fileName);
        searchFileInfo = Save(searchFileInfo, confirmOverwrite, confirmSaved);
      }
      catch (Exception e)
      {
        throw e;
      }

      return searchFileInfo;
    }

    /// <summary>
    /// Saves the search criteria settings into the fileInfo.
    /// </summary>
    /// <param name="fileInfo">The file where the searchCriteria is saved.</param>
    /// <param name="confirmOverwrite">true to confirm if the user wants to overwrite if the file 
    /// already exists.</param>
    /// <param name="confirmSaved">true to confirm to the user that the search criteria was saved.</param>
    /// <returns></returns>
    public SearchFileInfo Save(SearchFileInfo fileInfo, bool confirmOverwrite, bool confirmSaved)
    {

      SearchFileInfo searchFileInfo = null;

      try
      {

        if (fileInfo.FileInfo.Exists)
        {//overwrite the saved search file is the same name were specified.
          // Declining returns null, so callers must treat null as "not saved". With
          // confirmOverwrite false, an existing file is replaced without asking.
          if (confirmOverwrite && MessageBox.Show(string.Format("{0} {1}", fileInfo.FileInfo.FullName, _("already exists. Overwrite it?")), _n("Seeker"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
          {
            return searchFileInfo;
          }
        }

        // CreateText truncates an existing file. For a relative name, the folder already exists
        // because SearchesDirectory creates it.
        StreamWriter writer = fileInfo.FileInfo.CreateText();
        using (writer)
        {
          writer.WriteLine(SEARCHTEXT + SearchText);
          // Numbers are written with the current culture and Load parses them the same way, so a
          // file reads back correctly under the same regional settings.
          writer.WriteLine(string.Format("{0}{1}", MINX, MinX));
          writer.WriteLine(string.Format("{0}{1}", MINY, MinY));
          writer.WriteLine(string.Format("{0}{1}", MAXX, MaxX));
          writer.WriteLine(string.Format("{0}{1}", MAXY, MaxY));
          // Writes "True" or "False", which Boolean.TryParse in Load accepts.
          writer.WriteLine(string.Format("{0}{1}", ENTIRELYWITHIN, EntirelyWithin));
          writer.WriteLine(string.Format("{0}{1}", DAPMETADATAQUERYXML, DapMetadataQueryXml));
          writer.WriteLine(string.Format("{0}{1}", DAPMETADATAQUERYTEXT, DapMetadataQueryText));
          writer.Close();
        }

        // A new FileInfo is taken because FileInfo caches file state; the old one could still
        // report the file as missing.
        searchFileInfo = new SearchFileInfo(fileInfo.FileInfo.FullName);

        if (confirmSaved)
          MessageBox.Show(string.Format("{0} {1}", _("Saved to file"), searchFileInfo.FileInfo.FullName), _n("Seeker"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        
      }
      catch (UnauthorizedAccessException)
      {
        // Rethrown as a plain Exception, so callers catching UnauthorizedAccessException will not
        // see it.
        throw new Exception(string.Format(_("Access to \"{0}\" is denied.\nPlease make sure the file is not set to read only and you have the write/modify permission on this file then try again."),fileInfo.FileInfo.FullName));
      }
      catch (Exception e)
      {
        throw e;
      }
      return searchFileInfo;
    }

    /// <summary>
    /// Loads the search criteria settings into the fileName.
    /// </summary>
    /// <param name="fileName">>Name of the file where the searchCriteria is saved in the Created Search dir.</param>
    public void Load(string fileName)
    {
      SearchFileInfo searchFileInfo = null;

      try
      {
        searchFileInfo = new SearchFileInfo(fileName);
        Load(searchFileInfo);
      }
      catch (Exception e)
      {
        throw e;
      }
    }

    /// <summary>
    /// Loads the search criteria settings into the fileName.
    /// </summary>
    /// <param name="fileInfo">The file where the searchCriteria is saved.</param>
    public void Load(SearchFileInfo fileInfo)
    {
      // A missing file is not an error; the method returns and every property keeps its value.
      if (fileInfo.FileInfo.Exists)
      {
        Exception loadingException = null;

        try
        {

          using (StreamReader reader = fileInfo.FileInfo.OpenText())
          {
            string line;
            // Unknown lines are skipped. Keys absent from the file, or with unparsable values,
            // keep their current values, and a repeated key takes its last value.
            while ((line = reader.ReadLine()) != null)
            {
              if (line.StartsWith(SEARCHTEXT))
                SearchText = line.Substring(SEARCHTEXT.Length);
              else if (line.StartsWith(DAPMETADATAQUERYTEXT))
                DapMetadataQueryText = line.Substring(DAPMETADATAQUERYTEXT.Length);
              else if (line.StartsWith(DAPMETADATAQUERYXML))
                DapMetadataQueryXml = line.Substring(DAPMETADATAQUERYXML.Length);
              else if (line.StartsWith(MINX))
              {
                line = line.Substring(MINX.Length);
                double res;
                if (Double.TryParse(line, out res))
                  MinX = res;
              }
              else if (line.StartsWith(MINY))
              {
                line = line.Substring(MINY.Length);
                double res;
                if (Double.TryParse(line, out res))
                  MinY = res;
              }
              else if (line.StartsWith(MAXX))
              {
                line = line.Substring(MAXX.Length);
                double res;
                if (Double.TryParse(line, out res))
                  MaxX = res;
              }
              else if (line.StartsWith(MAXY))
              {
                line = line.Substring(MAXY.Length);
                double res;
                if (Double.TryParse(line, out res))
                  MaxY = res;
              }
              else if (line.StartsWith(ENTIRELYWITHIN))
              {
                line = line.Substring(ENTIRELYWITHIN.Length);
                bool res;
                if (Boolean.TryParse(line, out res))
                  EntirelyWithin = res;
              }
            }
            reader.Close();
          }
        }
        catch (System.Security.SecurityException)
        {
          // Each known failure is rethrown as the same type with a translated message; only the
          // general case keeps the original as its inner exception. The throw happens after the
          // reader is disposed.
          loadingException = new System.Security.SecurityException(_("You do not have the required permission to load the file."));
        }
        catch (FileNotFoundException)
        {
          loadingException = new FileNotFoundException(string.Format(_("The file \"{0}\" is not found"), fileInfo.FileInfo.FullName));
        }
        catch (UnauthorizedAccessException)
        {
          loadingException = new UnauthorizedAccessException(string.Format(_("The file \"{0}\" is not accessible"), fileInfo.FileInfo.FullName));
        }
        catch (DirectoryNotFoundException)
        {
          loadingException = new DirectoryNotFoundException(string.Format(_("The file name \"{0}\" is invalid, such as being on an unmapped drive."), fileInfo.FileInfo.FullName));
        }
        catch (Exception e)
        {
          loadingException = new Exception(string.Format(_("An error occurred while attempting to load the file \"{0}\".\n{1}"), fileInfo.FileInfo.FullName, e.Message), e);
        }

        if (loadingException != null)
        {
          throw loadingException;
        }
      }
    }


    /// <summary>
    /// Gets the save searches directory for the finddata plug-in.
    /// </summary>
    public static string SearchesDirectory
    {
      get
      {
        // The folder is created once, on first access. If it is deleted later it is not recreated
        // here, because the path stays cached.
        if (String.IsNullOrEmpty(searchesDirectory))
        {
          string path = string.Empty;
          CSYS.IGetDirectory(2, ref path);
          DirectoryInfo di = new DirectoryInfo(path);
          string dirName = "searches";
          searchesDirectory = Path.Combine(path, dirName);
          if (!Directory.Exists(searchesDirectory))
          {
            Directory.CreateDirectory(searchesDirectory);
          }
        }
        return searchesDirectory;
      }
    }

    /// <summary>
    /// Gets full file path for the settings file.
    /// </summary>
    public static string SettingsFileName
    {
      get
      {
        if (string.IsNullOrEmpty(settingfileName))
        {
          // Only the path is built; neither the settings folder nor the file is created here.
          settingfileName = Path.Combine(Configuration.UserSettingsDirectory, "settings", "lastsearchcriteria.mdqy");
        }

        return settingfileName;
      }
    }
  }

  /// <summary>
  /// Wraps a FileInfo with a display name, the file name without its extension, which ToString
  /// returns.
  /// </summary>
  [Ixritra.GX.Controls.Helpers.Translation("core", "GX/Seeker")]
  public class SearchFileInfo : Ixritra.GX.Controls.Helpers.TranslateClass
  {
    public FileInfo FileInfo { get; private set; }
    public string Name { get; private set; }

    /// <summary>
    /// FileInfo constructor errors are rethrown as the same types with translated messages that
    /// name the file.
    /// </summary>
    public SearchFileInfo(string fileName)
    {
      try
      {
        FileInfo = new FileInfo(fileName);
      }
      catch (ArgumentException)
      {
        throw new ArgumentException(string.Format(_("Your file name \"{0}\" is empty, contains only white spaces, or contains invalid characters."), fileName));
      }
      catch (UnauthorizedAccessException)
      {
        throw new UnauthorizedAccessException(string.Format(_("Access to \"{0}\" is denied."), fileName));
      }
      catch (System.Security.SecurityException)
      {
        throw new System.Security.SecurityException(string.Format(_("You do not have the required permission for the file \"{0}\"."), fileName));
      }
      catch (PathTooLongException)
      {
        throw new PathTooLongException(_("Your file name including the path of the folder exceed the system-defined maximum length. For example, on Windows-based platforms, paths must be less than 248 characters, and file names must be less than 260 characters."));
      }
      catch (NotSupportedException)
      {
        throw new NotSupportedException(_("Your file name may contain a colon(:) in the middle that is not supported."));
      }

      // Only the last extension is removed: "a.b.smqy" gives "a.b".
      Name = Path.GetFileNameWithoutExtension(FileInfo.Name);
    }

    public SearchFileInfo(FileInfo fileInfo)
    {
      FileInfo = fileInfo;
      Name = Path.GetFileNameWithoutExtension(this.FileInfo.Name);
    }

    public override string ToString()
    {
      return Name;
    }
  }

  /// <summary>
  /// Arguments used for events that's raised when a SearchFile has changed
  /// </summary>
  public class SearchFileArgs : EventArgs
  {
    public SearchFile SearchFile { get; private set; }
    /// <summary>
    /// Carries a new SearchFile with no criteria set.
    /// </summary>
    public SearchFileArgs()
    {
      this.SearchFile = new SearchFile();
    }
    public SearchFileArgs(SearchFile searchFile)
    {
      this.SearchFile = searchFile;
    }

  }
}
