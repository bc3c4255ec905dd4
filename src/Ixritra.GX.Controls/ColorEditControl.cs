using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Ixritra.GX.Controls.Design;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls
{
    /// <summary>
    /// A button that holds a colour.
    /// </summary>
	[
    System.ComponentModel.Designer(typeof(DesignContainerControlDesigner)),
    System.ComponentModel.ToolboxItem(true),
    TranslationAttribute("core", "GX/Controls"),
    System.Drawing.ToolboxBitmap(typeof(ColorEditControl),"ColorEditControl.bmp")
    ]
	public class ColorEditControl : BaseControl, IDesignContainerControl, IColorControl, IIniParameterControl
	{
		private System.Windows.Forms.Button m_btColor;
		private System.Windows.Forms.ToolTip toolTip;
		private System.ComponentModel.IContainer components;

		private bool m_bAllowTransparent = true;
		/// <summary>
		/// -1 means no colour has been set yet; ResetBackGround then derives one from the button. 0
		/// means "None".
		/// </summary>
		private int m_iGeoColor = -1;


        /// <summary>
        /// Initializes a new instance of the ColorEditControl class
        /// </summary>
		public ColorEditControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// <para>Releases the unmanaged resources used by the System.Windows.Forms.Control
		/// and its child controls and optionally releases the managed resources.</para>
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorEditControl));
            this.m_btColor = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // m_btColor
            // 
            this.m_btColor.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_btColor, "m_btColor");
            this.m_btColor.ForeColor = System.Drawing.Color.Black;
            this.m_btColor.Name = "m_btColor";
            this.toolTip.SetToolTip(this.m_btColor, resources.GetString("m_btColor.ToolTip"));
            this.m_btColor.UseVisualStyleBackColor = false;
            this.m_btColor.Click += new System.EventHandler(this.m_btColor_Click);
            // 
            // ColorEditControl
            // 
            this.Controls.Add(this.m_btColor);
            resources.ApplyResources(this, "$this");
            this.Name = "ColorEditControl";
            this.ResumeLayout(false);

        }
		#endregion


        /// <summary>
        /// Should we allow white+transparent pop up query
        /// </summary>
        [
        DefaultValue(true),
        Browsable(true),
        Category("GX_Parameters"),
        Description("Query for 'None' (transparent) as a colour when the user selects white in the colour browse tool?")
        ]
        public bool AllowWhiteAsNone
        {
            get{ return m_bAllowTransparent; }
            set{ m_bAllowTransparent = value;    }
        }

        /// <summary>
        /// Gets or sets the default color.
        /// </summary>
        [
        Browsable(false),
        Category("GX_Parameters"),
        Description("Sets the default color.")
        ]
        public System.Drawing.Color DefaultValue
        {
            get{return this.m_btColor.BackColor;}
            set
            {
                this.m_btColor.BackColor = value;
                // The colour is packed as B + 256*(G + 256*(R + 512)). Pure red (255,0,0) gives
                // 767*65536 = 50266112. Transparent packs to a non-zero value here. This setter
                // neither repaints through ResetBackGround nor raises ColorChanged.
                this.m_iGeoColor = this.m_btColor.BackColor.B + 256 * (this.m_btColor.BackColor.G + 256 * (this.m_btColor.BackColor.R + 512));
            }
        }

        /// <summary>
        /// Sets the millenum colour string
        /// </summary>
        /// <param name="strValue">The new value to set</param>
        public void SetColor(String strValue)
        {
            SetColor(iGetColor(strValue));
        }

        /// <summary>
        /// Gets the millenum colour string
        /// </summary>
        /// <param name="strValue"></param>
        public void GetColor(ref String strValue)
        {
            strValue = strGetColor(m_iGeoColor);
        }

        /// <summary>
        /// Sets the current ixritra colour
        /// </summary>
        /// <param name="iGeoCol">The new value to set</param>
        public void SetColor(int iGeoCol)
        {
            m_iGeoColor = iGeoCol;
            ResetBackGround();
        }

        /// <summary>
        /// Sets the current colour
        /// </summary>
        /// <param name="color">The new value to set</param>
        public void SetColor(System.Drawing.Color color)
        {
            ColAny col = new ColAny((byte)2, color.R, color.G, color.B);
            this.m_iGeoColor = col.GetGeoCol();
            ResetBackGround();
        }

        /// <summary>
        /// Retrieves the current Ixritra colour
        /// </summary>
        /// <returns></returns>
        public int iGetColor()
        {
            return m_iGeoColor;
        }

        /// <summary>
        /// Retrieves the current colour
        /// </summary>
        /// <returns></returns>
        public System.Drawing.Color GetColor()
        {
            ColAny col = new ColAny(m_iGeoColor);
            return col.GetColor();
        }

        /// <summary>
        /// Retrieves the current value
        /// </summary>
        /// <returns></returns>
		public System.Drawing.Color CurrentValue()
		{
			return GeoColourConverter.Geo2Colour(this.m_iGeoColor);
		}

		public void SetCurrentValue(System.Drawing.Color newColor)
		{
			this.SetColor(GeoColourConverter.Colour2Geo(newColor));
		}

        /// <summary>
        /// Update the background color on the control
        /// </summary>
		private void ResetBackGround()
		{
			// An unset colour is taken from the button: Transparent becomes 0, and anything else
			// is packed as in DefaultValue.
			if (-1 == this.m_iGeoColor)
			{
				Color c = this.m_btColor.BackColor;
                if (c.Equals(Color.Transparent))
                    this.m_iGeoColor = 0;
                else
					this.m_iGeoColor = this.m_btColor.BackColor.B + 256 * (this.m_btColor.BackColor.G + 256 * (this.m_btColor.BackColor.R + 512));
			}

			// 0 is shown as a white button with the translated "None" text. Any other value clears
			// the text.
			if (0 == this.m_iGeoColor)
			{
				this.m_btColor.BackColor = Color.White;
				this.m_btColor.Text = _("None");
			}
			else
			{
			
				// The button's BackColor is replaced by the converted colour, so the DefaultValue
				// getter then returns this colour.
				this.m_btColor.BackColor = GeoColourConverter.Geo2Colour(this.m_iGeoColor);
				this.m_btColor.Text = "";
			}
		}

		/// <summary>
		/// Retrieves the Control that is to be snapped
		/// </summary>
		public Control SnapControl
		{
			get
			{
				return this.m_btColor;
			}
		}
 
        /// <summary>
        /// Occurs when the color has been changed
        /// </summary>
        [
        Description("Event fires when he color is changed"),
        Category("Property Changed")
        ]
        public event EventHandler ColorChanged;

        /// <summary>
        /// Called when the color changes
        /// </summary>
		protected virtual void OnColorChanged()
		{
			// The sender is always this control.
			if( ColorChanged != null )
				ColorChanged( this, new EventArgs() );
		}

        /// <summary>
        /// Called when the color button is pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void m_btColor_Click(object sender, System.EventArgs e)
		{
			// The dialog works on a copy. A cancelled dialog leaves the colour unchanged and
			// raises no event.
			int iColTest = this.m_iGeoColor;
			if (this.bColorGui(ref iColTest, this.m_bAllowTransparent))
			{
				this.SetColor(iColTest);
				// ColorChanged is raised only here. SetColor, SetCurrentValue and DefaultValue
				// never raise it.
				OnColorChanged();
			}
		}

		#region IIniParameterControl Members

		string IIniParameterControl.Name
		{
			get
			{
				return Name;
			}
			set
			{
				Name = value;
			}
		}

		#endregion

	}
}
