/*
 * Drives the real main form through its menus, track bars and bold boxes, then checks the system
 * fonts and settings that result. Each test runs its body through Machine.ui and begins with
 * Machine.fresh. Machine.start and Machine.close open and close the form, and Machine.rows,
 * trackBars and boldBoxes read the six font rows, which after Apply line up with
 * Machine.systemFonts. The describe helpers reduce a LOGFONT to text, so lists of fonts compare as
 * strings and a failure shows readable values. Several tests close the form and start again in the
 * same body to check what survives a restart.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using changesize.Properties;
using Xunit;

namespace changesize.Tests
{
    /// <summary>
    /// The font rows, Apply, the profiles and the fonts at closing and at the next start.
    /// </summary>
    public class FontTests
    {
        /// <summary>
        /// Only face name, height and weight are kept, so two fonts that differ only in other
        /// LOGFONT fields such as italic or charset count as equal.
        /// </summary>
        private static string describe(LOGFONT logFont)
        {
            return logFont.lfFaceName + " " + logFont.lfHeight + " " + logFont.lfWeight;
        }

        private static List<string> describe(IEnumerable<LOGFONT> logFonts)
        {
            return logFonts.Select(describe).ToList();
        }

        /// <summary>
        /// Builds the expected text for a profile's font: the default family at the given point
        /// size, bold or regular. It goes through Machine.logfont, so the expected height comes
        /// from a conversion rather than from a fixed number.
        /// </summary>
        private static string profileFont(int size, bool bold)
        {
            return describe(Machine.logfont(new Font(ClassFontChange.defaultFont.Name, size, bold ? FontStyle.Bold : FontStyle.Regular)));
        }

        /// <summary>
        /// Loading only fills the rows, and Apply stays enabled afterwards. The Apply click is what
        /// writes the rows to the system, so tests that check system fonts need both steps.
        /// </summary>
        private static void loadAndApply(Form1 form, string loadItem)
        {
            Machine.click(form, "loadMenu", loadItem);
            Machine.item(form, "applyMenu").PerformClick();
        }

        [Fact]
        public void theFirstStartKeepsTheSystemFontsAsTheBackupAndLaterStartsKeepIt()
        {
            Machine.ui(() =>
            {
                Machine.fresh();
                // The fonts read before the first start are the ones the first start must back up.
                List<string> firstFonts = describe(Machine.systemFonts());
                Machine.close(Machine.start());
                Assert.Equal(firstFonts, describe(ClassFontChange.getBackupLogfonts()));

                // Six copies of a 20-point default-family font go to the system directly, past the
                // form. The second start therefore finds system fonts that differ from the backup,
                // yet the backup must still hold the first fonts.
                ClassFontChange.applyLogfontList(Enumerable.Repeat(Machine.logfont(new Font(ClassFontChange.defaultFont.Name, 20)), 6).ToList(), null);
                // closeDone is static and still set from the previous close, so it is cleared
                // before another start-and-close cycle. The other tests do the same between
                // starts.
                ClassFontChange.closeDone = false;
                Machine.close(Machine.start());
                Assert.Equal(firstFonts, describe(ClassFontChange.getBackupLogfonts()));
            });
        }

        [Fact]
        public void editingARowMarksItAndEnablesApply()
        {
            Machine.ui(() =>
            {
                Machine.fresh();
                Form1 form = Machine.start();
                // A freshly started form has no edits, so there is nothing to apply.
                Assert.False(Machine.item(form, "applyMenu").Enabled);

                // Row 1 moves from its start value of 9 to 15 points and turns bold, and the row's
                // Font follows at once.
                Machine.trackBars(form)[1].Value = 15;
                Machine.boldBoxes(form)[1].Checked = true;

                Font menuFont = Machine.rows<Font>(form, "Font")[1];
                Assert.Equal((15f, FontStyle.Bold), (menuFont.SizeInPoints, menuFont.Style));
                List<PictureBox> markers = Machine.rows<PictureBox>(form, "PictureBox");
                // An edited row's marker turns red while an untouched row keeps the form's back
                // colour. The tooltip still reports the system value, 9 points and Normal, not the
                // edit.
                Assert.Equal(Color.Red, markers[1].BackColor);
                Assert.Equal(form.BackColor, markers[0].BackColor);
                string tooltip = Machine.field<ToolTip>(form, "toolTip1").GetToolTip(markers[1]);
                Assert.Contains("Size: 9", tooltip);
                Assert.Contains("Style: Normal", tooltip);
                Assert.True(Machine.item(form, "applyMenu").Enabled);
                Machine.close(form);
            });
        }

        [Fact]
        public void applyMakesTheRowsTheSystemFontsWithTheBackedUpSizes()
        {
            Machine.ui(() =>
            {
                Machine.fresh();
                Form1 form = Machine.start();
                // The caption height is changed to 40 outside the form. Apply must put back the
                // height from the backup rather than keep 40.
                NONCLIENTMETRICS metrics = ClassFontChange.getNONCLIENTMETRICS();
                int backedUpCaptionHeight = metrics.iCaptionHeight;
                metrics.iCaptionHeight = 40;
                ClassFontChange.setNONCLIENTMETRICS(metrics);

                // Row 4 is set to 17 points and left regular, which is what profileFont(17, false)
                // describes.
                Machine.trackBars(form)[4].Value = 17;
                Machine.item(form, "applyMenu").PerformClick();

                List<string> systemFonts = describe(Machine.systemFonts());
                Assert.Equal(describe(Machine.rows<LOGFONT>(form, "Logfont")), systemFonts);
                Assert.Equal(profileFont(17, false), systemFonts[4]);
                Assert.Equal(backedUpCaptionHeight, ClassFontChange.getNONCLIENTMETRICS().iCaptionHeight);
                Assert.False(Machine.item(form, "applyMenu").Enabled);
                // Apply also records the row in recentProfile as "family - 17 - 0" text, the same
                // shape as an exported profile line.
                Assert.Equal(ClassFontChange.defaultFont.Name + " - 17 - 0", Settings.Default.recentProfile[4]);
                Machine.close(form);
            });
        }

        [Fact]
        public void profilesLoadTheirDefaultsAndSavedProfilesSurviveARestart()
        {
            Machine.ui(() =>
            {
                Machine.fresh();
                Form1 form = Machine.start();
                // Profile 1 loads 10 points bold on every row, and profile 4 loads 13 points
                // regular.
                Machine.click(form, "loadMenu", "profile1LoadMenu");
                Assert.All(Machine.trackBars(form), bar => Assert.Equal(10, bar.Value));
                Assert.All(Machine.boldBoxes(form), box => Assert.True(box.Checked));
                Machine.click(form, "loadMenu", "profile4LoadMenu");
                Assert.All(Machine.trackBars(form), bar => Assert.Equal(13, bar.Value));
                Assert.All(Machine.boldBoxes(form), box => Assert.False(box.Checked));

                // The open Load menu marks the profile being edited.
                ToolStripMenuItem loadMenu = Machine.item(form, "loadMenu");
                loadMenu.ShowDropDown();
                Machine.pump();
                Assert.NotNull(Machine.item(form, "profile4LoadMenu").BackgroundImage);
                Assert.Null(Machine.item(form, "profile1LoadMenu").BackgroundImage);
                loadMenu.HideDropDown();

                // Row 0 of the loaded profile 4 goes to 20, and the rows are saved as profile 2.
                Machine.trackBars(form)[0].Value = 20;
                Machine.click(form, "saveMenu", "profile2SaveMenu");
                Machine.close(form);

                // After a reload of the stored settings and a new start, profile 2 gives 20
                // followed by profile 4's five 13s. This shows the save reached the stored
                // settings.
                Settings.Default.Reload();
                form = Machine.start();
                Machine.click(form, "loadMenu", "profile2LoadMenu");
                Assert.Equal(new[] { 20, 13, 13, 13, 13, 13 }, Machine.trackBars(form).Select(bar => bar.Value));
                Machine.close(form);
            });
        }

        [Fact]
        public void defaultLoadsTheBackupAndReloadTheSystemFontsNow()
        {
            Machine.ui(() =>
            {
                Machine.fresh();
                // firstFonts is the backup that Default is expected to bring back.
                List<string> firstFonts = describe(Machine.systemFonts());
                Form1 form = Machine.start();
                loadAndApply(form, "profile4LoadMenu");
                List<string> profile4Fonts = describe(Machine.systemFonts());

                // Refresh throws away the unsaved edit to row 0. It reads the rows back from the
                // current system fonts, here profile 4's, and clears every red marker.
                Machine.trackBars(form)[0].Value = 22;
                Machine.click(form, "loadMenu", "refreshMenu");
                Assert.Equal(profile4Fonts, describe(Machine.rows<LOGFONT>(form, "Logfont")));
                Assert.All(Machine.rows<PictureBox>(form, "PictureBox"), box => Assert.Equal(form.BackColor, box.BackColor));

                // Default loads the backed-up fonts into the rows as edits, so Apply becomes
                // enabled and must be clicked to write them.
                Machine.click(form, "loadMenu", "defaultMenu");
                Assert.True(Machine.item(form, "applyMenu").Enabled);
                Machine.item(form, "applyMenu").PerformClick();
                // Under Mono, Font.FromLogFont fails and the rows fall back to the default font,
                // which is the backed-up font of this machine.
                Assert.Equal(firstFonts, describe(Machine.systemFonts()));
                Machine.close(form);
            });
        }

        /// <summary>
        /// Opens a row's menu on the control, as a right click does, and clicks the item.
        /// </summary>
        private static void rowMenu(Form1 form, Control rowControl, string itemName)
        {
            // The row menu is shared by all rows. The row it acts on comes from its SourceControl,
            // which is why that value is set explicitly below.
            ContextMenuStrip menu = Machine.field<ContextMenuStrip>(form, "ctxEditMenuStrip");
            menu.Show(rowControl, Point.Empty);
            // Mono's Show leaves SourceControl to the right click that opens the menu.
            typeof(ContextMenuStrip).GetMethod("SetSourceControl", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(menu, new object[] { rowControl });
            Machine.pump();
            ToolStripMenuItem item = Machine.item(form, itemName);
            // An item with an OwnerItem sits in a submenu and is clicked directly. A top-level
            // item of the strip goes through Machine.clickContext instead.
            if (item.OwnerItem != null)
            {
                item.PerformClick();
            }
            else
            {
                Machine.clickContext(menu, item);
            }
            // Closing and pumping afterwards leaves no menu open for the next call.
            menu.Close();
            Machine.pump();
        }

        [Fact]
        public void aRowTakesTheCopiedFontAndItemNamesAreRemembered()
        {
            Machine.ui(() =>
            {
                Machine.fresh();
                Form1 form = Machine.start();
                // Row 2 is set to 18, copied, and pasted into row 5. Row 0 keeps its start value
                // of 9, so paste changed only the target row.
                Machine.trackBars(form)[2].Value = 18;
                rowMenu(form, Machine.trackBars(form)[2], "copyMenu");
                rowMenu(form, Machine.trackBars(form)[5], "pasteMenu");
                Assert.Equal(18, Machine.trackBars(form)[5].Value);
                Assert.Equal(9, Machine.trackBars(form)[0].Value);
                // Changing row 5 after the paste must leave row 2 as it was, so the two rows do
                // not share one font.
                Machine.trackBars(form)[5].Value = 12;
                Assert.NotEqual(describe(Machine.rows<LOGFONT>(form, "Logfont")[5]), describe(Machine.rows<LOGFONT>(form, "Logfont")[2]));

                // windowsMenu and wintoolsRegistryMenu switch the naming of the row labels. After
                // a reload and restart, row 5 still shows the bracketed registry-style name, so
                // the choice is stored.
                List<Label> labels = Machine.rows<Label>(form, "Label");
                rowMenu(form, labels[0], "windowsMenu");
                Assert.Equal("Title bars", labels[0].Text);
                rowMenu(form, labels[0], "wintoolsRegistryMenu");
                Assert.Equal("Window title [Caption]", labels[0].Text);
                Machine.close(form);

                Settings.Default.Reload();
                form = Machine.start();
                Assert.Equal("Tooltip text [Status]", Machine.rows<Label>(form, "Label")[5].Text);
                Machine.close(form);
            });
        }

        [Fact]
        public void theAllMenuChangesEveryRowWithinNineToTwentyFour()
        {
            Machine.ui(() =>
            {
                Machine.fresh();
                Form1 form = Machine.start();
                ContextMenuStrip menu = Machine.field<ContextMenuStrip>(form, "ctxEditAllMenuStrip");
                // Row 1 starts at 23 and the others at 9, so row 1 can reach the top value 24
                // while the rest stay low.
                Machine.trackBars(form)[1].Value = 23;
                // The status-strip button clicks the All menu's item.
                bool increaseClicked = false;
                // The extra Click handler only records that the status-strip button raised the
                // menu item's Click.
                Machine.item(form, "allIncreaseMenu").Click += (sender, e) => increaseClicked = true;
                Machine.field<ToolStripItem>(form, "toolStripIncrease").PerformClick();
                Assert.True(increaseClicked);
                Machine.clickContext(menu, Machine.item(form, "allIncreaseMenu"));
                // The rows end one above where they began. With row 1 at 24, Increase is disabled
                // both on the menu and on the status strip, while Decrease stays enabled.
                Assert.Equal(new[] { 10, 24, 10, 10, 10, 10 }, Machine.trackBars(form).Select(bar => bar.Value));
                Assert.False(Machine.item(form, "allIncreaseMenu").Enabled);
                Assert.False(Machine.field<ToolStripItem>(form, "toolStripIncrease").Enabled);
                Assert.True(Machine.item(form, "allDecreaseMenu").Enabled);

                // A step down brings rows 0 and 2 to 5 back to 9. That disables Decrease even
                // though row 1 is still at 23, so one row at a bound is enough to disable the
                // step.
                Machine.clickContext(menu, Machine.item(form, "allDecreaseMenu"));
                Assert.False(Machine.item(form, "allDecreaseMenu").Enabled);
                Assert.False(Machine.field<ToolStripItem>(form, "toolStripDecrease").Enabled);

                // Bold Normal toggles every row: the first click makes all rows bold, the second
                // makes them all regular.
                Machine.clickContext(menu, Machine.item(form, "allBoldNormalMenu"));
                Assert.All(Machine.boldBoxes(form), box => Assert.True(box.Checked));
                Machine.clickContext(menu, Machine.item(form, "allBoldNormalMenu"));
                Assert.All(Machine.boldBoxes(form), box => Assert.False(box.Checked));

                // Paste All takes the font copied from one row, here 16 points from row 3, into
                // all six rows. The change is left unapplied, so Apply is enabled.
                Machine.trackBars(form)[3].Value = 16;
                rowMenu(form, Machine.trackBars(form)[3], "copyMenu");
                Machine.clickContext(menu, Machine.item(form, "allPasteMenu"));
                Assert.All(Machine.trackBars(form), bar => Assert.Equal(16, bar.Value));
                Assert.True(Machine.item(form, "applyMenu").Enabled);
                Machine.close(form);
            });
        }

        [Fact]
        public void restoreFontsOnExitPutsTheBackupBackAndOffLeavesTheAppliedFonts()
        {
            Machine.ui(() =>
            {
                Machine.fresh();
                List<string> firstFonts = describe(Machine.systemFonts());
                Form1 form = Machine.start();
                // The restore-on-exit item is a toggle that is kept across starts. The first click
                // makes closing restore the backup, so the applied profile 4 is undone.
                Machine.item(form, "restoreFontsOnExitMenu").PerformClick();
                loadAndApply(form, "profile4LoadMenu");
                Machine.close(form);
                Assert.Equal(firstFonts, describe(Machine.systemFonts()));

                ClassFontChange.closeDone = false;
                form = Machine.start();
                // In the second run the same click switches the toggle off again, so profile 4's
                // 13-point regular font stays after closing.
                Machine.item(form, "restoreFontsOnExitMenu").PerformClick();
                loadAndApply(form, "profile4LoadMenu");
                Machine.close(form);
                Assert.Equal(profileFont(13, false), describe(Machine.systemFonts()[0]));
            });
        }

        [Fact]
        public void startWithLastUsedFontsAppliesTheLastAppliedFontsAtTheNextStart()
        {
            Machine.ui(() =>
            {
                Machine.fresh();
                Form1 form = Machine.start();
                // With the settings of a fresh start, clicking Start with recent leaves the
                // setting off. Once restore-on-exit has been clicked, the same click turns it on.
                Machine.click(form, "othersMenu", "startWithRecentMenu");
                Assert.False(Settings.Default.startWithRecent);
                Machine.click(form, "othersMenu", "restoreFontsOnExitMenu");
                Machine.click(form, "othersMenu", "startWithRecentMenu");
                Assert.True(Settings.Default.startWithRecent);
                loadAndApply(form, "profile3LoadMenu");
                Machine.close(form);

                // A reload and a new start, with no Apply click, must put profile 3's fonts (12
                // points, bold) on the system and into all rows.
                Settings.Default.Reload();
                ClassFontChange.closeDone = false;
                form = Machine.start();
                Assert.Equal(profileFont(12, true), describe(Machine.systemFonts()[2]));
                Assert.All(Machine.trackBars(form), bar => Assert.Equal(12, bar.Value));
                Machine.close(form);
            });
        }
    }
}
