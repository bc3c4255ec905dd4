/*
 * Tests for the GX control helpers: saving and loading control values through INI parameters,
 * required and length validation, number and file boxes, collapse panel layout, Sanity argument
 * checks, range clamping, form translation, the zone file GX, and where the language choice is
 * stored. Several tests open a Ui.Session and reach the CSYS parameter store inside it. Others
 * write temporary folders, a key file or registry keys and remove them at the end. The tests
 * belong to the "GXControls" collection, so they share it with the other tests of that group.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Range = Ixritra.GX.Controls.Helpers.Sanity.Range;
using LanguageSettings;
using Microsoft.Win32;
using Xunit;

namespace Ixritra.Tests.GXControls
{
    /// <summary>The rules the jobs rest on: parameters through INI, required fields, translation
    /// falling back to the English text, and where the language choice is stored.</summary>
    [Collection("GXControls")]
    public class RulesTests
    {
        /// <summary>
        /// Values go both ways through one INI. Controls are written to the store under group
        /// GXCTEST and read back directly through CSYS. Then values put straight into the store are
        /// pulled back into the controls.
        /// </summary>
        [Fact]
        public void INI_saves_control_values_to_the_parameters_and_loads_them_back()
        {
            // The usings unwind in reverse, so the container is disposed before the session.
            using (Ui.Session())
            using (var container = new Container())
            {
                var name = new EditStringControl();
                var count = new EditIntControl();
                var ini = new INI(container) { GroupName = "GXCTEST" };
                // Each parameter ties a key in the group to a control: NAME to the string box and
                // COUNT to the int box.
                ini.StringParameters = new[] { new StringParameter { Name = "NAME", DefaultValue = "", BuddyControl = name } };
                ini.IntParameters = new[] { new IntParameter { Name = "COUNT", DefaultValue = 0, BuddyControl = count } };

                name.SetCurrentValue("alpha");
                count.SetCurrentValue(7);
                // Writes the current value of every tied control to the store; the reads below go
                // through CSYS rather than the INI, so they check what was actually stored.
                ini.SyncDiskToMatchCurrentControls();
                string stored = "";
                CSYS.GtString("GXCTEST", "NAME", ref stored);
                Assert.Equal("alpha", stored);
                Assert.Equal(7, CSYS.iGetInt("GXCTEST", "COUNT"));

                // These values bypass the INI and the controls. The sync that follows has to fetch
                // them from the store.
                CSYS.SetString("GXCTEST", "NAME", "beta");
                CSYS.SetInt("GXCTEST", "COUNT", 3);
                ini.SyncCurrentControlsToMatchDisk();
                Assert.Equal("beta", name.CurrentValue());
                Assert.Equal(3, count.CurrentValue());
            }
        }

        /// <summary>
        /// These are the single-control calls. SyncDiskToMatchControl returns true for a tied
        /// control. The INI getters then return the written values, and RefreshControl reloads a
        /// control from the store.
        /// </summary>
        [Fact]
        public void INI_keeps_the_value_written_for_one_control_for_its_getters_and_refresh()
        {
            using (Ui.Session())
            using (var container = new Container())
            {
                var name = new EditStringControl();
                var count = new EditIntControl();
                // A group of its own, GXCTEST1, so values stored by the previous test under
                // GXCTEST are not read here.
                var ini = new INI(container) { GroupName = "GXCTEST1" };
                ini.StringParameters = new[] { new StringParameter { Name = "NAME", DefaultValue = "", BuddyControl = name } };
                ini.IntParameters = new[] { new IntParameter { Name = "COUNT", DefaultValue = 0, BuddyControl = count } };

                name.SetCurrentValue("alpha");
                count.SetCurrentValue(7);
                Assert.True(ini.SyncDiskToMatchControl(name));
                Assert.True(ini.SyncDiskToMatchControl(count));
                Assert.Equal("alpha", ini.GetString("NAME"));
                Assert.Equal(7, ini.GetInt("COUNT"));

                // 9 is set on the control only and never written, so the refresh replaces it with
                // the stored 7.
                count.SetCurrentValue(9);
                Assert.True(ini.RefreshControl(count));
                Assert.Equal(7, count.CurrentValue());
            }
        }

        /// <summary>
        /// With every field of a new CustomResourcePackBuilder left empty, validation fails and the
        /// error text names editStringResourceName. Once the fields below are filled, it passes.
        /// </summary>
        [Fact]
        public void Required_fields_block_validation_until_filled_while_the_optional_folder_may_stay_empty()
        {
            using (var form = new global::CustomResourcePackBuilder.CustomResourcePackBuilder())
            {
                string error = "";
                Assert.False(form.bValidateDialog(ref error, false));
                Assert.Contains("editStringResourceName", error);

                string dir = Ui.TempDir();
                // The folder is a real temporary directory and the output file is a path inside
                // it.
                JobsTests.Field<FolderEditControl>(form, "inputResourceFolder").SetCurrentValue(dir);
                JobsTests.Field<FileEditControl>(form, "fileEditOutputFile").SetCurrentValue(Path.Combine(dir, "out.res"));
                // All four version parts are set to 1.
                foreach (var v in new[] { "versionMajor", "versionMinor", "versionBuild", "versionPrivate" })
                    JobsTests.Field<EditIntControl>(form, v).SetCurrentValue(1);
                JobsTests.Field<EditStringControl>(form, "editStringResourceName").SetCurrentValue("MyPack");
                JobsTests.Field<EditStringControl>(form, "editStringResourceAuthor").SetCurrentValue("Tester");
                JobsTests.Field<EditStringControl>(form, "editStringResourceDescription").SetCurrentValue("Pack");
                // The error text is cleared so that the message from the failed call above cannot
                // appear in the assertion text.
                error = "";
                Assert.True(form.bValidateDialog(ref error, false), error);
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Required = false lets a blank geodatabase box pass. A box built without setting Required
        /// fails when blank, so blank input is refused by default.
        /// </summary>
        [Fact]
        public void An_optional_geodatabase_left_blank_passes_validation()
        {
            using (var control = new GeoDatabaseEditControl { Required = false })
                Assert.True(control.bIsValid());
            using (var control = new GeoDatabaseEditControl())
                Assert.False(control.bIsValid());
        }

        /// <summary>
        /// MaximumLength is checked even when Required is false. With a limit of 3, "abcd" fails
        /// and "abc" passes, so the limit is inclusive.
        /// </summary>
        [Fact]
        public void An_optional_string_longer_than_its_maximum_length_fails_validation()
        {
            using (var control = new EditStringControl { Required = false, MaximumLength = 3 })
            {
                control.SetCurrentValue("abcd");
                Assert.False(control.bIsValid());
                control.SetCurrentValue("abc");
                Assert.True(control.bIsValid());
            }
        }

        /// <summary>
        /// EditValue gets null for both context and provider, plus the stored value. The test
        /// expects that exact string back, placeholder prefix included.
        /// </summary>
        [Fact]
        public void A_cancelled_template_file_dialog_keeps_the_stored_value()
        {
            // the template file is not found here, and the engine's browser comes back cancelled
            Assert.Equal("<TEMPLATEDIR>missing.map", new MapTemplateAnyFileOpenEditor().EditValue(null, null, "<TEMPLATEDIR>missing.map"));
        }

        /// <summary>
        /// Typing into the inner text box and setting Value each raise ValueChanged exactly once.
        /// Two typed values give 2 changes, and two set values bring the total to 4.
        /// </summary>
        [Fact]
        public void Typing_or_setting_a_number_shows_it_and_raises_ValueChanged_once()
        {
            using (var whole = new EditIntControl())
            using (var real = new EditRealControl())
            {
                int changes = 0;
                whole.ValueChanged += delegate { changes++; };
                real.ValueChanged += delegate { changes++; };
                // m_tbText is the inner text box, and setting its Text stands in for typing.
                JobsTests.Field<System.Windows.Forms.TextBox>(whole, "m_tbText").Text = "5";
                JobsTests.Field<System.Windows.Forms.TextBox>(real, "m_tbText").Text = "2.5";
                Assert.Equal(2, changes);
                // Both values go into one double array, so the int box's 5 is compared as 5.0.
                Assert.Equal(new[] { 5.0, 2.5 }, new[] { whole.Value, real.Value });

                whole.Value = 8;
                real.Value = 1.5;
                Assert.Equal(4, changes);
                // Setting Value is written back to the text box: 8 shows as "8" and 1.5 as "1.5".
                Assert.Equal(new[] { "8", "1.5" }, new[] { JobsTests.Field<System.Windows.Forms.TextBox>(whole, "m_tbText").Text, JobsTests.Field<System.Windows.Forms.TextBox>(real, "m_tbText").Text });
                Assert.Equal(8, whole.CurrentValue());
            }
        }

        /// <summary>
        /// A path set after choosing a list item becomes the base for a file name typed later.
        /// </summary>
        [Fact]
        public void Typing_after_a_packed_path_replaced_a_chosen_list_item_keeps_the_packed_volume()
        {
            using (var box = new FileEditControl())
            {
                // The browse list maps a display name to a full path, and selecting index 0 in the
                // inner combo chooses that item.
                box.BrowseListItems = new System.Collections.Generic.SortedList<string, string> { { "a.grd", "/data/a.grd" } };
                JobsTests.Field<System.Windows.Forms.ComboBox>(box, "m_cmbFileName").SelectedIndex = 0;
                // SetFilePath then replaces the chosen item with a path whose volume prefix comes
                // before the colon.
                box.SetFilePath("geo_XXX1:/b.grd");
                // Typing only a file name keeps the volume of the set path. c.grd becomes
                // geo_XXX1:/c.grd, not a path under the list item's /data folder.
                JobsTests.Field<System.Windows.Forms.TextBox>(box, "m_tbFileName").Text = "c.grd";
                Assert.Equal("geo_XXX1:/c.grd", box.strFullFilePath());
            }
        }

        /// <summary>
        /// The panel spans tops 100 to 180. The label beside it sits at 140, to its right, and the
        /// label below it sits at 200.
        /// </summary>
        [Fact]
        public void Collapsing_and_expanding_a_panel_puts_the_controls_beside_and_below_it_back()
        {
            using (var form = new System.Windows.Forms.Form())
            {
                var panel = new CollapsePanelControl { Location = new System.Drawing.Point(10, 100), Size = new System.Drawing.Size(100, 80) };
                var button = new CollapsePanelButtonControl { Location = new System.Drawing.Point(120, 100), CollapsePanel = panel };
                var beside = new System.Windows.Forms.Label { Location = new System.Drawing.Point(120, 140) };
                var below = new System.Windows.Forms.Label { Location = new System.Drawing.Point(10, 200) };
                form.Controls.AddRange(new System.Windows.Forms.Control[] { panel, button, beside, below });
                // ReInitialize is passed the panel's full height, 80.
                button.ReInitialize(80);

                // Two cycles check that repeated collapse and expand put every control back at the
                // same place, not shifted further on each pass.
                for (int cycle = 0; cycle < 2; cycle++)
                {
                    // Collapsing takes 80 out of the layout. The label below moves from 200 to
                    // 120, while the label beside the panel stays at 140.
                    button.Collapse();
                    Assert.Equal(new[] { 140, 120 }, new[] { beside.Top, below.Top });
                    // Restoring the height to 80 expands the panel, and the button, the beside
                    // label and the below label return to 100, 140 and 200.
                    panel.Height = 80;
                    Assert.Equal(new[] { 100, 140, 200 }, new[] { button.Top, beside.Top, below.Top });
                }
            }
        }

        /// <summary>
        /// The panel lies inside a 200-high box at top 100, and the label below sits on the form at
        /// 320, 20 under the box's bottom at 300.
        /// </summary>
        [Fact]
        public void Collapsing_and_expanding_a_panel_in_a_nested_container_moves_only_what_is_below_it()
        {
            using (var form = new System.Windows.Forms.Form())
            {
                var box = new System.Windows.Forms.Panel { Location = new System.Drawing.Point(0, 100), Size = new System.Drawing.Size(200, 200) };
                var panel = new CollapsePanelControl { Location = new System.Drawing.Point(10, 10), Size = new System.Drawing.Size(100, 80) };
                var button = new CollapsePanelButtonControl { Location = new System.Drawing.Point(120, 10), CollapsePanel = panel };
                var below = new System.Windows.Forms.Label { Location = new System.Drawing.Point(10, 320) };
                box.Controls.AddRange(new System.Windows.Forms.Control[] { panel, button });
                form.Controls.AddRange(new System.Windows.Forms.Control[] { box, below });
                button.ReInitialize(80);

                // Collapsing shrinks the box from 200 to 120 without moving its top, and the form
                // label rises by the same 80, from 320 to 240.
                button.Collapse();
                Assert.Equal(new[] { 100, 120, 240 }, new[] { box.Top, box.Height, below.Top });
                // Expanding restores the box height to 200 and the label to 320.
                panel.Height = 80;
                Assert.Equal(new[] { 100, 200, 320 }, new[] { box.Top, box.Height, below.Top });
            }
        }

        /// <summary>
        /// NotEmpty accepts a list of non-empty values. It throws ArgumentException for a null
        /// list, an empty string or a null element.
        /// </summary>
        [Fact]
        public void NotEmpty_refuses_a_missing_list_and_a_null_or_empty_value_in_it()
        {
            Ixritra.GX.Controls.Helpers.Sanity.Assert.NotEmpty("names", "a", "b");
            // The cast makes null the params array itself, not a single null element.
            Assert.Throws<ArgumentException>(() => Ixritra.GX.Controls.Helpers.Sanity.Assert.NotEmpty("names", (string[])null));
            Assert.Throws<ArgumentException>(() => Ixritra.GX.Controls.Helpers.Sanity.Assert.NotEmpty("names", "a", ""));
            // Here null is the second element of a two-item array, checked apart from the
            // empty-string case above.
            Assert.Throws<ArgumentException>(() => Ixritra.GX.Controls.Helpers.Sanity.Assert.NotEmpty("names", "a", null));
        }

        /// <summary>
        /// Narrowing the limits clamps the current range into them, updates the upper number box
        /// and raises RangeChanged.
        /// </summary>
        [Fact]
        public void RangeControl_shows_and_reports_its_range_clamped_to_narrower_limits()
        {
            using (var range = new RangeControl())
            {
                range.Limits = Range.Create(0.0, 1000.0);
                range.Value = Range.Create(200.0, 800.0);
                int changes = 0;
                // The handler is attached after the setup, so only the narrowing is counted.
                range.RangeChanged += delegate { changes++; };

                // Limits shrink from 0–1000 to 0–500. The value 200–800 becomes 200–500, since the
                // lower bound already fits and the upper bound is cut to the new limit.
                range.Limits = Range.Create(0.0, 500.0);
                Assert.Equal(new[] { 200.0, 500.0 }, new[] { range.Value.LowerBound, range.Value.UpperBound });
                Assert.Equal(500.0, JobsTests.Field<EditRealControl>(range, "c_numMax").dGetValue());
                // One narrowing raises exactly one RangeChanged.
                Assert.Equal(1, changes);
            }
        }

        /// <summary>
        /// Translation leaves list and combo boxes alone when their items are not plain strings or
        /// come from a DataSource.
        /// </summary>
        [Fact]
        public void Translating_a_form_keeps_list_and_combo_boxes_that_hold_objects_or_are_bound()
        {
            using (var form = new System.Windows.Forms.Form())
            {
                var list = new System.Windows.Forms.ListBox();
                list.Items.AddRange(new object[] { 1, "two" });
                var combo = new System.Windows.Forms.ComboBox();
                combo.Items.AddRange(new object[] { 3.5, "four" });
                var bound = new System.Windows.Forms.ListBox { BindingContext = new System.Windows.Forms.BindingContext(), DataSource = new[] { "five", "six" } };
                form.Controls.AddRange(new System.Windows.Forms.Control[] { list, combo, bound });

                // Both translators run over the same form. The items 1 and 3.5 and the bound items
                // must come out with the same values, types and order.
                ControlLanguageUtil.TranslateControl(form, form);
                LanguageUtil.TranslateControl(form, form);
                Assert.Equal(new object[] { 1, "two" }, list.Items.Cast<object>().ToArray());
                Assert.Equal(new object[] { 3.5, "four" }, combo.Items.Cast<object>().ToArray());
                Assert.Equal(new[] { "five", "six" }, bound.Items.Cast<string>().ToArray());
            }
        }

        [Fact]
        public void SelectZoneFile_gx_aborts_when_no_zone_file_is_found()
        {
            // no favourite colour table and no zone file in the category folders
            File.Delete(JobsTests.FavouriteTable);
            // RunGx returns false when the GX stops, and its error text comes back in errors,
            // which is still read after the session is disposed.
            string errors;
            using (var session = Ui.Session())
                Assert.False(JobsTests.RunGx(session, "(Ixritra.GX.Controls.Helpers.SelectZoneFile;Run)", out errors));
            Assert.Contains("There are no zone files in the selected category.", errors);
        }

        [Fact]
        public void Translation_falls_back_to_the_English_text()
        {
            // LanguageSettingsDialog carries [Translation]; the engine has no catalogue here
            Assert.Equal("Language Settings", LanguageUtil.Translate("Language Settings", typeof(LanguageSettingsDialog)));
            // a form's own texts go through the same lookup when it translates its controls
            using (var dialog = new LanguageSettingsDialog())
                Assert.Equal("Apply", JobsTests.Field<ButtonControl>(dialog, "applyButton").Text);
        }

        /// <summary>
        /// The language helper writes nothing without the key file. It writes nothing, and creates
        /// no key, while the environment key is missing. Once the key exists, it stores a locale
        /// code.
        /// </summary>
        [Fact]
        public void Language_choice_is_stored_as_a_locale_code_only_under_an_existing_product_key()
        {
            // The finally block removes the product's registry tree and the key file whatever
            // happens, since these steps change machine-wide state.
            try
            {
                // no key file beside the program: nothing is written
                File.Delete(JobsTests.KeyFile);
                Assert.False(LanguageHelper.SetLanguageSettings("Русский"));

                // the environment key is never created by the helper
                File.WriteAllText(JobsTests.KeyFile, JobsTests.Product + Environment.NewLine);
                // The key file now holds the product name, but the environment key is missing, so
                // the call fails. The check after it shows the key was not created as a side
                // effect.
                Assert.False(LanguageHelper.SetLanguageSettings("Русский"));
                Assert.Null(Registry.LocalMachine.OpenSubKey(JobsTests.EnvKey));

                // The key is created and its handle closed straight away. Only then can the next
                // call store a value.
                Registry.LocalMachine.CreateSubKey(JobsTests.EnvKey).Close();
                Assert.True(LanguageHelper.SetLanguageSettings("Iglatinpay"));
                // The chosen name is stored as the code "pl", read back through StoredLanguage.
                Assert.Equal("pl", JobsTests.StoredLanguage());

                // "english" in any case is a reset, which stores "en" rather than removing the value
                Assert.True(LanguageHelper.SetLanguageSettings("ENGLISH"));
                Assert.Equal("en", JobsTests.StoredLanguage());
            }
            finally
            {
                // With false as its second argument, DeleteSubKeyTree does not throw when the tree
                // is missing, as it is when an early step failed.
                Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\IXRITRA\" + JobsTests.Product, false);
                File.Delete(JobsTests.KeyFile);
            }
        }
    }
}
