// The images, icons and cursors of the 3D viewer, from Resources.resx (blank placeholders: the
// originals do not ship).
namespace Ixritra.DDDViewer.Properties
{
    /// <summary>
    /// Typed access to the assembly's embedded resources: each property looks its item up by a key
    /// equal to its own name and casts the result to Bitmap, Icon or byte[]. Nothing is cached here
    /// but the ResourceManager, so every property read performs a fresh lookup through it.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Static, so once created it is held for the life of the process; null until the first
        /// property read or ResourceManager access.
        /// </summary>
        private static System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// The base name must match the manifest resource name
        /// "Ixritra.DDDViewer.Properties.Resources" in this assembly; if it does not, every
        /// GetObject below throws MissingManifestResourceException.
        /// </summary>
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Built on first use and then reused by every property.
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("Ixritra.DDDViewer.Properties.Resources", typeof(Resources).Assembly);
                // Later calls skip creation and return the same instance, so all properties share
                // one manager and the resource sets it has loaded.
                return resourceMan;
            }
        }

        /// <summary>
        /// Null by default; ResourceManager.GetObject treats a null culture as the current UI
        /// culture, so setting this pins lookups to one culture's satellite resources, falling back
        /// to the neutral ones for missing keys.
        /// </summary>
        internal static System.Globalization.CultureInfo Culture { get; set; }

        /// <summary>
        /// GetObject returns null for a key that is not present and the cast passes null through; a
        /// present item of another type makes the cast throw InvalidCastException.
        /// </summary>
        internal static System.Drawing.Bitmap Automatic_Zoom_to_Full_Extents { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Automatic_Zoom_to_Full_Extents", Culture); } }
        /// <summary>
        /// Lookups are case-sensitive unless IgnoreCase is set on the manager, so "Section_plane"
        /// must match the entry's exact casing.
        /// </summary>
        internal static System.Drawing.Bitmap Section_plane { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Section_plane", Culture); } }
        internal static System.Drawing.Bitmap Select_items { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Select_items", Culture); } }
        /// <summary>
        /// Identifiers cannot start with a digit, yet the key string carries the same leading
        /// underscore, so the lookup finds an entry only if it is named with that underscore too.
        /// </summary>
        internal static System.Drawing.Bitmap _3D_cube_orthographic { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_3D_cube_orthographic", Culture); } }
        internal static System.Drawing.Bitmap _3D_cube_perspective { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_3D_cube_perspective", Culture); } }
        /// <summary>
        /// Each _3Dcube_ key is a separate entry; renaming one in the resx without renaming it here
        /// leaves this getter returning null rather than failing at build time.
        /// </summary>
        internal static System.Drawing.Bitmap _3Dcube_Bottom05 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_3Dcube_Bottom05", Culture); } }
        internal static System.Drawing.Bitmap _3Dcube_East05 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_3Dcube_East05", Culture); } }
        internal static System.Drawing.Bitmap _3Dcube_North05 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_3Dcube_North05", Culture); } }
        internal static System.Drawing.Bitmap _3Dcube_South05 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_3Dcube_South05", Culture); } }
        internal static System.Drawing.Bitmap _3Dcube_Top05 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_3Dcube_Top05", Culture); } }
        internal static System.Drawing.Bitmap _3Dcube_User_Defined { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_3Dcube_User_Defined", Culture); } }
        internal static System.Drawing.Bitmap _3Dcube_West05 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_3Dcube_West05", Culture); } }
        /// <summary>
        /// A static property with no backing field: the manager is consulted on every read,
        /// including repeated reads during one paint.
        /// </summary>
        internal static System.Drawing.Bitmap auto_redraw2010 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("auto_redraw2010", Culture); } }
        internal static System.Drawing.Bitmap bing_maps { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bing_maps", Culture); } }
        internal static System.Drawing.Bitmap camera { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("camera", Culture); } }
        internal static System.Drawing.Bitmap cancel { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("cancel", Culture); } }
        internal static System.Drawing.Bitmap current_layer { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("current_layer", Culture); } }
        /// <summary>
        /// decrease_density and decrease_density_disabled are unrelated keys to the manager;
        /// nothing here derives the disabled image from the normal one.
        /// </summary>
        internal static System.Drawing.Bitmap decrease_density { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("decrease_density", Culture); } }
        internal static System.Drawing.Bitmap decrease_density_disabled { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("decrease_density_disabled", Culture); } }
        /// <summary>
        /// The first of four byte[] items (with digitizer, pencilCursor and restricted): GetObject
        /// returns the stored bytes, and the cast throws InvalidCastException if the entry holds
        /// anything else.
        /// </summary>
        internal static byte[] delete_vertex { get { return (byte[])ResourceManager.GetObject("delete_vertex", Culture); } }
        internal static byte[] digitizer { get { return (byte[])ResourceManager.GetObject("digitizer", Culture); } }
        internal static System.Drawing.Bitmap edit_interpretations { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("edit_interpretations", Culture); } }
        /// <summary>
        /// Cast to Icon, as are line, open_arc, ply and tree_3d; the entry has to be an icon, since
        /// a bitmap entry fails the cast.
        /// </summary>
        internal static System.Drawing.Icon ellipse { get { return (System.Drawing.Icon)ResourceManager.GetObject("ellipse", Culture); } }
        internal static System.Drawing.Bitmap ends { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ends", Culture); } }
        internal static System.Drawing.Bitmap help { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("help", Culture); } }
        internal static System.Drawing.Bitmap increase_density { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("increase_density", Culture); } }
        internal static System.Drawing.Bitmap increase_density_disabled { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("increase_density_disabled", Culture); } }
        internal static System.Drawing.Bitmap isosurface1 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("isosurface1", Culture); } }
        internal static System.Drawing.Bitmap isosurface_save { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("isosurface_save", Culture); } }
        internal static System.Drawing.Bitmap knife { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("knife", Culture); } }
        internal static System.Drawing.Bitmap layer { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("layer", Culture); } }
        internal static System.Drawing.Bitmap layers { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("layers", Culture); } }
        internal static System.Drawing.Bitmap layers_add { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("layers_add", Culture); } }
        internal static System.Drawing.Icon line { get { return (System.Drawing.Icon)ResourceManager.GetObject("line", Culture); } }
        internal static System.Drawing.Bitmap open { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("open", Culture); } }
        internal static System.Drawing.Icon open_arc { get { return (System.Drawing.Icon)ResourceManager.GetObject("open_arc", Culture); } }
        internal static System.Drawing.Bitmap pan { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("pan", Culture); } }
        /// <summary>
        /// Raw bytes, not a Cursor: a Cursor can be built from them by wrapping them in a
        /// MemoryStream and passing that to the Cursor(Stream) constructor.
        /// </summary>
        internal static byte[] pencilCursor { get { return (byte[])ResourceManager.GetObject("pencilCursor", Culture); } }
        internal static System.Drawing.Icon ply { get { return (System.Drawing.Icon)ResourceManager.GetObject("ply", Culture); } }
        internal static System.Drawing.Bitmap recenter { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("recenter", Culture); } }
        internal static System.Drawing.Bitmap redo { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("redo", Culture); } }
        internal static System.Drawing.Bitmap redraw2010 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("redraw2010", Culture); } }
        internal static System.Drawing.Bitmap remove { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("remove", Culture); } }
        /// <summary>
        /// Same byte[] form as pencilCursor; the property does not check the bytes, so a decoding
        /// error shows only where the caller turns them into an object.
        /// </summary>
        internal static byte[] restricted { get { return (byte[])ResourceManager.GetObject("restricted", Culture); } }
        internal static System.Drawing.Bitmap rotate { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("rotate", Culture); } }
        internal static System.Drawing.Bitmap save { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("save", Culture); } }
        internal static System.Drawing.Bitmap select_collar_point { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("select_collar_point", Culture); } }
        /// <summary>
        /// Normal and _depressed images are separate keys; showing a pressed state means reading
        /// the _depressed property, as nothing here switches between them.
        /// </summary>
        internal static System.Drawing.Bitmap select_collar_point_depressed { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("select_collar_point_depressed", Culture); } }
        internal static System.Drawing.Bitmap select_target_point { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("select_target_point", Culture); } }
        internal static System.Drawing.Bitmap select_target_point_depressed { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("select_target_point_depressed", Culture); } }
        internal static System.Drawing.Bitmap shadow { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("shadow", Culture); } }
        internal static System.Drawing.Bitmap show_slice { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("show_slice", Culture); } }
        internal static System.Drawing.Bitmap show_slicer { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("show_slicer", Culture); } }
        internal static System.Drawing.Bitmap show_voxel { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("show_voxel", Culture); } }
        internal static System.Drawing.Bitmap surface { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("surface", Culture); } }
        internal static System.Drawing.Bitmap trash_can { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("trash_can", Culture); } }
        /// <summary>
        /// Cast to Icon, unlike the tree_ entries after it, which are Bitmaps.
        /// </summary>
        internal static System.Drawing.Icon tree_3d { get { return (System.Drawing.Icon)ResourceManager.GetObject("tree_3d", Culture); } }
        internal static System.Drawing.Bitmap tree_agg { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("tree_agg", Culture); } }
        internal static System.Drawing.Bitmap tree_ext { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("tree_ext", Culture); } }
        internal static System.Drawing.Bitmap tree_geodatabase { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("tree_geodatabase", Culture); } }
        internal static System.Drawing.Bitmap tree_gp { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("tree_gp", Culture); } }
        internal static System.Drawing.Bitmap tree_interp { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("tree_interp", Culture); } }
        internal static System.Drawing.Bitmap tree_lyr3d { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("tree_lyr3d", Culture); } }
        internal static System.Drawing.Bitmap tree_sur { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("tree_sur", Culture); } }
        internal static System.Drawing.Bitmap undo { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("undo", Culture); } }
        internal static System.Drawing.Bitmap vectors { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("vectors", Culture); } }
        internal static System.Drawing.Bitmap voxel { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("voxel", Culture); } }
        internal static System.Drawing.Bitmap voxel_litho { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("voxel_litho", Culture); } }
        internal static System.Drawing.Bitmap warning { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("warning", Culture); } }
        internal static System.Drawing.Bitmap wireframe { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("wireframe", Culture); } }
        internal static System.Drawing.Bitmap wireframing_add_segment { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("wireframing_add_segment", Culture); } }
        internal static System.Drawing.Bitmap xy_slicer { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("xy_slicer", Culture); } }
        internal static System.Drawing.Bitmap xz_slicer { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("xz_slicer", Culture); } }
        internal static System.Drawing.Bitmap yz_slicer { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("yz_slicer", Culture); } }
        internal static System.Drawing.Bitmap zoom { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("zoom", Culture); } }
        /// <summary>
        /// A new resx entry becomes reachable from code only once a getter of this form is added
        /// for its key.
        /// </summary>
        internal static System.Drawing.Bitmap zoomfull { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("zoomfull", Culture); } }
    }
}
