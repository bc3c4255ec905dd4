/*
 * Offers two ways to display a grid file opened through OpenGrid: one passes the qualified grid
 * name to CARCMAP.LoadRaster, and the other runs a predefined GX script, then unloads the current
 * map and queues its name in ListOfFilesToDisplayInMapInfo. The section variants reuse this
 * behavior and add IOpenOperation.
 */
using Ixritra.GX.Controls.Helpers;
using System;

using System.Windows.Forms;


using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.PELNELIA.Core.SWIG;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
    [Translation("core", "GX/DappleGetData")]
    class OpenGridInArcMap : OpenGrid
    {
        public OpenGridInArcMap(String _gridFilename, bool _openInNewMap)
            : base( _gridFilename, _openInNewMap )
        { }

        override public void Display()
        {
            string gridName = qualifiedGridFileName;
            try
            {
                // A CERROR from loading is caught and discarded, so Display returns normally and
                // reports nothing.
                CARCMAP.LoadRaster(gridName);
            }
            catch (CERROR)
            { } 
        }
    }


    /// <summary>
    /// Display is inherited unchanged; the only difference from the grid class is the
    /// IOpenOperation interface.
    /// </summary>
    [Translation("core", "GX/DappleGetData")]
    class OpenSectionInArcMap : OpenGridInArcMap, IOpenOperation
    {
        public OpenSectionInArcMap(String _gridFilename, bool _openInNewMap)
            : base( _gridFilename, _openInNewMap )
        { }
    }


    [Translation("core", "GX/DappleGetData")]
    class OpenGridInMapInfo : OpenGrid
    {
        public OpenGridInMapInfo(String _gridFilename, bool _openInNewMap)
            : base( _gridFilename, _openInNewMap )
        { }

        override public void Display()
        {

            //display grid on map glx file
            string gridName = qualifiedGridFileName;
            Ixritra.GX.Controls.Helpers.FileUtil.strStripQualifiers(ref gridName);

            const string gmapScriptName = "MIDISPGRID"; //use predefined GMAP for displaying grid
            // GRID and ZONE are stored under the script name first, so they are already set when
            // iRunGX starts the script.
            CSYS.SetString(gmapScriptName, "GRID", qualifiedGridFileName);
            CSYS.SetString(gmapScriptName, "ZONE", "0");
            CSYS.iRunGX(gmapScriptName);
            
            //remove the grid map to display individual grids on new map added to MapInfo
            string loadedMapName = string.Empty;
            // The current map is unloaded and its name queued only if one exists; otherwise
            // nothing is added to the list.
            if( CEMAP.iHaveCurrent()!=0 )
            {
                CEMAP.Current().IGetName(ref loadedMapName);
                CEMAP.UnLoad(loadedMapName);
                ListOfFilesToDisplayInMapInfo.Add(loadedMapName);
            }
        }
    }


    [Translation("core", "GX/DappleGetData")]
    class OpenSectionInMapInfo : OpenGridInMapInfo, IOpenOperation
    {
        public OpenSectionInMapInfo(String _gridFilename, bool _openInNewMap)
            : base( _gridFilename, _openInNewMap )
        { }
    }
}
