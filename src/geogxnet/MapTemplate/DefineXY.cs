/*
 * Lets the user define a rectangular X/Y extent and the coordinate system it is expressed in,
 * starting either from settings kept under the DEFINEXY group or from a projection a caller passes
 * to GetXYInfo. InitializeForm or GetXYInfoIntl fills a unit combo from the units table, builds
 * the working CIPJ in m_oIPJ and loads the extents. The unit handler, the coordinate-system wizard
 * and the grid or GDB scan buttons then edit m_oIPJ and the four edit boxes. On OK,
 * bValidateDialog requires each minimum to be below its maximum, and the click handler writes the
 * projection's GXF strings and the extents back under DEFINEXY. m_oLTB and m_oIPJ must exist
 * before any handler runs, and Dispose releases them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.MapTemplate
{
    /// <summary>
    /// Dialog control class.
    /// </summary>
    [Translation("core", "GX/CoordinateSystem")]
    public class DefineXY : BaseForm
    {
        // source path from which the umbrellas name were choosen
        String m_strSource;
        
        // pointer to a units table
        CLTB m_oLTB;

        // pointer to coordinate system
        CIPJ m_oIPJ;

        // indices of description and factor fields in the units table    
        int m_iDescr;
        /// <summary>
        /// Both indices come from iFindField, which gives -1 when the column is absent; that case
        /// aborts before they are used. m_iFactor is later read by the unit handler to get the
        /// factor of the chosen record.
        /// </summary>
        int m_iFactor;

        /// <summary>
        /// Container for non-visual controls.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        ButtonControl m_butCancel;
        ButtonControl m_butOK;
        LabelControl label1;
        LabelControl label2;
        LabelControl label3;
        LabelControl label4;
        EditRealControl m_tbMinX;
        EditRealControl m_tbMinY;
        EditRealControl m_tbMaxX;
        EditRealControl m_tbMaxY;
        ButtonControl m_butScanGDB;
        ButtonControl m_butScanGrid;
        ButtonControl m_butCoordSys;
        LabelControl label5;
        System.Windows.Forms.Label m_lblDescriptionText;
        System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Items are added in units-table record order, so SelectedIndex doubles as the record
        /// number in m_oLTB, both in the unit handler and where iFindKey results are assigned to
        /// it.
        /// </summary>
        ComboBoxControl m_cmbUnit;

        /// <summary>
        /// Constructor for serialization
        /// </summary>
        protected DefineXY()
        {

            // Required for Windows Form Designer support
            InitializeComponent();
        }

        /// <summary>
        /// Constructor for C++ code constructor
        /// </summary>
        /// <param name="pGeo">Pointer to GXContext object</param>
        public DefineXY(System.IntPtr pGeo): base(pGeo)
        {
            // Required for Windows Form Designer support
            InitializeComponent();
        }

        /// <summary>
        /// Clean-up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // units table
            if (m_oLTB!=null) m_oLTB.Dispose();

            // coordinate system
            if (m_oIPJ!=null) m_oIPJ.Dispose();

            // The native units table and projection are released whether or not disposing is true,
            // while managed components are released only on an explicit dispose.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Methods

        /// <summary>
        /// Method to initialize the dialog display contents.
        /// </summary>
        protected override void InitializeForm()
        {
            int i;
            int iUnit;
            String strDesc = "";

            // Translation is opened here and closed by EndGrowFormDuringTranslation at the end of
            // this method, so the two calls stay paired if steps are moved.
            StartGrowFormDuringTranslation();
            TranslateControls();
            
            base.InitializeForm();

            // Get coordinate system outputs
            // Open a IxriTra units table stored in data base
            m_oLTB = CLTB.Create("units",0,1,"");
            m_iDescr =  m_oLTB.iFindField("Description");
            m_iFactor = m_oLTB.iFindField("Factor");
            if (m_iDescr == -1) CSYS.Abort(_("The [Description] not found in units table."));
            if (m_iFactor == -1) CSYS.Abort(_("The [Factor] not found in units table."));

            // Add all list items into a combo box
            for (i = 0; i < m_oLTB.iRecords();i++)
            {
                m_oLTB.IGetString(i,m_iDescr,ref strDesc);
                m_cmbUnit.Items.Add(strDesc);
            }

            // Get GXF strings
            string strProjName = String.Empty;
            string strDatum = String.Empty;
            string strProjMethod = String.Empty;
            string strUnit = String.Empty;
            string strLD = String.Empty;

            // the source path
            string strSource = String.Empty;
            // SOURCE is kept in m_strSource and later handed to the coordinate-system wizard.
            CSYS.GtString("DEFINEXY","SOURCE",ref strSource);

            // db for current area saved
            CSYS.GtString("DEFINEXY","PROJ_NAME",ref strProjName);
            CSYS.GtString("DEFINEXY","PROJ_DATUM",ref strDatum);
            CSYS.GtString("DEFINEXY","PROJ_METHOD",ref strProjMethod);
            CSYS.GtString("DEFINEXY","PROJ_UNITS",ref strUnit);
            CSYS.GtString("DEFINEXY","PROJ_LOCAL_DATUM",ref strLD);

            // These initial values are overwritten at once by rGetReal; the same -1e+32 serves
            // below as the marker for no stored extents.
            double dMinX = -1e+32;
            double dMinY = -1e+32;
            double dMaxX = -1e+32;
            double dMaxY = -1e+32;
            dMinX = CSYS.rGetReal("DEFINEXY","MINX");
            dMaxX = CSYS.rGetReal("DEFINEXY","MAXX");
            dMinY = CSYS.rGetReal("DEFINEXY","MINY");
            dMaxY = CSYS.rGetReal("DEFINEXY","MAXY");

            // alloc a CIPJ object
            m_oIPJ = CIPJ.Create();

            // summarize the coordinate system
            m_oIPJ.SetGXF(strProjName,strDatum,strProjMethod,strUnit,strLD);

            double v=1.0;
            // strUnit is overwritten with the unit name the projection built from the GXF strings
            // actually holds, and that name is the key looked up in the units table.
            m_oIPJ.IGetUnits(ref v,ref strUnit);

            // find the pj_unit name from the list
            iUnit = m_oLTB.iFindKey(strUnit);
            // An unknown unit falls back to record 0: if iFindKey returns a negative value, the
            // first unit is selected, and the handler then writes that record's name and factor
            // into m_oIPJ.
            if (iUnit<0) iUnit = 0;
            // This must come after CIPJ.Create and SetGXF, because the selection change handler
            // writes into m_oIPJ.
            m_cmbUnit.SelectedIndex = iUnit;

            string strDisplay = "";
            m_oIPJ.IGetName(0,ref strDisplay);

            m_lblDescriptionText.Text = strDisplay;

            m_strSource = strSource;

            // scanned extents
            if(dMinX!=-1e+32)
            {
                // Only MinX is compared with -1e+32; when it holds that marker, none of the four
                // boxes is set, even if the other three were stored.
                m_tbMinX.SetValue(dMinX);
                m_tbMinY.SetValue(dMinY);
                m_tbMaxX.SetValue(dMaxX);
                m_tbMaxY.SetValue(dMaxY);
            }

            //Finish growing the form
            EndGrowFormDuringTranslation();
        }

        /// <summary>
        /// This is called when the OK button is pressed
        /// </summary>
        /// <param name="strINIError">Error message</param>
        /// <param name="bUseErrorProvider">provides any desired icons or reporting next to the error location</param>
        /// <returns>true=valid, false =invalid</returns>
        public override bool bValidateDialog( ref string strINIError, bool bUseErrorProvider )
        {
            // Each failing axis clears bRetVal, extends strINIError and flags its minimum box;
            // both axes are checked, so one call reports every problem.
            bool bRetVal = true;
            string strErr = string.Empty;

            //Perform the control validation
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                bRetVal = false;

            if (bRetVal)
            {

                // Equal values also fail: MinX 500 with MaxX 500 is rejected just like MinX 600
                // with MaxX 500.
                if(m_tbMinX.dGetValue() >= m_tbMaxX.dGetValue())
                {
                    bRetVal = false;
                    strErr = _("Minimum can't be larger or equal to maximum.");
                    strINIError = string.Format(_("{0}Invalid value for longitudes"), strINIError, strErr);
                    ControlErrorProvider.SetError(m_tbMinX, _("Minimum can't be larger or equal to maximum."));
                }
                else
                {
                    strErr = String.Empty;
                }
                // With the error provider in use, a passing axis gets an empty error text here,
                // which clears any earlier mark on its box.
                if (bUseErrorProvider)
                    ControlErrorProvider.SetError(m_tbMinX, strErr);
                
                if(m_tbMinY.dGetValue() >= m_tbMaxY.dGetValue())
                {
                    bRetVal = false;
                    strErr = _("Minimum can't be larger or equal to maximum.");
                    strINIError = string.Format(_("{0}Invalid value for latitudes"), strINIError, strErr);
                    ControlErrorProvider.SetError(m_tbMinY, _("Minimum can't be larger or equal to maximum."));
                }
                else
                {
                    strErr = String.Empty;
                }
                if (bUseErrorProvider)
                    ControlErrorProvider.SetError(m_tbMinY, strErr);
            
            }
            return bRetVal;
        }

        /// <summary>
        /// Shows the dialog for a caller-supplied projection and extents. InitializeForm runs
        /// first, so passing -1e+32 in dMinX keeps the extents loaded from the DEFINEXY settings.
        /// </summary>
        public static DialogResult GetXYInfo(string strSource, 
            ref double dMinX, ref double dMinY, ref double dMaxX, ref double dMaxY,
            CIPJ oIPJ)
        {
            DefineXY oDefine = new DefineXY();
            oDefine.InitializeForm();
            return oDefine.GetXYInfoIntl(strSource, ref dMinX, ref dMinY, ref dMaxX, ref dMaxY, oIPJ);
        }

        DialogResult GetXYInfoIntl(string strSource, 
            ref double dMinX, ref double dMinY, ref double dMaxX, ref double dMaxY,
            CIPJ oIPJ)
        {
            int i;
            int iUnit;
            String strDesc = "";

            // Get coordinate system outputs
            // Open a IxriTra units table stored in data base
            if (m_oLTB!=null) m_oLTB.Dispose();
            // The units table opened by InitializeForm is replaced. The combo is emptied before
            // refilling, so each unit appears once and item positions keep matching record
            // numbers.
            m_oLTB = CLTB.Create("units",0,1,"");
            m_cmbUnit.Items.Clear();
            m_iDescr =  m_oLTB.iFindField("Description");
            m_iFactor = m_oLTB.iFindField("Factor");
            if (m_iDescr == -1) CSYS.Abort(_("The [Description] not found in units table."));
            if (m_iFactor == -1) CSYS.Abort(_("The [Factor] not found in units table."));

            // Add all list items into a combo box
            for (i = 0; i < m_oLTB.iRecords();i++)
            {
                m_oLTB.IGetString(i,m_iDescr,ref strDesc);
                m_cmbUnit.Items.Add(strDesc);
            }

            // Get GXF strings
            string strUnit = String.Empty;

            // alloc a CIPJ object
            m_oIPJ = CIPJ.Create();
            // The caller's projection is copied into a fresh working object, so edits in the
            // dialog touch only m_oIPJ until OK.
            oIPJ.Copy(m_oIPJ);
            double v=1.0;
            oIPJ.IGetUnits(ref v, ref strUnit);

            // find the pj_unit name from the list
            iUnit = m_oLTB.iFindKey(strUnit);
            if (iUnit<0) iUnit = 0;
            m_cmbUnit.SelectedIndex = iUnit;

            string strDisplay = "";
            m_oIPJ.IGetName(0, ref strDisplay);

            m_lblDescriptionText.Text = strDisplay;

            m_strSource = strSource;

            // scanned extents
            if(dMinX!=-1e+32)
            {
                m_tbMinX.SetValue(dMinX);
                m_tbMinY.SetValue(dMinY);
                m_tbMaxX.SetValue(dMaxX);
                m_tbMaxY.SetValue(dMaxY);
            }

            DialogResult dr;

            // On OK, the edited extents and projection go back to the caller; on Cancel, the ref
            // arguments and oIPJ keep their incoming values.
            dr = ShowDialog();
            if (dr == DialogResult.OK)
            {
                dMinX = m_tbMinX.dGetValue();
                dMinY = m_tbMinY.dGetValue();
                dMaxX = m_tbMaxX.dGetValue();
                dMaxY = m_tbMaxY.dGetValue();
                m_oIPJ.Copy(oIPJ);
            }

            return dr;


        }

        /// <summary>
        /// Start the dialog run
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            // result starts as OK so that, when the session is not interactive, no dialog is shown
            // and Execute still validates the values InitializeForm loaded.
            System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.OK;

            try
            {
                InitializeForm();
                if (CSYS.iInteractive() == CConstants.GS_TRUE)
                {
                    result = ShowDialog();
                }
            }
            catch (System.ApplicationException ex)
            {
                // An ApplicationException with an empty message counts as a cancel and skips
                // Execute; any other message aborts the run.
                if (ex.Message.Length > 0)
                    CSYS.Abort(ex.Message);
                else
                    result = DialogResult.Cancel;
            }
            catch (System.Exception ex)
            {
                CSYS.Abort(CreateGXFailureMessage(ex.Message));
            }

            if (result == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    Execute();
                }
                catch (System.Exception ex)
                {
                    if (ex.Message.Length > 0)
                        CSYS.Abort(ex.Message);
                }
            }
        }

        void Execute()
        {
            // make sure the dialog is valid
            string strErr = string.Empty;
            // Validation runs without the error provider, since no dialog may be visible, and any
            // failure text is passed to CSYS.Abort.
            if (!bValidateDialog(ref strErr, false))
                CSYS.Abort(strErr);
        }

        #endregion

        #region Event Handlers

        //--------------------------------------------------------------------
        // Event Handlers

        /// <summary>
        /// Event handler called when the selected unit changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmbUnit_SelectedValueChanged(object sender, System.EventArgs e)
        {
            double factor = 0.0;
            // SelectedIndex is -1 when nothing is selected, for instance after Items.Clear, and
            // then the projection is left unchanged.
            if (m_cmbUnit.SelectedIndex!=-1)
            {
                string strName = "";
                // Column 0 of the record supplies the unit name and m_iFactor its factor; both go
                // into the working projection together.
                m_oLTB.IGetString(m_cmbUnit.SelectedIndex,0,ref strName);
                factor = m_oLTB.rGetReal(m_cmbUnit.SelectedIndex,m_iFactor);

                // set units into CIPJ
                m_oIPJ.SetUnits(factor,strName);
            }
        }

        /// <summary>
        /// Event handling method for 'OK' button status change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_butOK_Click(object sender, System.EventArgs e)
        {
            //Do the validation
            if (!bValidateDialog())
            {
                // The OK button sets the form's DialogResult to OK before this handler runs, so
                // resetting it to None keeps the dialog open for correction.
                DialogResult = DialogResult.None;
                return;
            }

            // strings for GXF descriptions
            string strProjName = "";
            string strDatum = "";
            string strMethod = "";
            string strUnit = "";
            string strLD = "";

            // The GXF strings and extents saved below use the same DEFINEXY keys that
            // InitializeForm reads, so the next run starts from them. The extents are stored as
            // ToString text and read back with rGetReal.
            m_oIPJ.IGetGXF(ref strProjName, ref strDatum, ref strMethod, ref strUnit, ref strLD);

            // save GXF string into ixritra_cs
            CSYS.SetString("DEFINEXY","PROJ_NAME", strProjName);
            CSYS.SetString("DEFINEXY","PROJ_DATUM", strDatum);
            CSYS.SetString("DEFINEXY","PROJ_METHOD", strMethod);
            CSYS.SetString("DEFINEXY","PROJ_UNITS", strUnit);
            CSYS.SetString("DEFINEXY","PROJ_LOCAL_DATUM", strLD);

            // save blanking info into ixritra_cs
            CSYS.SetString("DEFINEXY","MINX",m_tbMinX.dGetValue().ToString());
            CSYS.SetString("DEFINEXY","MAXX",m_tbMaxX.dGetValue().ToString());
            CSYS.SetString("DEFINEXY","MINY",m_tbMinY.dGetValue().ToString());
            CSYS.SetString("DEFINEXY","MAXY",m_tbMaxY.dGetValue().ToString());
            
        }

        private void m_butCoordSys_Click(object sender, System.EventArgs e)
        {
            // The wizard is given m_oIPJ and m_strSource, and the label is refreshed afterwards
            // whatever bRun returns.
            Ixritra.GX.CoordSysWizard.CoordSysWizardMain oMain = new Ixritra.GX.CoordSysWizard.CoordSysWizardMain();
            oMain.bRun(m_oIPJ,true,0,_("Map View:"),m_strSource);

            // we want to display the wizard project as anyway the selected one
            string strDisplay = "";
            m_oIPJ.IGetDisplayName(ref strDisplay);
            m_lblDescriptionText.Text = strDisplay;

        }

        private void m_butScanGrid_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = _("Choose grid to scan extents");
            dlg.DefaultExt = _("grd");
            dlg.CheckFileExists = true;
            dlg.Filter = TranslateForm._n("Ixritra Grid (*.grd)|*.grd");
            dlg.RestoreDirectory = true;
            dlg.InitialDirectory = ".\\";

            if (System.Windows.Forms.DialogResult.OK == dlg.ShowDialog())
            {
                // The grid path and a compute_lat_long flag of 0 are passed through the IMGRANGE
                // settings before imgrange.gx runs. Any return other than GS_FALSE is reported as
                // a failure and leaves the dialog unchanged.
                CSYS.SetString("IMGRANGE","FILE", dlg.FileName);
                CSYS.SetString("IMGRANGE","compute_lat_long", "0");
                if (CSYS.iRunGX("imgrange.gx") != CConstants.GS_FALSE)
                    CSYS.DisplayMessage(_("Scanning grid"), _("Failed to calculate range from grid."));
                else
                {
                    UpdateAfterRange();
                }

            }   
        }

        private void m_butScanGDB_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = _("Choose GDB to scan extents");
            dlg.DefaultExt = "gdb";
            dlg.CheckFileExists = true;
            dlg.Filter = TranslateForm._n("Ixritra Database (*.gdb)|*.gdb");
            dlg.RestoreDirectory = true;
            dlg.InitialDirectory = ".\\";

            if (System.Windows.Forms.DialogResult.OK == dlg.ShowDialog())
            {
                try
                {
                    // If the range computation throws, its message is shown and the handler
                    // returns before UpdateAfterRange, so the current extents stay in place.
                    Ixritra.GX.DBUtilities.RangeDB.Compute(dlg.FileName);
                }
                catch (Exception e2)
                {
                    CSYS.DisplayMessage(_("Scanning GDB"), string.Format(_("Failed to calculate range from database:\r\n{0}"), e2.Message));
                    return;

                }
                
                UpdateAfterRange();

            }   
        }

        void UpdateAfterRange ()
        {
            double dMinX, dMinY, dMaxX, dMaxY;

            // A copy of the current projection is the fallback, used when the system storage holds
            // no _xyrange.ipj file.
            CIPJ ipj = CIPJ.Create();
            m_oIPJ.Copy(ipj);

            CBF bf;
            CSBF sbf = CSBF.hGetSYS();
            if (sbf.iExistFile("_xyrange.ipj")!=CConstants.GS_FALSE)
            {
                // When that file exists, the projection read from it replaces the copy, and the
                // file handle is disposed as soon as the projection is created.
                bf = CBF.CreateSBF(sbf,"_xyrange.ipj",0);
                ipj = CIPJ.CreateS(bf);
                bf.Dispose();
            }

            dMinX = CSYS.rGetReal("XYRANGE","MIN_X");
            dMinY = CSYS.rGetReal("XYRANGE","MIN_Y");
            dMaxX = CSYS.rGetReal("XYRANGE","MAX_X");
            dMaxY = CSYS.rGetReal("XYRANGE","MAX_Y");

            // m_oIPJ is switched to the new projection before the unit combo changes, because the
            // selection handler writes the unit into m_oIPJ.
            m_oIPJ = ipj;

            string strUnits="";
            double v=1.0;
            ipj.IGetUnits(ref v,ref strUnits);
            int iUnit = m_oLTB.iFindKey(strUnits);
            // Unlike initialization, an unknown unit name keeps the current selection instead of
            // falling back to record 0.
            if(iUnit>=0)
                m_cmbUnit.SelectedIndex = iUnit;


            m_tbMinX.SetValue(dMinX); 
            m_tbMinY.SetValue(dMinY);
            m_tbMaxX.SetValue(dMaxX);
            m_tbMaxY.SetValue(dMaxY);

            // Validating right away flags scanned extents whose minimum is not below the maximum.
            bValidateDialog();

            // we want to display the wizard project as anyway the selected one
            string strDisplay = "";
            m_oIPJ.IGetDisplayName(ref strDisplay);
            m_lblDescriptionText.Text = strDisplay;




        }
        
        #endregion
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefineXY));
            this.m_butCancel = new Ixritra.GX.Controls.ButtonControl();
            this.m_butOK = new Ixritra.GX.Controls.ButtonControl();
            this.m_tbMinX = new Ixritra.GX.Controls.EditRealControl();
            this.m_tbMinY = new Ixritra.GX.Controls.EditRealControl();
            this.m_tbMaxX = new Ixritra.GX.Controls.EditRealControl();
            this.m_tbMaxY = new Ixritra.GX.Controls.EditRealControl();
            this.label1 = new Ixritra.GX.Controls.LabelControl();
            this.label2 = new Ixritra.GX.Controls.LabelControl();
            this.label3 = new Ixritra.GX.Controls.LabelControl();
            this.label4 = new Ixritra.GX.Controls.LabelControl();
            this.m_butScanGDB = new Ixritra.GX.Controls.ButtonControl();
            this.m_butScanGrid = new Ixritra.GX.Controls.ButtonControl();
            this.m_butCoordSys = new Ixritra.GX.Controls.ButtonControl();
            this.label5 = new Ixritra.GX.Controls.LabelControl();
            this.m_lblDescriptionText = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_cmbUnit = new Ixritra.GX.Controls.ComboBoxControl();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_butCancel
            // 
            resources.ApplyResources(this.m_butCancel, "m_butCancel");
            this.m_butCancel.BackColor = System.Drawing.SystemColors.Control;
            this.m_butCancel.BuddyControl = null;
            this.m_butCancel.CausesValidation = false;
            this.m_butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_butCancel.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_butCancel.Name = "m_butCancel";
            this.m_butCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_butCancel.UseVisualStyleBackColor = true;
            // 
            // m_butOK
            // 
            resources.ApplyResources(this.m_butOK, "m_butOK");
            this.m_butOK.BackColor = System.Drawing.SystemColors.Control;
            this.m_butOK.BuddyControl = null;
            this.m_butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_butOK.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butOK.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_butOK.Name = "m_butOK";
            this.m_butOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_butOK.UseVisualStyleBackColor = true;
            this.m_butOK.Click += new System.EventHandler(this.m_butOK_Click);
            // 
            // m_tbMinX
            // 
            resources.ApplyResources(this.m_tbMinX, "m_tbMinX");
            this.m_tbMinX.ButtonImage = null;
            this.m_tbMinX.CausesValidation = false;
            this.m_tbMinX.DefaultValue = -1E+032;
            this.m_tbMinX.ErrorProviderBuddy = null;
            this.m_tbMinX.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
            this.m_tbMinX.MaximumLength = 32767;
            this.m_tbMinX.MaximumValue = -1E+032;
            this.m_tbMinX.MinimumValue = -1E+032;
            this.m_tbMinX.Name = "m_tbMinX";
            // 
            // m_tbMinY
            // 
            resources.ApplyResources(this.m_tbMinY, "m_tbMinY");
            this.m_tbMinY.ButtonImage = null;
            this.m_tbMinY.CausesValidation = false;
            this.m_tbMinY.DefaultValue = -1E+032;
            this.m_tbMinY.ErrorProviderBuddy = null;
            this.m_tbMinY.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
            this.m_tbMinY.MaximumLength = 32767;
            this.m_tbMinY.MaximumValue = -1E+032;
            this.m_tbMinY.MinimumValue = -1E+032;
            this.m_tbMinY.Name = "m_tbMinY";
            // 
            // m_tbMaxX
            // 
            resources.ApplyResources(this.m_tbMaxX, "m_tbMaxX");
            this.m_tbMaxX.ButtonImage = null;
            this.m_tbMaxX.CausesValidation = false;
            this.m_tbMaxX.DefaultValue = -1E+032;
            this.m_tbMaxX.ErrorProviderBuddy = null;
            this.m_tbMaxX.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
            this.m_tbMaxX.MaximumLength = 32767;
            this.m_tbMaxX.MaximumValue = -1E+032;
            this.m_tbMaxX.MinimumValue = -1E+032;
            this.m_tbMaxX.Name = "m_tbMaxX";
            // 
            // m_tbMaxY
            // 
            resources.ApplyResources(this.m_tbMaxY, "m_tbMaxY");
            this.m_tbMaxY.ButtonImage = null;
            this.m_tbMaxY.CausesValidation = false;
            this.m_tbMaxY.DefaultValue = -1E+032;
            this.m_tbMaxY.ErrorProviderBuddy = null;
            this.m_tbMaxY.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
            this.m_tbMaxY.MaximumLength = 32767;
            this.m_tbMaxY.MaximumValue = -1E+032;
            this.m_tbMaxY.MinimumValue = -1E+032;
            this.m_tbMaxY.Name = "m_tbMaxY";
            // 
            // label1
            // 
            this.label1.BuddyControl = this.m_tbMinX;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.BuddyControl = this.m_tbMaxX;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            this.label3.BuddyControl = this.m_tbMinY;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            this.label4.BuddyControl = this.m_tbMaxY;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // m_butScanGDB
            // 
            resources.ApplyResources(this.m_butScanGDB, "m_butScanGDB");
            this.m_butScanGDB.BackColor = System.Drawing.SystemColors.Control;
            this.m_butScanGDB.BuddyControl = null;
            this.m_butScanGDB.CausesValidation = false;
            this.m_butScanGDB.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butScanGDB.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_butScanGDB.Name = "m_butScanGDB";
            this.m_butScanGDB.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butScanGDB.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_butScanGDB.UseVisualStyleBackColor = true;
            this.m_butScanGDB.Click += new System.EventHandler(this.m_butScanGDB_Click);
            // 
            // m_butScanGrid
            // 
            resources.ApplyResources(this.m_butScanGrid, "m_butScanGrid");
            this.m_butScanGrid.BackColor = System.Drawing.SystemColors.Control;
            this.m_butScanGrid.BuddyControl = null;
            this.m_butScanGrid.CausesValidation = false;
            this.m_butScanGrid.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butScanGrid.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_butScanGrid.Name = "m_butScanGrid";
            this.m_butScanGrid.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butScanGrid.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_butScanGrid.UseVisualStyleBackColor = true;
            this.m_butScanGrid.Click += new System.EventHandler(this.m_butScanGrid_Click);
            // 
            // m_butCoordSys
            // 
            resources.ApplyResources(this.m_butCoordSys, "m_butCoordSys");
            this.m_butCoordSys.BackColor = System.Drawing.SystemColors.Control;
            this.m_butCoordSys.BuddyControl = null;
            this.m_butCoordSys.CausesValidation = false;
            this.m_butCoordSys.MaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butCoordSys.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_butCoordSys.Name = "m_butCoordSys";
            this.m_butCoordSys.RealMaximumSize = new System.Drawing.Size(1000, 23);
            this.m_butCoordSys.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.m_butCoordSys.UseVisualStyleBackColor = true;
            this.m_butCoordSys.Click += new System.EventHandler(this.m_butCoordSys_Click);
            // 
            // label5
            // 
            this.label5.BuddyControl = this.m_cmbUnit;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // m_lblDescriptionText
            // 
            resources.ApplyResources(this.m_lblDescriptionText, "m_lblDescriptionText");
            this.m_lblDescriptionText.Name = "m_lblDescriptionText";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.m_lblDescriptionText);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // m_cmbUnit
            // 
            resources.ApplyResources(this.m_cmbUnit, "m_cmbUnit");
            this.m_cmbUnit.DataSource = null;
            this.m_cmbUnit.DefaultValue = "";
            this.m_cmbUnit.ErrorProviderBuddy = null;
            this.m_cmbUnit.Force = false;
            this.m_cmbUnit.GrowthAnchorFamilyBehaviour = Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Right;
            this.m_cmbUnit.Name = "m_cmbUnit";
            this.m_cmbUnit.NameOrAlias = Ixritra.GX.Controls.ListItemEnum.Name;
            this.m_cmbUnit.SelectedValueChanged += new System.EventHandler(this.m_cmbUnit_SelectedValueChanged);
            // 
            // DefineXY
            // 
            this.AcceptButton = this.m_butOK;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.m_butCancel;
            this.Controls.Add(this.m_cmbUnit);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.m_butCoordSys);
            this.Controls.Add(this.m_butScanGrid);
            this.Controls.Add(this.m_butScanGDB);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_tbMaxY);
            this.Controls.Add(this.m_tbMaxX);
            this.Controls.Add(this.m_tbMinY);
            this.Controls.Add(this.m_tbMinX);
            this.Controls.Add(this.m_butCancel);
            this.Controls.Add(this.m_butOK);
            this.HelpTopicID = "selrivan.IXRITRA_GX_UTILITYFORMS_DEFXY";
            this.Name = "DefineXY";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
