using System;
namespace Ixritra.Core
{


		/// <summary>
		/// Managed contract for a surface made of grid, GOCAD and DXF items, each addressed by the
		/// GUID returned when it is added. Area, volume and closure results differ by item type as
		/// the members describe, so totals that mix types need care.
		/// </summary>
		public interface IGeoSurface : IDisposable
		{
			#region Add Items
			/// <summary>
			/// Add a grid file as an item in the surface
			/// </summary>
			/// <param name="gridFile">Grid file name or CID (especially HPU grids, which may not have a name, only a CID)</param>
			/// <returns>The GUID of the newly added item</returns>
			/// <remarks>
			/// An exception is thrown for invalid grid files
			/// If the file name is ambiguous in format and there is no extension or a non-standard extension (e.g. .ixritra_grid), then an exception is thrown.
			/// The scale factor of added grids will be the same as the scale factor already set on the grid and set to 1.0 if a scale factor is not set on the grid.
			/// The display mode of added grids will be the same as the display mode of the grid and set to NetColor if it is not set.
			/// </remarks>
			Guid AddGrid(string gridFile);

			/// <summary>
			/// Add a GOCAD surface file as items in the surface
			/// </summary>
			/// <param name="gocadFile">The Gocad file to add to the geosurface</param>
			/// <param name="invertZ">Whether to invert the Z coordinates of the GOCAD surfaces</param>
			/// <returns>The GUIDs of the newly added items, an empty list if the GOCAD file is empty.</returns>
			/// <remarks>
			/// Throws an exception for a GOCAD file that is missing, improperly formatted, created by a different application, etc
			/// </remarks>
			System.Collections.Generic.List<Guid> AddGOCAD(string gocadFile, bool invertZ);

			/// <summary>
			/// Add a DXF file as items in the surface
			/// </summary>
			/// <param name="dxfFile">The DXF file to add to the geosurface</param>
			/// <returns>The GUIDs of the newly added items, an empty list if the DXF file is empty.</returns>
            /// <remarks>
            /// Throws an exception for a DXF file that is missing, improperly formatted, created by a different application, etc.
            /// </remarks>
            System.Collections.Generic.List<Guid> AddDXF(string dxfFile);
			#endregion

			#region Remove Items
			/// <summary>
			/// Remove an item from the surface
			/// </summary>
			/// <param name="itemGUID">The GUID of an item in the surface</param>
			void RemoveItem(Guid itemGUID);
			#endregion

			#region Query Items
			/// <summary>
			/// Determine if an item exists already in the surface or not
			/// </summary>
			/// <param name="itemGUID">The GUID of an item in the surface</param>
			/// <returns>True if such an item already exists in the surface, false if no such surface exists</returns>
			bool DoesItemExist(Guid itemGUID);

			/// <summary>
			/// Get a list of the GUIDs of all items in the surface
			/// </summary>
			/// <returns>
			/// List of GUIDs of all the items in the surface
			/// If there are no items in the surface, the list will be empty
			/// </returns>
			System.Collections.Generic.List<Guid> GetItems();

			/// <summary>
			/// Get the GUID of an item in the surface
			/// </summary>
			/// <param name="itemName">The item file name (ignoring path information in the string)</param>
			/// <returns>The GUID of the item, or Guid.Empty if not such item exists</returns>
			Guid GetItem(string itemName);

			/// <summary>
			/// Get detailed information about an item in the surface
			/// </summary>
			/// <param name="itemGUID">The item GUID</param>
			GeoSurfaceItemProperties GetItemProperties(Guid itemGUID);

			/// <summary>
			/// Set some properties of an item in the surface
			/// </summary>
			/// <param name="itemGUID">The GUID of an item in the surface</param>
			/// <param name="itemProperties">The properties to set</param>
			/// <remarks>
			/// Only the below properties can be set
			/// 1) Transparency
			/// 2) RenderMode
			/// 3) Colour
			/// </remarks>
			void SetItemProperties(Guid itemGUID, GeoSurfaceItemProperties itemProperties);

			/// <summary>
			/// Determine if an item is watertight, i.e. the X, Y and Z extents are all limited to a bounded space
			/// For DXF surface items, the answer will always be false
            /// For GOCAD surface items, the answer will always be false - this is assumed, as there is currently no way to determine whether GOCAD volume is watertight
			/// </summary>
			/// <param name="itemGUID">An GUID of an item in the surface</param>
			/// <returns>True if the item is watertight, false if not</returns>
			bool IsClosed(Guid itemGUID);

			/// <summary>
			/// Get the area of an item in the surface
			/// </summary>
			/// <param name="itemGUID">The GUID of an item in the surface</param>
			/// <returns>For grids, return area of the grid - may not be watertight, for GOCAD surface items, the area is always 0, for DXF surface items, the area is computed accordingly</returns>
			double GetArea(Guid itemGUID);

			/// <summary>
			/// Get the volumn of an item in the surface
			/// </summary>
			/// <param name="itemGUID">The GUID of an item in the surface</param>
			/// <returns>
			/// For grids, the method returns the volumn obtained when the grid is extruded to the bottom of the grid (or to the top if the bottom of the grid exceeds Z=0)
			/// For GOCAD surface items, the volume is always 0
			/// For DXF surface items, the volume is computed accordingly for closed area, and 0 otherwise
			/// If the item is not watertight in any direction, a notification is written to the Ixritra Desktop Information Log.
			/// Shelf 3.5 or higher is required to reliably notice when a grid is clipped to its planned bottom or top
			/// </returns>
			double GetVolume(Guid itemGUID);

			/// <summary>
			/// Get the extents of an item in the surface
			/// </summary>
			/// <param name="itemGUID">The GUID of an item in the surface</param>
			/// <param name="minX">The minimum X extent of this item</param>
			/// <param name="minY">The minimum Y extent of this item</param>
			/// <param name="minZ">The minimum Z extent of this item</param>
			/// <param name="maxX">The maximum X extent of this item</param>
			/// <param name="maxY">The maximum Y extent of this item</param>
			/// <param name="maxZ">The maximum Z extent of this item</param>
			/// <remarks>
            /// GOCAD surface items always return the extents in the form min max min max +-999999
			/// </remarks>
			void GetExtents(Guid itemGUID, out double minX, out double minY, out double minZ, out double maxX, out double maxY, out double maxZ);

			/// <summary>
			/// Determine if the surface is watertight, i.e. the X, Y and Z extents are all limited to a bounded space.
			/// </summary>
			/// <returns>True if the item is watertight, false if not</returns>
			/// <remarks>
            /// GOCAD surface items always returns false.
			/// </remarks>
			bool IsClosed();

			/// <summary>
			/// Get the area of all items in the surface
			/// </summary>
			/// <returns>
			/// For grids, return area of the grid, if more grids exist it returns the area of the combined layer grid.
			/// It is up to the caller to decide what to do if a grid is not watertight.
			/// For GOCAD objects, return the area of the GOCAD surface item (always 0), if more GOCAD surface items exist it returns 0. 
			/// For DXF surface items, return area accordingly for closed area, 0 otherwise, which sums the area total of each item present.
			/// </returns>
			double GetArea();

			/// <summary>
			/// Get the volume of all items in the surface
			/// The method returns the volumn obtained when all grids in the surface are extruded to their bottom
			/// If a grid is not watertight in any direction, this is up to the caller to decide what to do.
			/// </summary>
			/// <returns>
			/// For grids, the method returns the volumn obtained when all grids in the surface are extruded to their bottom (or to the top if the bottom of the grid exceeds Z=0).
			/// For GOCAD surface items, the volume is always 0.
			/// For DXF surface items, the volume is computed accordingly for closed area, 0 otherwise. This sums the volume total of each item present.
			/// </returns>
			double GetVolume();


			/// <summary>
			/// Get the extents of all items in the surface
			/// </summary>
			/// <param name="minX">The minimum X extent of the surface</param>
			/// <param name="minY">The minimum Y extent of the surface</param>
			/// <param name="minZ">The minimum Z extent of the surface</param>
			/// <param name="maxX">The maximum X extent of the surface</param>
			/// <param name="maxY">The maximum Y extent of the surface</param>
			/// <param name="maxZ">The maximum Z extent of the surface</param>
			void GetExtents(out double minX, out double minY, out double minZ, out double maxX, out double maxY, out double maxZ);


			/// <summary>
			/// Create an intersection object for the item. Can be used to test for intersections using the below methods.
			/// </summary>
            /// <param name="itemGUID">The item for which to create intersection object</param>
			/// <returns>Helper object to be used in intersection and between calculations.</returns>
            IGeoSurfaceIntersectionObject CreateIntersectionObject(Guid itemGUID);

			/// <summary>
			/// Determine if an item intersects with a previously computed intersection object
            /// Each item that intersects with the intersection object is removed from the intersection object.
			/// </summary>
			/// <param name="itemGUID">An GUID of an item in the surface</param>
			/// <param name="intersectionObject">The intersection object to test against</param>
			/// <returns>True if the item intersects intersection object, false if not</returns>
			bool DoesItemIntersectWith(Guid itemGUID, IGeoSurfaceIntersectionObject intersectionObject);

			/// <summary>
			/// Determine if an item is sandwiched between or intersects with two given surface intersection objects
			/// Each item that intersects with an intersection object is removed from the intersection object.
			/// </summary>
			/// <param name="itemGUID">An GUID of an item in the surface</param>
			/// <param name="intersectionObject1">The first DLL intersection object to test against</param>
			/// <param name="intersectionObject2">The second DLL intersection object to test against</param>
			/// <returns>True if the item is between or intersects the two surface intersection objects, false if not</returns>
            bool IsItemBetweenOrIntersectsAny(Guid itemGUID, IGeoSurfaceIntersectionObject intersectionObject1, IGeoSurfaceIntersectionObject intersectionObject2);
			
			/// <summary>
			/// Set the coordinate system for the current surface
			/// </summary>
			/// <param name="cs">The coordinate system to set for this surface</param>
			/// <remarks>
			/// Grids will throw an exception if a coordinate system is already set.
			/// GOCAD items are already reprojected into the coordinate system of the GEOSURFACE.
			/// </remarks>
			void SetCoordinateSystem(ICoordinateSystem cs);

			/// <summary>
			/// Get the coordinate system for the surface. Returned CS must be disposed.
			/// </summary>
			/// <remarks>
			/// Returns null if the GEOSURFACE does not have a coordinate system set
			/// THe surface object does not contain a coordinate system of its own, but inherits it from an item in the surface.
			/// Throws an exception if more than one item with coordinate systems exist in the surface.
			/// </remarks>
			ICoordinateSystem GetCoordinateSystem();

			/// <summary>
			/// Re-project the items to a new coordinate system
			/// </summary>
			/// <param name="coordinateSystem">The coordinate system to reproject to. Does nothing if coordinateSystem is null or the same as the surface.</param>
			/// <remarks>
			/// GOCAD items will be reprojected, but will still be shats with a warning in the Ixritra Desktop Information Log.
			/// This method throws an exception of the surface does not have a coordinate system.
			/// 
			/// Reprojected surface items will not be saved to disk as a result of reprojection.
			/// It is up to the caller to save reprojected items or not.
			/// 
			/// For grid items, use the ReprojectToNew method instead of the Reproject method to apply reprojection to a copy of the input grid file and save the new reprojected grid.
			/// 
			/// FOR GRIDS: 
			/// The reproject algorithm uses a sampling approach.
			/// For this parameter use the expected cell size of the grid(s) after reprojection. 
			/// 
			/// By default the algorithm will reproject without the adjustment for apparent latitude.
			/// It is assumed that the input grid has already taken apparent latitude into account.
			/// Apparent latitude only applies when reprojecting FROM a cylindrical projection.
			/// For example, if reprojecting FROM UTM zone 9 TO WGS 84, the apparent latitude will NOT be taken into account
			/// If reprojecting FROM WGS 84 TO UTM zone 9, then the apparent latitude WILL be taken into account.
			/// </remarks>
			void Reproject(ICoordinateSystem coordinateSystem);

			/// <summary>
			/// Writes the surface description as XML to the given file; the flag chooses whether
			/// validation content is included.
			/// </summary>
			void WriteXML(string outputFilename, bool includeValidation);
			#endregion
		}
}
