/*
 * Wraps a native geo-surface model handle behind IGeoSurface. Items are added from grid, GOCAD or
 * DXF files, then queried for area, volume and extents, tested for intersection, and given
 * properties, a coordinate system or a reprojection. The constructor throws if the handle is null,
 * and Dispose releases it. Status-returning calls throw UnmanagedException on any nonzero value,
 * while geometry queries return native results directly. Intersection tests need an object from
 * CreateIntersectionObject, which wraps a native compute handle in the nested
 * GeoSurfaceIntersectionObject that the caller then owns and disposes.
 */
using Ixritra.Engine.Core.SWIG;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Ixritra.Core
{
    class GeoSurfaceImplementation : NonGuiTranslateClass, IGeoSurface
    {
        /// <summary>
        /// Native model handle used by every member; it is null once Dispose has run.
        /// </summary>
        internal IGeoSurfaceModel ipModel = null;

        public GeoSurfaceImplementation(string path, GEOSURFACEMODEL_CREATE_MODE createMode)
        {
          ipModel = IGeoSurfaceModel.ipCreate(path, createMode );
          if (ipModel == null) throw new UnmanagedException(_n("IGeoSurfaceModel.ipCreate"));
        }

        /// <summary>
        /// Adds one item from a grid file and returns the Guid the native call writes back, which
        /// starts as Guid.Empty.
        /// </summary>
        public Guid AddGrid(string gridFile)
        {
            Guid item = Guid.Empty;
            if (ipModel.sAddGrid(gridFile, ref item) != 0)
                throw new UnmanagedException(_n("IGeoSurfaceModel.sAddGrid"));

            return item;
        }

        /// <summary>
        /// A GOCAD file can yield several items, so their Guids come back in a native ItemGUIDs
        /// collection, which is copied into a managed list before disposal; invertZ is passed
        /// through unchanged.
        /// </summary>
        public List<Guid> AddGOCAD(string gocadFile, Boolean invertZ)
        {
            List<Guid> items = new List<Guid>();

            using (ItemGUIDs ipItems = new ItemGUIDs())
            {

                if (ipModel.sAddGOCAD(gocadFile, invertZ, ipItems) != 0)
                    throw new UnmanagedException(_n("IGeoSurfaceModel.sAddGOCAD"));

                items.AddRange(ipItems);
            }

            return items;
        }

        /// <summary>
        /// Same collection pattern as AddGOCAD, for a DXF file.
        /// </summary>
        public List<Guid> AddDXF(string dxfFile)
        {
            List<Guid> items = new List<Guid>();

            using (ItemGUIDs ipItems = new ItemGUIDs())
            {
                if (ipModel.sAddDXF(dxfFile, ipItems) != 0)
                    throw new UnmanagedException(_n("IGeoSurfaceModel.sAddDXF"));

                items.AddRange(ipItems);
            }

            return items;
        }

        public void RemoveItem(Guid itemGUID)
        {
            if (ipModel.sRemoveItem(itemGUID) != 0)
                throw new UnmanagedException(_n("IGeoSurfaceModel.sRemoveItem"));
        }
    
        public bool DoesItemExist(Guid itemGUID)
        {
            return ipModel.DoesItemExist(itemGUID);
        }

        /// <summary>
        /// Lists the model's item Guids through the same copy-out pattern, so the result is a new
        /// managed list.
        /// </summary>
        public List<Guid> GetItems()
        {
            List<Guid> items = new List<Guid>();

            using (ItemGUIDs ipItems = new ItemGUIDs())
            {

                if (ipModel.sGetItems(ipItems) != 0)
                    throw new UnmanagedException(_n("IGeoSurfaceModel.sGetItems"));

                items.AddRange(ipItems);
            }

            return items;
        }

        /// <summary>
        /// Resolves a name through a status-returning call, so any native failure throws instead of
        /// yielding Guid.Empty.
        /// </summary>
        public Guid GetItem(string itemName)
        {
            Guid item = Guid.Empty;
            if (ipModel.sGetItemGUID(itemName, ref item) != 0)
                throw new UnmanagedException(_n("IGeoSurfaceModel.sGetItemGUID"));

            return item;
        }

        /// <summary>
        /// Copies native item properties into a managed object, rebuilding the colour in A, R, G, B
        /// order. The native render mode is reduced to three values before the cast to
        /// SurfaceRenderMode: 0 stays 0, 1 stays 1, and anything else, say 5, becomes 2.
        /// </summary>
        public GeoSurfaceItemProperties GetItemProperties(Guid itemGUID)
        {
            using (GeoSurfaceProperties properties = new GeoSurfaceProperties())
            {
                if (ipModel.sGetItemProperties(itemGUID, properties) != 0)
                    throw new UnmanagedException(_n("IGeoSurfaceModel.sGetItemProperties"));

                return new GeoSurfaceItemProperties
                {
                    Type = properties.Type,
                    Name = properties.Name,
                    SourceGuid = properties.SourceGuid,
                    SourceName = properties.SourceName,
                    SourceMeasure = properties.SourceMeasure,
                    SecondarySourceGuid = properties.SecondarySourceGuid,
                    SecondarySourceName = properties.SecondarySourceName,
                    SecondarySourceMeasure = properties.SecondarySourceMeasure,
                    Colour = Color.FromArgb((int)properties.DefaultColour.A, (int)properties.DefaultColour.R, (int)properties.DefaultColour.G, (int)properties.DefaultColour.B),
                    Transparency = properties.DefaultTransparency,
                    RenderMode = (SurfaceRenderMode)(properties.DefaultRenderMode == 0 ? 0 : 
                                                    (properties.DefaultRenderMode == 1 ? 1 : 2))
                        
                };
            }
        }

        /// <summary>
        /// Reverse of GetItemProperties: the colour is passed as R, G, B, A. The render mode
        /// becomes 0 when its integer value is 0, 1 when it equals SurfaceRenderMode.Fill, and 2
        /// otherwise.
        /// </summary>
        public void SetItemProperties(Guid itemGUID, GeoSurfaceItemProperties itemProperties)
        {
            using (colour colour = new colour(itemProperties.Colour.R, itemProperties.Colour.G, itemProperties.Colour.B, itemProperties.Colour.A))
            using (GeoSurfaceProperties properties = new GeoSurfaceProperties {
                Type = itemProperties.Type,
                Name = itemProperties.Name, 
                SourceGuid = itemProperties.SourceGuid,
                SourceName = itemProperties.SourceName,
                SourceMeasure = itemProperties.SourceMeasure,
                SecondarySourceGuid = itemProperties.SecondarySourceGuid,
                SecondarySourceName = itemProperties.SecondarySourceName,
                SecondarySourceMeasure = itemProperties.SecondarySourceMeasure,
                DefaultColour = colour,
                DefaultTransparency = itemProperties.Transparency,
                DefaultRenderMode = ((int)itemProperties.RenderMode == 0 ? 0 :
                                                    (itemProperties.RenderMode == SurfaceRenderMode.Fill ? 
                                                            1 : 2))
            })
            {
                if (ipModel.sSetItemProperties(itemGUID, properties) != 0)
                    throw new UnmanagedException(_n("IGeoSurfaceModel.sSetItemProperties"));
            }
            
        }

        /// <summary>
        /// The per-item geometry queries return the native result with no status check.
        /// </summary>
        public Boolean IsClosed(Guid itemGUID)
        {
            return ipModel.IsClosed(itemGUID);
        }

        public double GetArea(Guid itemGUID)
        {
            return ipModel.GetArea(itemGUID);
        }

        public double GetVolume(Guid itemGUID)
        {
            return ipModel.GetVolume(itemGUID);
        }

        /// <summary>
        /// Each out value is set to NaN first. C# requires an out parameter to be assigned before
        /// it can be passed by ref, and any bound the native call leaves untouched reaches the
        /// caller as NaN rather than zero.
        /// </summary>
        public void GetExtents(Guid itemGUID, out double minX, out double minY, out double minZ, out double maxX, out double maxY, out double maxZ)
        {
            minX = double.NaN;
            minY = double.NaN;
            minZ = double.NaN;
            maxX = double.NaN;
            maxY = double.NaN;
            maxZ = double.NaN;

            ipModel.GetExtents(itemGUID, ref minX, ref minY, ref minZ, ref maxX, ref maxY, ref maxZ);
        }

        /// <summary>
        /// These overloads take no item Guid and query the model as a whole.
        /// </summary>
        public Boolean IsClosed()
        {
            return ipModel.IsClosed();
        }

        public double GetArea()
        {
            return ipModel.GetArea();
        }

        public double GetVolume()
        {
            return ipModel.GetVolume();
        }

        /// <summary>
        /// Same NaN preset as the per-item GetExtents.
        /// </summary>
        public void GetExtents(out double minX, out double minY, out double minZ, out double maxX, out double maxY, out double maxZ)
        {
            minX = double.NaN;
            minY = double.NaN;
            minZ = double.NaN;
            maxX = double.NaN;
            maxY = double.NaN;
            maxZ = double.NaN;

            ipModel.GetExtents(ref minX, ref minY, ref minZ, ref maxX, ref maxY, ref maxZ);
        }

        /// <summary>
        /// Creates a native intersection calculator for one item and wraps it; the returned object
        /// owns the handle until its Dispose runs.
        /// </summary>
        public IGeoSurfaceIntersectionObject CreateIntersectionObject(Guid itemGUID)
        {
            IGeoSurfaceComputeIntersections ctrl = ipModel.ipCreateComputeIntersections(itemGUID);
            if (ctrl == null)
                throw new UnmanagedException(_n("IGeoSurfaceModel.ipCreateComputeIntersections"));
            return new GeoSurfaceIntersectionObject(ctrl);
        }

        /// <summary>
        /// Casts the argument to the nested GeoSurfaceIntersectionObject to reach its native
        /// handle, so any other IGeoSurfaceIntersectionObject implementation throws
        /// InvalidCastException. intersects starts false and, after a zero status, holds the native
        /// answer.
        /// </summary>
        public Boolean DoesItemIntersectWith(Guid itemGUID, IGeoSurfaceIntersectionObject intersectionObject)
        {
            if (intersectionObject == null)
                throw new ArgumentNullException(_n("intersectionObject"), _n("intersectionObject cannot be null."));

            bool intersects = false;

            if(ipModel.sDoesItemIntersectWith(itemGUID, ((GeoSurfaceIntersectionObject)intersectionObject).ipCompute, ref intersects) !=0 )
                throw new UnmanagedException(_n("IGeoSurfaceModel.sDoesItemIntersectWith"));

            return intersects;
        }

        /// <summary>
        /// Both objects are checked for null before either is cast, and then both native handles go
        /// to one call; the same cast rule applies to each.
        /// </summary>
        public bool IsItemBetweenOrIntersectsAny(Guid itemGUID, IGeoSurfaceIntersectionObject intersectionObject1, IGeoSurfaceIntersectionObject intersectionObject2)
        {
            if (intersectionObject1 == null)
                throw new ArgumentNullException(_n("intersectionObject1"), _n("intersectionObject1 cannot be null."));

            if (intersectionObject2 == null)
                throw new ArgumentNullException(_n("intersectionObject2"), _n("intersectionObject2 cannot be null."));

            bool result = false;

            if (ipModel.sIsItemBetweenOrIntersectsAny(itemGUID, ((GeoSurfaceIntersectionObject)intersectionObject1).ipCompute, ((GeoSurfaceIntersectionObject)intersectionObject2).ipCompute, ref result) != 0)
                throw new UnmanagedException(_n("IGeoSurfaceModel.sIsItemBetweenOrIntersectsAny"));

            return result;
        }

        /// <summary>
        /// The null check comes first, so a null argument throws ArgumentNullException before any
        /// native call.
        /// </summary>
        public void SetCoordinateSystem(ICoordinateSystem coordinateSystem)
        {
            if (coordinateSystem == null) 
                throw new ArgumentNullException(_n("coordinateSystem"), _n("Coordinate system cannot be null."));

            if (ipModel.sSetIPJ(coordinateSystem.IPJ) != 0)
                throw new UnmanagedException(_n("IGeoSurfaceModel.sSetIIPJ"));
        }

        /// <summary>
        /// A temporary IPJ is filled by the model and wrapped; the finally block destroys and
        /// disposes it on every path, including after the return has built the wrapper.
        /// </summary>
        public ICoordinateSystem GetCoordinateSystem()
        {
            IIPJ ipj = null;
            try
            {
                ipj = IIPJ.ipCreate();
                if (ipj == null) 
                    throw new UnmanagedException(_n("IIPJ.ipCreate"));

                if (ipModel.sGetIPJ(ipj) != 0)
                    throw new UnmanagedException(_n("IGeoSurfaceModel.sGetIIPJ"));

                return new CoordinateSystemImplementation(ipj);
            }
            finally
            {
                if (ipj != null)
                {
                    ipj.Destroy();
                    ipj.Dispose();
                }
            }
        }

        /// <summary>
        /// Reprojects the model to the target system's IPJ through sReproject, after the same null
        /// check.
        /// </summary>
        public void Reproject(ICoordinateSystem coordinateSystem)
        {
            if (coordinateSystem == null) 
                throw new ArgumentNullException(_n("coordinateSystem"), _n("Coordinate system cannot be null."));

            if (ipModel.sReproject(coordinateSystem.IPJ) != 0)
                throw new UnmanagedException(_n("IGeoSurfaceModel.sReproject"));
        }

        /// <summary>
        /// Destroys the native model before disposing its wrapper, then clears ipModel; any later
        /// member call, including a second Dispose, throws NullReferenceException.
        /// </summary>
        public void Dispose()
        {
            ipModel.Destroy();
            ipModel.Dispose();
            ipModel = null;
        }

        /// <summary>
        /// Writes the model as XML, forwarding includeValidation to the native writer.
        /// </summary>
        public void WriteXML(string outputFilename, Boolean includeValidation)
        {
          if (ipModel.sWriteXML(outputFilename, includeValidation) != 0)
            throw new UnmanagedException(_n("IGeoSurfaceModel.sWriteXML"));
        }

        /// <summary>
        /// Holds the native intersection calculator for one item; the constructor's null check
        /// keeps ipCompute set for the casts in DoesItemIntersectWith and
        /// IsItemBetweenOrIntersectsAny.
        /// </summary>
        class GeoSurfaceIntersectionObject : IGeoSurfaceIntersectionObject
        {
            public IGeoSurfaceComputeIntersections ipCompute;

            public GeoSurfaceIntersectionObject(IGeoSurfaceComputeIntersections ipCompute)
            {
                if (ipCompute == null)
                    throw new ArgumentNullException(_n("ipCompute"), _n("ipCompute cannot be null."));

                this.ipCompute = ipCompute;
            }

            /// <summary>
            /// Destroys and then disposes the native handle, the same release order as the model's
            /// Dispose.
            /// </summary>
            public void Dispose()
            {
                ipCompute.Destroy();
                ipCompute.Dispose();
            }
        }
    }
}
