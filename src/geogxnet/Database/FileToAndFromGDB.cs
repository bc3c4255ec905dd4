/*
 * Copies text between a user-chosen file and the metadata of the current database, either its
 * internal META attribute or an XML user-metadata file stored next to it. Run initializes the
 * form, then either shows the dialog or, when not interactive, fills the controls from the INI
 * settings, and then calls Execute. Execute branches on the operation code chosen in the combo
 * box. It sets the shared fields hEDB, hDB, meta and userMetaFilePath, which the four put and
 * extract helpers read, so those helpers only work when called from Execute. Changing the
 * operation switches the file picker between opening an existing file and choosing a file to save.
 */
using Ixritra.Desktop.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Security;
using System.Xml;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.Database
{
  [Translation("core", "GX/Database")]
  public class FileToAndFromGDB : BaseForm
  {
    #region Constructors

    /// <summary>
    /// Default Constructor. DO NOT USE.
    /// </summary>
    public FileToAndFromGDB()
      : base()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Constructor to use.
    /// </summary>
    /// <param name="pGeo"></param>
    public FileToAndFromGDB(IntPtr pGeo)
      : base(pGeo)
    {
      // Builds the designer controls once the base form has the handle; the operation items are
      // added later in InitializeForm, not here.
      InitializeComponent();
    }
    #endregion

    #region Public Methods

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false. </param>
    protected override void Dispose(bool disposing)
    {
      // components is the designer container and is only released on an explicit dispose, not from
      // a finalizer.
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Initialize the form before it is displayed.
    /// </summary>
    protected override void InitializeForm()
    {
      // Translation is bracketed by Start/EndGrowFormDuringTranslation so the form can grow to fit
      // translated labels.
      this.StartGrowFormDuringTranslation();
      this.TranslateControls();

      base.InitializeForm();

      // Only the display texts are translated; the codes MI, MO, UI and UO stay fixed because
      // Execute and the selection handler test their letters.
      operationToPerform.AddItem(_("Input Meta"), "MI");
      operationToPerform.AddItem(_("Output Meta"), "MO");
      operationToPerform.AddItem(_("Input UserMeta"), "UI");
      operationToPerform.AddItem(_("Output UserMeta"), "UO");
      // Applies the stored OPERATION setting, which defaults to "UI", now that the combo has items
      // it can match.
      ini.RefreshControl(operationToPerform);

      this.EndGrowFormDuringTranslation();
    }

    /// <summary>
    /// Validate the Dialog
    /// </summary>
    /// <param name="strINIError">ref string</param>
    /// <param name="bUseErrorProvider">if true, use error provider.</param>
    /// <returns>true if its valid, otherwise false</returns>
    public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
    {
      bool bReturn = true;
      // Adds no checks of its own, so the result is whatever the base validation reports.
      if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
        bReturn = false;

      return bReturn;
    }

    #endregion

    #region Static Functions
    [CGXAttribute("")]
    public void Run()
    {
      // Starts as OK so a non-interactive run, which never shows the dialog, still goes on to
      // Execute.
      DialogResult dr = DialogResult.OK;
      try
      {
        this.InitializeForm();
        if (CSYS.iInteractive() == 0)
          ini.RefreshControls();
        else
        {
          dr = this.ShowDialog();
        }
      }
      catch (ApplicationException ex)
      {
        // An ApplicationException with an empty message counts as a cancel, so Execute is skipped;
        // a non-empty message aborts with that text.
        if (ex.Message.Length > 0)
          CSYS.Abort(ex.Message);
        else
          dr = DialogResult.Cancel;
      }
      catch (Exception ex)
      {
        CSYS.Abort(CreateGXFailureMessage(ex.Message));
      }

      if (dr == DialogResult.OK)
      {
        try
        {
          // Exceptions from Execute with an empty message are dropped without a report.
          this.Execute();
        }
        catch (Exception ex)
        {
          if (ex.Message.Length > 0)
            CSYS.Abort(ex.Message);
        }
      }
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Set by Execute and read by the put and extract helpers; they stay on the form between calls.
    /// </summary>
    private CEDB hEDB;
    private CDB hDB;
    private CMETA meta;
    /// <summary>
    /// Execute GDB Work now that the dialog data is filled in.
    /// </summary>
    private void Execute()
    {
      string strINIError = String.Empty;
      // Validates without the error provider, so a failure is reported through CSYS.Abort with the
      // collected message.
      if (!this.bValidateDialog(ref strINIError, false))
        CSYS.Abort(strINIError);

      try
      {
        hEDB = CEDB.Current();
        string operationType = operationToPerform.CurrentValue();
        Trace.WriteLine(String.Format(TranslateForm._n("File <> GDB opetation {0}"), operationType));
        // "MI" and "MO" go through the database's META object; "UI" and "UO" go through the XML
        // file named after the database.
        if (operationType[0] == 'M')
        {
          // The database stays locked while META is read and possibly written back; the finally
          // block releases it.
          hDB = hEDB.Lock();
          meta = CMETA.Create();
          hDB.GetMETA(meta);

          if (operationType.Equals("MI"))
            PutFileInGDBMeta();
          else
            ExtractFileFromGDBMeta();
        }
        else
        {
          userMetaFilePath = "";
          // The database name gets ".xml" appended, e.g. "survey.gdb" becomes "survey.gdb.xml".
          hEDB.IGetName(ref userMetaFilePath);
          userMetaFilePath = string.Format("{0}.xml", userMetaFilePath);
          // If that XML file does not exist, neither user-metadata operation runs and no error is
          // raised.
          if (File.Exists(userMetaFilePath))
          {
            if (operationType.Equals("UI"))
              PutFileInGDBUserMeta();
            else
              ExtractFileFromGDBUserMeta();
          }
        }
      }
      finally
      {
        // hDB is only assigned on the META path, so UnLock runs only after a Lock.
        if (hDB != null)
          hEDB.UnLock();

        if (meta != null)
          meta.Dispose();
      }
    }

    string userMetaFilePath = String.Empty;

    /// <summary>
    /// Writes the text of the def:description element to the chosen file.
    /// </summary>
    private void ExtractFileFromGDBUserMeta()
    {
      // The output file is created or truncated before the XML is read, so it ends up empty when
      // the element is missing.
      using (StreamWriter sw = new StreamWriter(textFile.CurrentValue()))
      {
        XmlTextReader rdr = new XmlTextReader(userMetaFilePath);
        // With no resolver, loading does not fetch any external resource the document refers to.
        rdr.XmlResolver = null;
        XmlDocument doc = new XmlDocument();
        doc.Load(rdr);
        rdr.Close();

        // The prefixes bound here are the ones the XPath expressions below use; a different prefix
        // in the query would find nothing.
        XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
        nsmgr.AddNamespace(TranslateForm._n("gmd"), TranslateForm._n("http://www.isotc211.org/2005/gmd"));
        nsmgr.AddNamespace(TranslateForm._n("def"), TranslateForm._n("http://www.vendor.example/schema/geo"));
        nsmgr.AddNamespace(TranslateForm._n("gco"), TranslateForm._n("http://www.isotc211.org/2005/gco"));

        XmlElement root = doc.DocumentElement;
        XmlNode node = root.SelectSingleNode(TranslateForm._n("/gmd:MD_Metadata/def:ixritra/def:dataset/def:description"), nsmgr);
        if (node != null)
        {
          sw.Write(node.InnerText);
        }

        sw.Close();
      }
    }

    /// <summary>
    /// Writes the chosen file's text into the user-metadata XML, both as the description and as the
    /// abstract's CharacterString, then saves the XML in place.
    /// </summary>
    private void PutFileInGDBUserMeta()
    {
      using (StreamReader sr = new StreamReader(textFile.CurrentValue()))
      {
        // The text is kept as read because InnerText escapes it on write; it is escaped only
        // where it is written through InnerXml.
        string destMetaXml = sr.ReadToEnd();

        XmlTextReader rdr = new XmlTextReader(userMetaFilePath);
        rdr.XmlResolver = null;
        XmlDocument doc = new XmlDocument();
        doc.Load(rdr);
        rdr.Close();

        XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
        nsmgr.AddNamespace(TranslateForm._n("gmd"), TranslateForm._n("http://www.isotc211.org/2005/gmd"));
        nsmgr.AddNamespace(TranslateForm._n("def"), TranslateForm._n("http://www.vendor.example/schema/geo"));
        nsmgr.AddNamespace(TranslateForm._n("gco"), TranslateForm._n("http://www.isotc211.org/2005/gco"));

        XmlElement root = doc.DocumentElement;

        // geo/description
        XmlNode node = root.SelectSingleNode("/gmd:MD_Metadata/def:ixritra/def:dataset/def:description", nsmgr);
        // When the description already exists its text is replaced, and the abstract is only
        // updated if it exists too.
        if (node != null)
        {
          node.InnerText = destMetaXml;

          // Also, gmd/identificationInfo/gmd:MD_DataIdentification/gmd:abstract
          XmlNode node1 = root.SelectSingleNode("/gmd:MD_Metadata/gmd:identificationInfo/gmd:MD_DataIdentification/gmd:abstract", nsmgr);
          if (node1 != null)
            node1.InnerXml = String.Format("<gco:CharacterString>{0}</gco:CharacterString>", SecurityElement.Escape(destMetaXml));
        }
        else
        {
          // When there is no description, one is appended under dataset, and a new gmd:abstract
          // with a CharacterString is appended under MD_DataIdentification; each is added only if
          // its parent is found.
          XmlNode geoXmlNode = root.SelectSingleNode("/gmd:MD_Metadata/def:ixritra/def:dataset", nsmgr);
          if (geoXmlNode != null)
          {
            node = doc.CreateElement(TranslateForm._n("description"), "http://www.vendor.example/schema/geo");
            node.InnerText = destMetaXml;
            geoXmlNode.AppendChild(node);
          }

          XmlNode gmdXmlNode = root.SelectSingleNode("/gmd:MD_Metadata/gmd:identificationInfo/gmd:MD_DataIdentification", nsmgr);
          if (gmdXmlNode != null)
          {
            XmlElement gmdAbstractElement = doc.CreateElement(TranslateForm._n("gmd:abstract"), TranslateForm._n("http://www.isotc211.org/2005/gmd"));
            XmlElement gmdAbstractCharString = doc.CreateElement(TranslateForm._n("gco:CharacterString"), TranslateForm._n("http://www.isotc211.org/2005/gco"));
            gmdAbstractCharString.InnerText = destMetaXml;
            gmdAbstractElement.AppendChild(gmdAbstractCharString);
            gmdXmlNode.AppendChild(gmdAbstractElement);
          }
        }

        // Saving overwrites the sidecar file that was loaded.
        doc.Save(userMetaFilePath);

        sr.Close();
      }
    }

    private void ExtractFileFromGDBMeta()
    {
      using (StreamWriter sw = new StreamWriter(textFile.CurrentValue()))
      {
        // Looks up the class and attribute by name and writes the attribute's string to the output
        // file unchanged.
        int class_id = meta.ResolveUMN("CLASS:/Ixritra/Data");
        int attrib_id = meta.ResolveUMN("ATTRIB:/Ixritra/Data/Description");
        string str = "";
        meta.IGetAttribString(class_id, attrib_id, ref str);
        sw.Write(str);
        sw.Close();
      }
    }

    private void PutFileInGDBMeta()
    {
      using (StreamReader sr = new StreamReader(textFile.CurrentValue()))
      {
        string destMetaXml = sr.ReadToEnd();
        int class_id = meta.ResolveUMN("CLASS:/Ixritra/Data");
        int attrib_id = meta.ResolveUMN("ATTRIB:/Ixritra/Data/Description");
        // The attribute is created only when it has no value yet, before the string is set on it.
        bool hasValue = meta.iHasValue(class_id, attrib_id) == 1 ? true : false;
        if (!hasValue)
        {
          meta.CreateAttrib(TranslateForm._n("ATTRIB:/Ixritra/Data/Description"), -101, -212);
        }
        meta.SetAttribString(class_id, attrib_id, destMetaXml);
        // Writing META back stores the change in the locked database; without it only the
        // in-memory META object holds the new text.
        hDB.SetMETA(meta);
        sr.Close();
      }
    }

    private void m_btnOK_Click(object sender, EventArgs e)
    {
      try
      {
        // Validate the input and keep the dialog open if any violations are found.
        if (!this.bValidateDialog())
        {
          // The OK button carries DialogResult.OK, so resetting to None here keeps the dialog open
          // after a failed validation.
          this.DialogResult = DialogResult.None;
          return;
        }

        // Make the command line match the dialog using the INI component.
        this.ini.SyncDiskToMatchCurrentControls();
      }
      catch (Exception ex)
      {
        // Shows the error, clears the pending GX error with iClearErrAP, and keeps the dialog
        // open.
        if (ex.Message.Length > 0)
          MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        CSYS.iClearErrAP();
        this.DialogResult = DialogResult.None;
      }
    }

    private void operationToPerform_SelectedValueChanged(object sender, EventArgs e)
    {
      // Codes containing "I" (MI, UI) read from the file, so it must exist and be opened; MO and
      // UO write to it, so it is a writable save target.
      if (operationToPerform.CurrentValue().Contains("I"))
      {
        textFile.FileMustExist = GX.Controls.FileMustExistEnum.True;
        textFile.FileOpenSave = GX.Controls.FileOpenSaveEnum.Open;
        textFile.FileMustBeWriteable = GX.Controls.FileMustBeWriteableEnum.False;
      }
      else
      {
        textFile.FileMustExist = GX.Controls.FileMustExistEnum.False;
        textFile.FileOpenSave = GX.Controls.FileOpenSaveEnum.Save;
        textFile.FileMustBeWriteable = GX.Controls.FileMustBeWriteableEnum.True;
      }
    }

    #endregion

    #region Private Helpers Not to be Translated

    /// <summary>
    /// The buffer size to use for reading and writing.
    /// </summary>
    private const int MAX_BUF_SIZE = 1024;

    #endregion


    //
    // Control declarations
    //
    private IContainer components;
    #region Private Class Data and Contructor for Windows Designer Form

    private GX.Controls.PanelControl m_panelButtons;
    private GX.Controls.ButtonControl m_btnOK;
    private GX.Controls.ButtonControl m_btnCancel;
    private GX.Controls.LabelControl labelControl2;
    private GX.Controls.FileEditControl textFile;
    private GX.Controls.LabelControl labelControl3;
    private GX.Controls.INI ini;
    private GX.Controls.ComboBoxControl operationToPerform;

    /// <summary>
    /// Initializes all controls and the form itself
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ixritra.GX.Database.FileToAndFromGDB));
      GX.Controls.StringParameter stringParameter1 = new GX.Controls.StringParameter();
      GX.Controls.StringParameter stringParameter2 = new GX.Controls.StringParameter();
      this.operationToPerform = new GX.Controls.ComboBoxControl();
      this.textFile = new GX.Controls.FileEditControl();
      this.m_panelButtons = new GX.Controls.PanelControl();
      this.m_btnOK = new GX.Controls.ButtonControl();
      this.m_btnCancel = new GX.Controls.ButtonControl();
      this.labelControl2 = new GX.Controls.LabelControl();
      this.labelControl3 = new GX.Controls.LabelControl();
      this.ini = new GX.Controls.INI(this.components);
      this.m_panelButtons.SuspendLayout();
      this.SuspendLayout();
      // 
      // operationToPerform
      // 
      resources.ApplyResources(this.operationToPerform, "operationToPerform");
      this.operationToPerform.DataSource = null;
      this.operationToPerform.DefaultValue = "";
      this.operationToPerform.ErrorProviderBuddy = null;
      this.operationToPerform.Force = true;
      this.operationToPerform.GrowthAnchorFamilyBehaviour = GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.None;
      this.operationToPerform.Name = "operationToPerform";
      this.operationToPerform.NameOrAlias = GX.Controls.ListItemEnum.Alias;
      this.operationToPerform.Required = true;
      this.operationToPerform.SelectedValueChanged += new System.EventHandler(this.operationToPerform_SelectedValueChanged);
      // 
      // textFile
      // 
      resources.ApplyResources(this.textFile, "textFile");
      this.textFile.ErrorProviderBuddy = null;
      this.textFile.FileMustExist = GX.Controls.FileMustExistEnum.False;
      this.textFile.Filters = new GX.Controls.Helpers.FileFilters[] {
        GX.Controls.Helpers.FileFilters.AllFilesFilter};
      this.textFile.GrowthAnchorFamilyBehaviour = GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.None;
      this.textFile.Name = "textFile";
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
      this.m_btnOK.MaximumSize = new System.Drawing.Size(1000, 23);
      this.m_btnOK.MinimumSize = new System.Drawing.Size(20, 23);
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
      this.m_btnCancel.MaximumSize = new System.Drawing.Size(1000, 23);
      this.m_btnCancel.MinimumSize = new System.Drawing.Size(20, 23);
      this.m_btnCancel.Name = "m_btnCancel";
      this.m_btnCancel.RealMaximumSize = new System.Drawing.Size(1000, 23);
      this.m_btnCancel.RealMinimumSize = new System.Drawing.Size(20, 23);
      this.m_btnCancel.UseVisualStyleBackColor = true;
      // 
      // labelControl2
      // 
      this.labelControl2.BuddyControl = this.textFile;
      resources.ApplyResources(this.labelControl2, "labelControl2");
      this.labelControl2.Name = "labelControl2";
      // 
      // labelControl3
      // 
      this.labelControl3.BuddyControl = this.operationToPerform;
      resources.ApplyResources(this.labelControl3, "labelControl3");
      this.labelControl3.Name = "labelControl3";
      // 
      // ini
      // 
      this.ini.ContainerControl = this;
      this.ini.GroupName = "GDBFILEPUTANDGET";
      this.ini.GSColorParameters = new GX.Controls.GSColorParameter[0];
      this.ini.IntParameters = new GX.Controls.IntParameter[0];
      this.ini.RealParameters = new GX.Controls.RealParameter[0];
      stringParameter1.BuddyControl = this.operationToPerform;
      stringParameter1.DefaultValue = "UI";
      stringParameter1.HelpDescription = "(none)";
      stringParameter1.Name = "OPERATION";
      stringParameter2.BuddyControl = this.textFile;
      stringParameter2.DefaultValue = "";
      stringParameter2.HelpDescription = "(none)";
      stringParameter2.Name = "TEXTFILE";
      this.ini.StringParameters = new GX.Controls.StringParameter[] {
        stringParameter1,
        stringParameter2};
      // 
      // FileToAndFromGDB
      // 
      this.AcceptButton = this.m_btnOK;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.m_btnCancel;
      this.Controls.Add(this.operationToPerform);
      this.Controls.Add(this.labelControl3);
      this.Controls.Add(this.textFile);
      this.Controls.Add(this.labelControl2);
      this.Controls.Add(this.m_panelButtons);
      this.Name = "FileToAndFromGDB";
      this.m_panelButtons.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
