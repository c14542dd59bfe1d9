/*
 * Checks the trial period and the About dialog against the trial start date kept in the registry
 * under the program's key. Tests move that date back with trialStartedDaysAgo, then restart the
 * form to see the days left, the Activate label, and which menu items stay usable.
 * ClassKey.activated and ClassKey.keyStruct are read straight after each start. About is opened
 * both from its menu item and from the Activate label.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using changesize.Properties;
using Microsoft.Win32;
using Xunit;

namespace changesize.Tests
{
    /// <summary>
    /// The trial, its end, and About with its activation page.
    /// </summary>
    public class LicenceTests
    {
        /// <summary>
        /// Moves the stored start of the trial back, which only shortens it.
        /// </summary>
        private static void trialStartedDaysAgo(int days)
        {
            using (RegistryKey programKey = Registry.CurrentUser.CreateSubKey(@"Software\changesize"))
            {
                // The date is stored as yyyy-MM-dd text in the invariant culture, counted back in
                // whole days from today.
                programKey.SetValue("TrialStart", DateTime.Today.AddDays(-days).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            }
        }

        [Fact]
        public void theTrialRunsThirtyDaysFromTheFirstStartAndSurvivesAReset()
        {
            Machine.ui(() =>
            {
                Machine.fresh();
                Form1 form = Machine.start();
                ToolStripStatusLabel activate = Machine.field<ToolStripStatusLabel>(form, "lbActivate");
                // On the first start of a fresh setup, the trial counts as activated with all 30
                // days left, and the Activate label stays hidden.
                Assert.True(ClassKey.activated);
                Assert.Equal(30, ClassKey.keyStruct.remainingDays);
                Assert.False(activate.Visible);
                Machine.close(form);

                // Ten days back leaves 30 - 10 = 20 days. The date sits in the registry, so
                // Settings.Default.Reset does not restart the trial; accept is set again before
                // the next start.
                trialStartedDaysAgo(10);
                Settings.Default.Reset();
                Settings.Default.accept = true;
                form = Machine.start();
                activate = Machine.field<ToolStripStatusLabel>(form, "lbActivate");
                Assert.True(activate.Visible);
                Assert.Equal("Activate [20]", activate.Text);
                Assert.Null(activate.Image);
                Machine.close(form);

                // At 26 days back, 30 - 26 = 4 days remain, and the label now carries an image it
                // did not have at 20.
                trialStartedDaysAgo(26);
                form = Machine.start();
                activate = Machine.field<ToolStripStatusLabel>(form, "lbActivate");
                Assert.Equal("Activate [4]", activate.Text);
                Assert.NotNull(activate.Image);
                Machine.close(form);

                // A start date after today ends the trial instead of lengthening it.
                trialStartedDaysAgo(-5);
                // checkActivated reads the date again without a form being started.
                ClassKey.checkActivated();
                Assert.False(ClassKey.activated);
            });
        }

        [Fact]
        public void afterTheTrialNothingAppliesAndClosingRestoresTheBackup()
        {
            Machine.ui(() =>
            {
                Machine.fresh();
                // The first start backs up firstFonts. The system then gets six copies of a
                // 30-high font named x, and the date is set so that 30 - 30 = 0 days remain.
                List<LOGFONT> firstFonts = Machine.systemFonts();
                Machine.close(Machine.start());
                ClassFontChange.applyLogfontList(Enumerable.Repeat(new LOGFONT { lfHeight = -30, lfFaceName = "x" }, 6).ToList(), null);
                ClassFontChange.closeDone = false;
                trialStartedDaysAgo(30);

                Form1 form = Machine.start();
                // Once the trial is over, editing a row does not enable Apply. In the context menu
                // the profile and default items are disabled, while its Activate item shows.
                Assert.False(ClassKey.activated);
                Machine.trackBars(form)[0].Value = 15;
                Assert.False(Machine.item(form, "applyMenu").Enabled);
                Machine.field<ContextMenuStrip>(form, "contextMenuStrip1").Show(Cursor.Position);
                Machine.pump();
                Assert.False(Machine.item(form, "profile1CtxMenu").Enabled);
                Assert.False(Machine.item(form, "defaultCtxMenu").Enabled);
                Assert.True(Machine.item(form, "activateCtxMenu").Visible);
                Machine.field<ContextMenuStrip>(form, "contextMenuStrip1").Close();
                // Resize Now and the minimum title height are disabled as well. Apply Forced stays
                // disabled even after Advanced is enabled.
                Machine.item(form, "othersMenu").ShowDropDown();
                Machine.pump();
                Assert.False(Machine.item(form, "recalcSizesMenu").Enabled);
                Assert.False(Machine.item(form, "titleMinimumMenu").Enabled);
                Machine.item(form, "othersMenu").HideDropDown();
                Machine.click(form, "advancedMenu", "enableMenu");
                Machine.item(form, "advancedMenu").ShowDropDown();
                Machine.pump();
                Assert.False(Machine.item(form, "applyForcedMenu").Enabled);
                Machine.item(form, "advancedMenu").HideDropDown();

                // Closing still puts the backup back. Only the heights are compared, since they
                // are what differ from the 30-high x fonts.
                Machine.close(form);
                Assert.Equal(firstFonts.Select(font => font.lfHeight), Machine.systemFonts().Select(font => font.lfHeight));
            });
        }

        [Fact]
        public void aboutShowsTheProgramAndTheLicenceCheckRefusesEveryKey()
        {
            Machine.ui(() =>
            {
                Machine.fresh();
                Form1 form = Machine.start();
                // Opened from the menu, About starts on its first tab and shows the product
                // version and 30 trial days.
                Machine.onDialog<FormAbout>(about =>
                {
                    Assert.Contains(Application.ProductVersion, Machine.field<Label>(about, "lbName").Text);
                    Assert.Equal("Trial days left: 30", Machine.field<Label>(about, "lbLicence").Text);
                    Assert.Equal("tabAbout", Machine.field<TabControl>(about, "tabControl1").SelectedTab.Name);
                    about.Close();
                });
                Machine.item(form, "aboutMenu").PerformClick();

                List<string> messages = new List<string>();
                // Opened from the Activate label, About starts on the activation tab. A sample key
                // and an empty key are each refused with one message, caught by Machine.onMessage
                // before each click, and the trial is left as it was.
                Machine.onDialog<FormAbout>(about =>
                {
                    Assert.Equal("tabActivation", Machine.field<TabControl>(about, "tabControl1").SelectedTab.Name);
                    foreach (string key in new[] { "ABCD-1234-EFGH-5678", "" })
                    {
                        Machine.field<TextBox>(about, "tbKey").Text = key;
                        Machine.onMessage("btnOk", messages);
                        Machine.field<Button>(about, "btnActivate").PerformClick();
                    }
                    Assert.Equal("Trial days left: 30", Machine.field<Label>(about, "lbLicence").Text);
                    about.Close();
                });
                Machine.field<ToolStripStatusLabel>(form, "lbActivate").PerformClick();
                Assert.Equal(new[] { "The licence key was not accepted.", "The licence key was not accepted." }, messages);
                Assert.True(ClassKey.activated);
                Assert.Equal(30, ClassKey.keyStruct.remainingDays);
                Machine.close(form);
            });
        }
    }
}
