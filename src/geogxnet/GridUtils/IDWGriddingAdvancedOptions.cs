using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Ixritra.GX;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

using GeoEngine.Core.GXNet;


namespace Ixritra.GX.GridUtils
{
    /// <summary>
    /// Class for defining the Advanced Options
    /// </summary>
    [Translation("core", "GX/Grid")]
    public partial class IDWGriddingAdvancedOptions : BaseForm
    {
        /// <summary>
        /// Standard constructor.
        /// </summary>
        public IDWGriddingAdvancedOptions()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// GX entry constructor.
        /// </summary>
        /// <param name="pGeo">
        /// Point to the <c>GEO_T</c> struct.
        /// </param>
        public IDWGriddingAdvancedOptions( IntPtr pGeo )
            : base( pGeo )
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// A great place to initialize form, such as other control inits
        /// </summary>
        protected override void InitializeForm()
        {
            // This must stay paired with EndGrowFormDuringTranslation at the end of the method.
            // Everything between them runs while the form may grow to fit translated text.
            StartGrowFormDuringTranslation();
            TranslateControls();

            // Check to see if we need to show all the advanced options.  There are three options that
            // should be hidden for Gravsoft, but we need to keep them in at the top level so that
            // they are defaults for Montaj and then we should modify them temporarily for Gravsoft

            //the key is "SHOW_ALL"; a value of 1 shows all the advanced options

            bool bShowTheLot = false;

            // SHOW_ALL is read once and then cleared to an empty string. The full set of options
            // therefore shows only on the next opening after it is set to 1, and every later
            // opening falls back to the reduced layout unless the key is set again.
            if( CSYS.iExistInt( this.ini.GroupName, "SHOW_ALL") == 1)
            {
                //get the advanced option mode
                int iShowAllOption = CSYS.iGetInt(this.ini.GroupName, "SHOW_ALL");
                //set bShowTheLot to be later used to hide the controls
                bShowTheLot = (iShowAllOption == 1);
                //delete the ini'd value
                CSYS.SetString(this.ini.GroupName, "SHOW_ALL", "");
                
            }
            
            // Set up the whole control panel
            if (!bShowTheLot)
            {
                // The height removed is the vertical gap from blankingDistance to logMinimum. It
                // is measured from the control positions before they are hidden, so moving those
                // controls in the designer changes how far the form shrinks.
                this.HideBottomThreeControls();
            }
            
            // Set up the ComboBox Option for Log Linear.  This is irrespective of INI settings
            // There are some weird options here.  Not all combos of log or linear are allowed.
            this.PopulateLogLinearOptions(this.logOption);
            
            // Refresh it so it is set correctly on the INPUTGRID page
            this.ini.RefreshControl(this.logOption);
            
            // Set up the Log minimum based on the logOption
            this.SetupLogMinimumBasedOnLogOption();



            // The combo is filled and refreshed before the base initialization runs, so the stored
            // LOGOPT alias has an item to match.
            base.InitializeForm();
            
            EndGrowFormDuringTranslation();

        }

        /// <summary>
        /// Fills the items into the ComboBoxControl in the correct order.  (We could add the items
        /// through the property dialog, but we can't do the aliases that way)
        /// </summary>
        /// <param name="comboBoxControl"></param>
        public void PopulateLogLinearOptions(ComboBoxControl comboBoxControl)
        {
            // Each item's alias is what gets stored under LOGOPT, whose default is "0". Read from
            // the labels, the sign picks how the result is saved (negative means linear, positive
            // means log), and the magnitude picks log (1) or log-linear (2). 0 is plain linear.
            comboBoxControl.AddItem(_("linear"), 0);
            comboBoxControl.AddItem(_("log, save as linear"), -1);
            comboBoxControl.AddItem(_("log-linear, save as linear"), -2);
            comboBoxControl.AddItem(_("log, save as log"), 1);
            comboBoxControl.AddItem(_("log-linear, save as log"), 2);
        }
        
        /// <summary>
        /// Hides the bototm three controls, cellsToExtend, logMinimum and logCombo and then shrinks the form tp 
        /// compensate
        /// </summary>
        public void HideBottomThreeControls()
        {

            // How many pixels to chop off the form?  
            int iEntireWindowHeight = this.logMinimum.Top - this.blankingDistance.Top;

            // Hide the ones we don't need (k this could be tidier)
            this.cellsToExtend.Enabled = false;
            this.logOption.Enabled = false;
            this.logMinimum.Enabled = false;
            this.cellsToExtend.Visible = false;
            this.logOption.Visible = false;
            this.logMinimum.Visible = false;
            this.labelControlCellsToExtend.Visible = false;
            this.labelControlLogOption.Visible = false;
            this.labelControlLogMinimum.Visible = false;

            // Shrink the form appropriately
            this.Size = new System.Drawing.Size( this.Width, this.Height - iEntireWindowHeight);
        }


        /// <summary>
        /// Override method for Form validation
        /// </summary>
        /// <param name="strINIError"></param>
        /// <param name="bUseErrorProvider"></param>
        /// <returns></returns>
        public override bool bValidateDialog( ref string strINIError, bool bUseErrorProvider )
        {
            bool bIsValid = true;

            if( !base.bValidateDialog( ref strINIError, bUseErrorProvider ) )
            {
                bIsValid = false;

            }
            return bIsValid;

        }


        /// <summary>
        /// Public method to retrieve control values.  Here we need the weightPower and 
        /// weightSlope to parse into the GXMAP.WeightingPower function.  We also want the
        /// last two parameters for the gridding options on the MINCURV dialog
        /// </summary>
        /// <param name="weightPower">weighting power control value</param>
        /// <param name="weightSlope">weighting slope control value</param>
        /// <param name="srchRadius">search radius control value</param>
        /// <param name="blankDistance">blanking distance control value</param>
        public void GetWeightingParameters(out double weightPower, out double weightSlope,
                                      out double srchRadius, out double blankDistance)
        {
            weightPower = this.weightingPower.dGetValue();
            weightSlope = this.weightingSlope.dGetValue();
            srchRadius = this.searchRadius.dGetValue();
            blankDistance = this.blankingDistance.dGetValue();
        }

        /// <summary>
        /// The GX entry point method.
        /// </summary>
        /// <remarks>This method must call <see cref="InitializeForm"/> before showing the modal dialog</remarks>
        [CGXAttribute("")]
        public void Run()
        {
            DialogResult result = DialogResult.OK;

            try
            {
                InitializeForm();
                // When the session is not interactive, no dialog is shown. Controls are loaded
                // from the stored settings, result stays OK, and Execute still validates those
                // values.
                if( CSYS.iInteractive() == 0 )
                {
                    ini.RefreshControls();
                }
                else
                {
                    result = ShowDialog();
                }
            }
            catch( ApplicationException appEx )
            {
                // An ApplicationException with an empty message counts as a quiet cancel. Any
                // other message aborts with that text.
                if( appEx.Message.Length > 0 )
                    CSYS.Abort( appEx.Message );
                else
                    result = DialogResult.Cancel;
            }
            catch( Exception ex )
            {
                // Unexpected exceptions abort, but result is left as it was. That means Execute
                // may still run afterwards if result was OK.
                CSYS.Abort( CreateGXFailureMessage( ex.Message ) );
            }

            if( result == DialogResult.OK )
            {
                try
                {
                    Execute();
                }
                catch( Exception ex )
                {
                    // Failures with an empty message are dropped without aborting.
                    if( ex.Message.Length > 0 )
                        CSYS.Abort( ex.Message );
                }
            }
        }

        /// <summary>
        /// Execute the IDW Gridding Advanced dialog.
        /// </summary>
        /// <remarks>Validates the dialog and aborts on an error</remarks>
        private void Execute()
        {
            string strINIError = string.Empty;

            // No error provider is used here because no dialog may be on screen. The error text
            // goes to Abort instead.
            if( !bValidateDialog( ref strINIError, false ) )
            {
                CSYS.Abort( strINIError );
                return;
            }
        }

        /// <summary>
        /// Sets String value in the dictionary.
        /// </summary>
        /// <param name="group">The group name.</param>
        /// <param name="param">The param name (key name).</param>
        /// <param name="value">The string value to store in the dictionary.</param>
        private void SetString( string group, string param, string value )
        {
            CSYS.SetString( group, param, value );
        }

        /// <summary>
        /// Set Real value in the dictionary.
        /// </summary>
        /// <param name="group">The group name.</param>
        /// <param name="param">The param name (key name).</param>
        /// <param name="value">The double real value to store in the dictionary.</param>
        private void SetReal( string group, string param, double value )
        {
            // -1e+32 is the "not set" value. It is the designer default for search radius and
            // blanking distance, and Reset uses it too. It is stored as an empty string so the
            // setting reads as absent instead of holding that number.
            if( value == -1e+32 )
            {
                CSYS.SetString( group, param, "" );
                return;
            }
            else
            {
                CSYS.SetReal( group, param, value );
            }
        }

        /// <summary>
        /// Set integer value in the dictionary.
        /// </summary>
        /// <param name="group">The group name.</param>
        /// <param name="param">The param name (key name).</param>
        /// <param name="value">The int value to store in the dictionary.</param>
        private void SetInt( string group, string param, int value )
        {
            // -2147483647 is the "not set" integer, matching the designer defaults for
            // cellsToExtend and EDGCLP. Like the real sentinel, it is stored as an empty string.
            if( value == -2147483647 )
            {
                CSYS.SetString( group, param, "" );
                return;
            }
            else
            {
                CSYS.SetInt( group, param, value );
            }
        }


        /// <summary>
        /// OK button click event handler which handles form validation.
        /// </summary>
        /// <param name="sender">dialog form</param>
        /// <param name="e">even object</param>
        private void m_btnOK_Click( object sender, EventArgs e )
        {
            try
            {
                if( !this.bValidateDialog() )
                {
                    // m_btnOK has DialogResult.OK, so clicking it would close the form. Resetting
                    // to None keeps the dialog open for the user to correct the values.
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // Write to the ini file here (ini.SyncDiskToMatchCurrentControls();) 
                // since the Execute() code never gets called when you run 
                // interactively
                ini.SyncDiskToMatchCurrentControls();
            }

            //handle validation expections on button click
            catch( Exception ex )
            {
                if( ex.Message.Length > 0 )
                {
                    MessageBox.Show( ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
                }
                // The pending error state is cleared after the message is shown, so later calls in
                // the same session do not pick it up.
                CSYS.iClearErrAP();
                // The dialog also stays open when saving fails, so nothing is reported as accepted
                // unless it was written.
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Handles the Reset button on this dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReset_Click( object sender, EventArgs e )
        {
            // Set back to defaults
            this.weightingPower.SetValue( 2 );
            // These values repeat the designer's DefaultValue entries for the ini parameters. If a
            // default changes in one place, it must change in both.
            this.weightingSlope.SetValue( 1 );
            this.searchRadius.SetValue( -1e+32 );
            this.blankingDistance.SetValue( -1e+32 );
            // 0 matches the CELLS_TO_EXTEND ini default, not the control's own DefaultValue, which
            // is the unset sentinel.
            this.cellsToExtend.SetValue( 0 );
            // "0" is the alias of the linear item, so this matches the LOGOPT default. The change
            // event that follows then disables logMinimum again.
            this.logOption.SetValue( TranslateForm._n( "0" ) );
            // This sets logMinimum to 1 even though Reset selects linear, where the minimum is
            // disabled. 1 is the LOG_MINIMUM ini default.
            this.logMinimum.SetValue( 1 );
        }

        /// <summary>
        /// Basically, if logOption IS linear, then logMinimum isn't required and
        /// not Enabled.
        /// </summary>
        private void SetupLogMinimumBasedOnLogOption()
        {
            // Only the linear alias "0" turns logMinimum off. Every log mode makes it required, so
            // validation rejects an empty minimum whenever a log mode is chosen.
            bool bShowLogMinimum = !this.logOption.strGetValue().Equals(TranslateForm._n("0"));
            this.logMinimum.Required = bShowLogMinimum;
            this.logMinimum.Enabled = bShowLogMinimum;
        }

        /// <summary>
        /// Sets the logMinimum enabled or not, depending on which option is selected in 
        /// logOptions
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void logOption_SelectedValueChanged( object sender, EventArgs e )
        {
            // This keeps logMinimum's Required and Enabled state in step with every change of
            // selection, including Reset and refreshes from the stored settings.
            this.SetupLogMinimumBasedOnLogOption();
        }

    }
}
