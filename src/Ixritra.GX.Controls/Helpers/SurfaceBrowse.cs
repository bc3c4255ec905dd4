/*
 * Lets the user pick a surface file and one surface named inside it, and returns the choice
 * through File. Both constructors fill the surface list from the path already in the file box, and
 * browsing to another file fills it again. Run sets up and translates the form, then either shows
 * it modally or, when not interactive, only calls ini.RefreshControls. Execute runs only when the
 * result is OK. The OK handler checks the dialog, writes the settings back, and keeps the form
 * open if anything fails.
 */
using System;
using System.IO;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.Controls.Helpers
{
	/// <summary>Select a file and a surface within it.</summary>
	[TranslationAttribute("core", "GX/Controls")]
	public partial class SurfaceBrowse : BaseForm
	{
		#region Constructors
		/// <summary>Construct the form</summary>
		public SurfaceBrowse()
		{
			InitializeComponent();
			// If the starting path does not exist, the surface list stays empty.
			PopulateSurfaceBox(this.fileBox.CurrentValue());
		}

		/// <summary>Construct the form with a handle to the GX window on Windows.</summary>
		/// <param name="pGeo">The m_pUIParam handle.</param>
		public SurfaceBrowse(IntPtr pGeo)
			: base(pGeo)
		{
			InitializeComponent();
			PopulateSurfaceBox(this.fileBox.CurrentValue());
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && (components != null))
				components.Dispose();
			base.Dispose( disposing );
		}
		#endregion

		#region Initialize

		/// <summary>Translate and initialize the form.</summary>
		protected override void InitializeForm()
		{
			StartGrowFormDuringTranslation();
			TranslateControls();
			base.InitializeForm();
			EndGrowFormDuringTranslation();
		}
		#endregion

		/// <summary>Run the dialog.</summary>
		[CGXAttribute("")]
		public void Run()
		{
			DialogResult dlgResult = DialogResult.OK;

			try
			{
				InitializeForm();
				// When not interactive, the dialog is skipped and dlgResult stays OK, so Execute
				// still runs.
				if (CSYS.iInteractive() != 0)
				{
					dlgResult = this.ShowDialog();
				}
				else
				{
					this.ini.RefreshControls();
				}
			}
			catch (ApplicationException error)
			{
				// An ApplicationException with an empty message counts as a quiet cancel; one with
				// a message aborts with that text.
				if (error.Message.Length > 0)
				{
					CSYS.Abort(error.Message);
				}
				else
				{
					dlgResult = DialogResult.Cancel;
				}
			}
			catch (Exception error)
			{
				CSYS.Abort(CreateGXFailureMessage(error.Message));
			}

			// Now do whatever has been selected
			if (DialogResult.OK == dlgResult)
			{
				try
				{
					Execute ();
				}
				catch (Exception error)
				{
					if (error.Message.Length > 0)
					{
						CSYS.Abort(error.Message);
					}
				}
			}
		}

		/// <summary>Do after returning from dialog OK - in progress or after non-interactive run</summary>
		void Execute()
		{
		}

		/// <summary>The selected file and surface</summary>
		public string File
		{
			// For example, an existing file a.grd with surface S1 gives "a.grd(SURFACE=S1)". A
			// missing file gives an empty string even if a surface is selected, and an empty
			// surface gives the bare path.
			get
			{
				string found = string.Empty;
				string file = this.fileBox.CurrentValue();
				if (System.IO.File.Exists(file))
				{
					found = file;
					string surface = this.surfaceBox.CurrentValue();
					if (!string.IsNullOrEmpty (surface))
					{
						found = string.Format(TranslateForm._n("{0}(SURFACE={1})"), found, surface);
					}
				}
				return found;
			}
		}

		private void m_btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (!this.bValidateDialog())
				{
					// None cancels the OK button's own DialogResult, so the dialog stays open for
					// correction.
					this.DialogResult = DialogResult.None;
					return;
				}

				this.ini.SyncDiskToMatchCurrentControls();
			}
			catch (Exception error)
			{
				if (error.Message.Length > 0)
					MessageBox.Show(error.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Clears the pending error so that the next OK attempt starts fresh.
				CSYS.iClearErrAP();
				this.DialogResult = DialogResult.None;
			}
		}

		private void fileBox_Browsed(object sender, EventArgs e)
		{
			FileEditControl box = sender as FileEditControl;
			PopulateSurfaceBox(box.CurrentValue ());
		}

		private void PopulateSurfaceBox(string surfaceFile)
		{
			this.surfaceBox.Items.Clear();
			if (System.IO.File.Exists(surfaceFile))
			{
				using (CLST surfaces = CLST.Create(1024))
				{
					CSURFACE.GetSurfaceNames(surfaceFile, surfaces);
					for (int i = 0; i < surfaces.iSize(); i++)
					{
						string name = string.Empty;
						// Each surface name is read from column 0 of row i.
						surfaces.GtItem(0, i, ref name);
						this.surfaceBox.AddItem(name);
					}
				}

				// The first surface is preselected only when the file has surface names; otherwise
				// File returns just the path.
				if (this.surfaceBox.Count > 0)
				{
					this.surfaceBox.UpdateDropDownWidth();
					this.surfaceBox.SelectedIndex = 0;
				}
			}
		}
	}
}
