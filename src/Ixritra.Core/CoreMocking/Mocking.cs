using Ixritra.Core;

namespace Ixritra.CoreMocking
{
	/// <summary>
	/// Provides the interface for mocking the Core namespace API.
	/// </summary>
	public static class Mocking
	{
		/// <summary>
		/// Clears the currently held mock object.
		/// </summary>
		public static void Clear()
		{
			// Sets every facade to null, so any later call into the Core API throws
			// InvalidOperationException until an interface is set again. Use this to make sure a
			// test touches only the areas it mocks explicitly.
			Grid.SetInterface(null);
			CoordinateSystem.SetInterface(null);
			CoordinateSystemTable.SetInterface(null);
			Polygon.SetInterface(null);
			ExceptionMethods.SetInterface(null);
			Database.SetInterface(null);
			Voxel.SetInterface(null);
			Data.SetInterface(null);
			Progress.SetInterface(null);
			Statistics.SetInterface(null);
			Vector.SetInterface(null);
            Vector2D.SetInterface(null);
            Pager.SetInterface(null);
			Rights.SetInterface(null);
			Utilities.SetInterface(null);
			SpatialTrend.SetInterface(null);
			Settings.SetInterface(null);
			INI.SetInterface(null);
			GeoString.SetInterface(null);
		}

		/// <summary>
		/// Reverts to actual implementation.
		/// </summary>
		public static void Revert()
		{
			// Restores a fresh real implementation for every area. This list must match the one in
			// Clear, otherwise an area could be left mocked or left null after a revert.
			Grid.SetInterface(new GridMethodsImplementation());
			CoordinateSystem.SetInterface(new CoordinateSystemMethodsImplementation());
			CoordinateSystemTable.SetInterface(new CoordinateSystemTableMethodsImplementation());
			Polygon.SetInterface(new PolygonMethodsImplementation());
			ExceptionMethods.SetInterface(new ExceptionMethodsImplementation());
			Database.SetInterface(new DatabaseMethodsImplementation());
			Voxel.SetInterface(new VoxelMethodsImplementation());
			Data.SetInterface(new DataMethodsImplementation());
			Progress.SetInterface(new ProgressMethodsImplementation());
			Statistics.SetInterface(new StatisticsMethodsImplementation());
			Vector.SetInterface(new VectorMethodsImplementation());
            Vector2D.SetInterface(new Vector2DMethodsImplementation());
            Pager.SetInterface(new PagerMethodsImplementation());
			Rights.SetInterface(new RightsMethodsImplementation());
			Utilities.SetInterface(new UtilitiesMethodsImplementation());
			SpatialTrend.SetInterface(new SpatialTrendMethodsImplementation());
			Settings.SetInterface(new SettingsMethodsImplementation());
			INI.SetInterface(new INIMethodsImplementation());
			GeoString.SetInterface(new GeoStringMethodsImplementation());
		}

		/// <summary>
		/// Changes the IGridMethods interface.
		/// </summary>
		/// <remarks>
		/// For use in test scenarios only.
		/// </remarks>
		/// <param name="i">IGridMethods interface object</param>
		public static void SetInterface(IGridMethods i) { Grid.SetInterface(i); }

		/// <summary>
		/// Changes the ICoordinateSystemMethods interface.
		/// </summary>
		/// <remarks>
		/// For use in test scenarios only.
		/// </remarks>
		/// <param name="i">ICoordinateSystemMethods interface object</param>
		public static void SetInterface(ICoordinateSystemMethods i) { CoordinateSystem.SetInterface(i); }

		/// <summary>
		/// Changes the ICoordinateSystemTableMethods interface.
		/// </summary>
		/// <remarks>
		/// For use in test scenarios only.
		/// </remarks>
		/// <param name="i">ICoordinateSystemTableMethods interface object</param>
		public static void SetInterface(ICoordinateSystemTableMethods i) { CoordinateSystemTable.SetInterface(i); }

		/// <summary>
		/// Changes the IPolygonMethods interface.
		/// </summary>
		/// <remarks>
		/// For use in test scenarios only.
		/// </remarks>
		/// <param name="i">IPolygonMethods interface object</param>
		public static void SetInterface(IPolygonMethods i) { Polygon.SetInterface(i); }

		/// <summary>
		/// Changes the IExceptionMethods interface.
		/// </summary>
		/// <remarks>
		/// For use in test scenarios only.
		/// </remarks>
		/// <param name="i">IExceptionMethods interface object</param>
		public static void SetInterface(IExceptionMethods i) { ExceptionMethods.SetInterface(i); }

		/// <summary>
		/// Changes the IDatabaseMethods interface.
		/// </summary>
		/// <remarks>
		/// For use in test scenarios only.
		/// </remarks>
		/// <param name="i">IDatabaseMethods interface object</param>
		public static void SetInterface(IDatabaseMethods i) { Database.SetInterface(i); }

		/// <summary>
		/// Changes the IVoxelMethods interface.
		/// </summary>
		/// <remarks>
		/// For use in test scenarios only.
		/// </remarks>
		/// <param name="i">IVoxelMethods interface object</param>
		public static void SetInterface(IVoxelMethods i) { Voxel.SetInterface(i); }

		/// <summary>
		/// Changes the IDataMethods interface.
		/// </summary>
		/// <remarks>
		/// For use in test scenarios only.
		/// </remarks>
		/// <param name="i">IDataMethods interface object</param>
		public static void SetInterface(IDataMethods i) { Data.SetInterface(i); }

		/// <summary>
		/// Changes the IProgressMethods interface.
		/// </summary>
		/// <remarks>
		/// For use in test scenarios only.
		/// </remarks>
		/// <param name="i">IProgressMethods interface object</param>
		public static void SetInterface(IProgressMethods i) { Progress.SetInterface(i); }

		/// <summary>
		/// Changes the IStatisticsMethods interface.
		/// </summary>
		/// <remarks>
		/// For use in test scenarios only.
		/// </remarks>
		/// <param name="i">IStatisticsMethods interface object</param>
		public static void SetInterface(IStatisticsMethods i) { Statistics.SetInterface(i); }

		/// <summary>
		/// Changes the IVectorMethods interface.
		/// </summary>
		/// <remarks>
		/// For use in test scenarios only.
		/// </remarks>
		/// <param name="i">IVectorMethods interface object</param>
		public static void SetInterface(IVectorMethods i) { Vector.SetInterface(i); }

        /// <summary>
        /// Changes the IVector2DMethods interface.
        /// </summary>
        /// <remarks>
        /// For use in test scenarios only.
        /// </remarks>
        /// <param name="i">IVector2DMethods interface object</param>
        public static void SetInterface(IVector2DMethods i) { Vector2D.SetInterface(i); }

        /// <summary>
        /// Changes the IPagerMethods interface.
        /// </summary>
        /// <remarks>
        /// For use in test scenarios only.
        /// </remarks>
        /// <param name="i">IPagerMethods interface object</param>
        public static void SetInterface(IPagerMethods i) { Pager.SetInterface(i); }

		/// <summary>
		/// Changes the IRightsMethods interface.
		/// </summary>
		/// <remarks>
		/// For use in test scenarios only.
		/// </remarks>
		/// <param name="i">IRightsMethods interface object</param>
		public static void SetInterface(IRightsMethods i) { Rights.SetInterface(i); }

		/// <summary>
		/// Changes the IUtilitiesMethods interface.
		/// </summary>
		/// <remarks>
		/// For use in test scenarios only.
		/// </remarks>
		/// <param name="i">IUtilitiesMethods interface object</param>
		public static void SetInterface(IUtilitiesMethods i) { Utilities.SetInterface(i); }

		/// <summary>
		/// Changes the ISpatialTrendMethods interface.
		/// </summary>
		/// <remarks>
		/// For use in test scenarios only.
		/// </remarks>
		/// <param name="i">ISpatialTrendMethods interface object</param>
		public static void SetInterface(ISpatialTrendMethods i) { SpatialTrend.SetInterface(i); }

		/// <summary>
		/// Changes the ISettingsMethods interface.
		/// </summary>
		/// <remarks>
		/// For use in test scenarios only.
		/// </remarks>
		/// <param name="i">ISettingsMethods interface object</param>
		public static void SetInterface(ISettingsMethods i) { Settings.SetInterface(i); }

		/// <summary>
		/// Changes the IINIMethods interface.
		/// </summary>
		/// <remarks>
		/// For use in test scenarios only.
		/// </remarks>
		/// <param name="i">IINIMethods interface object</param>
		public static void SetInterface(IINIMethods i) { INI.SetInterface(i); }

		/// <summary>
		/// Changes the IGeoStringMethods interface.
		/// </summary>
		/// <remarks>
		/// For use in test scenarios only.
		/// </remarks>
		/// <param name="i">IGeoStringMethods interface object</param>
		public static void SetInterface(IGeoStringMethods i) { GeoString.SetInterface(i); }
	}
}
