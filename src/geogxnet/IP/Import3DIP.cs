using System;
using System.Windows.Forms;
using System.ComponentModel;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.Desktop.GXNet;

using GeoEngine.Core.GXNet;

namespace Ixritra.GX.IP
{
    ///////////////////////////////////////////////////////////////////////////
    // Name: Import3DIP - 
    // 
    // Description: 
    //      This dialog and code allows for importing 3d IP data as IPImport2D.gx does
    //      This is still 3d II importing data, so the *3d* data is all collapsed into
    //      2d *a la IP importing.
    //
    // Note:
    //      Uses CSYS, BaseForm
    // Thrown:
    //      none
    [TranslationAttribute("ip", "GX")]
	public class Import3DIP : BaseForm
	{
		private IContainer components;
		private PanelControl m_panelButtons;
		private ButtonControl m_btnOK;
		private ButtonControl m_btnCancel;
		private LabelControl labelControl1;
		private FileEditControl fileEditControl3dIPFile;
		private INI ini;
        private string ipDataFilePath = string.Empty;

		public Import3DIP()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// Create a data editing GX dialog using an existing GXF
        /// </summary>
        /// <param name="pGeo"> Native pointer to a GXF object</param>
        public Import3DIP(IntPtr pGeo) : base(pGeo)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		////////////////////////////////////////////////////////////////////////////////////
		// Function: InitializeForm()
		// 
		// Synopsis: Translates the dialog	
		// 
		// Parameters:
		//	
		// 
		// Return Value:
		// 	void								
		protected override void InitializeForm()
		{				
			// Translation can lengthen labels, so the form is allowed to grow while the controls
			// are translated.
			StartGrowFormDuringTranslation();
			TranslateControls();

			base.InitializeForm();

			EndGrowFormDuringTranslation(); 				
		}

		////////////////////////////////////////////////////////////////////////////////////
		// Function: bValidateDialog()
		// 
		// Synopsis: Returns if dialog is valid.		
		// 
		// Parameters:
		//	<strINIError> Error string
        //  <bUseErrorProvider> True will use a default error provider.  False will use an error dialog
        //                      to show errors.
		// 
		// Return Value:
		// 	bool - true is valid		
		public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
		{
			// No checks beyond the base class. The base validation also saves the control values
			// to the INI.
			bool bOk = true;
            
            // Call the base class            
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                bOk = false;
      
			return bOk;
		}

		/////////////////////////////////////////////////////////////////////////////////////
		// Function: Run()
		// 
		// Synopsis:  This is where the GX begins.		
		[CGX("")]
        public void Run()
		{
			DialogResult DlgResult = DialogResult.OK;

			try
			{
                // Test if interactive 
                if (CSYS.iInteractive() == 1)
				{
                    if (CEDB.iHaveCurrent() == 1)
                    {
                        //changed so here so the question.  The message for importing data into a current GDB is to make sure
                        //this is the GDB the user expects to be importing into.  

                        // display question, user answering "yes", means that we are importing the data into teh current GDB; answering "no", means
                        // that we are opening a new GDB in to which to import the data                       
                        if (CSYS.iDisplayQuestion(_("Import Database"), _("Import data into the current database ?")) == 0)
                        {
                            //the user wants to create a new database, create a new database with 200 channels so we have enough to do the import
                            CSYS.SetInt(TranslateForm._n("CREATE"), TranslateForm._n("CHANNELS"), 200);
                            // A new database gets 200 channels, which is above the 100 the import
                            // needs.
                            if (CSYS.iRunGX(TranslateForm._n("geogxnet.dll(Ixritra.GX.NewGDB.NewGDB;Run)")) != 0)
                                CSYS.Cancel();
                        }
                        else //use the current GDB
                        {
                            //we need to check if there is enough channels in the curren GDB to do the import
                            //get the name of the current GDB before growing etc, because we need to call EDB.Load
                            //after we mess with the GDB below to get a valid db object.
                            if (!haveEnoughChannelsForImport(100))
                            {
                                string strName = string.Empty;
                                // The name is taken before growing because the database is
                                // reloaded by name afterwards to get a valid current database.
                                CEDB.Current().IGetName(ref strName);

                                // 2d <a la> IP imports require 100 channels to work.  
                                // display question, user answering "yes", means that we are going to grow the current database; answering
                                //"no", means that we are going to cancle out of the import
                                int i = CSYS.iDisplayQuestion(_("Import Database"), _("Current database contains fewer than 100 channels. Database requires at least 100 channels for 3D IP data import to work. Do you want to grow the database?"));

                                if (i == 0) //user answereed no
                                {
                                    CSYS.Cancel();
                                } // end if(user selected no)

                                // grow the curren database and reload it
                                CSYS.DoCommand(TranslateForm._n("[ID] ID_FILE_GROW"));
                                // Reloads the grown database so that later checks and locks see
                                // the new channel limit.
                                CEDB.Load(strName);
                            }//end if(haveEnoughChannelsForImport)
								
                        }//end else(use the current db)
                    }
                    else //there is no current GDB, so need to create a new one
                    {
                        CSYS.SetInt(TranslateForm._n("CREATE"), TranslateForm._n("CHANNELS"), 200);
                        if (CSYS.iRunGX(TranslateForm._n("geogxnet.dll(Ixritra.GX.NewGDB.NewGDB;Run)")) != 0)
                            CSYS.Cancel();
                    }
				}

                //at this point we need to recheck the Current GDB db for enough channels.  Because the
                //user may have switches to a diff db, thus causing the acutal db to be diff then the
                //initial check
                if (!haveEnoughChannelsForImport(100))
                {
                    // Checked again after the interactive choices, because the user may have
                    // created or switched databases. This check also guards non-interactive runs.
                    CSYS.DisplayMessage(_("Import Database"), _("Database requires at least 100 channels for 3D IP data import to work."));
                    CSYS.Cancel();
                }
                // Initialize the form
                InitializeForm();

                // If interactive, present the form
                if (CSYS.iInteractive() != 0)
                    DlgResult = ShowDialog();
			}
			catch (ApplicationException exception)
			{
				// An ApplicationException with an empty message is treated as a quiet cancel. A
				// non-empty message aborts the run.
				if (exception.Message.Length > 0)
					CSYS.Abort(exception.Message);
				else
					DlgResult = DialogResult.Cancel;
			}
			catch (Exception exception)
			{
                CSYS.Abort(this.CreateGXFailureMessage(exception.Message));
			}

			//////////////
			// Execute task as long as user selected "OK"
			if (DlgResult == DialogResult.OK)
			{
                try
                {
                    Execute(); 				
                }
                catch (Exception exception)
                {
                    // Errors from Execute with an empty message are dropped silently.
                    if (exception.Message.Length > 0)
                        CSYS.Abort(exception.Message);
                }
			}
		}

        /// <summary>
        /// Checks the currently open database to be sure that the database
        /// has the minimum number of channels required for importing 3D IP
        /// data into the database.
        /// </summary>
        /// <returns>True or false to indicate if the database has enought channels</returns>
        private Boolean haveEnoughChannelsForImport(int maxChannles)
        {
            Boolean retVal = false;

            CEDB ceBase = null;
            CDB cdb = null;
            try
            {
                ceBase = CEDB.Current();
                cdb = ceBase.Lock();
                // The limit is the channel capacity of the database, not the number of channels
                // already created. The 100 passed in is a minimum, despite the parameter name.
                if (cdb.iChansMax() >= maxChannles)
                {
                    retVal = true;
                }
            }
            finally
            {
                if (ceBase != null)
                {
                    // The lock taken on the current database is always released, even when Lock or
                    // iChansMax throws.
                    ceBase.UnLock();
                }
            }

            return retVal;
        }

        /////////////////////////////////////////////////////////////////////////////////////
		// Function: Execute()
		// 
		// Synopsis:  Converts the selected 3D IP files and imports them.		
        private void Execute()
		{
			// Have controls save to ini
			string strIniError = string.Empty;
            if (!bValidateDialog(ref strIniError, false))
                CSYS.Abort(strIniError);

            try
            {
                //we need to convert the 3d IP data into the format
                //that ipimport.gx understands.  We'll just log
                //each converted file path into a list, and then
                //give that list to ipimport.gx, which will handle
                //each file get merged in the correct database.
                string files = this.fileEditControl3dIPFile.CurrentValue();

                // The file control allows multiple files, joined by "|". An empty selection gives
                // zero tokens, so nothing is converted or imported.
                Int32 iNumFiles = CSTR.iCountTokens(files, TranslateForm._n("|"));
                Int32 iNumConvertedFiles = 0;
                for (Int32 i = 0; i < iNumFiles; i++)
                {
                    //get the file from the 3d IP file list
                    string strIP3dFile = TranslateForm._n("");
                    CSTR.IGetMFile(files, ref strIP3dFile, i);

                    //get a temp file name to save off the converted 3d IP data
                    string strIPDataFileName = TranslateForm._n("");

                    //This is used for the IP unit tests and is not based on what
                    //will be in the final product.  The real code will look more like
                    //the else condition.
                    if (Core.Utilities.TestingMode)
                    {
                        // In testing mode, every file converts to the same fixed name, so each
                        // conversion overwrites the one before.
                        strIPDataFileName = "ipdata.dmp";
                    }
                    else
                    {
                        //get a temp file name to save off the converted 3d IP data
                        CSYS.ITempFileName(TranslateForm._n("_ipdata.dmp"), ref strIPDataFileName);
                    }

                    //do the conversion here
                    IP3dToIPDataConverter converter = new IP3dToIPDataConverter();

                    try
                    {
                        converter.Convert(strIP3dFile, strIPDataFileName);
                        // Builds a "|"-terminated list of converted files. For example, two files
                        // give "a.dmp|b.dmp|". The list is passed to the importer and later used
                        // to delete the temporary files.
                        this.ipDataFilePath = string.Format(TranslateForm._n("{0}{1}|"),
                                                ipDataFilePath,
                                                strIPDataFileName);
                        ++iNumConvertedFiles;
                    }
                    catch (Exception ex)
                    {
                        // Any single conversion failure aborts the whole run. Files converted
                        // before it are still cleaned up in the finally block.
                        CSYS.Abort(this.CreateGXFailureMessage(ex.Message));
                    }
                }

                //we'll assume that if there are no file in the m_ipDataFilePath member, that the 3d IP data conversion
                //processes did not convert any files.  No need to continue in this case.
                if (iNumConvertedFiles > 0)
                {
                    // The import runs once with all converted files, and post-processing follows
                    // only after that.
                    RunIPImportGx();
                    DoPostProcessing();
                }
			}
			catch (Exception exception)
			{
                CSYS.Abort(this.CreateGXFailureMessage(exception.Message));
			}
            finally
            {
                // The temporary files are deleted even when conversion or import fails. Only files
                // that reached the list are removed, and files that no longer exist are skipped.
                Int32 iNumFiles = CSTR.iCountTokens(this.ipDataFilePath, TranslateForm._n("|"));
                for (Int32 i = 0; i < iNumFiles; i++)
                {
                    string strTmpFile = TranslateForm._n("");
                    CSTR.IGetMFile(this.ipDataFilePath, ref strTmpFile, i);
                    if (CSYS.iFileExist(strTmpFile) != 0)
                    {
                        CSYS.iDeleteFile(strTmpFile);
                    }
                }
            }
        }

        /// <summary>
        /// Runs after the import so the QC channels it writes reflect the deletion flags that the
        /// import produced. Each QC/flag pair is handled only when both channels exist.
        /// </summary>
        void DoPostProcessing()
        {
            CEDB ceBase = null;
            CDB cdb = null;
            try
            {
                // The database is locked for the whole rewrite and always unlocked in the finally
                // block, even if a copy fails.
                ceBase = CEDB.CurrentIfExists();
                cdb = ceBase.Lock();

                Int32 QcResChannel = cdb.FindChan(TranslateForm._n("QC_Res"));
                Int32 RaDeletedChannel = cdb.FindChan(TranslateForm._n("Ra_Deleted"));

                // QC_Res is derived from Ra_Deleted.
                if (QcResChannel != -1 && RaDeletedChannel != -1)
                {
                    CopyAndFixUpQCChannel(cdb, QcResChannel, RaDeletedChannel);
                }

                Int32 QcChannel = cdb.FindChan(TranslateForm._n("QC"));
                Int32 MxDeletedChannel = cdb.FindChan(TranslateForm._n("Mx_Deleted"));

                // QC is derived from Mx_Deleted, independently of the QC_Res pair above.
                if (QcChannel != -1 && MxDeletedChannel != -1)
                {
                    CopyAndFixUpQCChannel(cdb, QcChannel, MxDeletedChannel);
                }

            }
            finally
            {
                if (ceBase != null)
                {
                    ceBase.UnLock();
                }
            }
        }

        /// <summary>
        /// Rebuilds a QC channel from a deletion-flag channel on every line. Both channel handles
        /// must come from the same locked db. A null db leaves the data unchanged.
        /// </summary>
        void CopyAndFixUpQCChannel(CDB db, Int32 destinationChannel, Int32 sourceChannel)
        {
            if (db != null)
            {
                using (CLST symbols = CLST.Create(128))
                {
                    using (CVV data = CVV.CreateExt((int)CVV.TYPE.REAL, 0))
                    {
                        // Both channel symbols stay locked across the whole line loop. The
                        // destination is locked for writing and the source for reading, and both
                        // are released after the loop.
                        db.LockSymb(destinationChannel, (int)CDB.LOCK.WRITE, -1);
                        db.LockSymb(sourceChannel, (int)CDB.LOCK.READ, -1);

                        // The line list is filled from the database itself, so every line is
                        // processed, not only the selected ones.
                        db.LineLST(symbols);
                        Int32 numberOfSymbols = (Int32)symbols.iSize();

                        String symName = String.Empty;
                        Int32 symbol = -1;

                        for (Int32 i = 0; i < numberOfSymbols; ++i)
                        {
                            symbols.GtSymbItem(i, ref symName, ref symbol);

                            //symbol will be -1, if the symbol or channel is missing for the read channel
                            if (symbol != -1)
                            {
                                //read the data
                                db.GetChanVV(symbol, sourceChannel, data);

                                //fix that data up
                                Int32 dataLength = data.iLength();
                                // Maps each flag value: exactly 1 (deleted) becomes -1e32 in QC,
                                // and any other value, including 0, becomes 1. For example, flags
                                // [0, 1, 0] become QC [1, -1e32, 1].
                                for (Int32 dataIndex = 0; dataIndex < dataLength; ++dataIndex)
                                {
                                    Double value = data.rGetReal(dataIndex);

                                    //check for null
                                    if (value == 1)
                                    {
                                        // The comparison is an exact equality, so a value of 0.999
                                        // counts as not deleted and becomes 1.
                                        value = -1e32;
                                    }
                                    else
                                    {
                                        value = 1;
                                    }
                                    data.SetReal(dataIndex, value);
                                }
                                // The QC channel is overwritten with exactly the source length for
                                // each line. Lines that were skipped keep their old QC values.
                                db.PutChanVV(symbol, destinationChannel, data);
                            }
                        }

                        // Unlocks run only on the normal path. If a read or write above throws,
                        // these two unlocks are not reached.
                        db.UnLockSymb(destinationChannel);
                        db.UnLockSymb(sourceChannel);
                    }
                }
            }
        }

        void RunIPImportGx()
        {
            //turn off interactive mode
            Int32 iInteractive = CSYS.iInteractive();
            // The importer must run without its own dialog, so interactive mode is switched off
            // and restored afterwards. If iRunGX throws, that restore is not reached.
            CSYS.SetInteractive(0);

            CSYS.SetString("IP", "IMPSOURCE", "F");
            CSYS.SetString("IP", "IMPORT_MODE", "0");
            // The "|"-separated list of converted files.
            CSYS.SetString("IP", "IPDATAFILE", this.ipDataFilePath);
            CSYS.SetString("IP", "IPIMPCHAN", "IP");
            // Flags the import as coming from 3D data for ipimport.gx.
            CSYS.SetInt("IP", "IPIMPORT3D", 1);

            CSYS.iRunGX("ipimport.gx");

            //restore interactive mode
            CSYS.SetInteractive(iInteractive);
        }


		//
		// Event methods to validate parameters
		//
		private void m_btnOK_Click(object sender, System.EventArgs e)
		{			
			try
			{	
				if (!bValidateDialog())
				{
					// Setting None keeps the dialog open so the user can correct the input.
					this.DialogResult = DialogResult.None;
					return;
				}
				//
				// Save Dialog field information to the INI file
				//
				ini.SyncDiskToMatchCurrentControls();
			}
			catch (Exception Except)
			{
				if (Except.Message.Length > 0)
					MessageBox.Show(Except.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);

				// clear Oasis error
				CSYS.iClearErrAP();

				// Keeps the dialog open after an error so the user can retry.
				this.DialogResult = DialogResult.None;					
			}			
		}



		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Import3DIP));
			Ixritra.GX.Controls.StringParameter stringParameterFILE = new Ixritra.GX.Controls.StringParameter();
			this.fileEditControl3dIPFile = new Ixritra.GX.Controls.FileEditControl();
			this.m_panelButtons = new Ixritra.GX.Controls.PanelControl();
			this.m_btnOK = new Ixritra.GX.Controls.ButtonControl();
			this.m_btnCancel = new Ixritra.GX.Controls.ButtonControl();
			this.labelControl1 = new Ixritra.GX.Controls.LabelControl();
			this.ini = new Ixritra.GX.Controls.INI(this.components);
			this.m_panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// fileEditControl3dIPFile
			// 
			resources.ApplyResources(this.fileEditControl3dIPFile, "fileEditControl3dIPFile");
			this.fileEditControl3dIPFile.BrowseListItems = null;
			this.fileEditControl3dIPFile.ErrorProviderBuddy = null;
			this.fileEditControl3dIPFile.Filters = new Ixritra.GX.Controls.Helpers.FileFilters[1];
			this.fileEditControl3dIPFile.INIComponent = null;
			this.fileEditControl3dIPFile.MultipleFiles = true;
			this.fileEditControl3dIPFile.Name = "fileEditControl3dIPFile";
			this.fileEditControl3dIPFile.RequiredFileExtension = "";
			// 
			// m_panelButtons
			// 
			resources.ApplyResources(this.m_panelButtons, "m_panelButtons");
			this.m_panelButtons.Controls.Add(this.m_btnOK);
			this.m_panelButtons.Controls.Add(this.m_btnCancel);
			this.m_panelButtons.Name = "m_panelButtons";
			// 
			// m_btnOK
			// 
			resources.ApplyResources(this.m_btnOK, "m_btnOK");
			this.m_btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btnOK.Name = "m_btnOK";
			this.m_btnOK.RealMaximumSize = new System.Drawing.Size(1000, 23);
			this.m_btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.m_btnOK.UseVisualStyleBackColor = true;
			this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
			// 
			// m_btnCancel
			// 
			resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
			this.m_btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btnCancel.Name = "m_btnCancel";
			this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
			this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
			this.m_btnCancel.UseVisualStyleBackColor = true;
			// 
			// labelControl1
			// 
			this.labelControl1.BuddyControl = this.fileEditControl3dIPFile;
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// ini
			// 
			this.ini.ContainerControl = this;
			this.ini.GroupName = "3DIP";
			this.ini.GSColorParameters = new Ixritra.GX.Controls.GSColorParameter[0];
			this.ini.IntParameters = new Ixritra.GX.Controls.IntParameter[0];
			this.ini.RealParameters = new Ixritra.GX.Controls.RealParameter[0];
			stringParameterFILE.BuddyControl = this.fileEditControl3dIPFile;
			stringParameterFILE.DefaultValue = "";
			stringParameterFILE.HelpDescription = "(none)";
			stringParameterFILE.Name = "FILE";
			this.ini.StringParameters = new Ixritra.GX.Controls.StringParameter[] {
        stringParameterFILE};
			// 
			// Import3DIP
			// 
			this.AcceptButton = this.m_btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_btnCancel;
			this.Controls.Add(this.fileEditControl3dIPFile);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.m_panelButtons);
			this.HelpTopicID = "geogxnet.ixritra_gx_ip_import3dip";
			this.Name = "Import3DIP";
			this.m_panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
    }
}
