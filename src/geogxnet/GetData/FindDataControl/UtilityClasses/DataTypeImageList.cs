/*
 * Builds one shared ImageList of data-type icons and maps a data type name plus disclaimer and
 * restriction flags to a position in that list. The static constructor adds 51 images in a fixed
 * order, and a block of private index properties returns the position each image lands at, so the
 * two must change together. Public index properties expose the icons that callers pick directly:
 * folders, servers, disclaimer and error states. GetImageIndex picks one of four variants per data
 * type. Callers assign DataTypeImages to a control and use the returned integers as image indices
 * into it.
 */
using System;
using System.Windows.Forms;

namespace Ixritra.GX.GetData.FindDataControl.UtilityClasses
{
  [Ixritra.GX.Controls.Helpers.TranslationAttribute("core", "GX/Seeker")]
  internal class DataTypeImageList : Ixritra.GX.Controls.Helpers.TranslateClass
  {
    /// <summary>
    /// Single list shared by every caller of DataTypeImages. It is assigned only by the static
    /// constructor, so images added to it through the getter are seen by every user of the class.
    /// </summary>
    private static ImageList imageList;

    /// <summary>
    /// The runtime runs this once, before the first access to any static member, so every index
    /// property and GetImageIndex can assume the list is already filled.
    /// </summary>
    static DataTypeImageList()
    {
      // Each Add appends at the next position, so the first image gets index 0 and the last gets
      // 50. The private index properties below depend on exactly this order, and inserting,
      // removing or reordering a line here shifts every later index.
      imageList = new ImageList();
      // Position 0, returned by FolderOpenIndex. The key names the image for lookups by key, but
      // this class itself only uses numeric positions.
      imageList.Images.Add("folder.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.folder);
      imageList.Images.Add("disclaimer.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.disclaimer);
      // Each data type takes four consecutive slots in the order plain, disclaimer, disclaimer
      // plus restriction, restriction only. A new type should keep this four-slot pattern and get
      // four matching private properties.
      imageList.Images.Add("dap_database.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_database);
      imageList.Images.Add("dap_database_disc.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_database_disc);
      imageList.Images.Add("dap_database_disc_restr.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_database_disc_restr);
      imageList.Images.Add("dap_database_restr.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_database_restr);
      imageList.Images.Add("dap_document.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_document);
      imageList.Images.Add("dap_document_disc.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_document_disc);
      imageList.Images.Add("dap_document_disc_restr.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_document_disc_restr);
      imageList.Images.Add("dap_document_restr.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_document_restr);
      imageList.Images.Add("dap_grid.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_grid);
      imageList.Images.Add("dap_grid_disc.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_grid_disc);
      imageList.Images.Add("dap_grid_disc_restr.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_grid_disc_restr);
      imageList.Images.Add("dap_grid_restr.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_grid_restr);
      imageList.Images.Add("dap_map.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_map);
      imageList.Images.Add("dap_map_disc.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_map_disc);
      imageList.Images.Add("dap_map_disc_restr.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_map_disc_restr);
      imageList.Images.Add("dap_map_restr.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_map_restr);
      imageList.Images.Add("dap_picture.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_picture);
      imageList.Images.Add("dap_picture_disc.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_picture_disc);
      imageList.Images.Add("dap_picture_disc_restr.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_picture_disc_restr);
      imageList.Images.Add("dap_picture_restr.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_picture_restr);
      imageList.Images.Add("dap_point.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_point);
      imageList.Images.Add("dap_point_disc.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_point_disc);
      imageList.Images.Add("dap_point_disc_restr.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_point_disc_restr);
      imageList.Images.Add("dap_point_restr.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_point_restr);
      imageList.Images.Add("dap_spf.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_spf);
      imageList.Images.Add("dap_spf_disc.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_spf_disc);
      imageList.Images.Add("dap_spf_disc_restr.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_spf_disc_restr);
      imageList.Images.Add("dap_spf_restr.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_spf_restr);
      imageList.Images.Add("dap_voxel.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_voxel);
      imageList.Images.Add("dap_voxel_disc.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_voxel_disc);
      imageList.Images.Add("dap_voxel_disc_restr.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_voxel_disc_restr);
      imageList.Images.Add("dap_voxel_restr.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_voxel_restr);
      // Position 34. This entry and the two server icons sit between the voxel group and the
      // ArcGIS group, which is why the ArcGIS indices start at 37.
      imageList.Images.Add("folder_closed.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.folder_closed);
      // The keys here differ from the resource names, so lookups by key must use the key strings
      // as written, not the resource names.
      imageList.Images.Add("enabledserver.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.enserver);
      imageList.Images.Add("disabledserver.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.disserver);
      // ArcGIS group, positions 37 to 40, filled from the layer resources under arcgis keys.
      imageList.Images.Add("dap_arcgis.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_layer);
      imageList.Images.Add("dap_arcgis_disc.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_layer_disc);
      imageList.Images.Add("dap_arcgis_disc_restr.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_layer_disc_restr);
      imageList.Images.Add("dap_arcgis_restr.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_layer_restr);
      // Image server group, positions 41 to 44; ArcIMSImageServiceIndex returns the first of them.
      imageList.Images.Add("dap_image_server.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_image_server);
      imageList.Images.Add("dap_image_server_disc.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_image_server_disc);
      imageList.Images.Add("dap_image_server_disc_restr.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_image_server_disc_restr);
      imageList.Images.Add("dap_image_server_restr.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_image_server_restr);
      // Position 45, returned by PreparationFailedImageIndex. This is the only key with no file
      // extension, so a lookup by key must use it exactly as written.
      imageList.Images.Add("preparation_failed", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.preparation_failed);
      // Position 46, returned by ErrorImageIndex, taken from the error1 resource under an .ico
      // key.
      imageList.Images.Add("error.ico", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.error1);
      // Project zip group, positions 47 to 50, added last; images appended after this line leave
      // every existing index unchanged.
      imageList.Images.Add("dap_project_zip.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_project_zip);
      imageList.Images.Add("dap_project_zip_disc.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_project_zip_disc);
      imageList.Images.Add("dap_project_zip_disc_restr.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_project_zip_disc_restr);
      imageList.Images.Add("dap_project_zip_restr.png", global::Ixritra.GX.GetData.FindDataControl.Properties.Resources.dap_project_zip_restr);
    }


    /// <summary>
    /// Returns the shared list itself, so a control bound to it and the indices from this class
    /// refer to the same images.
    /// </summary>
    public static ImageList DataTypeImages
    {
      get { return imageList; }
    }

    /// <summary>
    /// These private properties hard-code the positions produced by the constructor's Add order.
    /// Each value must equal the number of images added before the matching one; the disclaimer
    /// image is the second Add, so its index is 1.
    /// </summary>
    private static int FOLDER_OPENED_ICON_IMAGE_INDEX
    {
      get { return 0; }
    }
    private static int DISCLAIMER_ICON_IMAGE_INDEX
    {
      get { return 1; }
    }
    private static int DAP_DATABASE_ICON_IMAGE_INDEX
    {
      get { return 2; }
    }
    private static int DAP_DATABASE_DISC_ICON_IMAGE_INDEX
    {
      get { return 3; }
    }
    private static int DAP_DATABASE_DISC_RESTR_ICON_IMAGE_INDEX
    {
      get { return 4; }
    }
    private static int DAP_DATABASE_RESTR_ICON_IMAGE_INDEX
    {
      get { return 5; }
    }
    private static int DAP_DOCUMENT_ICON_IMAGE_INDEX
    {
      get { return 6; }
    }
    private static int DAP_DOCUMENT_DISC_ICON_IMAGE_INDEX
    {
      get { return 7; }
    }
    private static int DAP_DOCUMENT_DISC_RESTR_ICON_IMAGE_INDEX
    {
      get { return 8; }
    }
    private static int DAP_DOCUMENT_RESTR_ICON_IMAGE_INDEX
    {
      get { return 9; }
    }
    private static int DAP_GRID_ICON_IMAGE_INDEX
    {
      get { return 10; }
    }
    private static int DAP_GRID_DISC_ICON_IMAGE_INDEX
    {
      get { return 11; }
    }
    private static int DAP_GRID_DISC_RESTR_ICON_IMAGE_INDEX
    {
      get { return 12; }
    }
    private static int DAP_GRID_RESTR_ICON_IMAGE_INDEX
    {
      get { return 13; }
    }
    private static int DAP_MAP_ICON_IMAGE_INDEX
    {
      get { return 14; }
    }
    private static int DAP_MAP_DISC_ICON_IMAGE_INDEX
    {
      get { return 15; }
    }
    private static int DAP_MAP_DISC_RESTR_ICON_IMAGE_INDEX
    {
      get { return 16; }
    }
    private static int DAP_MAP_RESTR_ICON_IMAGE_INDEX
    {
      get { return 17; }
    }
    private static int DAP_PICTURE_ICON_IMAGE_INDEX
    {
      get { return 18; }
    }
    private static int DAP_PICTURE_DISC_ICON_IMAGE_INDEX
    {
      get { return 19; }
    }
    private static int DAP_PICTURE_DISC_RESTR_ICON_IMAGE_INDEX
    {
      get { return 20; }
    }
    private static int DAP_PICTURE_RESTR_ICON_IMAGE_INDEX
    {
      get { return 21; }
    }
    private static int DAP_POINT_ICON_IMAGE_INDEX
    {
      get { return 22; }
    }
    private static int DAP_POINT_DISC_ICON_IMAGE_INDEX
    {
      get { return 23; }
    }
    private static int DAP_POINT_DISC_RESTR_ICON_IMAGE_INDEX
    {
      get { return 24; }
    }
    private static int DAP_POINT_RESTR_ICON_IMAGE_INDEX
    {
      get { return 25; }
    }
    private static int DAP_SPF_ICON_IMAGE_INDEX
    {
      get { return 26; }
    }
    private static int DAP_SPF_DISC_ICON_IMAGE_INDEX
    {
      get { return 27; }
    }
    private static int DAP_SPF_DISC_RESTR_ICON_IMAGE_INDEX
    {
      get { return 28; }
    }
    private static int DAP_SPF_RESTR_ICON_IMAGE_INDEX
    {
      get { return 29; }
    }
    private static int DAP_VOXEL_ICON_IMAGE_INDEX
    {
      get { return 30; }
    }
    private static int DAP_VOXEL_DISC_ICON_IMAGE_INDEX
    {
      get { return 31; }
    }
    private static int DAP_VOXEL_DISC_RESTR_ICON_IMAGE_INDEX
    {
      get { return 32; }
    }
    private static int DAP_VOXEL_RESTR_ICON_IMAGE_INDEX
    {
      get { return 33; }
    }
    /// <summary>
    /// Jumps to 34 because folder_closed was added after the voxel group, not next to the open
    /// folder at 0.
    /// </summary>
    private static int FOLDER_CLOSED_ICON_IMAGE_INDEX
    {
      get { return 34; }
    }
    /// <summary>
    /// 35 and 36 are the server icons added right after folder_closed.
    /// </summary>
    private static int ENABLED_SERVER_ICON_IMAGE_INDEX
    {
      get { return 35; }
    }
    private static int DISABLED_SERVER_ICON_IMAGE_INDEX
    {
      get { return 36; }
    }
    /// <summary>
    /// ArcGIS follows the same offset pattern as every other group: base for plain, base plus 1 for
    /// disclaimer, plus 2 for disclaimer with restriction, plus 3 for restriction only.
    /// </summary>
    private static int DAP_ARCGIS_ICON_IMAGE_INDEX
    {
      get { return 37; }
    }
    private static int DAP_ARCGIS_DISC_ICON_IMAGE_INDEX
    {
      get { return 38; }
    }
    private static int DAP_ARCGIS_DISC_RESTR_ICON_IMAGE_INDEX
    {
      get { return 39; }
    }
    private static int DAP_ARCGIS_RESTR_ICON_IMAGE_INDEX
    {
      get { return 40; }
    }
    private static int DAP_IMAGE_SERVER_ICON_IMAGE_INDEX
    {
      get { return 41; }
    }
    private static int DAP_IMAGE_SERVER_DISC_ICON_IMAGE_INDEX
    {
      get { return 42; }
    }
    private static int DAP_IMAGE_SERVER_DISC_RESTR_ICON_IMAGE_INDEX
    {
      get { return 43; }
    }
    private static int DAP_IMAGE_SERVER_RESTR_ICON_IMAGE_INDEX
    {
      get { return 44; }
    }
    /// <summary>
    /// 45 and 46 are the standalone error-state icons between the image server group and the
    /// project zip group.
    /// </summary>
    private static int PREPARATION_FAILED_ICON_IMAGE_INDEX
    {
      get { return 45; }
    }
    private static int ERROR_ICON_IMAGE_INDEX
    {
      get { return 46; }
    }
    private static int DAP_PROJECT_ZIP_ICON_IMAGE_INDEX
    {
      get { return 47; }
    }
    private static int DAP_PROJECT_ZIP_DISC_ICON_IMAGE_INDEX
    {
      get { return 48; }
    }
    private static int DAP_PROJECT_ZIP_DISC_RESTR_ICON_IMAGE_INDEX
    {
      get { return 49; }
    }
    private static int DAP_PROJECT_ZIP_RESTR_ICON_IMAGE_INDEX
    {
      get { return 50; }
    }

    /// <summary>
    /// The public properties below give callers fixed icons that do not depend on data type or
    /// flags, each forwarding to one private position.
    /// </summary>
    public static int DisclaimerIndex
    {
      get
      {
        return DISCLAIMER_ICON_IMAGE_INDEX;
      }
    }

    /// <summary>
    /// FolderOpenIndex and FolderClosedIndex return 0 and 34, which are not adjacent because of the
    /// constructor's Add order.
    /// </summary>
    public static int FolderOpenIndex
    {
      get
      {
        return FOLDER_OPENED_ICON_IMAGE_INDEX;
      }
    }

    public static int FolderClosedIndex
    {
      get
      {
        return FOLDER_CLOSED_ICON_IMAGE_INDEX;
      }
    }

    public static int EnabledServerIndex
    {
      get
      {
        return ENABLED_SERVER_ICON_IMAGE_INDEX;
      }
    }

    public static int DisabledServerIndex
    {
      get
      {
        return DISABLED_SERVER_ICON_IMAGE_INDEX;
      }
    }

    /// <summary>
    /// Returns the plain image server icon, 41; no disclaimer or restriction variant is applied
    /// here.
    /// </summary>
    public static int ArcIMSImageServiceIndex
    {
      get
      {
        return DAP_IMAGE_SERVER_ICON_IMAGE_INDEX;
      }
    }

    /// <summary>
    /// Returns 6, the plain document icon, which is also the value GetImageIndex starts from before
    /// the flags and the type are applied.
    /// </summary>
    public static int DefaultImageIndex
    {
      get 
      {
        return DAP_DOCUMENT_ICON_IMAGE_INDEX; 
      }
    }

    public static int PreparationFailedImageIndex
    {
      get
      {
        return PREPARATION_FAILED_ICON_IMAGE_INDEX;
      }
    }

    public static int ErrorImageIndex
    {
      get
      {
        return ERROR_ICON_IMAGE_INDEX;
      }
    }

    /// <summary>
    /// Picks one of four icon variants for a data type: the flags choose the variant and the
    /// lower-cased type name chooses the group. A null datatype throws a NullReferenceException at
    /// the ToLower call, while an unrecognised name keeps the document variant chosen before the
    /// switch. For example, ("Grid", true, false) first sets 7, the document-with-disclaimer icon,
    /// then matches "grid" and ends at 11.
    /// </summary>
    public static int GetImageIndex(string datatype, bool hasDisclaimer, bool hasRestrictions)
    {
      // Starts with the plain document icon, so with no flags and an unknown type the method
      // returns 6.
      int index = DAP_DOCUMENT_ICON_IMAGE_INDEX;
      // Sets the fallback for type names that match no case: disclaimer only gives 7, both flags
      // give 8, restriction only gives 9, and neither leaves 6. For example, ("table", false,
      // true) skips the first two branches, enters the third and returns 9.
      if (hasDisclaimer && !hasRestrictions) { index = DAP_DOCUMENT_DISC_ICON_IMAGE_INDEX; }
      else if (hasDisclaimer && hasRestrictions) { index = DAP_DOCUMENT_DISC_RESTR_ICON_IMAGE_INDEX; }
      else if (!hasDisclaimer)
      {
        // Reached only when hasDisclaimer is false; with no restriction either, index stays at 6.
        if (hasRestrictions) { index = DAP_DOCUMENT_RESTR_ICON_IMAGE_INDEX; }
      }

      // Matches on the lower-cased name, so "Map", "MAP" and "map" all select the same case. Each
      // case overwrites the fallback set above.
      switch (datatype.ToLower())
      {
        // Each case tests all four flag combinations, so exactly one branch runs and the fallback
        // never survives for a recognised type.
        case "arcgis":
          if (!hasDisclaimer && !hasRestrictions)
          {
            index = DAP_ARCGIS_ICON_IMAGE_INDEX;
          }
          else if (hasDisclaimer && !hasRestrictions)
          {
            index = DAP_ARCGIS_DISC_ICON_IMAGE_INDEX;
          }
          else if (hasDisclaimer && hasRestrictions)
          {
            index = DAP_ARCGIS_DISC_RESTR_ICON_IMAGE_INDEX;
          }
          else if (!hasDisclaimer && hasRestrictions)
          {
            index = DAP_ARCGIS_RESTR_ICON_IMAGE_INDEX;
          }
          break;
        case "database":
          if (!hasDisclaimer && !hasRestrictions)
          {
            index = DAP_DATABASE_ICON_IMAGE_INDEX;
          }
          else if (hasDisclaimer && !hasRestrictions)
          {
            index = DAP_DATABASE_DISC_ICON_IMAGE_INDEX;
          }
          else if (hasDisclaimer && hasRestrictions)
          {
            index = DAP_DATABASE_DISC_RESTR_ICON_IMAGE_INDEX;
          }
          else if (!hasDisclaimer && hasRestrictions)
          {
            index = DAP_DATABASE_RESTR_ICON_IMAGE_INDEX;
          }
          break;
        // Gives the same values as the fallback, 6 to 9, so "document" returns the same index as
        // an unknown name with the same flags.
        case "document":
          if (!hasDisclaimer && !hasRestrictions)
          {
            index = DAP_DOCUMENT_ICON_IMAGE_INDEX;
          }
          else if (hasDisclaimer && !hasRestrictions)
          {
            index = DAP_DOCUMENT_DISC_ICON_IMAGE_INDEX;
          }
          else if (hasDisclaimer && hasRestrictions)
          {
            index = DAP_DOCUMENT_DISC_RESTR_ICON_IMAGE_INDEX;
          }
          else if (!hasDisclaimer && hasRestrictions)
          {
            index = DAP_DOCUMENT_RESTR_ICON_IMAGE_INDEX;
          }
          break;
        // "generic" has no icons of its own and shares the map group, positions 14 to 17.
        case "generic":
          if (!hasDisclaimer && !hasRestrictions)
          {
            index = DAP_MAP_ICON_IMAGE_INDEX;
          }
          else if (hasDisclaimer && !hasRestrictions)
          {
            index = DAP_MAP_DISC_ICON_IMAGE_INDEX;
          }
          else if (hasDisclaimer && hasRestrictions)
          {
            index = DAP_MAP_DISC_RESTR_ICON_IMAGE_INDEX;
          }
          else if (!hasDisclaimer && hasRestrictions)
          {
            index = DAP_MAP_RESTR_ICON_IMAGE_INDEX;
          }
          break;
        // Grid group, 10 to 13; with both flags set the result is 12.
        case "grid":
          if (!hasDisclaimer && !hasRestrictions)
          {
            index = DAP_GRID_ICON_IMAGE_INDEX;
          }
          else if (hasDisclaimer && !hasRestrictions)
          {
            index = DAP_GRID_DISC_ICON_IMAGE_INDEX;
          }
          else if (hasDisclaimer && hasRestrictions)
          {
            index = DAP_GRID_DISC_RESTR_ICON_IMAGE_INDEX;
          }
          else if (!hasDisclaimer && hasRestrictions)
          {
            index = DAP_GRID_RESTR_ICON_IMAGE_INDEX;
          }
          break;
        // "gridsection" reuses the grid group, so its icon is the same as the one for "grid".
        case "gridsection":
          if (!hasDisclaimer && !hasRestrictions)
          {
            index = DAP_GRID_ICON_IMAGE_INDEX;
          }
          else if (hasDisclaimer && !hasRestrictions)
          {
            index = DAP_GRID_DISC_ICON_IMAGE_INDEX;
          }
          else if (hasDisclaimer && hasRestrictions)
          {
            index = DAP_GRID_DISC_RESTR_ICON_IMAGE_INDEX;
          }
          else if (!hasDisclaimer && hasRestrictions)
          {
            index = DAP_GRID_RESTR_ICON_IMAGE_INDEX;
          }
          break;
        // "imageserver" uses 41 to 44, the group whose plain icon is also exposed as
        // ArcIMSImageServiceIndex.
        case "imageserver":
          if (!hasDisclaimer && !hasRestrictions)
          {
            index = DAP_IMAGE_SERVER_ICON_IMAGE_INDEX;
          }
          else if (hasDisclaimer && !hasRestrictions)
          {
            index = DAP_IMAGE_SERVER_DISC_ICON_IMAGE_INDEX;
          }
          else if (hasDisclaimer && hasRestrictions)
          {
            index = DAP_IMAGE_SERVER_DISC_RESTR_ICON_IMAGE_INDEX;
          }
          else if (!hasDisclaimer && hasRestrictions)
          {
            index = DAP_IMAGE_SERVER_RESTR_ICON_IMAGE_INDEX;
          }
          break;
        // Same positions as the generic case above, 14 to 17.
        case "map":
          if (!hasDisclaimer && !hasRestrictions)
          {
            index = DAP_MAP_ICON_IMAGE_INDEX;
          }
          else if (hasDisclaimer && !hasRestrictions)
          {
            index = DAP_MAP_DISC_ICON_IMAGE_INDEX;
          }
          else if (hasDisclaimer && hasRestrictions)
          {
            index = DAP_MAP_DISC_RESTR_ICON_IMAGE_INDEX;
          }
          else if (!hasDisclaimer && hasRestrictions)
          {
            index = DAP_MAP_RESTR_ICON_IMAGE_INDEX;
          }
          break;
        case "picture":
          if (!hasDisclaimer && !hasRestrictions)
          {
            index = DAP_PICTURE_ICON_IMAGE_INDEX;
          }
          else if (hasDisclaimer && !hasRestrictions)
          {
            index = DAP_PICTURE_DISC_ICON_IMAGE_INDEX;
          }
          else if (hasDisclaimer && hasRestrictions)
          {
            index = DAP_PICTURE_DISC_RESTR_ICON_IMAGE_INDEX;
          }
          else if (!hasDisclaimer && hasRestrictions)
          {
            index = DAP_PICTURE_RESTR_ICON_IMAGE_INDEX;
          }
          break;
        // "picturesection" reuses the picture group, 18 to 21, as "gridsection" does for grids.
        case "picturesection":
          if (!hasDisclaimer && !hasRestrictions)
          {
            index = DAP_PICTURE_ICON_IMAGE_INDEX;
          }
          else if (hasDisclaimer && !hasRestrictions)
          {
            index = DAP_PICTURE_DISC_ICON_IMAGE_INDEX;
          }
          else if (hasDisclaimer && hasRestrictions)
          {
            index = DAP_PICTURE_DISC_RESTR_ICON_IMAGE_INDEX;
          }
          else if (!hasDisclaimer && hasRestrictions)
          {
            index = DAP_PICTURE_RESTR_ICON_IMAGE_INDEX;
          }
          break;
        case "point":
          if (!hasDisclaimer && !hasRestrictions)
          {
            index = DAP_POINT_ICON_IMAGE_INDEX;
          }
          else if (hasDisclaimer && !hasRestrictions)
          {
            index = DAP_POINT_DISC_ICON_IMAGE_INDEX;
          }
          else if (hasDisclaimer && hasRestrictions)
          {
            index = DAP_POINT_DISC_RESTR_ICON_IMAGE_INDEX;
          }
          else if (!hasDisclaimer && hasRestrictions)
          {
            index = DAP_POINT_RESTR_ICON_IMAGE_INDEX;
          }
          break;
        case "spf":
          if (!hasDisclaimer && !hasRestrictions)
          {
            index = DAP_SPF_ICON_IMAGE_INDEX;
          }
          else if (hasDisclaimer && !hasRestrictions)
          {
            index = DAP_SPF_DISC_ICON_IMAGE_INDEX;
          }
          else if (hasDisclaimer && hasRestrictions)
          {
            index = DAP_SPF_DISC_RESTR_ICON_IMAGE_INDEX;
          }
          else if (!hasDisclaimer && hasRestrictions)
          {
            index = DAP_SPF_RESTR_ICON_IMAGE_INDEX;
          }
          break;
        case "voxel":
          if (!hasDisclaimer && !hasRestrictions)
          {
            index = DAP_VOXEL_ICON_IMAGE_INDEX;
          }
          else if (hasDisclaimer && !hasRestrictions)
          {
            index = DAP_VOXEL_DISC_ICON_IMAGE_INDEX;
          }
          else if (hasDisclaimer && hasRestrictions)
          {
            index = DAP_VOXEL_DISC_RESTR_ICON_IMAGE_INDEX;
          }
          else if (!hasDisclaimer && hasRestrictions)
          {
            index = DAP_VOXEL_RESTR_ICON_IMAGE_INDEX;
          }
          break;
        // Project zip variants, 47 to 50, written in compact form but with the same four-branch
        // logic as the other cases.
        case "projectzip":
          if (!hasDisclaimer && !hasRestrictions) { index = DAP_PROJECT_ZIP_ICON_IMAGE_INDEX; }
          else if (hasDisclaimer && !hasRestrictions) { index = DAP_PROJECT_ZIP_DISC_ICON_IMAGE_INDEX; }
          else if (hasDisclaimer && hasRestrictions) { index = DAP_PROJECT_ZIP_DISC_RESTR_ICON_IMAGE_INDEX; }
          else if (!hasDisclaimer && hasRestrictions) { index = DAP_PROJECT_ZIP_RESTR_ICON_IMAGE_INDEX; }
          break;
      }

      // The result always falls between 2 and 50, inside one of the four-variant groups, and is
      // valid for DataTypeImages as long as the constructor's Add order is unchanged.
      return index;
    }


  }
}
