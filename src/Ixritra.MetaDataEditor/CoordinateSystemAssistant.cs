/*
 * Lets the user fill in a caller-owned projection object and area extent in one of three ways. The
 * first two buttons raise Extents_Retrieve with a flag telling the subscriber whether to read from
 * the data package or from a file, and the subscriber returns a projection and an extent. The
 * combo box lists regions read from an XML table under the application root; each region supplies
 * an extent and a GXF string directly. Every successful path writes into the objects given to the
 * constructor, then sets DialogResult to OK and closes, so the caller reads the result from those
 * same objects.
 */
using System;
using System.IO;
using System.Data;
using System.Xml;
using System.Windows.Forms;
using System.Globalization;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.MetaDataEditor
{
  //***********************************************
  // Form containing all sorts of different ways to search for projections
  //***********************************************
  internal class CoordinateSystemAssistant : Form
  {
    /// <summary>
    /// Both objects belong to the caller and are changed in place; the form never replaces these
    /// references, which is how results reach the caller.
    /// </summary>
    private IIPJ m_ipIPJ;
    private GS_D2AREA m_oArea;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button bRefreshFromDataPackage;
    private System.Windows.Forms.Button bCopyFromFile;
    private System.Windows.Forms.ComboBox cbAoiRegion;
    private System.Windows.Forms.Button bSetRegion;
    private System.Windows.Forms.ErrorProvider epError;

    // Creates a new instance of the CoordinateSystemAssistant
    public CoordinateSystemAssistant(IIPJ ipIPJ, GS_D2AREA oArea)
    {
      if (ipIPJ == null)
        throw new System.ArgumentNullException("ipIPJ");

      if (oArea == null )
        throw new System.ArgumentNullException("oArea");

      InitializeComponent();
      
      this.m_ipIPJ = ipIPJ;
      this.m_oArea = oArea;

      // When the file is missing the combo box stays empty, so the region button can only report
      // that no region is selected.
      string strTable = Path.Combine(MetadataEditorApplication.RootDir, @"csv\aoi_region.xml");
      this.cbAoiRegion.Items.Clear();
      if (File.Exists(strTable))
      {
        DataTable table = LoadTable(strTable);
        this.cbAoiRegion.DataSource = table;
        this.cbAoiRegion.DisplayMember = "name";
        this.cbAoiRegion.ValueMember = "name";
      }

      bRefreshFromDataPackage.Focus();
    }

    /// <summary>
    /// Builds one read-only string column for each attribute of the first record under the root's
    /// first child, then adds one row per record. Later records may only use attribute names found
    /// on the first record, because the row indexer needs an existing column. If there are no
    /// records, the table has no columns and no rows.
    /// </summary>
    private DataTable LoadTable(string strTable)
    {
      DataTable tblAnswers = null;

      XmlDocument xmlDoc = null;
      XmlNode nodeRoot = null;
      XmlNode nodeTable = null;

      bool bFirst = true;
      xmlDoc = new XmlDocument();

      xmlDoc.Load(strTable);
      nodeRoot = xmlDoc.DocumentElement;

      nodeTable = nodeRoot.ChildNodes[0];
      tblAnswers = new DataTable();
      foreach (XmlNode node in nodeTable.ChildNodes)
      {
        if (bFirst)
        {
          foreach (XmlAttribute attrib in node.Attributes)
          {
            DataColumn col = new DataColumn(attrib.Name, Type.GetType("System.String"));
            col.ReadOnly = true;
            tblAnswers.Columns.Add(col);
          }
          bFirst = false;
        }

        // Now build the rows
        DataRow row = tblAnswers.NewRow();
        foreach (XmlAttribute attrib in node.Attributes)
        {
          row[attrib.Name] = attrib.Value;
        }
        tblAnswers.Rows.Add(row);
      }

      return tblAnswers;
    }

    //***********************************************
    // EVENT : CLICK ON Refresh From Dataset
    //***********************************************
    private void bRefreshFromDataPackage_Click(object sender, EventArgs e)
    {
      ExtentsRetrieveArgs args = new ExtentsRetrieveArgs();
      args.IsDataPackage = true;
      
      OnExtentsRetrieve(args);
      // The form stays open and the caller's objects stay untouched unless the subscriber sets
      // RetCode to true.
      if (args.RetCode)
      {
        m_ipIPJ.sCopy(args.IPJ);
        m_oArea.dMaxX = args.Area.dMaxX;
        m_oArea.dMinX = args.Area.dMinX;
        m_oArea.dMaxY = args.Area.dMaxY;
        m_oArea.dMinY = args.Area.dMinY;

        this.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.Close();
      }
      // The arguments are disposed whether or not the values were accepted.
      args.Dispose();
    }

    //***********************************************
    // EVENT : CLICK ON COPY FROM FILE
    //***********************************************
    private void bCopyFromFile_Click(object sender, EventArgs e)
    {
      ExtentsRetrieveArgs args = new ExtentsRetrieveArgs();
      args.IsDataPackage = false;

      OnExtentsRetrieve(args);
      if (args.RetCode)
      {
        m_ipIPJ.sCopy(args.IPJ);
        m_oArea.dMaxX = args.Area.dMaxX;
        m_oArea.dMinX = args.Area.dMinX;
        m_oArea.dMaxY = args.Area.dMaxY;
        m_oArea.dMinY = args.Area.dMinY;

        this.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.Close();
      }
      args.Dispose();
    }

    //***********************************************
    // EVENT : CLICK ON COPY FROM AOI REGION
    //***********************************************
    private void bSetRegion_Click(object sender, EventArgs e)
    {
      this.epError.Clear();

      try
      {
        // SelectedIndex is -1 when the list is empty or nothing is chosen.
        if (this.cbAoiRegion.SelectedIndex >= 0)
        {
          DataRowView dataRow = this.cbAoiRegion.SelectedItem as DataRowView;
          // Columns are read by position, so their order follows the attribute order of the first
          // XML record. A parse failure is caught below and shown beside the combo box, but any
          // extent fields assigned before the failure keep their new values.
          m_oArea.dMinX = double.Parse(dataRow[1].ToString(), NumberStyles.Any, CultureInfo.InvariantCulture);
          m_oArea.dMinY = double.Parse(dataRow[2].ToString(), NumberStyles.Any, CultureInfo.InvariantCulture);
          m_oArea.dMaxX = double.Parse(dataRow[3].ToString(), NumberStyles.Any, CultureInfo.InvariantCulture);
          m_oArea.dMaxY = double.Parse(dataRow[4].ToString(), NumberStyles.Any, CultureInfo.InvariantCulture);

          string strValue = dataRow[5].ToString();
          m_ipIPJ.sSetGXF(strValue, string.Empty, string.Empty, string.Empty, string.Empty); 

          this.DialogResult = System.Windows.Forms.DialogResult.OK;
          this.Close();
        }
        else
          this.epError.SetError(this.cbAoiRegion, "Please select a region");
      }
      catch (Exception E)
      {
        this.epError.SetError(this.cbAoiRegion, E.Message);
      }
    }

    /// <summary>
    /// The form and the combo box both use this handler, so Enter runs the action of the focused
    /// control; the combo box counts as the region button.
    /// </summary>
    private void CoordinateSystemAssistant_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        if (bRefreshFromDataPackage.Focused)
          bRefreshFromDataPackage_Click(sender, new EventArgs());
        else if (bCopyFromFile.Focused)
          bCopyFromFile_Click(sender, new EventArgs());
        
        else if (bSetRegion.Focused ||
                  cbAoiRegion.Focused)
          bSetRegion_Click(sender, new EventArgs());  
      }
    }

    // Event on extents retrieve
    public event ExtentsHandler Extents_Retrieve;
    /// <summary>
    /// With no subscriber nothing runs, and the arguments keep their default values.
    /// </summary>
    protected virtual void OnExtentsRetrieve(ExtentsRetrieveArgs e)
    {
      if (Extents_Retrieve != null)
        this.Extents_Retrieve(this, e);
    }

    /// <summary>
    /// Disposing the container also disposes the ErrorProvider created with it.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.bRefreshFromDataPackage = new System.Windows.Forms.Button();
      this.bCopyFromFile = new System.Windows.Forms.Button();
      this.cbAoiRegion = new System.Windows.Forms.ComboBox();
      this.bSetRegion = new System.Windows.Forms.Button();
      this.epError = new System.Windows.Forms.ErrorProvider(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.epError)).BeginInit();
      this.SuspendLayout();
      // 
      // bRefreshFromDataPackage
      // 
      this.bRefreshFromDataPackage.Location = new System.Drawing.Point(17, 15);
      this.bRefreshFromDataPackage.Name = "bRefreshFromDataPackage";
      this.bRefreshFromDataPackage.Size = new System.Drawing.Size(271, 23);
      this.bRefreshFromDataPackage.TabIndex = 0;
      this.bRefreshFromDataPackage.Text = "Refresh from dataset";
      this.bRefreshFromDataPackage.UseVisualStyleBackColor = true;
      this.bRefreshFromDataPackage.Click += new System.EventHandler(this.bRefreshFromDataPackage_Click);
      // 
      // bCopyFromFile
      // 
      this.bCopyFromFile.Location = new System.Drawing.Point(17, 44);
      this.bCopyFromFile.Name = "bCopyFromFile";
      this.bCopyFromFile.Size = new System.Drawing.Size(271, 23);
      this.bCopyFromFile.TabIndex = 1;
      this.bCopyFromFile.Text = "Copy from a file...";
      this.bCopyFromFile.UseVisualStyleBackColor = true;
      this.bCopyFromFile.Click += new System.EventHandler(this.bCopyFromFile_Click);
      // 
      // cbAoiRegion
      // 
      this.cbAoiRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbAoiRegion.FormattingEnabled = true;
      this.cbAoiRegion.Location = new System.Drawing.Point(17, 73);
      this.cbAoiRegion.Name = "cbAoiRegion";
      this.cbAoiRegion.Size = new System.Drawing.Size(154, 21);
      this.cbAoiRegion.TabIndex = 2;
      this.cbAoiRegion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CoordinateSystemAssistant_KeyDown);
      // 
      // bSetRegion
      // 
      this.bSetRegion.Location = new System.Drawing.Point(177, 71);
      this.bSetRegion.Name = "bSetRegion";
      this.bSetRegion.Size = new System.Drawing.Size(111, 23);
      this.bSetRegion.TabIndex = 3;
      this.bSetRegion.Text = "Copy from region";
      this.bSetRegion.UseVisualStyleBackColor = true;
      this.bSetRegion.Click += new System.EventHandler(this.bSetRegion_Click);
      // 
      // epError
      // 
      this.epError.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
      this.epError.ContainerControl = this;
      // 
      // CoordinateSystemAssistant
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(309, 104);
      this.Controls.Add(this.bSetRegion);
      this.Controls.Add(this.cbAoiRegion);
      this.Controls.Add(this.bCopyFromFile);
      this.Controls.Add(this.bRefreshFromDataPackage);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "CoordinateSystemAssistant";
      this.Padding = new System.Windows.Forms.Padding(14, 12, 18, 7);
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Coordinate System Assistant";
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CoordinateSystemAssistant_KeyDown);
      ((System.ComponentModel.ISupportInitialize)(this.epError)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
