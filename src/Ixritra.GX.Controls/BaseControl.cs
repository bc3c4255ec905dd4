/*
 * Gives Windows Forms controls a base that validates itself through a replaceable delegate. It
 * also routes parameter storage, file dialogs, colour and pattern pickers and system queries
 * either to adapters found on an ancestor or to native CSYS, CMVIEW, PathUI, CGUI and CPROJ calls.
 * Every adapter-backed method first calls EnsureAdapterInitialization, which walks the parent
 * chain once and caches what it finds. After that, each call goes to the cached adapter if one
 * exists and to the native fallback otherwise. Validation runs top down: ValidateContainer
 * recurses through a control tree, asks each enabled BaseControl with DoValidation set to check
 * itself, and records or clears errors on a GeoErrorProvider. When the control gains a parent and
 * has an INI component, it registers that component with the nearest BaseForm or BaseWizard
 * ancestor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.Controls
{
	/// <summary>
	/// Summary description for BaseControl.
	/// </summary>
	[System.ComponentModel.ToolboxItem( false ), TranslationAttribute( "core", "GX/Controls" )]
    public class BaseControl : ConstrainControl, Ixritra.GX.Controls.Helpers.IGrowParentAnchorFamilyControlClass, IParamStorage, IAPIAdapter
    {
        /// <summary>
        /// Holds designer-created components, if any; Dispose releases them when the control is
        /// disposed with disposing set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Starts as NullValidation, and the CustomInlineValidation setter swaps null back to it,
		/// so bIsValid can always invoke the delegate without a null check.
		/// </summary>
		private InlineValidationDelegate m_validation = new InlineValidationDelegate( NullValidation );
		/// <summary>
		/// Read only by ValidateContainer; calling bIsValid or ValidateControl directly checks the
		/// control whatever this flag says.
		/// </summary>
		private bool m_bDoValidation = true;


		//New property - if set to not default DoValidation flag,
        //this will be the control used when showing the error symbol
        private System.Windows.Forms.Control m_errorBuddy = null;

        //Adapters
        private bool m_bAdaptersInit = false;
        /// <summary>
        /// Parameter storage taken from the nearest ancestor that supplies one; it stays null when
        /// no ancestor does, and every IParamStorage method then falls back to the native CSYS or
        /// CMVIEW calls.
        /// </summary>
        private IParamStorage m_IParamStorage = null;
        /// <summary>
        /// API adapter taken from the nearest ancestor that supplies one; when null, dialog,
        /// pattern, global and directory requests go to PathUI, CGUI, CPROJ or CSYS instead.
        /// </summary>
        private IAPIAdapter m_IAPIAdapter = null;

	    /// <summary>
	    /// InitializeComponent also subscribes BaseControl_ParentChanged, which is what later
	    /// registers any INIComponent with a hosting form or wizard.
	    /// </summary>
	    public BaseControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Virtual so that derived controls can replace the check; this default calls the current
		/// validation delegate, which fills strError with the message to show.
		/// </summary>
		internal virtual bool bIsValid(ref string strError)
		{
			return m_validation( ref strError );
		}
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
		[System.ComponentModel.Category( "GX_Parameters" ), System.ComponentModel.DefaultValue( true ), System.ComponentModel.Description( "Use validation or not" ), System.ComponentModel.Browsable( true )]
		public bool DoValidation
		{
			get 
			{
				return m_bDoValidation;
			}
			set
			{
				m_bDoValidation = value;
			}
		}

		/// <summary>
		/// Use this delegate to set your own custom inline validation.
		/// </summary>
		[System.ComponentModel.Browsable( false ), System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public InlineValidationDelegate CustomInlineValidation
		{
			get
			{
				return m_validation;
			}
			set
			{
				if ( value == null )
				{
					m_validation = new InlineValidationDelegate( NullValidation );
				}
				else
				{
					m_validation = value;
				}
			}
		}

        /// <summary>
        /// Used to specify another control to show the error symbol next to
        /// </summary>
        [System.ComponentModel.Category( "GX_Parameters" )]
        [System.ComponentModel.Browsable( true )]
        [System.ComponentModel.Description( "Set the control that the error provider should use as an alternate to posistion itself during failed validation." )]
        public System.Windows.Forms.Control ErrorProviderBuddy
        {
            get
            {
                return m_errorBuddy;
            }
            set
            {
                m_errorBuddy = value;
            }
        }

        /// <summary>
        /// Gets or sets the growth anchor family behaviour.
        /// </summary>
        /// <value>The growth anchor family behaviour.</value>
        /// <remarks>
        /// Defines the behaviour(s) of a control when any of its siblings 
        /// with this property defined is shifter or moved due to translation string growth.
        /// </remarks>
        [System.ComponentModel.DefaultValue(Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour.Undefined)]
        [System.ComponentModel.Description("Defines the behaviour(s) of a control when any of its siblings with this property defined is shifter or moved due to translation string growth.")]
        [System.ComponentModel.Category("GX_Parameters")]
        [System.ComponentModel.Browsable(true)]
        public Ixritra.GX.Controls.Helpers.GrowParentAnchorFamilyBehaviour GrowthAnchorFamilyBehaviour
        {
            // Auto-property with no logic here; the attribute default of Undefined only guides the
            // designer, and the runtime default is the enum's zero value.
            get;
            set;
        }

        /// <summary>
        /// Standard method for converting an error string into an INI file error string.
        /// </summary>
        /// <param name="strError">The error to convert to an INI string.</param>
        public string FormatINIErrorString(string strError)
        {
            // The template is passed through TranslateUserControl._n before formatting, so the
            // translated wording is used. For example, Name "txtScale" and error "must be
            // positive" give "Invalid value for txtScale : must be positive" followed by a
            // newline.
            return string.Format(GX.Controls.Helpers.TranslateUserControl._n("Invalid value for {0} : {1}\n"), this.Name, strError);
        }

		/// <summary>
		///veirfy if this control is in a form that is in design mode
		/// </summary>
		public bool IsInDesignMode()
		{
			// Walks from this control up through every parent and reports design mode as soon as
			// any control on the way has a Site in design mode.
			Control _currentControl = this;
			Control _topControl = null;
			while ( _currentControl != null )
			{
				if ( ( _currentControl.Site != null ) && _currentControl.Site.DesignMode )
				{
					return true;
				}
				_topControl = _currentControl;
				_currentControl = _currentControl.Parent;
			}
            if ((_topControl.Parent is Form) && ((Form)_topControl.Parent).Site.DesignMode)
            {
                return true;
            }

            return( false );
        }

		/// <summary>
		/// Use this only at the Page level, this will perform the validation of all the controls on the page
		/// who have the DoValidation property set to true. It is important that only the Page call
		/// this method.
		/// </summary>
		/// <param name="controlsContainer"></param>
		/// <param name="errorProvider"></param>
		/// <returns></returns>
		public static bool ValidateContainer( Control controlsContainer, GeoErrorProvider errorProvider )
		{
			// a boolean value initialized to true,
			//   if ANY error is found it will be set to false.
			bool _bIsValid = true;

			// iterate through each control on the Page.
			foreach ( Control cResultsControl in controlsContainer.Controls )
			{
				// A control that fails this test, whether disabled, not a BaseControl or with
				// DoValidation off, gets any earlier error cleared in the else branch.
				if ( cResultsControl.Enabled && cResultsControl is BaseControl && ( cResultsControl as BaseControl ).DoValidation ) // only an enabled BaseControl with DoValidation set can Validate
				{
					// AND the value of bIsValid() to the Page validation value (_bIsValid)
					_bIsValid &= ( cResultsControl as BaseControl ).ValidateControl( errorProvider );
				}
				else // clear our any error from the repective control if it exists
					errorProvider.SetError( cResultsControl, null );

				// Validate any child controls of cResultsControl
				if ( !ValidateContainer( cResultsControl, errorProvider ) )
				{
					// Recursion runs for every child, including disabled ones, so an enabled
					// BaseControl inside a disabled panel is still validated.
					_bIsValid = false;
				}
			}
			// return the result of ALL the AND'ing I just did.
			return _bIsValid;
		}

		/// <summary>
		/// Shows the validator's message on the error provider when the check fails and clears it
		/// with null when it passes; the result feeds the AND in ValidateContainer.
		/// </summary>
		public bool ValidateControl( GeoErrorProvider errorProvider )
		{
			string strError = string.Empty;
			// Because the container uses a non-short-circuit AND, every control is checked and
			// marked. If three controls give true, false, true, all three are evaluated and the
			// page result is false.
			if ( !bIsValid( ref strError ) )
			{
				errorProvider.SetError( this, strError );
				return false;
			}
			else
			{
				errorProvider.SetError( this, null );
				return true;
			}
		}

		/// <summary>
		/// Convenience overload that discards the error message and returns only the pass or fail
		/// result.
		/// </summary>
		public bool bIsValid()
		{
			string strError = string.Empty;
			return bIsValid( ref strError );
		}

		/// <summary>
		/// Each ancestor is visited in order from the direct parent upward. The null checks mean
		/// the nearest ancestor offering an adapter wins, while a farther one can still fill the
		/// slot that nearer ones left empty.
		/// </summary>
		private void EnsureAdapterInitialization()
		{
			if (!m_bAdaptersInit)
			{
				// If this runs before the control has a parent, the loop finds nothing, yet the
				// flag below is still set, so every later call uses the native fallbacks even
				// after the control is parented.
				for (Control temp = Parent; temp != null; temp = temp.Parent)
				{
					if (temp is IAdapterProperties)
					{
						IAdapterProperties tempWizard = (temp as IAdapterProperties);
						if (m_IAPIAdapter == null && tempWizard.APIAdapter != null)
						{
							m_IAPIAdapter = tempWizard.APIAdapter;
						}
						if (m_IParamStorage == null &&  tempWizard.ParamStorage != null)
						{
							m_IParamStorage = tempWizard.ParamStorage;
						}
					}	
				}

				// Set once and never reset, so adapters are resolved a single time and a later
				// change of parent is not looked at again.
				m_bAdaptersInit = true;
			}
		}

		#region IParamStorage Members
		public bool bStringParamExists(string strGroup, string strName)
		{
			EnsureAdapterInitialization();
			// The native call returns an int, and any nonzero value counts as the parameter
			// existing; the int and double checks below follow the same rule.
			return (m_IParamStorage == null) ? CSYS.iExistString(strGroup, strName) != 0 : m_IParamStorage.bStringParamExists(strGroup, strName);
		}

		public bool bIntParamExists(string strGroup, string strName)
		{
			EnsureAdapterInitialization();
			return (m_IParamStorage == null) ? CSYS.iExistInt(strGroup, strName) != 0 : m_IParamStorage.bIntParamExists(strGroup, strName);
		}

		public bool bDoubleParamExists(string strGroup, string strName)
		{
			EnsureAdapterInitialization();
			return (m_IParamStorage == null) ? CSYS.iExistReal(strGroup, strName) != 0 : m_IParamStorage.bDoubleParamExists(strGroup, strName);
		}

		public int iGetParam(string strGroup, string strName)
		{
			EnsureAdapterInitialization();
			// With no storage adapter, the integer is read straight from the native CSYS parameter
			// store by group and name.
			return (m_IParamStorage == null) ? CSYS.iGetInt(strGroup, strName) : m_IParamStorage.iGetParam(strGroup,strName);
		}

		public void SetIntParam(string strGroup, string strName, int iValue)
		{
			EnsureAdapterInitialization();
			if (m_IParamStorage == null)
			{
				CSYS.SetInt(strGroup, strName, iValue);
			}
			else
			{
				m_IParamStorage.SetIntParam(strGroup, strName, iValue);
			}
		}

		public double dGetParam(string strGroup, string strName)
		{
			EnsureAdapterInitialization();
			// Real-valued parameters go through CSYS.rGetReal when there is no adapter; the double
			// setter below writes through CSYS.SetReal.
			return (m_IParamStorage == null) ? CSYS.rGetReal(strGroup, strName) : m_IParamStorage.dGetParam(strGroup,strName);
		}

		public void SetDoubleParam(string strGroup, string strName, double dValue)
		{
			EnsureAdapterInitialization();
			if (m_IParamStorage == null)
			{
				CSYS.SetReal(strGroup, strName, dValue);
			}
			else
			{
				m_IParamStorage.SetDoubleParam(strGroup, strName, dValue);
			}
		}

		public string GetParam(string strGroup, string strName)
		{
			EnsureAdapterInitialization();
			if (m_IParamStorage == null)
			{
				// Starts empty so the caller gets an empty string if the native call leaves the
				// ref value untouched.
				string tempStr = string.Empty;
				CSYS.GtString(strGroup, strName, ref tempStr);
				return tempStr;
			}
			return m_IParamStorage.GetParam(strGroup,strName);
		}

		public void SetParam(string strGroup, string strName, string strValue)
		{
			EnsureAdapterInitialization();
			if (m_IParamStorage == null)
			{
				CSYS.SetString(strGroup, strName, strValue);
			}
			else
			{
				m_IParamStorage.SetParam(strGroup, strName, strValue);
			}
		}

		public int iGetColor(string strValue)
		{
			EnsureAdapterInitialization();
			// Converts a colour description string to an integer colour, using CMVIEW.iColor when
			// no storage adapter was found.
			return (m_IParamStorage == null) ? CMVIEW.iColor(strValue) : m_IParamStorage.iGetColor(strValue);
		}

		public string strGetColor(int iValue)
		{
			EnsureAdapterInitialization();
			if (m_IParamStorage == null)
			{
				// The reverse of iGetColor: CMVIEW.ColorDescr writes the description of the
				// integer colour into this string.
				string tempStr = string.Empty;
				CMVIEW.ColorDescr(iValue, ref tempStr);
				return tempStr;
			}
			return m_IParamStorage.strGetColor(iValue);
		}
		#endregion

		#region IAPIAdapter Members
		public bool bDirectoryOpen(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn)
		{
			EnsureAdapterInitialization();	
			// Every dialog method in this region follows the same pattern: the result flag and the
			// chosen path in strReturn come either from the adapter or from the PathUI method of
			// the same name and arguments.
			return (m_IAPIAdapter == null) ? PathUI.bDirectoryOpen(ipWin, strTitle, strDefault, ref strReturn) : m_IAPIAdapter.bDirectoryOpen(ipWin, strTitle, strDefault, ref strReturn);
		}

		public bool bImageOpen(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn)
		{
			EnsureAdapterInitialization();
			return (m_IAPIAdapter == null) ? PathUI.bImageOpen(ipWin, strTitle, strDefault, ref strReturn) : m_IAPIAdapter.bImageOpen(ipWin, strTitle, strDefault, ref strReturn);
		}

		public bool bGridOpen(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn)
		{
			EnsureAdapterInitialization();
			return (m_IAPIAdapter == null) ? PathUI.bGridOpen(ipWin, strTitle, strDefault, ref strReturn) : m_IAPIAdapter.bGridOpen(ipWin, strTitle, strDefault, ref strReturn);
		}

		public bool bDatOpen(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn)
		{
			EnsureAdapterInitialization();
			return (m_IAPIAdapter == null) ? PathUI.bDatOpen(ipWin, strTitle, strDefault, ref strReturn) : m_IAPIAdapter.bDatOpen(ipWin, strTitle, strDefault, ref strReturn);
		}

		public bool bFileOpen(IWin32Window ipWin, string strTitle, FileFilters eFileFilter, string strDefault, ref string strReturn)
		{
			EnsureAdapterInitialization();
			// One overload takes a single FileFilters value and the next an array; each is passed
			// on unchanged to the matching overload of the target.
			return (m_IAPIAdapter == null) ? PathUI.bFileOpen(ipWin, strTitle, eFileFilter, strDefault, ref strReturn) : m_IAPIAdapter.bFileOpen(ipWin, strTitle, eFileFilter, strDefault, ref strReturn);
		}

		public bool bFileOpen(IWin32Window ipWin, string strTitle, FileFilters[] eaFileFilters, string strDefault, ref string strReturn)
		{
			EnsureAdapterInitialization();
			return (m_IAPIAdapter == null) ? PathUI.bFileOpen(ipWin, strTitle, eaFileFilters, strDefault, ref strReturn) : m_IAPIAdapter.bFileOpen(ipWin, strTitle, eaFileFilters, strDefault, ref strReturn);
		}

		public bool bImageSave(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn, bool bPromptOverwrite)
		{
			EnsureAdapterInitialization();
			return (m_IAPIAdapter == null) ? PathUI.bImageSave(ipWin, strTitle, strDefault, ref strReturn, bPromptOverwrite) : m_IAPIAdapter.bImageSave(ipWin, strTitle, strDefault, ref strReturn, bPromptOverwrite);
		}

		public bool bGridSave(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn, bool bPromptOverwrite)
		{
			EnsureAdapterInitialization();
			return (m_IAPIAdapter == null) ? PathUI.bGridSave(ipWin, strTitle, strDefault, ref strReturn, bPromptOverwrite) : m_IAPIAdapter.bGridSave(ipWin, strTitle, strDefault, ref strReturn, bPromptOverwrite);
		}

		public bool bDatSave(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn, bool bPromptOverwrite)
		{
			EnsureAdapterInitialization();
			return (m_IAPIAdapter == null) ? PathUI.bDatSave(ipWin, strTitle, strDefault, ref strReturn, bPromptOverwrite) : m_IAPIAdapter.bDatSave(ipWin, strTitle, strDefault, ref strReturn, bPromptOverwrite);
		}

		public bool bFileSave(IWin32Window ipWin, string strTitle, FileFilters eFileFilter, string strDefault, ref string strReturn, bool bPromptOverwrite)
		{
			EnsureAdapterInitialization();
			return (m_IAPIAdapter == null) ? PathUI.bFileSave(ipWin, strTitle, eFileFilter, strDefault, ref strReturn, bPromptOverwrite) : m_IAPIAdapter.bFileSave(ipWin, strTitle, eFileFilter, strDefault, ref strReturn, bPromptOverwrite);
		}

		public bool bFileSave(IWin32Window ipWin, string strTitle, FileFilters[] eaFileFilters, string strDefault, ref string strReturn, bool bPromptOverwrite)
		{
			EnsureAdapterInitialization();
			return (m_IAPIAdapter == null) ? PathUI.bFileSave(ipWin, strTitle, eaFileFilters, strDefault, ref strReturn, bPromptOverwrite) : m_IAPIAdapter.bFileSave(ipWin, strTitle, eaFileFilters, strDefault, ref strReturn, bPromptOverwrite);
		}

		public bool bMultiImageOpen(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn)
		{
			EnsureAdapterInitialization();
			// The Multi variants forward in the same way; however many items are chosen, they come
			// back in the single strReturn string as produced by the target.
			return (m_IAPIAdapter == null) ? PathUI.bMultiImageOpen(ipWin, strTitle, strDefault, ref strReturn) : m_IAPIAdapter.bMultiImageOpen(ipWin, strTitle, strDefault, ref strReturn);
		}

		public bool bMultiGridOpen(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn)
		{
			EnsureAdapterInitialization();
			return (m_IAPIAdapter == null) ? PathUI.bMultiGridOpen(ipWin, strTitle, strDefault, ref strReturn) : m_IAPIAdapter.bMultiGridOpen(ipWin, strTitle, strDefault, ref strReturn);
		}

		public bool bMultiDatOpen(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn)
		{
			EnsureAdapterInitialization();
			return (m_IAPIAdapter == null) ? PathUI.bMultiDatOpen(ipWin, strTitle, strDefault, ref strReturn) : m_IAPIAdapter.bMultiDatOpen(ipWin, strTitle, strDefault, ref strReturn);
		}

		public bool bMultiFileOpen(IWin32Window ipWin, string strTitle, FileFilters eFileFilter, string strDefault, ref string strReturn)
		{
			EnsureAdapterInitialization();
			return (m_IAPIAdapter == null) ? PathUI.bMultiFileOpen(ipWin, strTitle, eFileFilter, strDefault, ref strReturn) : m_IAPIAdapter.bMultiFileOpen(ipWin, strTitle, eFileFilter, strDefault, ref strReturn);
		}

		public bool bMultiFileOpen(IWin32Window ipWin, string strTitle, FileFilters[] eaFileFilters, string strDefault, ref string strReturn)
		{
			EnsureAdapterInitialization();
			return (m_IAPIAdapter == null) ? PathUI.bMultiFileOpen(ipWin, strTitle, eaFileFilters, strDefault, ref strReturn) : m_IAPIAdapter.bMultiFileOpen(ipWin, strTitle, eaFileFilters, strDefault, ref strReturn);
		}

		public bool bMultiImageSave(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn, bool bPromptOverwrite)
		{
			EnsureAdapterInitialization();
			return (m_IAPIAdapter == null) ? PathUI.bMultiImageSave(ipWin, strTitle, strDefault, ref strReturn, bPromptOverwrite) : m_IAPIAdapter.bMultiImageSave(ipWin, strTitle, strDefault, ref strReturn, bPromptOverwrite);
		}

		public bool bMultiGridSave(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn, bool bPromptOverwrite)
		{
			EnsureAdapterInitialization();
			return (m_IAPIAdapter == null) ? PathUI.bMultiGridSave(ipWin, strTitle, strDefault, ref strReturn, bPromptOverwrite) : m_IAPIAdapter.bMultiGridSave(ipWin, strTitle, strDefault, ref strReturn, bPromptOverwrite);
		}

		public bool bMultiDatSave(IWin32Window ipWin, string strTitle, string strDefault, ref string strReturn, bool bPromptOverwrite)
		{
			EnsureAdapterInitialization();
			return (m_IAPIAdapter == null) ? PathUI.bMultiDatSave(ipWin, strTitle, strDefault, ref strReturn, bPromptOverwrite) : m_IAPIAdapter.bMultiDatSave(ipWin, strTitle, strDefault, ref strReturn, bPromptOverwrite);
		}

		public bool bMultiFileSave(IWin32Window ipWin, string strTitle, FileFilters eFileFilter, string strDefault, ref string strReturn, bool bPromptOverwrite)
		{
			EnsureAdapterInitialization();
			return (m_IAPIAdapter == null) ? PathUI.bMultiFileSave(ipWin, strTitle, eFileFilter, strDefault, ref strReturn, bPromptOverwrite) : m_IAPIAdapter.bMultiFileSave(ipWin, strTitle, eFileFilter, strDefault, ref strReturn, bPromptOverwrite);
		}

		public bool bMultiFileSave(IWin32Window ipWin, string strTitle, FileFilters[] eaFileFilters, string strDefault, ref string strReturn, bool bPromptOverwrite)
		{
			EnsureAdapterInitialization();
			return (m_IAPIAdapter == null) ? PathUI.bMultiFileSave(ipWin, strTitle, eaFileFilters, strDefault, ref strReturn, bPromptOverwrite) : m_IAPIAdapter.bMultiFileSave(ipWin, strTitle, eaFileFilters, strDefault, ref strReturn, bPromptOverwrite);
		}


		/// <summary>
		/// True only for fully opaque white; a colour with any alpha below 255 does not count, even
		/// if R, G and B are all 255.
		/// </summary>
		private bool isWhite(System.Drawing.Color col)
		{
			return ((col.A == 255) && (col.R == 255) && (col.G == 255) && (col.B == 255));
		}

		/// <summary>
		/// Returns false when the user accepts a colour, including when transparent is chosen, and
		/// true when the dialog is cancelled; bColorGui inverts this. On cancel iColor is left as
		/// it was.
		/// </summary>
		private bool bColorForm( ref int iColor, bool bAskTransparent)
		{
			System.Windows.Forms.ColorDialog colorDlg = new System.Windows.Forms.ColorDialog();
			// Converts the incoming integer colour to a System.Drawing colour so the dialog opens
			// on the current choice.
			ColAny col = new ColAny(iColor);
			colorDlg.Color = col.GetColor();
			// A transparent start colour is shown as white, because the dialog shows only opaque
			// colours; with bAskTransparent, white is also where the user picks transparent.
			if (colorDlg.Color == System.Drawing.Color.Transparent)
			{
				colorDlg.Color = System.Drawing.Color.White;
			}
			else if (iColor == 0)
			{
				// An iColor of 0 is also shown as white when transparency may be asked for,
				// matching the value 0 stored below for a transparent choice.
				if (bAskTransparent)
				{
					colorDlg.Color = System.Drawing.Color.White;
				}
			}

			if (colorDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				if ( bAskTransparent && isWhite(colorDlg.Color) )
				{
					// Picking white while bAskTransparent is set asks whether white should mean
					// transparent; No stores 0 and returns the same false as an accepted colour.
					DialogResult dlr = MessageBox.Show(_("Do you want white (Yes) or transparent (No)?"), _("Colour Selection"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (dlr == DialogResult.No)
					{
						iColor = 0;
						return false;
					}
					// Only R, G and B are copied into the ColAny, so any alpha from the dialog is
					// dropped before conversion.
					col = new ColAny(2, colorDlg.Color.R, colorDlg.Color.G, colorDlg.Color.B);
				}
				else
				{
					col = new ColAny (2, colorDlg.Color.R, colorDlg.Color.G, colorDlg.Color.B);
				}

				// The chosen colour is written back through the ref parameter as the integer form
				// returned by GetGeoCol.
				iColor = col.GetGeoCol();
				return false;
			}
			// if you clicked cancel you want to do nothing,return true always if you clicked
			// cancel.
			return true;
		}

		/// <summary>
		/// Returns true when a colour was chosen, whether from the inverted bColorForm result or
		/// from the adapter, and false when the user cancelled.
		/// </summary>
		public bool bColorGui(ref int iColor,bool bAskTransparent)
		{
			EnsureAdapterInitialization();
			return (m_IAPIAdapter == null) ? !bColorForm(ref iColor, bAskTransparent) : m_IAPIAdapter.bColorGui(ref iColor, bAskTransparent);
		}

		public bool bPatternGui(ref int iPatNum, ref double dPatSize, ref int iPatThickness, ref double dPatDensity, ref int iPatColor, ref int iPatBackColor)
		{
			EnsureAdapterInitialization();
			// The native pattern form reports success as 0, so only a zero return becomes true;
			// the ref arguments carry the pattern settings both in and out.
			return (m_IAPIAdapter == null) ? Ixritra.Desktop.GXNet.CGUI.iPatternForm(ref iPatNum, ref dPatSize, ref iPatThickness, ref dPatDensity, ref iPatColor, ref iPatBackColor) == 0 : m_IAPIAdapter.bPatternGui(ref iPatNum, ref dPatSize, ref iPatThickness, ref dPatDensity, ref iPatColor, ref iPatBackColor);
		}

		public void RenderPattern(IntPtr dc, int iLeft, int iBottom, int iRight, int iTop, int iPatNum, double dPatSize, int iThick, double dDensity, int iForeCol, int iBackCol, bool bControlEnabled, bool bButton, bool bSelected)
		{
			EnsureAdapterInitialization();	
			if (m_IAPIAdapter == null)
			{
				// The native renderer takes ints rather than bools, so each flag is passed as 1
				// for true and 0 for false.
				Ixritra.Desktop.GXNet.CGUI.RenderPattern(dc, iLeft, iBottom, iRight, iTop, iPatNum, dPatSize, iThick, dDensity, iForeCol, iBackCol, bControlEnabled ? 1 : 0, bButton ? 1 : 0, bSelected ? 1 : 0);
			}
			else
			{
				m_IAPIAdapter.RenderPattern(dc, iLeft, iBottom, iRight, iTop, iPatNum, dPatSize, iThick, dDensity, iForeCol, iBackCol, bControlEnabled, bButton, bSelected);
			}
		}
		#endregion

		#region IWizardClass Members
		public string strGetGlobal(string strParam)
		{
			EnsureAdapterInitialization();	
			// Stays null unless a value is found: with an adapter its result is returned as is,
			// and with no adapter a nonzero return from CSYS.IiGlobal resets it to null.
			string strRetVal = null;
			if (m_IAPIAdapter != null)
			{
				strRetVal = m_IAPIAdapter.strGetGlobal(strParam);
			}
			else if (CSYS.IiGlobal(strParam, ref strRetVal) != 0)
			{
				strRetVal = null;
			}
			return strRetVal;
		}

		public bool bInteractive()
		{
			EnsureAdapterInitialization();	
			// Native CSYS.iInteractive returns an int, and any nonzero value means interactive
			// mode.
			return (m_IAPIAdapter == null) ? CSYS.iInteractive() != 0 : m_IAPIAdapter.bInteractive();
		} 

		public void Abort(String strMessage)
		{
			EnsureAdapterInitialization();	
			if (m_IAPIAdapter == null)
			{
				// With no adapter, the abort message goes straight to CSYS.Abort.
				CSYS.Abort(strMessage);
			}
			else
			{
				m_IAPIAdapter.Abort(strMessage);
			}
		}
		#endregion

		#region IGeoWizard Members
		public List<string> GetDocumentsList(string strType)
		{
			EnsureAdapterInitialization();	
			if (m_IAPIAdapter == null)
			{
				List<string> listDocuments = new List<string>();

				// The native list lives only inside this using block; each entry is copied into a
				// managed list before the list is disposed.
				using (CVV ccDocuments = CVV.Create(-1040, 0))
				{
					// Fills the native list with the names of open documents of the requested
					// type, read back below one index at a time.
					Ixritra.Desktop.GXNet.CPROJ.iListDocuments(ccDocuments, strType);
					for (int i = 0; i < ccDocuments.iLength(); i++)
					{
						string document = string.Empty;
						ccDocuments.IGetString(i, ref document);
						listDocuments.Add(document);
					}
				}
				return listDocuments;
			}
			return m_IAPIAdapter.GetDocumentsList(strType);
		}

		public Dictionary<string, string> GetFontList(int fontType)
		{
			// Created before the adapter check but returned only on the native path; with an
			// adapter, the adapter's own dictionary is returned instead.
			Dictionary<string, string> gsFontList = new Dictionary<string, string>();
			EnsureAdapterInitialization();	
			if (m_IAPIAdapter == null)
			{
				String gsFontPath = "";
				String gsFontName = "";
				int i;
				int iLength;


				using (CLST clstFonts = CLST.Create (1024))
				{
					CSYS.FontLST(clstFonts, fontType);
					iLength = clstFonts.iSize();
					for (i = 0; i < iLength; i++)	
					{
						// Column 0 of each row holds the font path and column 1 its name; the name
						// becomes the key and the path the value.
						clstFonts.GtItem(0, i, ref gsFontPath);
						clstFonts.GtItem(1, i, ref gsFontName);
						gsFontList.Add(gsFontName, gsFontPath);
					}
				}
				return gsFontList;
			}
			return m_IAPIAdapter.GetFontList(fontType);
		}

		public void GetDATDefaults(int iType, bool bOpen, ref string strExt, ref string strQual)
		{
			EnsureAdapterInitialization();	
			if (m_IAPIAdapter == null) 
			{
				// The native call expects 0 for open and 1 for save, so bOpen is turned into that
				// int here; the adapter receives the bool itself.
				Ixritra.Desktop.GXNet.CGUI.IGetDATDefaults(iType, bOpen ? 0 : 1, ref strExt, ref strQual);
			}
			else
			{
				m_IAPIAdapter.GetDATDefaults(iType, bOpen, ref strExt, ref strQual);
			}
		}

		public void GetFileFilter(int iFilter, ref string strFilter, ref string strMask, ref string strExt, ref int iDirectory)
		{
			EnsureAdapterInitialization();	
			if (m_IAPIAdapter == null)
			{
				// Native and adapter paths take the same ref outputs, so the caller reads the
				// filter, mask, extension and directory flag the same way either way.
				Ixritra.Desktop.GXNet.CGUI.IGetFileFilter(iFilter, ref strFilter, ref strMask, ref strExt, ref iDirectory);
			}
			else
			{
				m_IAPIAdapter.GetFileFilter(iFilter, ref strFilter, ref strMask, ref strExt, ref iDirectory);
			}
		}

		public bool bGeoFindPath(string strFile, int iSearchPath, int iGeoDir, ref string strFoundPath)
		{
			EnsureAdapterInitialization();	
			// Here the native convention is the reverse of the existence checks: a zero return
			// from iFindPathEx means the file was found and becomes true.
			return (m_IAPIAdapter == null) ? CSYS.iFindPathEx(strFile, iSearchPath, iGeoDir, ref strFoundPath) == 0: m_IAPIAdapter.bGeoFindPath(strFile, iSearchPath, iGeoDir, ref strFoundPath);
		}

		public void GeoGetDirectory(int iGeoDir, ref string strFolder)
		{
			EnsureAdapterInitialization();	
			if (m_IAPIAdapter == null)
			{
				CSYS.IGetDirectory(iGeoDir, ref strFolder);
			}
			else
			{
				m_IAPIAdapter.GeoGetDirectory(iGeoDir, ref strFolder);
			}
		}
		#endregion

		/// <summary>
		/// Default validator that always passes with an empty message; it is static so the field
		/// initializer can use it before the object is constructed.
		/// </summary>
		public static bool NullValidation( ref string strError )
		{
			strError = string.Empty;
			return true;
		}


        /// <summary>
        /// Needs to be set before the control is given a parent, because registration happens only
        /// in the ParentChanged handler.
        /// </summary>
        public INI INIComponent
        {
            get;
            set;
        }

        /// <summary>
        /// Runs on every change of parent, so a control moved under another form or wizard
        /// registers its INI component there as well.
        /// </summary>
        private void BaseControl_ParentChanged(object sender, EventArgs e)
        {
            //if we are being parented then check to see if we have an INI attached.
            if (this.INIComponent != null) //if we are a INI control
            {
                //Scane the form tree up for either a BaseForm or BaseWizard to register the parent with
                for (Control ctrl = this.Parent; ctrl != null; ctrl = ctrl.Parent)
                {
                    if (ctrl is BaseForm)
                    {
                        ((BaseForm)ctrl).RegisterINIComponent(this.INIComponent);
                        // Registration stops at the nearest BaseForm or BaseWizard ancestor, so an
                        // outer form or wizard further up does not receive the component.
                        break;
                    }
                    else if (ctrl is BaseWizard)
                    {
                        ((BaseWizard)ctrl).RegisterINIComponent(this.INIComponent);
                        break;
                    }
                }
            }
        }

        #region UI
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose call and not during
            // finalization, following the standard Dispose(bool) pattern.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BaseControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "BaseControl";
            this.ParentChanged += new System.EventHandler(BaseControl_ParentChanged);
            this.ResumeLayout(false);
        }
        #endregion

        #endregion
    }
}
