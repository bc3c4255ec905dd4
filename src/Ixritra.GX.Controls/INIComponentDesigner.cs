/*
 * Design-time designer for INI components. It exposes one verb that, when invoked, records the
 * designed component as an INI. It also has private helpers that create an INI for a group in the
 * same container and classify edit controls by the kind of value they store. Each is-storage-type
 * test accepts exactly the control types that its matching GetDefault method reads. The GetDefault
 * methods fall back to a fixed value for any other component.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace Ixritra.GX.Controls
{
    /// <summary>
    /// Controller class for the designer of an INI component.
    /// </summary>
    public class INIComponentDesigner : ComponentDesigner
    {
        /// <summary>
        /// Set by the migrate verb; null until then, and null again if the designed component is
        /// not an INI.
        /// </summary>
        INI currentINIComponent = null;

        /// <summary>
        /// Default constructor
        /// </summary>
        public INIComponentDesigner()
        {
        }

        /// <summary>
        /// Initializes the designer.
        /// </summary>
        /// <param name="component"></param>
        public override void Initialize(IComponent component)
        {
            base.Initialize(component);
        }

        /// <summary>
        /// Default action triggered when double click over the associated control is done.
        /// </summary>
        public override void DoDefaultAction()
        {
            // Only shows a fixed message box; the designed component is not touched.
            MessageBox.Show(_n("The event handler for the default action was invoked."));
        }

        public override DesignerVerbCollection Verbs
        {
            // Builds a new collection on every read, holding the single migrate verb wired to
            // onMigrateParams.
            get
            {       DesignerVerb[] verbs =
                    {
                        new DesignerVerb(_n("Migrate GX Params from parent into component."), onMigrateParams)
                    };
                
                return new System.ComponentModel.Design.DesignerVerbCollection(verbs);
            }
        }

        public static string _n(string stringToBeTranslated)
        {
            return stringToBeTranslated;
        }

        #region Private Event Handlers

        private void onMigrateParams(object sender, EventArgs e)
        {
            // The as cast yields null rather than throwing when the component is not an INI.
            currentINIComponent = this.Component as INI;
        }

        #endregion

        #region Private Methods

        INI CreateNewIniComponent(string group)
        {
            // Requires the designed component to be sited, since a null Site throws here. The new
            // INI is added to the same container as the designed component.
            INI settingsControl = new INI(this.Component.Site.Container);
            settingsControl.GroupName = group;

            return settingsControl;
        }

        bool isControlStringStorageType(Component component)
        {
            if (component is EditStringControl)
            {
                return true;
            }
            else if (component is FileEditControl)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        bool isControlRealStorageType(Component component)
        {
            if (component is EditRealControl)
            {
                return true;
            }
            else
            {
                return false;
            }
        }




        string GetDefaultStringValue(Component component)
        {
            if (component is EditStringControl)
            {
                return (component as EditStringControl).DefaultValue;
            }
            else if (component is FileEditControl)
            {
                return (component as FileEditControl).DefaultValue;
            }
            else
            {
                // Returns an empty string for any component that is neither string control.
                return "";
            }
        }



        double GetDefaultRealValue(Component component)
        {
            if (component is EditRealControl)
            {
                return (component as EditRealControl).DefaultValue;
            }
            else
            {
                // This is the same value that Range.Create(double, double) passes as its dummy.
                return -1e+32;
            }
        }

        int GetDefaultIntValue(Component component)
        {
            if (component is EditIntControl)
            {
                return (component as EditIntControl).DefaultValue;
            }
            else if (component is RadioButtonControl)
            {
                // A radio button contributes its EnumValue rather than a default.
                return (component as RadioButtonControl).EnumValue;
            }
            else if (component is CheckBoxControl)
            {
                // A check box maps its current Checked state to 1 or 0.
                if ((component as CheckBoxControl).Checked)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                // This is the same value that Range.Create(int, int) passes as its dummy.
                return -2147483647;
            }
        }

        bool isControlIntStorageType(Component component)
        {
            if (component is EditIntControl)
            {
                return true;
            }
            else if (component is RadioButtonControl)
            {
                return true;
            }
            else if (component is CheckBoxControl)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
    }
}
