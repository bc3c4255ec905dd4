using System;
using System.Windows.Forms;
using Ixritra.GX;
using Ixritra.GX.UtilityForms;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.UtilityForms
{
    /// <summary>
    /// A simple UI form used to select a file for import zones based GX
    /// </summary>
    public class SelectZoneFile : Ixritra.GX.Controls.BaseForm
    {
        /// <summary>
        /// The default constructor required by the form designer.
        /// </summary>
        public SelectZoneFile()
        {
        }

        /// <summary>
        /// A constructor needed by implicit casting. It is called by the implicit casting
        /// operator to construct a new form object.
        /// </summary>
        /// <param name="pGeo"></param>
        public SelectZoneFile(System.IntPtr pGeo) : base(pGeo)
        {
        }
	

        /// <summary>
        /// The Run method needed by GX requires the attribute block below. This method
        /// is called by GX when the form is executed. It is called by the implicit
        /// casting operator and should contain the code needed to configure this
        /// form object as required.
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            // Retrieve any initial information.
            string sInputZoneFile = string.Empty;
            // Read before the clear below so the last chosen file survives long enough to become
            // the form's default; reversing the order would always show an empty default.
            CSYS.GtString("SELECT_ZONE_FILE", "INPUT_ZONEFILE", ref sInputZoneFile);

            // Clear all of the system values we could have just retrieved.
            CSYS.SetString("SELECT_ZONE_FILE", "INPUT_ZONEFILE", "");
            // Clearing the output means a cancelled or failed run leaves no stale file name for a
            // later step to pick up; it is only set again on OK.
            CSYS.SetString("SELECT_ZONE_FILE", "OUTPUT_ZONEFILE", "");

            // This is the helper dialog of the same short name, not this class, so the full
            // namespace is spelled out.
            using (Ixritra.GX.Controls.Helpers.SelectZoneFile form = new Ixritra.GX.Controls.Helpers.SelectZoneFile())
            {
                // [Optional: Default value initialization if the value hasn’t been previously select previously]
                form.ZoneFile = sInputZoneFile;

                // Show the form
                form.Run();

                // [Optional: Design approval/rejection]
                if (form.DialogResult == DialogResult.OK)
                {
                    // Retrieve any needed system values
                    CSYS.SetString("SELECT_ZONE_FILE", "OUTPUT_ZONEFILE", form.ZoneFile);
                }
                else
                {
#pragma warning disable CS0618 // Type or member is obsolete
                    // Any result other than OK, including closing the window, cancels the whole
                    // run rather than just this step.
                    CSYS.Cancel();
#pragma warning restore CS0618 // Type or member is obsolete
                }
            }
        }
    }
}
