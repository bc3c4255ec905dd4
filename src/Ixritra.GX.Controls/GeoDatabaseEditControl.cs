/*
 * Provides a text box and browse button for choosing a geodatabase location, plus an error
 * provider that can place its icon on a partner control. The full path is kept in the text box's
 * Tag, while its Text shows only the name that
 * BrowseGeoDatabase.GeodatabaseNameFromGeodatabaseLocation derives from that path. The
 * GeodatabaseLocation setter and the TextChanged handler keep Tag and Text in step, and share
 * m_bInternalUpdate so neither triggers the other in a loop. Browse seeds a BrowseGeoDatabase
 * dialog with the current options and writes an accepted choice back through the setter.
 * Validation checks the stored path against the disk, depending on Required and
 * AllowGeodatabaseCreation.
 */
namespace Ixritra.GX.Controls
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.IO;
	using System.Globalization;

	using Ixritra.GX.Controls.Helpers;
		
	[ToolboxItem(true)]
	[TranslationAttribute ("core", "GX/Controls")]
	[ToolboxBitmap (typeof (GeoDatabaseEditControl), "GeoDatabaseEditControl.bmp")]
	[Designer(typeof(Ixritra.GX.Controls.Design.DesignContainerControlDesigner))]
	public class GeoDatabaseEditControl : BaseControl, IRequiredControl, IDesignContainerControl, IStringControl, IIniParameterControl
	{
        #region Private Fields
        private String m_strTitle = String.Empty;
        private String currentGeoDBString = String.Empty;
        private bool m_bRequired = true;
        private bool m_bAllowGeodatabaseCreation = false;
        private bool m_bOnlyFileGeodatabase = false;
        /// <summary>
        /// True while the setter writes Text or while TextChanged writes the location, so each
        /// skips the other's update instead of recursing.
        /// </summary>
        private bool m_bInternalUpdate = false;
		#endregion Private Fields

		/// <summary>
		/// Constructor
		/// </summary>		
		public GeoDatabaseEditControl()
		{	
			this.InitializeComponent();
		}
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        #region VS_Control

        ///<summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the contents of this method with the code editor.
        ///</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeoDatabaseEditControl));
            this.m_tbGeodatabaseName = new System.Windows.Forms.TextBox();
            this.btnBrowse = new Ixritra.GX.Controls.ButtonControl();
            this.SuspendLayout();
            // 
            // m_tbGeodatabaseName
            // 
            resources.ApplyResources(this.m_tbGeodatabaseName, "m_tbGeodatabaseName");
            this.m_tbGeodatabaseName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.m_tbGeodatabaseName.MinimumSize = new System.Drawing.Size(50, 21);
            this.m_tbGeodatabaseName.Name = "m_tbGeodatabaseName";
            this.m_tbGeodatabaseName.TextChanged += new System.EventHandler(this.m_tbGeodatabaseName_TextChanged);
            this.m_tbGeodatabaseName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbGeodatabaseName_KeyPress);
            // 
            // btnBrowse
            // 
            this.btnBrowse.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.MaximumSize = new System.Drawing.Size(30, 21);
            this.btnBrowse.MinimumSize = new System.Drawing.Size(21, 21);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.RealMaximumSize = new System.Drawing.Size(30, 21);
            this.btnBrowse.RealMinimumSize = new System.Drawing.Size(21, 21);
            this.btnBrowse.UseCompatibleTextRendering = true;
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // GeoDatabaseEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.m_tbGeodatabaseName);
            this.Name = "GeoDatabaseEditControl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.TextBox m_tbGeodatabaseName;
        private ButtonControl btnBrowse;

        #endregion

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);			
		}
       
		/// <summary>
		/// Value indicating whether to show only File Geodatabases in the browse Geodatabase dialog.
		/// </summary>
		[DefaultValue(false)]
		[Browsable(true)]
		[TypeConverter(typeof(System.Boolean))]
		[Category("GX_Parameters")]
        [Description("Only for File Geodatabase, or Personal Geodatabase as well")]
        public bool ShowOnlyFileGeodatabases
		{
			get { return m_bOnlyFileGeodatabase; }
			set 
			{ 
				// Only read when Browse builds the dialog, so a change takes effect on the next
				// browse.
				m_bOnlyFileGeodatabase = value; 
			}
		}
	
		/// <summary>
		/// Value indicating whether to allow creation of File Geodatabases in the browse Geodatabase dialog.
		/// </summary>
		[DefaultValue(false)]
		[Browsable(true)]
		[TypeConverter(typeof(System.Boolean))]
		[Category("GX_Parameters")]
		[Description("Enable/Disable File Geodatabase creation mode")]
		public bool AllowGeodatabaseCreation
		{
			get { return m_bAllowGeodatabaseCreation; }
			set
			{
				m_bAllowGeodatabaseCreation = value;
			}
		}

		/// <summary>
		/// Gets or sets the value for the GeoDatabase edit control's location.
		/// </summary>
		[Category("GX_Parameters")]
        [Browsable(true)]		
		[Description("Gets or sets the value for the GeoDatabase edit control's location.")]
		public string GeodatabaseLocation
		{
			get
            {
                // Returns an empty string until the setter first runs; after that the setter has
                // always stored a string.
                return m_tbGeodatabaseName.Tag != null ? m_tbGeodatabaseName.Tag as string : "";
            }
			set
			{
				// Null and empty are both stored as an empty string, so validation can tell "never
				// set" (null Tag) apart from "cleared" (empty Tag).
				if (String.IsNullOrEmpty(value))
				{
					m_tbGeodatabaseName.Tag = String.Empty;
				}
				else
				{
					m_tbGeodatabaseName.Tag = value;
				}

				// When the call comes from TextChanged the flag is already set, so the name being
				// typed is not overwritten.
				if (!m_bInternalUpdate)
				{
					m_bInternalUpdate = true;
					this.m_tbGeodatabaseName.Text = Ixritra.GX.Controls.Helpers.BrowseGeoDatabase.GeodatabaseNameFromGeodatabaseLocation(value);
					m_bInternalUpdate = false;
				}                

				// Raised on every assignment, even when the value is unchanged, including once per
				// keystroke through TextChanged.
				if (GeodatabaseLocationChanged != null)
				{
					GeodatabaseLocationChanged(this, new EventArgs());
				}				
			}
		}

		/// <summary>
		/// Browse query text
		/// </summary>
		[Category("GX_Parameters")]
		[Browsable(true)]
		[Description("The title of the browse dialog launched using the browse button.")]
		[Localizable(true)]
		public String BrowseQuery
		{
			get
			{
				// A null or empty title falls back to the translated default.
				if (String.IsNullOrEmpty(m_strTitle))
				{
					return _("Open Geodatabase");
				}
				else
				{
					return m_strTitle;
				}
			}
			set
			{
				m_strTitle = value;
			}
		}

		
		#region IRequired

		/// <summary>
		/// Gets or sets whether this control requires validation, or may be left blank.
		/// </summary>
		[Browsable(true)]
		[Category("GX_Parameters")]
		[DefaultValue(true)]
		[Description("If true, then the control may not be left blank.")]		
		public bool Required
		{
			get
			{
				return m_bRequired;
			}
			set
			{
				m_bRequired = value;

				if (RequiredChanged != null)
				{
					RequiredChanged(this, new EventArgs());
				}
			}
		}

		internal override bool bIsValid(ref String strError)
		{
			string s = "";
			// The path output of bValidate is discarded, and base checks run only if this
			// control's own checks pass, because && short-circuits.
			return (bValidate(ref s, ref strError) && base.bIsValid(ref strError));
		}

		public event System.EventHandler RequiredChanged;

		#endregion
		#region IStringControl Members

		/// <summary>
		/// Set and get the values as strings. The file path gets returned 
		/// </summary>
		/// <returns></returns>
		public string CurrentValue()
		{
			return GeodatabaseLocation;
		}

		/// <summary>
		/// Set and get the values as strings. 
		/// </summary>
		/// <returns></returns>
		public void SetCurrentValue(string newValue)
		{
			GeodatabaseLocation = newValue;
		}

		#endregion
		#region Validation

		/// <summary>
		/// Returns true without any checks unless creation is allowed. For example, "C:\x\new.gdb"
		/// fails when a plain file already has that name, and a path equal to the current
		/// directory, with or without a trailing separator, fails because it names no geodatabase.
		/// </summary>
		private bool bValidateGeodatabasePathAllowDatabaseCreation(string strPath, ref String strError)
		{
			// if the Geodatabase but does not exist, make sure it is able to be created (there is no folder or file with that name on disk)
			if (m_bAllowGeodatabaseCreation) {
				// if extension was provided, then it is a Geodatabase name
				if (String.Compare(Path.GetExtension(strPath), ".gdb", true) == 0)
				{
					if (File.Exists(strPath))
					{
						strError = String.Format(_("A file already exists at \"{0}\", cannot create a File Geodatabase in that location."), strPath);
						return false;
					}
				}
				else
				{   // otherwise this is a user attempting to create a new Geodatabase in a specified path.
					if (String.Compare(Directory.GetCurrentDirectory(), strPath, true) == 0 ||
						String.Compare(Directory.GetCurrentDirectory(), strPath + Path.DirectorySeparatorChar, true) == 0 ||
						String.Compare(Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar, strPath, true) == 0)
					{
						strError = _("Please input Geodatabase name.");
						return false;
					}
				}

				// A path ending in a separator, such as "C:\data\", has an empty file name, so no
				// geodatabase name was given.
				if (String.IsNullOrEmpty(Path.GetFileName(strPath)))
				{
					strError = _("Please input Geodatabase name.");
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// An existing ".gdb" location must be a directory, while any other path must be an
		/// existing file. An empty path always fails.
		/// </summary>
		private bool bValidateGeodatabasePath(string strPath, ref String strError)
		{
			if (strPath.Length > 0)
			{
				// Check if in valid GDB
				if (String.Compare(Path.GetExtension(strPath), ".gdb", true) == 0)
				{
					if (!Directory.Exists(strPath))
					{
						strError = String.Format(_("A Geodatabase does not exist at \"{0}\"."), strPath);
						return false;
					}
				}
				else //Just to be careful, we'll check if the file exists
				{
					if (!File.Exists(strPath))
					{
						strError = String.Format(_("A Geodatabase does not exist at \"{0}\"."), strPath);
						return false;
					}
				}
			}
			else 
			{
				strError = _("An existing Geodatabase is required.");
				return false;
			}

			return true;
		}

		/// <summary>
		/// Tag is null only until GeodatabaseLocation is first set, since the setter always stores
		/// a string. A null Tag fails only when the control is required.
		/// </summary>
		private bool bValidate(ref String strPath, ref String strError)
		{
			// Cleared first, so a passing check leaves no stale message.
			strError = "";
			if (m_bRequired) 
			{
				if (m_tbGeodatabaseName.Tag != null)
				{
					strPath = m_tbGeodatabaseName.Tag as string;
					if (m_bAllowGeodatabaseCreation)
					{
						return bValidateGeodatabasePathAllowDatabaseCreation(strPath, ref strError);
					}
					else
					{
						return bValidateGeodatabasePath(strPath, ref strError);
					}                    
				}
				else
				{
					strError = _("A Geodatabase is required.");
					return false;
				}
			} 
			else
			{
				// When not required, a null Tag passes, and a set path is checked only in creation
				// mode; otherwise it falls through to true without an existence check.
				if (m_tbGeodatabaseName.Tag != null)
				{
					strPath = m_tbGeodatabaseName.Tag as string;
					if (m_bAllowGeodatabaseCreation)
					{
						return bValidateGeodatabasePathAllowDatabaseCreation(strPath, ref strError);
					}
				}
				else
				{
					return true;
				}
			}

			return true;
		}

		#endregion
		#region SnapControl
		/// <summary>
		/// The internal control that is actually docked within this dialog.
		/// </summary>
		public System.Windows.Forms.Control SnapControl
		{
			get { return m_tbGeodatabaseName; }
		}
		#endregion

		public event EventHandler GeodatabaseLocationChanged;

		/// <summary>
		/// Returns true only when the dialog ends with OK. The location is left untouched on
		/// cancel.
		/// </summary>
		public bool Browse()
		{
			bool bRetVal = false;
			using (BrowseGeoDatabase dlg = new BrowseGeoDatabase(m_bAllowGeodatabaseCreation))
			{
				dlg.ShowOnlyFileGeodatabases = m_bOnlyFileGeodatabase;
				dlg.GeodatabaseLocation = GeodatabaseLocation;
				dlg.Text = BrowseQuery;				
								
				DialogResult tmp = DialogResult.Cancel;
				// The parent form is the dialog owner only while it is visible; otherwise the
				// dialog is shown without an owner.
				if (this.ParentForm.Visible)
				{
					tmp = dlg.ShowDialog(this.ParentForm);
				}
				else
				{
					tmp = dlg.ShowDialog();
				}

				if (tmp == DialogResult.OK)
				{
					// Assigning through the property also refreshes the displayed name and raises
					// GeodatabaseLocationChanged.
					GeodatabaseLocation = dlg.GeodatabaseLocation;
					bRetVal = true;
				}
			}

			return bRetVal;
		}

		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			Browse();		
		}

		/// <summary>
		/// Rebuilds the full path from the typed name. An existing directory without a ".gdb"
		/// ending is used as the parent as it is, so Tag "C:\data" and text "b.gdb" give
		/// "C:\data\b.gdb". Otherwise the stored path is first passed through
		/// FileUtil.GetDirectoryName.
		/// </summary>
		private void m_tbGeodatabaseName_TextChanged(object sender, System.EventArgs e)
		{
			if (!m_bInternalUpdate)
			{
				// Set before assigning GeodatabaseLocation so the setter leaves Text alone while
				// the user types.
				m_bInternalUpdate = true;
				String gdbLocation;
                if (m_tbGeodatabaseName.Tag != null)
                {
                    string s = m_tbGeodatabaseName.Tag as string;
                    if (s.EndsWith(".gdb", true, CultureInfo.InvariantCulture) || !Directory.Exists(s))
					{
                        s = FileUtil.GetDirectoryName(s);
                    }
                    gdbLocation = Path.Combine(s, m_tbGeodatabaseName.Text.Trim());
                } 
                else
                {
                    // Before any location is set, the trimmed text alone becomes the location.
                    gdbLocation = m_tbGeodatabaseName.Text.Trim();
                }
                GeodatabaseLocation = gdbLocation;
	            m_bInternalUpdate = false;
			}
		}

		private void m_tbGeodatabaseName_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Backspace is let through first because Path.GetInvalidFileNameChars includes control
			// characters, and rejecting it would stop the user from deleting.
			if (e.KeyChar == 8) // Accept the backspace
			{
				return;
			}

			System.Array gdbInvalidChars = Path.GetInvalidFileNameChars();
			foreach (char invalidChar in gdbInvalidChars)
			{
				if (e.KeyChar == invalidChar)
				{
					// Marking the key handled drops the character before it reaches the text box.
					e.Handled = true;
					break;
				}
			}
		}

		#region IIniParameterControl Members

		/// <summary>
		/// Maps the interface's Name onto the control's own Name, so both read and write the same
		/// value.
		/// </summary>
		string IIniParameterControl.Name
		{
			get { return this.Name; }
			set { this.Name = value; }
		}

		#endregion
	}


	[ProvideProperty("Error", typeof(System.Windows.Forms.Control))]
    [ProvideProperty("IconPadding", typeof(System.Windows.Forms.Control))]
    [ProvideProperty("IconAlignment", typeof(System.Windows.Forms.Control))]
    [ComplexBindingProperties("DataSource", "DataMember")]
    public class GeoErrorProvider : System.Windows.Forms.ErrorProvider
    {
        public GeoErrorProvider() : base() { }

        public GeoErrorProvider(ContainerControl parentControl) : base(parentControl)  {}

        public GeoErrorProvider(IContainer container) : base(container) {}

        /// <summary>
        /// Declared with new rather than override, so the redirect applies only to calls made
        /// through a GeoErrorProvider reference; calls through an ErrorProvider reference reach the
        /// base method directly.
        /// </summary>
        public new void SetError(System.Windows.Forms.Control control, string value)
        {
            // A BaseControl with an ErrorProviderBuddy has its icon and message placed on that
            // buddy instead.
            if (control is BaseControl && (control as BaseControl).ErrorProviderBuddy != null)
            {
                base.SetError((control as BaseControl).ErrorProviderBuddy, value);
            }
            else
            {
                base.SetError(control, value);
            }
        }

        public new string GetError(System.Windows.Forms.Control control)
        {
            // Reads from the same control SetError writes to, so a message set on a control with a
            // buddy can be read back through the original control.
            if (control is BaseControl && (control as BaseControl).ErrorProviderBuddy != null)
            {
                return base.GetError((control as BaseControl).ErrorProviderBuddy);
            }

            return base.GetError(control);
        }
    }
}
