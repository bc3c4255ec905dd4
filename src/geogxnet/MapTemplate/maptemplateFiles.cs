using System;
using System.Collections;
using System.Xml;
using Altova.Xml;

using Ixritra.GX.Controls.Helpers;

using GeoEngine.Core.GXNet;

namespace Ixritra.GX.MapTemplate
{
  /// <summary>
  /// Provides a list of valid Map Template file names.
  /// </summary>
  [Translation("core", "GX/Map")]
  public class MapTemplateFiles : TranslateClass
  {
    /// <summary>
    /// Represents a Map Template XML file with Ixritra defined information.
    /// Used for list sorting.
    /// </summary>
    [Translation("core", "GX/Map")]
    internal class MapTemplateFile : TranslateClass, IComparable
    {
      private readonly string m_strShortName;
      /// <summary>
      /// Stays empty for definition files and for templates that have no description.
      /// </summary>
      private readonly string m_strDescription = "";
      private readonly bool m_bDefinition;
      private readonly bool m_bGeoShip;

      /// <summary>
      /// Represents MapTemplate file information.
      /// Used for MapTemplate dialog box combobox sorting and display.
      /// </summary>
      /// <param name="strFile">The file to process.</param>
      /// <param name="bGeoShip">Indicates if the file is installed with Ixritra.</param>
      public MapTemplateFile(string strFile, bool bGeoShip)
      {
        // The short name has no folder or extension and is used both for display and for sorting.
        m_strShortName = System.IO.Path.GetFileNameWithoutExtension(strFile);
        m_bGeoShip = bGeoShip;

        // Load file
        maptemplate.maptemplateDoc doc = new maptemplate.maptemplateDoc();
        XmlNode node = doc.Load(strFile);

        if(node.Name == _n("maptemplate"))
        {
          // Map Template file
          m_bDefinition = false;
          maptemplate.maptemplateType mapTemplate = new maptemplate.maptemplateType(node);
          if(mapTemplate.Hasdescription())
          {
            m_strDescription = LanguageUtil.TranslateMessage(_n("core"), _n("XML_default_ixritra_maptemplate"),mapTemplate.description.ToString());
          }
        }
        else if(node.Name == _n("maptemplatedefines"))
        {
          // Map Template Definition file
          m_bDefinition = true;
        }
        else
        {
          // Only the two known root nodes are accepted, so any other XML root makes this file fail
          // to load.
          throw new ApplicationException(string.Format(_("Node \"{0}\" in file \"{1}\" was not expected."),node.Name,strFile));
        }
      }

      /// <summary>
      /// Returns whether this file is a map template definition file.
      /// </summary>
      public bool IsDefinition
      {
        get{return m_bDefinition;}
      }

      /// <summary>
      /// Returns the Map Template file description.
      /// </summary>
      public string Description
      {
        get{return m_strDescription;}
      }

      /// <summary>
      /// Returns the Map Template file name.
      /// </summary>
      public string Shortname
      {
        get{return m_strShortName;}
      }

      /// <summary>
      /// Indicates if the Map Template file was installed by Ixritra.
      /// </summary>
      public bool IxritraShip
      {
        get{return m_bGeoShip;}
      }

      #region IComparable Members

      /// <summary>
      /// Compares two MapTemplate files based on the file names.
      /// </summary>
      /// <param name="obj">The other map template file.</param>
      /// <returns>An integer indicating the sorting order.</returns>
      public int CompareTo(object obj)
      {
        // The cast throws InvalidCastException if obj is not a MapTemplateFile.
        MapTemplateFile otherFile = (MapTemplateFile)obj;

        // Make sure the default template is first
        if(string.Compare(otherFile.Shortname,this.Shortname,true) == 0)
        {
          // Same file name
          return 0;
        }

        if(string.Compare(otherFile.Shortname,_n("default"),true) == 0)
        {
          // If the other file is the default MapTemplate, put it first
          return 1;
        }

        if(string.Compare(Shortname,_n("default"),true) == 0)
        {
          // If this is the default MapTemplate, put it first
          return -1;
        }

        // Sort by name
        return string.Compare(this.Shortname,otherFile.Shortname,true);
      }

      #endregion
    }

    private readonly string[] m_arrNames;
    private readonly string[] m_arrDescriptions;

    /// <summary>
    /// Provides the construcor ensuring a sorted list.
    /// </summary>
    /// <param name="bDefinitions">Returns definition files if true.</param>
    public MapTemplateFiles(bool bDefinitions)
    {
      // Load needed strings for file access
      string strDir = "";
      string strFile = "";
      string strPath = "";
      ArrayList arrFiles = new ArrayList();
    
      // Load files from the user directory
      CVV vvFiles = CVV.Create(-1040,0);
      CSYS.IGetDirectory(206,ref strDir);
      strPath = System.IO.Path.Combine(strDir,"*.ixritra_maptemplate");
      CSYS.FindFilesVV(vvFiles,strPath);

      for(int i = 0; i < vvFiles.iLength(); i++)
      {
        vvFiles.IGetString(i,ref strFile);
        try
        {
          arrFiles.Add(new MapTemplateFile(System.IO.Path.Combine(strDir,strFile),false));
        }
        catch(Exception e)
        {
          // Any unreadable or unexpected file stops the whole constructor; the file name is added
          // to the message and the original exception is kept as the inner exception.
          throw new Exception(string.Format(_("\"{0}\" has the following error(s): {1}"),strFile,e.Message),e);
        }
      }

      // Load files from the Ixritra directory
      CSYS.IGetDirectory(115,ref strDir);
      strPath = System.IO.Path.Combine(strDir,"*.ixritra_maptemplate");
      // The same list object is passed again, so the loop below reads only the files from the
      // install folder.
      CSYS.FindFilesVV(vvFiles,strPath);

      for(int i = 0; i < vvFiles.iLength(); i++)
      {
        vvFiles.IGetString(i,ref strFile);
        try
        {
          // Files from the install folder are marked with true, which later adds the install
          // prefix to their description.
          arrFiles.Add(new MapTemplateFile(System.IO.Path.Combine(strDir,strFile),true));
        }
        catch(Exception e)
        {
          throw new Exception(string.Format(_("\"{0}\" has the following error(s): {1}"),strFile,e.Message),e);
        }
      }

      // Filter down the list
      ArrayList arrAllTemplates = new ArrayList();
      for(int i = 0; i < arrFiles.Count; i++)
      {
        MapTemplateFile mapTempFile = (MapTemplateFile)arrFiles[i];
        // Keeps only definition files when bDefinitions is true, otherwise only template files.
        if(bDefinitions && mapTempFile.IsDefinition || !bDefinitions && !mapTempFile.IsDefinition)
        {
          // make sure it's not already in the list
          int index = arrAllTemplates.BinarySearch(mapTempFile);
          if(index < 0)
          {
            // BinarySearch returns the bitwise complement of the insertion point when no match is
            // found, so inserting at ~index keeps the list ordered by CompareTo and lets the next
            // search stay valid.
            arrAllTemplates.Insert(~index,mapTempFile);
          }
        }
      }

      // Sort the list
      arrAllTemplates.Sort();
      
      // Names and descriptions are parallel arrays that share the same index for each file.
      m_arrNames = new string[arrAllTemplates.Count];
      m_arrDescriptions = new string[arrAllTemplates.Count];

      for(int i = 0; i < arrAllTemplates.Count; i++)
      {
        MapTemplateFile mapTempFile = (MapTemplateFile)arrAllTemplates[i];

        m_arrNames[i] = mapTempFile.Shortname;
        if(mapTempFile.IxritraShip)
        {
          m_arrDescriptions[i] = MapTemplateUtil.GEOSHIP_PREFIX + mapTempFile.Description;
        }
        else
        {
          m_arrDescriptions[i] = mapTempFile.Description;
        }
      }
    }

    /// <summary>
    /// Returns the sorted map template file names.
    /// </summary>
    public string[] Names 
    { 
      get 
      { 
        return m_arrNames;
      } 
    }

    /// <summary>
    /// Returns the sorted map template file descriptions.
    /// </summary>
    public string[] Descriptions
    {
      get 
      { 
        return m_arrDescriptions;
      } 
    }
  }
}
