using System.Collections.Generic;
using Acquire.Direct.AcqDirectDefinitions;
using Acquire.Direct.Data;
using Acquire.Direct.Marshaling;

namespace Acquire.Direct.Settings {

    /// <summary>
    /// A container class to describe a grid
    /// </summary>
    public class GridDefinition : IGridDefinition {
        /// <summary>
        /// Allows the grid name to be set / retrieved
        /// </summary>
        public string GridName { get; set; }

        /// <summary>
        /// Allows the grid description to be set / retrieved
        /// </summary>
        public string Description { get; set; }

        private string type = null;

        /// <summary>
        /// Allows the type of grid to be retrieved
        /// </summary>
        public string Type {
            get { return this.type; }
            // The internal setter keeps the type read-only outside this assembly; SetData fills it
            // from the service structure.
            internal set { this.type = value; }
        }

        private string units = null;

        /// <summary>
        /// Allows the units of the grid to be retrieved
        /// </summary>
        public string Units {
            get { return this.units; }
            internal set { this.units = value; }
        }

        private string datum = null;

        /// <summary>
        /// Allows the datum to be retrieved
        /// </summary>
        public string Datum {
            get { return this.datum; }
            internal set { this.datum = value; }
        }

        private string ellipsoid = null;

        /// <summary>
        /// Allows the local ellipsoid to be retrieved
        /// </summary>
        public string Ellipsoid {
            get { return this.ellipsoid; }
        }

        /// <summary>
        /// Starts as an empty array so that Params enumerates nothing, rather than returning null,
        /// before SetData runs.
        /// </summary>
        protected string[] Parameters = new string[0];

        /// <summary>
        /// Enumerates the parameters of the projection
        /// </summary>
        public IEnumerable<string> Params {
            get { return this.Parameters; }
        }

        private string projectionMethod = null;

        /// <summary>
        /// The projection method of the grid
        /// </summary>
        public string ProjectionMethod {
            get { return this.projectionMethod; }
            internal set { this.projectionMethod = value; }
        }

        private string projectionType = null;

        /// <summary>
        /// Allows the projection type to be retrieved
        /// </summary>
        public string ProjectionType {
            get { return this.projectionType; }
            internal set { this.projectionType = value; }
        }

        /// <summary>
        /// The minimum coordinate of the grid
        /// </summary>
        public ICoordinate Minimum { get; set; }

        /// <summary>
        /// The maximum coordinate of the grid
        /// </summary>
        public ICoordinate Maximum { get; set; }

        internal string LocalDatumTransform { get; set; }
        

        /// <summary>
        /// Allows the grid definition to be accessed
        /// </summary>
        internal AcqGridDefinition AcqDirectGrid {
            get {
                // Each read builds a new AcqGridDefinition, so changes made to the returned object
                // do not flow back into this instance.
                AcqGridDefinition result = new AcqGridDefinition()
                {
                    Datum = this.Datum,
                    Description = this.Description,
                    Elipsoid = this.Ellipsoid,
                    GridName = this.GridName,
                    GridType = this.Type,
                    ProjectionMethod = this.ProjectionMethod,
                    ProjectionType = this.ProjectionType,
                    Units = this.Units
                };

                // A missing extent leaves the matching X/Y/Z fields unassigned. East, North and RL
                // map to X, Y and Z respectively.
                if (this.Maximum != null) {
                    result.XMax = TypesMapping.AcqNumericValue(this.Maximum.East);
                    result.YMax = TypesMapping.AcqNumericValue(this.Maximum.North);
                    result.ZMax = TypesMapping.AcqNumericValue(this.Maximum.RL);
                }

                if (this.Minimum != null) {
                    result.XMin = TypesMapping.AcqNumericValue(this.Minimum.East);
                    result.YMin = TypesMapping.AcqNumericValue(this.Minimum.North);
                    result.ZMin = TypesMapping.AcqNumericValue(this.Minimum.RL);
                }

                return result;
            }
        }

        /// <summary>
        /// Allows the grid definition to be set
        /// </summary>
        /// <param name="acqGrid"></param>
        internal void SetData(AcqGridDefinition acqGrid) {
            this.GridName = acqGrid.GridName;
            this.Description = acqGrid.Description;
            this.Type = acqGrid.GridType;
            this.Units = acqGrid.Units;
            this.Datum = acqGrid.Datum;
            // Ellipsoid has no setter, so SetData writes its backing field directly; this is the
            // only place in this class that assigns it.
            this.ellipsoid = acqGrid.Elipsoid;
            this.ProjectionMethod = acqGrid.ProjectionMethod;
            this.ProjectionType = acqGrid.ProjectionType;
            // SetData always replaces both extents with new Coordinate objects, so after it runs
            // Minimum and Maximum are never null and AcqDirectGrid always copies them back.
            this.Minimum = new Coordinate(acqGrid.XMin, acqGrid.YMin, acqGrid.ZMin);
            this.Maximum = new Coordinate(acqGrid.XMax, acqGrid.YMax, acqGrid.ZMax);
            // NumParams tells the marshaler how many strings to read from Params. The result
            // replaces the whole array rather than merging with the previous one.
            this.Parameters = MarshalAcquireData.MarshalStringArray((uint)acqGrid.NumParams, acqGrid.Params);
        }
    }
}
