using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Acquire.Direct.Settings
{
    using Data;
    using Acquire.Direct.AggregateData;

    /// <summary>
    /// Public modes; SelectPolygonTable has no matching value in AcqOperationMode, and the
    /// numbering does not line up with the native enum.
    /// </summary>
    public enum OperationMode
    {
        SelectDrillholes,
        SelectPoints,
        SelectDrillholesSilent,
        SelectPointsSilent,
        SelectPolygonTable
    };

    /// <summary>
    /// Disposable connection; typical order is Connect, then a selection through the dialog, a
    /// loaded file or FullParametersData, then GetDataFromAcquire, then GetData for each index
    /// below CountAvailable.
    /// </summary>
    public interface ISybeViaConnection : IDisposable
    {
        /// <summary>
        /// When called, errors are suppressed and not reported to the user.
        /// Use the call back event Error to capture the errors.
        /// Only used when SybeVia is used in a bespoke application that does not support errors reporting.
        /// </summary>
        bool IsSilent { get; set; }
        /// <summary>
        /// The supported mode for this connection instance.
        /// </summary>
        OperationMode Mode { get; }
        /// <summary>
        /// True, if the data load was successful.  False (the default), if the connection to the ODBC failed or the selection in the
        /// saved file was empty.
        /// </summary>
        bool WasDataLoaded { get; }
        /// <summary>
        /// Indicates whether the connection page is shown. Setting to false will inform the API that connection object
        /// is available for custimization before the ODBC connection is attempted.
        /// </summary>
        bool ShowConnectionPage { get; set; }
        /// <summary>
        /// Indicates whether geophysics is used.  Default is set to false.
        /// </summary>
        bool IsGeophysicsEnabled { get; set; }
        /// <summary>
        /// Indicates whether to use multiple multiple assay selection.  Default if set to false.
        /// Assay point sample multiple gather is stored in SampleID.Index 0 being the main sample unless overridden with option.
        /// </summary>
        bool IsMutlipleAssaySelectionEnabled { get; set; }
        /// <summary>
        /// Gets the parameters of the previously selection or the new parameters set by the user using the SetSelectionOptions.
        /// This is the least intrusive way of using SybeVia.  No other configuration parameter is required.
        /// </summary>
        IParamData FullParametersData { get; set; }
        /// <summary>
        /// Provides access to the values of this selection.  Note: The selected values will not be changed by make changes to 
        /// the selection options unless ApplySelectionParameters is called.
        /// </summary>
        ISelectionOptions Options { get; }
        /// <summary>
        /// Provides access to the values of this selection.  Note: The selected values will not be changed by make changes to 
        /// the selection options unless ApplySelectionParameters is called.
        /// </summary>
        ISelectionOptionsEx OptionsEx { get; }
        /// <summary>
        /// Definition of the available grids an the selected grids.  The operation mode needs to be SelecrDrillholes.
        /// </summary>
        IGridDefinitionExt DestinationGridDefinition { get; }
        /// <summary>
        /// Definition of available grids before spatial filtering is applied.  The operation mode needs to be SelecrDrillholes.
        /// </summary>
        IGridDefinitionExt GeometryGridDefinition { get; set; }
        /// <summary>
        /// The number of selected points or drillholes. The operation mode needs to be SelecrDrillholes or SelectPoints.
        /// </summary>
        int CountAvailable { get; }

        /// <summary>
        /// Open the ODBC connection.
        /// </summary>
        /// <returns>True if connection was successful.</returns>
        bool Connect();
        /// <summary>
        /// Load and set selection filters from a saved file. There is no invocation of any UI. The file is read into the connection parameters.
        /// </summary>
        /// <param name="fileName">Full path file name and extension of a valid saved selection file.</param>
        void LoadAndSetParams(string fileName);
        /// <summary>
        /// Load a saved selection file.  There is no invocation of UI of any kind.
        /// Use the returned parameters to define the selection for the FullParametersData property. No selection is performed.
        /// </summary>
        /// <param name="fileName">Full path file name and extension of a valid saved selection file.</param>
        /// <returns>The parameters to use with the FullParametersData property.</returns>
        IParamData LoadParams(string fileName);
        /// <summary>
        /// Take the current setting to use for data access.  
        /// </summary>
        void ApplySelectionOptions();
        /// <summary>
        /// Save a selection file.
        /// </summary>
        /// <param name="paramData">A selection obtained from FullParametersData or by LoadParams.</param>
        /// <param name="fileName">Full path and filename and extension for the .spf selection file.</param>
        /// <returns>true/false indicating whether the save succeeded</returns>
        bool SaveParams(IParamData paramData, string fileName);
        /// <summary>
        /// Ensure that the next invocation of the data selection user form, or ShowSelectDataUI called ==>
        /// clear all previous selection settings. Does not affect selection.FullParamData because it will 
        /// ensure a new selection specification is built.
        /// </summary>
        void ResetSelection();
        /// <summary>
        /// Apply coordinate transformations for the destination grid coordiantes obtained by Acquire.  Primarily 
        /// this method is designed to set the current transformations for use by AcquireForge, but this method can be
        /// used in SybeVia to apply coordinate system selection transformation.
        /// </summary>
        /// <param name="gridType">Coordinate system type ie. GDA2020 MGAZONE 50.</param>
        /// <param name="datum">Datum transformation to use for selection.  ie, Use 1994 Australian Coordinates or "NULL".</param>
        /// <param name="transform">Datum transformation to use for selection.  ie. "GDA_1994_To_GDA2020_2" or "NULL".</param>
        /// <param name="projection">Projection transformation to use for selection.  ie. "Transverse_Mercator" or "NULL".</param>
        void ApplyDestinationCoordinateSystem(string gridType, string datum, string transform, string projection);
        /// <summary>
        /// Apply coordinate transformations for the limiting geometry grid coordinates obtained by Acquire.  Primarily 
        /// this method is designed to set the current transformations for use by AcquireForge, but this method can be
        /// used in SybeVia to apply coordinate system selection transformation.
        /// </summary>
        /// <param name="gridType">Coordinate system type ie. GDA2020 MGAZONE 50.</param>
        /// <param name="datum">Datum transformation to use for selection.  ie, Use 1994 Australian Coordinates or "NULL".</param>
        /// <param name="transform">Datum transformation to use for selection.  ie. "GDA_1994_To_GDA2020_2" or "NULL".</param>
        /// <param name="projection">Projection transformation to use for selection.  ie. "Transverse_Mercator" or "NULL".</param>
        void ApplyLimitGeometryCoordinateSystem(string gridType, string datum, string transform, string projection);
        /// <summary>
        /// Exposes Acquires's Data selection UI. This is a modal UI interface.
        /// Read SelectionOptions property to obtain parameter settings.
        /// </summary>
        /// <returns>Presents DialogResult.Cancel if the user chooses to cancel any data selection,
        /// otherwise a valid selection or new selection will return DialogResult.OK</returns>
        DialogResult ShowSelectionDialog();
        /// <summary>
        /// Gets the data based on the OperationMode either selecting drillholes or points. Use the index argument
        /// with the CountAvailable property to loop through the selected data available.  This method must be 
        /// called before accessing any data.
        /// </summary>
        /// <returns>True if the data retrieval was successful. False otherwise.</returns>
        bool GetDataFromAcquire();
        /// <summary>
        /// Server timestamp
        /// </summary>
        /// <returns>The current server time.</returns>
        DateTime GetServerTime();
        /// <summary>
        /// Gets the data changed since the timestamp argument.  There are two events that needs to be added with 
        /// this method invocation - LogonProcessed, Commit
        /// </summary>
        /// <param name="timeChange">Last time stamp to query for the changes.</param>
        /// <returns>True if operation was successful.</returns>
        bool GetModifiedDataFromAcquire(DateTime timeChange);

        /// <summary>
        /// Objects reported as deleted, returned alongside the changes from
        /// GetModifiedDataFromAcquire.
        /// </summary>
        IEnumerable<IObjectID> GetDeletedObjects();

        /// <summary>
        /// Index runs from 0 to CountAvailable - 1, and GetDataFromAcquire must be called first.
        /// </summary>
        IAcquireData GetData(int index);

        /// <summary>
        /// Same indexing as GetData, with assay arrays added.
        /// </summary>
        IAcquireDataEx GetDataEx(int index);

        /// <summary>
        /// Results for the aggregate operation modes.
        /// </summary>
        IAggregates GetAggregateData();
        /// <summary>
        /// Returns the list of available errors that occured during the last call of the GetDataFromAcquire or
        /// GetModifiedDataFromAcquire.
        /// </summary>
        /// <returns>The list of messages.</returns>
        IEnumerable<string> GetErrors();

        /// <summary>
        /// Sets the file that errors are written to, which matters most when IsSilent suppresses
        /// user reporting.
        /// </summary>
        void SetErrorFileName(string fileName);

        void SetOutputPath(string path);

        /// <summary>
        /// Forces the user to choose a destination grid in the selection UI.
        /// </summary>
        void ForceDestinationGridSelection(bool force);

        void ForceEsriDestinationGridSelection(bool force);
    }
}
