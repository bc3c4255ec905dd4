// Ixritra.GX.Properties.Resources: the images of geogxnet's dialogs, from Resources.resx (blank
// placeholders: the originals do not ship). Written in the form of a generated resource class.
namespace Ixritra.GX.Properties
{
    internal partial class Resources
    {
        /// <summary>
        /// Null until ResourceManager is first read, then kept for the rest of the process.
        /// </summary>
        private static System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Null unless Culture is set; it is passed to every GetObject call, and a null culture
        /// lets the ResourceManager use the current UI culture.
        /// </summary>
        private static System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// The manager is built from the base name "Ixritra.GX.Properties.Resources" in this
        /// assembly, so each name looked up below must match an entry of that embedded resource
        /// set.
        /// </summary>
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The null check means the manager is built once; later reads return the same
                // instance.
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("Ixritra.GX.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// Setting this changes the culture that every image property below uses, from its next
        /// read on.
        /// </summary>
        internal static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// Each property looks its entry up by name on every read and casts the result. A name
        /// missing from the resource set gives null, and an entry of another type makes the cast
        /// throw InvalidCastException.
        /// </summary>
        internal static System.Drawing.Bitmap _10powerx { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_10powerx", resourceCulture); } }
        internal static System.Drawing.Bitmap _3D_delete { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_3D_delete", resourceCulture); } }
        internal static System.Drawing.Bitmap calculator2 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("calculator2", resourceCulture); } }
        internal static System.Drawing.Bitmap commonAddLarge { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("commonAddLarge", resourceCulture); } }
        internal static System.Drawing.Bitmap disclaimer32 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("disclaimer32", resourceCulture); } }
        internal static System.Drawing.Bitmap downcenter { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("downcenter", resourceCulture); } }
        internal static System.Drawing.Bitmap e { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("e", resourceCulture); } }
        internal static System.Drawing.Bitmap epowerx { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("epowerx", resourceCulture); } }
        internal static System.Drawing.Bitmap folder_open_24x24 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("folder_open_24x24", resourceCulture); } }
        internal static System.Drawing.Bitmap GettingStarted_Close { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("GettingStarted_Close", resourceCulture); } }
        internal static System.Drawing.Bitmap GettingStarted_CloseHover { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("GettingStarted_CloseHover", resourceCulture); } }
        internal static System.Drawing.Bitmap Green_check_16X16 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Green_check_16X16", resourceCulture); } }
        internal static System.Drawing.Bitmap Ixritra_Project_24x24 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Ixritra_Project_24x24", resourceCulture); } }
        internal static System.Drawing.Bitmap Ixritra_project_24x24_open { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Ixritra_project_24x24_open", resourceCulture); } }
        internal static System.Drawing.Bitmap loading { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("loading", resourceCulture); } }
        internal static System.Drawing.Bitmap log10 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("log10", resourceCulture); } }
        internal static System.Drawing.Bitmap loge { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("loge", resourceCulture); } }
        internal static System.Drawing.Bitmap metadata32 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("metadata32", resourceCulture); } }
        internal static System.Drawing.Bitmap pi { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("pi", resourceCulture); } }
        internal static System.Drawing.Bitmap red_cross { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("red_cross", resourceCulture); } }
        internal static System.Drawing.Bitmap restriction32 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("restriction32", resourceCulture); } }
        internal static System.Drawing.Bitmap sqrt { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("sqrt", resourceCulture); } }
        internal static System.Drawing.Bitmap StateChecked16 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("StateChecked16", resourceCulture); } }
        internal static System.Drawing.Bitmap StateUnchecked16 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("StateUnchecked16", resourceCulture); } }
        internal static System.Drawing.Bitmap upcenter { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("upcenter", resourceCulture); } }
        internal static System.Drawing.Bitmap xpowery { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("xpowery", resourceCulture); } }
        /// <summary>
        /// Unlike the entries above, this one is cast to Icon, so its resource entry must hold an
        /// icon, not a bitmap.
        /// </summary>
        internal static System.Drawing.Icon ixritra { get { return (System.Drawing.Icon)ResourceManager.GetObject("ixritra", resourceCulture); } }
    }
}
