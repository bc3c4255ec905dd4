using System;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
    /// <summary>
    /// CoordinateSystem interface.
    /// </summary>
    internal class CoordinateSystemImplementation : NonGuiTranslateClass, ICoordinateSystem, IDisposable
    {
        /// <summary>
        /// Native handle owned by this instance; Dispose destroys it, so it must not be shared with
        /// another owner.
        /// </summary>
        internal IIPJ ipj;

        /// <summary>
        /// Static factory hook so tests can substitute their own IIPJ; it is shared by every
        /// instance, so replacing it affects all later constructions.
        /// </summary>
        internal static Func<IIPJ> CreateIIPJ = () => IIPJ.ipCreate();
        /// <summary>
        /// Static factory for the transform between two systems, swappable for tests; only
        /// ProjectPoint uses it, the vector, volume and area paths call IPJ_.ipCreate directly.
        /// </summary>
        internal static Func<IIPJ, IIPJ, IPJ_> CreateIPJ_ = (ipj1, ipj2) => IPJ_.ipCreate(ipj1, ipj2);

        /// <summary>
        /// Per-instance hook so a test can replace how the projection name is read without touching
        /// native code.
        /// </summary>
        internal Func<IIPJ, string> ProjectionNameHandler = iipj =>
        {
            string projectionName = string.Empty;
            // The native call fills the string by reference; if it writes nothing, the empty
            // string is returned.
            iipj.GetName(IPJ_NAME.szName, ref projectionName);
            return projectionName;
        };

        /// <summary>
        /// Per-instance hook for XML export; a nonzero status from the native call means failure
        /// and becomes an UnmanagedException.
        /// </summary>
        internal Func<IIPJ, string> ToXmlHandler = iipj =>
        {
            string xml = string.Empty;
            if (iipj.sExportGeoXMLStr(ref xml) != 0)
            {
                throw new UnmanagedException("IPJ.sExportGeoXmlStr");
            }

            return xml;
        };

        /// <summary>
        /// Per-instance hook for the north azimuth lookup at a location; a nonzero native status
        /// becomes an exception.
        /// </summary>
        internal Func<IIPJ, Point2D, double> GetNorthAzimuthHandler = (iipj, point) =>
        {
            double northAzimuth = 0d;
            if (iipj.sGetNorthAzimuth(point.X, point.Y, ref northAzimuth) != 0)
            {
                throw new UnmanagedException(_n("IPJ.sGetNorthAzimuth"));
            }

            return northAzimuth;
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="CoordinateSystemImplementation" /> class.
        /// </summary>
        public CoordinateSystemImplementation()
        {
            // Goes through the static hook rather than calling native code directly, so tests can
            // supply a substitute.
            this.ipj = CreateIIPJ();
            if (this.ipj == null)
            {
                throw new UnmanagedException(_n("IPJ.ipCreate"));
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CoordinateSystemImplementation" /> class.
        /// </summary>
        /// <param name="_ipj">The IIPJ.</param>
        public CoordinateSystemImplementation(IIPJ _ipj)
        {
            // Rejects null before duplicating, so the native dup call never sees a null handle.
            if (_ipj == null)
            {
                throw new ArgumentNullException(nameof(_ipj), "Constructor cannot be called with a null object.");
            }

            // Takes its own duplicate so this instance owns and destroys only its copy; the caller
            // keeps ownership of the handle passed in.
            this.ipj = _ipj.ipDup();
            if (this.ipj == null)
            {
                throw new UnmanagedException(_n("IPJ.ipDup"));
            }
        }

        /// <summary>
        /// Gets the IIPJ.
        /// </summary>
        public IIPJ IPJ
        {
            get { return this.ipj; }
        }

        /// <summary>
        /// Makes a copy of this CoordinateSystem.
        /// </summary>
        /// <returns>
        /// The copy of the original CoordinateSystem.
        /// </returns>
        public ICoordinateSystem Clone()
        {
            // The constructor duplicates the handle, so the clone is independent and disposing one
            // leaves the other usable.
            return new CoordinateSystemImplementation(this.ipj);
        }

        /// <summary>
        /// Gets the name of the projection.
        /// </summary>
        /// <value>The name of the projection.</value>
        public string ProjectionName
        {
            get { return this.ProjectionNameHandler(this.ipj); }
        }

        /// <summary>
        /// Gets the abbreviated name of the coordinate system distance units.
        /// </summary>
        /// <value>The abbreviated name of the coordinate system distance units.</value>
        public string AbbreviatedUnitName
        {
            get { return this.ipj.GetShortUnitName(); }
        }

        /// <summary>
        /// Gets the full name of the coordinate system distance units.
        /// </summary>
        /// <value>The full name of the coordinate system distance units.</value>
        public string DescriptiveUnitName
        {
            get { return this.ipj.GetDescriptiveUnitName(); }
        }

        /// <summary>
        /// Gets a value indicating whether this CoordinateSystem is a geographic coordinate system.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance has a geographic coordinate system; otherwise, <c>false</c>.
        /// </value>
        public bool HasGeographicCoordinateSystem
        {
            // Geographic means the source type is the lat/long kind; any other type, including
            // projected, gives false.
            get { return this.ipj.eSourceType() == IPJ_TYPE.e_IPJ_TYPE_LL; }
        }

        /// <summary>
        /// Gets a value indicating whether this CoordinateSystem is a projected coordinate system.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is projected; otherwise, <c>false</c>.
        /// </value>
        public bool HasProjectedCoordinateSystem
        {
            // Projected and geographic are separate source types, so at most one of the two
            // properties can be true.
            get { return this.ipj.eSourceType() == IPJ_TYPE.e_IPJ_TYPE_PLLG; }
        }

        /// <summary>
        /// Gets a value indicating the orientation type of this instance.
        /// </summary>
        /// <value>The orientation.</value>
        public OrientationType OrientationType
        {
            get
            {
                // Maps each native orientation kind one to one onto the managed enum.
                switch (this.ipj.eGetOrientationType())
                {
                    case IPJ_ORIENT_TYPE.e_IPJ_ORIENT_TYPE_UNDEF:
                        return OrientationType.Default;
                    case IPJ_ORIENT_TYPE.e_IPJ_ORIENT_TYPE_2DPLAN:
                        return OrientationType.Plan;
                    case IPJ_ORIENT_TYPE.e_IPJ_ORIENT_TYPE_2DSEC_CURTAIN:
                        return OrientationType.Section;
                    case IPJ_ORIENT_TYPE.e_IPJ_ORIENT_TYPE_2DSEC_DEPTH:
                        return OrientationType.DepthSection;
                    case IPJ_ORIENT_TYPE.e_IPJ_ORIENT_TYPE_3D:
                        return OrientationType.ThreeD;
                    case IPJ_ORIENT_TYPE.e_IPJ_ORIENT_TYPE_2DSEC_NORMAL:
                        return OrientationType.NormalSection;
                    case IPJ_ORIENT_TYPE.e_IPJ_ORIENT_TYPE_2DSEC_CURVED:
                        return OrientationType.CrookedSection;
                    case IPJ_ORIENT_TYPE.e_IPJ_ORIENT_TYPE_2DSEC_MATRIX:
                        return OrientationType.Matrix;
                    default:
                        // A native kind with no managed counterpart throws instead of falling back
                        // to Default, so new native kinds are noticed.
                        throw new SwitchOnEnumerationNotImplemented(this.ipj.eGetOrientationType());
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has a coordinate system.
        /// </summary>
        public bool HasCoordinateSystem
        {
            get { return this.ipj.HasProjection(); }
        }

        /// <summary>
        /// Gets the GXF strings for this coordinate system.
        /// </summary>
        /// <param name="projectionName">Name of the projection.</param>
        /// <param name="datumName">Name of the datum.</param>
        /// <param name="methodName">Name of the method.</param>
        /// <param name="unitName">Name of the unit.</param>
        /// <param name="localTransformName">Name of the local transform.</param>
        public void GetGXFStrings(ref string projectionName, ref string datumName, ref string methodName, ref string unitName, ref string localTransformName)
        {
            // This native call returns no status; failure is detected afterwards through the
            // global error state.
            this.ipj.GetGXF(ref projectionName, ref datumName, ref methodName, ref unitName, ref localTransformName);
            // Checked right after the call so an error raised by GetGXF is not confused with one
            // from a later call.
            if (AP.HasError())
            {
                throw new UnmanagedException("IPJ.GetGXF");
            }
        }

        /// <summary>
        /// Set the GXF strings for this coordinate system.
        /// </summary>
        /// <param name="projectionName">Name of the projection.</param>
        /// <param name="datumName">Name of the datum.</param>
        /// <param name="methodName">Name of the method.</param>
        /// <param name="unitName">Name of the unit.</param>
        /// <param name="localTransformName">Name of the local transform.</param>
        public void SetGXFStrings(string projectionName, string datumName, string methodName, string unitName, string localTransformName)
        {
            // Unlike GetGXF, this call reports failure through a nonzero status.
            if (this.ipj.sSetGXF(projectionName, datumName, methodName, unitName, localTransformName) != 0)
            {
                throw new UnmanagedException("IPJ.SetGXF");
            }
        }

        /// <summary>
        /// Returns a description of the coordinate system this instance represents.
        /// </summary>
        /// <returns>The xml string.</returns>
        public string ToXml()
        {
            return this.ToXmlHandler(this.ipj);
        }

        /// <summary>
        /// Get the north orientation associated with the location.
        ///
        /// <br />
        /// Returns NorthAzimuth. For example, if North is WEST, then NorthAzimuth will return 90
        /// </summary>
        /// <param name="point">The location as a point</param>
        /// <returns>The north azimuth</returns>
        public double GetNorthAzimuth(Point2D point)
        {
            return this.GetNorthAzimuthHandler(this.ipj, point);
        }

        /// <summary>
        /// Check if this CoordinateSystem is the same as the one passed in.
        ///
        /// <br />
        /// If they are identical + transformation then True is returned, otherwise False is returned + Error
        /// </summary>
        /// <param name="item">CoordinateSystem to check for similarities.</param>
        /// <returns>
        /// <c>true</c> if CoordinateSystem are the same; otherwise, <c>false</c>.
        /// </returns>
        public bool IsSameAs(ICoordinateSystem item)
        {
            // Casts to the concrete class; any other ICoordinateSystem implementation causes an
            // InvalidCastException.
            return this.ipj.fCompare(((CoordinateSystemImplementation)item).ipj);
        }

        /// <summary>
        /// Check if both CoordinateSystems are exactly the same.
        ///
        /// <br />
        /// If they are identical then True is returned, otherwise False is returned.
        /// </summary>
        /// <param name="item">IPJ to check for similarities.</param>
        /// <returns>
        /// <c>true</c> if CoordinateSystems are the same; otherwise, <c>false</c>.
        /// </returns>
        public bool IsExactlySameAs(ICoordinateSystem item)
        {
            // Same cast requirement as IsSameAs; the exact comparison is the stricter of the two
            // native checks.
            return this.ipj.fCompareExactly(((CoordinateSystemImplementation)item).ipj);
        }

        /// <summary>
        /// Determine if the coordinate system for two items is the same. Returns true only
        /// if the two are based on the same coordinate system.
        /// </summary>
        /// <param name="item">The cs to check.</param>
        /// <returns>
        /// <c>true</c> if the CoordinateSystems are the same; otherwise, <c>false</c>.
        /// </returns>
        public bool IsSystemSame(ICoordinateSystem item)
        {
            // Same cast requirement; compares only whether both are based on the same coordinate
            // system.
            return this.ipj.bCoordinateSystemsAreTheSame(((CoordinateSystemImplementation)item).ipj);
        }

        /// <summary>
        /// Convert the point from this CoordinateSystem to same Point in another CoordinateSystem.
        /// </summary>
        /// <param name="point">The point to transform.</param>
        /// <param name="coordinateSystem">The CoordinateSystem to transform structure to.</param>
        public void ProjectPoint(ref Point2D point, ICoordinateSystem coordinateSystem)
        {
            // Declared outside the try so the finally block can release it even when creation or
            // conversion throws.
            IPJ_ transform = null;
            try
            {
                // Works on local copies so the ref point is overwritten only after a successful
                // conversion; on failure the caller's point stays unchanged.
                double x = point.X;
                double y = point.Y;
                // A transform is built per call from this system to the target, so repeated calls
                // each pay the creation cost.
                transform = CreateIPJ_(this.ipj, ((CoordinateSystemImplementation)coordinateSystem).IPJ);
                if (transform == null)
                {
                    throw new UnmanagedException(_n("IPJ.ipCreate"));
                }

                if (transform.sConvertXY(ref x, ref y) != 0)
                {
                    throw new UnmanagedException(_n("IPJ.sConvertXY"));
                }

                // Point2D is rebuilt from the converted values rather than mutated in place.
                point = new Point2D(x, y);
            }
            finally
            {
                if (transform != null)
                {
                    // Destroy releases the native transform and Dispose the managed wrapper; both
                    // run on success and on failure.
                    transform.Destroy();
                    transform.Dispose();
                }
            }
        }

        /// <summary>
        /// Convert the point from this CoordinateSystem to same Point in another CoordinateSystem.
        /// </summary>
        /// <param name="point">The point to transform.</param>
        /// <param name="coordinateSystem">The CoordinateSystem to transform structure to.</param>
        public void ProjectPoint(ref Point3D point, ICoordinateSystem coordinateSystem)
        {
            IPJ_ transform = null;
            try
            {
                // Local copies keep the ref point untouched if the conversion fails.
                double x = point.X;
                double y = point.Y;
                double z = point.Z;
                transform = CreateIPJ_(this.ipj, ((CoordinateSystemImplementation)coordinateSystem).IPJ);
                if (transform == null)
                {
                    throw new UnmanagedException(_n("IPJ.ipCreate"));
                }

                // All three components go through one transform, so Z can change along with X and
                // Y.
                if (transform.sConvertXYZ(ref x, ref y, ref z) != 0)
                {
                    throw new UnmanagedException(_n("IPJ.sConvertXYZ"));
                }

                point = new Point3D(x, y, z);
            }
            finally
            {
                if (transform != null)
                {
                    transform.Destroy();
                    transform.Dispose();
                }
            }
        }

        /// <summary>
        /// Converts a pair of vectors from one coordinate system to another.
        /// </summary>
        /// <param name="xVector">X vector.</param>
        /// <param name="yVector">Y vector.</param>
        /// <param name="coordinateSystem">Output coordinate system.</param>
        public void ProjectVectors(VectorImplementation xVector, VectorImplementation yVector, ICoordinateSystem coordinateSystem)
        {
            IPJ_ transform = null;
            try
            {
                // Calls the native factory directly, bypassing the CreateIPJ_ test hook.
                transform = IPJ_.ipCreate(this.ipj, ((CoordinateSystemImplementation)coordinateSystem).IPJ);
                if (transform == null)
                {
                    throw new UnmanagedException(_n("IPJ.ipCreate"));
                }

                // Converts both vectors in place on the native side, so the caller's vectors hold
                // the projected values afterwards.
                if (transform.sConvertVV(xVector.GetVV(), yVector.GetVV()) != 0)
                {
                    throw new UnmanagedException(_n("IPJ.sConvertXY"));
                }
            }
            finally
            {
                if (transform != null)
                {
                    transform.Destroy();
                    transform.Dispose();
                }
            }
        }

        /// <summary>
        /// Convert a set of vector objects from one CoordinateSystem to another. Unsupported Vector data will be removed, so a
        /// call to Vector.Length will reflect any removed items.
        /// </summary>
        /// <param name="xVector">The XVector.</param>
        /// <param name="yVector">The YVector.</param>
        /// <param name="coordinateSystem">The coordinate system to transform to.</param>
        public void ProjectVectors(IVector xVector, IVector yVector, ICoordinateSystem coordinateSystem)
        {
            // Casts to the concrete vector class; other IVector implementations throw
            // InvalidCastException.
            this.ProjectVectors((VectorImplementation)xVector, (VectorImplementation)yVector, coordinateSystem);
        }

        /// <summary>
        /// Convert an array of Point objects from one CoordinateSystem to another.
        /// </summary>
        /// <param name="points">Point objects to convert.</param>
        /// <param name="coordinateSystem">CoordinateSystem to transform points to.</param>
        public void ProjectPoints(Point2D[] points, ICoordinateSystem coordinateSystem)
        {
            // Both temporary vectors are disposed when the block ends, including when projection
            // throws.
            using (VectorImplementation xVector = new VectorImplementation(Data.DataType.DOUBLE))
            using (VectorImplementation yVector = new VectorImplementation(Data.DataType.DOUBLE))
            {
                double[] xArray;
                double[] yArray;
                // Splits the points into parallel X and Y arrays, for example {(1,2),(3,4)} gives
                // X {1,3} and Y {2,4}.
                points.ToArrays(out xArray, out yArray);
                xVector.SetDoubleArray(xArray);
                yVector.SetDoubleArray(yArray);
                this.ProjectVectors(xVector, yVector, coordinateSystem);

                // Writes the projected coordinates back into the caller's array, so the input
                // array is modified in place.
                Point2D.ConvertArraysToPointArray(xVector.GetDoubleArray(), yVector.GetDoubleArray(), points);
            }
        }

        /// <summary>
        /// Convert a Volume structure from one CoordinateSystem to another.
        /// </summary>
        /// <param name="volume">Volume structure to convert.</param>
        /// <param name="coordinateSystem">CoordinateSystem to transform the structure to.</param>
        public void ProjectBoundingVolume(ref Volume volume, ICoordinateSystem coordinateSystem)
        {
            IPJ_ transform = null;
            try
            {
                // Calls the native factory directly, bypassing the CreateIPJ_ test hook.
                transform = IPJ_.ipCreate(this.ipj, ((CoordinateSystemImplementation)coordinateSystem).IPJ);
                if (transform == null)
                {
                    throw new UnmanagedException(_n("IPJ.ipCreate"));
                }

                // The native volume copy is disposed on leaving the block, after its result has
                // been read back.
                using (GS_D3VOLUME v = SWIGConvert.Convert(volume))
                {
                    if (transform.sProjBoundingVolume(v) != 0)
                    {
                        throw new UnmanagedException(_n("IPJ.sProjBoundingVolume"));
                    }

                    // The ref volume is replaced only after a successful projection.
                    volume = SWIGConvert.Convert(v);
                }
            }
            finally
            {
                if (transform != null)
                {
                    transform.Destroy();
                    transform.Dispose();
                }
            }
        }

        /// <summary>
        /// Convert an Area structure from one CoordinateSystem to another.
        /// </summary>
        /// <param name="area">Area structure to convert.</param>
        /// <param name="coordinateSystem">CoordinateSystem to transform the structure to.</param>
        public void ProjectBoundingArea(ref Area area, ICoordinateSystem coordinateSystem)
        {
            IPJ_ transform = null;
            try
            {
                transform = IPJ_.ipCreate(this.ipj, ((CoordinateSystemImplementation)coordinateSystem).IPJ);
                if (transform == null)
                {
                    throw new UnmanagedException(_n("IPJ.ipCreate"));
                }

                // The native area copy is disposed after its projected values are copied back.
                using (GS_D2AREA a = SWIGConvert.Convert(area))
                {
                    if (transform.sProjBoundingRect(a) != 0)
                    {
                        throw new UnmanagedException(_n("IPJ.sProjBoundingVolume"));
                    }

                    // The ref area is replaced only after a successful projection.
                    area = SWIGConvert.Convert(a);
                }
            }
            finally
            {
                if (transform != null)
                {
                    transform.Destroy();
                    transform.Dispose();
                }
            }
        }

        /// <summary>
        /// Convert a value using from current CoordinateSystem distance unit to new unit.
        /// </summary>
        /// <param name="newUnit">New distance unit.</param>
        /// <param name="valueToConvert">Value to convert.</param>
        /// <returns>Converted value.</returns>
        public double ConvertValueToUnit(string newUnit, double valueToConvert)
        {
            // Both scales are looked up through this system's native handle by unit name.
            double oldUnitScale = this.ipj.dDistUnitScale(this.AbbreviatedUnitName);
            double newUnitScale = this.ipj.dDistUnitScale(newUnit);

            // Scales the value into the common base unit, then divides by the target scale; with
            // scales 1 and 0.3048, 10 converts to about 32.81.
            double conversionToMetres = oldUnitScale * valueToConvert;
            // A target unit whose scale is zero gives infinity or NaN rather than an exception.
            double convertedValue = conversionToMetres / newUnitScale;

            return convertedValue;
        }

        /// <summary>
        /// Convert a value using from new distance unit to this CoordinateSystem distance unit.
        /// </summary>
        /// <param name="newUnit">New distance unit.</param>
        /// <param name="valueToConvert">Value to convert.</param>
        /// <returns>Converted value.</returns>
        public double ConvertValueFromUnit(string newUnit, double valueToConvert)
        {
            double oldUnitScale = this.ipj.dDistUnitScale(this.AbbreviatedUnitName);
            double newUnitScale = this.ipj.dDistUnitScale(newUnit);
            // Inverse of ConvertValueToUnit: multiplies by the given unit's scale, then divides by
            // this system's scale; 10 with scales 0.3048 and 1 gives 3.048.
            double valueInMetres = valueToConvert * newUnitScale;
            double convertedValue = valueInMetres / oldUnitScale;

            return convertedValue;
        }

        /// <summary>
        /// Returns true if the system is a 2D, 2 component oriented geographic coordinate system.
        /// </summary>
        /// <returns>Returns true if the system is a 2D, 2 component oriented geographic coordinate system.</returns>
        public bool Is2DOrientedSystem()
        {
            return this.ipj.Is2DOrientedSystem();
        }

        /// <summary>
        /// Converts a 2D oriented coordinate system into a 2D coordinate system and if GeoScript function for three dimensional transformations is applied then
        /// this restriction does not apply and this function has no effect on 3D projections. If this function is not applied to 2D plan or section coordinate
        /// system then no transformations can be applied to the data ie. no datum transformation. this function is useful to determine the range of easting values
        /// of the IPJ.
        /// </summary>
        public void Convert2DOrientedSystemTo2DSystem()
        {
            if (this.ipj.sConvert2DOrientedSystemTo2DSystem() != 0)
            {
                throw new UnmanagedException("IPJ.sConvert2DOrientedSystemTo2DSystem");
            }
        }

        /// <summary>
        /// Sets the z coordinate of the origin with respect to the base plane of the 2D oriented IPJ. This is done to manage the effect of really high or low
        /// eastings that causes transformation problems. Shifting the z values of the base plane allows the transformations to be carried out. You cannot set
        /// a smaller Z offset that is calculated by sScanXY function.
        /// </summary>
        /// <param name="value">Offset you want to set. It is the z coordinate of the origin with respect to the base plane of the 2D oriented IPJ</param>
        public void Set2DOrientedZOffset(double value)
        {
            if (this.ipj.sSet2DOrientedZOffset(value) != 0)
            {
                throw new UnmanagedException("IPJ.sSet2DOrientedZOffset");
            }
        }

        /// <summary>
        /// Clear Orientation.
        /// This allows to remove orientation settings from the coordinate system.
        /// </summary>
        public void ClearOrientation()
        {
            if (this.ipj.sClearOrientation() != 0)
            {
                throw new UnmanagedException("ipj.sClearOrientation");
            }
        }

        /// <summary>
        /// Get Oriented Coordinate System.
        /// </summary>
        /// <returns>Oriented Coordinate System object.</returns>
        public OrientedCoordinateSystem GetOrientedCoordinateSystem()
        {
            using (IPJ_OCS xOCS = new IPJ_OCS())
            {
                // The native call fills the structure in place; its values are copied out before
                // the using block disposes it.
                this.ipj.GetOCS(xOCS);
                return new OrientedCoordinateSystem()
                {
                    dXo = xOCS.dXo,
                    dYo = xOCS.dYo,
                    dZo = xOCS.dZo,
                    dXr = xOCS.dXr,
                    dYr = xOCS.dYr,
                    dZr = xOCS.dZr,
                    dXs = xOCS.dXs,
                    dYs = xOCS.dYs,
                    dZs = xOCS.dZs,
                };
            }
        }

        /// <summary>
        /// Get Oriented Coordinate System As String.
        /// This allows to save oriented-coordinate system to a string.
        /// </summary>
        /// <returns>Oriented Coordinate System as a string.</returns>
        public string GetOrientedCoordinateSystemAsString()
        {
            string strOCS = string.Empty;
            // The native call fills the string by reference; if it writes nothing, the empty
            // string is returned.
            this.ipj.GetOCSAsString(ref strOCS);
            return strOCS;
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or
        /// resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Destroy frees the native handle and Dispose the wrapper; the instance must not be
            // used afterwards and there is no guard against a second call.
            this.ipj.Destroy();
            this.ipj.Dispose();
        }

        /// <summary>
        /// Creates a coordinate system with a 3D projection described by a
        /// three-dimensional linear transformation (rotation-translation-scale).
        /// </summary>
        /// <param name="originX">X offset to the origin.</param>
        /// <param name="originY">Y offset to the origin.</param>
        /// <param name="originZ">Z offset to the origin.</param>
        /// <param name="rotationX">X rotation in degrees.</param>
        /// <param name="rotationY">Y rotation in degrees.</param>
        /// <param name="rotationZ">Z rotation in degrees.</param>
        public void Set3DOrientation(double originX, double originY, double originZ, double rotationX, double rotationY, double rotationZ)
        {
            if (this.ipj.sSet3DOrientation(originX, originY, originZ, rotationX, rotationY, rotationZ) != 0)
            {
                // Unlike the other setters this throws ApplicationException, so callers catching
                // UnmanagedException will not catch it.
                throw new ApplicationException(_n("IPJ.sSet3DOrientation"));
            }
        }

        /// <summary>
        /// Creates a coordinate system with a 3D projection described by a
        /// three-dimensional linear transformation (rotation-translation-scale).
        /// </summary>
        /// <param name="originX">X offset to the origin.</param>
        /// <param name="originY">Y offset to the origin.</param>
        /// <param name="originZ">Z offset to the origin.</param>
        /// <param name="rotationX">X rotation in degrees.</param>
        /// <param name="rotationY">Y rotation in degrees.</param>
        /// <param name="rotationZ">Z rotation in degrees.</param>
        /// <param name="scaleX">X scale factor.</param>
        /// <param name="scaleY">Y scale factor.</param>
        /// <param name="scaleZ">Z scale factor.</param>
        public void Set3DOrientation(double originX, double originY, double originZ, double rotationX, double rotationY, double rotationZ, double scaleX, double scaleY, double scaleZ)
        {
            if (this.ipj.sSet3DOrientation(originX, originY, originZ, rotationX, rotationY, rotationZ, scaleX, scaleY, scaleZ) != 0)
            {
                // Throws ApplicationException like the overload without scale factors.
                throw new ApplicationException(_n("IPJ.sSet3DOrientation"));
            }
        }
    }
}
