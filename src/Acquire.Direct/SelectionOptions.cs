using System.IO;
using Acquire.Direct.AcqDirectDefinitions;
using Acquire.Direct.Marshaling;
using Acquire.Direct.Settings;
using System.Collections.Generic;

namespace Acquire.Direct
{
    /// <summary>
    /// Container class for holding various selection criteria used by the API.
    /// </summary>
    internal class SelectionOptions:ISelectionOptions
    {
        /// <summary>
        /// Container class for holding the database connection information,
        /// contains the location, username, databasename, and the databasetype.
        /// </summary>
        private ConnectionDetails connection;

        /// <summary>
        /// Container class that holds various field names for field identifiers
        /// such as East, North and so forth.
        /// </summary>
        private FieldNamesDefinitions fieldNames;

        /// <summary>
        /// Container class holding spatial query settings such as out of project
        /// drillholes, and coordinate systems.
        /// </summary>
        private CoordinateSettings coordinates;

        /// <summary>
        /// Container class holding criteria for holes selection from the database.
        /// </summary>
        private PageSettings collar;

        /// <summary>
        /// Container class holding criteria for assay interval selection from the database.
        /// </summary>
        private AssaySettings[] assay;

        /// <summary>
        /// Container class holding criteria for survey interval selection from the database.
        /// </summary>
        private SurveySettings survey;

        /// <summary>
        /// Container class holding criteria for geology interval selection from the database.
        /// </summary>
        private GeologySettings[] geology;


        /// <summary>
        /// Container class holding criteria for Geophysics stream selection from the database.
        /// </summary>
        private GeophysicsStreamSettings[] geophysics;

        /// <summary>
        /// Container class holding options for aggregating the data.
        /// </summary>
        private CombineSettings combineOptions;

        /// <summary>
        /// Container class holding spatial settings.
        /// </summary>
        private SpatialSettings spatialOptions;

        /// <summary>
        /// Constructor SelectionOptions
        /// </summary>
        public SelectionOptions()
        {
            this.connection = new ConnectionDetails();
            this.fieldNames = new FieldNamesDefinitions();
            this.coordinates = new CoordinateSettings();
            this.collar = new PageSettings();
            // Empty arrays rather than null let the getters and LogData iterate and check Length
            // without null checks.
            this.assay = new AssaySettings[0];
            this.survey = new SurveySettings();
            this.geology = new GeologySettings[0];
            this.geophysics = new GeophysicsStreamSettings[0];
            this.combineOptions = new CombineSettings();
            this.spatialOptions = new SpatialSettings();
        }

        /// <summary>
        /// Constructor SelectionOptions
        /// </summary>
        /// <param name="connection">
        /// The database connection.
        /// </param>
        /// <param name="acqSettings">
        /// Pointer to an AcqParamStruct4.
        /// </param>
        /// <param name="acqParams">
        /// Pointer to an AcqParamStruct3.
        /// </param>
        internal SelectionOptions(SybeViaConnection connection, AcqParamStruct4 acqSettings, AcqParamStruct3 acqParams, AcqGeophysParam acqGeophysicsOptions)
            : this()
        {
            this.connection.SetData(acqParams);
            this.fieldNames.SetData(acqParams);
            this.coordinates.SetData(acqParams);

            this.collar.SetCollarData(connection, acqParams);
            // With no assay selections, assay stays the empty array set by this().
            if (acqSettings.NumAssaySelections > 0)
            {
                // An index of -1 is passed for every selection kind here, and the element position
                // is supplied separately by the marshaling method.
                MarshalAcquireData.MarshalPtrToStructureArray<AssaySettings, AcqAssaySelection>(-1, connection, (uint)acqSettings.NumAssaySelections, acqSettings.Assays, out this.assay);
            }
            this.survey.SetData(connection, acqParams, acqSettings);

            if (acqParams.NumGeologySelections != 0)
            {
                MarshalAcquireData.MarshalPtrToStructureArray<GeologySettings, AcqGeolSelection>(-1, connection, acqParams.NumGeologySelections, acqParams.GeologySelections, out this.geology);
            }

            // acqGeophysicsOptions may be null, which leaves geophysics as the empty array.
            if (acqGeophysicsOptions != null)
            {
                MarshalAcquireData.MarshalPtrToStructureArray<GeophysicsStreamSettings, AcqGeophysStream>(-1, connection, (uint)acqGeophysicsOptions.NumStreams, acqGeophysicsOptions.pStrm, out this.geophysics);
            }

            this.combineOptions.SetData(acqParams.CombineOptions, acqSettings.CombineOptions);
        }

        /// <summary>
        /// Gets the connection to the database
        /// </summary>
        public IConnectionDetails Connection
        {
            get { return this.connection; }
        }

        /// <summary>
        /// Gets the FieldNames holder class.
        /// </summary>
        public IFieldNamesDefinitions FieldNames
        {
            get { return this.fieldNames; }
        }

        /// <summary>
        /// Gets the coordinates holder class.
        /// </summary>
        public ICoordinateSettings Coordinates
        {
            get { return this.coordinates; }
        }

        /// <summary>
        /// Gets the spatial options
        /// </summary>
        public ISpatialSettings SpatialSelection
        {
            get { return this.spatialOptions; }
        }
        /// <summary>
        /// Gets the collar holder class.
        /// </summary>
        public IPageSettings Collar
        {
            get { return this.collar; }
        }

        /// <summary>
        /// Gets the assay holder pointer.
        /// </summary>
        public IPageSettings Assay
        {
            // Only the first assay selection is exposed here; all of them are available through
            // AssaySettings.
            get { return assay.Length > 0 ? this.assay[0] : null; }
        }

        /// <summary>
        /// Gets the survey holder class.
        /// </summary>
        public ISurveySettings Survey
        {
            get { return this.survey; }
        }

        /// <summary>
        /// Gets the geology holder class.
        /// </summary>
        public IEnumerable<IGeologySettings> Geology
        {
            get { return this.geology; }
        }

        /// <summary>
        /// Gets the geophysics holder class.
        /// </summary>
        public IEnumerable<IGeophysicsStreamSettings> Geophysics
        {
            get { return this.geophysics; }
        }

        /// <summary>
        /// Gets the combine options.
        /// </summary>
        public ICombineSettings CombineOptions
        {
            get { return this.combineOptions; }
        }

        /// <summary>
        /// Gets the assay selections
        /// </summary>
        internal IEnumerable<IAssaySettings> AssaySettings
        {
            get
            {
                return assay;
            }
        }

        /// <summary>
        /// Add the data from the various holder objects 
        /// into an AcqParamStruct3.  
        /// </summary>
        /// <returns>
        /// Pointer to the AcqParamStruct4.
        /// </returns>
        internal AcqParamStruct4 AcqDirectOptions
        {
            get
            {
                AcqParamStruct4 acqSettings = new AcqParamStruct4();
                // acqParams is filled by the holders and then copied into unmanaged memory at the
                // end, so every GetData call must come before AllocatePointerToStructure.
                AcqParamStruct3 acqParams = new AcqParamStruct3();

                this.connection.GetData(acqParams);
                this.fieldNames.GetData(acqParams);
                this.coordinates.GetData(acqParams);
                this.collar.GetCollarData(acqParams);
                
                // MarshalArray allocates unmanaged memory for each selection and for the pointer
                // block; the caller owns these allocations along with acqSettings.Params.
                acqSettings.Assays = MarshalAcquireData.MarshalArray<AssaySettings, AcqAssaySelection>(this.assay, out acqSettings.NumAssaySelections);
                this.survey.GetData(acqParams, acqSettings);

                acqParams.GeologySelections = MarshalAcquireData.MarshalArray<GeologySettings, AcqGeolSelection>(this.geology, out acqParams.NumGeologySelections);
                acqParams.CombineOptions = new AcqCombineOptions();
                acqSettings.CombineOptions = new AcqCombineOptionsExt();
                // Both combine structures are created first because GetData fills them in place
                // rather than returning new ones.
                this.combineOptions.GetData(acqParams.CombineOptions, acqSettings.CombineOptions);

                // StructureToPtr copies acqParams here, so changes made to acqParams after this
                // line do not reach the native side.
                acqSettings.Params = MarshalAcquireData.AllocatePointerToStructure(acqParams);
                
                return acqSettings;
            }
        }

        /// <summary>
        /// Internal method to get the structure filled out with the spatial settings of the SelectionOptions object
        /// </summary>
        /// <returns></returns>
        internal AcqSpatialSettings AcqDirectSpatialSettings
        {
            get 
            {
                AcqSpatialSettings settings = new AcqSpatialSettings();
                this.spatialOptions.GetData(settings);
                return settings; 
            }
        }

        /// <summary>
        /// Get the geophysics portion of the interface
        /// </summary>
        internal AcqGeophysParam AcqDirectGeophysicsParams
        {
            get
            {
                AcqGeophysParam p = new AcqGeophysParam();
                uint numElements;
                // Each read of this property allocates a new set of unmanaged stream structures.
                p.pStrm = MarshalAcquireData.MarshalArray<GeophysicsStreamSettings, AcqGeophysStream>(geophysics, out numElements);
                // NumStreams is an int, so the uint count is cast down and matches the value
                // written by MarshalArray.
                p.NumStreams = (int)numElements;
                return p;
            }
        }

        /// <summary>
        /// Method to log the data stored in this instance to a stream writer.
        /// </summary>
        /// <param name="writer">
        /// The open StreamWriter.
        /// </param>
        public void LogData(StreamWriter writer)
        {
            this.connection.LogData(writer);
            this.fieldNames.LogData(writer);
            this.coordinates.LogData(writer);
            writer.WriteLine("\nCollar settings");
            this.collar.LogData(writer);
            // Only the first assay selection is logged, which matches what the Assay property
            // exposes.
            if (this.assay.Length > 0)
            {
                writer.WriteLine("\nAssay settings");
                this.assay[0].LogData(writer);
            }
            this.survey.LogData(writer);
            foreach (GeologySettings g in this.Geology)
            {
                g.LogData(writer);
            }
            foreach (GeophysicsStreamSettings g in this.geophysics)
            {
                g.LogData(writer);
            }
            this.combineOptions.LogData(writer);
        }
    }
}
