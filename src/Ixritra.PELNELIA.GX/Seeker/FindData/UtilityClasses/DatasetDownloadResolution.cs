/*
 * Estimates a download resolution and the resulting file size for a dataset, clipped to a view
 * area, then exposes them as properties and labels. The constructor queues
 * resolutionCalculationTask on the thread pool and returns at once, so the properties show their
 * defaults until that task has run. The task picks a Setup path by dataset type. Each path reads
 * unit factors through GetResolutionUnit and clips the dataset to the view with
 * CalculateExtentsInternal, which also seeds m_dResolutionRecommended. It then derives the allowed
 * minimum and maximum and fills the size labels through CalculateSize and CalculateOriginalSize.
 * Exceptions inside the setup paths are swallowed, leaving whatever fields were set before the
 * failure.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Ixritra.Desktop.GXNet;
using Ixritra.DotNetTools;
using Ixritra.PELNELIA.GX.Classes;
using Ixritra.PELNELIA.GX.Seeker.FindData.Dataset;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

#pragma warning disable 168
namespace Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses
{
	/// <summary>
	/// Calculates and stores the recommended download resolution for a specified Dataset and View Area
	/// </summary>
	[Translation("core", "GX/Seeker")]
	public class DatasetDownloadResolution : TranslateClass
	{
		/// <summary>
		/// Its Type chooses the setup path in resolutionCalculationTask; its native extents feed
		/// SetupPicture and the overlap calculation.
		/// </summary>
		private Dataset.Dataset dataset;

		/// <summary>
		/// CalculateExtentsInternal intersects this box with dataset bounds after projecting them
		/// to WGS84, so its coordinates are used as WGS84 values.
		/// </summary>
		private BoundingBox viewArea;

		/// <summary>
		/// Created at the start of each Setup overload and disposed at its end, so it is only
		/// usable while a setup path runs.
		/// </summary>
		private CIPJ m_datasetProjection;

		/// <summary>
		/// True when the dataset coordinate system is geographic; then public resolutions are the
		/// stored value multiplied by m_dResolutionConversionFactor.
		/// </summary>
		private bool m_bLatLon;

		/// <summary>
		/// Kept in dataset units; the public RecommendedResolution scales and clamps it.
		/// </summary>
		private double m_dResolutionRecommended;

		/// <summary>
		/// Native cell sizes; when either is zero, CalculateDatasetSize falls back to the unscaled
		/// image size.
		/// </summary>
		private double m_dCellSizeX;

		private double m_dCellSizeY;

		/// <summary>
		/// Cell size and cell count of the larger image dimension; these bound the minimum and
		/// maximum resolution.
		/// </summary>
		private double m_dCellSize;

		/// <summary>
		/// Shrunk by CalculateExtents to the part of the dataset that lies inside the view.
		/// </summary>
		private int m_iSizeX;

		private int m_iSizeY;

		private int m_iSize;

		/// <summary>
		/// Map and voxel resolution lists, sorted ascending by key. Index i in this list is matched
		/// to index i in the dimension lists below.
		/// </summary>
		private SortedList<double, int> m_oResolutions;

		private SortedList<double, int> m_oXDimension;

		private SortedList<double, int> m_oYDimension;

		private SortedList<double, int> m_oZDimension;

		/// <summary>
		/// Exactly one of these flags is set by a setup path; they switch CalculateResolution,
		/// ValidResolution and CalculateSize between their branches.
		/// </summary>
		private bool m_bPicture;

		private bool m_bVoxel;

		private bool m_bMap;

		/// <summary>
		/// Gets the label of the estimated original file size in MB.
		/// This returns the string version of the double value and the string value of the unit (ex ("602.03", " MB").
		/// </summary>
		public string EstimatedOriginalFileSizeLabel { get; private set; }

		/// <summary>
		/// Gets the label of the estimated file size in MB.
		/// This returns the string version of the double value and the string value of the unit (ex ("602.03", " MB").
		/// </summary>
		public string EstimatedFileSizeLabel { get; private set; }

		/// <summary>
		/// Gets the double value of the estimated file size.
		/// </summary>
		public double EstimatedFileSizeValue { get; private set; }

		/// <summary>
		/// Gets the unit of the estimated file size ("MB").
		/// </summary>
		public string Unit { get; private set; }

		/// <summary>
		/// Gets the recommended resolution.
		/// </summary>
		public double RecommendedResolution
		{
			get
			{
				// Converts to display units, then clamps. Example: geographic dataset, stored
				// 0.001, factor 110500 gives 110.5, then bounded to [MinimalResolution,
				// MaximalResolution].
				double resolution = m_dResolutionRecommended * m_dResolutionConversionFactor;
				return Math.Min(Math.Max(resolution, MinimalResolution), MaximalResolution);
			}
		}

		/// <summary>
		/// Gets the minimal resolution allowed.
		/// </summary>
		public double MinimalResolution { get; private set; }

		/// <summary>
		/// Gets the maximum resolution allowed.
		/// </summary>
		public double MaximalResolution { get; private set; }

		/// <summary>
		/// Gets the image width.
		/// </summary>
		public int Width
		{
			get { return m_iSizeX; }
		}

		/// <summary>
		/// Gets the image height.
		/// </summary>
		public int Height
		{
			get { return m_iSizeY; }
		}

		/// <summary>
		/// Gets the recommended resolution in the dimensions of the dataset.
		/// </summary>
		public double RecommendedResolutionInDatasetCoordinateSystem
		{
			get
			{
				// Dividing the clamped value keeps the result inside the allowed range, expressed
				// in dataset units.
				double result = RecommendedResolution/m_dResolutionConversionFactor;
				return result;
			}
		}

		/// <summary>
		/// Gets the minimum resolution in the dimensions of the dataset.
		/// </summary>
		public double MinimalResolutionInDatasetCoordinateSystem
		{
			get
			{
				double result = MinimalResolution/m_dResolutionConversionFactor;
				return result;
			}
		}

		/// <summary>
		/// Gets the recommended resolution in the dimensions of the OpenMap.
		/// </summary>
		public double RecommendedResolutionInOpenMapCoordinateSystem
		{
			get
			{
				// Only the conversion factor of the open map coordinate system is used here; the
				// unit text and geographic flag it also returns are discarded.
				if (Configuration.UsingMapExtents)
				{
					double dResolutionConversionFactor;
					string text;
					bool flag;
					double dCellConversionFactor = 1.0;
					var hipj = Configuration.Create_OpenMapCoordinateSystem_CIPJ();
					this.GetResolutionUnit(hipj, out dResolutionConversionFactor, out text, out flag, ref dCellConversionFactor);
					hipj.Dispose();
					double result = RecommendedResolution/dResolutionConversionFactor;
					return result;
				}
				return RecommendedResolutionInDatasetCoordinateSystem;
			}
		}

		/// <summary>
		/// Gets the minimum resolution in the dimensions of the OpenMap.
		/// </summary>
		public double MinimalResolutionInOpenMapCoordinateSystem
		{
			get
			{
				if (Configuration.UsingMapExtents)
				{
					double dResolutionConversionFactor;
					string text;
					bool flag;
					double dCellConversionFactor = 1.0;
					var hipj = Configuration.Create_OpenMapCoordinateSystem_CIPJ();
					this.GetResolutionUnit(hipj, out dResolutionConversionFactor, out text, out flag, ref dCellConversionFactor);
					hipj.Dispose();
					double result = MinimalResolution/dResolutionConversionFactor;
					return result;
				}
				return MinimalResolutionInDatasetCoordinateSystem;
			}
		}

		/// <summary>
		/// Default of 1.0 makes the conversion properties an identity until a setup path replaces
		/// it.
		/// </summary>
		private double m_dResolutionConversionFactor = 1.0;

		private double m_dCellConversionFactor = 1.0;

		/// <summary>
		/// Fraction of the dataset area that lies inside the view, clamped to 0–1. Only the map and
		/// voxel size estimates use it; grid sizes are clipped through m_iSizeX and m_iSizeY
		/// instead.
		/// </summary>
		private double m_dPercentOverlap = 1.0;

		/// <summary>
		/// Initializes a new instance of the <see cref="DatasetDownloadResolution" /> class.
		/// </summary>
		/// <param name="dataset">The dataset.</param>
		/// <param name="viewArea">The view area.</param>
		public DatasetDownloadResolution(Dataset.Dataset dataset, BoundingBox viewArea)
		{
			this.dataset = dataset;
			this.viewArea = viewArea;
			// The handle is passed as the work item state; the task wraps it in CGX_NET for the
			// duration of the calculation.
			DelegateWorkToThreadPool.QueueWorkItem(resolutionCalculationTask,
			                                       CGXNETCore.GetGeoGXHandle());
		}

		private void resolutionCalculationTask(object o)
		{
			using (var cgx_NET = new CGX_NET((IntPtr) o))
			{
				// Properties are loaded before Type and the grid, voxel or map properties are read
				// below.
				if (dataset is DapDataset)
				{
					((DapDataset) dataset).LoadProperties();
				}
				else if (dataset is PersonalDataset)
				{
					((PersonalDataset) dataset).LoadProperties();
				}
				switch (dataset.Type)
				{
					case Dataset.Dataset.DatasetType.Grid:
					case Dataset.Dataset.DatasetType.Picture:
					{
						GridProperties gridProperties_;

						// Grid and picture share this path; only the bPicture flag differs, which
						// later selects 4 bytes per pixel instead of 8 per cell.
						gridProperties_ = ((DapDataset) dataset).GridProperties();
						Setup(dataset.Type == Dataset.Dataset.DatasetType.Picture,
						      gridProperties_.XOrigin,
						      gridProperties_.YOrigin,
						      gridProperties_.XSize,
						      gridProperties_.YSize,
						      gridProperties_.XCellSize,
						      gridProperties_.YCellSize);
						break;
					}
					case Dataset.Dataset.DatasetType.Voxel:
					{
						VoxelProperties voxelProperties_;

						voxelProperties_ = ((DapDataset) dataset).VoxelProperties();
						// Voxels carry a resolution list plus one list per axis. These are indexed
						// together in CalculateSize.
						Setup(voxelProperties_.ResolutionList, voxelProperties_.X, voxelProperties_.Y, voxelProperties_.Z);
						break;
					}
					case Dataset.Dataset.DatasetType.Map:
					{
						MapProperties mapProperties_;

						mapProperties_ = ((DapDataset) dataset).MapProperties();
						Setup(mapProperties_.ResolutionList);
						break;
					}
					case Dataset.Dataset.DatasetType.ImageServer:
					case Dataset.Dataset.DatasetType.WMS:
					{
						// These types have no grid properties, so an image size is derived from
						// the native extents.
						this.SetupPicture();
						break;
					}
					// For these types no setup runs, so the size labels stay null and the
					// resolutions stay zero.
					case Dataset.Dataset.DatasetType.GridSection:
						break;
					case Dataset.Dataset.DatasetType.NoData:
						break;
					case Dataset.Dataset.DatasetType.Dapple:
						break;
				}
			}
		}

		/// <summary>
		/// Tries to update the recommended resolution in the units of this dataset.
		/// </summary>
		/// <param name="resolution">The desired resolution in the proper units.</param>
		/// <param name="errorMessage">If the new resolution is invalid, an error message will be supplied.</param>
		/// <returns>True if the value is accepted.</returns>
		public bool TrySetRecommendedResolution(double resolution, out string errorMessage)
		{
			var result = true;
			errorMessage = string.Empty;
			// For grids and pictures the input is in display units, the same units as
			// MinimalResolution and MaximalResolution. Map and voxel inputs are always accepted.
			if (ValidResolution(resolution) == false)
			{
				result = false;
				errorMessage = string.Format(_("\"{0}\" is out of range ({1}-{2})."),
				                             resolution.ToString(CultureInfo.CurrentCulture),
				                             MinimalResolution.ToString(CultureInfo.CurrentCulture),
				                             MaximalResolution.ToString(CultureInfo.CurrentCulture));
			}
			else
			{
				// we need the resolution in the conversion factor of the provided CIPJ. Not necessarily a grid for the TopLeft coordinate system
				if (m_bLatLon)
				{
					// Converts back to dataset units. Example: factor 110500, input 221 is stored
					// as 0.002.
					resolution /= m_dResolutionConversionFactor;
				}
				m_dResolutionRecommended = resolution;
				// Only the estimated size is refreshed; the original size label was fixed during
				// setup.
				this.CalculateSize();
			}
			return result;
		}

		private void SetupPicture()
		{
			// The longer side becomes 2048 pixels. Example: extents 10 by 5 give width 2048,
			// height 1024 and resolution 10/2048. Equal extents take the else branch.
			double dMaxSize = 2048;
			double imageResolution;
			double width;
			double height;

			var coordinateX = dataset.NativeMaxX - dataset.NativeMinX;
			var coordinateY = dataset.NativeMaxY - dataset.NativeMinY;

			width = dMaxSize;
			height = dMaxSize;

			if (coordinateX > coordinateY)
			{
				height = (coordinateY*dMaxSize)/coordinateX;
				imageResolution = coordinateX/width;
			}
			else
			{
				width = (coordinateX*dMaxSize)/coordinateY;
				imageResolution = coordinateY/height;
			}

			// bSetXY is false, so CalculateExtents and CalculateResolution are skipped. The image
			// is not clipped to the view, and m_dResolutionRecommended stays at its starting
			// value.
			Setup(true, dataset.NativeMinX, dataset.NativeMinY, (int) width, (int) height, imageResolution, imageResolution, false);
		}

		private void Setup(bool bPicture, double dXOrigin, double dYOrigin, int iSizeX, int iSizeY, double dXCellSize, double dYCellSize, bool bSetXY = true)
		{
			// GetResolutionUnit resets this to 1.0 and may overwrite it, but its value is not read
			// afterwards.
			var dConv = 1.0;

			try
			{
				m_bPicture = bPicture;
				m_datasetProjection = dataset.Create_CoordinateSystem_CIPJ();
				bool bLatLon;
				string resolutionUnits;
				GetResolutionUnit(m_datasetProjection, out m_dCellConversionFactor, out resolutionUnits, out bLatLon, ref dConv);

				// Both factors are equal from here on, so the ratio
				// m_dCellConversionFactor/m_dResolutionConversionFactor in the expressions below
				// is 1.
				m_dResolutionConversionFactor = m_dCellConversionFactor;
				m_bLatLon = bLatLon;
				Unit = resolutionUnits;
				m_dCellSizeX = dXCellSize;
				m_dCellSizeY = dYCellSize;
				m_iSizeX = iSizeX;
				m_iSizeY = iSizeY;

				// Clips m_iSizeX and m_iSizeY to the view. Through CalculateExtentsInternal, it
				// also sets m_dResolutionRecommended.
				if (bSetXY == true)
				{
					CalculateExtents(dXOrigin, dYOrigin);
				}

				// Ties go to the Y dimension.
				if (m_iSizeX > m_iSizeY)
				{
					m_iSize = m_iSizeX;
					m_dCellSize = dXCellSize;
				}
				else
				{
					m_iSize = m_iSizeY;
					m_dCellSize = dYCellSize;
				}

				// MinimalResolution and MaximalResolution still hold their previous values here
				// (zero on the first run). So a recommended value of exactly 0 passes unchanged
				// and is only bounded later by the RecommendedResolution getter. Any other value
				// is clamped to between one cell and the full extent.
				if (ValidResolution(m_dResolutionRecommended) == false)
				{
					m_dResolutionRecommended = Round(m_dResolutionRecommended);
					if (m_dResolutionRecommended < Round(m_dCellSize*m_dCellConversionFactor/m_dResolutionConversionFactor))
					{
						m_dResolutionRecommended = Round(m_dCellSize*m_dCellConversionFactor/m_dResolutionConversionFactor);
					}
					else if (m_dResolutionRecommended > Round(m_iSize*m_dCellSize*m_dCellConversionFactor/m_dResolutionConversionFactor))
					{
						m_dResolutionRecommended = Round(m_iSize*m_dCellSize*m_dCellConversionFactor/m_dResolutionConversionFactor);
					}
				}

				// Example: a geographic grid with 0.0001-degree cells and 2000 cells gives a
				// minimum of 11.05 and a maximum of 22100.
				if (m_bLatLon)
				{
					MinimalResolution = Round(m_dCellSize*m_dCellConversionFactor);
					MaximalResolution = Round((m_iSize)*m_dCellSize*m_dCellConversionFactor);
				}
				else
				{
					MinimalResolution = Round(m_dCellSize*m_dCellConversionFactor/m_dResolutionConversionFactor);
					MaximalResolution = Round((m_iSize)*m_dCellSize*m_dCellConversionFactor/m_dResolutionConversionFactor);
				}
				// Must run after the minimum is set, because the original size is estimated at
				// MinimalResolution.
				CalculateSize();
				CalculateOriginalSize();
			}
			catch
			{
			}
			finally
			{
				if (m_datasetProjection != null)
				{
					m_datasetProjection.Dispose();
				}
			}
		}

		private void Setup(SortedList<double, int> oResolutions)
		{
			// The flag is set before Init so that ValidResolution and CalculateSize take the map
			// branch.
			m_bMap = true;
			m_datasetProjection = dataset.Create_CoordinateSystem_CIPJ();
			Init(oResolutions);

			if (m_datasetProjection != null)
			{
				m_datasetProjection.Dispose();
			}
		}

		private void Setup(SortedList<double, int> oResolutions, SortedList<double, int> oXDimension, SortedList<double, int> oYDimension, SortedList<double, int> oZDimension)
		{
			m_bVoxel = true;
			m_datasetProjection = dataset.Create_CoordinateSystem_CIPJ();
			m_oXDimension = oXDimension;
			m_oYDimension = oYDimension;
			m_oZDimension = oZDimension;
			Init(oResolutions);

			if (m_datasetProjection != null)
			{
				m_datasetProjection.Dispose();
			}
		}

		private void Init(SortedList<double, int> oResolutions)
		{
			double dConv = 1.0;

			try
			{
				bool bLatLon;
				string resolutionUnits;
				GetResolutionUnit(m_datasetProjection, out m_dCellConversionFactor, out resolutionUnits, out bLatLon, ref dConv);
				m_bLatLon = bLatLon;
				m_dResolutionConversionFactor = m_dCellConversionFactor;
				Unit = resolutionUnits;

				m_oResolutions = oResolutions;
				// The list is sorted, so the first and last keys are the finest and coarsest
				// entries. An empty list throws here; the catch then leaves the remaining fields
				// unset.
				MinimalResolution = Round(m_oResolutions.Keys[0]*m_dCellConversionFactor);
				MaximalResolution = Round(m_oResolutions.Keys[m_oResolutions.Count - 1]*m_dCellConversionFactor);

				// Sets m_dPercentOverlap and, through CalculateExtentsInternal, a view-based
				// m_dResolutionRecommended, which the loop below snaps to a list entry.
				this.CalculateExtents();

				int i;

				for (i = 0; i < m_oResolutions.Count; i++)
				{
					if (m_oResolutions.Keys[i] > m_dResolutionRecommended)
					{
						break;
					}
				}
				// Picks the largest key not above the recommendation, or the first key if all are
				// larger. Example keys 10, 20, 40: 25 gives 20, 5 gives 10, 50 gives 40.
				if (i > 0)
				{
					i--;
				}

				m_dResolutionRecommended = m_oResolutions.Keys[i];

				this.CalculateSize();
				this.CalculateOriginalSize();
			}
			catch
			{
			}
		}

		private bool ValidResolution(double dRes)
		{
			if (m_bMap)
			{
				return true;
			}

			if (m_bVoxel)
			{
				return true;
			}

			try
			{
				// Bounds are rounded to two decimals. Example: a minimum of 11.0512 accepts 11.05.
				var dMinimal = Math.Round(MinimalResolution, 2);
				var dMaximal = Math.Round(MaximalResolution, 2);

				return (dRes >= dMinimal && dRes <= dMaximal);
			}
			catch
			{
				return false;
			}
		}

		private void GetResolutionUnit(CIPJ coordinateSystem, out double dResolutionConversionFactor, out string resolutionUnits, out bool bLatLon,
		                               ref double dConversion)
		{
			CLTB localTable = null;

			resolutionUnits = string.Empty;
			dResolutionConversionFactor = 1.0;
			dConversion = 1.0;
			bLatLon = false;

			int key;
			string sUnit = string.Empty;

			try
			{
				coordinateSystem.IGetUnits(ref dResolutionConversionFactor, ref resolutionUnits);
				// For projected systems this scaled unit factor is the final result.
				dResolutionConversionFactor = CIPJ.rUnitScale(resolutionUnits, dResolutionConversionFactor);

				if (coordinateSystem.iIsGeographic() == 1)
				{
					bLatLon = true;
					// dConversion was reset to 1.0 above, so geographic systems always get 110500.
					dResolutionConversionFactor = 110500.0/dConversion;
					localTable = CLTB.Create(_n("units"), 0, 1, string.Empty);
					// The unit row comes from the global default unit if it is set, otherwise from
					// the "m" row. resolutionUnits takes sUnit, which stays empty in the latter
					// case.
					if (CSYS.IiGlobal(_n("MONTAJ.DEFAULT_UNIT"), ref sUnit) == 0)
					{
						key = localTable.iFindKey(sUnit);
					}
					else
					{
						key = localTable.iFindKey(_n("m"));
					}

					string name = string.Empty;
					localTable.IGetString(key, 0, ref name);
					// dConversion returns to the caller as the table's Factor value for that row.
					dConversion = localTable.rGetReal(key, localTable.iFindField("Factor"));
					resolutionUnits = sUnit;
				}
			}
			finally
			{
				if (localTable != null)
				{
					localTable.Dispose();
				}
			}
		}

		private void CalculateExtents(double dOriginX, double dOriginY)
		{
			// Grid extents in dataset units. Example: origin 0, 1000 cells of 10 gives a width of
			// 10000.
			var dMaxX = dOriginX + m_iSizeX*m_dCellSizeX;
			var dMinX = dOriginX;
			var dMinY = dOriginY;
			var dMaxY = dOriginY + m_iSizeY*m_dCellSizeY;

			var extents = this.CalculateExtentsInternal(dMinX, dMinY, dMaxX, dMaxY);
			// The share of each axis that is visible. Example: 2500 of 10000 visible gives 0.25,
			// so 1000 cells become 250.
			var dResizeX = (extents.Item3 - extents.Item1)/(dMaxX - dMinX);
			var dResizeY = (extents.Item4 - extents.Item2)/(dMaxY - dMinY);

			// Making sure that the resize value is not greater than 1
			dResizeX = Math.Max(0.0, Math.Min(dResizeX, 1.0));
			// A view that misses the dataset gives negative widths; the clamp turns them into 0,
			// making the size 0.
			dResizeY = Math.Max(0.0, Math.Min(dResizeY, 1.0));

			m_iSizeX = Convert.ToInt32(m_iSizeX*dResizeX);
			m_iSizeY = Convert.ToInt32(m_iSizeY*dResizeY);
		}

		private void CalculateExtents()
		{
			var extents = this.CalculateExtentsInternal(dataset.NativeMinX, dataset.NativeMinY, dataset.NativeMaxX, dataset.NativeMaxY);
			// The area ratio is clamped, so a clipped rectangle that is inverted or larger than
			// the dataset still gives 0–1.
			m_dPercentOverlap = (extents.Item3 - extents.Item1)*(extents.Item4 - extents.Item2)/((dataset.NativeMaxX - dataset.NativeMinX)*(dataset.NativeMaxY - dataset.NativeMinY));
			m_dPercentOverlap = Math.Max(0.0, Math.Min(m_dPercentOverlap, 1.0));
		}

		private Tuple<double, double, double, double> CalculateExtentsInternal(double dMinX,
		                                                                       double dMinY,
		                                                                       double dMaxX,
		                                                                       double dMaxY)
		{
			var dNewMaxX = dMaxX;
			var dNewMinX = dMinX;
			var dNewMinY = dMinY;
			var dNewMaxY = dMaxY;
			double dNewViewMinX;
			double dNewViewMaxX;
			double dNewViewMinY;
			double dNewViewMaxY;
			CIPJ tempProjection = null;
			CPJ projectToOpenMap = null;
			CPJ projectToDataset = null;
			CPJ projectToWGS84 = null;

			try
			{
				// WGS84 serves as the common system: the view, the open map extents and the
				// dataset bounds are intersected there.
				tempProjection = CIPJ.Create();
				tempProjection.MakeWGS84();

				dNewViewMinX = viewArea.MinX;
				dNewViewMaxX = viewArea.MaxX;
				dNewViewMinY = viewArea.MinY;
				dNewViewMaxY = viewArea.MaxY;

				if (Configuration.UsingMapExtents)
				{
					var dMinX1 = Configuration.OpenMapMinX;
					var dMaxX1 = Configuration.OpenMapMaxX;
					var dMinY1 = Configuration.OpenMapMinY;
					var dMaxY1 = Configuration.OpenMapMaxY;

					projectToWGS84 = CPJ.CreateIPJ(Configuration.Create_OpenMapCoordinateSystem_CIPJ(), tempProjection);
					projectToWGS84.ProjectBoundingRectangle(ref dMinX1, ref dMinY1, ref dMaxX1, ref dMaxY1);
					// -1.0e+32 is tested as the failure result of ProjectBoundingRectangle. On
					// failure, the resolution is taken from the unclipped bounds, and they are
					// returned unchanged.
					if (dMinX1 == -1.0e+32 || dMinY1 == -1.0e+32 || dMaxX1 == -1.0e+32 || dMaxY1 == -1.0e+32)
					{
						this.CalculateResolution(dMinX, dMinY, dMaxX, dMaxY);
						return Tuple.Create(dMinX, dMinY, dMaxX, dMaxY);
					}

					// Narrows the view to the open map extents before it is intersected with the
					// dataset.
					dNewViewMinX = Math.Max(dMinX1, dNewViewMinX);
					dNewViewMaxX = Math.Min(dMaxX1, dNewViewMaxX);
					dNewViewMinY = Math.Max(dMinY1, dNewViewMinY);
					dNewViewMaxY = Math.Min(dMaxY1, dNewViewMaxY);
				}

				// Project dataset boundaries from Dataset Projection to WGS84
				projectToDataset = CPJ.CreateIPJ(m_datasetProjection, tempProjection);
				projectToDataset.ProjectBoundingRectangle(ref dNewMinX, ref dNewMinY, ref dNewMaxX, ref dNewMaxY);
				if (dNewMinX == -1.0e+32 || dNewMinY == -1.0e+32 || dNewMaxX == -1.0e+32 || dNewMaxY == -1.0e+32)
				{
					CalculateResolution(dMinX, dMinY, dMaxX, dMaxY);
					return Tuple.Create(dMinX, dMinY, dMaxX, dMaxY);
				}

				dNewViewMinX = Math.Max(dNewMinX, dNewViewMinX);
				dNewViewMaxX = Math.Min(dNewMaxX, dNewViewMaxX);
				dNewViewMinY = Math.Max(dNewMinY, dNewViewMinY);
				dNewViewMaxY = Math.Min(dNewMaxY, dNewViewMaxY);

				// Project new boundaries from WGS84 to the Dataset Projection
				projectToOpenMap = CPJ.CreateIPJ(tempProjection, m_datasetProjection);
				projectToOpenMap.ProjectBoundingRectangle(ref dNewViewMinX, ref dNewViewMinY, ref dNewViewMaxX,
				                                          ref dNewViewMaxY);
				if (dNewViewMinX == -1.0e+32 || dNewViewMinY == -1.0e+32 ||
				    dNewViewMaxX == -1.0e+32 || dNewViewMaxY == -1.0e+32)
				{
					CalculateResolution(dMinX, dMinY, dMaxX, dMaxY);
					return Tuple.Create(dMinX, dMinY, dMaxX, dMaxY);
				}
				// The final intersection is with the original bounds, so the result never extends
				// past the dataset. If an exception is swallowed, the returned tuple holds
				// whatever the dNew values contained at that point.
				dNewMinX = Math.Max(dNewViewMinX, dMinX);
				dNewMaxX = Math.Min(dNewViewMaxX, dMaxX);
				dNewMinY = Math.Max(dNewViewMinY, dMinY);
				dNewMaxY = Math.Min(dNewViewMaxY, dMaxY);
				CalculateResolution(dNewMinX, dNewMinY, dNewMaxX, dNewMaxY);
			}
			catch
			{
			}
			finally
			{
				if (projectToOpenMap != null)
				{
					projectToOpenMap.Dispose();
				}

				if (projectToDataset != null)
				{
					projectToDataset.Dispose();
				}

				if (projectToWGS84 != null)
				{
					projectToWGS84.Dispose();
				}

				if (tempProjection != null)
				{
					tempProjection.Dispose();
				}
			}

			return Tuple.Create(dNewMinX, dNewMinY, dNewMaxX, dNewMaxY);
		}

		private void CalculateResolution(double dMinX, double dMinY, double dMaxX, double dMaxY)
		{
			// The target is 600 cells along the longer side, 200 for pictures and 300 for voxels.
			// Example: a grid extent of 12000 by 6000 gives 20; a picture of the same extent gives
			// 60.
			var dResolution = 600.0;

			if (m_bPicture)
			{
				dResolution /= 3;
			}
			else if (m_bVoxel)
			{
				dResolution /= 2;
			}

			if ((dMaxX - dMinX) > (dMaxY - dMinY))
			{
				dResolution = (dMaxX - dMinX)/dResolution;
			}
			else
			{
				dResolution = (dMaxY - dMinY)/dResolution;
			}

			// Truncates to four decimals, as Round does.
			m_dResolutionRecommended = Math.Floor(dResolution*10000)/10000;
		}

		private void CalculateSize()
		{
			var tuple = CalculateSize(m_dResolutionRecommended);
			EstimatedFileSizeValue = MakeTwoSigFigs(tuple.Item1);
			// The value is joined to the unit label using the current culture's default number
			// format.
			EstimatedFileSizeLabel = EstimatedFileSizeValue + tuple.Item2;
		}

		private void CalculateOriginalSize()
		{
			// The finest allowed resolution gives the full-detail size; for geographic data it is
			// first converted back to dataset units.
			var dResolution = MinimalResolution;
			if (m_bLatLon)
			{
				dResolution /= m_dResolutionConversionFactor;
			}

			var tuple = CalculateSize(dResolution);
			var dEstimatedOriginalFileSize = MakeTwoSigFigs(tuple.Item1);
			EstimatedOriginalFileSizeLabel = dEstimatedOriginalFileSize + tuple.Item2;
		}

		private Tuple<double, string> CalculateSize(double resolution)
		{
			long iSize = 0;

			if (m_bMap)
			{
				int i;

				// Same snapping rule as Init: the largest key not above the resolution, or the
				// first entry.
				for (i = 0; i < m_oResolutions.Count; i++)
				{
					if (m_oResolutions.Keys[i] > resolution)
					{
						break;
					}
				}
				if (i > 0)
				{
					i--;
				}

				// Bytes for the entry's point count, scaled by the visible area share.
				iSize = CalculateMapSize(m_oResolutions.Values[i]);
				iSize = Convert.ToInt64(iSize*m_dPercentOverlap);
			}
			else if (m_bVoxel)
			{
				int i;

				for (i = 0; i < m_oResolutions.Count; i++)
				{
					if (m_oResolutions.Keys[i] > resolution)
					{
						break;
					}
				}
				if (i > 0)
				{
					i--;
				}

				// The same index selects each axis size, so the dimension lists must line up with
				// m_oResolutions.
				iSize = CalculateVoxelSize(m_oXDimension.Values[i], m_oYDimension.Values[i], m_oZDimension.Values[i]);
				iSize = Convert.ToInt64(iSize*m_dPercentOverlap);
			}
			else
			{
				// Grids and pictures use the sizes already clipped to the view, so no overlap
				// factor is applied.
				iSize = CalculateDatasetSize(m_bPicture, m_iSizeX, m_iSizeY, resolution);
			}

			return ConvertSize(iSize);
		}

		private Tuple<double,string> ConvertSize(long iSize)
		{
			const long lThresholdGb = 1073741824;
			const long lThresholdMb = 1048576;
			const long lThresholdKb = 1024;

			string sSizeLabel;
			double dSizeValue = 0.0;

			// Comparisons are strict, so exactly 1024 bytes shows as "1024 B". Example: 3145728
			// bytes gives 3 MB.
			if (iSize > lThresholdGb)
			{
				dSizeValue = iSize/(double) lThresholdGb; // To GB
				sSizeLabel = _(" GB");
			}
			else if (iSize > lThresholdMb)
			{
				dSizeValue = iSize/(double) lThresholdMb; // To MB
				sSizeLabel = _(" MB");
			}
			else if (iSize > lThresholdKb)
			{
				dSizeValue = iSize/(double) lThresholdKb; // To KB
				sSizeLabel = _(" KB");
			}
			else
			{
				dSizeValue = (double) iSize;
				// To B
				sSizeLabel = _(" B");
			}
			return Tuple.Create(dSizeValue, sSizeLabel);
		}

		private static double MakeTwoSigFigs(double value)
		{
			if (value == 0.0)
			{
				return 0;
			}

			// Example: 602.03 gives d = 2 and p = 0.1, then round(60.203) = 60, so the result is
			// 600. 0.01234 gives 0.012. Math.Round rounds halves to even.
			double d = Math.Floor(Math.Log10(value));
			double p = Math.Pow(10, 1 - d);
			return Math.Round(value*p)/p;
		}

		internal long CalculateMapSize(int numberOfPoints)
		{
			// Each point counts as two doubles, 16 bytes. Widening to long first keeps the product
			// from overflowing int.
			return Convert.ToInt64(numberOfPoints)*2*sizeof (double);
		}

		internal long CalculateVoxelSize(int x, int y, int z)
		{
			// Eight bytes per voxel cell, multiplied in long.
			return Convert.ToInt64(x)*Convert.ToInt64(y)*Convert.ToInt64(z)*sizeof (double);
		}

		internal long CalculateDatasetSize(bool isPicture, long iSizeX, long iSizeY, double resolution)
		{
			// if cell size is 0, we cannot calculate the size accurately. 
			// In this case, use the native size.
			long lNewSizeX;
			long lNewSizeY;
			if (m_dCellSizeX == 0.0 || m_dCellSizeY == 0.0)
			{
				lNewSizeX = iSizeX;
				lNewSizeY = iSizeY;
			}
			else
			{
				// The number of native cells per output cell, rounded to the nearest integer
				// (halves to even). A resolution under half a cell rounds to 0, so the native size
				// is kept. Example: cell 10, resolution 20 gives 2, halving each side.
				var dFactorX = Convert.ToInt32(resolution*m_dResolutionConversionFactor/(m_dCellSizeX*m_dCellConversionFactor));
				if (dFactorX == 0)
				{
					lNewSizeX = iSizeX;
				}
				else
				{
					lNewSizeX = iSizeX/dFactorX;
				}

				var dFactorY = Convert.ToInt32(resolution*m_dResolutionConversionFactor/(m_dCellSizeY*m_dCellConversionFactor));
				if (dFactorY == 0)
				{
					lNewSizeY = iSizeY;
				}
				else
				{
					lNewSizeY = iSizeY/dFactorY;
				}
			}

			// Example: 1000 by 500 cells at factor 2 gives 125000 cells, 1000000 bytes as a grid,
			// shown as 980 KB.
			long iSize = lNewSizeX*lNewSizeY;

			if (isPicture)
			{
				iSize *= 4;
			}
			else
			{
				iSize *= 8;
			}

			return iSize;
		}

		private double Round(double dRes)
		{
			// Truncates toward negative infinity at four decimals. Example: 11.05129 becomes
			// 11.0512.
			return Math.Floor(dRes*10000)/10000;
		}
	}
}
