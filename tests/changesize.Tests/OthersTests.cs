/*
 * Covers the Others and Advanced menu items end to end. These are profile export and import
 * through files, the resize mode and minimum title height, the default font family, scrollbar and
 * icon spacing, forced apply, restoring into the registry, writing a .reg file, and resetting
 * settings. Answers for dialogs, file choosers and messages are queued with Machine.onDialog,
 * onFileDialog and onMessage before the click that opens them. Results are read back from
 * ClassFontChange's metrics getters, the registry, the written files and Settings.Default.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using changesize.Properties;
using Microsoft.Win32;
using Xunit;

namespace changesize.Tests
{
    /// <summary>
    /// The Others and Advanced menus.
    /// </summary>
    public class OthersTests
    {
        private static string tempFile(string extension)
        {
            // A new name each time: the save dialog would ask before replacing a file.
            return Path.Combine(Path.GetTempPath(), "changesize-" + System.Guid.NewGuid() + extension);
        }

        [Fact]
        public void exportedProfilesImportBackAndABrokenFileIsRefused()
        {
            Machine.ui(() =>
            {
                Machine.fresh();
                Form1 form = Machine.start();
                string file = tempFile(".txt");
                Machine.onFileDialog(file);
                Machine.click(form, "othersMenu", "exportProfilesMenu");
                // Export writes the profiles as plain lines, one per entry of
                // Settings.Default.profiles.
                string[] lines = File.ReadAllLines(file);
                Assert.Equal(Settings.Default.profiles.Cast<string>(), lines);

                // The first line is changed to size 21. After the import, loading profile 1 shows
                // 21 on row 0.
                lines[0] = ClassFontChange.defaultFont.Name + " - 21 - 0";
                File.WriteAllLines(file, lines);
                Machine.onFileDialog(file);
                Machine.click(form, "othersMenu", "importProfilesMenu");
                Machine.click(form, "loadMenu", "profile1LoadMenu");
                Assert.Equal(21, Machine.trackBars(form)[0].Value);

                // Two broken files are tried: one a line short, and one whose " - 10 - " sizes
                // become " - ten - ". Each is refused with one message and leaves the imported
                // profiles untouched.
                foreach (string[] broken in new[] { lines.Take(23).ToArray(), lines.Select(line => line.Replace(" - 10 - ", " - ten - ")).ToArray() })
                {
                    File.WriteAllLines(file, broken);
                    List<string> messages = new List<string>();
                    Machine.onFileDialog(file);
                    Machine.onMessage("btnOk", messages);
                    Machine.click(form, "othersMenu", "importProfilesMenu");
                    Assert.Equal(new[] { "The file does not hold four valid profiles." }, messages);
                    Assert.Equal(lines, Settings.Default.profiles.Cast<string>());
                }

                // With one profile removed from the settings, export is disabled.
                Settings.Default.profiles.RemoveAt(0);
                Machine.item(form, "othersMenu").ShowDropDown();
                Machine.pump();
                Assert.False(Machine.item(form, "exportProfilesMenu").Enabled);
                Machine.item(form, "othersMenu").HideDropDown();
                Machine.close(form);
            });
        }

        [Fact]
        public void resizeModeAndMinimumHeightsDecideTheSizesOfApplyAndClosing()
        {
            Machine.ui(() =>
            {
                Machine.fresh();
                Form1 form = Machine.start();
                // The caption height from before any change is what closing must bring back.
                int backedUpCaptionHeight = ClassFontChange.getNONCLIENTMETRICS().iCaptionHeight;

                // Only Exit and Enable Recalc exclude each other: choosing one unchecks the other.
                Machine.click(form, "recalcModeMenu", "onlyExitMenu");
                Machine.item(form, "recalcModeMenu").ShowDropDown();
                Machine.pump();
                Assert.True(Machine.item(form, "onlyExitMenu").Checked);
                Assert.False(Machine.item(form, "enableRecalcMenu").Checked);
                Machine.item(form, "recalcModeMenu").HideDropDown();

                ToolStripMenuItem titleMenu = Machine.item(form, "titleMinimumMenu");
                titleMenu.ShowDropDown();
                Machine.pump();
                // The minimum title height list starts with Off. After 30 px is clicked, reopening
                // the list shows it as the only checked entry.
                Assert.Equal("Off", titleMenu.DropDownItems[0].Text);
                titleMenu.DropDownItems.Cast<ToolStripItem>().First(item => item.Text == "30 px").PerformClick();
                titleMenu.HideDropDown();
                titleMenu.ShowDropDown();
                Machine.pump();
                Assert.Equal(new[] { "30 px" }, titleMenu.DropDownItems.Cast<ToolStripMenuItem>().Where(item => item.Checked).Select(item => item.Text));
                titleMenu.HideDropDown();

                // The caption height is set to 12 outside the form. In Only Exit mode, Apply
                // writes the fonts but leaves this size at 12, unlike the default mode checked in
                // FontTests.
                NONCLIENTMETRICS metrics = ClassFontChange.getNONCLIENTMETRICS();
                metrics.iCaptionHeight = 12;
                ClassFontChange.setNONCLIENTMETRICS(metrics);
                Machine.click(form, "loadMenu", "profile4LoadMenu");
                Machine.item(form, "applyMenu").PerformClick();
                Assert.Equal(12, ClassFontChange.getNONCLIENTMETRICS().iCaptionHeight);

                // Resize Now: the backed-up sizes, raised to the minimum title height.
                Machine.click(form, "othersMenu", "recalcSizesMenu");
                Assert.Equal(30, ClassFontChange.getNONCLIENTMETRICS().iCaptionHeight);

                // Closing with Only Exit puts the backed-up sizes back with the fonts.
                Machine.click(form, "othersMenu", "restoreFontsOnExitMenu");
                Machine.close(form);
                Assert.Equal(backedUpCaptionHeight, ClassFontChange.getNONCLIENTMETRICS().iCaptionHeight);
                // The mode is stored in the settings as RecalcEnum.OnlyExit.
                Assert.Equal((int)RecalcEnum.OnlyExit, Settings.Default.recalcMode);
            });
        }

        [Fact]
        public void changeDefaultFontMovesEveryRowToTheChosenFamilyAndCancelChangesNothing()
        {
            Machine.ui(() =>
            {
                Machine.fresh();
                Form1 form = Machine.start();
                // Both the status-strip button and the Others item open the font-family dialog.
                // Cancel leaves the family unchanged and Apply disabled.
                string family = ClassFontChange.defaultFont.Name;
                Machine.onDialog<FormFontDialog>(dialog => Machine.field<Button>(dialog, "btnCancel").PerformClick());
                Machine.field<ToolStripItem>(form, "toolStripChange").PerformClick();
                Machine.pump();
                Assert.Equal(family, ClassFontChange.defaultFont.Name);
                Assert.False(Machine.item(form, "applyMenu").Enabled);

                Machine.onDialog<FormFontDialog>(dialog =>
                {
                    // The dialog preselects the current family. OK with DejaVu Serif stores it in
                    // defaultFontName, moves all six rows to that family and enables Apply.
                    ListBox families = Machine.field<ListBox>(dialog, "lbFamilies");
                    Assert.Equal(family, families.SelectedItem);
                    families.SelectedItem = "DejaVu Serif";
                    Machine.field<Button>(dialog, "btnOk").PerformClick();
                });
                Machine.click(form, "othersMenu", "changeDefaultFontMenu");
                Assert.Equal("DejaVu Serif", Settings.Default.defaultFontName);
                Assert.All(Machine.rows<System.Drawing.Font>(form, "Font"), font => Assert.Equal("DejaVu Serif", font.Name));
                Assert.True(Machine.item(form, "applyMenu").Enabled);
                Machine.close(form);
            });
        }

        [Fact]
        public void scrollbarSizeShowsAndSetsTheSystemValues()
        {
            Machine.ui(() =>
            {
                Machine.fresh();
                Form1 form = Machine.start();
                // One dialog edits both structures. It shows the scrollbar width from the
                // non-client metrics, Cancel discards an edit, and OK writes scroll width 30 and
                // vertical icon spacing 100.
                NONCLIENTMETRICS metrics = ClassFontChange.getNONCLIENTMETRICS();
                Machine.onDialog<FormIconSpacing>(dialog =>
                {
                    Assert.Equal(metrics.iScrollWidth, (int)Machine.field<NumericUpDown>(dialog, "nudScrollWidth").Value);
                    Machine.field<NumericUpDown>(dialog, "nudScrollWidth").Value = 30;
                    Machine.field<Button>(dialog, "btnCancel").PerformClick();
                });
                Machine.click(form, "othersMenu", "scrollbarSizeMenu");
                Assert.Equal(metrics.iScrollWidth, ClassFontChange.getNONCLIENTMETRICS().iScrollWidth);

                Machine.onDialog<FormIconSpacing>(dialog =>
                {
                    Machine.field<NumericUpDown>(dialog, "nudScrollWidth").Value = 30;
                    Machine.field<NumericUpDown>(dialog, "nudVertSpacing").Value = 100;
                    Machine.field<Button>(dialog, "btnOk").PerformClick();
                });
                Machine.click(form, "othersMenu", "scrollbarSizeMenu");
                Assert.Equal(30, ClassFontChange.getNONCLIENTMETRICS().iScrollWidth);
                Assert.Equal(100, ClassFontChange.getICONMETRICS().iVertSpacing);
                Machine.close(form);
            });
        }

        [Fact]
        public void advancedItemsNeedEnableAndApplyForcedAppliesTheRows()
        {
            Machine.ui(() =>
            {
                Machine.fresh();
                Form1 form = Machine.start();
                // Advanced items such as the second title row stay disabled until Enable is
                // clicked.
                ToolStripMenuItem advancedMenu = Machine.item(form, "advancedMenu");
                advancedMenu.ShowDropDown();
                Machine.pump();
                Assert.False(Machine.item(form, "showSecondTitleMenu").Enabled);
                Assert.True(Machine.item(form, "enableMenu").Enabled);
                advancedMenu.HideDropDown();

                Machine.click(form, "advancedMenu", "enableMenu");
                // The second title row becomes visible as a layout row 3 with nonzero height, and
                // the choice is kept as secondCaption.
                Machine.click(form, "advancedMenu", "showSecondTitleMenu");
                Assert.True(Settings.Default.secondCaption);
                Assert.NotEqual(0, Machine.field<TableLayoutPanel>(form, "fontLayoutPanel").RowStyles[3].Height);

                advancedMenu.ShowDropDown();
                Machine.pump();
                Assert.True(Machine.item(form, "applyForcedMenu").Visible);
                Assert.True(Machine.item(form, "applyForcedMenu").Enabled);
                advancedMenu.HideDropDown();
                // The system fonts become 30-high x fonts with no edit in the form, so Apply stays
                // disabled. Apply Forced still writes the rows, and row 3 ends up as the
                // small-caption font.
                ClassFontChange.applyLogfontList(Enumerable.Repeat(new LOGFONT { lfHeight = -30, lfFaceName = "x" }, 6).ToList(), null);
                Machine.click(form, "advancedMenu", "applyForcedMenu");
                Assert.Equal(Machine.rows<LOGFONT>(form, "Logfont")[3].lfHeight, ClassFontChange.getNONCLIENTMETRICS().lfSMCaptionFont.lfHeight);
                Machine.close(form);
            });
        }

        [Fact]
        public void restoreFontsAndRestartWritesTheBackupIntoWindowMetrics()
        {
            Machine.ui(() =>
            {
                Machine.fresh();
                Form1 form = Machine.start();
                // Autostart is switched on and startWithRecent is set, both of which the restore
                // must turn off. The handler answers Yes to the question and queues the catch for
                // the message that follows.
                Machine.click(form, "othersMenu", "autostartMenu");
                Settings.Default.startWithRecent = true;
                List<string> messages = new List<string>();
                Machine.onDialog<FormMessage>(question =>
                {
                    Machine.onMessage("btnOk", messages);
                    Machine.field<Button>(question, "btnYes").PerformClick();
                });
                Machine.click(form, "advancedMenu", "enableMenu");
                Machine.click(form, "advancedMenu", "restoreFontsAndRestartMenu");

                using (RegistryKey metrics = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop\WindowMetrics"))
                using (RegistryKey backup = Registry.CurrentUser.OpenSubKey(@"Software\changesize\Backup"))
                {
                    // The backed-up MenuFont bytes are copied into WindowMetrics, the IconFont
                    // value has the expected length, and CaptionHeight holds the expected text.
                    Assert.Equal((byte[])backup.GetValue("MenuFont"), (byte[])metrics.GetValue("MenuFont"));
                    Assert.Equal(92, ((byte[])metrics.GetValue("IconFont")).Length);
                    Assert.Equal("-330", metrics.GetValue("CaptionHeight"));
                }
                Assert.False(ClassAutostart.getAutostartInit());
                Assert.False(Settings.Default.startWithRecent);
                // The shutdown is Windows' own (COM): here its failure is shown.
                Assert.Single(messages);

                // Once the Backup key is deleted, the same action ends with the Restore failed
                // message.
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\changesize\Backup");
                messages.Clear();
                Machine.onDialog<FormMessage>(question =>
                {
                    Machine.onMessage("btnOk", messages);
                    Machine.field<Button>(question, "btnYes").PerformClick();
                });
                Machine.click(form, "advancedMenu", "restoreFontsAndRestartMenu");
                Assert.Equal(new[] { "Restore failed" }, messages);
                Machine.close(form);
            });
        }

        [Fact]
        public void saveGenericWritesARegFileWithWindowsDefaults()
        {
            Machine.ui(() =>
            {
                Machine.fresh();
                Form1 form = Machine.start();
                string file = tempFile(".reg");
                Machine.onFileDialog(file);
                Machine.click(form, "advancedMenu", "enableMenu");
                Machine.click(form, "advancedMenu", "saveGenericMenu");
                // The file is read as UTF-16 (Encoding.Unicode). The expected MenuFont bytes and
                // CaptionHeight are literals in the test, not values read from this machine or the
                // rows.
                string text = File.ReadAllText(file, Encoding.Unicode);
                Assert.StartsWith("Windows Registry Editor Version 5.00", text);
                Assert.Contains(@"[HKEY_CURRENT_USER\Control Panel\Desktop\WindowMetrics]", text);
                Assert.Contains("\"MenuFont\"=hex:f4,ff,ff,ff,00,00,00,00,00,00,00,00,00,00,00,00,90,01,00,00,00,00,00,01,00,00,00,00,53,00,65,00,67,00,6f,00,65,00,20,00,55,00,49,00,00", text);
                Assert.Contains("\"CaptionHeight\"=\"-330\"", text);
                Machine.close(form);
            });
        }

        [Fact]
        public void resetAndUpgradeSettingsCloseAfterAYes()
        {
            Machine.ui(() =>
            {
                Machine.fresh();
                Form1 form = Machine.start();
                // darkTheme is saved as true so that the reset's effect shows up in a stored
                // value.
                Settings.Default.darkTheme = true;
                Settings.Default.Save();
                // No keeps the form open and the setting as it was. Yes resets the settings and
                // disposes the form.
                Machine.onMessage("btnNo");
                Machine.click(form, "advancedMenu", "enableMenu");
                Machine.click(form, "advancedMenu", "resetSettingsMenu");
                Assert.False(form.IsDisposed);
                Assert.True(Settings.Default.darkTheme);

                Machine.onMessage("btnYes");
                Machine.click(form, "advancedMenu", "resetSettingsMenu");
                Assert.True(form.IsDisposed);
                Assert.False(Settings.Default.darkTheme);

                // accept is set again after the reset, before the next start. Yes on Upgrade also
                // closes the form.
                Settings.Default.accept = true;
                form = Machine.start();
                Machine.onMessage("btnYes");
                Machine.click(form, "advancedMenu", "enableMenu");
                Machine.click(form, "advancedMenu", "upgradeSettingsMenu");
                Assert.True(form.IsDisposed);
            });
        }
    }
}
