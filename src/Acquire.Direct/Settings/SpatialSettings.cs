/*
 * Keeps the spatial filtering choices of a selection: destination grid, coordinate range, selected
 * coordinate sets, limiting geometry file and the geometry filter operations. SetData fills the
 * fields from the native spatial block, and GetData writes them back into one, allocating
 * unmanaged memory for the grid, the range and both arrays through MarshalAcquireData. The dataSet
 * flag records whether anything has been assigned, either by that load or by a few of the public
 * setters.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Acquire.Direct.AcqDirectDefinitions;
using Acquire.Direct.Marshaling;

namespace Acquire.Direct.Settings
{
    public class SpatialSettings : ISpatialSettings
    {
        /// <summary>
        /// Becomes true on SetData and on the DestinationGrid, CoordinateRange and GeometryFile
        /// setters; the other setters and AddGeometrySelection leave it unchanged. WasDataSet
        /// reports it.
        /// </summary>
        private bool dataSet = false;

        private GridDefinition destinationGrid = new GridDefinition();
        private bool usingAutoRankingGrids = true;
        private bool limitingByGeometry = false;
        private bool includingGeometrySelection = false;
        private GridCoordinateSets[] selectedGrids = new GridCoordinateSets[0];
        private CoordinateRange coordinateRange = new CoordinateRange();
        private string geometryFileName = null;
        private GeometryType geometryType = GeometryType.Surface;
        private string geometryGridName = null;
        private GeometryOperation[] geometryOperations = new GeometryOperation[0];

        public SpatialSettings()
        {
            UseGridAutoRank = true;
        }
        #region ISpatialSettings Members

        public IGridDefinition DestinationGrid
        {
            get
            {
                return destinationGrid;
            }
            // The as cast keeps only GridDefinition instances; any other IGridDefinition
            // implementation is stored as null.
            set
            {
                destinationGrid = value as GridDefinition;
                dataSet = true;
            }
        }

        public bool UseGridAutoRank
        {
            get => usingAutoRankingGrids;
            set => usingAutoRankingGrids = value;
        }

        public bool LimitByGeometry
        {
            get => limitingByGeometry;
            set => limitingByGeometry = value;
        }

        public bool IncludeGeometrySelection
        {
            get => includingGeometrySelection;
            set => includingGeometrySelection = value;
        }

        public IEnumerable<IGridCoordinateSets> SelectedCoordinateSets
        {
            get
            {
                return selectedGrids;
            }
        }

        public ICoordinateRange CoordinateRange
        {
            get
            {
                return coordinateRange;
            }
            set
            {
                coordinateRange = value as CoordinateRange;
                dataSet = true;
            }
        }

        public string GeometryFile
        {
            get 
            {
                return geometryFileName;
            }
            set
            {
                geometryFileName = value;
                dataSet = true;
            }
        }

        public GeometryType FileGeometryType
        {
            get => geometryType;
            set => geometryType = value;
        }

        public string GeometryGridName
        {
            get => geometryGridName;
            set => geometryGridName = value;
        }

        public IEnumerable<IGeometryOperation> GeometrySelection
        {
            get 
            {
                return geometryOperations;
            }
        }

        /// <summary>
        /// The array is replaced rather than grown in place: with two operations held, a new array
        /// of length 3 is built, the two are copied to indexes 0 and 1, and the new one goes at 2.
        /// With deleteFirst the old list is dropped first, so the result holds just the new
        /// operation. Each call appends, so adding the same operation twice lists it twice.
        /// </summary>
        public void AddGeometrySelection(IGeometryOperation operation, bool deleteFirst = false)
        {
            if (deleteFirst)
            {
                geometryOperations = new GeometryOperation[0];
            }
            GeometryOperation[] localCopy;
            localCopy = new GeometryOperation[geometryOperations.Length + 1];
            geometryOperations.CopyTo(localCopy,0);
            localCopy[localCopy.Length-1] = operation as GeometryOperation;
            geometryOperations = localCopy;
        }

        #endregion

        internal bool WasDataSet()
        {
            return dataSet;
        }

        internal void SetData(AcqSpatialSettings settings)
        {
            AcqGridDefinition grid;
            // A zero pointer leaves the current destination grid, whether fresh or previously
            // loaded, untouched.
            if (settings.DestinationGrid != System.IntPtr.Zero)
            {
                grid = (AcqGridDefinition)Marshal.PtrToStructure(settings.DestinationGrid, typeof(AcqGridDefinition));
                destinationGrid.SetData(grid);
            }
            // Native flags are ints; any nonzero value reads as true, and GetData writes back only
            // 1 or 0.
            UseGridAutoRank = settings.AutoRankGrids != 0;
            LimitByGeometry = settings.LimitByGeometry != 0;
            IncludeGeometrySelection = settings.IncludeGeometrySelection != 0;
            // NumGridsSelected gives the element count read from GridsSelected, and the result
            // replaces selectedGrids outright.
            MarshalAcquireData.MarshalPtrToStructureArray<GridCoordinateSets, AcqGridInput>((uint)settings.NumGridsSelected, settings.GridsSelected, out selectedGrids);
            AcqGeographicRange range = (AcqGeographicRange)Marshal.PtrToStructure(settings.GeogrRange, typeof(AcqGeographicRange));
            coordinateRange.SetData(range);
            GeometryFile = settings.GeometryFile;
            FileGeometryType = TypesMapping.GetGeometryType(settings.GeometryType);
            GeometryGridName = settings.GeometryGrid;
            MarshalAcquireData.MarshalPtrToStructureArray<GeometryOperation, AcqGeometryFilterOperation>((uint)settings.NumFilterSelections, settings.GeomSelectionFilter, out geometryOperations);
            dataSet = true;
        }

        /// <summary>
        /// Mirrors SetData, and the out arguments fill NumGridsSelected and NumFilterSelections
        /// alongside their arrays. Each call allocates fresh unmanaged blocks for the grid, the
        /// range and the two arrays.
        /// </summary>
        internal void GetData(AcqSpatialSettings acqSpatial)
        {
            acqSpatial.AutoRankGrids = UseGridAutoRank ? 1:0;
            acqSpatial.LimitByGeometry = LimitByGeometry ? 1 : 0;
            acqSpatial.IncludeGeometrySelection = IncludeGeometrySelection ? 1 : 0;
            acqSpatial.DestinationGrid = MarshalAcquireData.AllocatePointerToStructure<AcqGridDefinition>(destinationGrid.AcqDirectGrid);
            acqSpatial.GeogrRange = MarshalAcquireData.AllocatePointerToStructure<AcqGeographicRange>(coordinateRange.AcqRange);
            acqSpatial.GridsSelected = MarshalAcquireData.MarshalArray<GridCoordinateSets, AcqGridInput>(selectedGrids, out acqSpatial.NumGridsSelected);
            acqSpatial.GeometryFile = GeometryFile;
            acqSpatial.GeometryType = TypesMapping.GetGeometryType(FileGeometryType);
            acqSpatial.GeometryGrid = GeometryGridName;
            acqSpatial.GeomSelectionFilter = MarshalAcquireData.MarshalArray<GeometryOperation, AcqGeometryFilterOperation>(geometryOperations, out acqSpatial.NumFilterSelections);
        }
    }
}
