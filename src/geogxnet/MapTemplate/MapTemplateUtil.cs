/*
 * Manages map template files and their parsed XML model. It finds templates in two library folders
 * and backs a list dialog that previews, edits and deletes them. It checks that a template has
 * enough information to build a map, and it copies template values to and from a flat string
 * parameter group through CSYS. The dialog callbacks share GetMapTemplateLibdetails to decide
 * which folder, if any, a template belongs to. ParamsFromTemplate and UpdateTemplateFromParams are
 * a round trip over one parameter group, so their key shapes and the "<EMPTY>" marker must stay
 * matched. The rename and add helpers change only the in-memory template and never save it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Ixritra.GX.Controls.Helpers;
namespace Ixritra.GX.MapTemplate
{
    /// <summary>
    /// Contains MapTemplate utility functions.
    /// </summary>
    [Ixritra.GX.Controls.Helpers.TranslationAttribute("core","GX/Map")]
    public class MapTemplateUtil
    {
        //Ensure that all calls to GetMapTemplateObject and ReleaseMapTemplateObject are ones that do not leak this.
        //These functions are to be used with ListPreviewDialog.PickFromList
        //and this constraint is very important to ensure that no leaks happen when one cancels
        public static object GetMapTemplateObject(Ixritra.GX.UtilityForms.ListItem oListItem)
        {
            // Both branches create a template object, so every non-null result must go to
            // ReleaseMapTemplateObject to dispose it.
            GeoEngine.Core.GXNet.CMAPTEMPLATE oTemplate;
            string strPath="";
            // The folder from 206 is tried first. If the file is not there, the same name is
            // looked up in the folder from 115 without checking that it exists.
            GeoEngine.Core.GXNet.CSYS.IGetDirectory(206,ref strPath);
            // The display name from the list becomes the file name, e.g. "Site A" gives "Site
            // A.ixritra_maptemplate".
            string strFile=Path.Combine(strPath,string.Format("{0}.ixritra_maptemplate",((Ixritra.GX.UtilityForms.ListItem)oListItem).DisplayName));
            if(File.Exists(strFile))
            {
                // Create receives the full path, an empty second argument and 1. The handle it
                // returns stays open until ReleaseMapTemplateObject disposes it, so each call here
                // must be paired with one release.
                oTemplate=GeoEngine.Core.GXNet.CMAPTEMPLATE.Create(strFile,"",1);
            }
            else
            {
                // strPath is reused as the output buffer, so the first folder's path is
                // overwritten before the second file name is built.
                GeoEngine.Core.GXNet.CSYS.IGetDirectory(115,ref strPath);
                // The file name is rebuilt from the list item exactly as above and only the folder
                // changes, so "Site A" looks for the same file name in the second folder.
                strFile=Path.Combine(strPath,string.Format("{0}.ixritra_maptemplate",((Ixritra.GX.UtilityForms.ListItem)oListItem).DisplayName));
                oTemplate=GeoEngine.Core.GXNet.CMAPTEMPLATE.Create(strFile,"",1);
            }
            // The result is typed as object to fit the dialog's item delegate. The other callbacks
            // in this class cast their object argument back to CMAPTEMPLATE, so this is the object
            // they expect to get.
            return oTemplate;
        }
        /// <summary>
        /// This disposes the handle made by GetMapTemplateObject. The list dialog calls it,
        /// including when the user cancels.
        /// </summary>
        public static void ReleaseMapTemplateObject(object oObj)
        {
            // The cast throws if the object is of another type. The handle is disposed through its
            // CHANDLE base, so after this call the object must not be rendered, edited or queried
            // again.
            GeoEngine.Core.GXNet.CMAPTEMPLATE oTemplate=(GeoEngine.Core.GXNet.CMAPTEMPLATE)oObj;
            ((GeoEngine.Core.GXNet.CHANDLE)oTemplate).Dispose();
        }
        /// <summary>
        /// Draws the preview of a template into rectangle r of g. It needs an object from
        /// GetMapTemplateObject that has not been released yet.
        /// </summary>
        public static void RenderMapTemplateObject(object oObj,Graphics g, Rectangle r)
        {
            GeoEngine.Core.GXNet.CMAPTEMPLATE oTemplate=(GeoEngine.Core.GXNet.CMAPTEMPLATE)oObj;
            // The device context must be released before the Graphics object is used again, hence
            // the finally block.
            IntPtr hdc=g.GetHdc();
            try
            {
                // Bottom is passed before Top, so the preview is given a rectangle with the y axis
                // flipped.
                oTemplate.RenderPreview(hdc,r.Left,r.Bottom,r.Right,r.Top);
            }
            finally
            {
                g.ReleaseHdc(hdc);
            }
        }
        /// <summary>
        /// bLibrary is true only when the template's own file path equals the library copy of the
        /// same name, ignoring case. bGeoShip is also set when that match is in the 115 folder.
        /// Otherwise strTemplate is the template's own absolute path.
        /// </summary>
        public static void GetMapTemplateLibdetails(GeoEngine.Core.GXNet.CMAPTEMPLATE oTemplate,
            ref string strName,ref string strTemplate,ref bool bLibrary,ref bool bGeoShip)
        {
            string strPath="";
            string strFile="";
            string strFileRel="";
            // Both flags are reset before any lookup, so a value the caller passed in never
            // survives when no library folder matches.
            bLibrary=false;
            bGeoShip=false;
            oTemplate.GetFileName(ref strFile);
            // The absolute name is compared below, so a relative name from the template still
            // matches a library path.
            GeoEngine.Core.GXNet.CSYS.IAbsoluteFileName(strFile,ref strFileRel);
            // The base name comes from the absolute path, so "C:\Lib\Site A.ixritra_maptemplate"
            // gives strName "Site A". strName is set on every path through the method.
            strName=Path.GetFileNameWithoutExtension(strFileRel);
            GeoEngine.Core.GXNet.CSYS.IGetDirectory(206,ref strPath);
            strTemplate=Path.Combine(strPath,string.Format("{0}.ixritra_maptemplate",strName));
            // A file of the same name in the library folder is not enough, because the two paths
            // must also be equal. A template opened from another folder under a library name is
            // therefore reported as not in the library. Path.Combine does not normalise paths, so
            // the folder text and the absolute name must have the same form for a match.
            if(File.Exists(strTemplate) && string.Compare(strTemplate,strFileRel,true)==0)
            {
                bLibrary=true;
            }
            else
            {
                // This is reached only when the first folder did not match. strTemplate is
                // overwritten with the candidate path in the second folder.
                GeoEngine.Core.GXNet.CSYS.IGetDirectory(115,ref strPath);
                strTemplate=Path.Combine(strPath,string.Format("{0}.ixritra_maptemplate",strName));
                if(File.Exists(strTemplate) && string.Compare(strTemplate,strFileRel,true)==0)
                {
                    bLibrary=true;
                    bGeoShip=true;
                }
                else
                {
                    // Callers in this class use strTemplate only when bLibrary is true, so this
                    // fallback path is not edited or deleted by them.
                    strTemplate=strFileRel;
                }
            }
        }
        /// <summary>
        /// Lets the user change the name and description of a user library template, then renames
        /// the file and saves the description. It returns false when the template is outside both
        /// library folders, is in the 115 folder, when the dialog is not confirmed, or when the new
        /// name is already taken.
        /// </summary>
        public static bool EditMapTemplateInLibrary(object oObj)
        {
            string strTemplate="";
            string strName="";
            bool bLibrary=false,bGeoShip=false;
            GeoEngine.Core.GXNet.CMAPTEMPLATE oTemplate=(GeoEngine.Core.GXNet.CMAPTEMPLATE)oObj;
            // The location is worked out from the handle's own file rather than from the list's
            // display name, so the edit applies to the file that the handle was created from.
            GetMapTemplateLibdetails(oTemplate,ref strName,ref strTemplate,ref bLibrary,ref bGeoShip);
            if(bLibrary)
            {
                if(bGeoShip)
                {
                    // Templates in the 115 folder are refused here, and the file is never edited.
                    GeoEngine.Core.GXNet.CSYS.DisplayMessage(_("Edit template"),_("Cannot edit the template from the library because it is a Ixritra default."));
                }
                else
                {
                    string strDescription="";
                    maptemplate.maptemplateDoc doc=new maptemplate.maptemplateDoc();
                    // The XML is read straight from disk through the generated maptemplate
                    // binding. The open template handle is not used for the edit.
                    maptemplate.maptemplateType mapTemplate=new maptemplate.maptemplateType(doc.Load(strTemplate));
                    string strTemplateName=strName;
                    // description is optional, so a template without one leaves strDescription
                    // empty and the dialog opens with a blank description.
                    if(mapTemplate.Hasdescription())
                    {
                        strDescription=mapTemplate.description.ToString();
                    }
                    // The original values stay in strName and strDescription so that the dialog's
                    // results can be compared against them afterwards.
                    string strTemplateDescription=strDescription;
                    // EditTemplate.Run changes strTemplateName and strTemplateDescription in
                    // place. Only an OK result goes on to change any file.
                    if(EditTemplate.Run(ref strTemplateName,ref strTemplateDescription)==DialogResult.OK)
                    {
                        string strFileToSave;
                        // The name comparison is case-sensitive, so changing only the case counts
                        // as a rename.
                        if(string.Compare(strName,strTemplateName)!=0)
                        {
                            // The new file keeps the old folder, so a rename never moves a
                            // template between library folders. "C:\Lib\Site
                            // A.ixritra_maptemplate" renamed to "Site B" becomes "C:\Lib\Site
                            // B.ixritra_maptemplate".
                            strFileToSave=Path.Combine(Path.GetDirectoryName(strTemplate),string.Format("{0}.ixritra_maptemplate",strTemplateName));
                            // The rename is refused when the target already exists, and false is
                            // returned without the description being saved.
                            if(File.Exists(strFileToSave))
                            {
                                GeoEngine.Core.GXNet.CSYS.DisplayMessage(_("Edit template"),_("Cannot rename the template because a template with that name already exist."));
                                return false;
                            }
                            // Directory.Move also accepts a file path, so this renames the
                            // template file in place. Any exception it throws leaves this method
                            // uncaught.
                            Directory.Move(strTemplate,strFileToSave);
                        }
                        else
                        {
                            // Without a rename, the description is saved to the file it was loaded
                            // from.
                            strFileToSave=strTemplate;
                        }
                        // The file is reloaded from its new path before the description is set, so
                        // the save is made to the renamed file.
                        if(string.Compare(strDescription,strTemplateDescription)!=0)
                        {
                            mapTemplate=new maptemplate.maptemplateType(doc.Load(strFileToSave));
                            // The comparison above is case-sensitive, so a description that
                            // differs only in capital letters is saved as well.
                            mapTemplate.Adddescription(new Altova.Types.SchemaString(strTemplateDescription));
                            // Save writes the whole document to strFileToSave and replaces the
                            // file's contents.
                            doc.Save(strFileToSave,mapTemplate);
                        }
                        // True is returned after OK even when nothing changed, so the list can
                        // refresh.
                        return true;
                    }
                }
            }
            // Nothing on disk changes on this path: the template is outside the library, is in the
            // 115 folder, or the dialog was not confirmed.
            return false;
        }
        /// <summary>
        /// Both Edit and Delete use this method, and strAction is not used. Only templates from the
        /// 115 folder are blocked.
        /// </summary>
        public static bool IsTemplateActionAllowed(object oObj,string strAction)
        {
            string strTemplate="";
            string strName="";
            bool bLibrary=false,bGeoShip=false;
            // The cast throws if the dialog passes anything but a template object.
            GeoEngine.Core.GXNet.CMAPTEMPLATE oTemplate=(GeoEngine.Core.GXNet.CMAPTEMPLATE)oObj;
            GetMapTemplateLibdetails(oTemplate,ref strName,ref strTemplate,ref bLibrary,ref bGeoShip);
            // A template outside both folders also has bGeoShip false, so the action is allowed
            // here. The edit and delete methods then do nothing for it, because bLibrary is false.
            return !bGeoShip;
        }
        /// <summary>
        /// Deletes a user library template file after the user confirms. It returns true only when
        /// File.Delete ran, and false for templates outside the library, for 115-folder defaults,
        /// and when the user declines.
        /// </summary>
        public static bool DeleteMapTemplateFromLibrary(object oObj)
        {
            string strTemplate="";
            string strName="";
            bool bLibrary=false,bGeoShip=false;
            GeoEngine.Core.GXNet.CMAPTEMPLATE oTemplate=(GeoEngine.Core.GXNet.CMAPTEMPLATE)oObj;
            // The same library check as in editing decides which file is deleted, so only a file
            // whose path equals the template's own file can be removed.
            GetMapTemplateLibdetails(oTemplate,ref strName,ref strTemplate,ref bLibrary,ref bGeoShip);
            if(bLibrary)
            {
                if(bGeoShip)
                {
                    GeoEngine.Core.GXNet.CSYS.DisplayMessage(_("Deleting template"),_("Cannot delete the template from the library because it is a Ixritra default."));
                }
                else if(GeoEngine.Core.GXNet.CSYS.iDisplayQuestion(_("Deleting template"),string.Format(_("Are you sure you want to remove \"{0}\" from library?"),strName))!=0)
                {
                    // Any nonzero answer from iDisplayQuestion counts as yes. File.Delete throws
                    // on failure, and that exception is not caught in this method.
                    File.Delete(strTemplate);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Translates user-visible text through LanguageUtil, keyed by this class's type. Every
        /// message box and exception text in this class goes through it.
        /// </summary>
        private static string _(string stringToBeTranslated)
        {
            return LanguageUtil.Translate(stringToBeTranslated,typeof(MapTemplateUtil));
        }
        /// <summary>
        /// This marks text for extraction without translating it, so keys and XML values stay the
        /// same in every language.
        /// </summary>
        private static string _n(string stringToBeTranslated)
        {
            return stringToBeTranslated;
        }
        /// <summary>
        /// Reads the page size and full size of the template's media from the media table and
        /// returns them through the four refs, scaled by ten. When the media name is not in the
        /// table, the refs keep the values the caller passed in.
        /// </summary>
        internal static void GetMediaInfo(maptemplate.maptemplateType mapTemplate,
            ref double dX,ref double dY,ref double dFullX,ref double dFullY)
        {
            // The table stays null until Create succeeds, so the finally block disposes only a
            // table that was actually opened.
            GeoEngine.Core.GXNet.CLTB oTable=null;
            try
            {
                // The "media" table is opened here and always disposed in finally, even after
                // Abort.
                oTable=GeoEngine.Core.GXNet.CLTB.Create("media",0,1,"");
                // The media name is used as the row key. The check below treats -1 as not found.
                int iRow=oTable.iFindKey(mapTemplate.media.Value);
                // A media name not found in the table stops the method with a message through
                // Abort.
                if(iRow==-1)
                {
                    throw new ApplicationException(string.Format(_("Could not find media \"{0}\" in media.csv"),mapTemplate.media.Value));
                }
                // The orientation must equal "portrait" exactly, so any other value, including
                // "Portrait" with a capital letter, takes the landscape branch.
                if(((Altova.Types.SchemaString)mapTemplate.orientation).Value==_n("portrait"))
                {
                    // Portrait swaps the axes: the table's Size_X becomes the page height and
                    // Size_Y the width. Table values are multiplied by 10, so a Size_X of 21.0
                    // gives 210.0 here.
                    dY=oTable.rGetReal(iRow,oTable.iFindField("Size_X"))*10.0;
                    dX=oTable.rGetReal(iRow,oTable.iFindField("Size_Y"))*10.0;
                    dFullY=oTable.rGetReal(iRow,oTable.iFindField("FullSize_X"))*10.0;
                    dFullX=oTable.rGetReal(iRow,oTable.iFindField("FullSize_Y"))*10.0;
                }
                else
                {
                    // Landscape keeps the table's axes, so a row with Size_X 29.7 and Size_Y 21.0
                    // gives dX 297.0 and dY 210.0.
                    dX=oTable.rGetReal(iRow,oTable.iFindField("Size_X"))*10.0;
                    dY=oTable.rGetReal(iRow,oTable.iFindField("Size_Y"))*10.0;
                    dFullX=oTable.rGetReal(iRow,oTable.iFindField("FullSize_X"))*10.0;
                    dFullY=oTable.rGetReal(iRow,oTable.iFindField("FullSize_Y"))*10.0;
                }
            }
            catch(Exception ex1)
            {
                // An exception with an empty message is swallowed with no message shown.
                if(ex1.Message.Length>0)
                    GeoEngine.Core.GXNet.CSYS.Abort(ex1.Message);
            }
            finally
            {
                if(oTable!=null)
                    oTable.Dispose();
            }
        }
        /// <summary>
        /// Returns the editor's result. The template file is saved only on OK. In create-map mode
        /// the user can cancel at the warning or information box, which calls Cancel before the
        /// editor opens.
        /// </summary>
        internal static DialogResult EditProperties(string strFile,string strItem,bool bCreateMapMode)
        {
            string strMissing="";
            string strErrorItem="";
            maptemplate.maptemplateDoc doc=new maptemplate.maptemplateDoc();
            PropertiesEditor oCollEditor=new PropertiesEditor();
            oCollEditor.CreateMapMode=bCreateMapMode;
            oCollEditor.SetMapTemplate(new maptemplate.maptemplateType(doc.Load(strFile)),strFile);
            if(bCreateMapMode)
            {
                // Validation runs on the editor's own template and object definitions, which are
                // the ones the dialog will show. bCheckOnlyBaseGroups is false, so views, data
                // groups and the fit view are all checked.
                if(bIsMissingProperties(strFile,oCollEditor.MapTemplate,oCollEditor.ObjectDefinitions,ref strMissing,ref strErrorItem,false))
                {
                    // The list of problems is appended to the warning, one line each. Pressing OK
                    // does not block the editor: it still opens so the user can fill in the
                    // missing values.
                    if(MessageBox.Show(_("There is not enough information in the template and GX parameters to create a map from this template.\r\n\r\n")+strMissing,
                        _("New map from template"),MessageBoxButtons.OKCancel,MessageBoxIcon.Warning)!=DialogResult.OK)
                    {
                        // Cancel is called through CSYS when the user does not confirm. The code
                        // after this call runs only if Cancel returns to this method.
                        GeoEngine.Core.GXNet.CSYS.Cancel();
                    }
                }
                else if(MessageBox.Show(_("There is enough information in the template and GX parameters to create a map from this template.\r\n\r\nYou are however able to change any properties at this time before the map gets created."),
                    _("New map from template"),MessageBoxButtons.OKCancel,MessageBoxIcon.Information)!=DialogResult.OK)
                {
                    GeoEngine.Core.GXNet.CSYS.Cancel();
                }
            }
            // The first incomplete item takes priority over strItem. It can only be set in
            // create-map mode.
            if(strErrorItem.Length>0)
            {
                oCollEditor.SelectItem(strErrorItem);
            }
            else
            {
                oCollEditor.SelectItem(strItem);
            }
            // ShowDialog blocks until the user closes the editor.
            DialogResult ret=oCollEditor.ShowDialog();
            if(ret==DialogResult.OK)
            {
                // doc was loaded from strFile at the top, so this writes the editor's template
                // over that same file.
                doc.Save(strFile,oCollEditor.MapTemplate);
            }
            return ret;
        }
        /// <summary>
        /// The editor works on a copy, so mapTemplate is replaced only on OK and a cancel leaves
        /// the caller's object unchanged.
        /// </summary>
        internal static DialogResult EditViewPropertiesForMapProduction(ref maptemplate.maptemplateType mapTemplate,string strItem)
        {
            // Unlike EditProperties, this works on a template object passed in by the caller
            // rather than on a file, and nothing is saved here.
            PropertiesEditor oCollEditor=new PropertiesEditor();
            maptemplate.maptemplateType mapTemplateCopy=new maptemplate.maptemplateType(mapTemplate);
            oCollEditor.CreateMapMode=true;
            oCollEditor.MapProduction=true;
            // Both CreateMapMode and MapProduction are set, and an empty path is passed because no
            // file path is given for this template.
            oCollEditor.SetMapTemplate(mapTemplateCopy,"");
            // strItem chooses the node that the editor opens on.
            oCollEditor.SelectItem(strItem);
            DialogResult ret=oCollEditor.ShowDialog();
            if(ret==DialogResult.OK)
            {
                mapTemplate=mapTemplateCopy;
            }
            return ret;
        }
        /// <summary>
        /// Returns true when one property value of the given type cannot be resolved. View and
        /// group values must name an item in oMapTmpl. File values must point to an existing file,
        /// found directly, through a path search, or relative to the template file's folder.
        /// </summary>
        internal static bool bIsMissingProperty(string strTemplateFile,maptemplate.maptemplateType oMapTmpl,string strType,ref string strValue)
        {
            // Type names are compared exactly, so a type written "view" in lower case matches no
            // branch and is reported as missing.
            if(strType==_n("View") || strType==_n("Group"))
            {
                // A value with a backslash is "<view>\<group>": "Base\Title" refers to a base
                // group, and "Main\Contours" to data group Contours in view Main. Only the first
                // backslash splits the value.
                if(strValue.IndexOf(@"\")!=-1)
                {
                    string strSecondLevel=strValue.Substring(0,strValue.IndexOf(@"\"));
                    // For "Main\Contours\Sub", strSecondLevel is "Main" and strThirdLevel is
                    // "Contours\Sub", which then matches no single data group.
                    string strThirdLevel=strValue.Substring(strValue.IndexOf(@"\")+1);
                    // Base is matched ignoring case, so "base\Title" is handled like "Base\Title".
                    if(string.Compare(strSecondLevel,_n("Base"),true)==0)
                    {
                        // Under "Base" the part after the backslash is checked against all views
                        // and base groups, not only base groups.
                        return !bItemExists(oMapTmpl,strThirdLevel);
                    }
                    else
                    {
                        // The view is looked up by name ignoring case, and the first match wins.
                        maptemplate.viewType v=null;
                        if(oMapTmpl.Hasviews() && oMapTmpl.views.Hasview())
                        {
                            for(int i=0;i<oMapTmpl.views.viewCount;i++)
                            {
                                if(string.Compare(oMapTmpl.views.GetviewAt(i).name.ToString(),strSecondLevel,true)==0)
                                {
                                    v=oMapTmpl.views.GetviewAt(i);
                                    break;
                                }
                            }
                        }
                        if(v!=null)
                        {
                            // Only the data groups of this one view are searched, so a group of
                            // the same name in another view does not count.
                            return !bDataGroupExists(v,strThirdLevel);
                        }
                        // A value naming a view that is not in the template counts as missing.
                        return true;
                    }
                }
                else
                {
                    // A value without a backslash must name a view or base group. Names are
                    // matched ignoring case.
                    return !bItemExists(oMapTmpl,strValue);
                }
            }
            else if(strType==_n("File") || strType==_n("DatFile") || strType==_n("GridFile")
                || strType==_n("ImageFile") || strType==_n("GDBFile") || strType==_n("MapFile")
                || strType==_n("ColourTableFile"))
            {
                // The value is converted first, and because it is passed by reference the caller
                // sees the converted path in its error message.
                strValue=MapTemplateFileOpenConversion.PreConvert(strValue);
                if(strType==_n("ColourTableFile"))
                {
                    // A colour table may be resolved through a path search, which also rewrites
                    // strValue. Any result of 0 here counts as found.
                    if(GeoEngine.Core.GXNet.CSYS.iFindPathEx(strValue,0,5,ref strValue)==0)
                    {
                        return false;
                    }
                }
                // Only a result of 1 counts as found here. Any other result goes on to the path
                // search and the template-relative try.
                if(GeoEngine.Core.GXNet.CSYS.iFileExist(strValue)==1)
                {
                    return false;
                }
                string strAbsPath="";
                // A nonzero result from the path search leads to a second try relative to the
                // template file's folder. For a template in C:\T with value "a.grd", C:\T\a.grd is
                // checked.
                if(GeoEngine.Core.GXNet.CSYS.iFindPathEx(strValue,0,0,ref strAbsPath)!=0)
                {
                    // Path.Combine returns strValue unchanged when it is already rooted, so an
                    // absolute path that failed above is checked again as it is.
                    strAbsPath=Path.Combine(Path.GetDirectoryName(strTemplateFile),strValue);
                    return GeoEngine.Core.GXNet.CSYS.iFileExist(strAbsPath)==0;
                }
                // The method treats a zero result from the search as found. strAbsPath is filled
                // by the search but not used further.
                return false;
            }
            // Any property type not listed above counts as missing.
            return true;
        }
        /// <summary>
        /// Returns true if anything is missing. strError collects one line per problem, and
        /// strFirstIncompleteItem holds the first item at fault so an editor can select it. When
        /// bCheckOnlyBaseGroups is set, views, data groups and the fit view are skipped.
        /// </summary>
        internal static bool bIsMissingProperties(string strTemplateFile,maptemplate.maptemplateType oMapTmpl,ObjectDefinitions oObjectDefs,ref string strError,ref string strFirstIncompleteItem,bool bCheckOnlyBaseGroups)
        {
            // bFailed gathers faults from all checks. The method does not stop at the first fault,
            // so strError lists every problem found.
            bool bFailed=false;
            strError="";
            // Both outputs are cleared first, so a template with no problems returns them empty.
            strFirstIncompleteItem="";
            if(!bCheckOnlyBaseGroups && oMapTmpl.Hasviews() && oMapTmpl.views.Hasview())
            {
                for(int i=0;i<oMapTmpl.views.viewCount;i++)
                {
                    maptemplate.viewType v=oMapTmpl.views.GetviewAt(i);
                    // A view without a coordinates element fails, whatever its data groups hold.
                    if(!v.Hascoordinates())
                    {
                        strError=string.Format(_("{0}View \"{1}\" needs defined coordinates.\r\n"),strError,v.name);
                        if(strFirstIncompleteItem.Length==0)
                            strFirstIncompleteItem=v.name.ToString();
                        bFailed=true;
                    }
                }
            }
            bool bPropertyExists,bFailedThisGroup;
            string strPropertyType,strPropertyName,strPropertyDisplayName;
            if(oMapTmpl.Hasbasegroups() && oMapTmpl.basegroups.Hasbasegroup())
            {
                for(int i=0;i<oMapTmpl.basegroups.basegroupCount;i++)
                {
                    // The property list comes from the group's definition in oObjectDefs, not from
                    // the template. A property with no parameter in the group is still checked,
                    // through its default value.
                    maptemplate.definitionType oDef=oObjectDefs.GetBaseDefinition(oMapTmpl.basegroups.GetbasegroupAt(i).definition.ToString());
                    for(int j=0;j<oDef.Getproperties().propertyCount;j++)
                    {
                        maptemplate.propertyType oProperty=oDef.Getproperties().GetpropertyAt(j);
                        strPropertyType=oProperty.type2.ToString();
                        strPropertyName=oProperty.name.ToString();
                        strPropertyDisplayName=oProperty.displaystring.ToString();
                        // Only properties of file, view or group type are checked. Other property
                        // types never fail this check.
                        if(strPropertyType==_n("File") || strPropertyType==_n("DatFile") || strPropertyType==_n("GridFile")
                            || strPropertyType==_n("ImageFile") || strPropertyType==_n("GDBFile") || strPropertyType==_n("MapFile")
                            || strPropertyType==_n("ColourTableFile") || strPropertyType==_n("View") || strPropertyType==_n("Group"))
                        {
                            // Reset for each property, so a parameter found for one property
                            // cannot hide a missing parameter for the next.
                            bPropertyExists=false;
                            if(oMapTmpl.basegroups.GetbasegroupAt(i).Hasparameters())
                            {
                                for(int k=0;k<oMapTmpl.basegroups.GetbasegroupAt(i).parameters.GetparameterCount();k++)
                                {
                                    // Parameter names are matched to property names ignoring case.
                                    // Both outcomes break out of the loop, so only the first
                                    // matching parameter is checked.
                                    if(string.Compare(oMapTmpl.basegroups.GetbasegroupAt(i).parameters.GetparameterAt(k).name.ToString(),strPropertyName,true)==0)
                                    {
                                        bPropertyExists=true;
                                        string strValue=oMapTmpl.basegroups.GetbasegroupAt(i).parameters.GetparameterAt(k).value2.ToString();
                                        // A parameter that is present and resolves ends the search
                                        // for this property with no error.
                                        if(!bIsMissingProperty(strTemplateFile,oMapTmpl,strPropertyType,ref strValue))
                                            break;
                                        // The message reads, for example, Group "Base\Title" has
                                        // invalid/missing value "x" for property "Logo file". The
                                        // backslash is passed as an argument instead of being
                                        // written into the format string.
                                        strError=string.Format(_("{0}Group \"Base{1}{2}\" has invalid/missing value \"{3}\" for property \"{4}\".\r\n")
                                            ,strError,"\\",oMapTmpl.basegroups.GetbasegroupAt(i).name,strValue,strPropertyDisplayName);
                                        // Only the first fault is kept, so the editor opens on the
                                        // earliest problem found.
                                        if(strFirstIncompleteItem.Length==0)
                                            strFirstIncompleteItem=string.Format(_n(@"Base\{0}"),oMapTmpl.basegroups.GetbasegroupAt(i).name);
                                        bFailed=true;
                                        break;
                                    }
                                }
                            }
                            // The default value is read for every checked property, but it is
                            // tested only when the group had no parameter of that name.
                            string strDefValue=oProperty.defaultvalue.ToString();
                            // With no parameter in the group, the definition's default value is
                            // checked in its place, so a valid default is enough.
                            if(!bPropertyExists && bIsMissingProperty(strTemplateFile,oMapTmpl,strPropertyType,ref strDefValue))
                            {
                                // The message has the same form as above but shows the default
                                // value, so an empty default appears as "".
                                strError=string.Format(_("{0}Group \"Base{1}{2}\" has invalid/missing value \"{3}\" for property \"{4}\".\r\n")
                                    ,strError,"\\",oMapTmpl.basegroups.GetbasegroupAt(i).name,strDefValue,strPropertyDisplayName);
                                if(strFirstIncompleteItem.Length==0)
                                    strFirstIncompleteItem=string.Format(_n(@"Base\{0}"),oMapTmpl.basegroups.GetbasegroupAt(i).name);
                                bFailed=true;
                            }
                        }
                    }
                }
            }
            // Views are walked a second time, after base groups. strError therefore lists view
            // coordinate faults first, then base groups, then data groups, then the fit view.
            if(!bCheckOnlyBaseGroups && oMapTmpl.Hasviews() && oMapTmpl.views.Hasview())
            {
                for(int i=0;i<oMapTmpl.views.viewCount;i++)
                {
                    maptemplate.viewType v=oMapTmpl.views.GetviewAt(i);
                    if(v.Hasdatagroups())
                    {
                        for(int j=0;j<v.datagroups.datagroupCount;j++)
                        {
                            // Data groups look up their definitions through GetDataDefinition,
                            // separate from the base group definitions.
                            maptemplate.definitionType oDef=oObjectDefs.GetDataDefinition(v.datagroups.GetdatagroupAt(j).definition.ToString());
                            for(int k=0;k<oDef.Getproperties().propertyCount;k++)
                            {
                                maptemplate.propertyType oProperty=oDef.Getproperties().GetpropertyAt(k);
                                strPropertyType=oProperty.type2.ToString();
                                strPropertyName=oProperty.name.ToString();
                                strPropertyDisplayName=oProperty.displaystring.ToString();
                                if(strPropertyType==_n("File") || strPropertyType==_n("DatFile") || strPropertyType==_n("GridFile")
                                    || strPropertyType==_n("ImageFile") || strPropertyType==_n("GDBFile") || strPropertyType==_n("MapFile")
                                    || strPropertyType==_n("ColourTableFile") || strPropertyType==_n("View") || strPropertyType==_n("Group"))
                                {
                                    bPropertyExists=false;
                                    if(v.datagroups.GetdatagroupAt(j).Hasparameters())
                                    {
                                        for(int n=0;n<v.datagroups.GetdatagroupAt(j).parameters.GetparameterCount();n++)
                                        {
                                            if(string.Compare(v.datagroups.GetdatagroupAt(j).parameters.GetparameterAt(n).name.ToString(),strPropertyName,true)==0)
                                            {
                                                bPropertyExists=true;
                                                string strValue=v.datagroups.GetdatagroupAt(j).parameters.GetparameterAt(n).value2.ToString();
                                                if(!bIsMissingProperty(strTemplateFile,oMapTmpl,strPropertyType,ref strValue))
                                                    break;
                                                // Data group messages name the group as
                                                // <view>\<group>, e.g. Main\Contours. That is the
                                                // same form used in strFirstIncompleteItem and in
                                                // group references.
                                                strError=string.Format(_("{0}Group \"{1}{2}{3}\" has invalid/missing value \"{4}\" for property \"{5}\".\r\n")
                                                    ,strError,v.name,"\\",v.datagroups.GetdatagroupAt(j).name,strValue,strPropertyDisplayName);
                                                if(strFirstIncompleteItem.Length==0)
                                                    strFirstIncompleteItem=string.Format(_n("{0}{1}{2}"),v.name,"\\",v.datagroups.GetdatagroupAt(j).name);
                                                bFailed=true;
                                                break;
                                            }
                                        }
                                    }
                                    string strDefValue=oProperty.defaultvalue.ToString();
                                    // As for base groups, a definition default that resolves is
                                    // enough when the data group has no parameter of that name.
                                    if(!bPropertyExists && bIsMissingProperty(strTemplateFile,oMapTmpl,strPropertyType,ref strDefValue))
                                    {
                                        strError=string.Format(_("{0}Group \"{1}{2}{3}\" has invalid/missing value \"{4}\" for property \"{5}\".\r\n")
                                            ,strError,v.name,"\\",v.datagroups.GetdatagroupAt(j).name,strDefValue,strPropertyDisplayName);
                                        if(strFirstIncompleteItem.Length==0)
                                            strFirstIncompleteItem=string.Format(_n("{0}{1}{2}"),v.name,"\\",v.datagroups.GetdatagroupAt(j).name);
                                        bFailed=true;
                                    }
                                }
                            }
                        }
                    }
                }
                // Reused here as a flag that records whether the fit view names an existing view.
                bPropertyExists=false;
                // The fit view must name an existing view, ignoring case. This check is done only
                // when views are checked too.
                if(oMapTmpl.Hasfitview())
                {
                    if(oMapTmpl.Hasviews() && oMapTmpl.views.Hasview())
                    {
                        for(int i=0;i<oMapTmpl.views.viewCount;i++)
                        {
                            // The fit view name is compared ignoring case, so "main" matches a
                            // view named "Main".
                            if(string.Compare(oMapTmpl.views.GetviewAt(i).name.ToString(),oMapTmpl.fitview.ToString(),true)==0)
                            {
                                bPropertyExists=true;
                                break;
                            }
                        }
                    }
                    if(!bPropertyExists)
                    {
                        // Unlike the other faults, a bad fit view leaves strFirstIncompleteItem
                        // unchanged.
                        strError=string.Format(_("{0}Template has \"Fit to view\" defined in the Base view properties to non-existing view \"{1}\".\r\n")
                            ,strError,oMapTmpl.fitview);
                        bFailed=true;
                    }
                }
            }
            return bFailed;
        }
        /// <summary>
        /// This writes every template value into strGroup as strings. Absent optionals become
        /// "&lt;EMPTY&gt;" and views without coordinates become "none".
        /// </summary>
        internal static void ParamsFromTemplate(string strGroup,maptemplate.maptemplateType oMapTmpl)
        {
            // orientation, media and units are written without a presence check, so every template
            // passed in is expected to have them.
            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,"VIEWPARAM_BASE\\orientation",oMapTmpl.orientation.ToString());
            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,"VIEWPARAM_BASE\\media",oMapTmpl.media.ToString());
            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,"VIEWPARAM_BASE\\units",oMapTmpl.units.ToString());
            if(oMapTmpl.Hasfitview())
            {
                GeoEngine.Core.GXNet.CSYS.SetString(strGroup,"VIEWPARAM_BASE\\fitview",oMapTmpl.fitview.ToString());
            }
            else
            {
                // "<EMPTY>" marks an absent optional value. UpdateTemplateFromParams turns it back
                // into a Remove call, so the marker text must match in both places.
                GeoEngine.Core.GXNet.CSYS.SetString(strGroup,"VIEWPARAM_BASE\\fitview","<EMPTY>");
            }
            // Each margin follows the same pattern: its text when present, otherwise the "<EMPTY>"
            // marker. The reverse step then removes the margin.
            if(oMapTmpl.Hasleftmargin())
            {
                GeoEngine.Core.GXNet.CSYS.SetString(strGroup,"VIEWPARAM_BASE\\leftmargin",oMapTmpl.leftmargin.ToString());
            }
            else
            {
                GeoEngine.Core.GXNet.CSYS.SetString(strGroup,"VIEWPARAM_BASE\\leftmargin","<EMPTY>");
            }
            if(oMapTmpl.Hasrightmargin())
            {
                GeoEngine.Core.GXNet.CSYS.SetString(strGroup,"VIEWPARAM_BASE\\rightmargin",oMapTmpl.rightmargin.ToString());
            }
            else
            {
                GeoEngine.Core.GXNet.CSYS.SetString(strGroup,"VIEWPARAM_BASE\\rightmargin","<EMPTY>");
            }
            if(oMapTmpl.Hastopmargin())
            {
                GeoEngine.Core.GXNet.CSYS.SetString(strGroup,"VIEWPARAM_BASE\\topmargin",oMapTmpl.topmargin.ToString());
            }
            else
            {
                GeoEngine.Core.GXNet.CSYS.SetString(strGroup,"VIEWPARAM_BASE\\topmargin","<EMPTY>");
            }
            if(oMapTmpl.Hasbottommargin())
            {
                GeoEngine.Core.GXNet.CSYS.SetString(strGroup,"VIEWPARAM_BASE\\bottommargin",oMapTmpl.bottommargin.ToString());
            }
            else
            {
                GeoEngine.Core.GXNet.CSYS.SetString(strGroup,"VIEWPARAM_BASE\\bottommargin","<EMPTY>");
            }
            if(oMapTmpl.Hasbasegroups() && oMapTmpl.basegroups.Hasbasegroup())
            {
                // Every parameter stored in the template is written, including names that its
                // group's definition does not list. UpdateTemplateFromParams reads back only the
                // names that the definition lists.
                for(int i=0;i<oMapTmpl.basegroups.basegroupCount;i++)
                {
                    if(oMapTmpl.basegroups.GetbasegroupAt(i).Hasparameters())
                    {
                        for(int j=0;j<oMapTmpl.basegroups.GetbasegroupAt(i).parameters.GetparameterCount();j++)
                        {
                            maptemplate.parameterType oParam=oMapTmpl.basegroups.GetbasegroupAt(i).parameters.GetparameterAt(j);
                            // Base group parameters are keyed "GRPPARAM_Base\<group>\<param>".
                            // UpdateTemplateFromParams rebuilds the same key to read them back.
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format(_n(@"GRPPARAM_Base{1}{0}{1}{2}"),oMapTmpl.basegroups.GetbasegroupAt(i).name,"\\",oParam.name),oParam.value2.ToString());
                        }
                    }
                }
            }
            if(oMapTmpl.Hasviews() && oMapTmpl.views.Hasview())
            {
                for(int i=0;i<oMapTmpl.views.viewCount;i++)
                {
                    maptemplate.viewType v=oMapTmpl.views.GetviewAt(i);
                    // A view with coordinates writes their kind, bounds, projection and options. A
                    // view without them writes only its coordinates key.
                    if(v.Hascoordinates())
                    {
                        maptemplate.coordinatesType oCoords=v.coordinates;
                        maptemplate.projectionType oProj;
                        // latlon is checked first, so an element holding both kinds is written as
                        // latlon.
                        if(v.coordinates.Haslatloncoordinates())
                        {
                            maptemplate.latloncoordinatesType oLatlonCoords=v.coordinates.latloncoordinates;
                            oProj=oLatlonCoords.projection;
                            // Values are written through the binding's ToString.
                            // UpdateTemplateFromParams parses them back with SchemaDouble, or with
                            // SchemaBoolean for rotate.
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\coordinates",v.name),_n("latlon"));
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\minlat",v.name),oLatlonCoords.minlat.ToString());
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\maxlat",v.name),oLatlonCoords.maxlat.ToString());
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\minlon",v.name),oLatlonCoords.minlon.ToString());
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\maxlon",v.name),oLatlonCoords.maxlon.ToString());
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\rotate",v.name),oLatlonCoords.rotate.ToString());
                        }
                        else if(v.coordinates.Hasxycoordinates())
                        {
                            maptemplate.xycoordinatesType oXYCoords=v.coordinates.xycoordinates;
                            oProj=oXYCoords.projection;
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\coordinates",v.name),_n("xy"));
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\minx",v.name),oXYCoords.minx.ToString());
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\maxx",v.name),oXYCoords.maxx.ToString());
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\miny",v.name),oXYCoords.miny.ToString());
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\maxy",v.name),oXYCoords.maxy.ToString());
                        }
                        else
                            throw new ApplicationException(string.Format(_("View \"{0}\" needs either XY or LatLon coordinates"),v.name));
                        // oProj is assigned on both paths that reach this line, because the third
                        // path throws. The null check handles a coordinates element whose binding
                        // returns no projection.
                        if(oProj!=null)
                        {
                            // Each projection part is written as its text, or as "<EMPTY>" when
                            // the text is empty. In this branch a plain empty value is never
                            // written.
                            if(oProj.name.ToString().Length>0)
                            {
                                GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\projname",v.name),oProj.name.ToString());
                            }
                            else
                            {
                                GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\projname",v.name),"<EMPTY>");
                            }
                            if(oProj.datum.ToString().Length>0)
                            {
                                GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\projdatum",v.name),oProj.datum.ToString());
                            }
                            else
                            {
                                GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\projdatum",v.name),"<EMPTY>");
                            }
                            if(oProj.method.ToString().Length>0)
                            {
                                GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\projmethod",v.name),oProj.method.ToString());
                            }
                            else
                            {
                                GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\projmethod",v.name),"<EMPTY>");
                            }
                            if(oProj.units.ToString().Length>0)
                            {
                                GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\projunits",v.name),oProj.units.ToString());
                            }
                            else
                            {
                                GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\projunits",v.name),"<EMPTY>");
                            }
                            if(oProj.localdatum.ToString().Length>0)
                            {
                                GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\projlocaldatum",v.name),oProj.localdatum.ToString());
                            }
                            else
                            {
                                GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\projlocaldatum",v.name),"<EMPTY>");
                            }
                        }
                        else
                        {
                            // With no projection object the keys are set to a real empty string,
                            // not "<EMPTY>". On the way back an empty string is stored as the
                            // value and no Remove call is made.
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\projname",v.name),"");
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\projdatum",v.name),"");
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\projmethod",v.name),"");
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\projunits",v.name),"");
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\projlocaldatum",v.name),"");
                        }
                        // The remaining coordinate options use the same present-or-marker pattern.
                        // Each key is VIEWPARAM_<view>\<element name>, and the reverse step must
                        // build the same key.
                        if(oCoords.Hasscale())
                        {
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\scale",v.name),oCoords.scale.ToString());
                        }
                        else
                        {
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\scale",v.name),"<EMPTY>");
                        }
                        if(oCoords.Hasrefgrid())
                        {
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\refgrid",v.name),oCoords.refgrid.ToString());
                        }
                        else
                        {
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\refgrid",v.name),"<EMPTY>");
                        }
                        if(oCoords.Hasrefgridspace())
                        {
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\refgridspace",v.name),oCoords.refgridspace.ToString());
                        }
                        else
                        {
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\refgridspace",v.name),"<EMPTY>");
                        }
                        if(oCoords.Haslinecolour())
                        {
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\linecolour",v.name),oCoords.linecolour.ToString());
                        }
                        else
                        {
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\linecolour",v.name),"<EMPTY>");
                        }
                        if(oCoords.Hasannodir())
                        {
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\annodir",v.name),oCoords.annodir.ToString());
                        }
                        else
                        {
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\annodir",v.name),"<EMPTY>");
                        }
                        if(oCoords.Hascompassanno())
                        {
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\compassanno",v.name),oCoords.compassanno.ToString());
                        }
                        else
                        {
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\compassanno",v.name),"<EMPTY>");
                        }
                        if(oCoords.Hasrefgridlatlon())
                        {
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\refgridlatlon",v.name),oCoords.refgridlatlon.ToString());
                        }
                        else
                        {
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\refgridlatlon",v.name),"<EMPTY>");
                        }
                        if(oCoords.Hasloninc())
                        {
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\loninc",v.name),oCoords.loninc.ToString());
                        }
                        else
                        {
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\loninc",v.name),"<EMPTY>");
                        }
                        if(oCoords.Haslatinc())
                        {
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\latinc",v.name),oCoords.latinc.ToString());
                        }
                        else
                        {
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\latinc",v.name),"<EMPTY>");
                        }
                        if(oCoords.Haslatlonlinecolour())
                        {
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\latlonlinecolour",v.name),oCoords.latlonlinecolour.ToString());
                        }
                        else
                        {
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\latlonlinecolour",v.name),"<EMPTY>");
                        }
                        if(oCoords.Hasplotdir())
                        {
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\plotdir",v.name),oCoords.plotdir.ToString());
                        }
                        else
                        {
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\plotdir",v.name),"<EMPTY>");
                        }
                        if(oCoords.Hasrefangle())
                        {
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\refangle",v.name),oCoords.refangle.ToString());
                        }
                        else
                        {
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\refangle",v.name),"<EMPTY>");
                        }
                        if(oCoords.Hasdatamargin())
                        {
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\datamargin",v.name),oCoords.datamargin.ToString());
                        }
                        else
                        {
                            GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\datamargin",v.name),"<EMPTY>");
                        }
                    }
                    else
                    {
                        // Writing "none" lets the reverse step tell "no coordinates" apart from a
                        // missing key, which would leave the view's coordinates as loaded.
                        GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format("VIEWPARAM_{0}\\coordinates",v.name),_n("none"));
                    }
                    // Data group parameters are written for every view, with or without
                    // coordinates.
                    if(v.Hasdatagroups())
                    {
                        for(int j=0;j<v.datagroups.datagroupCount;j++)
                        {
                            if(v.datagroups.GetdatagroupAt(j).Hasparameters())
                            {
                                for(int k=0;k<v.datagroups.GetdatagroupAt(j).parameters.GetparameterCount();k++)
                                {
                                    maptemplate.parameterType oParam=v.datagroups.GetdatagroupAt(j).parameters.GetparameterAt(k);
                                    // Data group parameters are keyed
                                    // "GRPPARAM_<view>\<group>\<param>". Views can never be named
                                    // "Base" (see RenameView), so these keys cannot collide with
                                    // base group keys.
                                    GeoEngine.Core.GXNet.CSYS.SetString(strGroup,string.Format(_n("GRPPARAM_{0}{1}{2}{1}{3}"),oMapTmpl.views.GetviewAt(i).name,"\\",oMapTmpl.views.GetviewAt(i).datagroups.GetdatagroupAt(j).name,oParam.name),oParam.value2.ToString());
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// This reads the parameters back into the template file. Only keys that exist change the
        /// template, so a missing key leaves its value as loaded.
        /// </summary>
        internal static void UpdateTemplateFromParams(string strParamGroup,string strTemplateFile)
        {
	        // strGroup and strParam serve as scratch buffers for many different keys and values
	        // throughout this method, not only for group and parameter names.
	        string strParamName;
	        string strGroup="";
            string strParam="";
	        string strValue="";
	        bool bParamFound;
            // Both are created and filled by RefreshDefinitions below.
            Enums oEnums=null;
            ObjectDefinitions oObjectDefs=null;
            maptemplate.maptemplateDoc doc=new maptemplate.maptemplateDoc();
            // The template is loaded from the same file that it is saved back to at the end.
            maptemplate.maptemplateType oMapTemplate=new maptemplate.maptemplateType(doc.Load(strTemplateFile));

            // Fresh definitions are loaded because the group property lists below come from
            // oObjectDefs, not from the template itself.
            RefreshDefinitions(oMapTemplate,ref oEnums,ref oObjectDefs);

	        // Orientation, media and units are always added when their key exists. They have no
	        // "<EMPTY>" form.
	        if(GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,"VIEWPARAM_BASE\\orientation")!=0)
	        {
                // GtString fills strGroup by reference with the stored text.
                GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,"VIEWPARAM_BASE\\orientation",ref strGroup);
                oMapTemplate.Addorientation(new maptemplate.OrientationType(new Altova.Types.SchemaString(strGroup)));
	        }
	        if(GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,"VIEWPARAM_BASE\\media")!=0)
	        {
                GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,"VIEWPARAM_BASE\\media",ref strGroup);
                oMapTemplate.Addmedia(new Altova.Types.SchemaString(strGroup));
	        }
	        if(GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,"VIEWPARAM_BASE\\units")!=0)
	        {
                GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,"VIEWPARAM_BASE\\units",ref strGroup);
                oMapTemplate.Addunits(new maptemplate.Units(new Altova.Types.SchemaString(strGroup)));
	        }
	        // The comparison with "<EMPTY>" is exact and case-sensitive, so "<empty>" would be
	        // stored as a literal fit view name.
	        if(GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,"VIEWPARAM_BASE\\fitview")!=0)
	        {
                GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,"VIEWPARAM_BASE\\fitview",ref strGroup);
		        if(string.Compare(strGroup,"<EMPTY>")!=0)
		        {
                    oMapTemplate.Addfitview(new Altova.Types.SchemaString(strGroup));
		        }
		        else
		        {
                    oMapTemplate.Removefitview();
		        }
	        }
	        if(GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,"VIEWPARAM_BASE\\leftmargin")!=0)
	        {
                GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,"VIEWPARAM_BASE\\leftmargin",ref strGroup);
		        if(string.Compare(strGroup,"<EMPTY>")!=0)
		        {
                    oMapTemplate.Addleftmargin(new maptemplate.BaseLengthMeasure(new Altova.Types.SchemaString(strGroup)));
		        }
		        else
		        {
                    oMapTemplate.Removeleftmargin();
		        }
	        }
	        if(GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,"VIEWPARAM_BASE\\rightmargin")!=0)
	        {
                GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,"VIEWPARAM_BASE\\rightmargin",ref strGroup);
		        if(string.Compare(strGroup,"<EMPTY>")!=0)
		        {
                    oMapTemplate.Addrightmargin(new maptemplate.BaseLengthMeasure(new Altova.Types.SchemaString(strGroup)));
		        }
		        else
		        {
                    oMapTemplate.Removerightmargin();
		        }
	        }
	        if(GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,"VIEWPARAM_BASE\\topmargin")!=0)
	        {
                GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,"VIEWPARAM_BASE\\topmargin",ref strGroup);
		        if(string.Compare(strGroup,"<EMPTY>")!=0)
		        {
                    oMapTemplate.Addtopmargin(new maptemplate.BaseLengthMeasure(new Altova.Types.SchemaString(strGroup)));
		        }
		        else
		        {
                    oMapTemplate.Removetopmargin();
		        }
	        }
	        if(GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,"VIEWPARAM_BASE\\bottommargin")!=0)
	        {
                GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,"VIEWPARAM_BASE\\bottommargin",ref strGroup);
		        if(string.Compare(strGroup,"<EMPTY>")!=0)
		        {
                    oMapTemplate.Addbottommargin(new maptemplate.BaseLengthMeasure(new Altova.Types.SchemaString(strGroup)));
		        }
		        else
		        {
                    oMapTemplate.Removebottommargin();
		        }
	        }
            // Only views already in the template are visited. A VIEWPARAM key for a view name that
            // is not in the file is ignored.
            if(oMapTemplate.Hasviews() && oMapTemplate.views.Hasview())
            {
                for(int i=0;i<oMapTemplate.views.viewCount;i++)
                {
                    maptemplate.viewType v=oMapTemplate.views.GetviewAt(i);
                    // Coordinates are read back for every view whose coordinates key exists, and
                    // they replace any coordinates the view already has.
                    if(GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,string.Format("VIEWPARAM_{0}\\coordinates",v.name))!=0)
                    {
                        // The coordinates kind is compared ignoring case, so "LatLon" and "XY" are
                        // accepted as well.
                        GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,string.Format("VIEWPARAM_{0}\\coordinates",v.name),ref strGroup);
                        if(string.Compare(strGroup,_n("latlon"),true)==0 || string.Compare(strGroup,_n("xy"),true)==0)
                        {
                            maptemplate.projectionType oProj=null;
		                    // The new coordinates element is cleared of both kinds before one kind
		                    // is added, so it ends up holding only latlon or only xy.
		                    if(v.Hascoordinates())
		                    {
			                    v.Removecoordinates();
		                    }
		                    // A fresh coordinates element replaces the old one, so after this step
		                    // only the options found in the parameters are present. Nothing is
		                    // kept from the previous coordinates.
		                    v.Addcoordinates(v.Newcoordinates());
                            maptemplate.coordinatesType oCoords=v.Getcoordinates();
		                    if(oCoords.Haslatloncoordinates())
		                    {
			                    oCoords.Removelatloncoordinates();
		                    }
		                    if(oCoords.Hasxycoordinates())
		                    {
			                    oCoords.Removexycoordinates();
		                    }
		                    if(string.Compare(strGroup,_n("latlon"),true)==0)
		                    {
			                    // A projection is created for the new kind on both the latlon and
			                    // the xy paths. oProj is therefore set, and the projection check
			                    // below applies to every view that gets coordinates here.
			                    oCoords.Addlatloncoordinates(oCoords.Newlatloncoordinates());
			                    maptemplate.latloncoordinatesType oLatlonCoords=oCoords.latloncoordinates;
			                    oLatlonCoords.Addprojection(oLatlonCoords.Newprojection());
			                    oProj=oLatlonCoords.projection;
                                // All five latlon keys must be present, otherwise the method
                                // throws before anything is saved. The per-key checks below then
                                // always pass.
                                if(GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,string.Format("VIEWPARAM_{0}\\minlat",v.name))==0 || GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,string.Format("VIEWPARAM_{0}\\maxlat",v.name))==0 ||
				                    GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,string.Format("VIEWPARAM_{0}\\minlon",v.name))==0 || GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,string.Format("VIEWPARAM_{0}\\maxlon",v.name))==0 ||
				                    GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,string.Format("VIEWPARAM_{0}\\rotate",v.name))==0)
			                    {
				                    // The exception leaves the method before Save and is not
				                    // caught here, so the file on disk keeps its earlier contents.
				                    throw new ApplicationException(string.Format(_("View \"{0}\" has incomplete LatLon coordinates parameters"),v.name));
			                    }
			                    if(GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,string.Format("VIEWPARAM_{0}\\minlat",v.name))!=0)
			                    {
				                    GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,string.Format("VIEWPARAM_{0}\\minlat",v.name),ref strParam);
				                    // Each bound is parsed from the text that ParamsFromTemplate
				                    // wrote, e.g. "-45.5" becomes the double -45.5.
				                    oLatlonCoords.Addminlat(new Altova.Types.SchemaDouble(strParam));
			                    }
			                    if(GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,string.Format("VIEWPARAM_{0}\\maxlat",v.name))!=0)
			                    {
				                    GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,string.Format("VIEWPARAM_{0}\\maxlat",v.name),ref strParam);
				                    oLatlonCoords.Addmaxlat(new Altova.Types.SchemaDouble(strParam));
			                    }
			                    if(GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,string.Format("VIEWPARAM_{0}\\minlon",v.name))!=0)
			                    {
				                    GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,string.Format("VIEWPARAM_{0}\\minlon",v.name),ref strParam);
				                    oLatlonCoords.Addminlon(new Altova.Types.SchemaDouble(strParam));
			                    }
			                    if(GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,string.Format("VIEWPARAM_{0}\\maxlon",v.name))!=0)
			                    {
				                    GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,string.Format("VIEWPARAM_{0}\\maxlon",v.name),ref strParam);
				                    oLatlonCoords.Addmaxlon(new Altova.Types.SchemaDouble(strParam));
			                    }
			                    if(GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,string.Format("VIEWPARAM_{0}\\rotate",v.name))!=0)
			                    {
				                    GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,string.Format("VIEWPARAM_{0}\\rotate",v.name),ref strParam);
				                    // rotate is parsed as a boolean, matching the latlon rotate
				                    // value written by ParamsFromTemplate.
				                    oLatlonCoords.Addrotate(new Altova.Types.SchemaBoolean(strParam));
			                    }
		                    }
		                    else if(string.Compare(strGroup,_n("xy"),true)==0)
		                    {
			                    // The xy branch mirrors the latlon branch with four bounds and no
			                    // rotate value.
			                    oCoords.Addxycoordinates(oCoords.Newxycoordinates());
			                    maptemplate.xycoordinatesType oXYCoords=oCoords.xycoordinates;
			                    oXYCoords.Addprojection(oXYCoords.Newprojection());
			                    oProj=oXYCoords.projection;
                                // All four xy keys must be present, otherwise the method throws. A
                                // missing projection key makes the method throw further down.
                                if(GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,string.Format("VIEWPARAM_{0}\\minx",v.name))==0 || GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,string.Format("VIEWPARAM_{0}\\maxx",v.name))==0 ||
				                    GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,string.Format("VIEWPARAM_{0}\\miny",v.name))==0 || GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,string.Format("VIEWPARAM_{0}\\maxy",v.name))==0)
			                    {
				                    throw new ApplicationException(string.Format(_("View \"{0}\" has incomplete XY coordinates parameters"),v.name));
			                    }
			                    if(GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,string.Format("VIEWPARAM_{0}\\minx",v.name))!=0)
			                    {
				                    GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,string.Format("VIEWPARAM_{0}\\minx",v.name),ref strParam);
				                    oXYCoords.Addminx(new Altova.Types.SchemaDouble(strParam));
			                    }
			                    if(GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,string.Format("VIEWPARAM_{0}\\maxx",v.name))!=0)
			                    {
				                    GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,string.Format("VIEWPARAM_{0}\\maxx",v.name),ref strParam);
				                    oXYCoords.Addmaxx(new Altova.Types.SchemaDouble(strParam));
			                    }
			                    if(GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,string.Format("VIEWPARAM_{0}\\miny",v.name))!=0)
			                    {
				                    GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,string.Format("VIEWPARAM_{0}\\miny",v.name),ref strParam);
				                    oXYCoords.Addminy(new Altova.Types.SchemaDouble(strParam));
			                    }
			                    if(GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,string.Format("VIEWPARAM_{0}\\maxy",v.name))!=0)
			                    {
				                    GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,string.Format("VIEWPARAM_{0}\\maxy",v.name),ref strParam);
				                    oXYCoords.Addmaxy(new Altova.Types.SchemaDouble(strParam));
			                    }
		                    }
		                    if(oProj!=null)
		                    {
                                // The five projection keys must all exist, otherwise the method
                                // throws. An "<EMPTY>" value is stored as an empty string rather
                                // than removed, because the projection element needs all its
                                // parts.
                                if(GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,string.Format("VIEWPARAM_{0}\\projname",v.name))!=0 && GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,string.Format("VIEWPARAM_{0}\\projdatum",v.name))!=0 && 
                                    GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,string.Format("VIEWPARAM_{0}\\projmethod",v.name))!=0 && GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,string.Format("VIEWPARAM_{0}\\projunits",v.name))!=0 && 
                                    GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,string.Format("VIEWPARAM_{0}\\projlocaldatum",v.name))!=0)
			                    {
                                    GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,string.Format("VIEWPARAM_{0}\\projname",v.name),ref strGroup);
				                    if(string.Compare(strGroup,"<EMPTY>")!=0)
				                    {
					                    oProj.Addname(new Altova.Types.SchemaString(strGroup));
				                    }
				                    else
				                    {
					                    oProj.Addname(new Altova.Types.SchemaString(""));
				                    }

                                    GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,string.Format("VIEWPARAM_{0}\\projdatum",v.name),ref strGroup);
				                    if(string.Compare(strGroup,"<EMPTY>")!=0)
				                    {
					                    oProj.Adddatum(new Altova.Types.SchemaString(strGroup));
				                    }
				                    else
				                    {
					                    oProj.Adddatum(new Altova.Types.SchemaString(""));
				                    }
				                    
                                    GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,string.Format("VIEWPARAM_{0}\\projmethod",v.name),ref strGroup);
				                    if(string.Compare(strGroup,"<EMPTY>")!=0)
				                    {
					                    oProj.Addmethod(new Altova.Types.SchemaString(strGroup));
				                    }
				                    else
				                    {
					                    oProj.Addmethod(new Altova.Types.SchemaString(""));
				                    }
				                    
                                    GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,string.Format("VIEWPARAM_{0}\\projunits",v.name),ref strGroup);
				                    if(string.Compare(strGroup,"<EMPTY>")!=0)
				                    {
					                    oProj.Addunits(new Altova.Types.SchemaString(strGroup));
				                    }
				                    else
				                    {
					                    oProj.Addunits(new Altova.Types.SchemaString(""));
				                    }
				                    
                                    GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,string.Format("VIEWPARAM_{0}\\projlocaldatum",v.name),ref strGroup);
				                    if(string.Compare(strGroup,"<EMPTY>")!=0)
				                    {
					                    oProj.Addlocaldatum(new Altova.Types.SchemaString(strGroup));
				                    }
				                    else
				                    {
					                    oProj.Addlocaldatum(new Altova.Types.SchemaString(""));
				                    }
				                    
			                    }
			                    else
			                    {
				                    // This throws when any one of the five projection keys is
				                    // absent, even if all the coordinate keys were complete.
				                    throw new ApplicationException(string.Format(_("View \"{0}\" has incomplete projection parameters"),v.name));
			                    }
		                    }
                            // Each option below changes the fresh coordinates only when its key
                            // exists. A missing key leaves the option absent, and "<EMPTY>" calls
                            // Remove on the new element.
                            if(GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,string.Format("VIEWPARAM_{0}\\scale",v.name))!=0)
                            {
                                GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,string.Format("VIEWPARAM_{0}\\scale",v.name),ref strParam);
			                    if(string.Compare(strParam,"<EMPTY>")!=0)
			                    {
				                    oCoords.Addscale(new Altova.Types.SchemaDouble(strParam));
			                    }
			                    else
			                    {
				                    oCoords.Removescale();
			                    }
		                    }
                            if(GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,string.Format("VIEWPARAM_{0}\\refgrid",v.name))!=0)
                            {
                                GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,string.Format("VIEWPARAM_{0}\\refgrid",v.name),ref strParam);
			                    if(string.Compare(strParam,"<EMPTY>")!=0)
			                    {
				                    // refgrid and refgridlatlon are parsed as RefGridLineType.
				                    // annodir, compassanno, plotdir and datamargin use their own
				                    // schema types, built from the stored text.
				                    oCoords.Addrefgrid(new maptemplate.RefGridLineType(strParam));
			                    }
			                    else
			                    {
				                    oCoords.Removerefgrid();
			                    }
		                    }
                            if(GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,string.Format("VIEWPARAM_{0}\\refgridspace",v.name))!=0)
                            {
                                GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,string.Format("VIEWPARAM_{0}\\refgridspace",v.name),ref strParam);
			                    if(string.Compare(strParam,"<EMPTY>")!=0)
			                    {
				                    oCoords.Addrefgridspace(new Altova.Types.SchemaDouble(strParam));
			                    }
			                    else
			                    {
				                    oCoords.Removerefgridspace();
			                    }
		                    }
                            if(GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,string.Format("VIEWPARAM_{0}\\linecolour",v.name))!=0)
                            {
                                GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,string.Format("VIEWPARAM_{0}\\linecolour",v.name),ref strParam);
			                    if(string.Compare(strParam,"<EMPTY>")!=0)
			                    {
				                    oCoords.Addlinecolour(new Altova.Types.SchemaString(strParam));
			                    }
			                    else
			                    {
				                    oCoords.Removelinecolour();
			                    }
		                    }
                            if(GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,string.Format("VIEWPARAM_{0}\\annodir",v.name))!=0)
                            {
                                GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,string.Format("VIEWPARAM_{0}\\annodir",v.name),ref strParam);
			                    if(string.Compare(strParam,"<EMPTY>")!=0)
			                    {
				                    oCoords.Addannodir(new maptemplate.YAnnotationDir(strParam));
			                    }
			                    else
			                    {
				                    oCoords.Removeannodir();
			                    }
		                    }
                            if(GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,string.Format("VIEWPARAM_{0}\\compassanno",v.name))!=0)
                            {
                                GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,string.Format("VIEWPARAM_{0}\\compassanno",v.name),ref strParam);
			                    if(string.Compare(strParam,"<EMPTY>")!=0)
			                    {
				                    oCoords.Addcompassanno(new maptemplate.CompassToAnno(strParam));
			                    }
			                    else
			                    {
				                    oCoords.Removecompassanno();
			                    }
		                    }
                            if(GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,string.Format("VIEWPARAM_{0}\\refgridlatlon",v.name))!=0)
                            {
                                GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,string.Format("VIEWPARAM_{0}\\refgridlatlon",v.name),ref strParam);
			                    if(string.Compare(strParam,"<EMPTY>")!=0)
			                    {
				                    oCoords.Addrefgridlatlon(new maptemplate.RefGridLineType(strParam));
			                    }
			                    else
			                    {
				                    oCoords.Removerefgridlatlon();
			                    }
		                    }
                            if(GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,string.Format("VIEWPARAM_{0}\\loninc",v.name))!=0)
                            {
                                GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,string.Format("VIEWPARAM_{0}\\loninc",v.name),ref strParam);
			                    if(string.Compare(strParam,"<EMPTY>")!=0)
			                    {
				                    oCoords.Addloninc(new Altova.Types.SchemaDouble(strParam));
			                    }
			                    else
			                    {
				                    oCoords.Removeloninc();
			                    }
		                    }
                            if(GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,string.Format("VIEWPARAM_{0}\\latinc",v.name))!=0)
                            {
                                GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,string.Format("VIEWPARAM_{0}\\latinc",v.name),ref strParam);
			                    if(string.Compare(strParam,"<EMPTY>")!=0)
			                    {
				                    oCoords.Addlatinc(new Altova.Types.SchemaDouble(strParam));
			                    }
			                    else
			                    {
				                    oCoords.Removelatinc();
			                    }
		                    }
                            if(GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,string.Format("VIEWPARAM_{0}\\latlonlinecolour",v.name))!=0)
                            {
                                GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,string.Format("VIEWPARAM_{0}\\latlonlinecolour",v.name),ref strParam);
			                    if(string.Compare(strParam,"<EMPTY>")!=0)
			                    {
				                    oCoords.Addlatlonlinecolour(new Altova.Types.SchemaString(strParam));
			                    }
			                    else
			                    {
				                    oCoords.Removelatlonlinecolour();
			                    }
		                    }
                            if(GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,string.Format("VIEWPARAM_{0}\\plotdir",v.name))!=0)
                            {
                                GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,string.Format("VIEWPARAM_{0}\\plotdir",v.name),ref strParam);
			                    if(string.Compare(strParam,"<EMPTY>")!=0)
			                    {
				                    oCoords.Addplotdir(new maptemplate.PositivePlotDirection(strParam));
			                    }
			                    else
			                    {
				                    oCoords.Removeplotdir();
			                    }
		                    }
                            if(GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,string.Format("VIEWPARAM_{0}\\refangle",v.name))!=0)
                            {
                                GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,string.Format("VIEWPARAM_{0}\\refangle",v.name),ref strParam);
			                    if(string.Compare(strParam,"<EMPTY>")!=0)
			                    {
				                    oCoords.Addrefangle(new Altova.Types.SchemaDouble(strParam));
			                    }
			                    else
			                    {
				                    oCoords.Removerefangle();
			                    }
		                    }
                            if(GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,string.Format("VIEWPARAM_{0}\\datamargin",v.name))!=0)
                            {
                                GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,string.Format("VIEWPARAM_{0}\\datamargin",v.name),ref strParam);
			                    if(string.Compare(strParam,"<EMPTY>")!=0)
			                    {
				                    oCoords.Adddatamargin(new maptemplate.BaseLengthMeasure(strParam));
			                    }
			                    else
			                    {
				                    oCoords.Removedatamargin();
			                    }
		                    }
                        }
                        else if(string.Compare(strGroup,_n("none"),true)==0)
		                {
                            // "none" removes the coordinates. A kind other than latlon, xy or none
                            // leaves the view unchanged.
                            v.Removecoordinates();
                        }
                    }
                }
            }
	        if(oMapTemplate.Hasbasegroups() && oMapTemplate.basegroups.Hasbasegroup())
	        {
		        for(int i=0;i<oMapTemplate.basegroups.basegroupCount;i++)
		        {
			        // strGroup now holds the base group's name and is used to build its keys.
			        strGroup=oMapTemplate.basegroups.GetbasegroupAt(i).name.ToString();
                    maptemplate.definitionType oDef=oObjectDefs.GetBaseDefinition(oMapTemplate.basegroups.GetbasegroupAt(i).definition.ToString());
                    // Only the properties listed in the group's definition are read back. Any
                    // other parameter stored in the template keeps its value.
                    for(int j=0;j<oDef.Getproperties().propertyCount;j++)
                    {
                        maptemplate.propertyType oPropeperty=oDef.Getproperties().GetpropertyAt(j);
                        strParamName=oPropeperty.name.ToString();
				        // The key has the same shape that ParamsFromTemplate writes, so a base
				        // group "Title" with property "text" reads "GRPPARAM_Base\Title\text".
				        // Both methods must change together.
				        strParam=string.Format(_n(@"GRPPARAM_Base{1}{0}{1}{2}"),strGroup,"\\",strParamName);
				        // A missing key leaves the group's parameter, or its absence, as loaded.
				        if(GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,strParam)!=0)
				        {
					        GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,strParam,ref strValue);
					        bParamFound=false;
					        if(oMapTemplate.basegroups.GetbasegroupAt(i).Hasparameters())
					        {
                                for(int k=0;k<oMapTemplate.basegroups.GetbasegroupAt(i).parameters.GetparameterCount();k++)
						        {
							        if(string.Compare(oMapTemplate.basegroups.GetbasegroupAt(i).parameters.GetparameterAt(k).name.ToString(),strParamName,true)==0)
							        {
								        // Only the first value of the matching parameter is
								        // replaced. Names are matched ignoring case.
								        oMapTemplate.basegroups.GetbasegroupAt(i).parameters.GetparameterAt(k).Replacevalue2At(new Altova.Types.SchemaString(strValue),0);
								        bParamFound=true;
								        break;
							        }
						        }
					        }
					        else
					        {
						        // An empty parameters element is created when none exists, so the
						        // add below always has a container to add to.
						        maptemplate.parametersType oParams=oMapTemplate.basegroups.GetbasegroupAt(i).Newparameters();
                                oMapTemplate.basegroups.GetbasegroupAt(i).Addparameters(oParams);
					        }
					        // A key with no matching parameter adds a new one. A value supplied
					        // for a property that had relied on its default thus becomes an
					        // explicit parameter.
					        if(!bParamFound)
					        {
						        maptemplate.parameterType param=oMapTemplate.basegroups.GetbasegroupAt(i).parameters.Newparameter();
						        param.Addname(new Altova.Types.SchemaString(strParamName));
						        param.Addvalue2(new Altova.Types.SchemaString(strValue));
						        oMapTemplate.basegroups.GetbasegroupAt(i).parameters.Addparameter(param);
					        }
				        }
			        }
		        }
	        }
	        if(oMapTemplate.Hasviews() && oMapTemplate.views.Hasview())
	        {
                for(int i=0;i<oMapTemplate.views.viewCount;i++)
                {
                    // strTheView is used to build the data group keys in the same shape that
                    // ParamsFromTemplate wrote.
                    string strTheView=oMapTemplate.views.GetviewAt(i).name.ToString();
			        // The name is read from the same view just above, so this comparison is made
			        // on the view's own name.
			        if(oMapTemplate.views.GetviewAt(i).Hasdatagroups() && string.Compare(oMapTemplate.views.GetviewAt(i).name.ToString(),strTheView,false)==0)
			        {
                        for(int j=0;j<oMapTemplate.views.GetviewAt(i).datagroups.datagroupCount;j++)
                        {
				            strGroup=oMapTemplate.views.GetviewAt(i).datagroups.GetdatagroupAt(j).name.ToString();
                            // As for base groups, the definition from oObjectDefs lists which
                            // parameter names are read back.
                            maptemplate.definitionType oDef=oObjectDefs.GetDataDefinition(oMapTemplate.views.GetviewAt(i).datagroups.GetdatagroupAt(j).definition.ToString());
                            for(int k=0;k<oDef.Getproperties().propertyCount;k++)
                            {
                                maptemplate.propertyType oPropeperty=oDef.Getproperties().GetpropertyAt(k);
                                strParamName=oPropeperty.name.ToString();
					            // The key matches ParamsFromTemplate for data groups, e.g.
					            // "GRPPARAM_Main\Contours\file" for view "Main", group "Contours",
					            // property "file".
					            strParam=string.Format(_n(@"GRPPARAM_{0}{1}{2}{1}{3}"),strTheView,"\\",strGroup,strParamName);
					            if(GeoEngine.Core.GXNet.CSYS.iExistString(strParamGroup,strParam)!=0)
					            {
						            GeoEngine.Core.GXNet.CSYS.GtString(strParamGroup,strParam,ref strValue);
						            bParamFound=false;
						            if(oMapTemplate.views.GetviewAt(i).datagroups.GetdatagroupAt(j).Hasparameters())
						            {
                                        for(int n=0;n<oMapTemplate.views.GetviewAt(i).datagroups.GetdatagroupAt(j).parameters.GetparameterCount();n++)
								        {
									        if(string.Compare(oMapTemplate.views.GetviewAt(i).datagroups.GetdatagroupAt(j).parameters.GetparameterAt(n).name.ToString(),strParamName,true)==0)
									        {
										        // Only the first value of the matching parameter is
										        // replaced, with names matched ignoring case, as for
										        // base groups.
										        oMapTemplate.views.GetviewAt(i).datagroups.GetdatagroupAt(j).parameters.GetparameterAt(n).Replacevalue2At(new Altova.Types.SchemaString(strValue),0);
										        bParamFound=true;
										        break;
									        }
								        }
						            }
						            else
						            {
							            maptemplate.parametersType oParams=oMapTemplate.views.GetviewAt(i).datagroups.GetdatagroupAt(j).Newparameters();
                                        oMapTemplate.views.GetviewAt(i).datagroups.GetdatagroupAt(j).Addparameters(oParams);
						            }
						            // A parameter not yet in the data group is added with the read
						            // value, so the saved template holds it explicitly.
						            if(!bParamFound)
						            {
							            maptemplate.parameterType param=oMapTemplate.views.GetviewAt(i).datagroups.GetdatagroupAt(j).parameters.Newparameter();
							            param.Addname(new Altova.Types.SchemaString(strParamName));
							            param.Addvalue2(new Altova.Types.SchemaString(strValue));
							            oMapTemplate.views.GetviewAt(i).datagroups.GetdatagroupAt(j).parameters.Addparameter(param);
						            }
					            }
				            }
			            }
		            }
	            }
	        }
            // The loaded template is written back to the same file, overwriting it. A throw above
            // leaves the file untouched.
            doc.Save(strTemplateFile,oMapTemplate);
        }

        /// <summary>
        /// This prefix is plain text and is not translated.
        /// </summary>
        public static string GEOSHIP_PREFIX=_n("(Ixritra Default) ");

        /// <summary>
        /// Replaces both ref arguments with new objects and fills them from the definitions file.
        /// Whatever the caller passed in is discarded.
        /// </summary>
        internal static void RefreshDefinitions(maptemplate.maptemplateType oMapTemplate,ref Enums oEnums,ref ObjectDefinitions oObjectDefs)
        {
            oEnums=new Enums();
            oObjectDefs=new ObjectDefinitions();
            string strDefinitionsPath="";
            // The first lookup is tried with the later argument 23, and 22 only if that finds
            // nothing. If neither finds the file, oEnums and oObjectDefs stay new and empty rather
            // than null.
            if(GeoEngine.Core.GXNet.CSYS.iFindPathEx("definitions.ixritra_maptemplate",1,23,ref strDefinitionsPath)==0 || GeoEngine.Core.GXNet.CSYS.iFindPathEx("definitions.ixritra_maptemplate",1,22,ref strDefinitionsPath)==0)
            {
                maptemplate.maptemplateDoc doc=new maptemplate.maptemplateDoc();
                // The same maptemplateDoc loader reads the definitions file, which is wrapped as a
                // defines type rather than as a template.
                maptemplate.maptemplatedefinesType oDefines=new maptemplate.maptemplatedefinesType(doc.Load(strDefinitionsPath));
                // Enums and object definitions are both filled from this one defines document.
                oEnums.AddFromDefines(oDefines);
                oObjectDefs.AddFromDefines(oDefines);
            }
        }

        /// <summary>
        /// Constraint references are matched ignoring case, and only the first item of each axis is
        /// replaced.
        /// </summary>
        internal static void RenameInConstraints(maptemplate.ItemConstraints oConstraints,string strOldName,string strNewName)
        {
            // Each of the four axes is checked separately, so an item referenced on several axes
            // is renamed on all of them.
            if(oConstraints.Hasmovex() && oConstraints.movex.Hasitem() && string.Compare(oConstraints.movex.item.ToString(),strOldName,true)==0)
                oConstraints.movex.ReplaceitemAt(new Altova.Types.SchemaString(strNewName),0);
            if(oConstraints.Hasmovey() && oConstraints.movey.Hasitem() && string.Compare(oConstraints.movey.item.ToString(),strOldName,true)==0)
                oConstraints.movey.ReplaceitemAt(new Altova.Types.SchemaString(strNewName),0);
            if(oConstraints.Hassizex() && oConstraints.sizex.Hasitem() && string.Compare(oConstraints.sizex.item.ToString(),strOldName,true)==0)
                oConstraints.sizex.ReplaceitemAt(new Altova.Types.SchemaString(strNewName),0);
            if(oConstraints.Hassizey() && oConstraints.sizey.Hasitem() && string.Compare(oConstraints.sizey.item.ToString(),strOldName,true)==0)
                oConstraints.sizey.ReplaceitemAt(new Altova.Types.SchemaString(strNewName),0);
        }

        /// <summary>
        /// A parameter is renamed only if its value equals the old name ignoring case and its name
        /// is a property of the definition. Property names are compared with ==.
        /// </summary>
        internal static void RenameInParameters(maptemplate.parametersType oParameters,maptemplate.definitionType oDef,string strOldName,string strNewName)
        {
            // Every parameter is scanned, so several parameters that refer to the old name are all
            // renamed.
            for(int i=0;i<oParameters.parameterCount;i++)
            {
                maptemplate.parameterType oParam=oParameters.GetparameterAt(i);
                // The value must equal the whole old name, so "Main\Contours" is not changed when
                // view Main is renamed.
                if(string.Compare(oParam.value2.ToString(),strOldName,true)==0)
                {
                    for(int j=0;j<oDef.Getproperties().propertyCount;j++)
                    {
                        maptemplate.propertyType oProperty=oDef.Getproperties().GetpropertyAt(j);
                        if(oProperty.name==oParam.name)
                        {
                            oParam.Replacevalue2At(new Altova.Types.SchemaString(strNewName),0);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only constraints are updated here. Parameter values that refer to the item are handled
        /// by RenameParameterReferences.
        /// </summary>
        internal static void RenameLayoutReferences(maptemplate.maptemplateType oMapTemplate,string strOldName,string strNewName)
        {
            // Only the constraints of views and base groups are visited here. Data groups are not.
            if(oMapTemplate.Hasviews() && oMapTemplate.views.Hasview())
            {
                for(int i=0;i<oMapTemplate.views.viewCount;i++)
                {
                    if(oMapTemplate.views.GetviewAt(i).Hasconstraints())
                    {
                        RenameInConstraints(oMapTemplate.views.GetviewAt(i).constraints,strOldName,strNewName);
                    }
                }
            }
            if(oMapTemplate.Hasbasegroups() && oMapTemplate.basegroups.Hasbasegroup())
            {
                for(int i=0;i<oMapTemplate.basegroups.basegroupCount;i++)
                {
                    if(oMapTemplate.basegroups.GetbasegroupAt(i).Hasconstraints())
                    {
                        RenameInConstraints(oMapTemplate.basegroups.GetbasegroupAt(i).constraints,strOldName,strNewName);
                    }
                }
            }
        }

        /// <summary>
        /// Renames parameter values equal to strOldName in every data group and base group, using
        /// oObjectDefs to find each group's definition. It does not change constraints or item
        /// names.
        /// </summary>
        internal static void RenameParameterReferences(maptemplate.maptemplateType oMapTemplate,ObjectDefinitions oObjectDefs,string strOldName,string strNewName)
        {
            if(oMapTemplate.Hasviews() && oMapTemplate.views.Hasview())
            {
                for(int i=0;i<oMapTemplate.views.viewCount;i++)
                {
                    // Both Hasdatagroups and Hasdatagroup must be true, so an empty datagroups
                    // element is skipped.
                    if(oMapTemplate.views.GetviewAt(i).Hasdatagroups() && oMapTemplate.views.GetviewAt(i).datagroups.Hasdatagroup())
                    {
                        for(int j=0;j<oMapTemplate.views.GetviewAt(i).datagroups.datagroupCount;j++)
                        {
                            if(oMapTemplate.views.GetviewAt(i).datagroups.GetdatagroupAt(j).Hasparameters())
                            {
                                RenameInParameters(oMapTemplate.views.GetviewAt(i).datagroups.GetdatagroupAt(j).parameters,
                                    oObjectDefs.GetDataDefinition(oMapTemplate.views.GetviewAt(i).datagroups.GetdatagroupAt(j).definition.ToString()),strOldName,strNewName);
                            }
                        }
                    }
                }
            }
            if(oMapTemplate.Hasbasegroups() && oMapTemplate.basegroups.Hasbasegroup())
            {
                for(int i=0;i<oMapTemplate.basegroups.basegroupCount;i++)
                {
                    if(oMapTemplate.basegroups.GetbasegroupAt(i).Hasparameters())
                    {
                        RenameInParameters(oMapTemplate.basegroups.GetbasegroupAt(i).parameters,
                            oObjectDefs.GetBaseDefinition(oMapTemplate.basegroups.GetbasegroupAt(i).definition.ToString()),strOldName,strNewName);
                    }
                }
            }
        }

        /// <summary>
        /// Views and base groups share one name space, ignoring case, so a view cannot take a base
        /// group's name.
        /// </summary>
        internal static bool bItemExists(maptemplate.maptemplateType oMapTemplate,string strItem)
        {
            if(oMapTemplate.Hasviews() && oMapTemplate.views.Hasview())
            {
                for(int i=0;i<oMapTemplate.views.viewCount;i++)
                {
                    if(string.Compare(oMapTemplate.views.GetviewAt(i).name.ToString(),strItem,true)==0)
                    {
                        return true;
                    }
                }
            }
            if(oMapTemplate.Hasbasegroups() && oMapTemplate.basegroups.Hasbasegroup())
            {
                for(int i=0;i<oMapTemplate.basegroups.basegroupCount;i++)
                {
                    if(string.Compare(oMapTemplate.basegroups.GetbasegroupAt(i).name.ToString(),strItem,true)==0)
                    {
                        return true;
                    }
                }
            }
            // Data groups are not searched, so a view or base group may share a name with a data
            // group.
            return false;
        }

        /// <summary>
        /// Data group names only need to be unique within their own view.
        /// </summary>
        internal static bool bDataGroupExists(maptemplate.viewType oView,string strGroup)
        {
            if(oView.Hasdatagroups() && oView.datagroups.Hasdatagroup())
            {
                for(int i=0;i<oView.datagroups.datagroupCount;i++)
                {
                    if(string.Compare(oView.datagroups.GetdatagroupAt(i).name.ToString(),strGroup,true)==0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Checks a new base group name, updates the constraints that refer to the old name, and
        /// then sets the name. Every failed check throws ApplicationException before any change is
        /// made.
        /// </summary>
        internal static void RenameBaseGroup(maptemplate.maptemplateType oMapTemplate,maptemplate.basegroupType oBaseGroup,string strNewName)
        {
            // Names must be 1 to 31 characters with no backslash, because the backslash separates
            // view and group in references and parameter keys.
            if(strNewName.Length==0)
            {
                throw new ApplicationException(_("Names can't be empty."));
            }
            if(strNewName.Length>31)
            {
                throw new ApplicationException(_("Names can't be longer than 31 characters."));
            }
            if(strNewName.IndexOf('\\')>=0)
            {
                throw new ApplicationException(string.Format(_("The character \"{0}\" is prohibited for names in the map template system."),@"\"));
            }
            // The same-name check is case-sensitive, so a change of case only goes on to
            // bItemExists, which ignores case and finds the item itself.
            if(oBaseGroup.name.ToString()==strNewName)
            {
                return;
            }
            if(bItemExists(oMapTemplate,strNewName))
            {
                throw new ApplicationException(string.Format(_("Cannot rename \"{0}\" to \"{1}\" because an item with that name already exists."),oBaseGroup.name.ToString(),strNewName));
            }
            // References are updated before the name is replaced, while the old name can still be
            // read from oBaseGroup.
            RenameLayoutReferences(oMapTemplate,oBaseGroup.name.ToString(),strNewName);
            // Only constraints were updated above. Parameter values that name the base group are
            // left as they are.
            oBaseGroup.ReplacenameAt(new maptemplate.nameType3(strNewName),0);
        }

        /// <summary>
        /// Checks a new view name, renames constraint and parameter references to the view, and
        /// then sets the name. It throws ApplicationException before any change when the name is
        /// invalid or taken.
        /// </summary>
        internal static void RenameView(maptemplate.maptemplateType oMapTemplate,ObjectDefinitions oObjectDefs,maptemplate.viewType oView,string strNewName)
        {
            if(strNewName.Length==0)
            {
                throw new ApplicationException(_("Names can't be empty."));
            }
            if(strNewName.Length>31)
            {
                throw new ApplicationException(_("Names can't be longer than 31 characters."));
            }
            // "Base" is reserved because "Base\<group>" refers to base groups.
            if(string.Compare(strNewName,"Base",true)==0)
            {
                throw new ApplicationException(_("\"Base\" is a prohibited name for views in the map template system."));
            }
            if(strNewName.IndexOf('\\')>=0)
            {
                throw new ApplicationException(string.Format(_("The character \"{0}\" is prohibited for names in the map template system."),@"\"));
            }
            // This check runs after validation, so an invalid name throws even when it equals the
            // current name.
            if(oView.name.ToString()==strNewName)
            {
                return;
            }
            if(bItemExists(oMapTemplate,strNewName))
            {
                throw new ApplicationException(string.Format(_("Cannot rename \"{0}\" to \"{1}\" because an item with that name already exists."),oView.name.ToString(),strNewName));
            }
            // Constraints and parameters are both renamed while oView.name still holds the old
            // value. The name itself changes last.
            RenameLayoutReferences(oMapTemplate,oView.name.ToString(),strNewName);
            // Parameters hold bare view names, so they are renamed as well as constraints.
            RenameParameterReferences(oMapTemplate,oObjectDefs,oView.name.ToString(),strNewName);
            oView.ReplacenameAt(new maptemplate.nameType(strNewName),0);
        }

        /// <summary>
        /// Checks a new data group name, renames parameter references of the form
        /// &lt;view&gt;\&lt;group&gt;, and then sets the name. Constraints are not changed for data
        /// groups.
        /// </summary>
        internal static void RenameDataGroup(maptemplate.maptemplateType oMapTemplate,ObjectDefinitions oObjectDefs,maptemplate.viewType oView,maptemplate.datagroupType oDataGroup,string strNewName)
        {
            if(strNewName.Length==0)
            {
                throw new ApplicationException(_("Names can't be empty."));
            }
            if(strNewName.Length>31)
            {
                throw new ApplicationException(_("Names can't be longer than 31 characters."));
            }
            // "Coordinates" is reserved for data groups.
            if(string.Compare(strNewName,"Coordinates",true)==0)
            {
                throw new ApplicationException(_("\"Coordinates\" is a prohibited name for data groups in the map template system."));
            }
            if(strNewName.IndexOf('\\')>=0)
            {
                throw new ApplicationException(string.Format(_("The character \"{0}\" is prohibited for names in the map template system."),@"\"));
            }
            // A case-sensitive equality check, so a change of case alone goes on to
            // bDataGroupExists, which ignores case and finds this group itself.
            if(oDataGroup.name.ToString()==strNewName)
            {
                return;
            }
            if(bDataGroupExists(oView,strNewName))
            {
                throw new ApplicationException(string.Format(_("Cannot rename \"{0}\" to \"{1}\" because an item with that name already exists."),oDataGroup.name.ToString(),strNewName));
            }
            // Data group references are full paths, so "Main\Old" becomes "Main\New". Bare names
            // are not touched.
            RenameParameterReferences(oMapTemplate,oObjectDefs,string.Format("{0}{1}{2}",oView.name.ToString(),@"\",oDataGroup.name.ToString()),string.Format("{0}{1}{2}",oView.name.ToString(),@"\",strNewName));
            oDataGroup.ReplacenameAt(new maptemplate.nameType2(strNewName),0);
        }

        /// <summary>
        /// The base name is tried first, then "_1", "_2" and so on until no view or base group has
        /// the name, ignoring case. For "Legend" with "Legend" and "Legend_1" taken, this returns
        /// "Legend_2".
        /// </summary>
        internal static string GetUniqueItemName(maptemplate.maptemplateType oMapTemplate,string strBase)
        {
            int iNumber=0;
            bool bRepeat=true;
            string strName=strBase;
            // After any collision the pass is repeated, so each new candidate is checked against
            // views and base groups again.
            while(bRepeat)
            {
                bRepeat=false;
                if(oMapTemplate.Hasviews() && oMapTemplate.views.Hasview())
                {
                    for(int i=0;i<oMapTemplate.views.viewCount;i++)
                    {
                        if(string.Compare(oMapTemplate.views.GetviewAt(i).name.ToString(),strName,true)==0)
                        {
                            iNumber++;
                            strName=string.Format("{0}_{1}",strBase,iNumber);
                            bRepeat=true;
                            break;
                        }
                    }
                }
                // The base group scan also runs with a candidate set by the view scan in the same
                // pass. With view "Legend" and base group "Legend_1", one pass moves to "Legend_1"
                // and then "Legend_2", and the next pass finds no clash.
                if(oMapTemplate.Hasbasegroups() && oMapTemplate.basegroups.Hasbasegroup())
                {
                    for(int i=0;i<oMapTemplate.basegroups.basegroupCount;i++)
                    {
                        if(string.Compare(oMapTemplate.basegroups.GetbasegroupAt(i).name.ToString(),strName,true)==0)
                        {
                            iNumber++;
                            strName=string.Format("{0}_{1}",strBase,iNumber);
                            bRepeat=true;
                            break;
                        }
                    }
                }
            }
            return strName;
        }

        /// <summary>
        /// Adds a view named from strBase, with a placement rectangle given in millimetres, and
        /// returns the unique name it received.
        /// </summary>
        internal static string AddView(maptemplate.maptemplateType oMapTemplate,string strBase,double dMinX,double dMinY,double dMaxX,double dMaxY)
        {
            int iSequence=0;
            string strName=GetUniqueItemName(oMapTemplate,strBase);
            // The inputs are in millimetres and are divided into template units: 254 mm becomes 10
            // for "in" and 25.4 for "cm". Any other unit is stored unchanged.
            double dFactor=1;
		    // The units are compared exactly, so "IN" or "mm" keeps a factor of 1.
		    if(oMapTemplate.units.ToString()==_n("in"))
		    {
			    dFactor=25.4;
		    }
		    else if(oMapTemplate.units.ToString()==_n("cm"))
		    {
			    dFactor=10.0;
		    }
            // The new item's sequence number is the count of views plus base groups, so it comes
            // after every existing item.
            if(oMapTemplate.Hasviews() && oMapTemplate.views.Hasview())
            {
                iSequence+=oMapTemplate.views.viewCount;
            }
            if(oMapTemplate.Hasbasegroups() && oMapTemplate.basegroups.Hasbasegroup())
            {
                iSequence+=oMapTemplate.basegroups.basegroupCount;
            }
            // The container is created on first use, so a template with no views can take one.
            if(!oMapTemplate.Hasviews())
            {
                oMapTemplate.Addviews(oMapTemplate.Newviews());
		    }
            // The new view is filled in first and becomes part of the template through Addview at
            // the end.
            maptemplate.viewType vNew=oMapTemplate.views.Newview();
            vNew.Addname(new maptemplate.nameType(strName));
            maptemplate.ExtentRect rectNew=vNew.Newinitialplacement();
            rectNew.Addminx(new Altova.Types.SchemaDouble(dMinX/dFactor));
            rectNew.Addminy(new Altova.Types.SchemaDouble(dMinY/dFactor));
            rectNew.Addmaxx(new Altova.Types.SchemaDouble(dMaxX/dFactor));
            rectNew.Addmaxy(new Altova.Types.SchemaDouble(dMaxY/dFactor));
            vNew.Addinitialplacement(rectNew);
            // With two views and one base group, iSequence is 3.
            vNew.Addsequencenumber(new Altova.Types.SchemaInt(iSequence));
            oMapTemplate.views.Addview(vNew);
            return strName;
        }

        /// <summary>
        /// Works like AddView, except that the base group's definition is strType and its name is
        /// made unique from strType, so a second "Legend" becomes "Legend_1".
        /// </summary>
        internal static string AddBaseGroup(maptemplate.maptemplateType oMapTemplate,string strType,double dMinX,double dMinY,double dMaxX,double dMaxY)
        {
            int iSequence=0;
            string strName=GetUniqueItemName(oMapTemplate,strType);
            double dFactor=1;
		    if(oMapTemplate.units.ToString()==_n("in"))
		    {
			    dFactor=25.4;
		    }
		    else if(oMapTemplate.units.ToString()==_n("cm"))
		    {
			    dFactor=10.0;
		    }
            if(oMapTemplate.Hasviews() && oMapTemplate.views.Hasview())
            {
                iSequence+=oMapTemplate.views.viewCount;
            }
            if(oMapTemplate.Hasbasegroups() && oMapTemplate.basegroups.Hasbasegroup())
            {
                iSequence+=oMapTemplate.basegroups.basegroupCount;
            }
            // The base groups container is created on first use.
            if(!oMapTemplate.Hasbasegroups())
            {
                oMapTemplate.Addbasegroups(oMapTemplate.Newbasegroups());
            }
            maptemplate.basegroupType bgNew=oMapTemplate.basegroups.Newbasegroup();
            bgNew.Addname(new maptemplate.nameType3(strName));
            // The definition names the entry in the object definitions that lists this group's
            // properties.
            bgNew.Adddefinition(new Altova.Types.SchemaString(strType));
            maptemplate.ExtentRect rectNew=bgNew.Newinitialplacement();
            rectNew.Addminx(new Altova.Types.SchemaDouble(dMinX/dFactor));
            rectNew.Addminy(new Altova.Types.SchemaDouble(dMinY/dFactor));
            rectNew.Addmaxx(new Altova.Types.SchemaDouble(dMaxX/dFactor));
            rectNew.Addmaxy(new Altova.Types.SchemaDouble(dMaxY/dFactor));
            bgNew.Addinitialplacement(rectNew);
            bgNew.Addsequencenumber(new Altova.Types.SchemaInt(iSequence));
            oMapTemplate.basegroups.Addbasegroup(bgNew);
            return strName;
        }

        /// <summary>
        /// Adds a data group of type strType to the view named strView, matched ignoring case, and
        /// returns the group's name, which is unique within that view.
        /// </summary>
        internal static string AddDataGroup(maptemplate.maptemplateType oMapTemplate,string strView,string strType)
        {
            int iSequence=0;
            int iNumber=0;
            bool bRepeat=true;
            string strName=strType;
            maptemplate.viewType vCurrent=null;
            if(oMapTemplate.Hasviews() && oMapTemplate.views.Hasview())
            {
                for(int i=0;i<oMapTemplate.views.viewCount;i++)
                {
                    if(string.Compare(oMapTemplate.views.GetviewAt(i).name.ToString(),strView,true)==0)
                    {
                        vCurrent=oMapTemplate.views.GetviewAt(i);
                        break;
                    }
                }
            }
            // An unknown view throws, and nothing is added.
            if(vCurrent==null)
            {
                throw new ApplicationException(string.Format(_("Could not find view \"{0}\"."),strView));
            }
            // Names need to be unique only within vCurrent, so groups in other views are not
            // checked.
            while(bRepeat)
            {
                bRepeat=false;
                if(vCurrent.Hasdatagroups() && vCurrent.datagroups.Hasdatagroup())
                {
                    iSequence+=vCurrent.datagroups.datagroupCount;
                    for(int i=0;i<vCurrent.datagroups.datagroupCount;i++)
                    {
                        if(string.Compare(vCurrent.datagroups.GetdatagroupAt(i).name.ToString(),strName,true)==0)
                        {
                            iNumber++;
                            strName=string.Format("{0}_{1}",strType,iNumber);
                            bRepeat=true;
                            break;
                        }
                    }
                }
            }
            // The datagroups container is created on first use, so a view with no data groups can
            // take one.
            if(!vCurrent.Hasdatagroups())
            {
                vCurrent.Adddatagroups(vCurrent.Newdatagroups());
            }
            maptemplate.datagroupType dgNew=vCurrent.datagroups.Newdatagroup();
            dgNew.Addname(new maptemplate.nameType2(strName));
            dgNew.Adddefinition(new Altova.Types.SchemaString(strType));
            dgNew.Addsequencenumber(new Altova.Types.SchemaInt(iSequence));
            vCurrent.datagroups.Adddatagroup(dgNew);
            return strName;
        }

        /// <summary>
        /// Opens the template library manager, a list dialog with preview, Edit and Delete. Any
        /// exception with a message is reported through Abort.
        /// </summary>
        internal static void ManageLibrary()
        {
            try
            {
                // false is passed to MapTemplateFiles. Its names and descriptions become the
                // dialog's list entries and texts.
                MapTemplateFiles files=new MapTemplateFiles(false);
                // With no template files the user gets a message through Abort instead of an empty
                // dialog.
                if(files.Names==null || files.Names.Length==0)
                {
                    throw new ApplicationException(_("No base map template files were found in the Ixritra directories."));
                }
                // The dialog gets the get and release delegates as a pair, so every template
                // object it creates is disposed. Edit and Delete are both enabled by
                // IsTemplateActionAllowed.
                Ixritra.GX.UtilityForms.ListPreviewDialog.PickFromList(_("Map Template Library Manager..."),_("Choose template from library and change using options below"),files.Names,
                    files.Descriptions,null,new Ixritra.GX.UtilityForms.GetItemObject(GetMapTemplateObject),new Ixritra.GX.UtilityForms.ReleaseItemObject(ReleaseMapTemplateObject),new Ixritra.GX.UtilityForms.RenderItemObject(RenderMapTemplateObject),
                    new Ixritra.GX.UtilityForms.GeneralOperationItemObject(EditMapTemplateInLibrary),_("Edit"),new Ixritra.GX.UtilityForms.AllowGeneralOperationItemObject(IsTemplateActionAllowed),new Ixritra.GX.UtilityForms.GeneralOperationItemObject(DeleteMapTemplateFromLibrary),_("Delete"),new Ixritra.GX.UtilityForms.AllowGeneralOperationItemObject(IsTemplateActionAllowed),
                    false,true,"GeoHelpID=geogxnet.IXRITRA_GX_MAPTEMPLATE_MAPTEMPLATE_MANAGELIBRARY");
            }
            catch(Exception ex)
            {
                // The exception for an empty library and any exception from the dialog end up
                // here. Only a non-empty message is shown.
                if(ex.Message.Length>0)
                    GeoEngine.Core.GXNet.CSYS.Abort(ex.Message);
            }
        }
    }
}
