using System.Diagnostics.CodeAnalysis;
using Ixritra.DappleSearch.DataStore;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.GetData.FindDataControl.UtilityClasses
{
    [TranslationAttribute("core", "GX/Seeker")]
    public class ImageLayer : TranslateClass
    {
        /// <summary>
        /// Gets or Sets server of the dataset
        /// </summary>
        public ServerData ServerData
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets layer or dataset information
        /// </summary>
        public LayerData LayerData
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the unique name of the dataset consisting of its server Url and layer name
        /// </summary>
        public string UniqueName
        {
            get
            {
                return string.Format("{0}_{1}", Url.EnsureBeginsWithHTTP(ServerData.Host + ServerData.Path), LayerData.Name);
            }
        }

        /// <summary>
        /// Both values are stored as given; neither is checked for null here, though UniqueName
        /// needs both.
        /// </summary>
        public ImageLayer(ServerData serverData, LayerData layerData)
        {
            ServerData = serverData;
            LayerData = layerData;
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        private ImageLayer() { }

    }
}
