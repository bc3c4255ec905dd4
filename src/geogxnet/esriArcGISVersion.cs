/*
 * Maps named version levels to fixed integer codes 2 through 6.
 */
using Microsoft.Win32;
using System.Windows.Forms;

internal enum esriArcGISVersion
{
    esriArcGISVersion92 = 2,
    esriArcGISVersion93 = 3,
    esriArcGISVersion10 = 4,
    esriArcGISVersion101 = 5,
    esriArcGISVersion103 = 6,
}
