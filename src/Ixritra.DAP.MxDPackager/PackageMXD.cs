/*
 * Builds a zipped LYR package from the map document or layer file selected in ArcCatalog. The
 * command is available when the Catalog selection is an IGxMap or IGxLayer, and it opens the form
 * constructor that matches the selection. Each constructor records the source path, proposes a
 * destination name and fills the data frame list. On Create, the form checks its input, makes the
 * destination end in ".lyr.zip" and asks before overwriting. It then runs MXDPackager.exe from the
 * assembly's folder with a PACKAGE command line and reports by the tool's exit code.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ESRI.ArcGIS.CatalogUI;
using ESRI.ArcGIS.Catalog;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.Carto;
using System.Diagnostics;
using System.IO;

namespace Ixritra.DAP.MxDPackager
{
    /// <summary>
    /// Modal dialog that gathers the packaging options and starts the external packager;
    /// m_strSrcFile must be set by one of the two constructors before Create is clicked.
    /// </summary>
    public class PackageMXD : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox tbDatasetName;
        private System.Windows.Forms.Label lDatasetName;
        private System.Windows.Forms.Label lDataframe;
        private System.Windows.Forms.ComboBox cbDataframe;
        private System.Windows.Forms.CheckBox cbExposeLayers;
        private System.Windows.Forms.Button bPublish;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.CheckBox cbClipToDataframe;
        private System.Windows.Forms.ErrorProvider epError;
        private System.Windows.Forms.Button bBrowse;
        private System.Windows.Forms.CheckBox cbDownloadRemoteLayers;

        /// <summary>
        /// Full path of the selected .mxd or .lyr file, passed unchanged (after escaping) as the
        /// packager's source argument.
        /// </summary>
        private string m_strSrcFile = string.Empty;

        /// <summary>
        /// Map-document constructor: gxMap is used both as an IGxFile for its path and as an
        /// IGxMapPageLayout for its frames. For example, C:\maps\city.mxd proposes
        /// C:\maps\city.lyr.zip.
        /// </summary>
        public PackageMXD(IGxMap gxMap)
        {
            if (null == gxMap)
            {
                throw new ArgumentNullException("gxMap");
            }

            InitializeComponent();

            IGxFile gxMxd = gxMap as IGxFile;
            this.m_strSrcFile = gxMxd.Path;
            string strMxd = System.IO.Path.GetDirectoryName(gxMxd.Path);

            this.tbDatasetName.Text = System.IO.Path.Combine(strMxd,
                Path.GetFileNameWithoutExtension(gxMxd.Path) + ".lyr.zip");

            IGxMapPageLayout pl = gxMap as IGxMapPageLayout;
            IGraphicsContainer gc = pl.PageLayout as IGraphicsContainer;
            // Reset puts the enumeration at the first element; Next returns null after the last,
            // which ends the loop.
            gc.Reset();
            IElement pEle = gc.Next();
            while (null != pEle)
            {
                // Only map frames are listed, in page-layout order; text, legends and other
                // graphics are skipped.
                if (pEle is IMapFrame)
                {
                    IMapFrame mf = pEle as IMapFrame;
                    this.cbDataframe.Items.Add(mf.Map.Name);
                }
                pEle = gc.Next();
            }
            // With no map frames the selection stays at -1, so Create later flags "Missing
            // dataframe".
            if (this.cbDataframe.Items.Count > 0)
            {
                this.cbDataframe.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Layer-file constructor: the destination is the layer path plus ".zip", so
        /// C:\data\roads.lyr becomes C:\data\roads.lyr.zip. The single entry "Map" is preselected
        /// and locked because a layer file has no data frames to choose from.
        /// </summary>
        public PackageMXD(IGxLayer gxLayer)
        {
            if (null == gxLayer)
            {
                throw new ArgumentNullException("gxLayer");
            }

            InitializeComponent();

            IGxFile gxFile = gxLayer as IGxFile;
            this.m_strSrcFile = gxFile.Path;
            this.tbDatasetName.Text = gxFile.Path + ".zip";

            this.cbDataframe.Items.Add("Map");
            this.cbDataframe.Enabled = false;
            if (this.cbDataframe.Items.Count > 0)
            {
                this.cbDataframe.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Cancelling the dialog leaves the text box unchanged. A chosen name is normalized by the
        /// same rule Create uses: "out.zip" gives "out", which becomes "out.lyr.zip", while
        /// "out.lyr.zip" gives "out.lyr" and gains only ".zip".
        /// </summary>
        private void bBrowse_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.AddExtension = true;
            saveFileDialog.DefaultExt = ".zip";
            saveFileDialog.FileName = this.tbDatasetName.Text;
            saveFileDialog.Filter = "Zip|.zip";
            saveFileDialog.Title = "Specify destination data package file";
            if (DialogResult.OK == saveFileDialog.ShowDialog())
            {
                string strDirectory = Path.GetDirectoryName(saveFileDialog.FileName);
                string strName = Path.GetFileNameWithoutExtension(saveFileDialog.FileName);
                if (strName.ToLower().EndsWith(".lyr"))
                {
                    strName += ".zip";
                }
                else
                {
                    strName += ".lyr.zip";
                }
                this.tbDatasetName.Text = Path.Combine(strDirectory, strName);
            }
        }

        /// <summary>
        /// Escapes a value for Windows command-line parsing when it is wrapped in double quotes.
        /// Each quote gets a backslash and any backslashes before it are doubled. Trailing
        /// backslashes are also doubled so they do not escape the closing quote: a"b becomes a\"b,
        /// and C:\dir\ becomes C:\dir\\. Null or empty input is returned unchanged.
        /// </summary>
        private static string EscapeArgument(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            // Pattern: a run of backslashes followed by a quote becomes that run twice plus \", so
            // x\"y becomes x\\\"y.
            string escaped = Regex.Replace(value, @"(\\*)""", @"$1$1\""");
            return Regex.Replace(escaped, @"(\\+)$", "$1$1");
        }

        private void bPublish_Click(object sender, System.EventArgs e)
        {
            bool bResult = true;
            // Both checks run before returning so every problem is flagged at once; earlier error
            // icons are cleared first.
            this.epError.Clear();
            if (string.IsNullOrEmpty(this.tbDatasetName.Text))
            {
                this.epError.SetError(this.bBrowse, "Missing destination data package");
                bResult = false;
            }
            if (this.cbDataframe.SelectedIndex < 0)
            {
                this.epError.SetError(this.cbDataframe, "Missing dataframe");
                bResult = false;
            }
            if (!bResult)
            {
                return;
            }

            // The text box can be edited directly, so the ".lyr.zip" normalization is repeated
            // here on whatever was typed.
            string strDirectory = Path.GetDirectoryName(this.tbDatasetName.Text);
            string strName = Path.GetFileNameWithoutExtension(this.tbDatasetName.Text);
            if (strName.ToLower().EndsWith(".lyr"))
            {
                strName += ".zip";
            }
            else
            {
                strName += ".lyr.zip";
            }
            strName = Path.Combine(strDirectory, strName);
            // The overwrite prompt uses the normalized name. Answering No aborts; Yes continues
            // without deleting the file here.
            if (File.Exists(strName) &&
                DialogResult.No == MessageBox.Show(this, String.Format("The data package \"{0}\" already exists. Do you wish to overwrite it?", strName),
                "Data Package Exists", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                bResult = false;
            }

            if (!bResult)
            {
                return;
            }

            // The cursor is restored in finally, even if starting or reading the process throws,
            // though the exception itself still propagates.
            Cursor cBackup = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                System.Diagnostics.Process p = new System.Diagnostics.Process();
                // Argument order: PACKAGE, source path, data frame name, destination, then three
                // booleans formatted as True/False. These are clip, expose layers, and the
                // negation of the download checkbox, so leaving "Download remote datasets"
                // unchecked sends True.
                p.StartInfo.Arguments = String.Format("PACKAGE \"{0}\" \"{1}\" \"{2}\" {3} {4} {5}",
                    EscapeArgument(this.m_strSrcFile), EscapeArgument(this.cbDataframe.SelectedItem.ToString()), EscapeArgument(strName),
                    this.cbClipToDataframe.Checked, this.cbExposeLayers.Checked, !this.cbDownloadRemoteLayers.Checked);
                // The packager executable is expected in the same directory as this assembly.
                p.StartInfo.FileName = System.IO.Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location),
                    "MXDPackager.exe");
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.UseShellExecute = false;
                p.Start();
                // Standard output is read to the end before WaitForExit so a child that fills the
                // pipe cannot block both processes; standard error is not captured.
                string strOutput = p.StandardOutput.ReadToEnd();
                p.WaitForExit();

                // On a nonzero exit code the captured output is shown and the dialog stays open
                // for another attempt. Exit code zero sets DialogResult to OK and closes the form.
                if (0 != p.ExitCode)
                {
                    MessageBox.Show(this,
                        "The following errors occurred while attempting to create your LYR package:\n" + strOutput,
                    "Unable to create LYR package", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(this, String.Format("The LYR package {0} has been created successfully.", strName),
                        "LYR package created", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
            }
            finally
            {
                Cursor.Current = cBackup;
            }
        }

        /// <summary>
        /// components owns the ErrorProvider created in InitializeComponent, so it is disposed here
        /// with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls and wires only the Create and browse clicks. AcceptButton makes
        /// Enter trigger Create, and Escape closes through bCancel's Cancel DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbDatasetName = new System.Windows.Forms.TextBox();
            this.lDatasetName = new System.Windows.Forms.Label();
            this.lDataframe = new System.Windows.Forms.Label();
            this.cbDataframe = new System.Windows.Forms.ComboBox();
            this.cbExposeLayers = new System.Windows.Forms.CheckBox();
            this.bPublish = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.cbClipToDataframe = new System.Windows.Forms.CheckBox();
            this.epError = new System.Windows.Forms.ErrorProvider(this.components);
            this.bBrowse = new System.Windows.Forms.Button();
            this.cbDownloadRemoteLayers = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.epError)).BeginInit();
            this.SuspendLayout();
            // 
            // tbDatasetName
            // 
            this.tbDatasetName.Location = new System.Drawing.Point(99, 15);
            this.tbDatasetName.Name = "tbDatasetName";
            this.tbDatasetName.Size = new System.Drawing.Size(206, 20);
            this.tbDatasetName.TabIndex = 0;
            // 
            // lDatasetName
            // 
            this.lDatasetName.AutoSize = true;
            this.lDatasetName.Location = new System.Drawing.Point(17, 18);
            this.lDatasetName.Name = "lDatasetName";
            this.lDatasetName.Size = new System.Drawing.Size(76, 13);
            this.lDatasetName.TabIndex = 1;
            this.lDatasetName.Text = "LYR package:";
            // 
            // lDataframe
            // 
            this.lDataframe.AutoSize = true;
            this.lDataframe.Location = new System.Drawing.Point(17, 44);
            this.lDataframe.Name = "lDataframe";
            this.lDataframe.Size = new System.Drawing.Size(62, 13);
            this.lDataframe.TabIndex = 2;
            this.lDataframe.Text = "Data frame:";
            // 
            // cbDataframe
            // 
            this.cbDataframe.FormattingEnabled = true;
            this.cbDataframe.Location = new System.Drawing.Point(99, 41);
            this.cbDataframe.Name = "cbDataframe";
            this.cbDataframe.Size = new System.Drawing.Size(237, 21);
            this.cbDataframe.TabIndex = 3;
            // 
            // cbExposeLayers
            // 
            this.cbExposeLayers.AutoSize = true;
            this.cbExposeLayers.Location = new System.Drawing.Point(99, 68);
            this.cbExposeLayers.Name = "cbExposeLayers";
            this.cbExposeLayers.Size = new System.Drawing.Size(91, 17);
            this.cbExposeLayers.TabIndex = 4;
            this.cbExposeLayers.Text = "Expose layers";
            this.cbExposeLayers.UseVisualStyleBackColor = true;
            // 
            // bPublish
            // 
            this.bPublish.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bPublish.Location = new System.Drawing.Point(180, 137);
            this.bPublish.Name = "bPublish";
            this.bPublish.Size = new System.Drawing.Size(75, 23);
            this.bPublish.TabIndex = 8;
            this.bPublish.Text = "&Create";
            this.bPublish.UseVisualStyleBackColor = true;
            this.bPublish.Click += new System.EventHandler(this.bPublish_Click);
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bCancel.Location = new System.Drawing.Point(261, 137);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 9;
            this.bCancel.Text = "&Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // cbClipToDataframe
            // 
            this.cbClipToDataframe.AutoSize = true;
            this.cbClipToDataframe.Location = new System.Drawing.Point(99, 91);
            this.cbClipToDataframe.Name = "cbClipToDataframe";
            this.cbClipToDataframe.Size = new System.Drawing.Size(108, 17);
            this.cbClipToDataframe.TabIndex = 11;
            this.cbClipToDataframe.Text = "Clip to data frame";
            this.cbClipToDataframe.UseVisualStyleBackColor = true;
            // 
            // epError
            // 
            this.epError.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.epError.ContainerControl = this;
            // 
            // bBrowse
            // 
            this.bBrowse.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bBrowse.Location = new System.Drawing.Point(311, 15);
            this.bBrowse.Name = "bBrowse";
            this.bBrowse.Size = new System.Drawing.Size(21, 21);
            this.bBrowse.TabIndex = 12;
            this.bBrowse.Text = "...";
            this.bBrowse.UseVisualStyleBackColor = true;
            this.bBrowse.Click += new System.EventHandler(this.bBrowse_Click);
            // 
            // cbDownloadRemoteLayers
            // 
            this.cbDownloadRemoteLayers.AutoSize = true;
            this.cbDownloadRemoteLayers.Location = new System.Drawing.Point(99, 114);
            this.cbDownloadRemoteLayers.Name = "cbDownloadRemoteLayers";
            this.cbDownloadRemoteLayers.Size = new System.Drawing.Size(152, 17);
            this.cbDownloadRemoteLayers.TabIndex = 13;
            this.cbDownloadRemoteLayers.Text = "Download remote datasets";
            this.cbDownloadRemoteLayers.UseVisualStyleBackColor = true;
            // 
            // PackageMXD
            // 
            this.AcceptButton = this.bPublish;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(357, 170);
            this.Controls.Add(this.cbDownloadRemoteLayers);
            this.Controls.Add(this.bBrowse);
            this.Controls.Add(this.cbClipToDataframe);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bPublish);
            this.Controls.Add(this.cbExposeLayers);
            this.Controls.Add(this.cbDataframe);
            this.Controls.Add(this.lDataframe);
            this.Controls.Add(this.lDatasetName);
            this.Controls.Add(this.tbDatasetName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PackageMXD";
            this.Padding = new System.Windows.Forms.Padding(14, 12, 18, 7);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create LYR Package for DAP";
            ((System.ComponentModel.ISupportInitialize)(this.epError)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// COM-visible ArcGIS command; its fixed GUID is the CLSID under which it is registered in the
    /// Catalog command categories.
    /// </summary>
    [Guid("f3ca80d3-8241-4566-8e93-117a4a8d21c4")]
    [ProgId("mxdpackager.PackageMXD")]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class PackageMXDCommand : ESRI.ArcGIS.ADF.BaseClasses.BaseCommand
    {
        //
        // The ArcGIS applications (eg. ArcMap, ArcScene, etc..) require this TBC to be registered in the
        // appropriate ArcGIS Component categories so they can properly instantiate and call its methods and properties.
        // The following functions are automatically called when the assembly is (un)registered for COM.
        // This is done using regasm either automatically using VS settings or by a post build event using regasm.exe
        // Regasm: \WINDOWS\Microsoft.NET\Framework\v<versionnumber>\regasm.exe [assembly.dll] /codebase
        //
        #region COM Registration Function(s)

        [ComVisible(false)]
        [ComRegisterFunction]
        static void RegisterFunction(Type registerType)
        {
            // Required for ArcGIS Component Category Registrar support
            ArcGISCategoryRegistration(registerType);
        }

        [ComVisible(false)]
        [ComUnregisterFunction]
        static void UnregisterFunction(Type registerType)
        {
            // Required for ArcGIS Component Category Registrar support
            ArcGISCategoryUnregistration(registerType);
        }

        private static void ArcGISCategoryRegistration(Type registerType)
        {
            // The doubled braces are literal braces in String.Format, giving
            // HKEY_CLASSES_ROOT\CLSID\{f3ca80d3-...}. The key is added to the general Gx commands
            // and to the Catalog map and layer context menus.
            string regKey = string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID);
            GxCommands.Register(regKey);
            GxMapContextMenuCommands.Register(regKey);
            GxLayerContextMenuCommands.Register(regKey);
        }
        private static void ArcGISCategoryUnregistration(Type registerType)
        {
            string regKey = string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID);
            GxCommands.Unregister(regKey);
            GxMapContextMenuCommands.Unregister(regKey);
            GxLayerContextMenuCommands.Unregister(regKey);
        }

        #endregion

        /// <summary>
        /// Set from the hook in OnCreate; Enabled and OnClick cast it to IGxApplication to read the
        /// current Catalog selection.
        /// </summary>
        private IApplication m_application;

        public PackageMXDCommand()
        {
            m_category = "Ixritra DAP";
            m_caption = "Create LYR Package for DAP...";
            m_message = "Create LYR Package for DAP";
            m_toolTip = "Create LYR Package for DAP";
            m_name = "Ixritra_DAP_LYRPackager";
        }

        /// <summary>
        /// Re-evaluated on each query, so the command follows the selection. The IGxApplication
        /// cast is reached only after base.Enabled, which OnCreate drives through m_enabled.
        /// </summary>
        public override bool Enabled
        {
            get
            {
                if (base.Enabled)
                {
                    IGxApplication gx = m_application as IGxApplication;
                    return (gx.SelectedObject is IGxMap) || (gx.SelectedObject is IGxLayer);
                }
                return false;
            }
        }

        /// <summary>
        /// A null hook returns early and leaves m_application unset; any non-Catalog hook keeps the
        /// command disabled.
        /// </summary>
        public override void OnCreate(object hook)
        {
            if (hook == null)
            {
                return;
            }
            m_application = hook as IApplication;

            if (hook is ESRI.ArcGIS.CatalogUI.IGxApplication)
            {
                m_enabled = true;
            }
            else
            {
                m_enabled = false;
            }
        }

        /// <summary>
        /// A map selection is checked first, then a layer. The dialog is modal and its result is
        /// not inspected here.
        /// </summary>
        public override void OnClick()
        {
            IGxApplication gx = m_application as IGxApplication;

            IGxMap gxMap = gx.SelectedObject as IGxMap;
            IGxLayer gxLayer = gx.SelectedObject as IGxLayer;
            if (null != gxMap)
            {
                PackageMXD puw = new PackageMXD(gxMap);
                puw.ShowDialog();
            }
            else if (null != gxLayer)
            {
                PackageMXD puw = new PackageMXD(gxLayer);
                puw.ShowDialog();
            }
        }
    }
}
