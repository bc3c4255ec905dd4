using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ixritra.PELNELIA.GX.Classes;
using Ixritra.PELNELIA.GX.DappleGetData;
using Ixritra.PELNELIA.GX.Seeker.DownloadAndOpen;
using Ixritra.PELNELIA.GX.Seeker.Extract;
using static Ixritra.PELNELIA.GX.Seeker.Extract.Options;
using Ixritra.PELNELIA.GX.Seeker.FindData.Dataset;
using Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.DappleGetData;
using DialogResult = System.Windows.Forms.DialogResult;

using CIPJ = GeoEngine.Core.GXNet.CIPJ;
namespace Ixritra.PELNELIA.GX.Seeker.FindDataControl.Extract
{
    using Client = Ixritra.PELNELIA.GX.Seeker.Extract.Options.Client;
   using FileConnectors = Ixritra.GX.DappleGetData.FileConnectors;
   using CPJ = GeoEngine.Core.GXNet.CPJ;
   using Consts = GeoEngine.Core.GXNet.CConstants;
   using HTTP = GeoEngine.Core.GXNet.CHTTP;
   [TranslationAttribute("core", "GX/Seeker")]
   class Download : TranslateClass, IDownloadLink
   {
      #region [Member Variables]
        /// <summary>
        /// 1024 * 1024 * 10 = 10,485,760. IsLargeFile compares EstimatedFileSizeValue against it
        /// with &gt;=.
        /// </summary>
        internal static double LARGE_FILE_SIZE = 1024.0 * 1024.0 * 10; // 10 mb is "Large" file

        /// <summary>
        /// The form which initiated the download process
        /// </summary>
        Form mainForm;

      /// <summary>
        /// BoundingBox of data which is currently displayed on the viewer.  This is used 
        /// to determine the size of the area which the user is wanting to extract data
        /// </summary>
        BoundingBox viewedArea;

      /// <summary>
      /// Possible values which can be returned when querying if a duplicate file has values
      /// </summary>
        internal enum DuplicateFileCheckResult
        {
            /// <summary>
            /// Yes, overwrite the file
            /// </summary>
            Yes,
            /// <summary>
            /// Yes to this file, but do not ask any more
            /// </summary>
            YesAndStopAsking,
            /// <summary>
            /// No, Do not overwrite the file
            /// </summary>
            No,
            /// <summary>
            /// Cancel out of the process
            /// </summary>
            Cancel
        }

        /// <summary>
        /// Possible values which can be returned when attempting to save a single layer
        /// </summary>
        internal enum ExtractSaveResult
        {
            /// <summary>
            /// Layer saved properly, no errors encountered
            /// </summary>
            Extract,
            /// <summary>
            /// Ignore and go to the next layer
            /// </summary>
            Ignore,
            /// <summary>
            /// Cancel download
            /// </summary>
            Cancel
        }

        /// <summary>
        /// The results of downloading the layers
        /// </summary>
        bool m_blLayersDownloaded = true;

        /// <summary>
        /// The list of duplicate file names which should not be downloaded (i.e. need to be skipped)
        /// </summary>
        SortedList<string, string> m_oDownloadDuplicateFileNameSkipList = new SortedList<string, string>();

        #region IDownloadLink Members

      public bool PerformingAutoExtract
      {
         get
         {
            // This class never runs as an auto extract.
            return false;
         }
      }

      public Form GetParentForm()
      {
         return mainForm;
      }

      public void ConfigureDialogForExtraction()
      {
         // Disable the Find window for use while extraction is performed.
         mainForm.Enabled = false;
      }

      public void ConfigureDialogForIdle()
      {
         // Enable the Find diagog and process the error display.
         mainForm.Enabled = true;
      }
      #endregion
      #endregion

        #region auto extract members
        /// <summary>
        /// The download complete delegate, if not null it   will get called after the download has been completed.
        /// </summary>
        public MarkDownloadComplete DownloadCompleteCallBack
        {
            get;
            set;
        }
        #endregion auto extract members

        SortedList<string, Tuple<Dataset, Server, DatasetOptions>> selectedDatasets = new SortedList<string, Tuple<Dataset, Server, DatasetOptions>>();

        /// <summary>
        /// Offline datasets are dropped here, so every loop below sees only online ones. The
        /// caller's keys are kept and used to match skip-list entries.
        /// </summary>
        public Download(Form mainForm, BoundingBox viewedArea, SortedList<string, Tuple<Dataset, Server, DatasetOptions>> datasets)
      {
         this.mainForm = mainForm;
         // Only consider SPFs that aren't offline.  The offline SPFs are handled internally by the DownloadSingleFile method.
         selectedDatasets = new SortedList<string, Tuple<Dataset, Server, DatasetOptions>>(datasets.Where(x => !x.Value.Item1.IsOffline)
                                               .ToDictionary(x => x.Key, x => x.Value));
         this.viewedArea = viewedArea;
      }
      
      /// <summary>
      /// Will check a specific dataset to see if a duplicate filename exists.
      /// For duplicate filenames the user will be prompted for the desired action.
      /// </summary>
      /// <param name="options"></param>
      /// <param name="extension"></param>
      /// <returns></returns>
      private DuplicateFileCheckResult CheckForDuplicateFiles(DatasetOptions options, string extension)
      {
          if (File.Exists(string.Format("{0}{1}", Path.Combine(options.Directory, FileSystem.SanitizeFilename(options.Name)), extension)))
            {
                OverwriteDialog overwriteDialog = new OverwriteDialog(string.Format(_("The file \"{0}\" already exists.  Overwrite?"), string.Format("{0}{1}", options.Name, extension)), mainForm);

                // Ignore on this dialog stands for "yes to all". Any result not listed falls
                // through to Yes, as does a file that does not exist.
                switch (overwriteDialog.ShowDialog())
                {
                    case DialogResult.Yes:
                        return DuplicateFileCheckResult.Yes;

                    case DialogResult.No:
                        return DuplicateFileCheckResult.No;

                    case DialogResult.Ignore:
                        return DuplicateFileCheckResult.YesAndStopAsking;

                    case DialogResult.Cancel:
                        return DuplicateFileCheckResult.Cancel;
                }
            }

            return DuplicateFileCheckResult.Yes;
        }

        /// <summary>
        /// Checks a dataset to see if the size is considered large.
        /// LARGE_FILE_SIZE is our cut off for consider a file large.  This is used when attempting to download a file
        /// not in the window area and warn of its size.
        /// </summary>
        /// <param name="options"></param>
        /// <returns></returns>
        private bool IsLargeFile(DatasetOptions options)
        {
            // No resolution estimate means the size is unknown, and an unknown size is never
            // treated as large.
            if (options.DatasetDownloadResolution == null)
            {
                return false;
            }

            // Uses >=, so a file of exactly LARGE_FILE_SIZE counts as large.
            return (options.DatasetDownloadResolution.EstimatedFileSizeValue >= LARGE_FILE_SIZE);
        }

        /// <summary>
        /// Will prompt the user for duplicate filename checks.  If 'Cancel' is selected it will fail,
        /// otherwise it will return a 'duplicateList' of items which are duplicates to be ingored
        /// during the download process.
        /// </summary>
        /// <returns></returns>
        private bool DoFilenamePrompt()
        {
            // Cleared on each run so skips from an earlier Start do not carry over.
            m_oDownloadDuplicateFileNameSkipList.Clear();

            for (int i = 0; i < selectedDatasets.Count; i++)
            {
                string extension = GetExtension(selectedDatasets.Values[i].Item1, selectedDatasets.Values[i].Item3);

                DuplicateFileCheckResult yesNoIgnoreCancel = CheckForDuplicateFiles(selectedDatasets.Values[i].Item3, extension);

                // "Yes to all" stops checking at once. Later datasets are not checked and none of
                // them join the skip list.
                if (yesNoIgnoreCancel == DuplicateFileCheckResult.YesAndStopAsking)
                {
                    return true;
                }

                if (yesNoIgnoreCancel == DuplicateFileCheckResult.No)
                {
                    m_oDownloadDuplicateFileNameSkipList.Add(selectedDatasets.Keys[i], null);
                }
                else if (yesNoIgnoreCancel == DuplicateFileCheckResult.Cancel)
                {
                    return false;
                }
            }

            return true;
        }
        #region download and extract
        /// <summary>
        /// Does the download process, all list are copied, since we are in a new thread.
        /// </summary>
        public void Start()
      {
          // Stays false on every early return or error; only a completed DoDownload sets it.
          m_blLayersDownloaded = false;

         try
         {
            // Cancel in the overwrite prompt ends the run before any layer is prepared or checked
            // for size.
            if (!DoFilenamePrompt())
            {
               return;
            }
            
            List<Dataset> listOfLayersToDownload = new List<Dataset>();
            List<DatasetDownloadParameters> listOfDatasetParameters = new List<DatasetDownloadParameters>();
            int count = 0;

            // Datasets are handled in SortedList key order, the same order used for the overwrite
            // prompts.
            for (int selectedMapsIndex = 0; selectedMapsIndex < selectedDatasets.Count; selectedMapsIndex++)
            {
               // Skip all duplicates (since the user selected not to overwrite)
               if (m_oDownloadDuplicateFileNameSkipList.ContainsKey(selectedDatasets.Keys[selectedMapsIndex])) continue;

               Dataset dataset = selectedDatasets[selectedDatasets.Keys[selectedMapsIndex]].Item1;

               listOfLayersToDownload.Add(dataset);

               // Get the associated options with the layer.
               DatasetOptions options = selectedDatasets[selectedDatasets.Keys[selectedMapsIndex]].Item3;
               DatasetDownloadParameters parameters;

               // The subclass chosen here must match the casts in Save, where Grid, ImageServer,
               // WMS, Picture and SPF are cast to these types.
               switch (dataset.Type)
               {
                  case Dataset.DatasetType.Grid:
                  case Dataset.DatasetType.GridSection:
                     parameters = new GridDownloadParameters();
                     break;

                  case Dataset.DatasetType.ImageServer:
                  case Dataset.DatasetType.Picture:
                  case Dataset.DatasetType.PictureSection:
                  case Dataset.DatasetType.WMS:
                     parameters = new PictureDownloadParameters();
                     break;

                  case Dataset.DatasetType.SPF:
                     parameters = new SPFDownloadParameters();
                     break;

                  default:
                     parameters = new DatasetDownloadParameters();
                     break;
               }

               if (dataset.Type == Dataset.DatasetType.Picture)
               {
                  parameters.AsDocument = options.AsDocument;
               }

               if (dataset is PersonalDataset)
               {
                  parameters.DownloadSource = DatasetDownloadParameters.SourceOfDownload.PersonalDataset;
               }
               else
               {
                  parameters.DownloadSource = DatasetDownloadParameters.SourceOfDownload.DAPDataset;
               }

               // Save the individual layer data, if any error can be formatted a "return" of __Ignore__ means that we should skip the individual
               // layer and continue to the next one (layer errors are generally served and not crashes)
               ExtractSaveResult saveStatus = Save(dataset, parameters, selectedDatasets[selectedDatasets.Keys[selectedMapsIndex]].Item3);

               // listOfLayersToDownload and listOfDatasetParameters end up holding the same layers
               // in the same order: Extract adds the parameters, and Ignore removes the dataset
               // added above.
               switch (saveStatus)
               {
               case ExtractSaveResult.Cancel:
                  return;

               case ExtractSaveResult.Extract:
                  count++;
                  listOfDatasetParameters.Add(parameters);
                  break;

               case ExtractSaveResult.Ignore:
                  listOfLayersToDownload.Remove(dataset);
                  break;
               }
            }

            // Nothing survived the prompts, so no disclaimer is shown and nothing is downloaded.
            if (count == 0)
            {
               return;
            }

            if (DisplayDisclaimers(listOfLayersToDownload, listOfDatasetParameters))
            {
                m_blLayersDownloaded = DoDownload(listOfDatasetParameters);
            }
         }
         catch (Exception e)
         {
            // Any exception that reaches here, such as a parameter cast failure in Save or a
            // non-web disclaimer error, ends the whole run with this message.
            MessageBox.Show(string.Format(_("An error occurred during download. Exception: {0}"), e.Message), _("Download Error"));
         }
      }

      /// <summary>
      /// Displays the window which disclaims the Downloaded Data
      /// </summary>
      /// <param name="listOfLayersToDownload"></param>
      /// <param name="listOfDatasetParameters"></param>
      /// <returns></returns>
      private bool DisplayDisclaimers(List<Dataset> listOfLayersToDownload, List<DatasetDownloadParameters> listOfDatasetParameters)
      {
         DatasetDisclaimer datasetDisclaimer = null;

         // Only WebException is handled here, and it cancels the whole download. Other exceptions
         // reach Start's catch.
         try
         {
            // This will create a disclaimer form if one exists, if any exception occurs we need
            // to abort creating the window.
            datasetDisclaimer = new DatasetDisclaimer(listOfLayersToDownload, listOfDatasetParameters);
         }
         catch (System.Net.WebException je)
         {
            string errorMessage = _("Could not access disclaimer information for ");
            if (je.Data["dataset"] != null)
            {
               // The message reads "Could not access disclaimer information for data layer
               // <name>:", with the exception message on a new line.
               errorMessage = String.Format(_("{0}data layer {1}"), errorMessage, je.Data["dataset"]);
            }
            else
            {
               errorMessage = String.Format(_("{0}one or more data layers"), errorMessage);
            }

            if (je.Message != null)
            {
               errorMessage = String.Format(_n("{0}:{1}"), errorMessage, Environment.NewLine + je.Message);
            }
            else
            {
               errorMessage = String.Format(_n("{0}."), errorMessage);
            }

            MessageBox.Show(errorMessage, _(@"Extract Layers"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
         }

         datasetDisclaimer.ShowInTaskbar = false;
         // With no disclaimer the download goes ahead without a dialog. Otherwise only OK
         // continues.
         return (datasetDisclaimer.HasDisclaimer ? datasetDisclaimer.ShowDialog(mainForm) == DialogResult.OK : true);
      }

      /// <summary>
      /// This will save a single layer.  Also reads the generic option instead of
      /// the specific option since the generic option should be read by the child anyway.
      /// It adds the individual layer options to the downloadOptions
      /// </summary>
      /// <param name="dataset"></param>
      /// <param name="parameters"></param>
      /// <param name="options"></param>
      /// <returns></returns>
      private ExtractSaveResult Save(Dataset dataset, DatasetDownloadParameters parameters, DatasetOptions options)
      {
         DapDataset dapDataset = dataset as DapDataset;
         ImageDataset imageDataset = dataset as ImageDataset;
         PersonalDataset personalDataset = dataset as PersonalDataset;
         if (imageDataset == null)
         {
            imageDataset = dataset as DappleDataset;
         }

         parameters.Type = dataset.Type;

         if (imageDataset != null)
         {
            parameters.Version = imageDataset.Version;
            parameters.Tokens = imageDataset.Tokens;
            parameters.MapFormat = imageDataset.MapFormat;
         }

         parameters.Title = dataset.Title;
         parameters.Url = dataset.ServerUrl;
         parameters.Id = dataset.ServerId;

         // If the 'Do not window' is selected on a large file, give the user a prompt to ignore the layer from downloading.
         // While we support 'Window' this check happens on all dataset since the Draw Prism command allows the user to still do a non-window download;
         // Because of the prompt and such we should not have to do this check on all of them, however that limit might be based off of implementation
         // or too much extra coding to safeguard against some impossible case.  If the case happens we can move this check to the SHPorImage section.
         if (IsLargeFile(options) && !options.Window)
         {
            // Answering No skips only this layer, before any extent work is done.
            if (MessageBox.Show(
                  string.Format(_("You have selected “Do not Window” and the \"{0}\" dataset is large.\n\nClick Yes to continue and download the entire dataset.\nClick No to skip this dataset."), dataset.Title),
                                                              _("Download Options"), MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
            {
               return ExtractSaveResult.Ignore;
            }
         }

         bool reproject = ShouldWeReproject(dataset, options);

         double minX, minY, maxX, maxY;
         CIPJ projectedCoordinateSystem;

         // Let the user know a bit more about the exception only error that SHOULD occur
         try
         {
            // A failure computing extents skips just this layer, and Start carries on with the
            // next one.
            parameters.DisplayInNewMap =
               CalculateExtractionBoundingBox(dataset, options,
                                              reproject,
                                              out minX, out minY, out maxX, out maxY, out projectedCoordinateSystem);
         }
         catch (Exception e)
         {
            MessageBox.Show(string.Format(_("An error occurred for dataset {1}, download will be skipped. Exception: {0}"), e.Message, dataset.Title),
                                       _("Error Retrieving Data"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            return ExtractSaveResult.Ignore;
         }

         parameters.MinX = minX;
         parameters.MinY = minY;

         parameters.MaxX = maxX;
         parameters.MaxY = maxY;

         string coordinateSystemXml = string.Empty;
         // The system is serialized to XML here and disposed at the end of Save, so the parameters
         // keep only the string.
         projectedCoordinateSystem.IGetXML(ref coordinateSystemXml);
         parameters.CoordinateSystem = coordinateSystemXml;

         // Without map extents the result always opens in a new map. DisplayInNewMap stays false
         // only when the box was clipped to the open map.
         if (!parameters.DisplayInNewMap && !(Configuration.UsingMapExtents))
         {
            // This shouldn't usually happen, there are times when we need to just open the map
            // but we should not hit this case because at some point we should hit the 'reproject'
            // case itself.
            parameters.DisplayInNewMap = true;
         }

         // Special cases, we need to convert or figure out what type of dataset we are downloading
         switch (dataset.Type)
         {
            // These casts depend on Start having created the matching parameter subclass for each
            // type. A mismatch throws InvalidCastException, which Start's catch turns into a
            // message that ends the whole run, not just this layer.
            case Dataset.DatasetType.Grid:
               ((GridDownloadParameters)parameters).DatasetType = Grid.ConvertFromIndex(options.TypeIndex);
               break;

            case Dataset.DatasetType.ImageServer:
            case Dataset.DatasetType.WMS:
               ((PictureDownloadParameters)parameters).DatasetType = Picture.TypeOptions.GeoTIFF;
               break;

            case Dataset.DatasetType.SPF:
               // The SPF format follows the client. OpenMap uses the chosen type index, while
               // ArcMap and MapInfo get a fixed type; any other client leaves DatasetType unset.
               if (Client.Type == Client.ClientType.OpenMap)
               {
                  ((SPFDownloadParameters)parameters).DatasetType = GIS.ConvertFromIndex(options.TypeIndex);
               }
               else if (Client.Type == Client.ClientType.ArcMAP)
               {
                  ((SPFDownloadParameters)parameters).DatasetType = GIS.OMTypeOptions.SHP;
               }
               else if (Client.Type == Client.ClientType.MapInfo)
               {
                  ((SPFDownloadParameters)parameters).DatasetType = GIS.OMTypeOptions.TAB;
               }
               break;

            case Dataset.DatasetType.Picture:
               ((PictureDownloadParameters)parameters).DatasetType = Picture.ConvertFromIndex(options.TypeIndex);
               break;
         }

         // Set FindData section
         parameters.DisplayOption = Options.DownloadOptions.DownloadAndOpen;
         if (options.DownloadOnly)
         {
            parameters.DisplayOption = Options.DownloadOptions.DownloadOnly;
         }

         // Set File section.  We already have some info from the Template/'Advanced' tab of the setup, this
         // now gives us options based off of the selection of a dataset, IE OriginalResolution, AsDocument for PDFs, and OpenAs;
         parameters.AsDocument = options.AsDocument;
         // 0 is passed when OriginalResolution is set, in place of the chosen resolution.
         parameters.Resolution = options.OriginalResolution ? 0 : options.Resolution;

         if (dataset.Type == Dataset.DatasetType.ImageServer ||
             dataset.Type == Dataset.DatasetType.WMS)
         {
            parameters.Height = options.Height;
            parameters.Width = options.Width;
         }

         if (dapDataset != null)
         {
            parameters.MetadataStyleSheet = dapDataset.Stylesheet;
         }

         // Determine file name.
         string baseFilename = Path.Combine(options.Directory, FileSystem.SanitizeFilename(options.Name));
         // Personal datasets keep their own FileName; Directory and Name from the options are not
         // used for them.
         if (personalDataset != null)
         {
            // This is the case when the download file type is personal PDF file.
            parameters.Filename = personalDataset.FileName;
         }
         else
         {
            string extension = string.Empty;

            extension = GetExtension(dataset, options);
            // An empty extension leaves the bare sanitized name.
            parameters.Filename = string.Format("{0}{1}", baseFilename, extension);
         }
         if (projectedCoordinateSystem != null)
         {
            projectedCoordinateSystem.Dispose();
            projectedCoordinateSystem = null;
         }
         return ExtractSaveResult.Extract;
      }

      /// <summary>
      /// Used by both the overwrite check and Save, so the checked and written names share one
      /// extension rule. Types not listed, and those in the first group, get no extension.
      /// </summary>
      private string GetExtension(Dataset dataset, DatasetOptions options)
      {
         string extension;

         switch (dataset.Type)
         {
            case Dataset.DatasetType.ArcGIS:
            case Dataset.DatasetType.Drillhole:
            case Dataset.DatasetType.NoData:
            case Dataset.DatasetType.Dapple:
            case Dataset.DatasetType.VOXI:
            case Dataset.DatasetType.GMSYS3D:
               extension = String.Empty;
               break;

            case Dataset.DatasetType.Database:
               extension = ".gdb";
               break;

            // All the DAP documents are explicitly handled here
            case Dataset.DatasetType.Document:
            case Dataset.DatasetType.Generic:
            case Dataset.DatasetType.ProjectZip:
            case Dataset.DatasetType.ThreeDV:
            case Dataset.DatasetType.Geostring:
            case Dataset.DatasetType.PDF:
            case Dataset.DatasetType.Geosurface:
            case Dataset.DatasetType.GMSYS2D:
            case Dataset.DatasetType.VectorVoxel:
               // These types must be DapDataset instances; the cast throws otherwise.
               DocumentProperties documentProperties = ((DapDataset) dataset).DocumentProperties();
               extension = String.Format(".{0}", documentProperties.Extension);
               break;

            case Dataset.DatasetType.GridSection:
               extension = ".grd";
               break;

            case Dataset.DatasetType.Grid:
               // TypeIndex has to be a valid index into TypeOptionExtension.
               extension = Grid.TypeOptionExtension[options.TypeIndex];
               break;

            case Dataset.DatasetType.Map:
               extension = ".map";
               break;

            case Dataset.DatasetType.ImageServer:
            case Dataset.DatasetType.WMS:
               extension = ".tif";
               break;

            case Dataset.DatasetType.Picture:
               // Pictures saved as documents are zipped, whatever TypeIndex says.
               if (options.AsDocument)
               {
                  extension = ".zip";
               }
               else
               {
                  switch (Options.Picture.ConvertFromIndex(options.TypeIndex))
                  {
                     case Options.Picture.TypeOptions.ECW: extension = ".ecw"; break;
                     case Options.Picture.TypeOptions.GeoTIFF: extension = ".tif"; break;
                     default: extension = String.Empty; break;
                  }
               }
               break;

            case Dataset.DatasetType.PictureSection:
               extension = ".tif";
               break;

            case Dataset.DatasetType.Point:
               // The Point extension depends on the client; any client other than these three gets
               // none.
               extension = (Client.Type == Client.ClientType.OpenMap ?
                           ".gdb" :
                           (Client.Type == Client.ClientType.ArcMAP ? ".shp" : (Client.Type == Client.ClientType.MapInfo ? ".tab" : String.Empty)));
               break;

            case Dataset.DatasetType.SPF:
               switch (Options.GIS.ConvertFromIndex(options.TypeIndex))
               {
                  case Options.GIS.OMTypeOptions.SHP: extension = String.Empty; break;
                  case Options.GIS.OMTypeOptions.TAB: extension = ".tab"; break;
                  default: extension = String.Empty; break;
               }
               break;

            case Dataset.DatasetType.Voxel:
               extension = ".ixritra_voxel";
               break;

            default:
               extension = String.Empty;
               break;
         }

         return extension;
      }

      /// <summary>
      /// Determines some initial extents depending on window size and user settings.  Will build projections and clip them to openmap extents.
      /// This is a fairly long function to just go QC and make sure certain requirements are met.   More so than expected.  This function is small compared to other code
      /// but we should consider breaking it into smaller parts.  I don't see a strong benefit of the current implementation, however we could split it out in different ways
      /// </summary>
      /// <param name="dataset"></param>
      /// <param name="options"></param>
      /// <param name="reproject"></param>
      /// <param name="dProjMinX"></param>
      /// <param name="dProjMinY"></param>
      /// <param name="dProjMaxX"></param>
      /// <param name="dProjMaxY"></param>
      /// <param name="projCoordinateSystem"></param>
      /// <returns></returns>
      private bool CalculateExtractionBoundingBox(Dataset dataset, DatasetOptions options,
        bool reproject, out double dProjMinX, out double dProjMinY, out double dProjMaxX, out double dProjMaxY, out CIPJ projCoordinateSystem)
      {
         // True means the layer opens in a new map; Save stores this in DisplayInNewMap.
         bool returnValue = false;
         bool exceptionSet = false;

         DapDataset dapDataset = dataset as DapDataset;
         if (dapDataset != null)
         {
            // Loads the dataset properties by showing a wait form when downloading from the server.  This
            // does nothing on MapInfo/ArcMap download as the dataset is already loaded
            dapDataset.LoadProperties();
         }

         // Default the values out to the dataset, and try to continue from there.  Could run into some issues
         // when various things come along, but this should behave properly in most cases.  Note that instead of catching a thrown exception
         // we should just update all datasets to be valid

         // Update for logic testing
         // Note that this could return null, and is protected only by consumer needing non-null value.
         dProjMaxX = dataset.NativeMaxX;
         dProjMaxY = dataset.NativeMaxY;
         dProjMinX = dataset.NativeMinX;
         dProjMinY = dataset.NativeMinY;
         // projCoordinateSystem starts as the dataset's own system. Later branches dispose and
         // replace it, and the caller owns the one left at return.
         projCoordinateSystem = dataset.Create_CoordinateSystem_CIPJ();

         CIPJ currentDatasetCoordinateSystem = null;
         CPJ forwardProjection = null;
         CPJ fromDatasetOutCoordinateSystem = null;
         CPJ toDataCoordinateSystemFromOpenMapCoordinateSystem = null;
         var datasetCoordinateSystem = dataset.Create_CoordinateSystem_CIPJ();
         var openMapCoordinateSystem = Configuration.Create_OpenMapCoordinateSystem_CIPJ();

         try
         {
            currentDatasetCoordinateSystem = CIPJ.Create();
            currentDatasetCoordinateSystem.MakeWGS84();
            forwardProjection = CPJ.CreateIPJ(datasetCoordinateSystem, currentDatasetCoordinateSystem);
            forwardProjection.ProjectBoundingRectangle(ref dProjMinX, ref dProjMinY, ref dProjMaxX, ref dProjMaxY);
            // Native extents are first taken to WGS84, so viewedArea has to be in WGS84 for this
            // min/max clipping to mean anything. Any rDUMMY corner means the projection failed,
            // and the native extents are kept. Example: a dataset at X -120 to -100 and a view at
            // X -115 to -110 give -115 to -110.
            if (options.Window && dProjMinX != Consts.rDUMMY && dProjMinY != Consts.rDUMMY &&
               dProjMaxX != Consts.rDUMMY && dProjMaxY != Consts.rDUMMY)
            {
               dProjMaxX = Math.Min(viewedArea.MaxX, dProjMaxX);
               dProjMinX = Math.Max(viewedArea.MinX, dProjMinX);

               dProjMaxY = Math.Min(viewedArea.MaxY, dProjMaxY);
               dProjMinY = Math.Max(viewedArea.MinY, dProjMinY);

               // The clipped WGS84 box goes either into the open map's system or back into the
               // dataset's own, and projCoordinateSystem is swapped to match, so the box and the
               // system returned with it agree. If this projection yields rDUMMY, the fallback
               // below restores native extents.
               if (reproject)
               {
                  toDataCoordinateSystemFromOpenMapCoordinateSystem = CPJ.CreateIPJ(currentDatasetCoordinateSystem, openMapCoordinateSystem);
                  toDataCoordinateSystemFromOpenMapCoordinateSystem.ProjectBoundingRectangle(ref dProjMinX, ref dProjMinY, ref dProjMaxX, ref dProjMaxY);

                  // NOTE: This case is depending on the dataset exceptions properly counting setting "reproject" to false.
                  // otherwise we do not set the projCoordinateSystem to openMap, and then use that as the datasets coordinate
                  // system, which is wrong information (could crash download depending on how far off it is)
                  if (dProjMinX != Consts.rDUMMY && dProjMinY != Consts.rDUMMY && dProjMaxX != Consts.rDUMMY && dProjMaxY != Consts.rDUMMY)
                  {
                     // The previous system is disposed before it is replaced, because the caller
                     // disposes only the one finally returned.
                     if (projCoordinateSystem != null)
                     {
                        projCoordinateSystem.Dispose();
                        projCoordinateSystem = null;
                     }
                     projCoordinateSystem = Configuration.Create_OpenMapCoordinateSystem_CIPJ();
                  }
                  else
                  {
                     exceptionSet = true;
                  }
               }
               else
               {
                  fromDatasetOutCoordinateSystem = CPJ.CreateIPJ(currentDatasetCoordinateSystem, datasetCoordinateSystem);
                  fromDatasetOutCoordinateSystem.ProjectBoundingRectangle(ref dProjMinX, ref dProjMinY, ref dProjMaxX, ref dProjMaxY);

                  if (dProjMinX != Consts.rDUMMY && dProjMinY != Consts.rDUMMY && dProjMaxX != Consts.rDUMMY && dProjMaxY != Consts.rDUMMY)
                  {
                     if (projCoordinateSystem != null)
                     {
                        projCoordinateSystem.Dispose();
                        projCoordinateSystem = null;
                     }
                     projCoordinateSystem = dataset.Create_CoordinateSystem_CIPJ();
                  }
                  else
                  {
                     exceptionSet = true;
                  }
               }
            }
            else
            {
               exceptionSet = true; // Do not do the window check below, since we are not doing anything
            }
         }
         finally
         {
            // Every projection object built here is disposed even when a projection throws.
            // projCoordinateSystem is not disposed, because it is handed to the caller and Save
            // disposes it.
            if (fromDatasetOutCoordinateSystem != null)
            {
               fromDatasetOutCoordinateSystem.Dispose();
               fromDatasetOutCoordinateSystem = null;
            }
            if (toDataCoordinateSystemFromOpenMapCoordinateSystem != null)
            {
               toDataCoordinateSystemFromOpenMapCoordinateSystem.Dispose();
               toDataCoordinateSystemFromOpenMapCoordinateSystem = null;
            }
            if (forwardProjection != null)
            {
               forwardProjection.Dispose();
               forwardProjection = null;
            }
            if (currentDatasetCoordinateSystem != null)
            {
               currentDatasetCoordinateSystem.Dispose();
               currentDatasetCoordinateSystem = null;
            }
            if (datasetCoordinateSystem != null)
            {
               datasetCoordinateSystem.Dispose();
               datasetCoordinateSystem = null;
            }
            if (openMapCoordinateSystem != null)
            {
               openMapCoordinateSystem.Dispose();
               openMapCoordinateSystem = null;
            }
         }


         // Clipping to the open map runs only when windowing succeeded. exceptionSet is a flag
         // meaning "use native extents", not a thrown exception. A false from IntersectMap keeps
         // the windowed box and makes the result true, so the layer opens in a new map.
         if (!exceptionSet && Configuration.UsingMapExtents)
         {
            // Intersect extents
            returnValue = !IntersectMap(ref dProjMinX, ref dProjMinY, ref dProjMaxX, ref dProjMaxY, projCoordinateSystem);
         }

         // Any failed step, an unwindowed download, or a box left empty or inverted by clipping
         // falls back to the full native extents in the dataset's own coordinate system, and the
         // layer opens in a new map. For example, a dataset spanning X -120 to -100 viewed at X
         // -90 to -80 clips to min -90 and max -100, so the whole dataset is downloaded.
         if (exceptionSet || dProjMaxX <= dProjMinX || dProjMaxY <= dProjMinY)
         {
            // Defaults
            dProjMaxX = dataset.NativeMaxX;
            dProjMaxY = dataset.NativeMaxY;
            dProjMinX = dataset.NativeMinX;
            dProjMinY = dataset.NativeMinY;
            if (projCoordinateSystem != null)
            {
               projCoordinateSystem.Dispose();
               projCoordinateSystem = null;
            }
            projCoordinateSystem = dataset.Create_CoordinateSystem_CIPJ();
            returnValue = true;
         }

         return returnValue;
      }

      private static bool ShouldWeReproject(Dataset dataset, DatasetOptions options)
      {
         bool reproject = options.Reproject;
         // NOTE: If we are processing a DappleGridDataset, and a MapServer/ImageServer, then we do not have any
         // of the projection info.  This is a bit dangerous as we will just use Dataset.NativeLimits() which gives
         // us just the dataset limits, and doesn't do a reproject check.
         if (reproject && dataset.HasDifferentCoordinateSystemOrientationThenOpenMap)
         {
            reproject = false;
         }

         // NOTE: Don't DO this on not ArcMap, since we support reprojecting on OpenMap if the 'HasDifferentDatumThanOpenMap' is true
         // This is ONLY true when the 3019 parameter is set to true for ArcGIS.   Which must happen in the RECON layer (software engine)
         if (Client.Type == Client.ClientType.ArcMAP)
         {
            if (reproject && dataset.IsRaster && dataset.HasDifferentDatumThanOpenMap)
            {
               reproject = false;
            }
         }

         return reproject;
      }

      /// <summary>
      /// Clips a box given in coordinateSystem to the open map extents by projecting it into the
      /// open map system, clamping, and projecting back. The ref arguments change only when true is
      /// returned; an empty intersection or an rDUMMY corner leaves them as they were. Example:
      /// data at X 0 to 100 against a map at X 50 to 200 gives 50 to 100.
      /// </summary>
      protected bool IntersectMap(ref double dMinX, ref double dMinY, ref double dMaxX, ref double dMaxY, CIPJ coordinateSystem)
      {
         double dDataMinX = dMinX;
         double dDataMinY = dMinY;
         double dDataMaxX = dMaxX;
         double dDataMaxY = dMaxY;
         CPJ oCPJ = null;
         CPJ oOpenMapCPJ = null;
         try
         {
            oCPJ = CPJ.CreateIPJ(coordinateSystem, Configuration.Create_OpenMapCoordinateSystem_CIPJ());
            oCPJ.ProjectBoundingRectangle(ref dDataMinX, ref dDataMinY, ref dDataMaxX, ref dDataMaxY);
            if (dDataMinX != Consts.rDUMMY && dDataMinY != Consts.rDUMMY && dDataMaxX != Consts.rDUMMY && dDataMaxY != Consts.rDUMMY)
            {
               dDataMaxX = Math.Min(Configuration.OpenMapMaxX, dDataMaxX);
               dDataMinX = Math.Max(Configuration.OpenMapMinX, dDataMinX);

               dDataMaxY = Math.Min(Configuration.OpenMapMaxY, dDataMaxY);
               dDataMinY = Math.Max(Configuration.OpenMapMinY, dDataMinY);

               // Only a strictly inverted box counts as empty here. A zero-width box goes on, and
               // the caller's <= check then resets it to native extents.
               if (dDataMaxX < dDataMinX || dDataMaxY < dDataMinY)
               {
                  // No points intersect, empty box.  
               }
               else
               {
                  oOpenMapCPJ = CPJ.CreateIPJ(Configuration.Create_OpenMapCoordinateSystem_CIPJ(), coordinateSystem);
                  oOpenMapCPJ.ProjectBoundingRectangle(ref dDataMinX, ref dDataMinY, ref dDataMaxX, ref dDataMaxY);
                  if (dDataMinX != Consts.rDUMMY && dDataMinY != Consts.rDUMMY && dDataMaxX != Consts.rDUMMY && dDataMaxY != Consts.rDUMMY)
                  {
                     dMinX = dDataMinX;
                     dMaxX = dDataMaxX;

                     dMinY = dDataMinY;
                     dMaxY = dDataMaxY;

                     return true;
                  }
               }
            }
         }
         finally
         {
            if (oOpenMapCPJ != null)
            {
               oOpenMapCPJ.Dispose();
               oOpenMapCPJ = null;
            }
            if (oCPJ != null)
            {
               oCPJ.Dispose();
               oCPJ = null;
            }
         }
         return false;
      }
      #endregion

      /// <summary>
      /// Start the Ixritra services to download the selected dataset.
      /// </summary>
      /// <param name="listOfDatasetParameters">List of dataset download parameters.</param>
      private bool DoDownload(List<DatasetDownloadParameters> listOfDatasetParameters)
      {
         // Save the current time out, we need to do a long running process and want to restore properly.
         int oldTimeOut = HTTP.DEFAULT_STREAM_TIMEOUT_SECONDS;
         try
         {
            // MapInfo new errors caching.  Do not remove, depends on MapInfo's internal caching
            // and this class is called from only one place.
            if (Configuration.bIsMapInfo())
            {
               // Clears the list of files to display in MapInfo so that when an extract of a new window area is done the previous extract layers
               // are not opened.
               FileConnectors.ListOfFilesToDisplayInMapInfo.Clear();
            }

            // This is a static field, so every HTTP stream reads 900 seconds (15 minutes) until it
            // is restored below.
            HTTP.DEFAULT_STREAM_TIMEOUT_SECONDS = 900;
            DappleRequestDownloadData ddr = new DappleRequestDownloadData(this, listOfDatasetParameters, Client.Type);
            ddr.MapArea = new BoundingBox(
                                  Configuration.OpenMapMaxX,
                                  Configuration.OpenMapMaxY,
                                  Configuration.OpenMapMaxZ,
                                  Configuration.OpenMapMinX,
                                  Configuration.OpenMapMinY,
                                  Configuration.OpenMapMinZ);
            ddr.MapCoordinateSystem = Configuration.Create_OpenMapCoordinateSystem_CIPJ();
            if (DownloadCompleteCallBack != null)
            {
                ddr.downloadCompleteCallBack = DownloadCompleteCallBack; // This is a delegate, could be null
            }
            ddr.Process();
            // Errors collected during Process are shown together. MapInfo's form is closed only
            // when there were none.
            if (!string.IsNullOrEmpty(FileConnectors.ErrorHandling.ListOfErrorsString))
            {
               MessageBox.Show(FileConnectors.ErrorHandling.ListOfErrorsString, _("Error Retrieving Data"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (Configuration.bIsMapInfo())
            {
               mainForm.Close();
            } 
         }
         catch (Exception e)
         {
            MessageBox.Show(string.Format(_("An error occurred while attempting to retrieve your datasets. Exception: {0}"), e.Message),
                                                    _("Error Retrieving Data"), MessageBoxButtons.OK, MessageBoxIcon.Error);
         }
         // This runs after the catch, so the old timeout is restored both after a normal finish
         // and after a caught exception.
         HTTP.DEFAULT_STREAM_TIMEOUT_SECONDS = oldTimeOut;
         // Returns true on every path, including after a caught error.
         return true;
      }
   }
}
