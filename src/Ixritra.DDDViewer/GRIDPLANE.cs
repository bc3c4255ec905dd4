// The values the 3D viewer and the new-drillhole GX exchange in the NEWDRILLHOLE parameters
// (3D_VIEWER, 3D_VIEWER_ERROR); Digitizer uses them when it loads a planned drillhole.
namespace Ixritra.Desk
{
    public static class GRIDPLANE
    {
        public enum VIEWER3D
        {
            UNKNOWN = -1,
            ON = 1,
            NO_ERROR = 0,
            SUCCESS = 2,
            ERROR = 3,
            NO_PLANNED_HOLE = 4,
        }
    }
}
