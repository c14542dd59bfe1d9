using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace changesize
{
    /// <summary>
    /// The languages. Each is a key=value file, embedded for the 17 languages of the Languages
    /// menu and beside user.config for the custom one. Keys are LangClass keys or control Names.
    /// </summary>
    public static class LangClass
    {
        /// <summary>
        /// Control Names that currentLanguageOut leaves alone.
        /// </summary>
        public static List<string> ignoredItems = new List<string>();

        /// <summary>
        /// The language number of the custom language; 0 to 16 are the embedded files below.
        /// </summary>
        public const int customLanguage = 17;

        private const int englishLanguage = 0;

        /// <summary>
        /// The embedded files by language number, in the order of the Languages menu texts.
        /// </summary>
        private static readonly string[] languageFiles =
        {
            "en", "hu", "pt-BR", "ko", "es", "fr", "pl", "zh-CN", "de", "zh-TW", "cs", "ru", "nl", "it", "fa", "tr", "ro"
        };

        private static readonly string[] languageMenuNames =
        {
            "englishMenu", "hungarianMenu", "brazilianPortugueseMenu", "koreanMenu", "spanishMenu", "frenchMenu",
            "polishMenu", "simplifiedChineseMenu", "germanMenu", "traditionalChineseMenu", "czechMenu", "russianMenu",
            "dutchMenu", "italianMenu", "persianMenu", "turkishMenu", "romanianMenu"
        };

        private static Properties.Settings savedSettings = Properties.Settings.Default;

        private static Dictionary<string, string> currentDict;

        private static Dictionary<string, string> englishDict;

        /// <summary>
        /// Gives each language item and customMenu its language number as Tag.
        /// Items without a language, such as translateMenu, keep no Tag.
        /// </summary>
        public static void langMenuInit(ToolStripMenuItem languagesMenu)
        {
            foreach (ToolStripItem item in languagesMenu.DropDownItems)
            {
                int language = System.Array.IndexOf(languageMenuNames, item.Name);
                if (language >= 0)
                {
                    item.Tag = language;
                }
                else if (item.Name == "customMenu")
                {
                    item.Tag = customLanguage;
                }
            }
        }

        /// <summary>
        /// Drops the loaded texts, so the next look-up loads those of the current language.
        /// </summary>
        public static void languageChangedInit()
        {
            currentDict = null;
        }

        /// <summary>
        /// The current language's text for the key, else the English text, else the key itself.
        /// </summary>
        public static string getTextFromDict(string key)
        {
            if (currentDict == null)
            {
                currentDict = readLanguage(savedSettings.currentLanguage);
            }
            string text;
            if (currentDict.TryGetValue(key, out text) || getEnglishDict().TryGetValue(key, out text))
            {
                return text;
            }
            return key;
        }

        /// <summary>
        /// Sets the text of the control, its children, its menu and status items and its context
        /// menu from the current language, by Name, where the language has an entry.
        /// </summary>
        public static void currentLanguageOut(Control control)
        {
            setText(control.Name, text => control.Text = text);
            if (control is ToolStrip)
            {
                foreach (ToolStripItem item in ((ToolStrip)control).Items)
                {
                    itemOut(item);
                }
            }
            if (control.ContextMenuStrip != null)
            {
                currentLanguageOut(control.ContextMenuStrip);
            }
            foreach (Control child in control.Controls)
            {
                currentLanguageOut(child);
            }
        }

        private static void itemOut(ToolStripItem item)
        {
            setText(item.Name, text => item.Text = text);
            if (item is ToolStripDropDownItem && ((ToolStripDropDownItem)item).HasDropDownItems)
            {
                foreach (ToolStripItem child in ((ToolStripDropDownItem)item).DropDownItems)
                {
                    itemOut(child);
                }
            }
        }

        private static void setText(string name, System.Action<string> setter)
        {
            if (string.IsNullOrEmpty(name) || ignoredItems.Contains(name))
            {
                return;
            }
            string text = getTextFromDict(name);
            if (text != name)
            {
                setter(text);
            }
        }

        /// <summary>
        /// The custom language file, beside user.config.
        /// </summary>
        public static string customFilePath
        {
            get
            {
                string userConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath;
                return Path.Combine(Path.GetDirectoryName(userConfig), "custom.txt");
            }
        }

        /// <summary>
        /// Writes the custom language file from the English texts when it does not exist yet.
        /// </summary>
        public static void saveCustomFile()
        {
            if (!File.Exists(customFilePath))
            {
                writeCustomFile(getEnglishDict());
            }
        }

        public static void writeCustomFile(Dictionary<string, string> texts)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(customFilePath));
            File.WriteAllLines(customFilePath, texts.Select(item => item.Key + "=" + item.Value), Encoding.UTF8);
        }

        public static Dictionary<string, string> getEnglishDict()
        {
            if (englishDict == null)
            {
                englishDict = readLanguage(englishLanguage);
            }
            return englishDict;
        }

        /// <summary>
        /// The texts of a language number: an embedded file, or the custom file. A missing file
        /// gives no texts.
        /// </summary>
        public static Dictionary<string, string> readLanguage(int language)
        {
            Dictionary<string, string> texts = new Dictionary<string, string>();
            try
            {
                TextReader reader;
                if (language == customLanguage)
                {
                    reader = new StreamReader(customFilePath, Encoding.UTF8);
                }
                else
                {
                    reader = new StreamReader(typeof(LangClass).Assembly.GetManifestResourceStream(
                        "changesize.Languages." + languageFiles[language] + ".txt"), Encoding.UTF8);
                }
                using (reader)
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        int separator = line.IndexOf('=');
                        if (separator > 0)
                        {
                            texts[line.Substring(0, separator)] = line.Substring(separator + 1);
                        }
                    }
                }
            }
            catch
            {
            }
            return texts;
        }
    }
}
