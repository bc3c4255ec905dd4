// Strings: the GX names, parameter groups and parameters that DisplayGrid names; the other
// GridUtils files name the same
// groups and parameters as text (GRIDIMG1, DEFMAP, COLORBAR, SECTION_VERTICAL_EXAGGERATION, ...).
namespace Ixritra.GX.GridUtils
{
    internal static class Strings
    {
        /// <summary>
        /// These are parameter names within the GRIDIMG1 group. A stored value is read by the pair
        /// of group name and parameter name, so each name here only has meaning together with
        /// Str_gridImg_group_name.
        /// </summary>
        public const string Str_gridImg_group_name = "GRIDIMG1";
        public const string Str_gridImg_parm_NEW = "NEW";
        public const string Str_gridImg_parm_VIEW = "VIEW";
        public const string Str_gridImg_parm_ADDTOPROJECT = "ADDTOPROJECT";
        public const string Str_gridImg_parm_ZONE = "ZONE";
        public const string Str_gridImg_parm_REG = "REG";
        public const string Str_gridImg_parm_MINIMUM = "MINIMUM";
        public const string Str_gridImg_parm_MAXIMUM = "MAXIMUM";
        public const string Str_gridImg_parm_GRID = "GRID";
        public const string Str_gridImg_parm_CONTOUR = "CONTOUR";
        public const string Str_gridImg_parm_COLOR = "COLOR";

        /// <summary>
        /// Each tool from here on pairs a file name ending in ".gx" with its own group name and
        /// parameter names.
        /// </summary>
        public const string Str_defmap_gx = "defmap.gx";
        public const string Str_defmap_group_name = "DEFMAP";
        public const string Str_defmap_parm_NEWMAP = "NEWMAP";
        public const string Str_defmap_parm_MAP = "MAP";
        public const string Str_defmap_parm_VERTICAL_EXAGGERATION = "VERTICAL_EXAGGERATION";

        public const string Str_colorbar_gx = "colorbar.gx";
        public const string Str_colorbar_group_name = "COLORBAR";
        public const string Str_colorbar_parm_AGG = "AGG";
        public const string Str_colorbar_parm_AGG2 = "AGG2";

        public const string Str_imgrange_gx = "imgrange.gx";
        public const string Str_imgrange_group_name = "IMGRANGE";
        public const string Str_imgrange_parm_FILE = "FILE";

        public const string Str_sclgrd_gx = "sclgrd.gx";
        /// <summary>
        /// The extension keeps its leading dot, so it can be appended directly to a bare file name.
        /// </summary>
        public const string Str_map_ext = ".map";
        public const string Str_hsvcTbl = "hsvc.tbl";
        public const string Str_hsvgTbl = "hsvg.tbl";
        public const string Str_Data = "Data";

        public const string Str_appSettingsMetaClassPath = "CLASS:/Ixritra/Settings/Application";
        /// <summary>
        /// This attribute path sits under the same settings root as the class path above.
        /// </summary>
        public const string Str_appColourShadedGridsAttribPath = "ATTRIB:/Ixritra/Settings/Application/ColourShadedGrids";

        /// <summary>
        /// The text is the same as Str_defmap_parm_VERTICAL_EXAGGERATION. Which value it refers to
        /// depends on the group it is used with.
        /// </summary>
        public const string Str_Vertical_Exaggeration = "VERTICAL_EXAGGERATION";
        public const string Str_Section_Vertical_Exaggeration_Group_Name = "SECTION_VERTICAL_EXAGGERATION";
        /// <summary>
        /// "GRID" is also Str_gridImg_parm_GRID. Parameter names repeat across groups, so only the
        /// group tells them apart.
        /// </summary>
        public const string Str_Section_Vertical_Exaggeration_Grid_Parameter = "GRID";
    }
}
