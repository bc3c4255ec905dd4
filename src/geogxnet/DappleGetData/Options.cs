/*
 * Groups the option sets for a data-download tool as enums nested inside translatable classes, one
 * class per kind of target: client application, document, GIS files, ArcGIS, grid, section grid,
 * picture, section picture and image server. Each wrapper carries the same translation attribute,
 * so its members are looked up under the same "core" and "GX/DappleGetData" keys. The enums hold
 * no logic of their own.
 */
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.DappleGetData
{
    [TranslationAttribute("core", "GX/DappleGetData")]
    public class Options : TranslateClass
    {
        [TranslationAttribute("core", "GX/DappleGetData")]
        public class Client : TranslateClass
        {
            public enum ClientType
            {
                OasisMontaj,
                ArcMAP,
                MapInfo,
                /// <summary>
                /// None takes the implicit value 3, so adding a client before it would shift its
                /// number; new members belong after it if stored values must stay stable.
                /// </summary>
                None
            }
        }

        [TranslationAttribute("core", "GX/DappleGetData")]
        public class Document : TranslateClass
        {
            public enum DownloadOptions
            {
                DownloadAndOpen,
                DownloadOnly
            }
        }

        [TranslationAttribute("core", "GX/DappleGetData")]
        public class GIS : TranslateClass
        {
            public enum ArcDownloadOptions
            {
                SaveAsSHP
            }

            public enum MIDownloadOptions
            {
                SaveAsTAB
            }

            /// <summary>
            /// Unlike the single-member Arc and MapInfo sets, this set mixes importing into a map
            /// with saving as SHP or TAB, alone or followed by an import; members take the implicit
            /// values 0 to 4 in declared order.
            /// </summary>
            public enum OMDownloadOptions
            {
                ImportIntoMap,
                SaveAsSHPImportIntoMap,
                SaveAsTABImportIntoMap,
                SaveAsSHP,
                SaveAsTAB
            }
        }

        [TranslationAttribute("core", "GX/DappleGetData")]
        public class ArcGIS : TranslateClass
        {
            public enum DownloadOptions
            {
                DownloadAndOpen,        
                DownloadOnly
            }
        }

        #region Grid
        [TranslationAttribute("core", "GX/DappleGetData")]
        public class Grid : TranslateClass
        {      
            /// <summary>
            /// DoNotDisplay is 2 here but 1 in the other DisplayOptions sets, so values from
            /// different sets must not be compared or cast across.
            /// </summary>
            public enum DisplayOptions
            {
                ShadedColourImage,
                ColourImage,
                DoNotDisplay
            }
        }
        #endregion Grid

        #region Section Grid
        [TranslationAttribute("core", "GX/DappleGetData")]
        public class SectionGrid : TranslateClass
        {      
            public enum DisplayOptions
            {
                DownloadAndDisplay,                
                DoNotDisplay
            }
        }
        #endregion Section Grid

        #region Picture
        [TranslationAttribute("core", "GX/DappleGetData")]
        public class Picture : TranslateClass
        {         
            public enum DisplayOptions
            {
                DownloadAndDisplay,                 
                DoNotDisplay
            }

            /// <summary>
            /// These members carry explicit, non-sequential values rather than positions, so
            /// reordering them changes nothing, and a cast from an int gives a named member only
            /// for 4, 5, 7 or 9.
            /// </summary>
            public enum DownloadOptions
            {
                PNG = 7,
                ECW = 5,
                GeoTIFF = 9,
                Original = 4
            }
        }
        #endregion Picture

        #region Section Picture
        [TranslationAttribute("core", "GX/DappleGetData")]
        public class SectionPicture : TranslateClass
        {
            public enum DisplayOptions
            {
                DownloadAndDisplay,
                DoNotDisplay
            }
        }

        #endregion Section Picture


        #region ImageServer
        [TranslationAttribute("core", "GX/DappleGetData")]
        public class ImageServer : TranslateClass
        {
            public enum DisplayOptions
            {
                DownloadAndDisplay,
                DoNotDisplay
            }
        }
        #endregion ImageServer
    }
}
