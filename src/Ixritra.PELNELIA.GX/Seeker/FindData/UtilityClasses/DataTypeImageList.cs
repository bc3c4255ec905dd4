/*
 * Builds one process-wide ImageList of icons keyed by name and hands out positions within it. The
 * static constructor fills the list once, before any static member is used. It adds fixed status
 * icons first, then one icon per dataset type keyed by that type's enum name. Every index property
 * and method looks its key up with IndexOfKey, so a returned position is valid for DataTypeImages,
 * and a key that was never added yields -1.
 */
using Ixritra.GX.Controls.Helpers;
using System.Windows.Forms;

namespace Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses
{
    [Translation("core", "GX/Seeker")]
    class DataTypeImageList : TranslateClass
    {
        /// <summary>
        /// Only the static constructor writes this, so every index handed out refers to this one
        /// instance.
        /// </summary>
        static ImageList imageList;

        /// <summary>
        /// A control showing the indexes returned below should use this same list, because an index
        /// only has meaning within the list it came from.
        /// </summary>
        public static ImageList DataTypeImages
        {
            get
            {
                return imageList;
            }
        }

        static DataTypeImageList()
        {
            imageList = new ImageList();
            imageList.Images.Add("folder", Properties.Resources.folder);
            imageList.Images.Add("disclaimer.png", Properties.Resources.disclaimer);
            // The eight indicator frames are added back to back, so they sit at consecutive
            // positions 2 through 9, after folder and disclaimer.png.
            // ServerRefreshingImageBaseIndex plus an offset, and GetIndicatorImageIndex, both
            // depend on this run.
            imageList.Images.Add("indicator0", Properties.Resources.indicator0);
            imageList.Images.Add("indicator1", Properties.Resources.indicator1);
            imageList.Images.Add("indicator2", Properties.Resources.indicator2);
            imageList.Images.Add("indicator3", Properties.Resources.indicator3);
            imageList.Images.Add("indicator4", Properties.Resources.indicator4);
            imageList.Images.Add("indicator5", Properties.Resources.indicator5);
            imageList.Images.Add("indicator6", Properties.Resources.indicator6);
            imageList.Images.Add("indicator7", Properties.Resources.indicator7);
            imageList.Images.Add("folder_closed", Properties.Resources.folder_closed);
            imageList.Images.Add("enabled_server", Properties.Resources.enserver);
            imageList.Images.Add("disabled_server", Properties.Resources.disserver);
            imageList.Images.Add("preparation_failed", Properties.Resources.preparation_failed);
            imageList.Images.Add("error", Properties.Resources.error1);
            imageList.Images.Add("refresh", Properties.Resources.refresh);

            // Each dataset icon's key is the enum member's name. GetImageIndex finds it by calling
            // ToString on the same enum value, so renaming a member changes both sides together.
            imageList.Images.Add(Dataset.Dataset.DatasetType.Database.ToString(), Properties.Resources.dap_database);
            imageList.Images.Add(Dataset.Dataset.DatasetType.Document.ToString(), Properties.Resources.dap_document);
            imageList.Images.Add(Dataset.Dataset.DatasetType.Grid.ToString(), Properties.Resources.dap_grid);
            imageList.Images.Add(Dataset.Dataset.DatasetType.Map.ToString(), Properties.Resources.dap_map);
            imageList.Images.Add(Dataset.Dataset.DatasetType.Picture.ToString(), Properties.Resources.dap_picture);
            imageList.Images.Add(Dataset.Dataset.DatasetType.Point.ToString(), Properties.Resources.dap_point);
            imageList.Images.Add(Dataset.Dataset.DatasetType.SPF.ToString(), Properties.Resources.dap_spf);
            imageList.Images.Add(Dataset.Dataset.DatasetType.Voxel.ToString(), Properties.Resources.dap_voxel);
            imageList.Images.Add(Dataset.Dataset.DatasetType.ArcGIS.ToString(), Properties.Resources.dap_layer);
            imageList.Images.Add(Dataset.Dataset.DatasetType.ImageServer.ToString(), Properties.Resources.dap_image_server);
            imageList.Images.Add(Dataset.Dataset.DatasetType.ProjectZip.ToString(), Properties.Resources.dap_project_zip);
            imageList.Images.Add(Dataset.Dataset.DatasetType.Drillhole.ToString(), Properties.Resources.dap_drillhole_project);
            imageList.Images.Add(Dataset.Dataset.DatasetType.VOXI.ToString(), Properties.Resources.dap_voxi);
            imageList.Images.Add(Dataset.Dataset.DatasetType.Geostring.ToString(), Properties.Resources.dap_geostring);
            imageList.Images.Add(Dataset.Dataset.DatasetType.GMSYS3D.ToString(), Properties.Resources.dap_gms3d);

            imageList.Images.Add(Dataset.Dataset.DatasetType.ThreeDV.ToString(), Properties.Resources.dap_3dv);
            imageList.Images.Add(Dataset.Dataset.DatasetType.PDF.ToString(), Properties.Resources.dap_pdf);
            imageList.Images.Add(Dataset.Dataset.DatasetType.Geosurface.ToString(), Properties.Resources.dap_geosurface);
            imageList.Images.Add(Dataset.Dataset.DatasetType.GMSYS2D.ToString(), Properties.Resources.dap_gms2d);
            imageList.Images.Add(Dataset.Dataset.DatasetType.VectorVoxel.ToString(), Properties.Resources.dap_vectorvoxel);
            imageList.Images.Add(Dataset.Dataset.DatasetType.IxritraOffline.ToString(), Properties.Resources.dap_offline);
        }

        public static int RefreshImageIndex
        {
            get
            {
                return imageList.Images.IndexOfKey("refresh");
            }
        }

        public static int FolderOpenIndex
        {
            get
            {
                return imageList.Images.IndexOfKey("folder");
            }
        }

        public static int FolderClosedIndex
        {
            get
            {
                return imageList.Images.IndexOfKey("folder_closed");
            }
        }
        public static int EnabledServerIndex
        {
            get
            {
                return imageList.Images.IndexOfKey("enabled_server");
            }
        }
        public static int DisabledServerIndex
        {
            get
            {
                return imageList.Images.IndexOfKey("disabled_server");
            }
        }

        public static int ServerRefreshingImageBaseIndex
        {
            get
            {
                // This is the first indicator frame. Frame n is at this index plus n, for n from 0
                // to 7, because the frames were added consecutively.
                return imageList.Images.IndexOfKey("indicator0");
            }
        }

        public static int ErrorImageIndex
        {
            get
            {
                return imageList.Images.IndexOfKey("error");
            }
        }

        public static int GetImageIndex(Dataset.Dataset.DatasetType datatype)
        {

            // These types have no icon of their own and borrow one: PictureSection and WMS show
            // the Picture icon, and GridSection shows the Grid icon. Any other type with no key
            // added above gets -1.
            if (datatype == Dataset.Dataset.DatasetType.PictureSection || datatype == Dataset.Dataset.DatasetType.WMS)
            {
                datatype = Dataset.Dataset.DatasetType.Picture;
            }
            else if (datatype == Dataset.Dataset.DatasetType.GridSection)
            {
                datatype = Dataset.Dataset.DatasetType.Grid;
            }

            return imageList.Images.IndexOfKey(datatype.ToString());
        }

        public static int GetIndicatorImageIndex(int indicatorIndex)
        {
            // This wraps a running counter onto the frames. For example, 10 % 8 = 2 gives the key
            // indicator2, so a caller can keep incrementing without checking bounds.
            indicatorIndex = indicatorIndex % IndicatorImageCount;
            return imageList.Images.IndexOfKey(string.Format("indicator{0}", indicatorIndex));
        }

        public static int IndicatorImageCount
        {
            get
            {
                // This must equal the number of indicatorN images the static constructor adds. A
                // larger value would build keys that are not present, and those lookups would
                // return -1.
                return 8;
            }
        }
    }
}
