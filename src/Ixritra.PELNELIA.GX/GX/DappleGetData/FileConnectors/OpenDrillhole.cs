using System;
using System.Windows.Forms;

using System.IO;

using GeoEngine.Core.GXNet;

using static Ixritra.PELNELIA.GX.Seeker.Extract.Options.Client;

using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
    /// <summary>
    /// Provides methods for opening drill hole datasets a given an open drill hole request.
    /// </summary>
    [Translation("core", "GX/DappleGetData")]
    public class OpenDrillhole : TranslateClass, IOpenOperation
    {
        readonly string drillholeFileName;
        ClientType clientType;

        /// <summary>
        /// Constructor for an OpenDrillHole object.
        /// </summary>
        /// <param name="_drillholeFilename">Name of the drill hole file to open</param>
        /// <param name="_clientType">Type of client we are using</param>
        public OpenDrillhole(string _drillholeFilename, ClientType _clientType)
        {
            drillholeFileName = _drillholeFilename;
            clientType = _clientType;
        }

        /// <summary>
        /// Display the drill hole dataset in the current client
        /// </summary>
        public void Display()
        {
            // For MapInfo this does nothing.
            if (clientType != ClientType.MapInfo)
            {
                string projectName = Path.GetFileName(drillholeFileName);

                // The project name is the text before the last underscore, e.g. abcd_collar.gdb
                // gives abcd. A name with no underscore gives -1, and Substring then throws
                // ArgumentOutOfRangeException.
                int indexofUnderscore = projectName.LastIndexOf('_');

                // Both settings must be stored before the GX that reads them runs.
                CSYS.SetString("DH", "PROJECT_DIR", Path.GetDirectoryName(drillholeFileName));
                CSYS.SetString("DHOPENPRJ", "NAME", projectName.Substring(0, indexofUnderscore));
                // A nonzero return cancels the calling GX through CSYS.Cancel.
                if (CSYS.iRunGX("geogxnet.dll(Ixritra.GX.DrillHole.DHOpenPrj;Run)") != 0)
                {
                    CSYS.Cancel();
                }
            }
        }
    }
}
