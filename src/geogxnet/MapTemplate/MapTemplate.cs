/*
 * Implements the GX commands for map template documents: creating empty or library-based
 * templates, saving under a new name, editing properties, closing, adding views and groups, and
 * building maps from a template. Most edits follow one sequence: take the current template
 * document, Lock it to get the template object, get a temporary copy of its file, load that copy
 * as XML, change or edit it, then write it back with UpdateFromTmpCopy. A non-null template
 * variable signals that the lock is still held, so each finally block unlocks only then, and it
 * also deletes the temporary file. Map creation passes values through a GX parameter group so that
 * a script run can repeat an interactive one. Exceptions with a non-empty message end in
 * CSYS.Abort, while exceptions with an empty message are dropped without a report.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.UtilityForms;
using Ixritra.Desktop.GXNet;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.MapTemplate
{
  /// <summary>
  /// Manages map templates
  /// </summary>
  [Translation("core", "GX/Map")]
  public class MapTemplate : TranslateCGXNETCore, IDisposable
  {
    /// <summary>
    /// GX constructor.
    /// DO NOT USE.
    /// </summary>
    /// <param name="pGeo">Pointer to the GX Ixritra object</param>
    public MapTemplate(IntPtr pGeo)
      : base(pGeo)
    {
    }

    /// <summary>
    /// Opens a wizard for creating a new (non-standard-based) map template.
    /// </summary>
    [CGX()]
    public void CreateEmpty()
    {
      // Declared outside the try so that the finally block can dispose the media table even when a
      // dialog or the save fails.
      CLTB cLTB = null;

      string gdb = "";
      string media = "";
      string mapTemplateFileName = "";

      // Aborts in script mode because the sheet picker and the save dialog below need a user.
      if (CSYS.iScript() == 1)
      {
        CSYS.Abort(_("This GX must be run interactively"));
      }

      try
      {
        // Opens the media table; the handle is released in finally.
        cLTB = CLTB.Create("media", 0, 1, "");

        // The Media column is looked up once, and the same index is used for every record below.
        int fieldIndex = cLTB.iFindField("Media");
        // Each media record yields two entries, landscape then portrait, so the arrays hold twice
        // the record count; with 3 records there are 6 entries, and record 1 fills indexes 2 and
        // 3.
        string[] names = new string[cLTB.iRecords () * 2];
        string[] descriptions = new string[cLTB.iRecords () * 2];
        MediaInfo[] data = new MediaInfo[cLTB.iRecords () * 2];

        for (int n = 0; n < cLTB.iRecords(); n++)
        {
          string strMapMedia = string.Empty;

          // gdb receives the displayed value used in the list text, while strMapMedia receives the
          // English value that is stored in MediaInfo and later written to the template.
          cLTB.IGetString(n, fieldIndex, ref gdb); // real value
          cLTB.IGetEnglishString(n, fieldIndex, ref strMapMedia); // our internal enum value

          names[n*2+0] = string.Format(_("{0} Landscape"), gdb);
          names[n*2+1] = string.Format(_("{0} Portrait"), gdb);
          descriptions[n*2+0] = string.Format(_("Create an new empty map template for a {0} sheet."), 
            names[n*2+0]);
          descriptions[n*2+1] = string.Format(_("Create an new empty map template for a {0} sheet."), 
            names[n*2+1]);
          // Index 2n carries bPortrait false and 2n+1 carries true, matching the Landscape and
          // Portrait names built above.
          data[n*2+0] = new MediaInfo(strMapMedia, false);
          data[n*2+1] = new MediaInfo(strMapMedia, true);
        }

        // item is null when the user cancels, and then nothing is created.
        ListItem item = ListDialog.PickFromList(_("Create New Empty Map Template..."),
          _("Choose sheet size to base new template on"),
          names, descriptions, data, "GeoHelpID=selrivan.IXRITRA_GX_MAPTEMPLATE_MAPTEMPLATE_CREATEEMPTY");

        if (item != null)
        {
          // The save dialog starts in the user directory.
          CSYS.IGetDirectory(Directories.IXRITRA_USER, ref media);

          // Repeats until the user picks a name that is not already loaded as a template document;
          // cancelling either the save dialog or the message box leaves the method without writing
          // anything.
          while (true)
          {
            if (!PathUI.bFileSave(null, _("Save Map Template As..."), FileFilters.IXRITRA_MAPTEMPLATE_EXT, media, ref mapTemplateFileName, true))
              return;
            if (CEMAPTEMPLATE.iLoaded(mapTemplateFileName) != 1)
              break;
            if (MessageBox.Show(_("The selected map template is already open. Please choose another file name."),
                _("Create New Empty Map Template..."), MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.Cancel)
              return;
          }

          // The Value of the chosen item is the MediaInfo stored at the same index as its name.
          MediaInfo info = (MediaInfo)item.Value;
          maptemplate.maptemplateDoc doc = new maptemplate.maptemplateDoc ();
          // Builds a fresh XML document whose root element is maptemplate.
          maptemplate.maptemplateType root = new maptemplate.maptemplateType ((XmlNode)doc.CreateRootElement("", _n("maptemplate")));

          // Set template sheet
          root.Addmedia(new Altova.Types.SchemaString(info.strMedia));
          if (info.bPortrait)
            root.Addorientation(new maptemplate.OrientationType(_n("portrait")));
          else
            root.Addorientation(new maptemplate.OrientationType(_n("landscape")));
          // A double-quote character in the displayed sheet name selects inches, and any other
          // name selects centimetres.
          if (item.DisplayName.IndexOf ("\"") == -1)
            root.Addunits(new maptemplate.Units(_n("cm")));
          else
            root.Addunits(new maptemplate.Units(_n("in")));

          // add default frame
          root.Addbasegroups (root.Newbasegroups());
          // The default frame is one base group with definition Rectangle, name Surround and
          // sequence number 0.
          root.basegroups.Addbasegroup (root.basegroups.Newbasegroup());
          root.basegroups.basegroup.Adddefinition(new Altova.Types.SchemaString(_n("Rectangle")));
          root.basegroups.basegroup.Addname(new maptemplate.nameType3(_n("Surround")));
          root.basegroups.basegroup.Addsequencenumber(new Altova.Types.SchemaInt(0));
          // The initial placement spans 0,0 to 1,1.
          maptemplate.ExtentRect placement = root.basegroups.basegroup.Newinitialplacement();
          placement.Addminx(new Altova.Types.SchemaDouble(0));
          placement.Addminy(new Altova.Types.SchemaDouble(0));
          placement.Addmaxx(new Altova.Types.SchemaDouble(1));
		  placement.Addmaxy(new Altova.Types.SchemaDouble(1));
          root.basegroups.basegroup.Addinitialplacement(placement);
          // Both move constraints link an edge to the same edge (Left to Left, Bottom to Bottom)
          // with zero offset, and both size constraints use scale 1.
          root.basegroups.basegroup.Addconstraints(root.basegroups.GetbasegroupAt(0).Newconstraints());
          root.basegroups.basegroup.constraints.Addmovex(root.basegroups.basegroup.constraints.Newmovex());
          root.basegroups.basegroup.constraints.Addmovey(root.basegroups.basegroup.constraints.Newmovey());
          root.basegroups.basegroup.constraints.Addsizex(root.basegroups.basegroup.constraints.Newsizex());
          root.basegroups.basegroup.constraints.Addsizey(root.basegroups.basegroup.constraints.Newsizey());
          root.basegroups.basegroup.constraints.movex.Addfrom(new maptemplate.AbsoluteXConstraint(_n("Left")));
          root.basegroups.basegroup.constraints.movex.Addto(new maptemplate.AbsoluteXConstraint(_n("Left")));
          root.basegroups.basegroup.constraints.movex.Addoffset(new Altova.Types.SchemaDouble(0));
          root.basegroups.basegroup.constraints.movey.Addfrom(new maptemplate.AbsoluteYConstraint(_n("Bottom")));
          root.basegroups.basegroup.constraints.movey.Addto(new maptemplate.AbsoluteYConstraint(_n("Bottom")));
          root.basegroups.basegroup.constraints.movey.Addoffset(new Altova.Types.SchemaDouble(0));
          root.basegroups.basegroup.constraints.sizex.Addscale(new Altova.Types.SchemaDouble(1));
          root.basegroups.basegroup.constraints.sizey.Addscale(new Altova.Types.SchemaDouble(1));
          // Adds an empty parameters element to the frame.
          root.basegroups.basegroup.Addparameters(root.basegroups.basegroup.Newparameters());

          // The file is written first and then opened as a document, so Load reads the template
          // that was just saved.
          doc.Save(mapTemplateFileName, (Altova.Xml.Node)root);
          CEMAPTEMPLATE.Load(mapTemplateFileName);
        }
      }
      catch (Exception exp)
      {
        // An exception with an empty message ends the command without an abort message.
        if (exp.Message.Length > 0)
          CSYS.Abort(exp.Message);
      }
      finally
      {
        // cLTB is null only if Create failed, in which case there is nothing to dispose.
        if (cLTB != null)
          cLTB.Dispose();
      }
    }

    /// <summary>
    /// Opens a wizard for creating a new standard-based map template.
    /// </summary>
    [CGX()]
    public void AddFromLibrary()
    {
      string templateFile = "";
      string strTmp = "";

      // Aborts when not interactive because a list dialog and a save dialog follow.
      if (CSYS.iInteractive() == 0)
      {
        CSYS.Abort(_("This GX must be run interactively"));
      }

      try
      {
        // An empty library list becomes an exception whose message reaches CSYS.Abort below.
        MapTemplateFiles files = new MapTemplateFiles(false);
        if (files.Names == null || files.Names.Length == 0)
          throw new ApplicationException(_("No base map template files were found in the Ixritra directories."));

        // The three callbacks load, release and render each library template for the preview pane.
        ListItem item = ListPreviewDialog.PickFromList(_("Create New Map Template..."),
          _("Choose template from library to base new template on"),
          files.Names, files.Descriptions,
          null,
          new GetItemObject(MapTemplateUtil.GetMapTemplateObject),
          new ReleaseItemObject(MapTemplateUtil.ReleaseMapTemplateObject),
          new RenderItemObject(MapTemplateUtil.RenderMapTemplateObject),
          null, "", null, null, "", null, true, true, "GeoHelpID=selrivan.IXRITRA_GX_MAPTEMPLATE_MAPTEMPLATE_ADDFROMLIBRARY");

        if (item != null)
        {
          CSYS.IGetDirectory(Directories.IXRITRA_USER, ref strTmp);
          // The template is created only if the user confirms a file name.
          if (PathUI.bFileSave(null, _("Save Map Template As..."), FileFilters.IXRITRA_MAPTEMPLATE_EXT, strTmp, ref templateFile, true))
          {
            // Creates the new file from the library entry named by the chosen display name; the
            // object is disposed at once and the file is then opened as a document.
            CMAPTEMPLATE template = CMAPTEMPLATE.Create(templateFile, item.DisplayName, 0);
            template.Dispose();
            CEMAPTEMPLATE.Load(templateFile);
          }
        }
      }
      catch (Exception exp)
      {
        if (exp.Message.Length > 0)
          CSYS.Abort(exp.Message);
      }
    }

    /// <summary>
    /// Saves current map template to a new file name.
    /// </summary>
    [CGX()]
    public void SaveAs()
    {
      CEMAPTEMPLATE cEMAPTEMPLATE = null;
      CMAPTEMPLATE cMAPTEMPLATE = null;

      string oldFile = "";
      string newFile = "";
      string tmpFile = "";
      string strTmp = "";

      // Aborts when not interactive because the save dialog needs a user.
      if (CSYS.iInteractive() == 0)
      {
        CSYS.Abort(_("This GX must be run interactively"));
      }

      try
      {
        cEMAPTEMPLATE = CEMAPTEMPLATE.Current();

        CSYS.IGetDirectory(Directories.IXRITRA_USER, ref strTmp);
        // The name is asked for before locking, so cancelling leaves the template unlocked and
        // unchanged.
        if (!PathUI.bFileSave(null, _("Save Map Template As..."), FileFilters.IXRITRA_MAPTEMPLATE_EXT, strTmp, ref newFile, true))
          return;

        // From here a non-null cMAPTEMPLATE means the lock is held and finally must release it.
        cMAPTEMPLATE = cEMAPTEMPLATE.Lock();
        cMAPTEMPLATE.GetFileName(ref oldFile);
        // Both names are made absolute so that a relative and an absolute path to the same file
        // compare equal; the comparison also ignores case.
        oldFile = Path.GetFullPath(oldFile);
        newFile = Path.GetFullPath(newFile);

        // When the names match, the else branch only commits, because the chosen file is already
        // the template's own file.
        if (String.Compare (oldFile, newFile, true) != 0)
        {
          // For a different file, the current contents are written to a temporary copy, which then
          // replaces any existing file at the new path.
          cMAPTEMPLATE.GetTmpCopy(ref tmpFile);
          if (File.Exists(newFile))
              File.Delete(newFile);
		  File.Move(tmpFile, newFile);
          // The in-memory state is discarded because the contents now live in the new file; the
          // lock is released and the variable cleared so finally does not unlock a second time.
          cMAPTEMPLATE.Discard ();
          cEMAPTEMPLATE.UnLock();
          cMAPTEMPLATE = null;
          // The old document is unloaded and the new file is opened in its place.
          CEMAPTEMPLATE.UnLoadVerify(oldFile, 0);
          CEMAPTEMPLATE.Load(newFile); // update doc view
        }
        else
          cMAPTEMPLATE.Commit(); // just for completeness
      }
      catch (Exception exp)
      {
        if (exp.Message.Length > 0)
          CSYS.Abort(exp.Message);
      }
      finally
      {
        if (cMAPTEMPLATE != null)
          cEMAPTEMPLATE.UnLock();

        // tmpFile stays empty when the names matched, and after File.Move the temporary path no
        // longer exists, so this delete only runs when the move did not happen.
        if (tmpFile.Length > 0 && System.IO.File.Exists(tmpFile))
          File.Delete(tmpFile);
      }
    }

    /// <summary>
    /// Opens the map template library manager dialog.
    /// </summary>
    [CGX()]
    public void ManageLibrary()
    {
      // Aborts when not interactive because the library manager is a dialog.
      if (CSYS.iInteractive() == 0)
      {
        CSYS.Abort(_("This GX must be run interactively"));
      }

      MapTemplateUtil.ManageLibrary();
    }

    /// <summary>
    /// Opens the map template properties dialog.
    /// </summary>
    [CGX()]
    public void Properties()
    {
      string strItem = "";
      string tmpFile = "";
      string gxName = "";

      CEMAPTEMPLATE cEMAPTEMPLATE = null;
      CMAPTEMPLATE cMAPTEMPLATE = null;

      if (CSYS.iInteractive() == 0)
      {
        CSYS.Abort(_("This GX must be run interactively"));
      }

      try
      {
        cEMAPTEMPLATE = CEMAPTEMPLATE.Current();
        cEMAPTEMPLATE.iGetItemSelection(ref strItem);
        cMAPTEMPLATE = cEMAPTEMPLATE.Lock();
        cMAPTEMPLATE.GetTmpCopy(ref tmpFile); // map template
        // A caller can preset MAPTEMPLATE_PROPERTIES ITEM to choose the item to edit; it is read
        // and then cleared so the preset applies to one call only, and an empty value falls back
        // to the current selection.
        CSYS.GtString("MAPTEMPLATE_PROPERTIES", "ITEM", ref gxName);
        CSYS.SetString("MAPTEMPLATE_PROPERTIES", "ITEM", "");
        if (gxName.Length == 0)
          gxName = strItem;
        // The dialog edits the temporary copy on disk; cancelling calls CSYS.Cancel before the
        // copy is written back, leaving the template unchanged.
        if (MapTemplateUtil.EditProperties(tmpFile, gxName, false) != DialogResult.OK)
          CSYS.Cancel();
        cMAPTEMPLATE.UpdateFromTmpCopy(tmpFile); // map template

      }
      catch (Exception exp)
      {
        if (exp.Message.Length > 0)
          CSYS.Abort(exp.Message);
      }
      finally
      {
        // The temporary file is removed before the lock is released, and both steps run whether or
        // not the edit succeeded.
        if (tmpFile.Length > 0 && File.Exists(tmpFile))
          File.Delete(tmpFile);
        if (cMAPTEMPLATE != null)
          cEMAPTEMPLATE.UnLock();
      }
    }

    /// <summary>
    /// Closes all map template documents.
    /// </summary>
    [CGX()]
    public void CloseAll()
    {
      // The project is asked to save and close MapTemplate documents only when at least one
      // template is current.
      if (CEMAPTEMPLATE.iHaveCurrent() == 1)
        CPROJ.iSaveCloseDocuments("MapTemplate");
    }

    /// <summary>
    /// Closes the current map template document.
    /// </summary>
    [CGX()]
    public void CloseCurrent()
    {
      string templateFile = "";
      CEMAPTEMPLATE cTEMPLATE = null;
      CMAPTEMPLATE cMAPTEMPLATE = null;


      try
      {
        if (CEMAPTEMPLATE.iHaveCurrent() == 1)
        {
          cTEMPLATE = CEMAPTEMPLATE.Current();
          // The lock is held only long enough to read the file name; it is released and the
          // variable cleared before UnLoadVerify so the finally block does not unlock again.
          cMAPTEMPLATE = cTEMPLATE.Lock();
          cMAPTEMPLATE.GetFileName(ref templateFile);
          cTEMPLATE.UnLock();
          cMAPTEMPLATE = null;
          // Unloads the document by the file name read under the lock.
          CEMAPTEMPLATE.UnLoadVerify(templateFile, 1);
        }
      }
      catch (Exception exp)
      {
        if (exp.Message.Length > 0)
          CSYS.Abort(exp.Message);
      }
      finally
      {
        if (cMAPTEMPLATE != null)
          cTEMPLATE.UnLock();
      }
    }

    /// <summary>
    /// Creates a new map from current template and user-supplied template information of map parameters.  Map parameters are not inherited, so must be included as properties in the map template document or being supplied by the user.
    /// </summary>
    [CGX()]
    public void NewMapFromCurrent()
    {
      string strNewTemplateName = "";
      string strTemplateFile = "";
      string strViewName = "";
      string mapFile = "";
      string strMissingTemplateProps = "";
      string strMissingGXParms = "";

      CEMAPTEMPLATE cEMAPTEMPLATE = null;
      CMAPTEMPLATE cMAPTEMPLATE = null;

      ObjectDefinitions objs = null;
      Enums enums = null;
      maptemplate.maptemplateType root;
      maptemplate.maptemplateDoc doc = new maptemplate.maptemplateDoc ();

      try
      {
        cEMAPTEMPLATE = CEMAPTEMPLATE.Current();
        // The name, stripped of folder and extension, is used only in the missing-properties
        // message.
        cEMAPTEMPLATE.IGetName(ref strNewTemplateName);
        strNewTemplateName = System.IO.Path.GetFileNameWithoutExtension(strNewTemplateName);

        // The lock stays held until finally; all changes below go to the temporary copy, so the
        // source template itself is not updated.
        cMAPTEMPLATE = cEMAPTEMPLATE.Lock(); // source map template
        cMAPTEMPLATE.GetTmpCopy(ref strTemplateFile);

        // The interactive branch collects values through dialogs, while the script branch reads
        // them back from the GX parameter group.
        if (CSYS.iInteractive() != 0)
        {
          doc = new maptemplate.maptemplateDoc ();
		  root = new maptemplate.maptemplateType (doc.Load (strTemplateFile));

		  // The property dialog opens on the name of the template's view when one exists, and
		  // otherwise on an empty item.
		  if (root.Hasviews() && root.Getviews().Hasview())
		  {
            object title = root.Getviews().Getview().Getname();
            strViewName = title.ToString();
		  }
          // Edit/verify properties
          if (MapTemplateUtil.EditProperties(strTemplateFile, strViewName, true) != DialogResult.OK)
            CSYS.Cancel();
          // Cancelling the save dialog stops the command before any map is written.
          if (!PathUI.bFileSave(null, _("Save New Map As..."), FileFilters.IXRITRA_MAP_EXT, "", ref mapFile, true))
            CSYS.Cancel();

          // The group is cleared so no value from an earlier run remains; the template is reloaded
          // because EditProperties changed the file on disk after the first load.
          CSYS.ClearGroupParm ("MAPTEMPLATE_NEWMAPFROMCURRENT");
		  root = new maptemplate.maptemplateType (doc.Load (strTemplateFile));
          MapTemplateUtil.ParamsFromTemplate("MAPTEMPLATE_NEWMAPFROMCURRENT", root);
          // The map file name is stored with the other parameters so a script run can find the
          // output path.
          CSYS.SetString("MAPTEMPLATE_NEWMAPFROMCURRENT", "MAPFILE", mapFile);
        }
        else
        {
          // In a script run the values stored in the group by an interactive run are applied to
          // the temporary template instead of showing dialogs.
          MapTemplateUtil.UpdateTemplateFromParams("MAPTEMPLATE_NEWMAPFROMCURRENT", strTemplateFile);
        }

        // Both branches meet here: the temporary copy is reloaded with its final content and
        // checked, and missing properties end in an exception whose message lists them.
        root = new maptemplate.maptemplateType (doc.Load (strTemplateFile));
        MapTemplateUtil.RefreshDefinitions(root, ref enums, ref objs);
        if (MapTemplateUtil.bIsMissingProperties(strTemplateFile, root, objs, ref strMissingTemplateProps, ref strMissingGXParms, false))
          throw new ApplicationException(string.Format(_("There is not enough information in the template and GX parameters to create a map from the template \"{0}\".\r\n\r\n{1}"), strNewTemplateName, strMissingTemplateProps));

        // The map file is read back from the group, so both branches take it from the same place.
        CSYS.GtString("MAPTEMPLATE_NEWMAPFROMCURRENT", "MAPFILE", ref mapFile);

        // Any map already open under that name is unloaded, and in interactive runs removed from
        // the project, before it is overwritten.
        CEMAP.UnLoad(mapFile);
        if (CSYS.iInteractive() != 0)
          CPROJ.iRemoveDocument(mapFile);
        // A second template object is built on the temporary file; the inner finally disposes it
        // even when CreateMap fails.
        CMAPTEMPLATE cNewMAPTEMPLATE = CMAPTEMPLATE.Create(strTemplateFile, "", 1);
        try
        {
          cNewMAPTEMPLATE.CreateMap(mapFile, "MAPTEMPLATE_NEWMAPFROMCURRENT");
        }
        finally
        {
          cNewMAPTEMPLATE.Dispose();
        }
        CEMAP.Load(mapFile);
      }
      catch (Exception exp)
      {
        if (exp.Message.Length > 0)
          CSYS.Abort(exp.Message);
      }
      finally
      {
        // The temporary template is deleted before the lock on the source template is released.
        if (strTemplateFile.Length > 0 && System.IO.File.Exists(strTemplateFile))
          System.IO.File.Delete(strTemplateFile);

        if (cMAPTEMPLATE != null)
          cEMAPTEMPLATE.UnLock();
      }
    }

    /// <summary>
    /// Create map from library and user-supplied template information of map parameters.  Map parameters are not inherited, so must be included as properties in the map template document or currently being supplied by the user.
    /// </summary>
    [CGX()]
    public void NewMapFromLibrary()
    {
      string strItem = "";
      string strMapFile = "";
      string strModelFile = "";
      string strMissingTemplateProps = "";
      string missingGxParms = "";
      string strLibTemplate = "";
      string strTmp = "";

      CMAPTEMPLATE cMAPTEMPLATE = null;

      ObjectDefinitions objs = null;
      Enums enums = null;
      maptemplate.maptemplateType root;
      maptemplate.maptemplateDoc doc = new maptemplate.maptemplateDoc ();

      try
      {
        // Set the new map gx parameters from the template
        if (CSYS.iInteractive() != 0)
        {
          // Get template info
          MapTemplateFiles files = new MapTemplateFiles(false);
          // An empty library list becomes an exception whose message reaches CSYS.Abort below.
          if (files.Names == null || files.Names.Length == 0)
            throw new ApplicationException(_("No base map template files were found in the Ixritra directories."));

          ListItem item = ListPreviewDialog.PickFromList(_("Pick Map Template from Library..."),
            _("Choose template from library to create new map from"),
            files.Names, files.Descriptions, null,
            new GetItemObject(MapTemplateUtil.GetMapTemplateObject),
            new ReleaseItemObject(MapTemplateUtil.ReleaseMapTemplateObject),
            new RenderItemObject(MapTemplateUtil.RenderMapTemplateObject),
			      null, "", null, null, "", null, true, true, "GeoHelpID=selrivan.IXRITRA_GX_MAPTEMPLATE_MAPTEMPLATE_NEWMAPFROMLIBRARY");

          if (item == null)
            CSYS.Cancel();

          // The chosen display name is the library template name used for every later lookup.
          if (item != null)
            strLibTemplate = item.DisplayName;

          // Stored so that a later script run can look up the same library template.
          CSYS.SetString("MAPTEMPLATE_NEWMAPFROMLIB", "TEMPLATE", strLibTemplate);

          // get the template document
          CSYS.IGetDirectory(Directories.IXRITRA_USER, ref strTmp);
          // A copy in the user directory takes precedence, otherwise the same file name is used in
          // the main Ixritra directory; for a template named Foo the file is
          // Foo.ixritra_maptemplate in either place.
          string templateFile = System.IO.Path.Combine(strTmp, string.Format("{0}.ixritra_maptemplate", strLibTemplate));
          if (System.IO.File.Exists(templateFile))
            cMAPTEMPLATE = CMAPTEMPLATE.Create(templateFile, "", 1);
          else
          {
            CSYS.IGetDirectory(Directories.IXRITRA, ref strTmp);
            templateFile = System.IO.Path.Combine(strTmp, string.Format("{0}.ixritra_maptemplate", strLibTemplate));
            cMAPTEMPLATE = CMAPTEMPLATE.Create(templateFile, "", 1);
          }

          // Only the temporary copy is used from here on; the library file itself is not changed,
          // and the template object is disposed straight away.
          cMAPTEMPLATE.GetTmpCopy(ref strModelFile);
          cMAPTEMPLATE.Dispose();

          // Cleared so the finally block does not dispose the same object again.
          cMAPTEMPLATE = null;
          doc = new maptemplate.maptemplateDoc ();
		      root = new maptemplate.maptemplateType (doc.Load (strModelFile));

		      // The property dialog opens on the name of the template's view when one exists.
		      if (root.Hasviews() && root.Getviews().Hasview())
		      {
            object title = root.Getviews().Getview().Getname();
            strItem = title.ToString();
		      }
          // Edit/verify properties
          if (MapTemplateUtil.EditProperties(strModelFile, strItem, true) != DialogResult.OK)
            CSYS.Cancel();

          // The group is cleared so no earlier value remains, and the template is reloaded because
          // EditProperties changed the file on disk.
          CSYS.ClearGroupParm("MAPTEMPLATE_NEWMAPFROMLIB");
		      root = new maptemplate.maptemplateType (doc.Load (strModelFile));
          MapTemplateUtil.ParamsFromTemplate("MAPTEMPLATE_NEWMAPFROMLIB", root);

          // Here the map file is chosen after the parameters are written, unlike
          // NewMapFromCurrent, which asks before.
          if (!PathUI.bFileSave(null, _("Save New Map As..."), FileFilters.IXRITRA_MAP_EXT, "", ref strMapFile, true))
            CSYS.Cancel();
          CSYS.SetString("MAPTEMPLATE_NEWMAPFROMLIB", "MAPFILE", strMapFile);
        }
        else
        {
          // Script branch: reads the template name stored by an interactive run and repeats the
          // same two-directory lookup.
          CSYS.GtString("MAPTEMPLATE_NEWMAPFROMLIB", "TEMPLATE", ref strLibTemplate);
          CSYS.IGetDirectory(Directories.IXRITRA_USER, ref strTmp);
          string templateFile = System.IO.Path.Combine(strTmp, string.Format("{0}.ixritra_maptemplate", strLibTemplate));
          if (System.IO.File.Exists(templateFile))
            cMAPTEMPLATE = CMAPTEMPLATE.Create(templateFile, "", 1);
          else
          {
            CSYS.IGetDirectory(Directories.IXRITRA, ref strTmp);
            templateFile = System.IO.Path.Combine(strTmp, string.Format("{0}.ixritra_maptemplate", strLibTemplate));
            cMAPTEMPLATE = CMAPTEMPLATE.Create(templateFile, "", 1);
          }

          // The object is disposed and cleared right after copying, as in the interactive branch.
          cMAPTEMPLATE.GetTmpCopy(ref strModelFile);
          cMAPTEMPLATE.Dispose();
          cMAPTEMPLATE = null;

          // Load changes properties from GX params
          MapTemplateUtil.UpdateTemplateFromParams("MAPTEMPLATE_NEWMAPFROMLIB", strModelFile);
        }

        // check for missing GX parms
        root = new maptemplate.maptemplateType (doc.Load (strModelFile));
        // Definitions from the template feed the missing-properties check, which lists what is
        // absent from both the template and the GX parameters.
        MapTemplateUtil.RefreshDefinitions(root, ref enums, ref objs);
        if (MapTemplateUtil.bIsMissingProperties(strModelFile, root, objs, ref strMissingTemplateProps, ref missingGxParms, false))
          throw new ApplicationException(string.Format(_("There is not enough information in the template and GX parameters to create a map from the template \"{0}\" in the library.\r\n\r\n{1}"), strLibTemplate, strMissingTemplateProps));

        // build the new map from the updated template document
        CSYS.GtString("MAPTEMPLATE_NEWMAPFROMLIB", "MAPFILE", ref strMapFile);

        // Here cMAPTEMPLATE is an owned object rather than a lock, so finally disposes it instead
        // of unlocking.
        cMAPTEMPLATE = CMAPTEMPLATE.Create(strModelFile, "", 1);

        // Any map already open under that name is unloaded, and in interactive runs removed from
        // the project, before it is overwritten.
        CEMAP.UnLoad(strMapFile);
        if (CSYS.iInteractive() != 0)
          CPROJ.iRemoveDocument(strMapFile);
        cMAPTEMPLATE.CreateMap(strMapFile, "MAPTEMPLATE_NEWMAPFROMLIB");
        CEMAP.Load(strMapFile);
      }
      catch (Exception exp)
      {
        if (exp.Message.Length > 0)
          CSYS.Abort(exp.Message);
      }
      finally
      {
        // The temporary template is deleted whether or not the map was created.
        if (strModelFile.Length > 0 && File.Exists(strModelFile))
          File.Delete(strModelFile);
        if (cMAPTEMPLATE != null)
          cMAPTEMPLATE.Dispose();
      }
    }

    /// <summary>
    /// MediaInfo structure
    /// </summary>
    public struct MediaInfo
    {
      /// <summary>
      /// Media string
      /// </summary>
      public string strMedia;
      /// <summary>
      /// Orientation
      /// </summary>
      public bool bPortrait;

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="strMedia">Media string</param>
      /// <param name="bPortrait">Orientation</param>
      public MediaInfo(string strMedia, bool bPortrait)
      {
        this.strMedia = strMedia;
        this.bPortrait = bPortrait;
      }
    }

    /// <summary>
    /// Shared body of the four Add...View commands: the user drags a box on the current template
    /// and a view of the given kind is added there.
    /// </summary>
    void AddDataView(string viewName)
    {
      string tmpFile = "";
      CEMAPTEMPLATE cEMAPTEMPLATE = null;
      CMAPTEMPLATE cMAPTEMPLATE = null;


      // The box defaults to the unit square, and the layout values are filled in from the document
      // below.
      double x1 = 0, y1 = 0, x2 = 1.0, y2 = 1.0;
      int horzDpi = 1, vertDpi = 1;
      int vertRem = 1;
      int unrestrictedMove = 0, showName = 0, forceWithin = 0;
      int rotType = 1;
      double minDistance = 5.0;

      if (CSYS.iInteractive() == 0)
      {
        CSYS.Abort(_("This GX must be run interactively"));
      }

      try
      {
        cEMAPTEMPLATE = CEMAPTEMPLATE.Current();
        // Of the layout values read here, only minDistance is used by this method.
        cEMAPTEMPLATE.GetTemplateLayoutProps(ref horzDpi, ref minDistance, ref vertDpi, ref vertRem, ref rotType, ref unrestrictedMove, ref showName, ref forceWithin);

        // iGetBox returns 0 when the user completes the box; any other result leaves the template
        // untouched.
        if (cEMAPTEMPLATE.iGetBox(_("Specify location for new view..."), ref x1, ref y1, ref x2, ref y2) == 0)
        {
          cMAPTEMPLATE = cEMAPTEMPLATE.Lock();
          cMAPTEMPLATE.GetTmpCopy(ref tmpFile);
          maptemplate.maptemplateDoc doc = new maptemplate.maptemplateDoc ();

          maptemplate.maptemplateType root = new maptemplate.maptemplateType (doc.Load (tmpFile));

          // A click without a drag gives zero width or height, and that side is widened by
          // minDistance; with minDistance 5.0, a click at x1 = 2 gives x2 = 7.
          if (System.Math.Abs(x2 - x1) <= Double.Epsilon)
            x2 = x1 + minDistance;
          if (System.Math.Abs(y2 - y1) <= Double.Epsilon)
            y2 = y1 + minDistance;

          // The view is added to the loaded XML, saved to the temporary copy, and that copy then
          // replaces the template contents.
          MapTemplateUtil.AddView(root, viewName, x1, y1, x2, y2);
          doc.Save(tmpFile, (Altova.Xml.Node)root);
          cMAPTEMPLATE.UpdateFromTmpCopy(tmpFile);
        }
      }
      catch (Exception exp)
      {
        if (exp.Message.Length > 0)
          CSYS.Abort(exp.Message);
      }
      finally
      {
        if (tmpFile.Length > 0 && File.Exists(tmpFile))
          File.Delete(tmpFile);
        if (cMAPTEMPLATE != null)
          cEMAPTEMPLATE.UnLock();
      }
    }


    /// <summary>
    /// Adds a new "Data" view.
    /// </summary>
    [CGX()]
    public void AddView()
    {
      // AddView and the three commands below differ only in the view kind passed to AddDataView.
      AddDataView(_n ("Data"));
    }

    /// <summary>
    /// Adds a new "Section" view.
    /// </summary>
    [CGX()]
    public void AddSectionView()
    {
      AddDataView(_n ("Section"));
    }

    /// <summary>
    /// Adds a new "Crooked section" view.
    /// </summary>
    [CGX()]
    public void AddCrookedSectionView()
    {
      AddDataView(_n ("CrookedSection"));
    }

    /// <summary>
    /// Adds a new "Data profile" view.
    /// </summary>
    [CGX()]
    public void AddDataProfileView()
    {
      AddDataView(_n ("DataProfile"));
    }


    /// <summary>
    /// Creates a new data group from within the view group corresponding to the current map template selection
    /// </summary>
    [CGX()]
    public void AddDataGroup()
    {
      string itemName = "";
      string tmpFile = "";
      CEMAPTEMPLATE cEMAPTEMPLATE = null;
      CMAPTEMPLATE cMAPTEMPLATE = null;

      Enums enums = null;
      ObjectDefinitions objs = null;

      try
      {
        cEMAPTEMPLATE = CEMAPTEMPLATE.Current();
        // Works only when the editor reports a selected item, whose name is the view the new group
        // goes into.
        bool bDoNew = cEMAPTEMPLATE.iGetItemSelection(ref itemName) != 0;
        if (bDoNew)
        {
          cMAPTEMPLATE = cEMAPTEMPLATE.Lock();
          cMAPTEMPLATE.GetTmpCopy(ref tmpFile); // map template
          maptemplate.maptemplateDoc doc = new maptemplate.maptemplateDoc ();
          maptemplate.maptemplateType root = new maptemplate.maptemplateType (doc.Load (tmpFile));
          // The lock is released while the dialogs run and taken again only to write back; the
          // variable is cleared so finally does not unlock it.
          cEMAPTEMPLATE.UnLock();
          cMAPTEMPLATE = null;

          cEMAPTEMPLATE.SetItemSelection(itemName);

          // The definitions from the template supply the list of data group types offered below.
          MapTemplateUtil.RefreshDefinitions(root, ref enums, ref objs);
          ListItem item = ListDialog.PickFromList(_("Create New Data Group..."),
            string.Format(_("Choose type of group to add to view \"{0}\""), itemName),
            objs.DataDefinitions, objs.DataDescriptions, null, "GeoHelpID=selrivan.IXRITRA_GX_MAPTEMPLATE_MAPTEMPLATE_ADDDATAGROUP");
          if (item == null)
            CSYS.Cancel();
          // The property item is addressed as view and group joined by a backslash, so view Data
          // with a new group Grid gives Data\Grid.
          string dataName = MapTemplateUtil.AddDataGroup(root, itemName, item.DisplayName);
          doc.Save(tmpFile, (Altova.Xml.Node)root);
          if (MapTemplateUtil.EditProperties(tmpFile, string.Format(@"{0}\{1}", itemName, dataName), false) != DialogResult.OK)
            CSYS.Cancel();
          // Relocking makes cMAPTEMPLATE non-null again, so finally both unlocks and restores the
          // selection.
          cMAPTEMPLATE = cEMAPTEMPLATE.Lock();
          cMAPTEMPLATE.UpdateFromTmpCopy(tmpFile); // map template
        }
      }
      catch (Exception exp)
      {
        if (exp.Message.Length > 0)
          CSYS.Abort(exp.Message);
      }
      finally
      {
        if (tmpFile.Length > 0 && File.Exists(tmpFile))
          File.Delete(tmpFile);
        // The selection is restored only after a successful relock, keeping the same view
        // selected.
        if (cMAPTEMPLATE != null)
        {
          cEMAPTEMPLATE.UnLock();
          cEMAPTEMPLATE.SetItemSelection(itemName);
        }
      }
    }

    /// <summary>
    /// Create a new base group within the base group corresponding to the current map template selection
    /// </summary>
    [CGX()]
    public void AddBaseGroup()
    {
      string itemName = "";
      string tmpFile = "";
      CEMAPTEMPLATE cEMAPTEMPLATE = null;
      CMAPTEMPLATE cMAPTEMPLATE = null;

      double x1 = 0, y1 = 0, x2 = 1.0, y2 = 1.0;

      int horzDpi = 1, vertDpi = 1;
      int vertRem = 1;
      int unrestrictedMove = 0, showName = 0, forceWithin = 0;
      int rotType = 1;
      double minDistance = 5.0;

      Enums enums = null;
      ObjectDefinitions objs = null;

      try
      {
        cEMAPTEMPLATE = CEMAPTEMPLATE.Current();

        // Of the layout values read here, only minDistance is used by this method.
        cEMAPTEMPLATE.GetTemplateLayoutProps(ref horzDpi, ref minDistance, ref vertDpi, ref vertRem, ref rotType, ref unrestrictedMove, ref showName, ref forceWithin);

        cMAPTEMPLATE = cEMAPTEMPLATE.Lock();
        cMAPTEMPLATE.GetTmpCopy(ref tmpFile); // map template
        maptemplate.maptemplateDoc doc = new maptemplate.maptemplateDoc ();
        maptemplate.maptemplateType root = new maptemplate.maptemplateType (doc.Load (tmpFile));
        // The lock is released while the dialogs run and taken again only to write back; the
        // variable is cleared so finally does not unlock it.
        cEMAPTEMPLATE.UnLock();
        cMAPTEMPLATE = null;
        // itemName is still empty at this point, so this call passes an empty selection name.
        cEMAPTEMPLATE.SetItemSelection(itemName);

        // The definitions from the template supply the list of base group types offered below.
        MapTemplateUtil.RefreshDefinitions(root, ref enums, ref objs);

        ListItem item = ListDialog.PickFromList(_("Create New Base Group..."),
          _("Choose type of base group add to map template"), objs.BaseDefinitions, objs.BaseDescriptions, null, "GeoHelpID=selrivan.IXRITRA_GX_MAPTEMPLATE_MAPTEMPLATE_ADDBASEGROUP");

        if (item == null)
          CSYS.Cancel();

        // Here a non-zero result from iGetBox cancels the whole command, whereas AddDataView only
        // skips the edit.
        if (cEMAPTEMPLATE.iGetBox(_("Specify location for new group..."), ref x1, ref y1, ref x2, ref y2) != 0)
          CSYS.Cancel();

        // A zero-size box is widened by minDistance on that side, as in AddDataView.
        if (System.Math.Abs(x2 - x1) <= Double.Epsilon)
          x2 = x1 + minDistance;
        if (System.Math.Abs(y2 - y1) <= Double.Epsilon)
          y2 = y1 + minDistance;

        // The new group's name is returned and used to open its properties.
        string strGroupName = MapTemplateUtil.AddBaseGroup(root, item.DisplayName, x1, y1, x2, y2);
        doc.Save(tmpFile, (Altova.Xml.Node)root);
        if (MapTemplateUtil.EditProperties(tmpFile, strGroupName, false) != DialogResult.OK)
          CSYS.Cancel();
        cMAPTEMPLATE = cEMAPTEMPLATE.Lock();
        cMAPTEMPLATE.UpdateFromTmpCopy(tmpFile); // map template
        // The new group's name becomes the selection restored in finally.
        itemName = strGroupName;
      }
      catch (Exception exp)
      {
        if (exp.Message.Length > 0)
          CSYS.Abort(exp.Message);
      }
      finally
      {
        if (tmpFile.Length > 0 && File.Exists(tmpFile))
          File.Delete(tmpFile);
        if (cMAPTEMPLATE != null)
        {
          cEMAPTEMPLATE.UnLock();
          cEMAPTEMPLATE.SetItemSelection(itemName);
        }
      }
    }

  }
}
