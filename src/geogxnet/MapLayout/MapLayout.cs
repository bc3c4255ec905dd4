using System;
using GeoEngine.Core.GXNet;
using Ixritra.GX;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.MapLayout
{
    /// <summary>
    /// Layout view properties for maps and map templates.
    /// </summary>
    [Translation("core", "GX/Map")]
    public class MapLayout : TranslateCGXNETCore, IDisposable
    {
        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="pGeo">Ixritra environment pointer</param>
        public MapLayout(IntPtr pGeo)
            : base(pGeo)
        {

        }

        /// <summary>
        /// LayoutViewProperties dialog
        /// </summary>
        [CGX("")]
        public void MapLayoutViewProperties()
        {
            Ixritra.Desktop.GXNet.CEMAP cEMap = null;
            
            //check if this is being run non-earactivly
            if (CSYS.iInteractive() == 0)
            {
                // Abort is expected to leave the GX, so the dialog is never shown in batch mode.
                CSYS.Abort(_("This GX must be run interactively"));
            }

            try
            {
                // These defaults stay in effect only if GetMapLayoutProps leaves a value
                // untouched.
                int showFlag = 1;
                int borderFlag = 1;
                int areaFlag = 1;
                int red = 0;
                int green = 0;
                int blue = 0;
                int units = 1;
                bool bArea;
                bool bBorder;
                bool bMapView;
                double minspace = 5.0;
                System.Drawing.Color initColour;
                string initUnits = _n("cm");

                // instantiate the emap class
                cEMap = Ixritra.Desktop.GXNet.CEMAP.Current();
               
                //instantiate the LayoutViewProperties object
                LayoutViewProperties viewProperties = new LayoutViewProperties();

                //get the current settings for the map
                cEMap.GetMapLayoutProps(ref showFlag, ref minspace, ref borderFlag, ref areaFlag, ref units, 
                    ref red, ref green, ref blue);

                //convert ints to bools
                bBorder = !(borderFlag == 0);
                bArea = !(areaFlag == 0);
                bMapView = !(showFlag == 0);

                // The casts keep only the low byte of each channel, so FromArgb never receives a
                // value outside 0-255.
                initColour = System.Drawing.Color.FromArgb((int)(byte)red, (int)(byte)green, (int)(byte)blue);

                //determine the correct units
                if (units == 0) initUnits = _n("mm");
                else if(units == 1) initUnits = _n("cm");
                else if (units == 2) initUnits = _n("in");

                // continue if dialog / GX wasn't cancelled
                if (viewProperties.ShowDialog(false, ref bBorder, ref bArea, ref bMapView, ref minspace, ref initColour, ref initUnits) == System.Windows.Forms.DialogResult.OK)
                {
                    //convert bools to ints
                    if (bMapView) showFlag = 1;
                    else showFlag = 0;

                    if (bBorder) borderFlag = 1;
                    else borderFlag = 0;

                    if (bArea) areaFlag = 1;
                    else areaFlag = 0;

                    red = initColour.R;
                    green = initColour.G;
                    blue = initColour.B;

                    //determine correct units
                    if (initUnits == _n("mm")) units = 0;
                    else if (initUnits == _n("cm")) units = 1;
                    else if (initUnits == _n("in")) units = 2;

                    //set the new values
                    cEMap.SetMapLayoutProps(showFlag, minspace, borderFlag, areaFlag, units, 
                        red, green, blue);
                }
            }
            catch (Exception e)
            {
                // show the error, and wrap it up
                if (e.Message.Length > 0)
                    CSYS.Abort(e.Message);
            }
        }

        /// <summary>
        /// LayoutViewProperties dialog
        /// </summary>
        [CGX("")]
        public void TemplateLayoutViewProperties()
        {
            // This mirrors MapLayoutViewProperties but works on the current map template.
            Ixritra.Desktop.GXNet.CEMAPTEMPLATE cEMap = null;

            //check if this is being run non-earactivly
            if (CSYS.iInteractive() == 0)
            {
                CSYS.Abort(_("This GX must be run interactively"));
            }

            try
            {
                int showFlag = 1;
                int borderFlag = 1;
                int areaFlag = 1;
                int red = 0;
                int green = 0;
                int blue = 0;
                int units = 1;
                bool bArea;
                bool bBorder;
                bool bMapView;
                double minspace = 5.0;
                System.Drawing.Color initColour;
                string initUnits = _n("cm");

                // instantiate the emap class
                cEMap = Ixritra.Desktop.GXNet.CEMAPTEMPLATE.Current();

                //instantiate the LayoutViewProperties object
                LayoutViewProperties viewProperties = new LayoutViewProperties();

                //get the current settings for the map
                cEMap.GetTemplateLayoutProps(ref showFlag, ref minspace, ref borderFlag, ref areaFlag, ref units,
                    ref red, ref green, ref blue);

                //convert ints to bools
                bBorder = !(borderFlag == 0);
                bArea = !(areaFlag == 0);
                bMapView = !(showFlag == 0);

                // The low byte of each channel is kept, as in the map version.
                initColour = System.Drawing.Color.FromArgb((int)(byte)red, (int)(byte)green, (int)(byte)blue);

                //determine the correct units
                if (units == 0) initUnits = _n("mm");
                else if (units == 1) initUnits = _n("cm");
                else if (units == 2) initUnits = _n("in");

                // continue if dialog / GX wasn't cancelled
                if (viewProperties.ShowDialog(true, ref bBorder, ref bArea, ref bMapView, ref minspace, ref initColour, ref initUnits) == System.Windows.Forms.DialogResult.OK)
                {
                    //convert bools to ints
                    if (bMapView) showFlag = 1;
                    else showFlag = 0;

                    if (bBorder) borderFlag = 1;
                    else borderFlag = 0;

                    if (bArea) areaFlag = 1;
                    else areaFlag = 0;

                    red = initColour.R;
                    green = initColour.G;
                    blue = initColour.B;

                    //determine correct units
                    if (initUnits == _n("mm")) units = 0;
                    else if (initUnits == _n("cm")) units = 1;
                    else if (initUnits == _n("in")) units = 2;

                    //set the new values
                    cEMap.SetTemplateLayoutProps(showFlag, minspace, borderFlag, areaFlag, units,
                        red, green, blue);
                }
            }
            catch (Exception e)
            {
                // show the error, and wrap it up
                if (e.Message.Length > 0)
                    CSYS.Abort(e.Message);
            }
        }
    }
}
