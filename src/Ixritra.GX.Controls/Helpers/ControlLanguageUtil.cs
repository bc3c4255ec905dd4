/*
 * Translates the display strings of a control tree in place, replacing each with
 * LanguageUtil.Translate's result looked up under the root control's type. TranslateControl is the
 * recursive entry; on the root it also applies every ToolTip field to all descendants. Each
 * control's public properties are inspected through ControlProperty, and only a chosen set of
 * string properties and item collections is rewritten. Tool strips descend through their items,
 * and other containers translate group-box children before their remaining children. For string
 * properties on controls, an unchanged lookup falls back to the types of the control and its
 * parents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using System.Reflection;

namespace Ixritra.GX.Controls.Helpers
{
    public static class ControlLanguageUtil
    {
        /// <summary>
        /// Called with the same root at every level. Only the root call does the tooltip pass and
        /// skips the ITranslateControlsClass dispatch, so a root form implementing that interface
        /// is not sent back into its own TranslateControls.
        /// </summary>
        public static void TranslateControl(Control parentControl, Control rootControl)
        {
            // On the root control, we also want to translate tooltips..
            // for a control author this language pack code is transparent..
            if (parentControl == rootControl)
            {
                TranslateTooltips(parentControl);
            }

            // A nested control implementing the interface runs its own TranslateControls first,
            // then still receives the generic property and child pass below, looked up under the
            // outer root's type.
            if (parentControl != rootControl)
            {
                // Give a special control to opportunity to do own translation..
                if (parentControl is ITranslateControlsClass)
                    ((ITranslateControlsClass)parentControl).TranslateControls();
            }

            // Translate string properties of parent control..
            TranslateProperties(parentControl, rootControl);

            // Special handling for ToolStripItems..
            if (parentControl is ToolStrip)
            {
                // Tool strips are walked through Items rather than Controls;
                // TranslateToolStripItem then follows drop-down items.
                foreach (ToolStripItem item in (parentControl as ToolStrip).Items)
                {
                    TranslateToolStripItem(item, rootControl);
                }
            }
            else
            {
                // Group boxes go before their siblings; the two loops use complementary type
                // tests, so each child is visited exactly once.
                TranslateGroupBoxesFirstForCorrectGrowthBehaviour(parentControl, rootControl);
                TranslateNonGroupBoxChildren(parentControl, rootControl);
            }
        }

        #region ToolTips
        /// <summary>
        /// Each ToolTip found on the root is applied to every descendant control at any depth, but
        /// not to the root itself.
        /// </summary>
        private static void TranslateTooltips(Control rootControl)
        {
            List<ToolTip> toolTips = GetToolTipFields(rootControl);
            foreach (ToolTip toolTip in toolTips)
            {
                foreach (Control c in rootControl.Controls)
                {
                    TranslateToolTipsForControl(rootControl, toolTip, c);
                }
            }
        }

        private static void TranslateToolTipsForControl(Control rootControl, ToolTip toolTip, Control control)
        {
            // Depth-first recursion, children before the control itself, so descendants at every
            // level are reached.
            foreach (Control c in control.Controls)
            {
                TranslateToolTipsForControl(rootControl, toolTip, c);
            }

            string toolTipString = toolTip.GetToolTip(control);
            // Controls without a tip return an empty string and are skipped; the tip is rewritten
            // only when the lookup returns different text.
            if ( !string.IsNullOrEmpty(toolTipString) ) 
            {
                // Looked up under the root's type only; tooltips get no parent-type fallback.
                string translatedString = LanguageUtil.Translate(toolTipString, rootControl.GetType());
                if (translatedString != toolTipString)
                {
                    toolTip.SetToolTip(control, translatedString);
                }
            }
        }

        private static List<ToolTip> GetToolTipFields(Control parentControl)
        {
            List<ToolTip> toolTips = new List<ToolTip>();
            Type t = parentControl.GetType();
            // Instance fields of the root's runtime type, public or not; only fields declared
            // exactly as ToolTip and holding a value are collected, so a tip stored any other way
            // is not found.
            FieldInfo[] fields = t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (FieldInfo field in fields)
            {
                if (field.FieldType == typeof(ToolTip) && field.GetValue(parentControl) != null)
                {
                        toolTips.Add((ToolTip)field.GetValue(parentControl));
                }
            }
            return toolTips;
        }        
        #endregion

        #region Translation

        #region Controls/GroupBoxes
        private static void TranslateNonGroupBoxChildren(Control parentControl, Control rootControl)
        {
            foreach (Control childControl in parentControl.Controls)
            {
                // Group boxes were already handled by
                // TranslateGroupBoxesFirstForCorrectGrowthBehaviour, so only the remaining
                // children are translated here.
                if (!(childControl is GroupBoxControl || childControl is GroupBox))
                {
                    TranslateControl(childControl, rootControl);
                }
            }

            // specialcase for DataGridView child controls
            if (parentControl is DataGridView)
            {
                // Grid columns and rows are not child controls, so their HeaderText and
                // ToolTipText are translated here, after the grid's own children.
                DataGridView view = (DataGridView)parentControl;
                foreach (DataGridViewColumn col in view.Columns)
                {
                    TranslateProperties(col, rootControl);
                }
                foreach (DataGridViewRow row in view.Rows)
                {
                    TranslateProperties(row, rootControl);
                }

            }
        }

        // Fix autogrow behaviour of center aligned text
        private static void TranslateGroupBoxesFirstForCorrectGrowthBehaviour(Control parentControl, Control rootControl)
        {
            foreach (Control childControl in parentControl.Controls)
            {
                // Runs before TranslateNonGroupBoxChildren for the same parent, so every group box
                // in a container is translated before its siblings.
                if (childControl is GroupBoxControl || childControl is GroupBox)
                {
                    TranslateControl(childControl, rootControl);
                }
            }
        }
        #endregion

        #region StripItems
        private static void TranslateToolStripItem(ToolStripItem toolStripItem, Control rootControl)
        {
            // The item's own Text and ToolTipText are translated first, then its drop-down items
            // recursively, covering nested menus at any depth.
            TranslateProperties(toolStripItem, rootControl);

            if (toolStripItem is ToolStripDropDownItem)
            {
                foreach (ToolStripItem item in (toolStripItem as ToolStripDropDownItem).DropDownItems)
                {
                    TranslateToolStripItem(item, rootControl);
                }
            }
        }
        #endregion

        #region Reflection-based property translation

        #region Translate Control string properties
        private static void TranslateProperties(Control control, Control rootControl)
        {
            // Every public property of the runtime type is checked; the else-if chain means each
            // property is handled by at most one branch.
            foreach (PropertyInfo info in control.GetType().GetProperties())
            {
                ControlProperty controlProperty = new ControlProperty(info);

                // String based translations
                if (controlProperty.IsStringType)
                {
                    // Besides these three names, only properties that ControlProperty flags as
                    // custom are translated; other string properties such as Name stay as they
                    // are.
                    if ( info.Name.Equals(_n("Text")) || 
                         info.Name.Equals(_n("TabText")) || 
                         info.Name.Equals(_n("ToolTipText")) || 
                         controlProperty.IsIxritraCustom )
                    {
                        TranslateStringProperty(control, info, rootControl);
                    }
                }
                else if (controlProperty.IsContextMenuStrip)
                {
                    // A context menu is walked as a control tree of its own, using the same root.
                    TranslateContextMenuStripProperty(control, info, rootControl);
                }
                else if (controlProperty.IsComboBoxObjectCollectionType)
                {
                    // The custom branch applies only to ComboBoxControl and the plain branch only
                    // to ComboBox; a property of this kind on any other control is ignored.
                    if (controlProperty.IsIxritraCustom)
                    {
                        if (control is ComboBoxControl)
                        {
                            TranslateIxritraComboBoxCollectionProperty(control as ComboBoxControl, rootControl);
                        }
                    }
                    else
                    {
                        if (control is ComboBox)
                        {
                            TranslateComboBoxCollectionProperty(control as ComboBox, rootControl);
                        }
                    }
                }
                else if (controlProperty.IsListBoxObjectCollectionType)
                {
                    if (control is ListBox)
                    {
                        TranslateListBoxCollectionProperty(control as ListBox, rootControl);
                    }
                }
                else if (controlProperty.IsColumnHeaderCollectionType)
                {
                    if (control is ListView)
                    {
                        TranslateListViewColumnHeaderCollectionProperty(control as ListView, rootControl);
                    }
                }
            }
        }

        private static void TranslateProperties(ToolStripItem toolStripItem, Control rootControl)
        {
            foreach (PropertyInfo info in toolStripItem.GetType().GetProperties())
            {
                ControlProperty controlProperty = new ControlProperty(info);

                // String based translations
                if (controlProperty.IsStringType)
                {
                    // Tool strip items translate only Text and ToolTipText, without the parent
                    // fallback, because they are not Controls.
                    if (info.Name.Equals(_n("Text")) || info.Name.Equals(_n("ToolTipText")))
                    {
                        TranslateStringProperty(toolStripItem, info, rootControl);
                    }
                }
            }
        }

        private static void TranslateProperties(ColumnHeader columnHeader, Control rootControl)
        {
            foreach (PropertyInfo info in columnHeader.GetType().GetProperties())
            {
                ControlProperty controlProperty = new ControlProperty(info);

                // String based translations
                if (controlProperty.IsStringType && info.Name.Equals(_n("Text")) )
                {
                    TranslateStringProperty(columnHeader, info, rootControl);
                }
            }
        }

        private static void TranslateProperties(DataGridViewElement element, Control rootControl)
        {
            foreach (PropertyInfo info in element.GetType().GetProperties())
            {
                ControlProperty controlProperty = new ControlProperty(info);

                // String based translations
                if (controlProperty.IsStringType)
                {
                    // Used for DataGridView columns and rows; only HeaderText and ToolTipText are
                    // rewritten.
                    if (info.Name.Equals(_n("HeaderText")) || info.Name.Equals(_n("ToolTipText")))
                    {
                        TranslateStringProperty(element, info, rootControl);
                    }
                }
            }
        }
        
        /// <summary>
        /// Replaces a string property of a given object with it's translation.
        /// </summary>
        /// <param name="obj">The object on which to replace the property.</param>
        /// <param name="propertyInfo">The reflection data that came from the object.</param>
        /// <param name="rootControl">The root control of the entire form.</param>
        /// <param name="checkParent">Traverses the parent hierarchy if there's not .net translation on the form.
        /// Otherwise could have used translations of an inheriter form from inherited .net controls.</param>
        private static void SetTranslatedStringProperty(object obj, PropertyInfo propertyInfo, Control rootControl, bool checkParent = false)
        {
            string str = (string)propertyInfo.GetValue(obj, null);
            // Null or empty values are left untouched and never reach the lookup.
            if (!string.IsNullOrEmpty(str))
            {
                string translatedString = LanguageUtil.Translate(str, rootControl.GetType());
                // A result equal to the input counts as no translation and triggers the parent
                // walk; the walk applies only to Controls, and only when the caller asks for it.
                if (checkParent && translatedString == str && obj is Control)
                    translatedString = TraverseControlParentsForTranslation((Control) obj, str);

                // Written back even when the text is unchanged.
                propertyInfo.SetValue(obj, translatedString, null);
            }
        }

        private static void TranslateStringProperty(Control control, PropertyInfo propertyInfo, Control rootControl)
        {
            // Only the Control overload enables the parent fallback; the other overloads use the
            // default false.
            SetTranslatedStringProperty(control, propertyInfo, rootControl, true);
        }

        private static void TranslateStringProperty(ToolStripItem toolStripItem, PropertyInfo propertyInfo, Control rootControl)
        {
            SetTranslatedStringProperty(toolStripItem, propertyInfo, rootControl);
        }

        private static void TranslateStringProperty(ColumnHeader columnHeader, PropertyInfo propertyInfo, Control rootControl)
        {
            SetTranslatedStringProperty(columnHeader, propertyInfo, rootControl);
        }

        private static void TranslateStringProperty(DataGridViewElement element, PropertyInfo propertyInfo, Control rootControl)
        {
            SetTranslatedStringProperty(element, propertyInfo, rootControl);
        }

        private static string TraverseControlParentsForTranslation(Control control, string englishString)
        {
            Control currentControl = control;
            string translatedString = englishString;

            // For example, a Label inside a UserControl on a form is tried under the Label's type,
            // then the UserControl's, then the form's; the walk stops at the first lookup that
            // differs from the English text, or returns the English text once the top is passed.
            while (currentControl != null && translatedString == englishString)
            {
                translatedString = LanguageUtil.Translate(englishString, currentControl.GetType());
                currentControl = currentControl.Parent;
            }

            return translatedString;
        }

        private static void TranslateContextMenuStripProperty(Control control, PropertyInfo propertyInfo, Control rootControl)
        {
            ContextMenuStrip strip = (ContextMenuStrip)propertyInfo.GetValue(control, null);
            // A control without a context menu is skipped.
            if (strip != null)
            {
                TranslateControl(strip, rootControl);
            }
        }

        #region combobox helper methods
        private static void TranslateIxritraComboBoxCollectionProperty(ComboBoxControl box, Control rootControl)
        {
            // The entries are copied out first because Clear empties the collection; each rebuilt
            // Item keeps its Key, takes the translated Value and stays in its original position.
            // Every entry must be an Item for the cast to succeed.
            if (box.Items.Count > 0)
            {
                Item[] items = new Item[box.Items.Count];
                for (int i = 0; i < box.Items.Count; i++)
                {
                    items[i] = (Item)box.Items[i];
                }
                box.Items.Clear();
                foreach (Item item in items)
                {
                    box.Items.Add(new Item(LanguageUtil.Translate(item.Value, rootControl.GetType()), item.Key));
                }
            }
        }
        private static void TranslateComboBoxCollectionProperty(ComboBox box, Control rootControl)
        {
            // do not include inner combo boxes of combo box control or fileedit box control
            if (!(box.Parent is ComboBoxControl || box.Parent is FileEditControl) && box.Items.Count > 0
                && box.DataSource == null && box.Items.Cast<object>().All(o => o is string))
            {
                string[] items = new string[box.Items.Count];
                // CopyTo into a string array needs every item to be a string, so only unbound
                // boxes holding strings reach this point.
                box.Items.CopyTo(items, 0);
                // Clearing and re-adding in the original order changes only the displayed strings.
                box.Items.Clear();
                foreach (string item in items)
                {
                    box.Items.Add(LanguageUtil.Translate(item, rootControl.GetType()));
                }
            }
        }
        #endregion

        private static void TranslateListBoxCollectionProperty(ListBox box, Control rootControl)
        {
            // Same rebuild as for combo boxes but without the parent-type exclusion; data-bound
            // lists and lists holding any non-string object are left untouched.
            if (box.Items.Count > 0 && box.DataSource == null && box.Items.Cast<object>().All(o => o is string))
            {
                string[] items = new string[box.Items.Count];
                box.Items.CopyTo(items, 0);
                box.Items.Clear();
                foreach (string item in items)
                {
                    box.Items.Add(LanguageUtil.Translate(item, rootControl.GetType()));
                }
            }
        }

        private static void TranslateListViewColumnHeaderCollectionProperty(ListView box, Control rootControl)
        {
            // Each header goes through the ColumnHeader overload, which translates only its Text.
            for (int i = 0; i < box.Columns.Count; i++)
            {
                TranslateProperties(box.Columns[i], rootControl);
            }
        }
        #endregion

        /// <summary>
        /// Returns its input unchanged, so the property names it wraps are compared as literal
        /// names.
        /// </summary>
        private static string _n(string stringToBeTranslated)
        {
            return stringToBeTranslated;
        }
        #endregion
        #endregion
    }
}
