/*
 * Binds named int, real, string and colour parameters to buddy controls and moves their values
 * between those controls and a parameter store addressed by GroupName and parameter name. Each
 * parameter's DefaultValue works as the cached last stored value: the Sync...ValuesToMatchDisk
 * methods load storage into it, the Refresh methods copy it into controls, and the SyncDiskToMatch
 * methods write control values to storage and then reload the cache. The SyncCurrent methods
 * instead read storage straight into the controls and leave the cache alone. Storage is an
 * IParamStorage taken from an IAdapterProperties ancestor of ContainerControl and looked up once
 * on first access; when none is found, the static CSYS functions are used. Assigning a parameter
 * array checks names and buddy controls for duplicates and, outside design mode, loads values,
 * refreshes the controls and registers them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.Controls
{
    /// <summary>
    /// The Designer attribute attaches INIComponentDesigner, so design-surface behaviour for this
    /// component comes from that class.
    /// </summary>
    [Designer(typeof(INIComponentDesigner), typeof(IDesigner))]
    public class INI : System.ComponentModel.Component
    {
		/// <summary>
		/// Filled by GetAdapterParameterStorage; while it stays null, every disk helper below falls
		/// back to the static CSYS calls.
		/// </summary>
		private IParamStorage adapterParameterStorage;
        /// <summary>
        /// Set after the first ancestor search whether or not storage was found, so the parent
        /// chain is walked at most once per instance.
        /// </summary>
        private bool attemptedToGetAdapterParameterStorage;

		/// <summary>
		/// Starting point of the ancestor search for adapter storage.
		/// </summary>
		private System.Windows.Forms.ContainerControl _containerControl;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Adds itself to the given container before InitializeComponent, so disposing the
		/// container also disposes this component; a null container throws NullReferenceException
		/// at container.Add.
		/// </summary>
		public INI(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
            container.Add(this);

            InitializeComponent();
		}

		/// <summary>
		/// Hidden from the property grid; in the designer the Site setter fills it with the host's
		/// root component.
		/// </summary>
		[Browsable(false)]
		public System.Windows.Forms.ContainerControl ContainerControl
		{
			get
			{
				return _containerControl;
			}
			set
			{
				// Changing it after storage has been looked up does not change which storage is
				// used, because the search result is cached.
				_containerControl = value;
			}
		}

		/// <summary>
		/// Section name passed to every read and write; changing it affects later storage calls
		/// only and does not reload the cached DefaultValues.
		/// </summary>
		private string groupName = "GROUPNAME";
        [Category("GX Group Definition")]
        [Browsable(true)]
        [Description("Specify the group name for the parameters (e.g. V3DVOX)")]
		public string GroupName
		{
			get
			{
				return groupName;
			}
			set
			{
				groupName = value;
			}
		}

		/// <summary>
		/// Starts as an empty array rather than null so the loops and duplicate checks can run
		/// before any array is assigned.
		/// </summary>
		private IntParameter[] intParameters = new IntParameter[0];
        [Category("GX Parameters")]
		[Browsable(true)]
		[Description("Add/remove INT parameters")]
		public IntParameter[]  IntParameters
		{
			get
			{
				// Returns the live array, so changing its elements directly skips the duplicate
				// check and the storage sync that the setter performs.
				return intParameters;
			}
			set
			{
                // Runs before the assignment, so a rejected array throws and leaves the previous
                // array in place; it compares against the real and string arrays as they are at
                // this moment.
                ValidateForDuplications(value);
                intParameters = value; 

                // Update all INT controls to refelect what is on the disk.
                if (!DesignMode)
                {
                    // Loads stored values into each DefaultValue first, so the refresh that
                    // follows shows storage rather than the values that came with the array.
                    SyncIntValuesToMatchDisk();
                    RefreshIntControls();

                    // Points each buddy control's INIComponent back at this instance; parameters
                    // with no buddy control are skipped.
                    RegisterWithParameters(intParameters);
                }
			}
		}

		private RealParameter[] realParameters = new RealParameter[0];
        [Category("GX Parameters")]
		[Browsable(true)]
		[Description("Add/remove REAL parameters")]
		public RealParameter[]  RealParameters
		{
			get
			{
				return realParameters;
			}
			set
			{
                // Compared against the current int and string arrays.
                ValidateForDuplications(value);
				realParameters = value;
                // Update all REAL controls to refelect what is on the disk.
                if (!DesignMode)
                {
                    // Real values are loaded before RefreshRealControls so the controls show what
                    // storage holds.
                    SyncRealValuesToMatchDisk();
                    RefreshRealControls();

                    RegisterWithParameters(realParameters);
                }
			}
		}

		private StringParameter[] stringParameters = new StringParameter[0];
        [Category("GX Parameters")]
		[Browsable(true)]
		[Description("Add/remove STRING parameters")]
		public StringParameter[]  StringParameters
		{
			get
			{
				return stringParameters;
			}
			set
			{
                // Compared against the current int and real arrays.
                ValidateForDuplications(value);
				stringParameters = value;

                // Update all string controls to refelect what is on the disk.
                if (!DesignMode)
                {
                    // Pre-fix the Default values in comboBoxs with the parameters.DefaultValue

                    ResetComboBoxDefaultValues();
                    // ResetComboBoxDefaultValues must run before this sync, because the sync
                    // overwrites DefaultValue with the stored value; the combo boxes therefore get
                    // the value supplied in the array, not the stored one.
                    SyncStringValuesToMatchDisk();
                    RefreshStringControls();

                    RegisterWithParameters(stringParameters);
                }
			}
		}

        /// <summary>
        /// Copies each string parameter's DefaultValue into its ComboBoxControl buddy's own
        /// DefaultValue; buddies of any other type are skipped.
        /// </summary>
        private void ResetComboBoxDefaultValues()
        {
            for (int k = 0; k < stringParameters.Length; k++)
            {
                if (stringParameters[k].BuddyControl is ComboBoxControl)
                {
                    ComboBoxControl comboBox = stringParameters[k].BuddyControl as ComboBoxControl;
                    comboBox.DefaultValue = stringParameters[k].DefaultValue;
                }
            }
        }

		private GSColorParameter[] colorParameters = new GSColorParameter[0];
        [Category("GX Parameters")]
		[Browsable(true)]
		[Description("Add/remove COLOR parameters")]
		public GSColorParameter[]  GSColorParameters
		{
			get
			{
				return colorParameters;
			}
			set
			{
                // A GSColorParameter array matches none of the type checks in
                // ValidateForDuplications, so only duplicates inside the colour array itself are
                // detected, and the other setters do not compare against colour parameters.
                ValidateForDuplications(value);
				colorParameters = value;
                // Update all Color controls to refelect what is on the disk.
                if (!DesignMode)
                {
                    SyncColorValuesToMatchDisk();
                    RefreshColorControls();

                    RegisterWithParameters(colorParameters);
                }
			}
		}


        /// <summary>
        /// Linear search by exact, case-sensitive name returning the cached DefaultValue, which
        /// holds the value last read from or written to storage; storage itself is not read. Throws
        /// if no int parameter has that name.
        /// </summary>
        public int GetInt(String parameterName)
        {
            foreach (IntParameter param in intParameters)
            {
                if (param.Name.Equals(parameterName)) return param.DefaultValue;
            }

            // _n returns its argument unchanged, so the message appears exactly as written.
            throw new Exception(String.Format(_n("There is no INT parameter named {0}"), parameterName));
        }

        /// <summary>
        /// Same lookup as GetInt, over realParameters.
        /// </summary>
        public double GetReal(String parameterName)
        {
            foreach (RealParameter param in realParameters)
            {
                if (param.Name.Equals(parameterName)) return param.DefaultValue;
            }

            throw new Exception(String.Format(_n("There is no REAL parameter named {0}"), parameterName));
        }

        /// <summary>
        /// Same lookup over stringParameters; colour parameters have no matching getter.
        /// </summary>
        public String GetString(String parameterName)
        {
            foreach (StringParameter param in stringParameters)
            {
                if (param.Name.Equals(parameterName)) return param.DefaultValue;
            }

            throw new Exception(String.Format(_n("There is no STRING parameter named {0}"), parameterName));
        }

        /// <summary>
        /// Refreshes all controls passed in the collections to show the <c>last values</c> read from disk
        /// </summary>
        public void RefreshControls()
        {
            // Update all controls to refelect what is on the disk.
            RefreshIntControls();
            RefreshRealControls();
            RefreshStringControls();
            RefreshColorControls();
        }

        /// <summary>
        /// Reloads the 'last values' of all parameters from disk without updating the controls
        /// </summary>
        public void ReloadValuesFromDisk()
        {
            // Update last value properites to refect what is on the disk.
            // but do NOT update controls.
            SyncColorValuesToMatchDisk();
            SyncIntValuesToMatchDisk();
            SyncRealValuesToMatchDisk();
            SyncStringValuesToMatchDisk();
        }

        /// <summary>
        /// Updates the disk to match all controls assigned to this INI component
        /// </summary>
        public void SyncDiskToMatchCurrentControls()
        {
            // Write all control values to the disk
            SyncDiskToMatchCurrentIntControls();
            // Each per-kind method writes every bound control and then reloads that kind's
            // DefaultValues from storage.
            SyncDiskToMatchCurrentRealControls();
            SyncDiskToMatchCurrentStringControls();
            SyncDiskToMatchCurrentColorControls();
        }


        /// <summary>
        /// Sets the current value of all the controls in the component to the values on disk.
        /// </summary>
        public void SyncCurrentControlsToMatchDisk()
        {
            // false: every bound control is set from storage, whatever the stored value is.
            SyncCurrentControlsToMatchDisk(false);
        }

        /// <summary>
        /// Sets the current value of all the controls in the component to the values on disk,
        /// leaving a control unchanged where the value on disk is the dummy value for its type.
        /// </summary>
        public void SyncCurrentControlsToMatchDiskUseDefaultIfValueIsDummy()
        {
            SyncCurrentControlsToMatchDisk(true);
        }

        /// <summary>
        /// Sets the current value of all the controls in the component to the values on disk.
        /// </summary>
        /// <param name="UseDefaultIfValueIsDummy">
        /// If true, a control is left unchanged where the value on disk is the dummy value
        /// for its type (string controls are always set).
        /// </param>
        private void SyncCurrentControlsToMatchDisk(bool UseDefaultIfValueIsDummy)
        {
            // Unlike RefreshControls, these read storage for each control and leave the
            // parameters' DefaultValue untouched.
            SyncCurrentToMatchDiskIntControls(UseDefaultIfValueIsDummy);
            SyncCurrentToMatchDiskRealControls(UseDefaultIfValueIsDummy);
            SyncCurrentToMatchDiskStringControls(UseDefaultIfValueIsDummy);
            SyncCurrentToMatchDiskColorControls(UseDefaultIfValueIsDummy);
        }

        /// <summary>
        /// Refreshes the value of the BaseControl to reflect what is currently on the disk.
        /// </summary>
        /// <param name="ctl">BaseControl type.</param>
        /// <returns>True if a match was found and a refresh carried out, false otherwise</returns>
        /// <seealso cref="RefreshControls"/>
        public bool RefreshControl(BaseControl ctl)
        {
            // Search through the list of Int parameters first
            for (int k = 0; k < intParameters.Length; k++)
            {
                // Compares references; the first parameter bound to ctl wins, searching int, then
                // real, string and colour. The control receives the cached DefaultValue and
                // storage is not read.
                if (intParameters[k].BuddyControl is IIntControl && intParameters[k].BuddyControl == ctl)
                {
                    IIntControl intControl = intParameters[k].BuddyControl as IIntControl;
                    intControl.SetCurrentValue(intParameters[k].DefaultValue);
                    return true;
                }
            }

            // then through the list of Double parameters
            for (int k = 0; k < realParameters.Length; k++)
            {
                if (realParameters[k].BuddyControl is IRealControl && realParameters[k].BuddyControl == ctl)
                {
                    IRealControl realControl = realParameters[k].BuddyControl as IRealControl;
                    realControl.SetCurrentValue(realParameters[k].DefaultValue);
                    return true;
                }
            }

            // then through the list of String parameters
            for (int k = 0; k < stringParameters.Length; k++)
            {
                if (stringParameters[k].BuddyControl is IStringControl && stringParameters[k].BuddyControl == ctl)
                {
                    IStringControl stringControl = stringParameters[k].BuddyControl as IStringControl;
                    stringControl.SetCurrentValue(stringParameters[k].DefaultValue);
                    return true;
                }
            }

            // then through the list of ColorOrDummy parameters
            for (int k = 0; k < colorParameters.Length; k++)
            {
                if (colorParameters[k].BuddyControl is IColorControl && colorParameters[k].BuddyControl == ctl)
                {
                    IColorControl colorControl = colorParameters[k].BuddyControl as IColorControl;
                    colorControl.SetCurrentValue(colorParameters[k].DefaultValue);
                    return true;
                }
            }

            // Reached when ctl is bound to no parameter, or only to one whose buddy lacks the
            // matching control interface.
            return false;
        }

        /// <summary>
        /// Sets the disk values to equal the control's values.
        /// </summary>
        /// <param name="ctl">BaseControl type.</param>
        /// <returns>True if the control was found, otherwise false</returns>
        public bool SyncDiskToMatchControl(BaseControl ctl)
        {
            int index;

            // Each isSupported method returns the index of the first parameter bound to ctl, in
            // the same int, real, string, colour order as RefreshControl.
            if (isSupportedIntControl(ctl, out index))
            {
                IIntControl intControl = intParameters[index].BuddyControl as IIntControl;
                // Writes the control's value, then reads it back into DefaultValue so GetInt and
                // later refreshes see what storage now holds; if the entry is not found after the
                // write, DefaultValue keeps its old value.
                SetIntToDisk(groupName, intParameters[index].Name, intControl.CurrentValue());
                if (IntExistsOnDisk(groupName, intParameters[index].Name))
                {
                    intParameters[index].DefaultValue = GetIntFromDisk(groupName, intParameters[index].Name);
                }
                return true;
            }
            else if (isSupportedRealControl(ctl, out index))
            {
                IRealControl realControl = realParameters[index].BuddyControl as IRealControl;
                SetRealToDisk(groupName, realParameters[index].Name, realControl.CurrentValue());
                if (DoubleExistsOnDisk(groupName, realParameters[index].Name))
                {
                    realParameters[index].DefaultValue = GetRealFromDisk(groupName, realParameters[index].Name);
                }
                return true;
            }
            else if (isSupportedStringControl(ctl, out index))
            {
                IStringControl stringControl = stringParameters[index].BuddyControl as IStringControl;
                SetStringToDisk(groupName, stringParameters[index].Name, stringControl.CurrentValue());
                if (StringExistsOnDisk(groupName, stringParameters[index].Name))
                {
                    stringParameters[index].DefaultValue = GetStringFromDisk(groupName, stringParameters[index].Name);
                }
                return true;
            }
            else if (isSupportedColorControl(ctl, out index))
            {
                IColorControl colorControl = colorParameters[index].BuddyControl as IColorControl;
                // Colours are stored as text: Colour2Geo converts on the way out and
                // GetColorFromDisk converts back through Geo2Colour.
                SetStringToDisk(groupName, colorParameters[index].Name, GeoColourConverter.Colour2Geo(colorControl.CurrentValue()));
                if (StringExistsOnDisk(groupName, colorParameters[index].Name))
                {
                    // DefaultValue is re-read through GetColorFromDisk, so it holds the colour
                    // after a round trip through its stored text rather than the control's own
                    // Color value.
                    colorParameters[index].DefaultValue = GetColorFromDisk(groupName, colorParameters[index].Name);
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sets the paramater name for a specified control.
        /// </summary>
        /// <remarks>
        /// This allows the ParameterName for a control to be changed programatically. This method has been supplied 
        /// because designing a parameter name with 5 controls is impractical. A developer can use this function to 
        /// dynamically assign a parameter per control.
        /// </remarks>
        /// <param name="ctl">The control to be updated.</param>
        /// <param name="name">The new parameter name.</param>
        public void SetControlParameterName(BaseControl ctl, string name)
        {
            int index;

            // Renames only the first parameter bound to ctl; no duplicate check runs, and
            // DefaultValue keeps the value read under the old name until the next sync.
            if (isSupportedIntControl(ctl, out index))
            {
                intParameters[index].Name = name;
            }
            else if (isSupportedRealControl(ctl, out index))
            {
                realParameters[index].Name = name;
            }
            else if (isSupportedStringControl(ctl, out index))
            {
                stringParameters[index].Name = name;
            }
            else if (isSupportedColorControl(ctl, out index))
            {
                colorParameters[index].Name = name;
            }
        }

        /// <summary>
        /// When the component is placed on a design surface, the designer host's root component, if
        /// it is a ContainerControl, becomes ContainerControl and so anchors the storage search.
        /// </summary>
        public override System.ComponentModel.ISite Site
        {
            get
            {
                return base.Site;
            }
            set
            {
                base.Site = value;
                // A null site leaves ContainerControl as it was.
                if (value == null)
                {
                    return;
                }

                //Find the design environment's IDesignerHost.  
                IDesignerHost host = value.GetService(typeof(IDesignerHost)) as IDesignerHost;
                // Without a designer host, for example at run time, ContainerControl is left
                // unchanged here.
                if (host != null)
                {
                    // Get the document object.
                    IComponent rootComponent = host.RootComponent;
                    if (rootComponent is ContainerControl)
                    {
                        ContainerControl = rootComponent as ContainerControl;
                    }
                }
            }
        }

        /// <summary>
        /// Throws if the incoming array repeats a name or a non-null buddy control, or shares one
        /// with the other two of the int, real and string arrays. Example: assigning IntParameters
        /// containing a parameter named A while RealParameters already has one named A throws the
        /// duplicate-name exception. For any other array type both comparison arrays stay empty.
        /// </summary>
        private void ValidateForDuplications(IEnumerable<Parameter> parameters)
        {
            Parameter[] otherParameters1 = new Parameter[0];
            Parameter[] otherParameters2 = new Parameter[0];
            if (parameters is IntParameter[])
            {
                otherParameters1 = realParameters;
                otherParameters2 = stringParameters;
            }
            else if (parameters is RealParameter[])
            {
                otherParameters1 = intParameters;
                otherParameters2 = stringParameters;
            }
            else if (parameters is StringParameter[])
            {
                otherParameters1 = intParameters;
                otherParameters2 = realParameters;
            }

            // Names are checked before buddy controls, so an array with both kinds of duplicate
            // reports the name error.
            if (ContainsDuplicateNames(parameters) || SharesAnyNames(parameters, otherParameters1) || SharesAnyNames(parameters, otherParameters2))
            {
                throw new Exception(_n("Duplicate Name entries found. Please try again."));
            }

            if (ContainsDuplicateBuddyControls(parameters) || SharesAnyBuddyControls(parameters, otherParameters1) || SharesAnyBuddyControls(parameters, otherParameters2))
            {
                throw new Exception(_n("Duplicate BuddyControl entries found. Please try again."));
            }
        }

        /// <summary>
        /// Compares every pair of parameters, skipping a parameter against itself through Equals;
        /// names match case-sensitively. Example: names A, B, A return true when the first A meets
        /// the third.
        /// </summary>
        private static bool ContainsDuplicateNames(IEnumerable<Parameter> parameters)
        {
            foreach (Parameter param1 in parameters)
            {
                foreach (Parameter param2 in parameters)
                {
                    if (param1.Name.Equals(param2.Name) && !(param1.Equals(param2)))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True at the first name present in both sequences; false when either sequence is empty.
        /// </summary>
        private static bool SharesAnyNames(IEnumerable<Parameter> parameters1, IEnumerable<Parameter> parameters2)
        {
            foreach (Parameter param1 in parameters1)
            {
                foreach (Parameter param2 in parameters2)
                {
                    if (param1.Name.Equals(param2.Name))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// For each parameter, counts the parameters bound to the same buddy control, itself
        /// included, so a count above one means a real duplicate. Parameters without a buddy
        /// control are never counted. Example: p1 and p2 both bound to one text box give p1 a count
        /// of 2 and return true.
        /// </summary>
        private static bool ContainsDuplicateBuddyControls(IEnumerable<Parameter> parameters)
        {
            
            foreach (Parameter param1 in parameters)
            {
                int count = 0;

                foreach (Parameter param2 in parameters)
                {
                    if (param1.BuddyControl != null && param2.BuddyControl != null && 
                            param1.BuddyControl.Equals(param2.BuddyControl))
                        if (++count > 1) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Like SharesAnyNames but for buddy controls; parameters with a null buddy never match, so
        /// several unbound parameters across arrays are allowed.
        /// </summary>
        private static bool SharesAnyBuddyControls(IEnumerable<Parameter> parameters1, IEnumerable<Parameter> parameters2)
        {
            foreach (Parameter param1 in parameters1)
            {
                foreach (Parameter param2 in parameters2)
                {
                    if (param1.BuddyControl != null && param2.BuddyControl != null && 
                            param1.BuddyControl.Equals(param2.BuddyControl))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Links each buddy control back to this instance through its INIComponent property;
        /// parameters without a buddy control are skipped.
        /// </summary>
        private void RegisterWithParameters(IEnumerable<Parameter> parameters)
        {
            foreach (Parameter parameter in parameters)
            {
                if (parameter.BuddyControl != null)
                {
                    parameter.BuddyControl.INIComponent = this;
                }
            }
        }

        // Four special functions, which just call the value in the disk and then the individual type.
        private void SyncIntValuesToMatchDisk()
        {
            // For each intParameters, retrieve the value in disk and assign it to its properties DefaultVal field.
            for (int k = 0; k < intParameters.Length; k++)
            {
                // Entries absent from storage leave DefaultValue as it was, so the value supplied
                // with the array stays until something is written.
                if (IntExistsOnDisk(groupName, intParameters[k].Name))
                {
                    intParameters[k].DefaultValue = GetIntFromDisk(groupName, intParameters[k].Name);
                }
            }
        }

        private void SyncRealValuesToMatchDisk()
        {
            // For each realParameters, retrieve the value in disk and assign it to its properties DefaultVal field.
            for (int k = 0; k < realParameters.Length; k++)
            {
                // Real entries are tested with DoubleExistsOnDisk; missing ones keep their current
                // DefaultValue.
                if (DoubleExistsOnDisk(groupName, realParameters[k].Name))
                {
                    realParameters[k].DefaultValue = GetRealFromDisk(groupName, realParameters[k].Name);
                }
            }
        }

        private void SyncStringValuesToMatchDisk()
        {
            // For each stringParameters, retrieve the value in disk and assign it to its properties DefaultVal field.
            for (int k = 0; k < stringParameters.Length; k++)
            {
                if (StringExistsOnDisk(groupName, stringParameters[k].Name))
                {
                    stringParameters[k].DefaultValue = GetStringFromDisk(groupName, stringParameters[k].Name);
                }
            }
        }

        private void SyncColorValuesToMatchDisk()
        {
            // For each colorParameters, retrieve the value in disk and assign it to its properties DefaultVal field.
            for (int k = 0; k < colorParameters.Length; k++)
            {
                // Colour entries are stored as text, so existence is tested with
                // StringExistsOnDisk and the text is converted by GetColorFromDisk.
                if (StringExistsOnDisk(groupName, colorParameters[k].Name))
                {
                    colorParameters[k].DefaultValue = GetColorFromDisk(groupName, colorParameters[k].Name);
                }
            }
        }

        // And Four special functions to RefreshControls()
        private void RefreshIntControls()
        {
            for (int k = 0; k < intParameters.Length; k++)
            {
                // Pushes the cached DefaultValue into each bound control without reading storage,
                // so controls show what the last sync loaded. The type check also skips parameters
                // with no buddy control or a buddy of another kind.
                if (intParameters[k].BuddyControl is IIntControl)
                {
                    IIntControl intControl = intParameters[k].BuddyControl as IIntControl;
                    intControl.SetCurrentValue(intParameters[k].DefaultValue);
                }
            }
        }

        private void RefreshRealControls()
        {
            for (int k = 0; k < realParameters.Length; k++)
            {
                if (realParameters[k].BuddyControl is IRealControl)
                {
                    IRealControl realControl = realParameters[k].BuddyControl as IRealControl;
                    realControl.SetCurrentValue(realParameters[k].DefaultValue);
                }
            }
        }

        private void RefreshStringControls()
        {
            for (int k = 0; k < stringParameters.Length; k++)
            {
                if (stringParameters[k].BuddyControl is IStringControl)
                {
                    IStringControl stringControl = stringParameters[k].BuddyControl as IStringControl;
                    stringControl.SetCurrentValue(stringParameters[k].DefaultValue);
                }
            }
        }

        private void RefreshColorControls()
        {
            for (int k = 0; k < colorParameters.Length; k++)
            {
                if (colorParameters[k].BuddyControl is IColorControl)
                {
                    IColorControl colorControl = colorParameters[k].BuddyControl as IColorControl;
                    colorControl.SetCurrentValue(colorParameters[k].DefaultValue);
                }
            }
        }

        // Four special functions to SyncDiskToMatchCurrentControls

        private void SyncDiskToMatchCurrentIntControls()
        {
            // Only parameters whose buddy implements IIntControl are written; the others keep
            // their stored values.
            for (int k = 0; k < intParameters.Length; k++)
            {
                if (intParameters[k].BuddyControl is IIntControl)
                {
                    IIntControl intControl = intParameters[k].BuddyControl as IIntControl;
                    // A control value equal to the int dummy reaches storage as an empty string
                    // through SetIntToDisk.
                    SetIntToDisk(groupName, intParameters[k].Name, intControl.CurrentValue());
                }
            }

            // Refresh the intParameters for this group to contain the values just written to the Disk
            SyncIntValuesToMatchDisk();
        }

        private void SyncDiskToMatchCurrentRealControls()
        {
            for (int k = 0; k < realParameters.Length; k++)
            {
                if (realParameters[k].BuddyControl is IRealControl)
                {
                    IRealControl realControl = realParameters[k].BuddyControl as IRealControl;
                    SetRealToDisk(groupName, realParameters[k].Name, realControl.CurrentValue());
                }
            }

            // Refresh the realParameters for this group to contain the values just written to the Disk
            SyncRealValuesToMatchDisk();
        }

        private void SyncDiskToMatchCurrentStringControls()
        {
            for (int k = 0; k < stringParameters.Length; k++)
            {
                if (stringParameters[k].BuddyControl is IStringControl)
                {
                    IStringControl stringControl = stringParameters[k].BuddyControl as IStringControl;
                    SetStringToDisk(groupName, stringParameters[k].Name, stringControl.CurrentValue());
                }
            }

            // Refresh the stringParameters for this group to contain the values just written to the Disk
            SyncStringValuesToMatchDisk();
        }

        private void SyncDiskToMatchCurrentColorControls()
        {
            for (int k = 0; k < colorParameters.Length; k++)
            {
                if (colorParameters[k].BuddyControl is IColorControl)
                {
                    IColorControl colorControl = colorParameters[k].BuddyControl as IColorControl;
                    // Colour2Geo turns the control's Color into the text form that is stored.
                    SetStringToDisk(groupName, colorParameters[k].Name, GeoColourConverter.Colour2Geo(colorControl.CurrentValue()));
                }
            }

            // Refresh the colorParameters for this group to contain the values just written to the Disk
            SyncColorValuesToMatchDisk();
        }

        private void SyncCurrentToMatchDiskColorControls(bool UseDefaultIfValueIsDummy)
        {
            for (int k = 0; k < colorParameters.Length; k++)
            {
                if (colorParameters[k].BuddyControl is IColorControl)
                {
                    IColorControl colorControl = colorParameters[k].BuddyControl as IColorControl;
                    Color lastValue = GetColorFromDisk(groupName, colorParameters[k].Name);
                    // With the flag set, a stored Color.Transparent is treated as the colour dummy
                    // and the control keeps its current value; with the flag clear every control
                    // is set.
                    if (lastValue != Color.Transparent || !UseDefaultIfValueIsDummy)
                    {
                        colorControl.SetCurrentValue(lastValue);
                    }
                }
            }
        }

        private void SyncCurrentToMatchDiskStringControls(bool UseDefaultIfValueIsDummy)
        {
            for (int k = 0; k < stringParameters.Length; k++)
            {
                if (stringParameters[k].BuddyControl is IStringControl)
                {
                    IStringControl stringControl = stringParameters[k].BuddyControl as IStringControl;
                    string lastValue = GetStringFromDisk(groupName, stringParameters[k].Name);
                    stringControl.SetCurrentValue(lastValue);
                }
            }
        }

        private void SyncCurrentToMatchDiskRealControls(bool UseDefaultIfValueIsDummy)
        {
            for (int k = 0; k < realParameters.Length; k++)
            {
                if (realParameters[k].BuddyControl is IRealControl)
                {
                    IRealControl realControl = realParameters[k].BuddyControl as IRealControl;
                    double lastValue = GetRealFromDisk(groupName, realParameters[k].Name);
                    // Exact comparison with the real dummy also written by SetRealToDisk; only
                    // that precise value is skipped when the flag is set.
                    if (lastValue != -1e32 || !UseDefaultIfValueIsDummy)
                    {
                        realControl.SetCurrentValue(lastValue);
                    }
                }
            }
        }

        private void SyncCurrentToMatchDiskIntControls(bool UseDefaultIfValueIsDummy)
        {
            for (int k = 0; k < intParameters.Length; k++)
            {
                if (intParameters[k].BuddyControl is IIntControl)
                {
                    IIntControl intControl = intParameters[k].BuddyControl as IIntControl;
                    int lastValue = GetIntFromDisk(groupName, intParameters[k].Name);
                    // -2147483647 is int.MinValue + 1; with the flag set, a stored value equal to
                    // it leaves the control unchanged.
                    if (lastValue != -2147483647 || !UseDefaultIfValueIsDummy)
                    {
                        intControl.SetCurrentValue(lastValue);
                    }
                }
            }
        }


        // And Four Utility functions for Refresh and Sync controls
        private bool isSupportedIntControl(BaseControl ctl, out int index)
        {
            // index is -1 whenever false is returned; callers read it only after a true result.
            index = -1;

            // Search through the list of Int parameters first
            for (int k = 0; k < intParameters.Length; k++)
            {
                if (intParameters[k].BuddyControl is IIntControl && intParameters[k].BuddyControl == ctl)
                {
                    index = k;
                    return true;
                }
            }
            return false;
        }

        private bool isSupportedRealControl(BaseControl ctl, out int index)
        {
            index = -1;

            // Search through the list of Real parameters.
            for (int k = 0; k < realParameters.Length; k++)
            {
                if (realParameters[k].BuddyControl is IRealControl && realParameters[k].BuddyControl == ctl)
                {
                    index = k;
                    return true;
                }
            }
            return false;
        }

        private bool isSupportedStringControl(BaseControl ctl, out int index)
        {
            index = -1;

            // Search through the list of String parameters.
            for (int k = 0; k < stringParameters.Length; k++)
            {
                if (stringParameters[k].BuddyControl is IStringControl && stringParameters[k].BuddyControl == ctl)
                {
                    index = k;
                    return true;
                }
            }

            return false;
        }

        private bool isSupportedColorControl(BaseControl ctl, out int index)
        {
            index = -1;

            // Search through the list of Color parameters.
            for (int k = 0; k < colorParameters.Length; k++)
            {
                if (colorParameters[k].BuddyControl is IColorControl && colorParameters[k].BuddyControl == ctl)
                {
                    index = k;
                    return true;
                }
            }

            return false;
        }

        // Exist functions
        private bool StringExistsOnDisk(string groupName, string parameterName)
        {
            // Storage is resolved lazily here; when no adapter storage exists, CSYS reports
            // existence as an int where nonzero means the entry exists.
            GetAdapterParameterStorage();
            if (adapterParameterStorage == null)
            {
                return (GeoEngine.Core.GXNet.CSYS.iExistString(groupName, parameterName) != 0);
            }
            // With adapter storage, existence comes from its bool methods instead.
            return adapterParameterStorage.bStringParamExists(groupName, parameterName);
        }

        private bool IntExistsOnDisk(string groupName, string parameterName)
        {
            GetAdapterParameterStorage();
            if (adapterParameterStorage == null)
            {
                return (GeoEngine.Core.GXNet.CSYS.iExistInt(groupName, parameterName) != 0);
            }
            return adapterParameterStorage.bIntParamExists(groupName, parameterName);
        }

        private bool DoubleExistsOnDisk(string groupName, string parameterName)
        {
            GetAdapterParameterStorage();
            if (adapterParameterStorage == null)
            {
                return (GeoEngine.Core.GXNet.CSYS.iExistReal(groupName, parameterName) != 0);
            }
            return adapterParameterStorage.bDoubleParamExists(groupName, parameterName);
        }

        /// <summary>
        /// No existence check is made here; the caller decides whether to test first.
        /// </summary>
        private int GetIntFromDisk(string groupName, string parameterName)
        {
            GetAdapterParameterStorage();
            if (adapterParameterStorage == null)
            {
                return GeoEngine.Core.GXNet.CSYS.iGetInt(groupName, parameterName);
            }
            return adapterParameterStorage.iGetParam(groupName, parameterName);
        }

        private double GetRealFromDisk(string groupName, string parameterName)
        {
            GetAdapterParameterStorage();
            if (adapterParameterStorage == null)
            {
                return GeoEngine.Core.GXNet.CSYS.rGetReal(groupName, parameterName);
            }
            return adapterParameterStorage.dGetParam(groupName, parameterName);
        }

        private string GetStringFromDisk(string groupName, string parameterName)
        {
            GetAdapterParameterStorage();
            if (adapterParameterStorage == null)
            {
                string returnVal = string.Empty;
                GeoEngine.Core.GXNet.CSYS.GtString(groupName, parameterName, ref returnVal);
                return returnVal;
            }
            // Adapter storage returns the string directly rather than through a ref argument.
            return adapterParameterStorage.GetParam(groupName, parameterName);
        }

        private Color GetColorFromDisk(string groupName, string parameterName)
        {
            GetAdapterParameterStorage();
            if (adapterParameterStorage == null)
            {
                String color = string.Empty;
                GeoEngine.Core.GXNet.CSYS.GtString(groupName, parameterName, ref color);
                // Both branches read the colour as text and convert it with Geo2Colour.
                return GeoColourConverter.Geo2Colour(color);
            }
            return GeoColourConverter.Geo2Colour(adapterParameterStorage.GetParam(groupName, parameterName));
        }

        // Set functions for writing to the disk.
        private void SetIntToDisk(string groupName, string parameterName, int value)
        {
            // Ensures that a -2147483647 is set back to the disk as a "", which will undefine the field on disk.
            if (value == -2147483647)
            {
                SetStringToDisk(groupName, parameterName, "");
                return;
            }

            // Every value other than the dummy goes to adapter storage if one was found, otherwise
            // to CSYS.SetInt.
            GetAdapterParameterStorage();
            if (adapterParameterStorage == null)
            {
                GeoEngine.Core.GXNet.CSYS.SetInt(groupName, parameterName, value);
            }
			else
			{
				adapterParameterStorage.SetIntParam(groupName, parameterName, value);
			}
        }

        private void SetRealToDisk(string groupName, string parameterName, double value)
        {
            // Ensures that a -1e32 is set back to the disk as a "", which will undefine the field on disk.
            if (value == -1e32)
            {
                SetStringToDisk(groupName, parameterName, "");
                return;
            }

            // Same routing as SetIntToDisk: adapter storage when found, otherwise CSYS.SetReal.
            GetAdapterParameterStorage();
            if (adapterParameterStorage == null)
            {
                GeoEngine.Core.GXNet.CSYS.SetReal(groupName, parameterName, value);
            }
			else
			{
				adapterParameterStorage.SetDoubleParam(groupName, parameterName, value);
			}
        }

        private void SetStringToDisk(string groupName, string parameterName, string value)
        {
            GetAdapterParameterStorage();
            if (adapterParameterStorage == null)
            {
                GeoEngine.Core.GXNet.CSYS.SetString(groupName, parameterName, value);
            }
			else
			{
				adapterParameterStorage.SetParam(groupName, parameterName, value);
			}
        }



        /// <summary>
        /// Walks from _containerControl up through every Parent, taking ParamStorage from each
        /// IAdapterProperties ancestor that has one; the loop does not stop at the first match, so
        /// the outermost such ancestor wins. Example: a form and a panel inside it both implement
        /// IAdapterProperties with storage; the form's storage is kept.
        /// </summary>
        private void GetAdapterParameterStorage()
        {
            if (!attemptedToGetAdapterParameterStorage)
            {
				Control parent = _containerControl;
				while (parent != null)
				{
					if (parent as IAdapterProperties != null)
					{
						IAdapterProperties adapter = parent as IAdapterProperties;
						if (adapter.ParamStorage != null)
						{
                            adapterParameterStorage = adapter.ParamStorage;
						}
					}

					parent = parent.Parent;
				}
                // Set even when nothing was found or _containerControl was null, so a container or
                // adapter attached later is never searched and the CSYS fallback stays in use.
                attemptedToGetAdapterParameterStorage = true;
            }
        }

        /// <summary>
        /// Returns its argument unchanged; every exception message in this class passes through it.
        /// </summary>
        public static string _n(string stringToBeTranslated)
        {
            return stringToBeTranslated;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
        }
        #endregion
    }
}
