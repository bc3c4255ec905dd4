namespace Ixritra.MetaDataEditor.Properties
{
    /// <summary>
    /// The images of the editor's pages, from Resources.resx, under the names the pages' designer code uses.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("Ixritra.MetaDataEditor.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap required { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("required"); } }
    }
}
