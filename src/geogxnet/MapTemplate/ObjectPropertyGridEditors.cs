/*
 * Lets the property grid's file pickers store template-relative paths.
 * MapTemplateFileOpenConversion turns a stored value that starts with the marker into a path found
 * by a local search before the picker opens. It turns the chosen file back into marker form when
 * the file lies under the workspace or program data directory. Each editor wraps one helper picker
 * with the same three steps: convert in, run the base picker, and convert out only when the choice
 * changed.
 */
using System;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.MapTemplate
{
    /// <summary>Our version where we put relative path name into the template instead of absolute ones.</summary>
    [Translation("core", "GX/Map")]
    public class MapTemplateFileOpenConversion : Ixritra.GX.Controls.Helpers.TranslateClass
    {
        /// <summary>
        /// This field is public, static and not readonly, so assigning it changes both what
        /// PreConvert strips and what PostConvert prepends. Values already stored with the old
        /// marker would then pass through unresolved.
        /// </summary>
        static public string strTemplatePre = "<TEMPLATEDIR>";

        static public string PreConvert(string strValue)
        {
            // This is a case-insensitive prefix test over the marker's length. A value that is
            // shorter than the marker, or that holds it only later on, falls through and is
            // returned unchanged.
            if (string.Compare(strValue, 0, strTemplatePre, 0, strTemplatePre.Length, true) == 0)
            {
                string strLookFor = strValue.Substring(strTemplatePre.Length);		//	remove <TEMPLATEDIR>
                string strDir = "";

                // Both searches write to strDir. If the grid search returns anything other than 1,
                // the && skips the colour table search and strDir is returned as the grid search
                // left it. Otherwise the colour table search runs, and only if it also returns 1
                // is the result forced to an empty string.
                if (CSYS.iFindPathEx(strLookFor, (int)CSYS.FILE_SEARCHMODE.IGEN_SM_LOCAL, (int)CSYS.FILE_TYPES.IGEN_TT_GRID, ref strDir) == 1 &&
                    CSYS.iFindPathEx(strLookFor, (int)CSYS.FILE_SEARCHMODE.IGEN_SM_LOCAL, (int)CSYS.FILE_TYPES.IGEN_TT_COLORTABLE, ref strDir) == 1)
                {
                    strDir = "";
                }
                return strDir;
            }
            return strValue;
        }

        static public string PostConvert(string strValue)
        {
            string strValueFull = "";
            // The picked path is made absolute first, so a relative choice can still match a
            // directory prefix.
            CSYS.IAbsoluteFileName(strValue, ref strValueFull);
            string strLocalDir = "";
            // The workspace is tried before program data, so a file under both is stored relative
            // to the workspace. For example, if the workspace is C:\ws\ and the choice is
            // C:\ws\maps\a.grd, the result is <TEMPLATEDIR>maps\a.grd.
            CSYS.IGetDirectory((int)FolderOption.Workspace, ref strLocalDir);	//	be it now, maybe there is workspace where Dlls are
            if (string.Compare(strValueFull, 0, strLocalDir, 0, strLocalDir.Length, true) == 0)
            {
                return strTemplatePre + strValueFull.Substring(strLocalDir.Length);
            }
            // strLocalDir is reused here, so this call replaces the workspace path before the
            // second prefix test.
            CSYS.IGetDirectory((int)FolderOption.ProgramData, ref strLocalDir);		//	maybe in resources diretory that is by default in dropdown.
            if (string.Compare(strValueFull, 0, strLocalDir, 0, strLocalDir.Length, true) == 0)
            {
                return strTemplatePre + strValueFull.Substring(strLocalDir.Length);
            }
            // Neither prefix matched, so the input is stored as given, not in the absolute form
            // built above.
            return strValue;
        }
    }

    /// <summary>Here we record the C# property grid selector using the Gx property grid.</summary>
    [Translation("core", "GX/Map")]
    public class MapTemplateAnyFileOpenEditor : Ixritra.GX.Controls.Helpers.AnyFileOpenEditor
    {
        /// <summary>
        /// The order matters. PreConvert runs first so the base picker gets a resolved path, and
        /// PostConvert runs last so the template stores the marker form. A cancelled picker gives
        /// back the path it was given, and the stored value is kept. value must not be null,
        /// since ToString is called on it.
        /// </summary>
        override public object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string strValue = MapTemplateFileOpenConversion.PreConvert(value.ToString());
            string strChosen = base.EditValue(context, provider, strValue).ToString();
            // The test compares against the converted input, not the original. Returning value
            // keeps the stored marker form rather than the resolved path PreConvert produced.
            if (strChosen == strValue)
                return value;
            return MapTemplateFileOpenConversion.PostConvert(strChosen);
        }
    }

    /// <summary>
    /// Same round trip as MapTemplateAnyFileOpenEditor, over the map file picker; keep the step
    /// order described there.
    /// </summary>
    [Translation("core", "GX/Map")]
    public class MapTemplateMapFileOpenEditor : Ixritra.GX.Controls.Helpers.MapFileOpenEditor
    {
        override public object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string strValue = MapTemplateFileOpenConversion.PreConvert(value.ToString());
            string strChosen = base.EditValue(context, provider, strValue).ToString();
            if (strChosen == strValue)
                return value;
            return MapTemplateFileOpenConversion.PostConvert(strChosen);
        }
    }

    /// <summary>
    /// Same round trip, over the GDB picker.
    /// </summary>
    [Translation("core", "GX/Map")]
    public class MapTemplateGDBFileOpenEditor : Ixritra.GX.Controls.Helpers.GDBFileOpenEditor
    {
        override public object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string strValue = MapTemplateFileOpenConversion.PreConvert(value.ToString());
            string strChosen = base.EditValue(context, provider, strValue).ToString();
            if (strChosen == strValue)
                return value;
            return MapTemplateFileOpenConversion.PostConvert(strChosen);
        }
    }

    /// <summary>
    /// Same round trip, over the map template picker.
    /// </summary>
    [Translation("core", "GX/Map")]
    public class MapTemplateMapTemplateFileOpenEditor : Ixritra.GX.Controls.Helpers.MapTemplateFileOpenEditor
    {
        override public object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string strValue = MapTemplateFileOpenConversion.PreConvert(value.ToString());
            string strChosen = base.EditValue(context, provider, strValue).ToString();
            if (strChosen == strValue)
                return value;
            return MapTemplateFileOpenConversion.PostConvert(strChosen);
        }
    }

    /// <summary>
    /// Same round trip, over the DAT picker.
    /// </summary>
    [Translation("core", "GX/Map")]
    public class MapTemplateDatFileOpenEditor : Ixritra.GX.Controls.Helpers.DatFileOpenEditor
    {
        override public object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string strValue = MapTemplateFileOpenConversion.PreConvert(value.ToString());
            string strChosen = base.EditValue(context, provider, strValue).ToString();
            if (strChosen == strValue)
                return value;
            return MapTemplateFileOpenConversion.PostConvert(strChosen);
        }
    }

    /// <summary>
    /// Same round trip, over the grid picker.
    /// </summary>
    [Translation("core", "GX/Map")]
    public class MapTemplateGridFileOpenEditor : Ixritra.GX.Controls.Helpers.GridFileOpenEditor
    {
        override public object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string strValue = MapTemplateFileOpenConversion.PreConvert(value.ToString());
            string strChosen = base.EditValue(context, provider, strValue).ToString();
            if (strChosen == strValue)
                return value;
            return MapTemplateFileOpenConversion.PostConvert(strChosen);
        }
    }

    /// <summary>
    /// Same round trip, over the image picker.
    /// </summary>
    [Translation("core", "GX/Map")]
    public class MapTemplateImageFileOpenEditor : Ixritra.GX.Controls.Helpers.ImageFileOpenEditor
    {
        override public object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string strValue = MapTemplateFileOpenConversion.PreConvert(value.ToString());
            string strChosen = base.EditValue(context, provider, strValue).ToString();
            if (strChosen == strValue)
                return value;
            return MapTemplateFileOpenConversion.PostConvert(strChosen);
        }
    }

    /// <summary>
    /// Same round trip, over the colour table picker.
    /// </summary>
    [Translation("core", "GX/Map")]
    public class MapTemplateColourTableFileOpenEditor : Ixritra.GX.Controls.Helpers.ColourTableFileOpenEditor
    {
        override public object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string strValue = MapTemplateFileOpenConversion.PreConvert(value.ToString());
            string strChosen = base.EditValue(context, provider, strValue).ToString();
            if (strChosen == strValue)
                return value;
            return MapTemplateFileOpenConversion.PostConvert(strChosen);
        }
    }
}
