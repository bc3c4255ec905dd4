using Ixritra.Core;
using Ixritra.Engine.Map.SWIG;
using System;

namespace Ixritra.Map
{
    /// <summary>
    /// A named handle onto one plane of a view. The plane is looked up by name on every call, so
    /// the handle can exist before the plane does and survives deletion and re-creation.
    /// </summary>
    internal class MapPlaneImplementation : NonGuiTranslateClass, IMapPlane, IEquatable<MapPlaneImplementation>
    {
        /// <summary>
        /// Swappable factory so tests can replace the native view creation used by the internal
        /// constructor.
        /// </summary>
        internal static Func<Engine.Map.SWIG.IMap, string, MVIEW_MODE, IMView> CreateIMView = (map, name, mode) => IMView.ipCreate(map, name, mode);

        private IMView mview;

        public string Name { get; private set; }

        /// <summary>
        /// Creates its own view from the map and mode. The other constructor shares a view owned by
        /// the caller.
        /// </summary>
        internal MapPlaneImplementation(Engine.Map.SWIG.IMap map, string name, MVIEW_MODE mode)
        {
            mview = CreateIMView(map, name, mode);
            Name = name;
        }

        /// <summary>
        /// Initialise a map plane associated with a specific view
        /// </summary>
        /// <param name="mview"></param>
        /// <param name="name"></param>
        public MapPlaneImplementation(IMView mview, string name)
        {
            this.mview = mview;
            Name = name;
        }

        /// <summary>
        /// Checks if two map planes are equal based off their names
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            return this.Equals(obj as MapPlaneImplementation);
        }

        /// <summary>
        /// Returns the hashcode of the plane name
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Equality and hashing both use only the name, so two handles on different views with
            // the same plane name count as equal. A null name throws here.
            return Name.GetHashCode();
        }

        //Equatable
        /// <summary>
        /// Determine if the plane objects are the same based off name
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(MapPlaneImplementation other)
        {
            if (other == null)
            {
                return false;
            }
            // This is an ordinal, case-sensitive comparison. The native lookup by name may not
            // follow the same rule.
            return Name.Equals(other.Name);
        }

        /// <summary>
        /// Checks if the plane is present
        /// </summary>
        public bool IsPresent
        {
            get
            {
                // A result of -1 from the name lookup means no such plane. Any other value is the
                // plane id.
                return mview.lFindPlane(Name) != -1;
            }
        }

        /// <summary>
        /// Checks if the plane is absent
        /// </summary>
        public bool IsAbsent { get { return !IsPresent; } }


        /// <summary>
        /// Marks the plane as visible
        /// </summary>
        public void Show()
        {
            SetVisible(true);
        }


        /// <summary>
        /// Marks the plane as hidden
        /// </summary>
        public void Hide()
        {
            SetVisible(false);
        }


        /// <summary>
        /// Checks if the plane is hidden
        /// </summary>
        public bool IsHidden
        {
            get
            {
                // Throws if the plane is absent instead of reporting it as hidden.
                return AssumePresentAndCalculate((planeId) => mview.bIsPlaneHidden(planeId));
            }
        }

        /// <summary>
        /// Checks if the plane is visible
        /// </summary>
        public bool IsShown { get { return !IsHidden; } }

        /// <summary>
        /// Deletes the plane
        /// </summary>
        public void DeleteIfPresent()
        {
            // Deleting a missing plane does nothing. A failed delete of an existing plane throws.
            DoIfPresent((planeId) =>
            {
                int result = mview.sDelPlane(planeId, true);
                if (result != 0)
                    throw new UnmanagedException(_n("sDelPlane"));
            });

        }

        /// <summary>
        /// Assumes the plane is there and flip it visible or hide
        /// </summary>
        public void SetVisible(bool value)
        {
            AssumePresentAndDo((planeId) =>
            {
                // The native call takes a "hide" flag, so visibility is negated here.
                int result = mview.sHidePlane(planeId, !value);
                if (result != 0)
                    throw new UnmanagedException(_n("sHidePlane"));
            });
        }

        /// <summary>
        /// Create a mapview plane
        /// </summary>
        public void Create()
        {
            // The new plane id is discarded because every later call looks the plane up again by
            // name.
            int planeId = 0;
            // No presence check is made first, so creating an existing name is left to the native
            // call to accept or reject.
            int result = mview.sAddPlane(Name, ref planeId);
            if (result != 0)
                throw new UnmanagedException(_n("sAddPlane"));
        }

        /// <summary>
        /// Sets the plane equation
        /// </summary>
        /// <param name="angleX"></param>
        /// <param name="angleY"></param>
        /// <param name="angleZ"></param>
        /// <param name="deltaX"></param>
        /// <param name="deltaY"></param>
        /// <param name="deltaZ"></param>
        /// <param name="scaleX"></param>
        /// <param name="scaleY"></param>
        /// <param name="scaleZ"></param>
        public void SetPlaneEquation(double angleX, double angleY, double angleZ, double deltaX, double deltaY, double deltaZ, double scaleX, double scaleY, double scaleZ)
        {
            AssumePresentAndDo((planeId) =>
            {
                int result = mview.sSetPlaneEquation(planeId, angleX, angleY, angleZ, deltaX, deltaY, deltaZ, scaleX, scaleY, scaleZ);
                if (result != 0)
                    throw new UnmanagedException(_n("sSetPlaneEquation"));
            });

        }

        /// <summary>
        /// Gets the plane equation
        /// </summary>
        /// <param name="angleX"></param>
        /// <param name="angleY"></param>
        /// <param name="angleZ"></param>
        /// <param name="deltaX"></param>
        /// <param name="deltaY"></param>
        /// <param name="deltaZ"></param>
        /// <param name="scaleX"></param>
        /// <param name="scaleY"></param>
        /// <param name="scaleZ"></param>
        public void GetPlaneEquation(out double angleX, out double angleY, out double angleZ, out double deltaX, out double deltaY, out double deltaZ, out double scaleX, out double scaleY, out double scaleZ)
        {
            // The native getter writes through one-element arrays, so each value is boxed into an
            // array and copied out after the call.
            double[] _angleX = new double[1];
            double[] _angleY = new double[1];
            double[] _angleZ = new double[1];
            double[] _deltaX = new double[1];
            double[] _deltaY = new double[1];
            double[] _deltaZ = new double[1];
            double[] _scaleX = new double[1];
            double[] _scaleY = new double[1];
            double[] _scaleZ = new double[1];

            // If the plane is missing this throws before the out parameters are assigned from the
            // arrays.
            AssumePresentAndDo((planeId) =>
            {
                int result = mview.sGetPlaneEquation(planeId, _angleX, _angleY, _angleZ, _deltaX, _deltaY, _deltaZ, _scaleX, _scaleY, _scaleZ);
                if (result != 0)
                    throw new UnmanagedException(_n("sGetPlaneEquation"));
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
        /// Sets the plane equation back to full identity
        /// </summary>
        public void ResetPlaneEquation()
        {
            // Zero rotations, zero offsets and unit scales on all three axes.
            SetPlaneEquation(0, 0, 0, 0, 0, 0, 1, 1, 1);
        }

        /// <summary>
        /// Sets the plane surface
        /// </summary>
        /// <param name="filename"></param>
        public void SetPlaneSurface(string filename)
        {
            AssumePresentAndDo((planeId) =>
            {
                int result = mview.sSetPlaneSurface(planeId, filename);
                if (result != 0)
                    throw new UnmanagedException(_n("sSetPlaneSurface"));
            });
        }

        /// <summary>
        /// Set the plane clip polygon
        /// </summary>
        /// <param name="polygon"></param>
        public void SetPlaneClipPolygon(IPolygonList polygon)
        {
            AssumePresentAndDo((planeId) =>
            {
                // Passes the native polygon held by the wrapper, so the polygon must stay alive
                // for this call.
                int result = mview.sSetPlaneClipPolygon(planeId, polygon.IPPLY);
                if (result != 0)
                    throw new UnmanagedException(_n("sSetPlaneClipPolygon"));
            });
        }

        /// <summary>
        /// Sets the plane surface information
        /// </summary>
        /// <param name="sampleRate"></param>
        /// <param name="surfaceBase"></param>
        /// <param name="surfaceScale"></param>
        /// <param name="surfaceMinimumClip"></param>
        /// <param name="surfaceMaximumClip"></param>
        public void SetPlaneSurfInfo(int sampleRate, double surfaceBase, double surfaceScale, double surfaceMinimumClip, double surfaceMaximumClip)
        {
            AssumePresentAndDo((planeId) =>
            {
                int result = mview.sSetPlaneSurfInfo(planeId, sampleRate, surfaceBase, surfaceScale, surfaceMinimumClip, surfaceMaximumClip);
                if (result != 0)
                    throw new UnmanagedException(_n("sSetPlaneSurfInfo"));
            });

        }

        /// <summary>
        /// Helper that finds a plane and throws if there isnt one 
        /// </summary>
        /// <param name="action"></param>
        private void AssumePresentAndDo(Action<int> action)
        {
            // The plane id is re-resolved on each call, so a plane deleted since the last call is
            // reported as a lookup failure.
            int planeId = mview.lFindPlane(Name);
            if (planeId != -1)
            {
                action(planeId);
            }
            else
                throw new UnmanagedException(_n("lFindPlane"));

        }

        /// <summary>
        /// Helper that finds a plane and throws if there isnt one with a return value
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="function"></param>
        /// <returns></returns>
        private T AssumePresentAndCalculate<T>(Func<int, T> function)
        {
            int planeId = mview.lFindPlane(Name);
            if (planeId != -1)
            {
                return function(planeId);
            }
            else
                throw new UnmanagedException(_n("lFindPlane"));
        }

        /// <summary>
        /// runs the action if the plane is actually there
        /// </summary>
        /// <param name="action"></param>
        private void DoIfPresent(Action<int> action)
        {
            // Same lookup as the other helpers, but a missing plane is silently skipped.
            int planeId = mview.lFindPlane(Name);
            if (planeId != -1)
            {
                action(planeId);
            }
        }

        internal IMView getIMView()
        {
            return mview;
        }

    }
}
