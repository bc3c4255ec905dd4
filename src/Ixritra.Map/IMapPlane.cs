/*
 * Handle to a named plane in a map view. MapPlaneImplementation looks the plane up by name on
 * every call and throws UnmanagedException when it is absent, except in DeleteIfPresent, which
 * then does nothing. Beyond presence and visibility it sets surface info, a nine-value equation of
 * angles, deltas and scales, a surface file and a clip polygon.
 */
using Ixritra.Core;

namespace Ixritra.Map
{
    public interface IMapPlane
    {
        string Name { get; }

        bool IsPresent { get; }

        bool IsAbsent { get; }

        bool IsShown { get; }

        bool IsHidden { get; }

        void Create();

        void DeleteIfPresent();

        void Show();

        void Hide();

        void SetVisible(bool value);

        void SetPlaneSurfInfo(int sampleRate, double surfaceBase, double surfaceScale, double surfaceMinimumClip, double surfaceMaximumClip);

        void SetPlaneEquation(double angleX, double angleY, double angleZ, double deltaX, double deltaY, double deltaZ, double scaleX, double scaleY, double scaleZ);

        void ResetPlaneEquation();

        void SetPlaneSurface(string filename);

        void SetPlaneClipPolygon(IPolygonList polygon);

        void GetPlaneEquation(out double angleX, out double angleY, out double angleZ, out double deltaX, out double deltaY, out double deltaZ, out double scaleX, out double scaleY, out double scaleZ);
    }
}
