namespace Ixritra.Core
{
    /// <summary>
    /// A map plane. 
    /// </summary>
    public interface IMapPlane
    {
        /// <summary>
        /// Returns the name for this plane object.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Returns true if the plane is already present.
        /// </summary>
        bool IsPresent { get; }

        /// <summary>
        /// Returns true if the plane is not present.
        /// </summary>
        bool IsAbsent { get; }

        /// <summary>
        /// Returns whether the plane is visible.
        /// </summary>
        bool IsShown { get; }

        /// <summary>
        /// Returns whether the plane is hidden.
        /// </summary>
        bool IsHidden { get; }

        /// <summary>
        /// Creates a plane.
        /// </summary>
        void Create();

        /// <summary>
        /// Deletes the plane.
        /// </summary>
        void DeleteIfPresent();

        /// <summary>
        /// Sets the plane to visible.
        /// </summary>
        void Show();

        /// <summary>
        /// Sets the plane to hidden.
        /// </summary>
        void Hide();

        /// <summary>
        /// Sets information on the surface of this plane.
        /// </summary>
        /// <param name="sampleRate">An integer representing the decimation factor.</param>
        /// <param name="surfaceBase">A floating-point value that defines the base surface value.</param>
        /// <param name="surfaceScale">A floating-point value to be multiplied elementwise with the plane surface.</param>
        /// <param name="surfaceMinimumClip">Minimum value to clip the z-index to.</param>
        /// <param name="surfaceMaximumClip">Maximum value to clip the z-index to.</param>
        void SetPlaneSurfInfo(int sampleRate, double surfaceBase, double surfaceScale, double surfaceMinimumClip, double surfaceMaximumClip);

        /// <summary>
        /// Sets the equation that represents this plane.
        /// </summary>
        /// <param name="angleX">Floating angle (degrees) value of the angle offset in the x dimension.</param>
        /// <param name="angleY">Floating angle (degrees) value of the angle offset in the y dimension.</param>
        /// <param name="angleZ">Floating angle (degrees) value of the angle offset in the z dimension.</param>
        /// <param name="deltaX">Floating point value of the index offset on the x axis.</param>
        /// <param name="deltaY">Floating point value of the index offset on the y axis.</param>
        /// <param name="deltaZ">Floating point value of the index offset on the z axis.</param>
        /// <param name="scaleX">Scale change on the x dimension.</param>
        /// <param name="scaleY">Scale change on the y dimension.</param>
        /// <param name="scaleZ">Scale change on the z dimension.</param>
        void SetPlaneEquation(double angleX, double angleY, double angleZ, double deltaX, double deltaY, double deltaZ, double scaleX, double scaleY, double scaleZ);

        /// <summary>
        /// Resets the plane's equation to 0, 0, 0, 0, 0, 0, 1, 1, 1.
        /// </summary>
        void ResetPlaneEquation();

        /// <summary>
        /// Gets the plane's surface from a grid file.
        /// </summary>
        /// <param name="filename">The path to the grid file.</param>
        void SetPlaneSurface(string filename);

        /// <summary>
        /// Sets this plane's clipping polygon.
        /// </summary>
        /// <param name="polygon">The clipping polygon.</param>
        void SetPlaneClipPolygon(IPolygonList polygon);

        /// <summary>
        /// Returns the equation of this plane.
        /// </summary>
        /// <param name="angleX">Floating angle (degrees) value of the angle offset in the x dimension.</param>
        /// <param name="angleY">Floating angle (degrees) value of the angle offset in the y dimension.</param>
        /// <param name="angleZ">Floating angle (degrees) value of the angle offset in the z dimension.</param>
        /// <param name="deltaX">Floating point value of the index offset on the x axis.</param>
        /// <param name="deltaY">Floating point value of the index offset on the y axis.</param>
        /// <param name="deltaZ">Floating point value of the index offset on the z axis.</param>
        /// <param name="scaleX">Scale change on the x dimension.</param>
        /// <param name="scaleY">Scale change on the y dimension.</param>
        /// <param name="scaleZ">Scale change on the z dimension.</param>
        void GetPlaneEquation(out double angleX, out double angleY, out double angleZ,
            out double deltaX, out double deltaY, out double deltaZ, out double scaleX, out double scaleY, out double scaleZ);
    }
}
