/*
 * A modal dialog for editing the stored attributes of a survey's assays one field at a time: unit,
 * detection and outlier limits, standard minimum and maximum, assay method, logarithmic
 * distribution and description. The caller constructs it with a survey and table, calls LoadData
 * to read the assays and the saved method list from the data source workspace, and may then set
 * AssaySet to choose which field keys are listed. UpdateView copies the selected assay into the
 * editors, and StoreAttributes copies the editors back and writes them through the workspace when
 * Up, Down or OK is pressed. The shared update flag separates filling the controls from user
 * edits, which set attributesChanged. AssaySet fills the editors only for keys already in
 * assaydict, so LoadData has to run before it for the first field to be shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.Geochemistry.Objects;
using Ixritra.Geochemistry.Utilities;

namespace Ixritra.Geochemistry.GUI
{
    /// <summary>
    /// Assay attribute setting GUI
    /// </summary>
    public class AssayAttributeGUI : ParamBaseForm
    {
        /// <summary>
        /// The survey whose assays are edited and whose stored method list is read and written.
        /// </summary>
        private Survey survey;
        /// <summary>
        /// Passed to GetSubAssayOfSurvey to choose which assays are loaded, and recorded on a newly
        /// created method-list record.
        /// </summary>
        private string tablename;
        /// <summary>
        /// Assays by Name, loaded by LoadData. Keys in cbField are looked up here.
        /// </summary>
        private Dictionary<string, Assay> assaydict = new Dictionary<string, Assay>();
        /// <summary>
        /// Only the keys are read. When it is not empty it supplies the field list, and
        /// StoreAttributes writes only while it holds at least one key.
        /// </summary>
        private Dictionary<string, string> assayfielddict = new Dictionary<string, string>();
        /// <summary>
        /// Starts empty; LoadData replaces it with the stored list, and StoreAttributes appends
        /// newly typed methods and saves it.
        /// </summary>
        private List<string> assayMethodList = new List<string>();
        /// <summary>
        /// Set to true by Back and to false by OK and Cancel; callers read it through IsBack after
        /// the dialog closes.
        /// </summary>
        private bool isback;
        /// <summary>
        /// False only while UpdateView or an up/down move is changing controls.
        /// </summary>
        private bool update = true;
        /// <summary>
        /// Set by AttributeChanged and cleared by StoreAttributes after a write, so unchanged
        /// fields are not written again.
        /// </summary>
        private bool attributesChanged;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblField;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
        /// <summary>
        /// A DropDownList of field keys. The selected item names the assay that StoreAttributes
        /// writes and UpdateView shows.
        /// </summary>
        private Ixritra.GX.Controls.BetterComboBox cbField;
        private Ixritra.GX.Controls.PanelControl panelControl1;
        public Ixritra.GX.Controls.ButtonControl btnBack;
        public Ixritra.GX.Controls.ButtonControl btnCancel;
        public Ixritra.GX.Controls.ButtonControl btnOK;
        private System.Windows.Forms.TextBox txtUnit;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Editable, so a method that is not in the list can be typed; StoreAttributes saves such a
        /// method for later sessions.
        /// </summary>
        private Ixritra.GX.Controls.BetterComboBox cbAssayMethod;
        private System.Windows.Forms.CheckBox chkLog;
        /// <summary>
        /// Each of the four limit editors has DefaultValue -1E+32, which StoreAttributes and
        /// GetAttValue map to and from a stored 0.
        /// </summary>
        private Ixritra.GX.Controls.EditRealControl editRealDetectionLimit;
        private Ixritra.GX.Controls.EditRealControl editRealOutlierLimit;
        private Ixritra.GX.Controls.EditRealControl editRealStandardMin;
        private Ixritra.GX.Controls.EditRealControl editRealStandardMax;

        /// <summary>
        /// The form class constructor
        /// </summary>
        private AssayAttributeGUI()
        {
            // Must run first, since it creates the buttons that the next lines subscribe to.
            this.InitializeComponent();
            // OK, Cancel and Back are wired here; every other control event is wired inside
            // InitializeComponent.
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
        }

        /// <summary>
        /// Constructor with parameters 
        /// </summary>
        /// <param name="survey">The survey</param>
        /// <param name="tablename">The table name</param>
        public AssayAttributeGUI(Survey survey, string tablename)
            : this()
        {
            // Only stored here; nothing is read from the workspace until LoadData runs.
            this.survey = survey;
            this.tablename = tablename;
        }

        /// <summary>
        /// The survey
        /// </summary>
        public Survey CurrentSurvey
        {
            get { return this.survey; }
            // Setting it does not reload. LoadData reads it, and StoreAttributes uses its ID to
            // find or create the method-list record.
            set { this.survey = value; }
        }

        /// <summary>
        /// The table name
        /// </summary>
        public string CurrentTable
        {
            get { return this.tablename; }
            set { this.tablename = value; }
        }

        /// <summary>
        /// the assay field set
        /// </summary>
        public Dictionary<string, string> AssaySet
        {
            get { return this.assayfielddict; }
            set
            {
                this.assayfielddict = value;
                // The keys become the field list, the first one is selected, and the counter
                // reads, for example, "1 of 3". An empty set disables field selection and OK.
                if (this.assayfielddict.Count > 0)
                {
                    this.cbField.Items.Clear();
                    // Keys are listed in the dictionary's enumeration order, and the counter and
                    // the Up and Down buttons follow that order.
                    System.Collections.IDictionaryEnumerator enumerator = this.assayfielddict.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        string itemkey = enumerator.Key.ToString();
                        this.cbField.Items.Add(itemkey);
                       
                    }
                    this.cbField.UpdateDropDownWidth();
                    
                    // Setting SelectedIndex raises cbField_SelectedIndexChanged. While update is
                    // true, that loads the first field's values into the editors.
                    cbField.SelectedIndex = 0;
                    this.lblField.Text = string.Format("{0} of {1}", cbField.SelectedIndex + 1, this.cbField.Items.Count.ToString());
                }
                else
                {
                    this.cbField.Enabled = false;
                    this.btnOK.Enabled = false;
                }
            }
        }

        /// <summary>
        /// IsBack.
        /// If back button was clicked, return true, else return false
        /// </summary>
        public bool IsBack
        {
            get
            {
                return this.isback;
            }
        }

        /// <summary>
        /// The read only state
        /// </summary>
        public bool ReadOnlyState
        {
            // The getter reads only txtUnit; the setter changes every editor at once, so that one
            // field stands for all of them.
            get { return this.txtUnit.ReadOnly; }
            set
            {
                this.txtUnit.ReadOnly = value;
                this.txtDescription.ReadOnly = value;
                this.editRealDetectionLimit.ReadOnly = value;
                this.editRealOutlierLimit.ReadOnly = value;
                this.editRealStandardMin.ReadOnly = value;
                this.editRealStandardMax.ReadOnly = value;
                // CheckBox and ComboBox are disabled instead, since they are not made read-only
                // like the text editors.
                this.chkLog.Enabled = !value;
                this.cbAssayMethod.Enabled = !value;
            }
        }

        /// <summary>
        /// Load assay attributes
        /// </summary>
        public void LoadData()
        {
            // Both lists are rebuilt, so calling LoadData again does not duplicate entries.
            // Dictionary.Add throws if two assays share a Name.
            this.assaydict.Clear();
            this.cbAssayMethod.Items.Clear();            
            // The workspace is fetched from the factory on each call rather than kept in a field.
            IDataSourceWorkspace ws = DataSourceFactory.GetDataSourceWorkspace();
            // Only assays of this survey limited to tablename are returned, so assaydict holds
            // just those.
            List<Assay> tmplist = ws.GetSubAssayOfSurvey(survey,tablename);
            foreach (Assay assay in tmplist)
            {
                // Each assay is linked back to this dialog's survey before use.
                assay.AssaySurvey = this.survey;
                this.assaydict.Add(assay.Name, assay);
            }         

            // Records whose object has no "assaymethod" key are ignored. If several have it, the
            // last one read supplies the method list.
            List<SystemObj> objList = ws.GetSystemObjByRef(SystemInfoType.AssayAttributeGUIState.ToString(), survey.ID);
            foreach (SystemObj obj in objList)
            {
                object o = obj.SystemObject;
                // The cast throws if a record's object is not a Dictionary<string, object>, and
                // that exception leaves LoadData.
                Dictionary<string, object> dict = (Dictionary<string, object>)o;
                if (dict.ContainsKey("assaymethod"))
                {
                    // This replaces the list rather than merging into it, and the same instance is
                    // later extended and saved by StoreAttributes.
                    assayMethodList = (List<string>)dict["assaymethod"];
                    foreach (string s in assayMethodList)
                    {
                        this.cbAssayMethod.Items.Add(s);
                    }
                    this.cbAssayMethod.UpdateDropDownWidth();
                }

            }
            
        }

        /// <summary>
        /// Unlike OK, no validation or store runs here, so edits to the current field are not
        /// written.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Back closes the dialog with OK, and callers tell it from a real OK through IsBack.
            isback = true;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The button is also the form's CancelButton, so pressing Escape reaches this handler as
        /// well.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {            
            // Cancel closes without storing, so edits to the current field since the last move are
            // dropped. Earlier fields were already written when the user moved off them.
            isback = false;
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Copies the editors into the assay named by the selected cbField item and saves it.
        /// Callers have to run this before changing SelectedIndex, because the key is read from the
        /// current selection.
        /// </summary>
        private void StoreAttributes()
        {
            // Nothing is written unless an edit raised AttributeChanged while update was true.
            if (attributesChanged)
            {
                // In the fallback list that UpdateView builds from assaydict, this check skips the
                // write and leaves attributesChanged set.
                if (this.assayfielddict.Count > 0)
                {
                    // SelectedItem is read next. With an empty list it would be null.
                    if (cbField.Items.Count == 0)
                        return;
                    string key = cbField.SelectedItem.ToString();
                    // A key that is missing from assaydict skips the write and falls through to
                    // clear the flag below.
                    if (assaydict.ContainsKey(key))
                    {
                        IDataSourceWorkspace ws = DataSourceFactory.GetDataSourceWorkspace();
                        try
                        {
                            Assay Assay = assaydict[key];
                            // The cached Assay is changed before UpdateAssay runs. If the write
                            // then fails, the object still holds the new values, and UpdateView
                            // would show them.
                            Assay.Unit = txtUnit.Text;

                            double tmpdouble = editRealDetectionLimit.dGetValue();
                            // The editors' DefaultValue is -1.0E+32; that value is stored as 0, so
                            // a stored 0 and an untouched editor mean the same thing. The same
                            // mapping is repeated for each limit below.
                            Assay.DetectionLimit = tmpdouble == -1.0E+32 ? 0 : tmpdouble;

                            tmpdouble = editRealOutlierLimit.dGetValue();
                            Assay.OutlierLimit = tmpdouble == -1.0E+32 ? 0 : tmpdouble ;

                            tmpdouble = editRealStandardMin.dGetValue();
                            Assay.StandardMin = tmpdouble == -1.0E+32 ? 0 : tmpdouble;

                            tmpdouble = editRealStandardMax.dGetValue();
                            Assay.StandardMax = tmpdouble == -1.0E+32 ? 0 : tmpdouble;

                            // The text is taken as it is, so a typed method that is not in the
                            // list is stored on the assay unchanged.
                            Assay.AssayMethod = cbAssayMethod.Text;

                            if (this.chkLog.Checked)
                            {
                                // The log distribution is stored as the text "Y" or "N".
                                Assay.LogArithmicDist = "Y";
                            }
                            else
                            {
                                Assay.LogArithmicDist = "N";
                            }

                            Assay.Description = txtDescription.Text;

                            // The assay is written before the method list. A failure in the
                            // method-list save is caught below after the assay is already stored.
                            ws.UpdateAssay(Assay);
                            // A method typed that is not yet in the list is appended. The whole
                            // list is then saved under this survey's AssayAttributeGUIState
                            // record, so LoadData offers it next time. The list object is the one
                            // LoadData read, so earlier entries are kept.
                            if (!cbAssayMethod.Items.Contains(cbAssayMethod.Text))
                            {
                                assayMethodList.Add(cbAssayMethod.Text);
                                // The new object holds only this key, so any other keys in the
                                // first record's stored object are replaced when it is updated.
                                Dictionary<string, object> dict = new Dictionary<string, object>();
                                dict["assaymethod"] = assayMethodList;
                                SystemObj systemObj = null ;
                                try
                                {
                                    // The records are read again here instead of reusing what
                                    // LoadData saw, so a record created since then is found.
                                    List<SystemObj> objList = ws.GetSystemObjByRef(SystemInfoType.AssayAttributeGUIState.ToString(), survey.ID);
                                    // Only the first record for the survey is updated. If there is
                                    // none, a new one is created, tied to this table.
                                    if (objList.Count > 0)
                                    {
                                        systemObj = (SystemObj)objList[0];
                                        systemObj.SystemObject = dict;
                                        ws.UpdateSystemObj(systemObj);
                                    }
                                    else
                                    {
                                        systemObj = new SystemObj(0, SystemInfoType.AssayAttributeGUIState.ToString(), string.Empty,
                                                                  dict, true, null, SystemInfoType.AssayAttributeGUIState.ToString()
                                                                  , survey.ID, "table", tablename, DateTime.Now);
                                        ws.CreateSystemObj(systemObj);
                                    }
                                }
                                finally
                                {
                                    // systemObj is created or fetched here, so it is disposed
                                    // whether or not the save succeeds.
                                    if (systemObj != null)
                                    {
                                        systemObj.Dispose();
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // On failure attributesChanged stays true, so a later store on the
                            // same field tries again.
                            MessageBoxGUI.Show(null, "The operation failed.", "data access failed", "", e.Message + e.StackTrace, MessageType.Error);
                            // The exception is reported here and not rethrown, so btnOK_Click goes
                            // on and closes with OK even after a failed write.
                            return;
                        }
                    }
                    // Reached also when the key is not in assaydict, which discards the pending
                    // change flag without writing.
                    attributesChanged = false;
                }
            }
        }

        /// <summary>
        /// Validates, stores the current field, and closes with OK. Any exception thrown outside
        /// StoreAttributes's own catch keeps the dialog open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // DialogResult None keeps the modal dialog open so the errors can be corrected.
                if (this.bValidateDialog() == false)
                {
                    this.DialogResult = DialogResult.None;
                    return; 
                }

                // Only the field currently shown is stored here. Fields that were left with Up or
                // Down were stored at that time.
                this.StoreAttributes();
                isback = false;
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception exc)
            { 
                // An empty message shows no box, but the GX error state below is still cleared.
                if (exc.Message.Length > 0)
                    System.Windows.Forms.MessageBox.Show(exc.Message);

                // Clears the error state left by a failed call into the GX library before the
                // dialog is kept open.
                GeoEngine.Core.GXNet.CSYS.iClearErrAP();

                this.DialogResult = DialogResult.None;  
            }
           
        }
       
        /// <summary>
        /// This is the reverse of the mapping in StoreAttributes. A stored 0 is shown as the
        /// editors' DefaultValue (-1.0E+32), and any other value passes through. For example, 0.5
        /// stays 0.5, and 0 becomes -1.0E+32, which is written back as 0.
        /// </summary>
        private double GetAttValue(double dVal)
        {
            if(dVal == 0.0)
                return -1.0E+32;
            return dVal;
        }


        /// <summary>
        /// Runs the base checks first and stops if they fail, then compares the standard range. For
        /// example, a minimum of 2 and a maximum of 10 passes, equal values pass because the test
        /// is strict, and a minimum of 10 with a maximum of 2 marks both editors.
        /// </summary>
        public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
        {
            string strErr = string.Empty;
            if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
                return false;

            // Both bounds are compared after mapping the default to 0, as they are stored. An
            // empty maximum (0) with a positive minimum therefore fails validation.
            double dVal = (this.editRealStandardMin.dGetValue() == -1.0E+32) ? 0 : this.editRealStandardMin.dGetValue();
            double dVal2 = (this.editRealStandardMax.dGetValue() == -1.0E+32) ? 0 : this.editRealStandardMax.dGetValue();
            if (dVal2 < dVal)
            {
                // With bUseErrorProvider false the base call may still report its own errors, but
                // this range error is always set on the provider.
                this.ControlErrorProvider.SetError(this.editRealStandardMax,
                                                   "Standard Minimum should be less than Standard Maximum.");
                this.ControlErrorProvider.SetError(this.editRealStandardMin,
                                                   "Standard Maximum should be greater than Standard Minimum.");
                return false;
            }
            return true;       
        }

        /// <summary>
        /// Selects a field when needed and copies its assay into the editors. It is called by
        /// cbField_SelectedIndexChanged and, after a move, by the Up and Down buttons.
        /// </summary>
        public void UpdateView()
        {
            // The flag is cleared while the controls are filled, so their change events do not set
            // attributesChanged. It also stops cbField_SelectedIndexChanged from calling
            // UpdateView again. It must be set back to true at the end.
            update = false;
            // With no AssaySet given, the field list falls back to every assay loaded by LoadData.
            // If that is also empty, field selection and OK are disabled.
            if (this.assayfielddict.Count == 0)
            {
                this.btnOK.Text = "OK";
                // The list is built only once; if cbField already has items, they are kept and
                // only the view is refreshed.
                if (this.cbField.Items.Count == 0)
                {
                    if (this.assaydict.Count > 0)
                    {
                        this.cbField.Items.Clear();
                        System.Collections.IDictionaryEnumerator enumerator = this.assaydict.GetEnumerator();
                        while (enumerator.MoveNext())
                        {
                            string itemkey = enumerator.Key.ToString();
                            this.cbField.Items.Add(itemkey);
                        }
                        this.cbField.UpdateDropDownWidth();
                        // This raises cbField_SelectedIndexChanged, which updates the counter but
                        // does not call UpdateView again because update is false.
                        this.cbField.SelectedIndex = 0;
                        this.lblField.Text = string.Format("{0} of {1}", cbField.SelectedIndex + 1, this.cbField.Items.Count.ToString());
                    }
                    else
                    {
                        this.cbField.Enabled = false;
                        this.btnOK.Enabled = false;
                        // This early return skips the reset at the end of the method, so update is
                        // restored here.
                        update = true;
                        return;
                    }
                }
            }
            else
            {
                // With an AssaySet given but no items, nothing is selected, and SelectedItem below
                // would be null.
                if (this.cbField.Items.Count == 0)
                    return;
            }
            // Fields named in cbField but absent from assaydict leave the controls showing the
            // previous field's values.
            string key = this.cbField.SelectedItem.ToString();
            if (this.assaydict.ContainsKey(key))
            {               
                Assay Assay = this.assaydict[key];


                this.txtUnit.Text = Assay.Unit;                
                // Each limit passes through GetAttValue, so a stored 0 is shown as the editor's
                // default value.
                this.editRealDetectionLimit.SetValue(GetAttValue(Assay.DetectionLimit));
                this.editRealOutlierLimit.SetValue(GetAttValue(Assay.OutlierLimit));
                this.editRealStandardMin.SetValue(GetAttValue(Assay.StandardMin));
                this.editRealStandardMax.SetValue(GetAttValue(Assay.StandardMax));
                this.cbAssayMethod.Text = Assay.AssayMethod;
                this.txtDescription.Text =  Assay.Description;
                this.chkLog.Checked =  Assay.IsLogArithmicDist;

            }
            // Restored last, so the TextChanged and CheckedChanged events raised by the
            // assignments above are not counted as edits.
            update = true;
        }

        /// <summary>
        /// Moves to the next field. At the last field nothing happens, and a failed validation
        /// keeps the current field with its errors shown.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            if (this.cbField.Items.Count > 0)
            {
                if (this.cbField.SelectedIndex < this.cbField.Items.Count - 1)
                {
                    string strINIError = string.Empty;
                    // Passing true lets the error provider mark the failing editors while the
                    // dialog stays on this field.
                    if (this.bValidateDialog(ref strINIError, true))
                    {
                        this.StoreAttributes();
                        // Suppresses the handler's UpdateView so the view is refreshed once,
                        // explicitly, below.
                        update = false;
                        // The index change raises cbField_SelectedIndexChanged, which only updates
                        // the counter because update is false.
                        this.cbField.SelectedIndex += 1;

                        // Restored before UpdateView, which clears it and sets it again itself.
                        update = true;
                        int selindex = (this.cbField.SelectedIndex + 1);
                        this.lblField.Text = string.Format("{0} of {1}", selindex.ToString(), this.cbField.Items.Count.ToString());

                        this.UpdateView();
                    }
                }
            }
        }

        /// <summary>
        /// Moves to the previous field. At index 0 nothing happens.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            if (this.cbField.Items.Count > 0)
            {
                // Same order as btnDown: validate, store under the current key, then move and
                // refresh.
                if (this.cbField.SelectedIndex > 0)
                {
                    string strINIError = string.Empty;
                    if (bValidateDialog(ref strINIError, true))
                    {
                        this.StoreAttributes();
                        update = false;
                        cbField.SelectedIndex -= 1;
                        update = true;
                        int selindex = (this.cbField.SelectedIndex + 1);
                        this.lblField.Text = string.Format("{0} of {1}", selindex.ToString(), this.cbField.Items.Count.ToString());
                        this.UpdateView();
                    }
                }
            }
        }

        /// <summary>
        /// Runs both for picks from the list and for index changes made in code. Unlike the Up and
        /// Down buttons, a pick from the list runs no validation or store before the view is
        /// refreshed.
        /// </summary>
        private void cbField_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The counter is 1-based, so index 0 of 5 reads "1 of 5".
            int selindex = (this.cbField.SelectedIndex + 1);
            this.lblField.Text = string.Format("{0} of {1}", selindex.ToString(), this.cbField.Items.Count.ToString());
            if (update)
                this.UpdateView();
        }

        #region
        /// <summary>
        /// Only user edits count. Changes made while UpdateView fills the controls are ignored.
        /// </summary>
        private void AttributeChanged()
        {            
            if (update)
                attributesChanged = true;
        }
        /// <summary>
        /// Each editor's change event, wired in InitializeComponent, calls AttributeChanged in the
        /// same way.
        /// </summary>
        private void txtUnit_TextChanged(object sender, EventArgs e)
        {
            AttributeChanged(); 
        }

        private void editRealDetectionLimit_TextChanged(object sender, EventArgs e)
        {
            AttributeChanged();
        }

        private void editRealOutlierLimit_TextChanged(object sender, EventArgs e)
        {
            AttributeChanged();
        }

        private void editRealStandardMin_TextChanged(object sender, EventArgs e)
        {
            AttributeChanged();
        }

        private void editRealStandardMax_TextChanged(object sender, EventArgs e)
        {
            AttributeChanged();
        }

        /// <summary>
        /// Both SelectedIndexChanged and TextChanged of cbAssayMethod are wired here, so picking a
        /// method and typing one both count as edits.
        /// </summary>
        private void cbAssayMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            AttributeChanged(); 
        }

        private void chkLog_CheckedChanged(object sender, EventArgs e)
        {
            AttributeChanged(); 
        }

        private void txtDescription_TextChanged(object sender, EventArgs e)
        {
            AttributeChanged(); 
        }
        #endregion


        /// <summary>
        /// Disposes the designer container when it exists and disposing is true, then lets the base
        /// form dispose its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblField = new System.Windows.Forms.Label();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.cbField = new Ixritra.GX.Controls.BetterComboBox();
            this.panelControl1 = new Ixritra.GX.Controls.PanelControl();
            this.btnBack = new Ixritra.GX.Controls.ButtonControl();
            this.btnCancel = new Ixritra.GX.Controls.ButtonControl();
            this.btnOK = new Ixritra.GX.Controls.ButtonControl();
            this.txtUnit = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbAssayMethod = new Ixritra.GX.Controls.BetterComboBox();
            this.chkLog = new System.Windows.Forms.CheckBox();
            this.editRealDetectionLimit = new Ixritra.GX.Controls.EditRealControl();
            this.editRealOutlierLimit = new Ixritra.GX.Controls.EditRealControl();
            this.editRealStandardMin = new Ixritra.GX.Controls.EditRealControl();
            this.editRealStandardMax = new Ixritra.GX.Controls.EditRealControl();
            Ixritra.GX.Controls.LabelControl labelControl1 = new Ixritra.GX.Controls.LabelControl();
            Ixritra.GX.Controls.LabelControl labelControl3 = new Ixritra.GX.Controls.LabelControl();
            Ixritra.GX.Controls.LabelControl labelControl2 = new Ixritra.GX.Controls.LabelControl();
            Ixritra.GX.Controls.LabelControl labelControl4 = new Ixritra.GX.Controls.LabelControl();
            this.groupBox1.SuspendLayout();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            labelControl1.BuddyControl = null;
            labelControl1.Location = new System.Drawing.Point(12, 122);
            labelControl1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(64, 13);
            labelControl1.TabIndex = 5;
            labelControl1.Text = "Outlier limit:";
            // 
            // labelControl3
            // 
            labelControl3.BuddyControl = null;
            labelControl3.Location = new System.Drawing.Point(12, 97);
            labelControl3.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(78, 13);
            labelControl3.TabIndex = 3;
            labelControl3.Text = "Detection limit:";
            // 
            // labelControl2
            // 
            labelControl2.BuddyControl = null;
            labelControl2.Location = new System.Drawing.Point(12, 172);
            labelControl2.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(102, 13);
            labelControl2.TabIndex = 9;
            labelControl2.Text = "Standard maximum:";
            // 
            // labelControl4
            // 
            labelControl4.BuddyControl = null;
            labelControl4.Location = new System.Drawing.Point(12, 147);
            labelControl4.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(98, 13);
            labelControl4.TabIndex = 7;
            labelControl4.Text = "Standard minimum:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblField);
            this.groupBox1.Controls.Add(this.btnUp);
            this.groupBox1.Controls.Add(this.btnDown);
            this.groupBox1.Controls.Add(this.cbField);
            this.groupBox1.Location = new System.Drawing.Point(15, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(299, 51);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Assay Field";
            // 
            // lblField
            // 
            this.lblField.Location = new System.Drawing.Point(174, 17);
            this.lblField.Margin = new System.Windows.Forms.Padding(0);
            this.lblField.Name = "lblField";
            this.lblField.Size = new System.Drawing.Size(50, 21);
            this.lblField.TabIndex = 68;
            this.lblField.Text = "1 of 25";
            this.lblField.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnUp
            // 
            this.btnUp.AutoSize = true;
            this.btnUp.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnUp.FlatAppearance.BorderSize = 0;
            this.btnUp.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ButtonShadow;
            this.btnUp.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUp.Image = global::Ixritra.Geochemistry.Properties.Resources.Up_Button;
            this.btnUp.Location = new System.Drawing.Point(224, 11);
            this.btnUp.Margin = new System.Windows.Forms.Padding(0);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(34, 34);
            this.btnUp.TabIndex = 2;
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.AutoSize = true;
            this.btnDown.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnDown.FlatAppearance.BorderSize = 0;
            this.btnDown.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ButtonShadow;
            this.btnDown.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDown.Image = global::Ixritra.Geochemistry.Properties.Resources.Down_Button;
            this.btnDown.Location = new System.Drawing.Point(138, 9);
            this.btnDown.Margin = new System.Windows.Forms.Padding(0);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(36, 36);
            this.btnDown.TabIndex = 1;
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // cbField
            // 
            this.cbField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbField.FormattingEnabled = true;
            this.cbField.Location = new System.Drawing.Point(6, 19);
            this.cbField.Name = "cbField";
            this.cbField.Size = new System.Drawing.Size(100, 21);
            this.cbField.TabIndex = 0;
            this.cbField.SelectedIndexChanged += new System.EventHandler(this.cbField_SelectedIndexChanged);
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelControl1.Controls.Add(this.btnBack);
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Controls.Add(this.btnOK);
            this.panelControl1.Location = new System.Drawing.Point(-2, 312);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(343, 47);
            this.panelControl1.TabIndex = 16;
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.BackColor = System.Drawing.SystemColors.Control;
            this.btnBack.Location = new System.Drawing.Point(90, 12);
            this.btnBack.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.btnBack.MaximumSize = new System.Drawing.Size(10000, 23);
            this.btnBack.MinimumSize = new System.Drawing.Size(20, 23);
            this.btnBack.Name = "btnBack";
            this.btnBack.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.btnBack.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.TabIndex = 0;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(248, 12);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.btnCancel.MaximumSize = new System.Drawing.Size(10000, 23);
            this.btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.Location = new System.Drawing.Point(169, 12);
            this.btnOK.Margin = new System.Windows.Forms.Padding(2, 10, 2, 5);
            this.btnOK.MaximumSize = new System.Drawing.Size(10000, 23);
            this.btnOK.MinimumSize = new System.Drawing.Size(20, 23);
            this.btnOK.Name = "btnOK";
            this.btnOK.RealMaximumSize = new System.Drawing.Size(10000, 23);
            this.btnOK.RealMinimumSize = new System.Drawing.Size(20, 23);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // txtUnit
            // 
            this.txtUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUnit.Location = new System.Drawing.Point(119, 64);
            this.txtUnit.Name = "txtUnit";
            this.txtUnit.Size = new System.Drawing.Size(200, 21);
            this.txtUnit.TabIndex = 2;
            this.txtUnit.TextChanged += new System.EventHandler(this.txtUnit_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Units:";
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(119, 240);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(200, 64);
            this.txtDescription.TabIndex = 15;
            this.txtDescription.TextChanged += new System.EventHandler(this.txtDescription_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 197);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(79, 13);
            this.label11.TabIndex = 11;
            this.label11.Text = "Assay method:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 240);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Description:";
            // 
            // cbAssayMethod
            // 
            this.cbAssayMethod.FormattingEnabled = true;
            this.cbAssayMethod.Location = new System.Drawing.Point(119, 191);
            this.cbAssayMethod.Name = "cbAssayMethod";
            this.cbAssayMethod.Size = new System.Drawing.Size(200, 21);
            this.cbAssayMethod.TabIndex = 12;
            this.cbAssayMethod.SelectedIndexChanged += new System.EventHandler(this.cbAssayMethod_SelectedIndexChanged);
            this.cbAssayMethod.TextChanged += new System.EventHandler(this.cbAssayMethod_SelectedIndexChanged);
            // 
            // chkLog
            // 
            this.chkLog.AutoSize = true;
            this.chkLog.Location = new System.Drawing.Point(119, 219);
            this.chkLog.Margin = new System.Windows.Forms.Padding(0);
            this.chkLog.Name = "chkLog";
            this.chkLog.Size = new System.Drawing.Size(136, 17);
            this.chkLog.TabIndex = 13;
            this.chkLog.Text = "Logarithmic distribution";
            this.chkLog.UseVisualStyleBackColor = true;
            this.chkLog.CheckedChanged += new System.EventHandler(this.chkLog_CheckedChanged);
            // 
            // editRealDetectionLimit
            // 
            this.editRealDetectionLimit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.editRealDetectionLimit.ButtonImage = null;
            this.editRealDetectionLimit.DefaultValue = -1E+32D;
            this.editRealDetectionLimit.ErrorProviderBuddy = null;
            this.editRealDetectionLimit.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.editRealDetectionLimit.Location = new System.Drawing.Point(119, 90);
            this.editRealDetectionLimit.MaximumLength = 32767;
            this.editRealDetectionLimit.MaximumValue = -1E+32D;
            this.editRealDetectionLimit.MinimumValue = 0;
            this.editRealDetectionLimit.MinimumValueInclusive = false;
            this.editRealDetectionLimit.Name = "editRealDetectionLimit";
            this.editRealDetectionLimit.Required = false;
            this.editRealDetectionLimit.Size = new System.Drawing.Size(200, 21);
            this.editRealDetectionLimit.TabIndex = 4;
            this.editRealDetectionLimit.Units = "";
            this.editRealDetectionLimit.TextChanged += new System.EventHandler(this.editRealDetectionLimit_TextChanged);
            // 
            // editRealOutlierLimit
            // 
            this.editRealOutlierLimit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.editRealOutlierLimit.ButtonImage = null;
            this.editRealOutlierLimit.DefaultValue = -1E+32D;
            this.editRealOutlierLimit.ErrorProviderBuddy = null;
            this.editRealOutlierLimit.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.editRealOutlierLimit.Location = new System.Drawing.Point(119, 115);
            this.editRealOutlierLimit.MaximumLength = 32767;
            this.editRealOutlierLimit.MaximumValue = -1E+32D;
            this.editRealOutlierLimit.MinimumValue = 0D;
            this.editRealOutlierLimit.MinimumValueInclusive = false;
            this.editRealOutlierLimit.Name = "editRealOutlierLimit";
            this.editRealOutlierLimit.Required = false;
            this.editRealOutlierLimit.Size = new System.Drawing.Size(200, 21);
            this.editRealOutlierLimit.TabIndex = 6;
            this.editRealOutlierLimit.Units = "";
            this.editRealOutlierLimit.TextChanged += new System.EventHandler(this.editRealOutlierLimit_TextChanged);
            // 
            // editRealStandardMin
            // 
            this.editRealStandardMin.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.editRealStandardMin.ButtonImage = null;
            this.editRealStandardMin.DefaultValue = -1E+32D;
            this.editRealStandardMin.ErrorProviderBuddy = null;
            this.editRealStandardMin.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.editRealStandardMin.Location = new System.Drawing.Point(119, 140);
            this.editRealStandardMin.MaximumLength = 32767;
            this.editRealStandardMin.MaximumValue = -1E+32D;
            this.editRealStandardMin.MinimumValue = 0D;
            this.editRealStandardMin.MinimumValueInclusive = false;
            this.editRealStandardMin.Name = "editRealStandardMin";
            this.editRealStandardMin.Required = false;
            this.editRealStandardMin.Size = new System.Drawing.Size(200, 21);
            this.editRealStandardMin.TabIndex = 8;
            this.editRealStandardMin.Units = "";
            this.editRealStandardMin.TextChanged += new System.EventHandler(this.editRealStandardMin_TextChanged);
            // 
            // editRealStandardMax
            // 
            this.editRealStandardMax.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.editRealStandardMax.ButtonImage = null;
            this.editRealStandardMax.DefaultValue = -1E+32D;
            this.editRealStandardMax.ErrorProviderBuddy = null;
            this.editRealStandardMax.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.editRealStandardMax.Location = new System.Drawing.Point(119, 165);
            this.editRealStandardMax.MaximumLength = 32767;
            this.editRealStandardMax.MaximumValue = -1E+32D;
            this.editRealStandardMax.MinimumValue = 0D;
            this.editRealStandardMax.MinimumValueInclusive = false;
            this.editRealStandardMax.Name = "editRealStandardMax";
            this.editRealStandardMax.Required = false;
            this.editRealStandardMax.Size = new System.Drawing.Size(200, 21);
            this.editRealStandardMax.TabIndex = 10;
            this.editRealStandardMax.Units = "";
            this.editRealStandardMax.TextChanged += new System.EventHandler(this.editRealStandardMax_TextChanged);
            // 
            // AssayAttributeGUI
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(339, 358);
            this.Controls.Add(this.editRealStandardMax);
            this.Controls.Add(this.editRealStandardMin);
            this.Controls.Add(this.editRealOutlierLimit);
            this.Controls.Add(this.editRealDetectionLimit);
            this.Controls.Add(labelControl2);
            this.Controls.Add(labelControl4);
            this.Controls.Add(labelControl1);
            this.Controls.Add(labelControl3);
            this.Controls.Add(this.chkLog);
            this.Controls.Add(this.cbAssayMethod);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtUnit);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panelControl1);
            this.HelpTopicID = "geogxnet.gfa_assay_attributes";
            this.Name = "AssayAttributeGUI";
            this.ShowIcon = false;
            this.Text = "Edit Assay Field Attributes - Individually";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
