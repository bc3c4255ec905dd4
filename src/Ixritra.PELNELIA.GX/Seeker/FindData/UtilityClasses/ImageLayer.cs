using System.Collections.Generic;
using Ixritra.DappleSearch.DataStore;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses
{
    /// <summary>
    /// Pairs a server with one of its layers, and builds a name for the layer from the server
    /// location and the layer name.
    /// </summary>
    [Translation("core", "GX/Seeker")]
    public class ImageLayer : TranslateClass
    {
        #region Public Properties
        /// <summary>
        /// Gets or sets the server data.
        /// </summary>
        /// <value>The server data.</value>
        public ServerData ServerData { get; set; }

        /// <summary>
        /// Gets or sets the layer data.
        /// </summary>
        /// <value>The layer data.</value>
        public LayerData LayerData { get; set; }

        /// <summary>
        /// Gets the unique name.
        /// </summary>
        /// <value>The unique name.</value>
        public string UniqueName { get { return string.Format("{0}_{1}", Url.EnsureBeginsWithHTTP(ServerData.Host + ServerData.Path), LayerData.Name); } }
        #endregion

        #region Public Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ImageLayer"/> class.
        /// </summary>
        /// <param name="serverData">Server data.</param>
        /// <param name="layerData">Layer data.</param>
        public ImageLayer(ServerData serverData, LayerData layerData)
        {
            // Both arguments are stored as given, without a null check.
            ServerData = serverData;
            LayerData = layerData;
        }
        #endregion

        #region Private Constructors
        /// <summary>
        /// Prevents a default instance of the <see cref="ImageLayer"/> class from being created.
        /// </summary>
        private ImageLayer()
        { }
        #endregion
    }

    /// <summary>
    /// Orders layers by Title, using string.CompareTo, which compares under the current culture.
    /// </summary>
    [Translation("core", "GX/Seeker")]
    class ImageLayerDataComparer : TranslateClass, IComparer<LayerData>
    {
        #region IComparer<LayerData> Members

        /// <summary>
        /// Compares the specified layer data1.
        /// </summary>
        /// <param name="layerData1">The layer data1.</param>
        /// <param name="layerData2">The layer data2.</param>
        /// <returns></returns>
        public int Compare(LayerData layerData1, LayerData layerData2)
        {
            if (layerData1 != null && layerData2 != null)
            {
                // A null Title on the first layer throws NullReferenceException.
                return layerData1.Title.CompareTo(layerData2.Title);
            }
            else
            {
                return 1;
            }
        }
        #endregion
    }
}
