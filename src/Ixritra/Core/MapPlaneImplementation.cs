/*
 * Wraps one named plane inside a map view so callers can create, delete, show, hide and query it
 * and set its equation, surface, clip polygon and surface parameters. Each plane-level call looks
 * the id up afresh with lFindPlane; AssumePresentAndDo and AssumePresentAndCalculate throw when it
 * returns -1, while DoIfPresent skips. An unmanaged setter that returns non-zero becomes an
 * UnmanagedException naming the call. Unlike the group wrapper, this class stores the name exactly
 * as given, and equality and hashing use Name only.
 */
using System;
using Ixritra.SWIG.Geolib;

namespace Ixritra.Core
{
    internal class MapPlaneImplementation : NonGuiTranslateClass, IMapPlane, IEquatable<MapPlaneImplementation>
    {
        /// <summary>
        /// Name of the plane.
        /// </summary>
        public string Name
        {
            get;
            private set;
        }

        /// <summary>
        /// View handle that can be shared with other wrappers on the same view; this class never
        /// destroys it.
        /// </summary>
        private IMView mview;

        /// <summary>
        /// Builds its own view through the replaceable CreateIMView delegate.
        /// </summary>
        internal MapPlaneImplementation(SWIG.Geolib.IMap map, string name, MVIEW_MODE mode)
        {
            mview = CreateIMView(map, name, mode);
            Name = name;
        }

        public MapPlaneImplementation(IMView mview, string name)
        {
            this.mview = mview;
            Name = name;
        }

        #region IEquatable<MapPlane> implementation

        /// <summary>
        /// A null or non-plane object casts to null and compares unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as MapPlaneImplementation);
        }

        public override int GetHashCode()
        {
            return Name.GetHashCode();
        }

        public bool Equals(MapPlaneImplementation other)
        {
            if (other == null)
            {
                return false;
            }
            return Name.Equals(other.Name);
        }

        #endregion //IEquatable<MapPlane> implementation

        /// <summary>
        /// Returns true if the plane is present in the view
        /// </summary>
        /// <remarks>
        /// Uses lFindPlane
        /// </remarks>
        /// <returns>true if the plane is present in the view, otherwise false</returns>
        public bool IsPresent
        {
            get { return (mview.lFindPlane(Name) != -1); }
        }

        public bool IsAbsent
        {
            get { return !IsPresent; }
        }

        public void Show()
        {
            SetVisible(true);
        }

        public void Hide()
        {
            SetVisible(false);
        }

        /// <summary>
        /// Throws instead of returning a value when the plane is absent, and IsShown inherits that.
        /// </summary>
        public bool IsHidden
        {
            get
            {
                return AssumePresentAndCalculate(planeId => mview.bIsPlaneHidden(planeId));
            }
        }

        public bool IsShown
        {
            get { return !IsHidden; }
        }

        /// <summary>
        /// An absent plane is a no-op; the delete always passes true as its second argument.
        /// </summary>
        public void DeleteIfPresent()
        {
            DoIfPresent(
                planeId =>
                {
                    if (0 != mview.sDelPlane(planeId, true)) //  FlushFile = true
                    {
                        throw new UnmanagedException(_n("sDelPlane"));
                    }
                }
                );
        }

        /// <summary>
        /// Controls plane visibility.
        /// </summary>
        /// <param name="value">
        /// true if visible, false if not
        /// </param>
        public void SetVisible(bool value)
        {
            // The unmanaged call takes a hide flag, so value is inverted: SetVisible(true) passes
            // false.
            AssumePresentAndDo(
                planeId =>
                {
                    if (0 != mview.sHidePlane(planeId, !value))
                    {
                        throw new UnmanagedException(_n("sHidePlane"));
                    }
                }
                );
        }

        #region IMapPlane Members

        /// <summary>
        /// Adds the plane without checking for an existing one of this name; the id written into
        /// planeId is discarded, because later calls look the plane up by name.
        /// </summary>
        public void Create()
        {
            int planeId = 0;
            if (0 != mview.sAddPlane(Name, ref planeId))
            {
                throw new UnmanagedException(_n("sAddPlane"));
            }
        }

        public void SetPlaneEquation(
            double    angleX,
            double    angleY,
            double    angleZ,
            double    deltaX,
            double    deltaY,
            double    deltaZ,
            double    scaleX,
            double    scaleY,
            double    scaleZ
            )
        {
            AssumePresentAndDo(
                planeId =>
                {
                    if (0 != mview.sSetPlaneEquation(planeId, angleX, angleY, angleZ, deltaX, deltaY, deltaZ, scaleX, scaleY, scaleZ))
                    {
                        throw new UnmanagedException(_n("sSetPlaneEquation"));
                    }
                });
        }

        public void GetPlaneEquation(
            out double angleX,
            out double angleY,
            out double angleZ,
            out double deltaX,
            out double deltaY,
            out double deltaZ,
            out double scaleX,
            out double scaleY,
            out double scaleZ
            )
        {
            // One-element arrays serve as output buffers for the unmanaged call, and their first
            // elements are copied into the out parameters afterwards.
            double[] _angleX = new double[1];
            double[] _angleY = new double[1];
            double[] _angleZ = new double[1];
            double[] _deltaX = new double[1];
            double[] _deltaY = new double[1];
            double[] _deltaZ = new double[1];
            double[] _scaleX = new double[1];
            double[] _scaleY = new double[1];
            double[] _scaleZ = new double[1];
            // If the plane is absent or the call fails, the exception leaves before any out
            // parameter is assigned.
            AssumePresentAndDo(
                planeId =>
                {
                    if (0 != mview.sGetPlaneEquation(
                        planeId,
                        _angleX,
                        _angleY,
                        _angleZ,
                        _deltaX,
                        _deltaY,
                        _deltaZ,
                        _scaleX,
                        _scaleY,
                        _scaleZ
                        ))
                    {
                        throw new UnmanagedException(_n("sGetPlaneEquation"));
                    }
                });
            angleX = _angleX[0];
            angleY = _angleY[0];
            angleZ = _angleZ[0];
            deltaX = _deltaX[0];
            deltaY = _deltaY[0];
            deltaZ = _deltaZ[0];
            scaleX = _scaleX[0];
            scaleY = _scaleY[0];
            scaleZ = _scaleZ[0];
        }

        /// <summary>
        /// Sets zero rotation and offset with a scale of 1 on each axis; because it goes through
        /// SetPlaneEquation, it also throws when the plane is absent.
        /// </summary>
        public void ResetPlaneEquation()
        {
            SetPlaneEquation(0d, 0d, 0d, 0d, 0d, 0d, 1d, 1d, 1d);
        }

        public void SetPlaneSurface(string filename)
        {
            AssumePresentAndDo(
                planeId =>
                {
                    if (0 != mview.sSetPlaneSurface(planeId, filename))
                    {
                        throw new UnmanagedException(_n("sSetPlaneSurface"));
                    }
                });
        }

        public void SetPlaneClipPolygon(IPolygonList polygon)
        {
            AssumePresentAndDo(
                planeId =>
                {
                    // Passes the polygon's underlying IPPLY handle, not the wrapper itself.
                    if (0 != mview.sSetPlaneClipPolygon(planeId, polygon.IPPLY))
                    {
                        throw new UnmanagedException(_n("sSetPlaneClipPolygon"));
                    }
                });
        }

        public void SetPlaneSurfInfo(
            int     sampleRate,
            double  surfaceBase,
            double  surfaceScale,
            double  surfaceMinimumClip,
            double  surfaceMaximumClip
            )
        {
            AssumePresentAndDo(
                planeId =>
                {
                    if (0 != mview.sSetPlaneSurfInfo(
                        planeId,
                        sampleRate,
                        surfaceBase,
                        surfaceScale,
                        surfaceMinimumClip,
                        surfaceMaximumClip
                        ))
                    {
                        throw new UnmanagedException(_n("sSetPlaneSurfInfo"));
                    }
                });
        }

        #endregion  IMapPlane Members

        private void AssumePresentAndDo(Action<int> action)
        {
            int planeId = mview.lFindPlane(Name);
            if (planeId != -1)
            {
                action(planeId);
            }
            else
            {
                throw new UnmanagedException(_n("lFindPlane"));
            }
        }

        /// <summary>
        /// Value-returning form of AssumePresentAndDo, used by IsHidden.
        /// </summary>
        private T AssumePresentAndCalculate<T>(Func<int, T> function)
        {
            int planeId = mview.lFindPlane(Name);
            if (planeId != -1)
            {
                return function(planeId);
            }
            else
            {
                throw new UnmanagedException(_n("lFindPlane"));
            }
        }

        /// <summary>
        /// Unlike the two Assume helpers, a missing plane only means the action is skipped.
        /// </summary>
        private void DoIfPresent(Action<int> action)
        {
            int planeId = mview.lFindPlane(Name);
            if (planeId != -1)
            {
                action(planeId);
            }
        }

        internal IMView getIMView() { return mview; }

        /// <summary>
        /// Static and assignable, so replacing it changes how every later instance built by the
        /// internal constructor gets its view.
        /// </summary>
        internal static Func<SWIG.Geolib.IMap, string, MVIEW_MODE, IMView> CreateIMView = (map, name, mode) => IMView.ipCreate(map, name, mode);
    }
}
