/*
 * Swaps the implementations behind the static Core facades so tests can replace native-backed
 * behaviour. Clear removes every implementation and Revert installs fresh defaults. Each
 * SetInterface overload replaces one facade, chosen by the argument's interface type. Because this
 * state is static and process-wide, a test that swaps an implementation should call Revert
 * afterwards.
 */
using System;
using Ixritra.Core;

namespace Ixritra.CoreMocking
{
	public static class Mocking
	{
		/// <summary>
		/// Leaves every facade without an implementation. For Pager and Polygon, any later call
		/// throws InvalidOperationException, so a test must first set each facade it uses.
		/// </summary>
		public static void Clear()
		{
			Core.Grid.SetInterface(null);
			Core.CoordinateSystem.SetInterface(null);
			Core.CoordinateSystemTable.SetInterface(null);
			Core.Polygon.SetInterface(null);
			Core.ExceptionMethods.SetInterface(null);
			Core.Database.SetInterface(null);
			Core.Voxel.SetInterface(null);
			Core.Data.SetInterface(null);
			Core.Progress.SetInterface(null);
			Core.Statistics.SetInterface(null);
			Core.Vector.SetInterface(null);
			Core.Vector2D.SetInterface(null);
			Core.Pager.SetInterface(null);
			Core.Rights.SetInterface(null);
			Core.Help.SetInterface(null);
			Core.Utilities.SetInterface(null);
			Core.Document.SetInterface(null);
			Core.SpatialTrend.SetInterface(null);
			Core.ThreeDeeView.SetInterface(null);
			Core.ApGui.SetInterface(null);
			Core.Project.SetInterface(null);
			Core.Settings.SetInterface(null);
		}

		/// <summary>
		/// Gives each facade a newly created default instance, not the one it held before Clear or
		/// SetInterface. It covers the same facades as Clear.
		/// </summary>
		public static void Revert()
		{
			Core.Grid.SetInterface(new GridMethodsImplementation());
			Core.CoordinateSystem.SetInterface(new CoordinateSystemMethodsImplementation());
			Core.CoordinateSystemTable.SetInterface(new CoordinateSystemTableMethodsImplementation());
			Core.Polygon.SetInterface(new PolygonMethodsImplementation());
			Core.ExceptionMethods.SetInterface(new ExceptionMethodsImplementation());
			Core.Database.SetInterface(new DatabaseMethodsImplementation());
			Core.Voxel.SetInterface(new VoxelMethodsImplementation());
			Core.Data.SetInterface(new DataMethodsImplementation());
			Core.Progress.SetInterface(new ProgressMethodsImplementation());
			Core.Statistics.SetInterface(new StatisticsMethodsImplementation());
			Core.Vector.SetInterface(new VectorMethodsImplementation());
			Core.Vector2D.SetInterface(new Vector2DMethodsImplementation());
			Core.Pager.SetInterface(new PagerMethodsImplementation());
			Core.Rights.SetInterface(new RightsMethodsImplementation());
			Core.Help.SetInterface(new HelpMethodsImplementation());
			Core.Utilities.SetInterface(new UtilitiesMethodsImplementation());
			Core.Document.SetInterface(new DocumentMethodsImplementation());
			Core.SpatialTrend.SetInterface(new SpatialTrendMethodsImplementation());
			Core.ThreeDeeView.SetInterface(new ThreeDeeViewMethodsImplementation());
			Core.ApGui.SetInterface(new ApGuiMethodsImplementation());
			Core.Project.SetInterface(new ProjectMethodsImplementation());
			Core.Settings.SetInterface(new SettingsMethodsImplementation());
		}
		/// <summary>
		/// Overload resolution chooses the facade from the argument's static type. A mock that
		/// implements several of these interfaces must be cast to the intended one, and a bare null
		/// literal does not compile because it matches every overload.
		/// </summary>
		public static void SetInterface(IGridMethods i)
		{
			Core.Grid.SetInterface(i);
		}
		public static void SetInterface(ICoordinateSystemMethods i)
		{
			Core.CoordinateSystem.SetInterface(i);
		}
		public static void SetInterface(ICoordinateSystemTableMethods i)
		{
			Core.CoordinateSystemTable.SetInterface(i);
		}
		/// <summary>
		/// Has the same effect as calling the public Polygon.SetInterface directly.
		/// </summary>
		public static void SetInterface(IPolygonMethods i)
		{
			Core.Polygon.SetInterface(i);
		}
		public static void SetInterface(IExceptionMethods i)
		{
			Core.ExceptionMethods.SetInterface(i);
		}
		public static void SetInterface(IDatabaseMethods i)
		{
			Core.Database.SetInterface(i);
		}
		public static void SetInterface(IVoxelMethods i)
		{
			Core.Voxel.SetInterface(i);
		}
		public static void SetInterface(IDataMethods i)
		{
			Core.Data.SetInterface(i);
		}
		public static void SetInterface(IProgressMethods i)
		{
			Core.Progress.SetInterface(i);
		}
		public static void SetInterface(IStatisticsMethods i)
		{
			Core.Statistics.SetInterface(i);
		}
		public static void SetInterface(IVectorMethods i)
		{
			Core.Vector.SetInterface(i);
		}
		public static void SetInterface(IVector2DMethods i)
		{
			Core.Vector2D.SetInterface(i);
		}
		/// <summary>
		/// Exposes the internal Pager.SetInterface through a public method.
		/// </summary>
		public static void SetInterface(IPagerMethods i)
		{
			Core.Pager.SetInterface(i);
		}
		public static void SetInterface(IRightsMethods i)
		{
			Core.Rights.SetInterface(i);
		}
		public static void SetInterface(IHelpMethods i)
		{
			Core.Help.SetInterface(i);
		}
		public static void SetInterface(IUtilitiesMethods i)
		{
			Core.Utilities.SetInterface(i);
		}
		public static void SetInterface(IDocumentMethods i)
		{
			Core.Document.SetInterface(i);
		}
		public static void SetInterface(ISpatialTrendMethods i)
		{
			Core.SpatialTrend.SetInterface(i);
		}
		public static void SetInterface(IThreeDeeViewMethods i)
		{
			Core.ThreeDeeView.SetInterface(i);
		}
		public static void SetInterface(IApGuiMethods i)
		{
			Core.ApGui.SetInterface(i);
		}
		public static void SetInterface(IProjectMethods i)
		{
			Core.Project.SetInterface(i);
		}
		public static void SetInterface(ISettingsMethods i)
		{
			Core.Settings.SetInterface(i);
		}
	}
}
