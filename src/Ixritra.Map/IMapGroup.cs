/*
 * Handle to a group in a map view, identified by Name; IMapView.CreateGroupHandle and the IMapView
 * group listings return these. It covers presence and visibility checks, deletion, ordering, plane
 * assignment, opening an IGroupStream, aggregation-group creation, and transparency, wireframe,
 * box and line colour settings. ThreeDeeViewImplementation reads only its Name.
 */
namespace Ixritra.Map
{
    public interface IMapGroup
    {
        string Name { get; }

        bool IsPresent { get; }

        bool IsAbsent { get; }

        bool IsShown { get; }

        bool IsHidden { get; }

        void Hide();

        void Show();

        void SetPlane(IMapPlane polygonPlane);

        void CreateAggregationGroup(string gridFileName, string colorTable, bool saveImageTransformToMeta = true, double contourInterval = -1e32);

        IGroupStream CreateNewStreamGroup();

        void DeleteIfPresent();

        void SetVisible(bool isVisible);

        void HideVoxelDisplayBoxIfPreset();

        void SendToTop();

        void DrawSurface3D(string surfaceFilename);

        void SetVoxelTransparency(double trans);

        void SetVoxelWireframe(bool wireframe);

        void SetVoxelBox(bool box);

        void SetVectorTransparency(double trans);

        void SetGroupTransparency(double trans);

        void SetGroupLineColor(int color);
    }
}
