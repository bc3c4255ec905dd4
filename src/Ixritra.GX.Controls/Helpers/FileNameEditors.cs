/*
 * Property-grid editors that let a user pick a file or directory through PathUI dialogs and store
 * the choice as a shortened name. Each editor seeds the dialog with the current string value and,
 * on success, passes the choice through GetRelativeFileName; on a false return it gives back the
 * original value object. The save and prompt save editors differ only in the save call's last
 * argument, false or true. The colour-table editor adds its own seeding and prefix stripping. The
 * map-template editors wrap the open editors, turning a marker-prefixed value into a real path
 * before the dialog and restoring the marker afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using GeoEngine.Core.GXNet;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.GX.Controls.Helpers
{
    /// <summary>
    /// Summary description for FileNameEditUtils.
    /// </summary>
    [Translation("core", "GX/Controls")]
    internal class FileNameEditUtils : TranslateClass
    {
        /// <summary>
        /// Converts the file name supplied into a Relative file name.
        /// </summary>
        /// <returns>string, the supplied file name, converted to a relative file name is possible, or the original
        /// file name otherwise. </returns>
        static public string GetRelativeFileName(string strFile)
        {
            //Try to convert to relative file name
            string strFileConv = "";
            // strFileConv starts empty and is filled through the ref argument, so the method
            // returns whatever IRelativeFileName writes back, with at most one leading ".\"
            // removed; if the call writes nothing, the result is the empty string, not strFile.
            ISys.IRelativeFileName(strFile, ref strFileConv);

            // A file in the current directory is stored as a bare name: ".\data.gdb" becomes
            // "data.gdb". Only the first two characters are removed, so ".\.\a" becomes ".\a".
            if (strFileConv.StartsWith (@".\"))
            {
                // Substring(2) drops exactly the dot and the backslash; a name that does not start
                // with them passes through unchanged.
                return strFileConv.Substring(2);
            }
            else
            {
                return strFileConv;
            }
        }
    }

    #region Normal FILE EDITORS

    /// <summary>
    /// Summary description for AnyFileOpenEditor.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class AnyFileOpenEditor : TranslateFileNameEditor
    {
        /// <summary>
        /// Every open editor follows this shape, so a change to the return rules here should be
        /// made in each sibling as well.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // The cast throws InvalidCastException if the property holds anything but a string, so
            // these editors only suit string properties.
            string filename = (string) value;
            
            // The same variable is both the dialog's starting name and its ref output, so the
            // dialog opens at the stored file and the variable is overwritten with the user's
            // choice.
            if (PathUI.bFileOpen(null, _("Open File"), FileFilters.AllFilters, filename, ref filename))
            {
                // Only a confirmed choice is shortened; the relative form is what the property
                // grid then stores.
                return FileNameEditUtils.GetRelativeFileName(filename);
            }
            else
            {
                // The original value object is returned rather than filename, so anything the
                // dialog wrote into filename before a cancel is discarded.
                return value;
            }
        }
    }

    /// <summary>
    /// Summary description for MapFileOpenEditor.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class MapFileOpenEditor : TranslateFileNameEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string filename = (string) value;
            
            // Same flow as the any-file editor, with the dialog limited to the MAP filter.
            if (PathUI.bFileOpen(null, _("Open Map File"), FileFilters.MAP, filename, ref filename))
            {
                return FileNameEditUtils.GetRelativeFileName(filename);
            }
            else
            {
                return value;
            }
        }
    }


    /// <summary>
    /// Summary description for GDBFileOpenEditor.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class GDBFileOpenEditor : TranslateFileNameEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string filename = (string) value;

            // Only the title and the GDB filter differ from the other open editors.
            if (PathUI.bFileOpen(null, _("Open Ixritra GDB File"), FileFilters.GDB, filename, ref filename))
            {
                return FileNameEditUtils.GetRelativeFileName(filename);
            }
            else
            {
                return value;
            }
        }
    }


    /// <summary>
    /// Summary description for MapTemplateFileOpenEditor.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class MapTemplateFileOpenEditor : TranslateFileNameEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string filename = (string) value;

            // Its map-template subclass below reuses this dialog through base.EditValue.
            if (PathUI.bFileOpen(null, _("Open Map Template File"), FileFilters.MAPTEMPLATE, filename, ref filename))
            {
                return FileNameEditUtils.GetRelativeFileName(filename);
            }
            else
            {
                return value;
            }
        }
    }


    /// <summary>
    /// Summary description for DatFileOpenEditor.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class DatFileOpenEditor : TranslateFileNameEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string filename = (string) value;

			// bDatOpen takes no filter argument, unlike bFileOpen; the title and the choice of
			// call are all that change.
			if (PathUI.bDatOpen(null, _("Open Grid or Image file"), filename, ref filename))
            {
                return FileNameEditUtils.GetRelativeFileName(filename);
            }
            else
            {
                return value;
            }
        }
    }


    /// <summary>
    /// Summary description for GridFileOpenEditor.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class GridFileOpenEditor : TranslateFileNameEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string filename = (string) value;

			// Grid files use their own dialog call, bGridOpen, with the same seed-and-return
			// rules.
			if (PathUI.bGridOpen(null, _("Open Grid File"), filename, ref filename))
            {
                return FileNameEditUtils.GetRelativeFileName(filename);
            }
            else
            {
                return value;
            }
        }
    }


    /// <summary>
    /// Summary description for ImageFileOpenEditor.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class ImageFileOpenEditor : TranslateFileNameEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string filename = (string) value;

			// Image files use bImageOpen; a cancel still leaves the property as it was.
			if (PathUI.bImageOpen(null, _("Open Image File"), filename, ref filename))
            {
                return FileNameEditUtils.GetRelativeFileName(filename);
            }
            else
            {
                return value;
            }
        }
    }


    /// <summary>
    /// Summary description for ColourTableFileOpenEditor.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class ColourTableFileOpenEditor : TranslateFileNameEditor
    {
        /// <summary>
        /// Directory id passed to CSYS.IGetDirectory both when seeding an empty value and when
        /// stripping the chosen name's prefix, so the two steps always use the same directory.
        /// </summary>
        private const int SYSTEM_COLOURS_DIRECTORY = 121;

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // openFile only seeds the dialog and may be replaced by a directory or a found path
            // below; fileName receives the choice, so the two are kept apart.
            string openFile = (string) value;
            string fileName = (string) value;
            // Four filters are offered at once, where the other editors pass a single filter.
            FileFilters[] fileFilters = { FileFilters.TBL, FileFilters.LUT, FileFilters.ZON, FileFilters.ITR};

            // The value must not be null, since Length is read before anything else. An empty
            // value makes the dialog start in the directory for id 121.
            if(openFile.Length == 0)
            {
                CSYS.IGetDirectory(SYSTEM_COLOURS_DIRECTORY, ref openFile);
            }
            else
            {
                // A non-empty value is replaced by what iFindPathEx writes back into openFile, so
                // the dialog starts from that result rather than the raw stored name.
                CSYS.iFindPathEx(openFile, 0, 5, ref openFile);
            }
            // The choice lands in fileName, not openFile, so the seeding changes above never leak
            // into the returned name.
            if (PathUI.bFileOpen(null, _("Colour table"), fileFilters, openFile, ref fileName))
            {
                string strSocetDir = string.Empty;
                string convRelativeFile = string.Empty;

                // Unlike the other editors, this one does not call GetRelativeFileName, because
                // the directory prefix must be removed between the relative conversion and the
                // ".\" stripping.
                CSYS.IRelativeFileName(fileName, ref convRelativeFile);

                // The directory is fetched again here, after the dialog, for the prefix test
                // below.
                CSYS.IGetDirectory(SYSTEM_COLOURS_DIRECTORY, ref strSocetDir);

                // The prefix test ignores case, so "C:\Colours\x.tbl" matches a directory of
                // "c:\colours".
                if(convRelativeFile.StartsWith(strSocetDir, StringComparison.InvariantCultureIgnoreCase))
                {
                    // The extra 1 drops the separator after the directory: with directory
                    // "C:\Colours", "C:\Colours\x.tbl" becomes "x.tbl".
                    convRelativeFile = convRelativeFile.Substring(strSocetDir.Length +1);
                }
                // Same leading ".\" removal as GetRelativeFileName, applied after the directory
                // step.
                if (convRelativeFile.StartsWith (@".\"))
                {
                    return convRelativeFile.Substring(2);
                }
                return convRelativeFile;
            }
            else
            {
                // On cancel the unmodified original value is returned, not the seeded openFile.
                return value;
            }
        }
    }
    #endregion Normal FILE EDITORS

    #region Normal FILE Save EDITORS

    /// <summary>
    /// Summary description for AnyFileSaveEditor.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class AnyFileSaveEditor : TranslateFileNameEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string filename = (string) value;

            // false as the last argument is the only difference from the prompt save editor for
            // the same file type.
            if (PathUI.bFileSave(null, _("Save File"), FileFilters.AllFilters, filename, ref filename, false))
            {
                return FileNameEditUtils.GetRelativeFileName(filename);
            }
            else
            {
                return value;
            }
        }
    }

    /// <summary>
    /// Summary description for MapFileSaveEditor.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class MapFileSaveEditor : TranslateFileNameEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string filename = (string) value;

            // Map save: same flow as the any-file save editor, with the MAP filter.
            if (PathUI.bFileSave(null, _("Save Map File"), FileFilters.MAP, filename, ref filename, false))
            {
                return FileNameEditUtils.GetRelativeFileName(filename);
            }
            else
            {
                return value;
            }
        }
    }

    /// <summary>
    /// Summary description for GDBFileSaveEditor.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class GDBFileSaveEditor : TranslateFileNameEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string filename = (string) value;

            // GDB save: the chosen name is shortened exactly as in the open editors.
            if (PathUI.bFileSave(null, _("Save Ixritra GDB File"), FileFilters.GDB, filename, ref filename, false))
            {
                return FileNameEditUtils.GetRelativeFileName(filename);
            }
            else
            {
                return value;
            }
        }
    }


    /// <summary>
    /// Summary description for MapTemplateFileSaveEditor.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class MapTemplateFileSaveEditor : TranslateFileNameEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string filename = (string) value;

            // Map template save, with final flag false.
            if (PathUI.bFileSave(null, _("Save Map Template File"), FileFilters.MAPTEMPLATE, filename, ref filename, false))
            {
                return FileNameEditUtils.GetRelativeFileName(filename);
            }
            else
            {
                return value;
            }
        }
    }


    /// <summary>
    /// Summary description for DatFileSaveEditor.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class DatFileSaveEditor : TranslateFileNameEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string filename = (string) value;

			// bDatSave takes a title, the seed name, the ref output and the flag, with no filter.
			if (PathUI.bDatSave(null, _("Save Grid or Image file"), filename, ref filename, false))
            {
                return FileNameEditUtils.GetRelativeFileName(filename);
            }
            else
            {
                return value;
            }
        }
    }


    /// <summary>
    /// Summary description for GridFileSaveEditor.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class GridFileSaveEditor : TranslateFileNameEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string filename = (string) value;

			// Grid save through bGridSave, final flag false.
			if (PathUI.bGridSave(null, _("Save Grid File"), filename, ref filename, false))
            {
                return FileNameEditUtils.GetRelativeFileName(filename);
            }
            else
            {
                return value;
            }
        }
    }


    /// <summary>
    /// Summary description for ImageFileSaveEditor.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class ImageFileSaveEditor : TranslateFileNameEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string filename = (string) value;

			// Image save through bImageSave, final flag false.
			if (PathUI.bImageSave(null, _("Save Image File"), filename, ref filename, false))
            {
                return FileNameEditUtils.GetRelativeFileName(filename);
            }
            else
            {
                return value;
            }
        }
    }
    #endregion Normal FILE Save EDITORS

    #region Prompt FILE SAVE EDITORS

    /// <summary>
    /// Summary description for AnyFileSavePromptEditor.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class AnyFileSavePromptEditor : TranslateFileNameEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string filename = (string)value;

            // Passes true where AnyFileSaveEditor passes false; everything else is identical.
            if (PathUI.bFileSave(null, _("Save File"), FileFilters.AllFilters, filename, ref filename, true))
            {
                return FileNameEditUtils.GetRelativeFileName(filename);
            }
            else
            {
                return value;
            }
        }
    }

    /// <summary>
    /// Summary description for MapFileSavePromptEditor.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class MapFileSavePromptEditor : TranslateFileNameEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string filename = (string)value;

            // Prompt variant of the map save editor: only the final true differs.
            if (PathUI.bFileSave(null, _("Save Map File"), FileFilters.MAP, filename, ref filename, true))
            {
                return FileNameEditUtils.GetRelativeFileName(filename);
            }
            else
            {
                return value;
            }
        }
    }

    /// <summary>
    /// Summary description for GDBFileSavePromptEditor.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class GDBFileSavePromptEditor : TranslateFileNameEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string filename = (string)value;

            // Prompt variant of the GDB save editor.
            if (PathUI.bFileSave(null, _("Save Ixritra GDB File"), FileFilters.GDB, filename, ref filename, true))
            {
                return FileNameEditUtils.GetRelativeFileName(filename);
            }
            else
            {
                return value;
            }
        }
    }


    /// <summary>
    /// Summary description for MapTemplateFileSavePromptEditor.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class MapTemplateFileSavePromptEditor : TranslateFileNameEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string filename = (string)value;

            // Prompt variant of the map template save editor.
            if (PathUI.bFileSave(null, _("Save Map Template File"), FileFilters.MAPTEMPLATE, filename, ref filename, true))
            {
                return FileNameEditUtils.GetRelativeFileName(filename);
            }
            else
            {
                return value;
            }
        }
    }


    /// <summary>
    /// Summary description for DatFileSavePromptEditor.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class DatFileSavePromptEditor : TranslateFileNameEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string filename = (string)value;

            // Prompt variant of the grid-or-image save editor, with true passed to bDatSave.
            if (PathUI.bDatSave(null, _("Save Grid or Image file"), filename, ref filename, true))
            {
                return FileNameEditUtils.GetRelativeFileName(filename);
            }
            else
            {
                return value;
            }
        }
    }


    /// <summary>
    /// Summary description for GridFileSavePromptEditor.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class GridFileSavePromptEditor : TranslateFileNameEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string filename = (string)value;

            // Prompt variant of the grid save editor.
            if (PathUI.bGridSave(null, _("Save Grid File"), filename, ref filename, true))
            {
                return FileNameEditUtils.GetRelativeFileName(filename);
            }
            else
            {
                return value;
            }
        }
    }


    /// <summary>
    /// Summary description for ImageFileSavePromptEditor.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class ImageFileSavePromptEditor : TranslateFileNameEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string filename = (string)value;

            // Prompt variant of the image save editor.
            if (PathUI.bImageSave(null, _("Save Image File"), filename, ref filename, true))
            {
                return FileNameEditUtils.GetRelativeFileName(filename);
            }
            else
            {
                return value;
            }
        }
    }
    #endregion Prompt FILE SAVE EDITORS

    #region DIRECTORY EDITORS

    /// <summary>
    /// Summary description for DirectoryEditor.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class DirectoryEditor : TranslateFileNameEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string dirname = (string) value;

            // A chosen directory goes through the same relative conversion as a file name,
            // including the ".\" removal.
            if (PathUI.bDirectoryOpen(null, _("Open Directory"), dirname, ref dirname))
            {
                return FileNameEditUtils.GetRelativeFileName(dirname);
            }
            else
            {
                return value;
            }
        }
    }
    #endregion DIRECTORY EDITORS

    #region MAP TEMPLATE FILE EDITORS

    /// <summary>
    /// Summary description for MapTemplateFileOpenConversion.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class MapTemplateFileOpenConversion : TranslateClass
    {
        //Prepend this string to file names that are in the map template files 
        //and start with the absolute path to the map template. 
        //This prepend string will be replaced with proper path when the map template is converted to a map.
        public static string strTemplatePre = "<TEMPLATEDIR>";

        /// <summary>
        /// Turns a stored value beginning with the marker into a full path for the dialog, and
        /// leaves any other value as it is.
        /// </summary>
        public static string PreConvert (string strValue)
        {
            // The first strTemplatePre.Length characters are compared ignoring case, so
            // "<templatedir>" also counts as the marker.
            if (String.Compare(strValue, 0, strTemplatePre, 0, strTemplatePre.Length, true) == 0)
            {
                //Convert value so that it can be used in the dialog box.
                //Assume that its in the template directory, if it isn't, then it should be in the current directory
                string strTmp = strValue.Substring (strTemplatePre.Length);
                // The name after the marker keeps whatever separator followed it, so
                // "<TEMPLATEDIR>\a.map" searches for "\a.map".
                string strFound = "";

                // The CWD_TMP location is searched first and CWD_WORK_DIR only if that fails; the
                // first hit wins, both asking for an existing file as a full name.
                if (!ISys.bFindPath(strTmp, GS_FIND.FIND_EXISTS_ONLY, GS_DIRECTORY.CWD_TMP, GS_NAME.FULL_NAME, ref strFound))
                {
                    if (!ISys.bFindPath(strTmp, GS_FIND.FIND_EXISTS_ONLY, GS_DIRECTORY.CWD_WORK_DIR, GS_NAME.FULL_NAME, ref strFound))
                    {
                        // Reset explicitly so a failed search always yields the empty string,
                        // whatever the failed calls left in strFound.
                        strFound = "";
                    }
                }

                // An empty result makes the dialog start with no file name.
                return strFound;
            }
            else
            {
                // Values without the marker, plain relative or absolute names, pass through
                // unchanged.
                return strValue;
            }
        }

        /// <summary>
        /// Puts the marker back on a chosen name that lies under either of two engine directories,
        /// replacing that directory with the marker.
        /// </summary>
        public static string PostConvert (string strValue)
        {
            string strValFull = "";

            // The name is made absolute first, since the open editors hand back relative names and
            // the prefix test needs a full path.
            ISys.IAbsoluteFileName(strValue, ref strValFull);

            string strDirectory = "";

            // Directory 206 is tested before directory 115, so a path under both gets the marker
            // for 206.
            ISys.IGetDirectory(206, ref strDirectory);

            if (String.Compare(strValFull, 0, strDirectory, 0, strDirectory.Length, true) == 0)
            {
                // The remainder keeps its leading separator: with directory "D:\tpl",
                // "D:\tpl\a.map" becomes "<TEMPLATEDIR>\a.map", the form PreConvert strips.
                return MapTemplateFileOpenConversion.strTemplatePre + strValFull.Substring(strDirectory.Length);
            }

            // strDirectory is reused; the ref call overwrites it with the second directory.
            ISys.IGetDirectory(115, ref strDirectory);

            if (String.Compare(strValFull, 0, strDirectory, 0, strDirectory.Length, true) == 0)
            {
                // Same prefix replacement for the second directory.
                return MapTemplateFileOpenConversion.strTemplatePre + strValFull.Substring(strDirectory.Length);
            }

            // We couldn't convert the file name.
            return strValue;
        }
    }

    //Special version of AnyFileOpenEditor
    //Prepends <TEMPLATEDIR> to file names in the template directory

    /// <summary>
    /// Summary description for MapTemplateAnyFileOpenEditor.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class MapTemplateAnyFileOpenEditor : AnyFileOpenEditor
    {
        /// <summary>
        /// The value must not be null, since ToString is called on it before the dialog opens.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // The dialog is seeded with a real path, or with an empty name if the marker file was
            // not found.
            string convValue = MapTemplateFileOpenConversion.PreConvert(value.ToString());

            // On cancel the base editor returns the converted value it was given; the stored
            // value is then kept as it was, rather than replaced by that converted path.
            string strChosen = base.EditValue(context, provider, convValue).ToString();
            // A pick equal to the seed also counts as a cancel, so choosing the same file keeps
            // the stored marker form. When PreConvert gave "" and the user cancels, "" equals ""
            // and the original value is kept.
            if (strChosen == convValue)
                return value;

            // PostConvert receives the base editor's relative name and makes it absolute again
            // before testing the directories.
            return MapTemplateFileOpenConversion.PostConvert(strChosen);
        }
    }


    /// <summary>
    /// Summary description for MapTemplateMapFileOpenEditor.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class MapTemplateMapFileOpenEditor : MapFileOpenEditor
    {
        /// <summary>
        /// Wraps MapFileOpenEditor, so base.EditValue shows the map dialog.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string convValue = MapTemplateFileOpenConversion.PreConvert(value.ToString());

            // base.EditValue returns convValue itself on cancel, which the equality test below
            // relies on.
            string strChosen = base.EditValue(context, provider, convValue).ToString();
            if (strChosen == convValue)
                return value;

            // Marker restored only for a file under one of the two directories.
            return MapTemplateFileOpenConversion.PostConvert(strChosen);
        }
    }


    /// <summary>
    /// Summary description for MapTemplateGDBFileOpenEditor.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class MapTemplateGDBFileOpenEditor : GDBFileOpenEditor
    {
        /// <summary>
        /// Wraps the GDB open editor with the same pre and post conversion.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string convValue = MapTemplateFileOpenConversion.PreConvert(value.ToString());

            string strChosen = base.EditValue(context, provider, convValue).ToString();
            if (strChosen == convValue)
                return value;

            return MapTemplateFileOpenConversion.PostConvert(strChosen);
        }
    }


    /// <summary>
    /// Summary description for MapTemplateMapTemplateFileOpenEditor.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class MapTemplateMapTemplateFileOpenEditor : MapTemplateFileOpenEditor
    {
        /// <summary>
        /// Wraps MapTemplateFileOpenEditor, so template files referenced from a template can carry
        /// the marker too.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string convValue = MapTemplateFileOpenConversion.PreConvert(value.ToString());

            string strChosen = base.EditValue(context, provider, convValue).ToString();
            if (strChosen == convValue)
                return value;

            return MapTemplateFileOpenConversion.PostConvert(strChosen);
        }
    }


    /// <summary>
    /// Summary description for MapTemplateDatFileOpenEditor.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class MapTemplateDatFileOpenEditor : DatFileOpenEditor
    {
        /// <summary>
        /// Wraps the grid-or-image editor; the base call goes through bDatOpen.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string convValue = MapTemplateFileOpenConversion.PreConvert(value.ToString());

            string strChosen = base.EditValue(context, provider, convValue).ToString();
            if (strChosen == convValue)
                return value;

            return MapTemplateFileOpenConversion.PostConvert(strChosen);
        }
    }


    /// <summary>
    /// Summary description for MapTemplateGridFileOpenEditor.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class MapTemplateGridFileOpenEditor : GridFileOpenEditor
    {
        /// <summary>
        /// Wraps the grid open editor.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string convValue = MapTemplateFileOpenConversion.PreConvert(value.ToString());

            string strChosen = base.EditValue(context, provider, convValue).ToString();
            if (strChosen == convValue)
                return value;

            return MapTemplateFileOpenConversion.PostConvert(strChosen);
        }
    }


    /// <summary>
    /// Summary description for MapTemplateImageFileOpenEditor.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class MapTemplateImageFileOpenEditor : ImageFileOpenEditor
    {
        /// <summary>
        /// Wraps the image open editor.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string convValue = MapTemplateFileOpenConversion.PreConvert(value.ToString());

            string strChosen = base.EditValue(context, provider, convValue).ToString();
            if (strChosen == convValue)
                return value;

            return MapTemplateFileOpenConversion.PostConvert(strChosen);
        }
    }


    /// <summary>
    /// Summary description for MapTemplateColourTableFileOpenEditor.
    /// </summary>
    [Translation("core", "GX/Controls")]
    public class MapTemplateColourTableFileOpenEditor : ColourTableFileOpenEditor
    {
        /// <summary>
        /// If PreConvert yields "", the base colour-table editor takes its empty-value branch and
        /// opens in its colour directory.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string convValue = MapTemplateFileOpenConversion.PreConvert(value.ToString());

            // The base has already stripped the colour-directory prefix, so strChosen may be a
            // bare name that PostConvert then resolves to an absolute path.
            string strChosen = base.EditValue(context, provider, convValue).ToString();
            if (strChosen == convValue)
                return value;

            return MapTemplateFileOpenConversion.PostConvert(strChosen);
        }
    }
    #endregion MAP TEMPLATE FILE EDITORS
}
