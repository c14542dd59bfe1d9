/*
 * Checks the language support through the running form and through the language files: switching
 * languages, the completeness of every built-in translation, and the editable custom language.
 * Texts are read from menu items, row labels, bold boxes and the status label. The chosen language
 * is checked again after Settings.Default.Reload and a restart. LangClass serves the dictionaries
 * by index, with 0 for English and customLanguage for the editable one.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using changesize.Properties;
using Xunit;

namespace changesize.Tests
{
    /// <summary>
    /// The Languages menu, the language files and the custom language.
    /// </summary>
    public class LanguageTests
    {
        /// <summary>
        /// Calls the form's private MouseEnter handler through reflection, passing the named
        /// status-strip button as the sender. Afterwards lbInfo shows the hint for that button.
        /// </summary>
        private static void hover(Form1 form, string buttonName)
        {
            typeof(Form1).GetMethod("imageButton_MouseEnter", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(form, new object[] { Machine.field<ToolStripItem>(form, buttonName), System.EventArgs.Empty });
        }

        [Fact]
        public void aChosenLanguageShowsAtOnceAndAfterARestart()
        {
            Machine.ui(() =>
            {
                Machine.fresh();
                Settings.Default.itemNameInt = 2;
                Form1 form = Machine.start();
                ToolStripMenuItem languagesMenu = Machine.item(form, "languagesMenu");
                languagesMenu.ShowDropDown();
                Machine.pump();
                // Each language item carries a bracketed code and a name in the current language,
                // so under English the German item reads German. Seventeen items start with a
                // bracket, and the current language is the one marked by a background image.
                Assert.Equal("[de] German", Machine.item(form, "germanMenu").Text);
                Assert.Equal(17, languagesMenu.DropDownItems.Cast<ToolStripItem>().Count(item => item.Text.StartsWith("[")));
                Assert.NotNull(Machine.item(form, "englishMenu").BackgroundImage);
                Assert.Null(Machine.item(form, "germanMenu").BackgroundImage);
                languagesMenu.HideDropDown();

                // The switch takes effect without a restart: menus, row labels, bold boxes and
                // status hints change at once, and the German item then names itself in German.
                Machine.click(form, "languagesMenu", "germanMenu");
                Assert.Equal("Übernehmen", Machine.item(form, "applyMenu").Text);
                Assert.Equal("Fenstertitel", Machine.rows<Label>(form, "Label")[0].Text);
                Assert.Equal("Fett", Machine.boldBoxes(form)[0].Text);
                hover(form, "toolStripTheme");
                Assert.Equal("Design", Machine.field<ToolStripStatusLabel>(form, "lbInfo").Text);
                Assert.Equal("F1 - F5", Machine.item(form, "f1F6Menu").Text);
                languagesMenu.ShowDropDown();
                Machine.pump();
                Assert.Equal("[de] Deutsch", Machine.item(form, "germanMenu").Text);
                Assert.NotNull(Machine.item(form, "germanMenu").BackgroundImage);
                languagesMenu.HideDropDown();
                Machine.close(form);

                // After the saved settings are reloaded and LangClass.languageChangedInit runs
                // again, a new form opens in German. English can then be chosen back.
                Settings.Default.Reload();
                LangClass.languageChangedInit();
                form = Machine.start();
                Assert.Equal("Übernehmen", Machine.item(form, "applyMenu").Text);
                Machine.click(form, "languagesMenu", "englishMenu");
                Assert.Equal("Apply", Machine.item(form, "applyMenu").Text);
                Assert.Equal("Window title", Machine.rows<Label>(form, "Label")[0].Text);
                Machine.close(form);
            });
        }

        [Fact]
        public void everyLanguageTranslatesEveryKey()
        {
            // English is the reference. Every language from 1 up to, but not including,
            // customLanguage must have the same keys in the same enumeration order, because
            // Assert.Equal compares the key collections as sequences.
            Dictionary<string, string> english = LangClass.readLanguage(0);
            for (int language = 1; language < LangClass.customLanguage; language++)
            {
                Dictionary<string, string> texts = LangClass.readLanguage(language);
                Assert.Equal(english.Keys, texts.Keys);
                Assert.All(texts.Values, text => Assert.False(string.IsNullOrWhiteSpace(text)));
                // A non-blank text could still be English copied over, so a differing applyMenu
                // text is the check that a translation is really there.
                Assert.NotEqual(english["applyMenu"], texts["applyMenu"]);
            }
        }

        [Fact]
        public void customIsWrittenFromEnglishAndTranslateEditsIt()
        {
            Machine.ui(() =>
            {
                Machine.fresh();
                Form1 form = Machine.start();
                // Choosing Custom makes it the current language and leaves a custom file with one
                // line per English key.
                Machine.click(form, "languagesMenu", "customMenu");
                Assert.Equal(LangClass.customLanguage, Settings.Default.currentLanguage);
                Assert.Equal(File.ReadAllLines(LangClass.customFilePath).Length, LangClass.getEnglishDict().Count);

                // The grid's columns are key, English text and translation. An edit followed by
                // Cancel must leave the menu in English.
                Machine.onDialog<FormTranslate>(dialog =>
                {
                    DataGridView grid = Machine.field<DataGridView>(dialog, "dgvTexts");
                    grid.Rows.Cast<DataGridViewRow>().First(row => (string)row.Cells[0].Value == "applyMenu").Cells[2].Value = "Go!";
                    Machine.field<Button>(dialog, "btnCancel").PerformClick();
                });
                Machine.click(form, "languagesMenu", "translateMenu");
                Assert.Equal("Apply", Machine.item(form, "applyMenu").Text);

                // After OK the translation shows in the running form and is saved in the custom
                // file as a key=text line.
                Machine.onDialog<FormTranslate>(dialog =>
                {
                    DataGridView grid = Machine.field<DataGridView>(dialog, "dgvTexts");
                    Assert.Equal(LangClass.getEnglishDict().Count, grid.Rows.Count);
                    DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(item => (string)item.Cells[0].Value == "applyMenu");
                    Assert.Equal("Apply", row.Cells[1].Value);
                    row.Cells[2].Value = "Go!";
                    Machine.field<Button>(dialog, "btnOk").PerformClick();
                });
                Machine.click(form, "languagesMenu", "translateMenu");
                Assert.Equal("Go!", Machine.item(form, "applyMenu").Text);
                Assert.Contains("applyMenu=Go!", File.ReadAllLines(LangClass.customFilePath));
                Machine.close(form);
            });
        }
    }
}
