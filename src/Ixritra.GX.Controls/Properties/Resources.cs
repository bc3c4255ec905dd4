/*
 * Exposes the assembly's embedded resources as typed static properties, each looked up by name
 * through one shared ResourceManager that is created on first use. Every getter passes the Culture
 * value to the lookup, so setting Culture changes which localized copy later reads return. The
 * properties cache no objects, so each read asks the manager again.
 */
namespace Ixritra.GX.Controls.Properties
{
    /// <summary>
    /// The images and cursors of the controls, from Resources.resx.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Stays null until ResourceManager is first read; after that, every property lookup reuses
        /// this instance.
        /// </summary>
        private static System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Null by default, which makes ResourceManager.GetObject use the current UI culture of the
        /// calling thread.
        /// </summary>
        private static System.Globalization.CultureInfo resourceCulture;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The base name must match the namespace-qualified name of the embedded resources
                // file in this assembly; if it does not match, lookups throw
                // MissingManifestResourceException.
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("Ixritra.GX.Controls.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            // Setting this affects only lookups made afterwards; values that were already returned
            // do not change.
            set { resourceCulture = value; }
        }

        /// <summary>
        /// Each getter casts the stored object to its declared type: a name that is not present
        /// yields null, and an entry of another type throws InvalidCastException.
        /// </summary>
        internal static System.Drawing.Bitmap BrowserBack { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("BrowserBack", resourceCulture); } }
        internal static System.Drawing.Bitmap BrowserForward { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("BrowserForward", resourceCulture); } }
        internal static System.Drawing.Bitmap BrowserUp { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("BrowserUp", resourceCulture); } }
        internal static System.Drawing.Bitmap BrowserView { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("BrowserView", resourceCulture); } }
        internal static System.Drawing.Bitmap autohide { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("autohide", resourceCulture); } }
        internal static System.Drawing.Bitmap dock { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("dock", resourceCulture); } }
        internal static System.Drawing.Bitmap down { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("down", resourceCulture); } }
        internal static System.Drawing.Bitmap downcenter { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("downcenter", resourceCulture); } }
        internal static System.Drawing.Bitmap geofont { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("geofont", resourceCulture); } }
        internal static System.Drawing.Bitmap move_left { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("move_left", resourceCulture); } }
        internal static System.Drawing.Bitmap move_right { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("move_right", resourceCulture); } }
        internal static System.Drawing.Bitmap moveall_left { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("moveall_left", resourceCulture); } }
        internal static System.Drawing.Bitmap moveall_right { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("moveall_right", resourceCulture); } }
        internal static System.Drawing.Bitmap refresh { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("refresh", resourceCulture); } }
        internal static System.Drawing.Bitmap trackbutton { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("trackbutton", resourceCulture); } }
        internal static System.Drawing.Bitmap trackleft { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("trackleft", resourceCulture); } }
        internal static System.Drawing.Bitmap trackmiddle { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("trackmiddle", resourceCulture); } }
        internal static System.Drawing.Bitmap trackright { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("trackright", resourceCulture); } }
        internal static System.Drawing.Bitmap truefont { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("truefont", resourceCulture); } }
        internal static System.Drawing.Bitmap up { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("up", resourceCulture); } }
        internal static System.Drawing.Bitmap upcenter { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("upcenter", resourceCulture); } }
        /// <summary>
        /// These four entries are read as raw byte arrays rather than images; the caller must turn
        /// the bytes into something usable.
        /// </summary>
        internal static byte[] left { get { return (byte[])ResourceManager.GetObject("left", resourceCulture); } }
        internal static byte[] right { get { return (byte[])ResourceManager.GetObject("right", resourceCulture); } }
        internal static byte[] min { get { return (byte[])ResourceManager.GetObject("min", resourceCulture); } }
        internal static byte[] max { get { return (byte[])ResourceManager.GetObject("max", resourceCulture); } }
    }
}
