/*
 * Translates user-interface strings per class and applies those translations across a whole
 * WinForms control tree. A string is looked up in a cached TypeTranslationInfo for a given type,
 * then for each base type whose namespace contains "Ixritra", and any exception yields the input
 * unchanged. TranslateControl recurses from a root control: it translates the root's ToolTip
 * fields, selected string properties, context menus, list and combo items, list-view columns,
 * tool-strip items and grid columns and rows, using the root's type as the first lookup context.
 * Control text that stays unchanged falls back to the types of the control and its parents. The
 * per-type cache is shared by all threads behind a reader/writer lock and is emptied by
 * ClearTranslationMemory.
 */
using Ixritra.SWIG;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Ixritra.GX.Controls.Helpers
{
    /// <summary>
    /// Contains extension methods useful for translating strings and control text.
    /// </summary>
    public static partial class LanguageUtil
    {
        /// <summary>
        /// Extension method to define translation logic for a string.
        /// </summary>
        /// <param name="stringToBeTranslated">The text to be translated</param>
        /// <param name="theClass">The type of the Control</param>
        /// <returns>A translated string</returns>
        public static string Translate(this string stringToBeTranslated, Type theClass)
        {
            // Any exception from the lookup or from the base-type walk is caught here, and the
            // original text is returned instead of a translation failure.
            try
            {
                string translatedString = TranslateForClass(stringToBeTranslated, theClass);

                // Equality with the input is the only "not found" signal, so a string whose
                // translation is identical text also triggers the base-type walk. Example: for
                // class C : B : A where only A has an entry for "Save", C returns "Save"
                // unchanged, the walk tries B, then A, and ends with A's text.
                if (translatedString == stringToBeTranslated)
                    translatedString = TraverseBaseTypesForTranslation(stringToBeTranslated, theClass);

                return translatedString;
            }
            catch
            {
                return stringToBeTranslated;
            }
        }

        /// <summary>
        /// Walks up the inheritance chain one type at a time and stops at the first type that
        /// yields a different string or at the first base outside an "Ixritra" namespace.
        /// </summary>
        private static string TraverseBaseTypesForTranslation(string stringToBeTranslated, Type theClass)
        {
            string translatedString = stringToBeTranslated;

            // Stops when a base type gives different text, when there is no base type, or when the
            // base type's namespace does not contain "Ixritra" (case-sensitive). Framework base
            // classes such as UserControl are therefore not queried. If no type in the chain
            // matches, the input is returned.
            while (translatedString == stringToBeTranslated && IsBaseTypeValidForTranslation(theClass))
            {
                theClass = theClass.BaseType;
                translatedString = TranslateForClass(stringToBeTranslated, theClass);
            }

            return translatedString;
        }

        private static bool IsBaseTypeValidForTranslation(Type theClass)
        {
            // Substring match, so a namespace containing "Ixritra" anywhere in it qualifies.
            return (theClass.BaseType != null && theClass.BaseType.Namespace.Contains("Ixritra"));
        }

        private static string TranslateForClass(string stringToBeTranslated, Type theClass)
        {
            TypeTranslationInfo translationInfo = GetTypeTranslationInfo(theClass);
            string localizedString = translationInfo.Translate(stringToBeTranslated);

            // Keeps a trailing colon that the source had. If the source ends with ':' after
            // trailing whitespace is trimmed, and a real translation ends with neither ':' nor the
            // full-width '：', one ':' is appended. Example: "Name: " translated as "Nom" becomes
            // "Nom:", and the source's trailing space is not carried over. Untranslated strings
            // are returned as they are.
            if (localizedString != stringToBeTranslated
                && stringToBeTranslated.TrimEnd().EndsWith(_n(":"))
                && !localizedString.TrimEnd().EndsWith(_n(":"))
                && !localizedString.TrimEnd().EndsWith(System.Convert.ToString('：')))
            {
                localizedString = string.Format(_n("{0}:"), localizedString);
            }

            return localizedString;
        }

        internal static void ClearTranslationMemory()
        {
            // The write lock keeps readers from seeing the dictionary mid-clear. Dropping the
            // TypeTranslationInfo objects also discards their per-string caches, so the next
            // lookup for each type builds a fresh one; TestTranslationGrowth calls this when its
            // value changes.
            rwl.EnterWriteLock();

            typeTranslationInfoDict.Clear();

            rwl.ExitWriteLock();
        }

        /// <summary>
        /// Guards typeTranslationInfoDict, which is shared by every thread that translates.
        /// </summary>
        private static ReaderWriterLockSlim rwl = new ReaderWriterLockSlim();
        /// <summary>
        /// Holds one TypeTranslationInfo per Type, created on first use and kept until
        /// ClearTranslationMemory runs.
        /// </summary>
        private static Dictionary<Type, TypeTranslationInfo> typeTranslationInfoDict = new Dictionary<Type, TypeTranslationInfo>();

        private static TypeTranslationInfo GetTypeTranslationInfo(Type theClass)
        {
            // Only one thread at a time can hold the upgradeable read lock, so the miss check and
            // the Add below cannot race and Add never meets a duplicate key. Plain readers can
            // still run alongside until the write lock is taken.
            rwl.EnterUpgradeableReadLock();
            try
            {
                TypeTranslationInfo translationInfo;

                if (typeTranslationInfoDict.TryGetValue(theClass, out translationInfo))
                    return translationInfo;

                // Upgrading to the write lock waits for the other readers to leave before the
                // dictionary is modified.
                rwl.EnterWriteLock();
                try
                {
                    translationInfo = new TypeTranslationInfo(theClass);
                    typeTranslationInfoDict.Add(theClass, translationInfo);
                    return translationInfo;
                }
                finally
                {
                    rwl.ExitWriteLock();
                }
            }
            finally
            {
                rwl.ExitUpgradeableReadLock();
            }
        }

        /// <summary>
        /// Iterates through a control and translates the text of its tooltips, properties, tool strip items and child controls.
        /// </summary>
        /// <param name="parentControl">The control to search in</param>
        /// <param name="rootControl">Used as a way to determine the appropriate strings lookup for translation</param>
        public static void TranslateControl(Control parentControl, Control rootControl)
        {
            // The root's ToolTip components are handled only in this call. The recursion below
            // passes the same root to every child, so only the root call matches this test.
            if (parentControl == rootControl)
            {
                TranslateTooltips(parentControl);
            }

            // Nested controls that implement ITranslateControlsClass are asked to translate
            // themselves, but their properties and children are still processed below.
            if (parentControl != rootControl && parentControl is ITranslateControlsClass)
                (parentControl as ITranslateControlsClass).TranslateControls();

            TranslateProperties(parentControl, rootControl);

            // A ToolStrip's entries are items, not child controls, so its Controls collection is
            // not walked. A ContextMenuStrip also takes this branch.
            if (parentControl is ToolStrip)
            {
                foreach (ToolStripItem toolStripItem in (parentControl as ToolStrip).Items)
                {
                    TranslateToolStripItem(toolStripItem, rootControl);
                }
            }
            else
            {
                // GroupBoxControl and GroupBox children are translated in a first pass and all
                // other children in a second pass, so each direct child is visited exactly once.
                TranslateGroupBoxesFirstForCorrectGrowthBehaviour(parentControl, rootControl);
                TranslateNonGroupBoxChildren(parentControl, rootControl);
            }
        }

        private static void TranslateTooltips(Control rootControl)
        {
            // Each ToolTip field of the root is applied to every descendant of the root; no
            // tooltip is looked up for the root itself.
            var fields = GetToolTipFields(rootControl);

            foreach (var toolTip in fields)
            {
                foreach (Control control in rootControl.Controls)
                {
                    TranslateToolTipsForControl(rootControl, toolTip, control);
                }
            }
        }

        private static void TranslateToolTipsForControl(Control rootControl, ToolTip toolTip, Control control)
        {
            // Works depth-first, handling children before the control itself. The root's type is
            // the only lookup context, with no fallback to the control's own type or its parents'
            // types.
            foreach (Control childControl in control.Controls)
            {
                TranslateToolTipsForControl(rootControl, toolTip, childControl);
            }

            var currentToolTip = toolTip.GetToolTip(control);

            if (!string.IsNullOrEmpty(currentToolTip))
            {
                var translatedToolTip = currentToolTip.Translate(rootControl.GetType());

                // Writes back only when the text changed, so untranslated tooltips are left
                // untouched.
                if (translatedToolTip != currentToolTip)
                {
                    toolTip.SetToolTip(control, translatedToolTip);
                }
            }
        }

        static List<ToolTip> GetToolTipFields(Control parentControl)
        {
            var toolTips = new List<ToolTip>();

            var type = parentControl.GetType();
            // Reads the public and non-public instance fields of the root's runtime type. Only
            // fields declared exactly as ToolTip match; fields of a ToolTip subclass type do not.
            var fields = type.GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
            foreach (var fieldInfo in fields)
            {
                if (fieldInfo.FieldType == typeof(ToolTip))
                {
                    toolTips.Add((ToolTip)fieldInfo.GetValue(parentControl));
                }
            }

            return toolTips;
        }

        private static void TranslateNonGroupBoxChildren(Control parentControl, Control rootControl)
        {
            foreach (Control control in parentControl.Controls)
            {
                if (!(control is GroupBoxControl))
                {
                    if (!(control is GroupBox))
                    {
                        TranslateControl(control, rootControl);
                    }
                }
            }

            // DataGridView columns and rows are not controls, so their HeaderText and ToolTipText
            // properties are translated here through the DataGridViewElement overload.
            if (parentControl is DataGridView)
            {
                DataGridView dataGridView = (DataGridView)parentControl;
                foreach (DataGridViewColumn column in dataGridView.Columns)
                {
                    TranslateProperties(column, rootControl);
                }

                foreach (DataGridViewRow row in dataGridView.Rows)
                {
                    TranslateProperties(row, rootControl);
                }
            }
        }

        private static void TranslateGroupBoxesFirstForCorrectGrowthBehaviour(Control parentControl, Control rootControl)
        {
            foreach (Control control in parentControl.Controls)
            {
                if (control is GroupBoxControl || control is GroupBox)
                {
                    TranslateControl(control, rootControl);
                }
            }
        }

        private static void TranslateToolStripItem(ToolStripItem toolStripItem, Control rootControl)
        {
            TranslateProperties(toolStripItem, rootControl);
            // Drop-down items recurse into their DropDownItems, so nested submenus at any depth
            // are translated.
            if (toolStripItem is ToolStripDropDownItem)
            {
                foreach (ToolStripItem childItem in (toolStripItem as ToolStripDropDownItem).DropDownItems)
                {
                    TranslateToolStripItem(childItem, rootControl);
                }
            }
        }

        /// <summary>
        /// Marks literals that are not meant to be translated.
        /// </summary>
        private static string _n(string stringToBeTranslated)
        {
            return stringToBeTranslated;
        }

        private static void TranslateProperties(Control control, Control rootControl)
        {
            // Scans every public property and dispatches on its ControlProperty classification.
            // The first matching category wins, so a string property is never treated as a
            // collection.
            foreach (PropertyInfo propertyInfo in control.GetType().GetProperties())
            {
                var controlProperty = new ControlProperty(propertyInfo);

                if (controlProperty.IsStringType)
                {
                    // Among string properties, only Text, TabText, ToolTipText and those flagged
                    // IsIxritraCustom are translated. Other string properties, such as Name, are
                    // left alone.
                    if (propertyInfo.Name.Equals(_n("Text")) || propertyInfo.Name.Equals(_n("TabText")) || propertyInfo.Name.Equals(_n("ToolTipText")) || controlProperty.IsIxritraCustom)
                    {
                        TranslateStringProperty(control, propertyInfo, rootControl);
                    }
                }
                else if (controlProperty.IsContextMenuStrip)
                {
                    TranslateContextMenuStripProperty(control, propertyInfo, rootControl);
                }
                else if (controlProperty.IsComboBoxObjectCollectionType)
                {
                    // Custom combo collections are handled only on a ComboBoxControl, and standard
                    // ones only on a ComboBox; a control of the other type is skipped.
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


        /// <summary>
        /// Tool-strip items translate only Text and ToolTipText. They get no parent fallback,
        /// because they are not controls.
        /// </summary>
        private static void TranslateProperties(ToolStripItem toolStripItem, Control rootControl)
        {
            foreach (PropertyInfo propertyInfo in toolStripItem.GetType().GetProperties())
            {
                var controlProperty = new ControlProperty(propertyInfo);

                if (controlProperty.IsStringType)
                {
                    if (propertyInfo.Name.Equals(_n("Text")) || propertyInfo.Name.Equals(_n("ToolTipText")))
                    {
                        TranslateStringProperty(toolStripItem, propertyInfo, rootControl);
                    }
                }
            }
        }

        private static void TranslateProperties(ColumnHeader columnHeader, Control rootControl)
        {
            foreach (PropertyInfo propertyInfo in columnHeader.GetType().GetProperties())
            {
                var controlProperty = new ControlProperty(propertyInfo);

                if (controlProperty.IsStringType && propertyInfo.Name.Equals(_n("Text")))
                {
                    TranslateStringProperty(columnHeader, propertyInfo, rootControl);
                }
            }
        }


        /// <summary>
        /// Used for DataGridView columns and rows. Only properties named HeaderText or ToolTipText
        /// are translated, when the element's type has them.
        /// </summary>
        private static void TranslateProperties(DataGridViewElement element, Control rootControl)
        {
            foreach (PropertyInfo propertyInfo in element.GetType().GetProperties())
            {
                var controlProperty = new ControlProperty(propertyInfo);

                if (controlProperty.IsStringType)
                {
                    if (propertyInfo.Name.Equals(_n("HeaderText")) || propertyInfo.Name.Equals(_n("ToolTipText")))
                    {
                        TranslateStringProperty(element, propertyInfo, rootControl);
                    }
                }
            }
        }

        private static void SetTranslatedStringProperty(object obj, PropertyInfo propertyInfo, Control rootControl, bool checkParent = false)
        {
            // Null or empty text is skipped. Any non-empty value is written back even when
            // unchanged, so the property setter still runs.
            var englishString = (string)propertyInfo.GetValue(obj, null);

            if (!string.IsNullOrEmpty(englishString))
            {
                var translatedString = englishString.Translate(rootControl.GetType());

                // Only control properties, which pass checkParent as true, fall back to the
                // control's own type and its parents' types when the root's type gives no
                // translation.
                if (checkParent && translatedString == englishString && obj is Control)
                    translatedString = TraverseControlParentsForTranslation((Control)obj, englishString);

                propertyInfo.SetValue(obj, translatedString, null);
            }
        }

        private static void TranslateStringProperty(Control control, PropertyInfo propertyInfo, Control rootControl)
        {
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
            // Starts with the control itself, then moves through each Parent to the top of the
            // tree, stopping at the first type whose lookup changes the text. Example: a Label in
            // panel P on form F tries Label's type, then P's type, then F's type; if none of them
            // match, the English text is returned.
            Control currentControl = control;
            string translatedString = englishString;

            while (currentControl != null && translatedString == englishString)
            {
                translatedString = englishString.Translate(currentControl.GetType());
                currentControl = currentControl.Parent;
            }

            return translatedString;
        }

        private static void TranslateContextMenuStripProperty(Control control, PropertyInfo propertyInfo, Control rootControl)
        {
            // A null ContextMenuStrip is skipped. Otherwise its items are translated through
            // TranslateControl's ToolStrip branch.
            var contextMenuStrip = (ContextMenuStrip)propertyInfo.GetValue(control, null);
            if (contextMenuStrip != null)
            {
                TranslateControl(contextMenuStrip, rootControl);
            }
        }

        private static void TranslateIxritraComboBoxCollectionProperty(ComboBoxControl box, Control rootControl)
        {
            // Our combo boxes use an Items object that is an array of Value & Key objects.
            if (box.Items.Count > 0)
            {
                // The items are copied out before Clear, then re-added in the same order as new
                // Item objects with a translated Value and an unchanged Key.
                Item[] items = new Item[box.Items.Count];
                for (int i = 0; i < box.Items.Count; i++)
                {
                    items[i] = (Item)box.Items[i];
                }

                box.Items.Clear();
                foreach (Item item in items)
                {
                    box.Items.Add(new Item(item.Value.Translate(rootControl.GetType()), item.Key));
                }
            }
        }

        private static void TranslateComboBoxCollectionProperty(ComboBox box, Control rootControl)
        {
            // Skip these derived types combo boxes - they translate themselves
            if (!(box.Parent is ComboBoxControl) && !(box.Parent is FileEditControl))
            {
                if (box.Items.Count > 0 && box.DataSource == null && box.Items.Cast<object>().All(o => o is string))
                {
                    string[] items = new string[box.Items.Count];
                    // CopyTo into a string array throws if any item is not a string, and a bound
                    // list cannot be cleared, so only unbound lists of strings are rebuilt.
                    box.Items.CopyTo(items, 0);

                    box.Items.Clear();
                    foreach (string stringValue in items)
                    {
                        // Items keep their original order, and each one is looked up against the
                        // root's type only.
                        box.Items.Add(stringValue.Translate(rootControl.GetType()));
                    }
                }
            }
        }

        private static void TranslateListBoxCollectionProperty(ListBox box, Control rootControl)
        {
            // Follows the same rule as the combo-box case: only unbound lists whose items are all
            // strings are rebuilt.
            if (box.Items.Count > 0 && box.DataSource == null && box.Items.Cast<object>().All(o => o is string))
            {
                string[] items = new string[box.Items.Count];
                box.Items.CopyTo(items, 0);

                box.Items.Clear();
                foreach (string stringValue in items)
                {
                    box.Items.Add(stringValue.Translate(rootControl.GetType()));
                }
            }
        }

        private static void TranslateListViewColumnHeaderCollectionProperty(ListView box, Control rootControl)
        {
            // Each ColumnHeader's Text is translated in place through the ColumnHeader overload.
            for (int columnIndex = 0; columnIndex < box.Columns.Count; columnIndex++)
            {
                TranslateProperties(box.Columns[columnIndex], rootControl);
            }
        }
    }
}
