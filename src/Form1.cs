/*
 * Edits six system font slots, one row each, and applies them through ClassFontChange. Each row's
 * controls, LOGFONT and Font live in panelStructArray. Loaders (live system fonts, backup fonts,
 * stored or recent profiles) fill it, showAllData pushes it into the controls and marks rows that
 * differ from a baseline, and applyCurrentFonts sends the LOGFONTs out. Profiles persist in
 * settings as "name - size - bold" strings, four profiles of six rows each. Startup runs the
 * constructor, then Load, then Shown, which sets initOk and unblocks the edit handlers; global
 * hotkeys and the tray menu reuse the same menu-item clicks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace changesize
{
    /// <summary>
    /// The single main form. All state lives in instance fields except the static settings and the
    /// function-key table. Several handlers check initOk, because designer and setup code raise
    /// control events before Shown finishes.
    /// </summary>
    public class Form1 : Form
    {
        /// <summary>
        /// Imported from user32. addHotkey passes this form's handle, an id from firstKeyId upward,
        /// a MOD_ sum and a virtual-key code. It ignores the returned bool, so a combination that
        /// cannot be registered gives no message.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vk);

        /// <summary>
        /// removeHotkey calls this for every id in the range, whether or not that id was
        /// registered, and ignores the result.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        /// <summary>
        /// Form1_Shown compares this with the first argument after the executable path; a match
        /// starts the window hidden.
        /// </summary>
        public const string autostartText = "autostart";

        /// <summary>
        /// Custom DateTime format of two-digit year, month, day, hour, minute and second: twelve
        /// digits in all, with no separators.
        /// </summary>
        public const string dateTimeToFileNameString = "yyMMddHHmmss";

        public const string space = " ";

        /// <summary>
        /// Shared settings instance. Every toggle in this form writes to it and calls Save at once,
        /// so each choice persists as soon as it is made.
        /// </summary>
        private static Properties.Settings savedSettings = Properties.Settings.Default;

        /// <summary>
        /// Set only at the end of Form1_Shown. The trackbar, checkbox, Apply-enabled, resize and
        /// resize-end handlers return early while it is false, so setup code can set control values
        /// without them being treated as user edits.
        /// </summary>
        private bool initOk;

        /// <summary>
        /// Modifier flags for RegisterHotKey, summed in addHotkey. MOD_NOREPEAT is always added, so
        /// holding the keys down does not repeat the hotkey.
        /// </summary>
        public const int MOD_ALT = 1;

        public const int MOD_CONTROL = 2;

        public const int MOD_SHIFT = 4;

        public const int MOD_WIN = 8;

        public const int MOD_NOREPEAT = 16384;

        /// <summary>
        /// Number of font rows. profiles, recentProfile and panelStructArray are all indexed in
        /// blocks of this size. Changing it invalidates stored profiles, which buildDefaultProfiles
        /// then rebuilds because the count no longer equals 4 × rowCount.
        /// </summary>
        private int rowCount = 6;

        /// <summary>
        /// Virtual-key codes used when hotkeyKey is Normal16. Entry i is the key for hotkey id
        /// firstKeyId + i, so the array needs at least keyNumber entries.
        /// </summary>
        private int[] numberKeyCodes = new int[] { 49, 50, 51, 52, 53 };

        /// <summary>
        /// Key codes used for the Num16 choice, indexed the same way as numberKeyCodes.
        /// </summary>
        private int[] numpadKeyCodes = new int[] { 97, 98, 99, 100, 101 };

        /// <summary>
        /// Key codes for the F1F6 choice. addHotkey also uses them as the fallback for any other
        /// hotkeyKey value.
        /// </summary>
        private static int[] functionKeyCodes = new int[] { 112, 113, 114, 115, 116 };

        /// <summary>
        /// Count of hotkeyProfileEnum members, five. It sets how many hotkey ids are registered:
        /// with firstKeyId 10 the ids run from 10 to 14.
        /// </summary>
        private int keyNumber = Enum.GetNames(typeof(hotkeyProfileEnum)).Length;

        private const int firstKeyId = 10;

        /// <summary>
        /// One entry per row, built by addFontPanelRow. PanelStruct is a struct, so fields are
        /// changed through the array element. A copy taken into a local variable must be written
        /// back, as reloadAllData does.
        /// </summary>
        private Form1.PanelStruct[] panelStructArray;

        /// <summary>
        /// Never placed on the form. It is set as CancelButton, and its Click handler hides the
        /// window.
        /// </summary>
        private Button btnCancel = new Button();

        /// <summary>
        /// Names the load/save menu entry that markEditableProfile highlights. Each loader sets it
        /// to what it loaded (Refresh, Default or profiles 1 to 4), and a start from the recent
        /// profile sets it to Last.
        /// </summary>
        private ProfileEnum editableProfile = ProfileEnum.Last;

        /// <summary>
        /// True while a user move of a trackbar is handled. It makes showAllData leave that
        /// trackbar's Value alone instead of writing back the rounded font size.
        /// </summary>
        private bool manualValueChanged;

        /// <summary>
        /// True while showAllData writes a trackbar's Value, so the ValueChanged event that follows
        /// is ignored instead of rebuilding the row's font.
        /// </summary>
        private bool blockValueChanged;

        /// <summary>
        /// Brush for the owner-drawn tooltip text; setTheme swaps it with the theme.
        /// </summary>
        private Brush tooltipTextColor = Brushes.Black;

        /// <summary>
        /// Copy buffer of the row-edit menus. It is filled from row 1 by setCopyFontIfNull the
        /// first time an edit menu opens, and by Copy.
        /// </summary>
        private Font copyFont;

        /// <summary>
        /// LOGFONT kept together with copyFont. It is cloned on copy and again on every paste, so
        /// rows never share this instance.
        /// </summary>
        private LOGFONT copyLogFont;

        /// <summary>
        /// Separator in stored profile strings and in menu and status texts. profileToFont splits
        /// on it, so changing it makes saved profiles unreadable.
        /// </summary>
        private const string menuTextSeparator = " - ";

        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem englishMenu;
        private ToolStripMenuItem hungarianMenu;
        private ToolStripMenuItem customMenu;
        private ToolStripSeparator toolStripSeparator1;
        public ToolStripMenuItem translateMenu;
        public ToolStripMenuItem languagesMenu;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel lbActivate;
        private ToolStripDropDownButton toolStripTheme;
        private ToolStripDropDownButton toolStripTop;
        private ToolStripDropDownButton toolStripProfile1;
        private ToolStripDropDownButton toolStripProfile2;
        private ToolStripDropDownButton toolStripProfile3;
        private ToolStripDropDownButton toolStripProfile4;
        private ToolStripDropDownButton toolStripRefresh;
        private ToolStripDropDownButton toolStripIncrease;
        private ToolStripDropDownButton toolStripDecrease;
        private ToolStripDropDownButton toolStripBold;
        private ToolStripStatusLabel lbInfo;
        private ToolTip toolTip1;
        private NotifyIcon notifyIcon1;
        private ToolStripMenuItem applyMenu;
        private ToolStripMenuItem loadMenu;
        private ToolStripMenuItem profile1LoadMenu;
        private ToolStripMenuItem profile2LoadMenu;
        private ToolStripMenuItem profile3LoadMenu;
        private ToolStripMenuItem profile4LoadMenu;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem defaultMenu;
        private ToolStripMenuItem refreshMenu;
        private ToolStripMenuItem saveMenu;
        private ToolStripMenuItem profile1SaveMenu;
        private ToolStripMenuItem profile2SaveMenu;
        private ToolStripMenuItem profile3SaveMenu;
        private ToolStripMenuItem profile4SaveMenu;
        private ToolStripMenuItem aboutMenu;
        private TableLayoutPanel fontLayoutPanel;
        private ToolStripMenuItem othersMenu;
        private ToolStripMenuItem exportProfilesMenu;
        private ToolStripMenuItem importProfilesMenu;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem recalcModeMenu;
        private ToolStripMenuItem enableRecalcMenu;
        private ToolStripMenuItem onlyExitMenu;
        private ToolStripMenuItem disableRecalcMenu;
        private ToolStripMenuItem menuMinimumMenu;
        private ToolStripMenuItem titleMinimumMenu;
        private ToolStripMenuItem recalcSizesMenu;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem scrollbarSizeMenu;
        private ToolStripMenuItem startWithRecentMenu;
        private ToolStripMenuItem autostartMenu;
        private ToolStripMenuItem advancedMenu;
        private ToolStripMenuItem enableMenu;
        private ToolStripMenuItem applyForcedMenu;
        private ToolStripMenuItem showSecondTitleMenu;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem restoreFontsAndRestartMenu;
        private ToolStripMenuItem saveGenericMenu;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem resetSettingsMenu;
        private ToolStripMenuItem upgradeSettingsMenu;
        private ToolStripMenuItem openUserconfigMenu;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem profile1CtxMenu;
        private ToolStripMenuItem profile2CtxMenu;
        private ToolStripMenuItem profile3CtxMenu;
        private ToolStripMenuItem profile4CtxMenu;
        private ToolStripMenuItem defaultCtxMenu;
        private ToolStripMenuItem exitCtxMenu;
        private ContextMenuStrip ctxEditMenuStrip;
        private ToolStripMenuItem copyMenu;
        private ToolStripMenuItem pasteMenu;
        private ToolStripMenuItem itemNameMenu;
        private ToolStripMenuItem registryMenu;
        private ToolStripMenuItem windowsMenu;
        private ToolStripMenuItem wintoolsMenu;
        private ToolStripMenuItem windowsRegistryMenu;
        private ToolStripMenuItem wintoolsRegistryMenu;
        private ContextMenuStrip ctxEditAllMenuStrip;
        private ToolStripMenuItem allPasteMenu;
        private ToolStripMenuItem allIncreaseMenu;
        private ToolStripMenuItem allDecreaseMenu;
        private ToolStripMenuItem allBoldNormalMenu;
        private ToolStripDropDownButton toolStripChange;
        private ToolStripMenuItem changeDefaultFontMenu;
        private ToolStripMenuItem minimizeToSystemTrayMenu;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem hotkeysMenu;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem f1F6Menu;
        private ToolStripMenuItem normal16Menu;
        private ToolStripMenuItem num1Num6Menu;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem altControlMenu;
        private ToolStripMenuItem shiftAltMenu;
        private ToolStripMenuItem shiftControlMenu;
        private ToolStripMenuItem altControlShiftMenu;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem enableHotKeysMenu;
        private ToolStripMenuItem activateCtxMenu;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem brazilianPortugueseMenu;
        private ToolStripMenuItem koreanMenu;
        private ToolStripMenuItem spanishMenu;
        private ToolStripMenuItem frenchMenu;
        private ToolStripMenuItem polishMenu;
        private ToolStripMenuItem simplifiedChineseMenu;
        private ToolStripMenuItem germanMenu;
        private ToolStripMenuItem traditionalChineseMenu;
        private ToolStripMenuItem czechMenu;
        private ToolStripMenuItem russianMenu;
        private ToolStripMenuItem dutchMenu;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem restoreFontsOnExitMenu;
        private ToolStripMenuItem italianMenu;
        private ToolStripMenuItem persianMenu;
        private ToolStripMenuItem turkishMenu;
        private ToolStripMenuItem romanianMenu;

        /// <summary>
        /// Runs before any control exists. If ClassFontChange reports concurrent apps (non-blank
        /// text), it shows that text and exits. Otherwise the accept dialog appears while the
        /// accept setting is false, and only after acceptance are the designer controls built.
        /// </summary>
        public Form1()
        {
            string concurrentApps = ClassFontChange.getConcurrentApps();
            if (string.IsNullOrWhiteSpace(concurrentApps))
            {
                if (!Form1.savedSettings.accept)
                {
                    FormAccept formAccept = new FormAccept
                    {
                        TopMost = true
                    };
                    formAccept.ShowDialog();
                }
                // The setting is checked again after the dialog: declining leaves accept false,
                // and the process ends before InitializeComponent runs.
                if (!Form1.savedSettings.accept)
                {
                    Environment.Exit(0);
                }
            }
            else
            {
                MessageBox.Show(concurrentApps, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Environment.Exit(0);
            }
            this.InitializeComponent();
        }

        /// <summary>
        /// Handles hotkey presses before default processing. Message 786 whose wParam lies in the
        /// id range registered by addHotkey is mapped to a slot. For example, wParam 12 gives slot
        /// 2, Profile3, which clicks profile3CtxMenu. The click goes through
        /// contextMenuStrip1_ItemClicked, so a hotkey loads and applies a profile exactly as the
        /// tray menu does. A disabled item ignores PerformClick, so hotkeys do nothing while the
        /// tray profile items are disabled.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 786 && m.WParam.ToInt32() >= firstKeyId && m.WParam.ToInt32() < firstKeyId + keyNumber)
            {
                try
                {
                    int slot = m.WParam.ToInt32() - firstKeyId;
                    switch (slot)
                    {
                        case (int)hotkeyProfileEnum.Profile1:
                            profile1CtxMenu.PerformClick();
                            break;
                        case (int)hotkeyProfileEnum.Profile2:
                            profile2CtxMenu.PerformClick();
                            break;
                        case (int)hotkeyProfileEnum.Profile3:
                            profile3CtxMenu.PerformClick();
                            break;
                        case (int)hotkeyProfileEnum.Profile4:
                            profile4CtxMenu.PerformClick();
                            break;
                        case (int)hotkeyProfileEnum.ProfileDefault:
                            defaultCtxMenu.PerformClick();
                            break;
                    }
                }
                catch
                {
                }
            }
            // Every message still reaches the base procedure, whether it was a hotkey or not.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Runs before the window is visible, since the designer sets Opacity 0. It applies font
        /// sizes, then theme colors and images, then generalInit builds the rows and loads the
        /// fonts.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            this.fontSettings();
            this.setTheme();
            this.generalInit();
        }

        /// <summary>
        /// Finishes startup. The autostart argument keeps the window hidden so only the tray icon
        /// remains; otherwise the window becomes visible. Opacity and the taskbar entry, both
        /// zeroed in the designer, are restored. Hotkeys are registered, and initOk opens the edit
        /// handlers.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {
            // GetCommandLineArgs puts the executable path at index 0, so index 1 is the first user
            // argument.
            if (Environment.GetCommandLineArgs().Count() > 1 && Environment.GetCommandLineArgs()[1] == autostartText)
            {
                Visible = false;
            }
            else
            {
                Visible = true;
            }
            Opacity = 1.0;
            ShowInTaskbar = true;
            addHotkey();
            initOk = true;
        }

        /// <summary>
        /// Sets up the window and strips, then loads data in a fixed order: activation state,
        /// registry backup, default font, default profiles, row layout, row controls, row labels,
        /// profile availability, and finally the fonts themselves. getDefaultFont must run before
        /// buildDefaultProfiles and the loaders, because they all take their family name from
        /// ClassFontChange.defaultFont.
        /// </summary>
        private void generalInit()
        {
            Text = Application.ProductName;
            Icon = Properties.Resources.iconmulti;
            FormClosing += Form1_FormClosing;
            Disposed += Form1_Disposed;

            // Setting the bounds after the saved size still clamps it. For example, a stored
            // 300×200 grows to 450×300 once MinimumSize is set.
            Size = savedSettings.formSize;

            MinimumSize = new Size(450, 300);
            MaximumSize = new Size(800, 500);
            MaximizeBox = false;

            CancelButton = btnCancel;
            btnCancel.Click += BtnCancel_Click;

            statusStrip1.MaximumSize = new Size(0, 28);

            notifyIcon1.Icon = Properties.Resources.iconmulti;
            notifyIcon1.Text = Application.ProductName;

            lbInfo.Text = "";
            lbInfo.Spring = true;
            lbInfo.TextAlign = ContentAlignment.MiddleLeft;

            lbActivate.ImageAlign = ContentAlignment.MiddleLeft;
            lbActivate.TextImageRelation = TextImageRelation.ImageBeforeText;
            lbActivate.Margin = new Padding(5, 3, 0, 2);

            applyMenu.Enabled = false;

            // With OwnerDraw, painting goes to toolTip1_Draw and sizing to toolTip1_Popup.
            toolTip1.OwnerDraw = true;
            setTags();
            // Only the image buttons get hover help; the two status labels are skipped by the type
            // test.
            foreach (ToolStripItem toolStripItem in statusStrip1.Items)
            {
                if (toolStripItem is ToolStripDropDownButton)
                {
                    toolStripItem.MouseEnter += imageButton_MouseEnter;
                    toolStripItem.MouseLeave += imageButton_MouseLeave;
                }
            }
            lbActivate.IsLink = true;
            lbActivate.LinkBehavior = LinkBehavior.HoverUnderline;

            // The placeholder entries make the two height submenus open and raise DropDownOpening,
            // whose handlers pass the menu to buldHeightSettingsMenu.
            menuMinimumMenu.DropDownItems.Add("Empty");
            titleMinimumMenu.DropDownItems.Add("Empty");

            // Allocated before the loaders run. The entries get their controls in makeFontPanel.
            panelStructArray = new PanelStruct[rowCount];

            menuStrip1.CanOverflow = true;
            languagesMenu.DisplayStyle = ToolStripItemDisplayStyle.Image;
            languagesMenu.Alignment = ToolStripItemAlignment.Right;
            languagesMenu.Overflow = ToolStripItemOverflow.AsNeeded;
            languagesMenu.Image = Properties.Resources.en;
            aboutMenu.DisplayStyle = ToolStripItemDisplayStyle.Image;
            aboutMenu.Alignment = ToolStripItemAlignment.Right;

            langInit();

            ClassKey.checkActivated();
            showActivateInfo();

            // The backup is taken before any font is applied. getDefaultFont and
            // loadDefaultProfile read getBackupLogfonts afterwards.
            ClassFontChange.backupRegistry();
            getDefaultFont();
            buildDefaultProfiles();
            initLayoutPanel();
            makeFontPanel();

            refreshFontNames();

            enableProfileItems();
            // With startWithRecent on and a six-entry recent list, the last applied fonts are
            // reloaded and applied. Otherwise the live system fonts are read.
            if (!applyRecentProfile())
            {
                reloadAllData();
            }
        }

        /// <summary>
        /// Default betűkészletből a mérete és a betűkészlet frissítése
        /// </summary>
        private void getDefaultFont()
        {
            try
            {
                // Uses the second backup LOGFONT (row 1 in loadDefaultProfile) as the base size
                // and style. A saved defaultFontName replaces the family only if the new Font
                // reports that name back. GDI+ substitutes another family for a name that is not
                // installed, so a missing family yields a different Name and is rejected. Any
                // exception leaves defaultFont as it was.
                ClassFontChange.defaultFont = Font.FromLogFont(ClassFontChange.getBackupLogfonts()[1]);
                if (!string.IsNullOrWhiteSpace(savedSettings.defaultFontName))
                {
                    Font defaultFont = ClassFontChange.defaultFont;
                    Font font = new Font(savedSettings.defaultFontName, defaultFont.SizeInPoints, defaultFont.Style);
                    if (font.Name == savedSettings.defaultFontName)
                    {
                        ClassFontChange.defaultFont = font;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Ha kéri a program konfigurációja, töltsön legutóbbi betűbeállításokat.
        /// </summary>
        private bool applyRecentProfile()
        {
            // Returns true only when the recent fonts were loaded and applied. generalInit falls
            // back to reloadAllData when it returns false, and an exception also gives false.
            bool applied = savedSettings.startWithRecent;
            try
            {
                // A list of any other length, such as the empty default on first run, is ignored.
                if (savedSettings.recentProfile.Count != rowCount)
                {
                    applied = false;
                }
                if (applied)
                {
                    for (int countRow = 0; countRow < rowCount; countRow++)
                    {
                        // profileToFont uses the default family and clamps the size to 9..24, so
                        // only size and bold come from the stored string.
                        panelStructArray[countRow].Font = profileToFont(savedSettings.recentProfile[countRow]);
                        // ToLogFont fills the row's existing LOGFONT instance rather than creating
                        // a new one.
                        panelStructArray[countRow].Font.ToLogFont(panelStructArray[countRow].Logfont);
                    }

                    showAllData();
                    // Applies at once. Without activation, applyCurrentFonts only disables Apply
                    // and returns, though the rows still show the recent fonts.
                    applyCurrentFonts();
                    editableProfile = ProfileEnum.Last;
                }
            }
            catch
            {
                applied = false;
            }
            return applied;
        }

        /// <summary>
        /// Adatok betöltése a NONCLIENTMETRICS, ICONMETRICS, LOGFONT peremfeltételeivel.
        /// </summary>
        private void reloadAllData()
        {
            // Reads the current system metrics. This assignment order fixes what each row means
            // everywhere else: 0 caption, 1 menu, 2 message, 3 small caption, 4 icon, 5 status.
            NONCLIENTMETRICS nonClientMetrics = ClassFontChange.getNONCLIENTMETRICS();
            ICONMETRICS iconMetrics = ClassFontChange.getICONMETRICS();
            panelStructArray[0].Logfont = nonClientMetrics.lfCaptionFont;
            panelStructArray[1].Logfont = nonClientMetrics.lfMenuFont;
            panelStructArray[2].Logfont = nonClientMetrics.lfMessageFont;
            panelStructArray[3].Logfont = nonClientMetrics.lfSMCaptionFont;
            panelStructArray[4].Logfont = iconMetrics.lfFont;
            panelStructArray[5].Logfont = nonClientMetrics.lfStatusFont;
            for (int countRow = 0; countRow < rowCount; countRow++)
            {
                PanelStruct value = panelStructArray[countRow];
                try
                {
                    // If GDI+ cannot turn a LOGFONT into a Font, that row gets the default font,
                    // while its Logfont still holds the system value.
                    value.Font = Font.FromLogFont(value.Logfont);
                }
                catch
                {
                    value.Font = ClassFontChange.defaultFont;
                }
                // Writes the modified copy back into the array; without this the struct change
                // would be lost.
                panelStructArray[countRow] = value;
            }
            // After normalizing, showAllData() records these fonts as the baseline, which clears
            // every change marker.
            normalizeFonts();
            showAllData();
            editableProfile = ProfileEnum.Refresh;
        }

        /// <summary>
        /// Normalizálja a betűneveket és a betűméreteket.
        /// </summary>
        private void normalizeFonts()
        {
            try
            {
                // Rebuilds any row whose family differs from the default or whose rounded size
                // lies outside 9..24, keeping its style. Example: a 7.5pt row rounds to 8 (halves
                // go to even) and becomes 9pt in the default family. A 10.4pt row already in the
                // default family rounds to 10, is in range, and stays 10.4pt.
                string name = ClassFontChange.defaultFont.Name;
                int sizeMin = 9;
                int sizeMax = 24;
                for (int countRow = 0; countRow < rowCount; countRow++)
                {
                    try
                    {
                        Font font = panelStructArray[countRow].Font;
                        int roundSize = (int)Math.Round(font.SizeInPoints);
                        if (font.Name != name || roundSize < sizeMin || roundSize > sizeMax)
                        {
                            if (roundSize < sizeMin)
                            {
                                roundSize = sizeMin;
                            }
                            else if (roundSize > sizeMax)
                            {
                                roundSize = sizeMax;
                            }
                            // The size here is an int, so a rebuilt row always has a whole-point
                            // size.
                            Font newFont = new Font(name, roundSize, font.Style);
                            // Each rebuilt row gets a new LOGFONT object.
                            LOGFONT logFont = new LOGFONT();
                            newFont.ToLogFont(logFont);
                            panelStructArray[countRow].Font = newFont;
                            panelStructArray[countRow].Logfont = logFont;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Betűprofil menük frissítése.
        /// </summary>
        private void markEditableProfile(object sender)
        {
            // sender is the opening menu, load or save. The entry tagged with editableProfile gets
            // a colored background and all others are cleared. The color is green when no row
            // carries a change marker, red when some row does, and always gray in the save menu.
            ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
            Color color = Color.Green;
            if (changedEditableProfile())
            {
                color = Color.Red;
            }
            if (toolStripMenuItem == saveMenu)
            {
                color = Color.Gray;
            }
            foreach (ToolStripItem toolStripItem in toolStripMenuItem.DropDownItems)
            {
                if (toolStripItem is ToolStripMenuItem)
                {
                    // Every ToolStripMenuItem in these menus needs a ProfileEnum tag, which
                    // setTags provides; separators fail the type test and are skipped.
                    if ((ProfileEnum)toolStripItem.Tag == editableProfile)
                    {
                        toolStripItem.BackgroundImage =
                            ClassFontChange.menuBackImage(toolStripItem, color);
                    }
                    else
                    {
                        toolStripItem.BackgroundImage = null;
                    }
                }
            }
        }

        /// <summary>
        /// Relies on the row markers set by showAllData. A row counts as changed when its
        /// PictureBox is not in the form's back color, and showAllData paints it red when the row
        /// differs from its baseline.
        /// </summary>
        private bool changedEditableProfile()
        {
            bool changed = false;
            for (int countRow = 0; countRow < rowCount; countRow++)
            {
                if (panelStructArray[countRow].PictureBox.BackColor != BackColor)
                {
                    changed = true;
                    break;
                }
            }
            return changed;
        }

        /// <summary>
        /// Rebuilds all rows from scratch, then applies row heights and the theme. It must run
        /// after initLayoutPanel has created one RowStyle per row, because setVisbleRows replaces
        /// those styles by index.
        /// </summary>
        private void makeFontPanel()
        {
            fontLayoutPanel.Controls.Clear();
            for (int countRow = 0; countRow < rowCount; countRow++)
            {
                addFontPanelRow(countRow);
            }

            setVisbleRows();

            Theme.setAllControls(fontLayoutPanel);
            Theme.setFontSize(fontLayoutPanel);
        }

        /// <summary>
        /// Lays out one row, left to right, inside a filling Panel: a marker strip at x 18, the
        /// name label at 36, then the size label, trackbar and bold checkbox, each 18 pixels after
        /// the previous control's right edge. refreshFontNames later realigns these columns to the
        /// widest label. Every control carries the row index in Tag, which the handlers and the
        /// edit menu read back.
        /// </summary>
        private void addFontPanelRow(int currentRowCount)
        {
            const int columnPadding = 18;
            Panel panel = new Panel
            {
                Dock = DockStyle.Fill
            };
            fontLayoutPanel.Controls.Add(panel, 0, currentRowCount);

            PictureBox pictureBox = new PictureBox
            {
                Size = new Size(6, 18),
                Location = new Point(columnPadding, 2),
                Tag = currentRowCount
            };
            panel.Controls.Add(pictureBox);

            Label label = new Label
            {
                ContextMenuStrip = ctxEditMenuStrip,
                Text = ClassFontChange.windowsNames[currentRowCount] + ":",
                AutoSize = true,
                Location = new Point(2 * columnPadding, 0),
                Tag = currentRowCount
            };
            panel.Controls.Add(label);

            Label sizeLabel = new Label
            {
                ContextMenuStrip = ctxEditMenuStrip,
                Text = 9.ToString(),
                Size = new Size(40, 18),
                Location = new Point(label.Location.X + label.Width + columnPadding, 0),
                Tag = currentRowCount
            };
            panel.Controls.Add(sizeLabel);

            // The range 9..24 matches the clamps in normalizeFonts, profileToFont and
            // enableIncreaseDecreaseMenus.
            TrackBar trackBar = new TrackBar
            {
                ContextMenuStrip = ctxEditMenuStrip,
                Size = new Size(150, 36),
                Minimum = 9,
                Maximum = 24,
                Location = new Point(sizeLabel.Location.X + sizeLabel.Width + columnPadding, 0),
                Tag = currentRowCount
            };
            trackBar.ValueChanged += TrackBar_ValueChanged;
            // The handler is attached before this assignment, but initOk is still false during
            // setup, so the event returns without effect.
            trackBar.Value = 9;
            panel.Controls.Add(trackBar);

            // Only row 0 shows the translated Bold caption, as a column header; the other rows
            // carry a single space. languagesMenu_DropDownItemClicked re-translates row 0 by hand.
            CheckBox checkBox = new CheckBox
            {
                ContextMenuStrip = ctxEditMenuStrip,
                Text = currentRowCount == 0 ? LangClass.getTextFromDict("Bold") : space,
                UseVisualStyleBackColor = false,
                AutoSize = true,
                Location = new Point(trackBar.Location.X + trackBar.Width + columnPadding, 0),
                Tag = currentRowCount
            };
            checkBox.CheckedChanged += CheckBox_CheckedChanged;
            panel.Controls.Add(checkBox);

            // Font starts as null and is filled by the loader that generalInit runs next. The
            // original size and bold values are placeholders until showAllData() records real
            // ones.
            panelStructArray[currentRowCount] = new PanelStruct
            {
                PictureBox = pictureBox,
                Label = label,
                SizeLabel = sizeLabel,
                TrackBar = trackBar,
                CheckBox = checkBox,
                Logfont = new LOGFONT(),
                Font = null,
                originalFontSize = 9,
                originalFontBold = false
            };
        }

        /// <summary>
        /// Rebuilds the row's font from its trackbar and checkbox. It also fires when showAllData
        /// sets Checked to a new value; after initOk that runs addNewFont and a nested
        /// showAllData(false), which rebuild the same font from the values just shown.
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!initOk)
                {
                    return;
                }

                int fontIndex = (int)(sender as CheckBox).Tag;

                addNewFont(fontIndex);
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }


        /// <summary>
        /// Rebuilds the row's font when the user moves a trackbar. Changes during setup (initOk
        /// false) and showAllData's own writes (blockValueChanged) are ignored. manualValueChanged
        /// stays true only for the addNewFont call, so its showAllData does not push a rounded
        /// value back into the trackbar being moved. The finally block resets it even after an
        /// exception.
        /// </summary>
        private void TrackBar_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!initOk)
                {
                    return;
                }
                if (blockValueChanged)
                {
                    return;
                }
                manualValueChanged = true;

                int fontIndex = (int)(sender as TrackBar).Tag;

                addNewFont(fontIndex);
                return;
            }
            catch
            {
                return;

            }
            finally
            {
                manualValueChanged = false;
            }
        }

        /// <summary>
        /// Keeps the row's family, takes the integer size from the trackbar and bold from the
        /// checkbox. For example, trackbar 14 with the box checked gives a 14pt Bold font, whatever
        /// other style bits the old font had. The row's LOGFONT is refilled in place.
        /// showAllData(false) keeps the baseline, so the row is marked if it now differs, and Apply
        /// becomes available.
        /// </summary>
        private void addNewFont(int index)
        {
            Font oldFont = panelStructArray[index].Font;
            int size = panelStructArray[index].TrackBar.Value;
            FontStyle fontStyle = FontStyle.Regular;
            if (panelStructArray[index].CheckBox.Checked)
            {
                fontStyle = FontStyle.Bold;
            }

            Font font = new Font(oldFont.Name, size, fontStyle);
            panelStructArray[index].Font = font;
            font.ToLogFont(panelStructArray[index].Logfont);
            showAllData(false);
            applyMenu.Enabled = true;
        }

        /// <summary>
        /// Gives each visible row an equal share of the height. When secondCaption is off, row 3 is
        /// hidden with zero height. Example: off gives five rows at 20% each; on gives six rows at
        /// about 16.7% each.
        /// </summary>
        private void setVisbleRows()
        {
            int countVisibleRows = rowCount;
            if (!savedSettings.secondCaption)
            {
                countVisibleRows--;
            }

            for (int countRow = 0; countRow < rowCount; countRow++)
            {
                if (!savedSettings.secondCaption && countRow == 3)
                {
                    fontLayoutPanel.RowStyles[countRow] = new RowStyle(SizeType.Absolute, 0);
                }
                else
                {
                    fontLayoutPanel.RowStyles[countRow] = new RowStyle(SizeType.Percent, 100f / countVisibleRows);
                }
            }
        }

        /// <summary>
        /// Replaces the designer's two-column, two-row styles with one column and one empty
        /// RowStyle per row; setVisbleRows later overwrites those by index.
        /// </summary>
        private void initLayoutPanel()
        {
            fontLayoutPanel.ColumnStyles.Clear();
            fontLayoutPanel.RowStyles.Clear();
            fontLayoutPanel.Padding = new Padding(0, 10, 0, 20);
            fontLayoutPanel.ContextMenuStrip = ctxEditAllMenuStrip;
            fontLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            for (int countRow = 0; countRow < rowCount; countRow++)
            {
                fontLayoutPanel.RowStyles.Add(new RowStyle());
            }
        }

        /// <summary>
        /// Leaves stored profiles alone when there are exactly four blocks of rowCount strings. Any
        /// other count discards them all and writes four uniform profiles in the default family:
        /// 10pt bold, 11pt bold, 12pt bold and 13pt regular, each repeated for all six rows.
        /// </summary>
        private void buildDefaultProfiles()
        {
            if (savedSettings.profiles.Count == 4 * rowCount)
            {
                return;
            }

            savedSettings.profiles.Clear();
            Font[] fonts = new[]
            {
                new Font(ClassFontChange.defaultFont.Name, 10, FontStyle.Bold),
                new Font(ClassFontChange.defaultFont.Name, 11, FontStyle.Bold),
                new Font(ClassFontChange.defaultFont.Name, 12, FontStyle.Bold),
                new Font(ClassFontChange.defaultFont.Name, 13, FontStyle.Regular),
            };

            for (int countProfile = 0; countProfile < 4; countProfile++)
            {
                for (int countRow = 0; countRow < rowCount; countRow++)
                {
                    // The layout is profile-major: profile p, row r sits at index p × rowCount +
                    // r. loadProfile, saveProfile and contextMenuStrip1_Opened all rely on this.
                    savedSettings.profiles.Add(fontToProfile(fonts[countProfile]));
                }
            }
            savedSettings.Save();
        }

        /// <summary>
        /// Encodes a font as name, rounded size and bold flag, joined by menuTextSeparator.
        /// Example: a 9.75pt Bold font named X gives "X - 10 - 1". Bold|Italic gives flag 0,
        /// because the test is for exactly Bold. Math.Round sends halves to even, so 10.5pt stores
        /// 10.
        /// </summary>
        private string fontToProfile(Font font)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(font.Name);
                sb.Append(menuTextSeparator);
                sb.Append((int)Math.Round(font.SizeInPoints));
                sb.Append(menuTextSeparator);
                sb.Append((font.Style == FontStyle.Bold) ? "1" : "0");

                return sb.ToString();
            }
            catch
            {
                // The fallback uses the same three-part format, so profileToFont can still parse
                // it.
                return "Segoe UI - 12 - 1";
            }
        }

        /// <summary>
        /// Puts menu items whose texts this form sets itself (language names, save entries copied
        /// from load entries, hotkey labels) into LangClass.ignoredItems, then builds the language
        /// menu. A non-zero saved currentLanguage is applied to the form right away.
        /// </summary>
        private void langInit()
        {
            LangClass.ignoredItems.Add(englishMenu.Name);
            LangClass.ignoredItems.Add(hungarianMenu.Name);
            LangClass.ignoredItems.Add(customMenu.Name);
            LangClass.ignoredItems.Add(brazilianPortugueseMenu.Name);
            LangClass.ignoredItems.Add(koreanMenu.Name);
            LangClass.ignoredItems.Add(spanishMenu.Name);
            LangClass.ignoredItems.Add(frenchMenu.Name);
            LangClass.ignoredItems.Add(polishMenu.Name);
            LangClass.ignoredItems.Add(simplifiedChineseMenu.Name);
            LangClass.ignoredItems.Add(germanMenu.Name);
            LangClass.ignoredItems.Add(traditionalChineseMenu.Name);
            LangClass.ignoredItems.Add(czechMenu.Name);
            LangClass.ignoredItems.Add(russianMenu.Name);
            LangClass.ignoredItems.Add(dutchMenu.Name);
            LangClass.ignoredItems.Add(italianMenu.Name);
            LangClass.ignoredItems.Add(persianMenu.Name);
            LangClass.ignoredItems.Add(turkishMenu.Name);
            LangClass.ignoredItems.Add(romanianMenu.Name);
            LangClass.ignoredItems.Add(profile1SaveMenu.Name);
            LangClass.ignoredItems.Add(profile2SaveMenu.Name);
            LangClass.ignoredItems.Add(profile3SaveMenu.Name);
            LangClass.ignoredItems.Add(profile4SaveMenu.Name);
            LangClass.ignoredItems.Add(f1F6Menu.Name);
            LangClass.ignoredItems.Add(normal16Menu.Name);
            LangClass.ignoredItems.Add(num1Num6Menu.Name);
            LangClass.ignoredItems.Add(altControlMenu.Name);
            LangClass.ignoredItems.Add(shiftAltMenu.Name);
            LangClass.ignoredItems.Add(shiftControlMenu.Name);
            LangClass.ignoredItems.Add(altControlShiftMenu.Name);
            addIgnoredItems();

            LangClass.langMenuInit(languagesMenu);
            if (Form1.savedSettings.currentLanguage != 0)
            {
                LangClass.languageChangedInit();
                LangClass.currentLanguageOut(this);
            }
        }

        private void addIgnoredItems()
        {
        }

        /// <summary>
        /// Tags drive the generic handlers. The tray profile items carry plain ints 1 to 4, which
        /// contextMenuStrip1_ItemClicked passes to loadProfile; untagged tray items (default, exit,
        /// activate) are matched by reference. Load and save items carry ProfileEnum values, which
        /// markEditableProfile reads and saveMenu_DropDownItemClicked unboxes as int. The remaining
        /// groups carry enum values that are compared with integer settings.
        /// </summary>
        private void setTags()
        {
            profile1CtxMenu.Tag = 1;
            profile2CtxMenu.Tag = 2;
            profile3CtxMenu.Tag = 3;
            profile4CtxMenu.Tag = 4;

            enableRecalcMenu.Tag = RecalcEnum.Enable;
            onlyExitMenu.Tag = RecalcEnum.OnlyExit;
            disableRecalcMenu.Tag = RecalcEnum.Disable;

            profile1LoadMenu.Tag = ProfileEnum.Profile1;
            profile2LoadMenu.Tag = ProfileEnum.Profile2;
            profile3LoadMenu.Tag = ProfileEnum.Profile3;
            profile4LoadMenu.Tag = ProfileEnum.Profile4;
            defaultMenu.Tag = ProfileEnum.Default;
            refreshMenu.Tag = ProfileEnum.Refresh;

            profile1SaveMenu.Tag = ProfileEnum.Profile1;
            profile2SaveMenu.Tag = ProfileEnum.Profile2;
            profile3SaveMenu.Tag = ProfileEnum.Profile3;
            profile4SaveMenu.Tag = ProfileEnum.Profile4;

            titleMinimumMenu.Tag = HeightTypeEnum.Title;
            menuMinimumMenu.Tag = HeightTypeEnum.Menu;

            registryMenu.Tag = ItemNameEnum.Registry;
            windowsMenu.Tag = ItemNameEnum.Windows;
            wintoolsMenu.Tag = ItemNameEnum.Wintools;
            windowsRegistryMenu.Tag = ItemNameEnum.WindowsRegistry;
            wintoolsRegistryMenu.Tag = ItemNameEnum.WintoolsRegistry;

            f1F6Menu.Tag = hotkeyKeyEnum.F1F6;
            normal16Menu.Tag = hotkeyKeyEnum.Normal16;
            num1Num6Menu.Tag = hotkeyKeyEnum.Num16;
            altControlMenu.Tag = hotkeyModEnum.AltControl;
            shiftAltMenu.Tag = hotkeyModEnum.ShiftAlt;
            shiftControlMenu.Tag = hotkeyModEnum.ShiftControl;
            altControlShiftMenu.Tag = hotkeyModEnum.AltControlShift;
        }

        private void imageButton_MouseLeave(object sender, EventArgs e)
        {
            lbInfo.Text = "";
        }

        /// <summary>
        /// Shows a hover description in lbInfo. Where a matching menu item exists, its current,
        /// possibly translated text is reused, so button help and menu stay in step. MouseLeave
        /// clears the text.
        /// </summary>
        private void imageButton_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (!(sender is ToolStripDropDownButton))
                {
                    return;
                }

                ToolStripDropDownButton toolStripDropDownButton = (ToolStripDropDownButton)sender;

                if (toolStripDropDownButton == toolStripTheme)
                {
                    lbInfo.Text = LangClass.getTextFromDict("Theme");
                }
                else if (toolStripDropDownButton == toolStripTop)
                {
                    lbInfo.Text = LangClass.getTextFromDict("Top");
                }
                else if (toolStripDropDownButton == toolStripProfile1)
                {
                    lbInfo.Text = profile1LoadMenu.Text;
                }
                else if (toolStripDropDownButton == toolStripProfile2)
                {
                    lbInfo.Text = profile2LoadMenu.Text;
                }
                else if (toolStripDropDownButton == toolStripProfile3)
                {
                    lbInfo.Text = profile3LoadMenu.Text;
                }
                else if (toolStripDropDownButton == toolStripProfile4)
                {
                    lbInfo.Text = profile4LoadMenu.Text;
                }
                else if (toolStripDropDownButton == toolStripRefresh)
                {
                    lbInfo.Text = refreshMenu.Text;
                }
                else if (toolStripDropDownButton == toolStripIncrease)
                {
                    lbInfo.Text = LangClass.getTextFromDict("All") + menuTextSeparator + LangClass.getTextFromDict("Increase");
                }
                else if (toolStripDropDownButton == toolStripDecrease)
                {
                    lbInfo.Text = LangClass.getTextFromDict("All") + menuTextSeparator + LangClass.getTextFromDict("Decrease");
                }
                else if (toolStripDropDownButton == toolStripBold)
                {
                    lbInfo.Text = LangClass.getTextFromDict("All") + menuTextSeparator + LangClass.getTextFromDict("BoldNormal");
                }
                else if (toolStripDropDownButton == toolStripChange)
                {
                    lbInfo.Text = changeDefaultFontMenu.Text;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Hides instead of closing, so the tray icon and hotkeys stay active.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Hide();
        }

        /// <summary>
        /// When activated and fonts are not restored on exit, only closeDone is set and closing
        /// continues. Otherwise the window is hidden, the tray icon is disposed and
        /// ClassFontChange.thisCloseEvent runs. Form1_Disposed also calls thisCloseEvent when the
        /// form is disposed.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ClassKey.activated && !savedSettings.restoreFontsExit)
            {
                ClassFontChange.closeDone = true;
                return;
            }
            Hide();
            notifyIcon1.Dispose();
            ClassFontChange.thisCloseEvent();
        }

        private void Form1_Disposed(object sender, EventArgs e)
        {
            ClassFontChange.thisCloseEvent();
        }

        /// <summary>
        /// Applies Theme sizing to the form first, then gives each strip its own Theme font. The
        /// tooltip handlers later measure and draw with menuStrip1's font.
        /// </summary>
        private void fontSettings()
        {
            Theme.setFontSize(this);

            menuStrip1.Font = Theme.getFont(menuStrip1);
            contextMenuStrip1.Font = Theme.getFont(contextMenuStrip1);
            ctxEditMenuStrip.Font = Theme.getFont(ctxEditMenuStrip);
            ctxEditAllMenuStrip.Font = Theme.getFont(ctxEditAllMenuStrip);
            statusStrip1.Font = Theme.getFont(statusStrip1);
        }

        /// <summary>
        /// The dark theme sets tooltip text in the fore color on a dark red background, uses the
        /// dark image variants, and then replaceColors tints every status-strip image button to the
        /// fore color. The light theme restores the stock images and a black-on-light-yellow
        /// tooltip. toolStripTheme_Click calls this again, so every image is reassigned on each
        /// call.
        /// </summary>
        private void setTheme()
        {
            Theme.setForm(this);
            Theme.setMenuTheme(menuStrip1);
            Theme.setMenuTheme(contextMenuStrip1);
            Theme.setMenuTheme(ctxEditMenuStrip);
            Theme.setMenuTheme(ctxEditAllMenuStrip);
            Theme.setMenuTheme(statusStrip1);

            // The link colors follow the fore color, so the label keeps one color whether hovered,
            // visited or active.
            lbActivate.LinkColor = ForeColor;
            lbActivate.VisitedLinkColor = ForeColor;
            lbActivate.ActiveLinkColor = ForeColor;

            // The Top icon is chosen before replaceColors runs, so in the dark theme it is tinted
            // as well.
            setTopIcon();
            if (savedSettings.darkTheme)
            {
                tooltipTextColor = new SolidBrush(ForeColor);
                toolTip1.BackColor = Color.FromArgb(60, 20, 20);
                toolStripTheme.Image = Properties.Resources.darklightdark;
                toolStripProfile1.Image = Properties.Resources.number1dark;
                toolStripProfile2.Image = Properties.Resources.number2dark;
                toolStripProfile3.Image = Properties.Resources.number3dark;
                toolStripProfile4.Image = Properties.Resources.number4dark;
                toolStripIncrease.Image = Properties.Resources.incblack;
                toolStripDecrease.Image = Properties.Resources.decblack;
                toolStripRefresh.Image = Properties.Resources.refreshdark;
                toolStripBold.Image = Properties.Resources.bolddark;
                toolStripChange.Image = Properties.Resources.changedark;
                aboutMenu.Image = ClassMyImages.ChangeToColor(Properties.Resources.about, ForeColor);
                replaceColors();
                return;
            }

            tooltipTextColor = Brushes.Black;
            toolTip1.BackColor = Color.LightYellow;
            toolStripTheme.Image = Properties.Resources.darklight;
            toolStripProfile1.Image = Properties.Resources.number1;
            toolStripProfile2.Image = Properties.Resources.number2;
            toolStripProfile3.Image = Properties.Resources.number3;
            toolStripProfile4.Image = Properties.Resources.number4;
            toolStripIncrease.Image = Properties.Resources.incwhite;
            toolStripDecrease.Image = Properties.Resources.decwhite;
            toolStripRefresh.Image = Properties.Resources.refresh;
            toolStripBold.Image = Properties.Resources.bold;
            toolStripChange.Image = Properties.Resources.change;
            aboutMenu.Image = Properties.Resources.about;
        }

        /// <summary>
        /// Four images cover the combinations of theme and TopMost. toolStripTop_Click calls this
        /// after toggling TopMost.
        /// </summary>
        private void setTopIcon()
        {
            try
            {
                if (savedSettings.darkTheme)
                {
                    if (TopMost)
                    {
                        toolStripTop.Image = Properties.Resources.topdarkon;
                    }
                    else
                    {
                        toolStripTop.Image = Properties.Resources.topdark;
                    }
                }
                else if (TopMost)
                {
                    toolStripTop.Image = Properties.Resources.toplighton;
                }
                else
                {
                    toolStripTop.Image = Properties.Resources.top;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Tints the image of each drop-down button. A button whose image fails is skipped, and the
        /// remaining buttons are still processed.
        /// </summary>
        private void replaceColors()
        {
            foreach (object item in statusStrip1.Items)
            {
                try
                {
                    if (!(item is ToolStripDropDownButton))
                    {
                        continue;
                    }

                    ToolStripDropDownButton tstrip = item as ToolStripDropDownButton;
                    // The image is copied into a new Bitmap before it is recolored; the copy and the
                    // replaced image are then disposed.
                    Image oldImage = tstrip.Image;
                    using (Bitmap bmp = new Bitmap(oldImage))
                    {
                        tstrip.Image = ChangeToColor(bmp, ForeColor);
                    }
                    oldImage.Dispose();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Recolors a glyph image through ClassMyImages.ChangeToColor.
        /// </summary>
        private Bitmap ChangeToColor(Bitmap bmp, Color c)
        {
            return ClassMyImages.ChangeToColor(bmp, c);
        }

        /// <summary>
        /// Rebuilds each language label, a bracketed tag plus the translated name, every time the
        /// menu opens, so names follow the current interface language. The item whose integer Tag
        /// equals currentLanguage gets a red background. Separators and untagged items are skipped.
        /// </summary>
        private void languagesMenu_DropDownOpening(object sender, EventArgs e)
        {
            englishMenu.Text = "[en] " + LangClass.getTextFromDict("English");
            hungarianMenu.Text = "[hu] " + LangClass.getTextFromDict("Hungarian");
            brazilianPortugueseMenu.Text = "[pt-BR] " + LangClass.getTextFromDict("BrazilianPortuguese");
            koreanMenu.Text = "[ko] " + LangClass.getTextFromDict("Korean");
            spanishMenu.Text = "[es] " + LangClass.getTextFromDict("Spanish");
            frenchMenu.Text = "[fr] " + LangClass.getTextFromDict("French");
            polishMenu.Text = "[pl] " + LangClass.getTextFromDict("Polish");
            simplifiedChineseMenu.Text = "[zh-CN] " + LangClass.getTextFromDict("SimplifiedChinese");
            germanMenu.Text = "[de] " + LangClass.getTextFromDict("German");
            traditionalChineseMenu.Text = "[zh-TW] " + LangClass.getTextFromDict("TraditionalChinese");
            czechMenu.Text = "[cs] " + LangClass.getTextFromDict("Czech");
            russianMenu.Text = "[ru] " + LangClass.getTextFromDict("Russian");
            dutchMenu.Text = "[nl] " + LangClass.getTextFromDict("Dutch");
            italianMenu.Text = "[it] " + LangClass.getTextFromDict("Italian");
            persianMenu.Text = "[fa] " + LangClass.getTextFromDict("Persian");
            turkishMenu.Text = "[tr] " + LangClass.getTextFromDict("Turkish");
            romanianMenu.Text = "[ro] " + LangClass.getTextFromDict("Romanian");

            customMenu.Text = LangClass.getTextFromDict("CustomLanguage");
            foreach (ToolStripItem toolStripItem in languagesMenu.DropDownItems)
            {
                if (!(toolStripItem is ToolStripSeparator) && toolStripItem.Tag != null)
                {
                    try
                    {
                        if ((int)toolStripItem.Tag == Form1.savedSettings.currentLanguage)
                        {
                            toolStripItem.BackgroundImage =
                                ClassFontChange.menuBackImage(toolStripItem as ToolStripMenuItem, Color.Red);
                        }
                        else
                        {
                            toolStripItem.BackgroundImage = null;
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// An untagged item opens the translation editor and refreshes texts only if the editor
        /// returns OK. A tagged item stores its int Tag as currentLanguage, saves it, and
        /// re-applies all texts, row names, the activation label and row 0's Bold caption. When the
        /// languages menu is disabled, handling stops after languageChangedInit.
        /// </summary>
        private void languagesMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            languagesMenu.HideDropDown();
            if (e.ClickedItem is ToolStripSeparator)
            {
                return;
            }
            LangClass.languageChangedInit();

            if (!languagesMenu.Enabled)
            {
                return;
            }

            if (e.ClickedItem.Tag == null) // Custom
            {
                LangClass.saveCustomFile();
                FormTranslate customForm = new FormTranslate();
                customForm.ShowDialog(this);
                if (customForm.DialogResult == DialogResult.OK) // = Kiment vagy modosított
                {
                    LangClass.currentLanguageOut(this);
                    refreshFontNames();
                }

                return;
            }

            savedSettings.currentLanguage = (int)e.ClickedItem.Tag;
            savedSettings.Save();

            if (e.ClickedItem == customMenu)
            {
                LangClass.saveCustomFile();
            }
            LangClass.currentLanguageOut(this);
            refreshFontNames();
            showActivateInfo();
            // Row 0's checkbox text is set in code, so it is refreshed by hand here.
            panelStructArray[0].CheckBox.Text = LangClass.getTextFromDict("Bold");
        }

        /// <summary>
        /// Frissíti a sorok megnevezését és igazítja a vezérlők helyét.
        /// </summary>
        private void refreshFontNames()
        {
            try
            {
                // The first pass sets each label by the itemNameInt mode and records the widest
                // label; AutoSize labels report their new width as soon as Text changes. For a key
                // name like "MenuFont", Registry shows "Menu Font" and WindowsRegistry shows the
                // Windows name plus " [Menu]". An itemNameInt outside the five modes leaves the
                // labels empty.
                int width = 0;
                for (int countRow = 0; countRow < rowCount; countRow++)
                {
                    try
                    {
                        string itemName = "";
                        switch ((ItemNameEnum)savedSettings.itemNameInt)
                        {
                            case ItemNameEnum.Registry:
                                itemName = ClassFontChange.keyFontNames[countRow].Replace("Font", " Font");
                                break;
                            case ItemNameEnum.Windows:
                                itemName = ClassFontChange.windowsNames[countRow];
                                break;
                            case ItemNameEnum.Wintools:
                                itemName = LangClass.getTextFromDict(ClassFontChange.wintoolsNames[countRow]);
                                break;
                            case ItemNameEnum.WindowsRegistry:
                                itemName = ClassFontChange.windowsNames[countRow] + " [" +
                                           ClassFontChange.keyFontNames[countRow].Replace("Font", "") + "]";
                                break;
                            case ItemNameEnum.WintoolsRegistry:
                                itemName = LangClass.getTextFromDict(ClassFontChange.wintoolsNames[countRow]) + " [" +
                                           ClassFontChange.keyFontNames[countRow].Replace("Font", "") + "]";
                                break;
                        }

                        panelStructArray[countRow].Label.Text = itemName;
                        if (panelStructArray[countRow].Label.Width > width)
                        {
                            width = panelStructArray[countRow].Label.Width;
                        }
                    }
                    catch
                    {
                    }
                }

                // The second pass lines up the columns after the widest label, with 10-pixel gaps
                // and 20 before the checkbox. A row that fails is skipped without stopping the
                // others.
                for (int countRow = 0; countRow < rowCount; countRow++)
                {
                    try
                    {
                        int padding = 10;
                        PanelStruct currentPanelStruct = panelStructArray[countRow];
                        currentPanelStruct.SizeLabel.Location =
                            new Point(currentPanelStruct.Label.Location.X + width + padding, 0);
                        currentPanelStruct.TrackBar.Location = new Point(
                            currentPanelStruct.SizeLabel.Location.X + currentPanelStruct.SizeLabel.Width + padding, 0);
                        currentPanelStruct.CheckBox.Location = new Point(
                            currentPanelStruct.TrackBar.Location.X + currentPanelStruct.TrackBar.Width + 2 * padding, 0);
                    }
                    catch
                    {
                    }
                }
            } //Teljes Try
            catch
            {
            }
        }

        /// <summary>
        /// Megjeleníti a sorok betűbeállításait és jelöli az eredetitől eltérő sorokat.
        /// </summary>
        private void showAllData(bool refreshOriginal = true)
        {
            // Pushes each row's Font into its controls. With refreshOriginal, the shown values
            // become the new baseline, so every marker clears. Edits pass false, so the baseline
            // survives and rows that differ from it turn red.
            for (int countRow = 0; countRow < rowCount; countRow++)
            {
                Font font = panelStructArray[countRow].Font;
                if (!manualValueChanged)
                {
                    try
                    {
                        blockValueChanged = true;
                        // The trackbar's 9..24 range makes this assignment throw for a rounded
                        // size outside it. The catch keeps the old value, and the size label then
                        // shows the trackbar value rather than the font size.
                        panelStructArray[countRow].TrackBar.Value = (int)Math.Round(font.SizeInPoints);
                    }
                    catch
                    {
                    }
                    finally
                    {
                        blockValueChanged = false;
                    }
                }

                panelStructArray[countRow].SizeLabel.Text = (panelStructArray[countRow].TrackBar.Value).ToString();
                // Setting Checked to a new value raises CheckBox_CheckedChanged.
                panelStructArray[countRow].CheckBox.Checked = (font.Style != FontStyle.Regular);

                if (refreshOriginal)
                {
                    panelStructArray[countRow].originalFontSize = panelStructArray[countRow].TrackBar.Value;
                    panelStructArray[countRow].originalFontBold = panelStructArray[countRow].CheckBox.Checked;
                }
            }

            for (int countRow = 0; countRow < rowCount; countRow++)
            {
                // A row is marked when its trackbar size or bold state differs from the baseline,
                // for example baseline 11 regular and now 12 regular. The tooltip then names the
                // original size and style.
                if (panelStructArray[countRow].TrackBar.Value != panelStructArray[countRow].originalFontSize ||
                    panelStructArray[countRow].CheckBox.Checked != panelStructArray[countRow].originalFontBold)
                {
                    panelStructArray[countRow].PictureBox.BackColor = Color.Red;
                    string toolTipText = LangClass.getTextFromDict("Original") + Environment.NewLine +
                                         LangClass.getTextFromDict("Size") + ": " +
                                         panelStructArray[countRow].originalFontSize + Environment.NewLine +
                                         LangClass.getTextFromDict("Style") + ": " +
                                         (panelStructArray[countRow].originalFontBold
                                             ? LangClass.getTextFromDict("Bold")
                                             : LangClass.getTextFromDict("Normal"));
                    toolTip1.SetToolTip(panelStructArray[countRow].PictureBox,
                        toolTipText);
                    toolTip1.SetToolTip(panelStructArray[countRow].Label, toolTipText);
                }
                else
                {
                    panelStructArray[countRow].PictureBox.BackColor = BackColor;
                    toolTip1.SetToolTip(panelStructArray[countRow].PictureBox, null);
                    toolTip1.SetToolTip(panelStructArray[countRow].Label, null);
                }
            }

            enableIncreaseDecreaseMenus();
        }

        /// <summary>
        /// One row at 24 or more disables every increase command, and one row at 9 or less disables
        /// every decrease command. This keeps the all-row steps inside 9..24. Example: rows at 9
        /// and 12 allow increase but not decrease.
        /// </summary>
        private void enableIncreaseDecreaseMenus()
        {
            try
            {
                bool allowIncrease = true;
                bool allowDecrease = true;
                foreach (PanelStruct panelStruct in panelStructArray)
                {
                    if ((int)Math.Round(panelStruct.Font.SizeInPoints) >= 24)
                    {
                        allowIncrease = false;
                    }
                    if ((int)Math.Round(panelStruct.Font.SizeInPoints) <= 9)
                    {
                        allowDecrease = false;
                    }
                }
                allIncreaseMenu.Enabled = allowIncrease;
                allDecreaseMenu.Enabled = allowDecrease;
                toolStripIncrease.Enabled = allowIncrease;
                toolStripDecrease.Enabled = allowDecrease;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Flips and saves the theme, re-applies it, and redraws the rows with showAllData(false)
        /// so the change markers keep their baseline.
        /// </summary>
        private void toolStripTheme_Click(object sender, EventArgs e)
        {
            try
            {
                savedSettings.darkTheme = !savedSettings.darkTheme;
                savedSettings.Save();
                setTheme();
                showAllData(false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Toggles always-on-top, chooses the matching icon, then tints it to the fore color in
        /// both themes. The replaced image is disposed.
        /// </summary>
        private void toolStripTop_Click(object sender, EventArgs e)
        {
            try
            {
                TopMost = !TopMost;
                setTopIcon();
                Image oldImage = toolStripTop.Image;
                using (Bitmap bmp = new Bitmap(oldImage))
                {
                    toolStripTop.Image = ChangeToColor(bmp, ForeColor);
                }
                oldImage.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// The status-strip profile buttons click the Load menu entries, so the same handler and
        /// enabled state apply.
        /// </summary>
        private void toolStripProfile1_Click(object sender, EventArgs e)
        {
            profile1LoadMenu.PerformClick();
        }

        private void toolStripProfile2_Click(object sender, EventArgs e)
        {
            profile2LoadMenu.PerformClick();
        }

        private void toolStripProfile3_Click(object sender, EventArgs e)
        {
            profile3LoadMenu.PerformClick();
        }

        private void toolStripProfile4_Click(object sender, EventArgs e)
        {
            profile4LoadMenu.PerformClick();
        }

        private void toolStripRefresh_Click(object sender, EventArgs e)
        {
            refreshMenu.PerformClick();
        }

        private void toolStripIncrease_Click(object sender, EventArgs e)
        {
            allIncreaseMenu.PerformClick();
        }

        private void toolStripDecrease_Click(object sender, EventArgs e)
        {
            allDecreaseMenu.PerformClick();
        }

        private void toolStripBold_Click(object sender, EventArgs e)
        {
            allBoldNormalMenu.PerformClick();
        }

        /// <summary>
        /// Skipped while minimized. After the dialog, the activation label and the profile enabled
        /// states are recomputed from ClassKey.
        /// </summary>
        private void showAboutForm(AboutEnum startMode = AboutEnum.About)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                return;
            }

            FormAbout f = new FormAbout(startMode)
            {
                StartPosition = FormStartPosition.CenterParent
            };
            f.ShowDialog(this);
            showActivateInfo();
            enableProfileItems();
        }

        /// <summary>
        /// Shows the activate link only as the key nears expiry. It stays hidden above 25 remaining
        /// days, and above 15 unless keyMaxDays equals the shareware length. The day count in
        /// brackets appears while days remain, and the red signal image appears at 5 days or fewer.
        /// Example: a shareware key with 20 days shows "Activate [20]" without the image; any key
        /// at 0 days shows "Activate" with the image.
        /// </summary>
        private void showActivateInfo()
        {
            lbActivate.Visible = false;
            if (ClassKey.keyStruct.remainingDays > 25)
            {
                return;
            }
            if (ClassKey.keyStruct.keyMaxDays != ClassKey.sharewareDays.Days &&
                ClassKey.keyStruct.remainingDays > 15)
            {
                return;
            }
            lbActivate.Visible = true;
            lbActivate.Text = LangClass.getTextFromDict("Activate");
            if (ClassKey.keyStruct.remainingDays > 0)
            {
                lbActivate.Text = lbActivate.Text + " [" + ClassKey.keyStruct.remainingDays + "]";
            }
            if (ClassKey.keyStruct.remainingDays > 5)
            {
                lbActivate.Image = null;
                return;
            }
            lbActivate.Image = Properties.Resources.redsignal;
        }

        private void aboutMenu_Click(object sender, EventArgs e)
        {
            showAboutForm();
        }

        private void lbActivate_Click(object sender, EventArgs e)
        {
            showAboutForm(AboutEnum.Activation);
        }

        /// <summary>
        /// Paints the tooltip with menuStrip1's font and the theme brush, 2 pixels in from the
        /// corner. toolTip1_Popup sizes it with the same font.
        /// </summary>
        private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
        {
            try
            {
                Font font = menuStrip1.Font;
                e.DrawBackground();
                e.DrawBorder();
                e.Graphics.DrawString(e.ToolTipText, font, tooltipTextColor,
                    new PointF(2f, 2f));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds 10 pixels of width and 15 of height to the measured text.
        /// </summary>
        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {
            try
            {
                Size size = TextRenderer.MeasureText(this.toolTip1.GetToolTip(e.AssociatedControl),
                    menuStrip1.Font);
                e.ToolTipSize = new Size(size.Width + 10, size.Height + 15);
            }
            catch
            {
            }
        }

        /// <summary>
        /// All four load items and status buttons share one result from checkAllProfileItems over
        /// every stored profile string, so a single bad entry disables them all. The tray profile
        /// items also need activation, and the tray Default item depends only on activation.
        /// </summary>
        private void enableProfileItems()
        {
            try
            {
                this.profile1LoadMenu.Enabled = ClassFontChange.checkAllProfileItems(
                    savedSettings.profiles.Cast<string>().ToArray());
                this.profile2LoadMenu.Enabled = this.profile1LoadMenu.Enabled;
                this.profile3LoadMenu.Enabled = this.profile1LoadMenu.Enabled;
                this.profile4LoadMenu.Enabled = this.profile1LoadMenu.Enabled;
                this.toolStripProfile1.Enabled = this.profile1LoadMenu.Enabled;
                this.toolStripProfile2.Enabled = this.profile1LoadMenu.Enabled;
                this.toolStripProfile3.Enabled = this.profile1LoadMenu.Enabled;
                this.toolStripProfile4.Enabled = this.profile1LoadMenu.Enabled;

                this.profile1CtxMenu.Enabled = ClassKey.activated && this.profile1LoadMenu.Enabled;
                this.profile2CtxMenu.Enabled = this.profile1CtxMenu.Enabled;
                this.profile3CtxMenu.Enabled = this.profile1CtxMenu.Enabled;
                this.profile4CtxMenu.Enabled = this.profile1CtxMenu.Enabled;
                this.defaultCtxMenu.Enabled = ClassKey.activated;
            }
            catch
            {
            }
        }

        private void loadMenu_DropDownOpening(object sender, EventArgs e)
        {
            enableProfileItems();
        }

        private void loadMenu_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                markEditableProfile(sender);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Refresh rereads the live system fonts, Default loads the backup fonts, and the profile
        /// items load stored profiles 1 to 4. Nothing is sent to the system until Apply.
        /// </summary>
        private void loadMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                loadMenu.HideDropDown();
                if (e.ClickedItem == refreshMenu)
                {
                    reloadAllData();
                    return;
                }
                if (e.ClickedItem == defaultMenu)
                {
                    loadDefaultProfile();
                    return;
                }
                if (e.ClickedItem == profile1LoadMenu)
                {
                    loadProfile(1);
                }
                if (e.ClickedItem == profile2LoadMenu)
                {
                    loadProfile(2);
                }
                if (e.ClickedItem == profile3LoadMenu)
                {
                    loadProfile(3);
                }
                if (e.ClickedItem == profile4LoadMenu)
                {
                    loadProfile(4);
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Loads the six backup LOGFONTs into the rows. A row that GDI+ cannot convert gets the
        /// default font, and its LOGFONT is refilled from that font. After normalizing, these fonts
        /// become the new baseline, and Apply is enabled so they can be sent out.
        /// </summary>
        private void loadDefaultProfile()
        {
            List<LOGFONT> logFontList = ClassFontChange.getBackupLogfonts();
            panelStructArray[0].Logfont = logFontList[0];
            panelStructArray[1].Logfont = logFontList[1];
            panelStructArray[2].Logfont = logFontList[2];
            panelStructArray[3].Logfont = logFontList[3];
            panelStructArray[4].Logfont = logFontList[4];
            panelStructArray[5].Logfont = logFontList[5];
            for (int countRow = 0; countRow < rowCount; countRow++)
            {
                try
                {
                    panelStructArray[countRow].Font = Font.FromLogFont(panelStructArray[countRow].Logfont);
                }
                catch
                {
                    panelStructArray[countRow].Font = ClassFontChange.defaultFont;
                    ClassFontChange.defaultFont.ToLogFont(panelStructArray[countRow].Logfont);
                }
            }
            normalizeFonts();
            showAllData();
            applyMenu.Enabled = true;
            editableProfile = ProfileEnum.Default;
        }

        /// <summary>
        /// Loads profile 1 to 4 from settings and ignores any other number. Profile n, row r reads
        /// index (n − 1) × 6 + r; for example, profile 3, row 2 reads index 14. Each row's existing
        /// LOGFONT is refilled, and showAllData() makes the profile the new baseline.
        /// </summary>
        private void loadProfile(int number)
        {
            if (number < 1 || number > 4)
            {
                return;
            }
            editableProfile = (ProfileEnum)number;
            number--;
            for (int countRow = 0; countRow < rowCount; countRow++)
            {
                panelStructArray[countRow].Font =
                    profileToFont(savedSettings.profiles[number * rowCount + countRow]);
                panelStructArray[countRow].Font.ToLogFont(panelStructArray[countRow].Logfont);
            }
            showAllData();
            applyMenu.Enabled = true;
        }

        /// <summary>
        /// Parses "name - size - flag" but always uses the default family, so only the size
        /// (clamped to 9..24) and the flag (anything but "0" means bold) are taken. Example: "X -
        /// 30 - 1" gives a 24pt bold font in the default family. A short or non-numeric string, or
        /// a family that GDI+ substitutes, yields ClassFontChange.defaultFont itself.
        /// </summary>
        private Font profileToFont(string profileText)
        {
            Font font = ClassFontChange.defaultFont;

            try
            {
                string[] split = profileText.Split(new string[1] { menuTextSeparator }, StringSplitOptions.None);
                string fontName = ClassFontChange.defaultFont.Name;
                int size = Convert.ToInt32(split[1]);
                if (size < 9)
                {
                    size = 9;
                }
                else if (size > 24)
                {
                    size = 24;
                }
                FontStyle style = FontStyle.Regular;
                if (split[2] != "0")
                {
                    style = FontStyle.Bold;
                }

                font = new Font(fontName, size, style);
                if (font.Name != fontName)
                {
                    font = ClassFontChange.defaultFont;
                }
            }
            catch
            {
                font = ClassFontChange.defaultFont;
            }
            return font;
        }

        /// <summary>
        /// The save items copy the load items' current texts, so both menus show the same, possibly
        /// translated, profile names.
        /// </summary>
        private void saveMenu_DropDownOpening(object sender, EventArgs e)
        {
            profile1SaveMenu.Text = profile1LoadMenu.Text;
            profile2SaveMenu.Text = profile2LoadMenu.Text;
            profile3SaveMenu.Text = profile3LoadMenu.Text;
            profile4SaveMenu.Text = profile4LoadMenu.Text;
        }

        /// <summary>
        /// Highlights the entry only when some row carries a change marker; otherwise all
        /// highlights are cleared.
        /// </summary>
        private void saveMenu_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                if (changedEditableProfile())
                {
                    markEditableProfile(sender);
                }
                else
                {
                    foreach (ToolStripItem item in saveMenu.DropDownItems)
                    {
                        item.BackgroundImage = null;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the rows into the chosen profile and reloads it, which makes the saved fonts the
        /// new baseline and clears the change markers. enableProfileItems then checks the stored
        /// strings again.
        /// </summary>
        private void saveMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                saveMenu.HideDropDown();
                int number = (int)e.ClickedItem.Tag;
                saveProfile(number);
                loadProfile(number);
                enableProfileItems();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Overwrites the six strings of the given profile (1 to 4) in place, so the list must
        /// already hold 24 entries, as buildDefaultProfiles ensures at startup. The result is saved
        /// at once.
        /// </summary>
        private void saveProfile(int number)
        {
            if (number < 1 || number > 4)
            {
                return;
            }

            number--;
            for (int countRow = 0; countRow < rowCount; countRow++) // righe
            {
                Font font = panelStructArray[countRow].Font;
                string profile = fontToProfile(font);
                savedSettings.profiles[number * rowCount + countRow] = profile;
            }
            savedSettings.Save();
        }

        private void applyMenu_Click(object sender, EventArgs e)
        {
            try
            {
                applyCurrentFonts();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Alkalmazza a panelStructArray betűit.
        /// </summary>
        private void applyCurrentFonts()
        {
            // Without activation, Apply is disabled and nothing is sent. Otherwise processes that
            // are not responding are ended first, and the six LOGFONTs are passed in row order.
            // With recalcMode Enable, window rectangles are captured before the change and
            // restored after it. The applied fonts are stored as the recent profile, and Apply
            // stays disabled until the next edit.
            if (!ClassKey.activated)
            {
                applyMenu.Enabled = false;
                return;
            }
            killNotResponding();

            List<LOGFONT> logfontList = new List<LOGFONT>();
            foreach (var structItem in panelStructArray)
            {
                logfontList.Add(structItem.Logfont);
            }

            if (savedSettings.recalcMode == (int)RecalcEnum.Enable)
            {
                Dictionary<IntPtr, Rectangle> rectDic = ClassFontChange.buildRectDict();
                ClassFontChange.applyLogfontList(logfontList, ClassFontChange.getBackupSizes(true));
                ClassFontChange.applyRectDict(rectDic);
            }
            else
            {
                ClassFontChange.applyLogfontList(logfontList, null);
            }
            saveRecentProfile();
            applyMenu.Enabled = false;
        }

        /// <summary>
        /// Collects every process whose Responding is false, then kills each one except this
        /// process, pausing 100 ms after each kill. Per-process exceptions, such as a process that
        /// has already exited, are swallowed.
        /// </summary>
        private void killNotResponding()
        {
            try
            {
                List<int> processIdList = new List<int>();
                foreach (Process process in Process.GetProcesses())
                {
                    if (!process.Responding)
                    {
                        processIdList.Add(process.Id);
                    }
                }

                int myPid = Process.GetCurrentProcess().Id;
                foreach (int processId in processIdList)
                {
                    try
                    {
                        if (processId != myPid)
                        {
                            Process.GetProcessById(processId).Kill();
                            Thread.Sleep(100);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces the recent list with the six applied rows, giving the exact rowCount length
        /// that applyRecentProfile checks at startup.
        /// </summary>
        private void saveRecentProfile()
        {
            savedSettings.recentProfile.Clear();
            for (int countRow = 0; countRow < rowCount; countRow++) // righe
            {
                Font font = panelStructArray[countRow].Font;
                string profile = fontToProfile(font);
                savedSettings.recentProfile.Add(profile);
            }
            savedSettings.Save();
        }

        /// <summary>
        /// After startup, any attempt to enable Apply is reverted while not activated. The false
        /// assignment raises this event again, but that pass changes nothing further.
        /// </summary>
        private void applyMenu_EnabledChanged(object sender, EventArgs e)
        {
            if (!initOk)
            {
                return;
            }
            if (!ClassKey.activated)
            {
                applyMenu.Enabled = false;
            }
        }

        /// <summary>
        /// Checks the entry whose RecalcEnum tag, cast to int, equals the saved recalcMode;
        /// applyCurrentFonts compares that setting with RecalcEnum.Enable.
        /// </summary>
        private void recalcModeMenu_DropDownOpening(object sender, EventArgs e)
        {
            for (int i = 0; i < recalcModeMenu.DropDownItems.Count; i++)
            {
                try
                {
                    ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)recalcModeMenu.DropDownItems[i];

                    toolStripMenuItem.Checked = (int)toolStripMenuItem.Tag == Form1.savedSettings.recalcMode;
                }
                catch
                {
                }
            }
        }

        private void recalcModeMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                Form1.savedSettings.recalcMode = (int)e.ClickedItem.Tag;
                Form1.savedSettings.Save();
            }
            catch
            {
            }
        }

        private void recalcSizesMenu_Click(object sender, EventArgs e)
        {
            try
            {
                ClassFontChange.recalcSizesMenu();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void menuMinimumMenu_DropDownOpening(object sender, EventArgs e)
        {

            ClassFontChange.buldHeightSettingsMenu(this.menuMinimumMenu);
        }

        /// <summary>
        /// Both height menus share the same ClassFontChange helpers and are told apart by the
        /// HeightTypeEnum passed on click.
        /// </summary>
        private void menuMinimumMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

            ClassFontChange.clickHeightSettingsMenu(e.ClickedItem, HeightTypeEnum.Menu);
        }

        private void titleMinimumMenu_DropDownOpening(object sender, EventArgs e)
        {

            ClassFontChange.buldHeightSettingsMenu(this.titleMinimumMenu);
        }

        private void titleMinimumMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

            ClassFontChange.clickHeightSettingsMenu(e.ClickedItem, HeightTypeEnum.Title);
        }

        /// <summary>
        /// Refreshes the tray menu before it opens: enabled states, profile names copied from the
        /// Load menu, hotkey hints, and the activation entry. That entry is visible at 5 or fewer
        /// remaining days and carries the red signal image only when not activated.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {

            try
            {
                enableProfileItems();
                this.profile1CtxMenu.Text = this.profile1LoadMenu.Text;
                this.profile2CtxMenu.Text = this.profile2LoadMenu.Text;
                this.profile3CtxMenu.Text = this.profile3LoadMenu.Text;
                this.profile4CtxMenu.Text = this.profile4LoadMenu.Text;
                this.defaultCtxMenu.Text = this.defaultMenu.Text;
                this.exitCtxMenu.Text = LangClass.getTextFromDict("Exit");
                hotkeyCodesOut();
                this.activateCtxMenu.Visible = (ClassKey.keyStruct.remainingDays <= 5);
                this.toolStripSeparator12.Visible = this.activateCtxMenu.Visible;
                if (this.activateCtxMenu.Visible)
                {
                    this.activateCtxMenu.Text = lbActivate.Text;
                    this.activateCtxMenu.Image = ((
                        ClassKey.activated ? null : Properties.Resources.redsignal));
                }
            }
            catch
            {
            }


        }

        /// <summary>
        /// Marks in red the profiles that match the fonts now in effect. Live system fonts are read
        /// in row order, and a profile matches when every row has the same rounded size and style,
        /// ignoring family. Example: a profile of six 11pt bold rows matches when all live fonts
        /// round to 11 and are bold. Default matches when every live font has defaultFont's rounded
        /// size and style. Nothing is marked when not activated or when profiles are disabled.
        /// </summary>
        private void contextMenuStrip1_Opened(object sender, EventArgs e)
        {
            try
            {
                this.profile1CtxMenu.BackgroundImage = null;
                this.profile2CtxMenu.BackgroundImage = null;
                this.profile3CtxMenu.BackgroundImage = null;
                this.profile4CtxMenu.BackgroundImage = null;
                this.defaultCtxMenu.BackgroundImage = null;
                if (!ClassKey.activated)
                {
                    return;
                }
                if (!this.profile1CtxMenu.Enabled)
                {
                    return;
                }
                ToolStripMenuItem[] profileItems = new ToolStripMenuItem[]
                {
                    this.profile1CtxMenu,
                    this.profile2CtxMenu,
                    this.profile3CtxMenu,
                    this.profile4CtxMenu
                };
                Font[] systemFonts = new Font[this.rowCount];
                NONCLIENTMETRICS nonclientmetrics = ClassFontChange.getNONCLIENTMETRICS();
                ICONMETRICS iconmetrics = ClassFontChange.getICONMETRICS();
                systemFonts[0] = Font.FromLogFont(nonclientmetrics.lfCaptionFont);
                systemFonts[1] = Font.FromLogFont(nonclientmetrics.lfMenuFont);
                systemFonts[2] = Font.FromLogFont(nonclientmetrics.lfMessageFont);
                systemFonts[3] = Font.FromLogFont(nonclientmetrics.lfSMCaptionFont);
                systemFonts[4] = Font.FromLogFont(iconmetrics.lfFont);
                systemFonts[5] = Font.FromLogFont(nonclientmetrics.lfStatusFont);
                bool matches = true;
                for (int countProfile = 0; countProfile < 4; countProfile++)
                {
                    matches = true;
                    for (int countRow = 0; countRow < this.rowCount; countRow++)
                    {
                        Font font = this.profileToFont(Form1.savedSettings.profiles[countProfile * this.rowCount + countRow]);
                        Font systemFont = systemFonts[countRow];
                        if (Math.Round(font.SizeInPoints) != Math.Round(systemFont.SizeInPoints) ||
                            font.Style != systemFont.Style)
                        {
                            matches = false;
                            break;
                        }
                    }
                    if (matches)
                    {
                        profileItems[countProfile].BackgroundImage =
                            ClassFontChange.menuBackImage(profileItems[countProfile], Color.Red);
                    }
                    else
                    {
                        profileItems[countProfile].BackgroundImage = null;
                    }
                }
                ClassFontChange.getBackupLogfonts();
                matches = true;
                Font defaultFont = ClassFontChange.defaultFont;
                for (int countRow = 0; countRow < this.rowCount; countRow++)
                {
                    Font systemFont = systemFonts[countRow];
                    if (Math.Round(defaultFont.SizeInPoints) != Math.Round(systemFont.SizeInPoints) ||
                        defaultFont.Style != systemFont.Style)
                    {
                        matches = false;
                        break;
                    }
                }
                if (matches)
                {
                    this.defaultCtxMenu.BackgroundImage =
                        ClassFontChange.menuBackImage(this.defaultCtxMenu, Color.Red);
                }
                else
                {
                    this.defaultCtxMenu.BackgroundImage = null;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Tagged items load and immediately apply their profile, and Default does the same with
        /// the backup fonts. Exit closes the form, and Activate brings the window back to the
        /// front.
        /// </summary>
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                this.contextMenuStrip1.Close();
                if (e.ClickedItem.Tag != null)
                {
                    int number = (int)e.ClickedItem.Tag;
                    this.loadProfile(number);
                    this.applyCurrentFonts();
                }
                else if (e.ClickedItem == this.defaultCtxMenu)
                {
                    this.loadDefaultProfile();
                    this.applyCurrentFonts();
                }
                else if (e.ClickedItem == this.exitCtxMenu)
                {
                    base.Close();
                }
                else if (e.ClickedItem == this.activateCtxMenu)
                {
                    this.Visible = true;
                    // Toggling TopMost twice raises the window above others while leaving the
                    // setting as it was.
                    this.TopMost = !this.TopMost;
                    this.TopMost = !this.TopMost;
                    this.WindowState = FormWindowState.Normal;
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// A left click toggles visibility. When the window is shown, the same double TopMost
        /// toggle brings it to the front, and it is restored from minimized.
        /// </summary>
        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    this.Visible = !this.Visible;
                    if (this.Visible)
                    {
                        this.TopMost = !this.TopMost;
                        this.TopMost = !this.TopMost;
                        this.WindowState = FormWindowState.Normal;
                    }
                }
            }
            catch
            {
            }
        }

        private void exportProfilesMenu_Click(object sender, EventArgs e)
        {
            try
            {
                ClassFontChange.exportProfiles();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Checks the profiles again after import, which sets the enabled state of the load items.
        /// </summary>
        private void importProfilesMenu_Click(object sender, EventArgs e)
        {
            try
            {
                ClassFontChange.importProfiles();
                this.enableProfileItems();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Syncs check marks with settings each time the menu opens. Start with recent can only be
        /// chosen while restore-on-exit is on, and the resize and height tools need activation. The
        /// autostart check comes from ClassAutostart, not from a setting.
        /// </summary>
        private void othersMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                this.exportProfilesMenu.Enabled = ClassFontChange.checkAllProfileItems(savedSettings.profiles.Cast<string>().ToArray());
                this.restoreFontsOnExitMenu.Checked = Form1.savedSettings.restoreFontsExit;
                this.startWithRecentMenu.Enabled = Form1.savedSettings.restoreFontsExit;
                this.startWithRecentMenu.Checked = Form1.savedSettings.startWithRecent;
                this.minimizeToSystemTrayMenu.Checked = Form1.savedSettings.minimizeToSystemTray;
                this.recalcSizesMenu.Enabled = ClassKey.activated;
                this.scrollbarSizeMenu.Enabled = ClassKey.activated;
                this.menuMinimumMenu.Enabled = ClassKey.activated;
                this.titleMinimumMenu.Enabled = ClassKey.activated;
                this.autostartMenu.Checked = ClassAutostart.getAutostartInit();
            }
            catch
            {
            }
        }

        private void startWithRecentMenu_Click(object sender, EventArgs e)
        {
            try
            {
                Form1.savedSettings.startWithRecent = !Form1.savedSettings.startWithRecent;
                Form1.savedSettings.Save();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Requests the opposite of the checked state shown when the menu opened.
        /// </summary>
        private void autostartMenu_Click(object sender, EventArgs e)
        {
            try
            {
                ClassAutostart.setAutostartRegistry(!this.autostartMenu.Checked);
            }
            catch
            {
            }
        }

        /// <summary>
        /// After confirmation, restores the backed-up registry values; on failure it reports and
        /// stops. On success, autostart and start-with-recent are turned off and closeDone is set.
        /// A COM object created from the CLSID below is then asked, late-bound, to run its
        /// ShutdownWindows method, and the form closes.
        /// </summary>
        private void restoreFontsAndRestartMenu_Click(object sender, EventArgs e)
        {
            try
            {
                if (ClassFontChange.areYouSure(this.restoreFontsAndRestartMenu.Text, this))
                {
                    if (!ClassFontChange.restoreRegistry())
                    {
                        new FormMessage("Restore failed", "", false, this)
                            .ShowDialog(this);
                        return;
                    }
                    if (ClassAutostart.getAutostartInit())
                    {
                        ClassAutostart.setAutostartRegistry(false);
                    }
                    ClassFontChange.closeDone = true;
                    if (Form1.savedSettings.startWithRecent)
                    {
                        Form1.savedSettings.startWithRecent = false;
                        Form1.savedSettings.Save();
                    }
                    object instance = Activator.CreateInstance(
                        Type.GetTypeFromCLSID(
                            Guid.Parse("13709620-C279-11CE-A49E-444553540000")));
                    ((dynamic)instance).ShutdownWindows();
                    base.Close();
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void saveGenericMenu_Click(object sender, EventArgs e)
        {
            try
            {
                ClassFontChange.saveGeneric();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Reset returns every setting to its default and stores that, then the form closes. On the
        /// next start the accept dialog runs again, because accept defaults to false.
        /// </summary>
        private void resetSettingsMenu_Click(object sender, EventArgs e)
        {
            try
            {
                if (ClassFontChange.areYouSure(this.resetSettingsMenu.Text, this))
                {
                    Form1.savedSettings.Reset();
                    base.Close();
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void upgradeSettingsMenu_Click(object sender, EventArgs e)
        {
            try
            {
                if (ClassFontChange.areYouSure(this.upgradeSettingsMenu.Text, this))
                {
                    Form1.savedSettings.Upgrade();
                    base.Close();
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Opens the folder that holds the per-user settings file, the file that Save and Reset
        /// write.
        /// </summary>
        private void openUserconfigMenu_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(
                    Path.GetDirectoryName(
                        ConfigurationManager.OpenExeConfiguration(
                            ConfigurationUserLevel.PerUserRoamingAndLocal
                        ).FilePath
                    )
                );
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Works as a lock for the Advanced menu: advancedMenu_DropDownOpening enables the other
        /// items only while this item is checked. The check mark is not saved.
        /// </summary>
        private void enableMenu_Click(object sender, EventArgs e)
        {
            enableMenu.Checked = !enableMenu.Checked;
        }

        /// <summary>
        /// Applies without waiting for an edit. It is shown only while Apply is disabled.
        /// </summary>
        private void applyForcedMenu_Click(object sender, EventArgs e)
        {
            try
            {
                applyCurrentFonts();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Saves the setting and recomputes the row heights, so row 3 is shown or hidden at once.
        /// </summary>
        private void showSecondTitleMenu_Click(object sender, EventArgs e)
        {
            try
            {
                Form1.savedSettings.secondCaption = !Form1.savedSettings.secondCaption;
                savedSettings.Save();
                setVisbleRows();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enables all items only while the lock item is checked, then keeps the lock item itself
        /// clickable. Forced apply is shown only when Apply is off and is disabled without
        /// activation.
        /// </summary>
        private void advancedMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                applyForcedMenu.Visible = !applyMenu.Enabled;
                showSecondTitleMenu.Checked = Form1.savedSettings.secondCaption;
                foreach (ToolStripItem toolStripItem in advancedMenu.DropDownItems)
                {
                    toolStripItem.Enabled = enableMenu.Checked;
                }
                enableMenu.Enabled = true;
                if (!ClassKey.activated)
                {
                    applyForcedMenu.Enabled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Seeds the copy buffer from row 1 the first time either edit menu opens, so Paste always
        /// has a source.
        /// </summary>
        private void setCopyFontIfNull()
        {
            if (copyFont == null || copyLogFont == null)
            {
                copyFont = panelStructArray[1].Font;
                copyLogFont = panelStructArray[1].Logfont.Clone();
            }
        }

        /// <summary>
        /// SourceControl is the row control that was right-clicked, and its Tag gives the row. Item
        /// naming is offered only when the menu opens on a label. The texts include the row name
        /// and the buffer contents, such as Paste - 12pt Bold.
        /// </summary>
        private void ctxEditMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                setCopyFontIfNull();
                itemNameMenu.Visible = (ctxEditMenuStrip.SourceControl is Label);
                int index = (int)ctxEditMenuStrip.SourceControl.Tag;
                copyMenu.Text = LangClass.getTextFromDict("Copy") + menuTextSeparator +
                                panelStructArray[index].Label.Text;
                pasteMenu.Text = LangClass.getTextFromDict("Paste") + getPasteText(copyFont);
                itemNameMenu.Text = LangClass.getTextFromDict("ItemName");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the separator, rounded size and translated style. For example, a 9.75pt bold
        /// buffer gives " - 10pt Bold". Any style other than Regular reads as bold.
        /// </summary>
        private string getPasteText(Font font)
        {
            try
            {
                string pasteText = menuTextSeparator;
                string fontStyle = LangClass.getTextFromDict("Normal");
                if (font.Style != FontStyle.Regular)
                {
                    fontStyle = LangClass.getTextFromDict("Bold");
                }

                pasteText += (int)Math.Round(font.SizeInPoints) + "pt " + fontStyle;
                return pasteText;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Copy stores the row's Font and a clone of its LOGFONT; Paste puts them into the same row
        /// index. Every item except Copy, the Item Name parent included, redraws the rows against
        /// the unchanged baseline and enables Apply.
        /// </summary>
        private void ctxEditMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                int index = (int)ctxEditMenuStrip.SourceControl.Tag;
                if (e.ClickedItem == copyMenu)
                {
                    copyFont = panelStructArray[index].Font;
                    copyLogFont = panelStructArray[index].Logfont.Clone();
                }
                else if (e.ClickedItem == pasteMenu)
                {
                    // Each paste gets its own LOGFONT, which a later change of the row fills in place.
                    panelStructArray[index].Font = copyFont;
                    panelStructArray[index].Logfont = copyLogFont.Clone();
                }
                if (e.ClickedItem != copyMenu)
                {
                    showAllData(false);
                    applyMenu.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void itemNameMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                foreach (ToolStripMenuItem toolStripItem in itemNameMenu.DropDownItems)
                {
                    toolStripItem.Checked = ((int)toolStripItem.Tag == savedSettings.itemNameInt);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves the chosen ItemNameEnum value as an int and relabels the rows at once.
        /// </summary>
        private void itemNameMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                savedSettings.itemNameInt = (int)e.ClickedItem.Tag;
                savedSettings.Save();
                refreshFontNames();
            }
            catch
            {
            }
        }

        private void ctxEditAllMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                setCopyFontIfNull();
                this.allPasteMenu.Text = LangClass.getTextFromDict("All") + menuTextSeparator + LangClass.getTextFromDict("Paste") + this.getPasteText(this.copyFont);
                this.allIncreaseMenu.Text = LangClass.getTextFromDict("All") + menuTextSeparator + LangClass.getTextFromDict("Increase");
                this.allDecreaseMenu.Text = LangClass.getTextFromDict("All") + menuTextSeparator + LangClass.getTextFromDict("Decrease");
                this.allBoldNormalMenu.Text = LangClass.getTextFromDict("All") + menuTextSeparator + LangClass.getTextFromDict("BoldNormal");

            }
            catch
            { }
        }

        /// <summary>
        /// All-row commands: paste the buffer into every row, step every size up or down by one
        /// point, or toggle bold. Example: 9.75pt steps to 10.75, which rounds to an 11pt font. The
        /// bold toggle follows row 1: exactly Bold turns all rows Regular, anything else turns them
        /// all Bold, dropping other style bits. The baseline is kept, so changed rows are marked,
        /// and Apply is enabled.
        /// </summary>
        private void ctxEditAllMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

            try
            {
                if (e.ClickedItem == this.allPasteMenu)
                {
                    for (int countRow = 0; countRow < this.panelStructArray.Count(); countRow++)
                    {
                        // Every row gets the copied Font and its own copy of the copied LOGFONT.
                        this.panelStructArray[countRow].Font = this.copyFont;
                        this.panelStructArray[countRow].Logfont = this.copyLogFont.Clone();
                    }
                }
                else if (e.ClickedItem == this.allIncreaseMenu)
                {
                    for (int countRow = 0; countRow < this.panelStructArray.Count(); countRow++)
                    {
                        Font font = this.panelStructArray[countRow].Font;
                        Font newFont = new Font(font.Name, (int)Math.Round(font.SizeInPoints + 1.0f), font.Style);
                        this.panelStructArray[countRow].Font = newFont;
                        newFont.ToLogFont(this.panelStructArray[countRow].Logfont);
                    }
                }
                else if (e.ClickedItem == this.allDecreaseMenu)
                {
                    for (int countRow = 0; countRow < this.panelStructArray.Count(); countRow++)
                    {
                        Font font = this.panelStructArray[countRow].Font;
                        Font newFont = new Font(font.Name, (int)Math.Round(font.SizeInPoints - 1.0f), font.Style);
                        this.panelStructArray[countRow].Font = newFont;
                        newFont.ToLogFont(this.panelStructArray[countRow].Logfont);
                    }
                }
                else if (e.ClickedItem == this.allBoldNormalMenu)
                {
                    FontStyle fontStyle = this.panelStructArray[1].Font.Style;
                    if (fontStyle == FontStyle.Bold)
                    {
                        fontStyle = FontStyle.Regular;
                    }
                    else
                    {
                        fontStyle = FontStyle.Bold;
                    }
                    for (int countRow = 0; countRow < this.panelStructArray.Count(); countRow++)
                    {
                        Font font = this.panelStructArray[countRow].Font;
                        Font newFont = new Font(font.Name, (int)Math.Round(font.SizeInPoints), fontStyle);
                        this.panelStructArray[countRow].Font = newFont;
                        newFont.ToLogFont(this.panelStructArray[countRow].Logfont);
                    }
                }
                this.showAllData(false);
                this.applyMenu.Enabled = true;
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Saves the size after a user resize only after startup, in the normal window state, while
        /// visible, and not when the window sits at an extreme negative position. An unchanged size
        /// is not saved again.
        /// </summary>
        private void Form1_ResizeEnd(object sender, EventArgs e)
        {
            try
            {


                if (!this.initOk)
                {
                    return;
                }
                if (this.WindowState != FormWindowState.Normal)
                {
                    return;
                }
                if (base.Location.X < -12345)
                {
                    return;
                }
                if (base.Location.Y < -12345)
                {
                    return;
                }
                if (!this.Visible)
                {
                    return;
                }
                if (!base.Size.Equals(savedSettings.formSize))
                {
                    savedSettings.formSize = base.Size;
                    savedSettings.Save();
                }
            }
            catch
            {
            }


        }

        /// <summary>
        /// The dialog returns the chosen Font in its Tag, and only its family name is stored.
        /// getDefaultFont then validates the name, normalizeFonts moves every row to the new family
        /// with sizes clamped, and Apply is enabled.
        /// </summary>
        private void changeDefaultFontMenu_Click(object sender, EventArgs e)
        {

            try
            {
                FormFontDialog f = new FormFontDialog(SystemFonts.MenuFont)
                {
                    StartPosition = FormStartPosition.CenterParent
                };
                f.ShowDialog(this);
                if (f.DialogResult == DialogResult.OK)
                {
                    if (f.Tag == null)
                    {
                        return;
                    }
                    if (!(f.Tag is Font))
                    {
                        return;
                    }
                    savedSettings.defaultFontName = (f.Tag as Font).Name;
                    savedSettings.Save();
                    this.getDefaultFont();
                    this.normalizeFonts();
                    this.applyMenu.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }

        }
        private void toolStripChange_Click(object sender, EventArgs e)
        {

            this.changeDefaultFontMenu.PerformClick();
        }
        private void scrollbarSizeMenu_Click(object sender, EventArgs e)
        {

            FormIconSpacing formIconSpacing = new FormIconSpacing();
            formIconSpacing.StartPosition = FormStartPosition.CenterParent;
            formIconSpacing.ShowDialog(this);

        }
        private void minimizeToSystemTrayMenu_Click(object sender, EventArgs e)
        {

            try
            {
                savedSettings.minimizeToSystemTray = !savedSettings.minimizeToSystemTray;
                savedSettings.Save();
            }
            catch
            {
            }


        }
        /// <summary>
        /// With tray minimizing on, minimizing hides the window and leaves only the tray icon; a
        /// left click on the icon shows the window again.
        /// </summary>
        private void Form1_Resize(object sender, EventArgs e)
        {

            try
            {
                if (!initOk)
                {
                    return;
                }
                if (!savedSettings.minimizeToSystemTray)
                {
                    return;
                }
                if (WindowState == FormWindowState.Minimized)
                {
                    Visible = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Tagged items (key sets and modifiers) are enabled only while hotkeys are on, and are
        /// checked when their value matches the saved one. The untagged Enable item stays usable
        /// and shows the on state.
        /// </summary>
        private void hotkeysMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                this.enableHotKeysMenu.Checked = Form1.savedSettings.enableHotkey;
                foreach (ToolStripItem hotkeyMenuItem in this.hotkeysMenu.DropDownItems)
                {
                    try
                    {
                        if (hotkeyMenuItem.Tag != null)
                        {
                            hotkeyMenuItem.Enabled = Form1.savedSettings.enableHotkey;
                            if (hotkeyMenuItem.Tag is hotkeyKeyEnum)
                            {
                                ((ToolStripMenuItem)hotkeyMenuItem).Checked = (int)hotkeyMenuItem.Tag == Form1.savedSettings.hotkeyKey &&
                                                                 Form1.savedSettings.enableHotkey;
                            }
                            else if (hotkeyMenuItem.Tag is hotkeyModEnum)
                            {
                                ((ToolStripMenuItem)hotkeyMenuItem).Checked = (int)hotkeyMenuItem.Tag == Form1.savedSettings.hotkeyMod &&
                                                                 Form1.savedSettings.enableHotkey;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }


        }

        /// <summary>
        /// Enable toggles registration. Choosing a key set or modifier saves the value and
        /// registers again, which addHotkey skips while hotkeys are off.
        /// </summary>
        private void hotkeysMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {


            try
            {
                if (e.ClickedItem == this.enableHotKeysMenu)
                {
                    Form1.savedSettings.enableHotkey = !Form1.savedSettings.enableHotkey;
                    savedSettings.Save();
                    if (Form1.savedSettings.enableHotkey)
                    {
                        this.addHotkey();
                    }
                    else
                    {
                        this.removeHotkey();
                    }
                }
                else if (e.ClickedItem.Tag is hotkeyKeyEnum)
                {
                    Form1.savedSettings.hotkeyKey = (int)e.ClickedItem.Tag;
                    savedSettings.Save();
                    this.addHotkey();
                }
                else if (e.ClickedItem.Tag is hotkeyModEnum)
                {
                    Form1.savedSettings.hotkeyMod = (int)e.ClickedItem.Tag;
                    savedSettings.Save();
                    this.addHotkey();
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Unregisters all five ids; failures for ids that were never registered are ignored.
        /// </summary>
        public void removeHotkey()
        {
            try
            {
                for (int countKey = 0; countKey < keyNumber; countKey++)
                {
                    Form1.UnregisterHotKey(Handle,
                        firstKeyId + countKey);
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Registers all five hotkeys again from settings, after dropping the old ones. Modifier
        /// example: ShiftControl gives 16384 + 2 + 4 = 16390, and any unknown hotkeyMod falls back
        /// to Alt+Control, 16387. Id 10 + i gets key i from the chosen array, and WndProc maps it
        /// back to hotkeyProfileEnum slot i.
        /// </summary>
        public void addHotkey()
        {
            try
            {
                if (!Form1.savedSettings.enableHotkey)
                {
                    return;
                }
                this.removeHotkey();
                int modifier = MOD_NOREPEAT;
                if (Form1.savedSettings.hotkeyMod == (int)hotkeyModEnum.ShiftAlt)
                {
                    modifier += MOD_ALT + MOD_SHIFT;
                }
                else if (Form1.savedSettings.hotkeyMod == (int)hotkeyModEnum.ShiftControl)
                {
                    modifier += MOD_CONTROL + MOD_SHIFT;
                }
                else if (Form1.savedSettings.hotkeyMod == (int)hotkeyModEnum.AltControlShift)
                {
                    modifier += MOD_ALT + MOD_CONTROL + MOD_SHIFT;
                }
                else
                {
                    modifier += MOD_ALT + MOD_CONTROL;
                }
                int[] keyCodes = Form1.functionKeyCodes;
                if (Form1.savedSettings.hotkeyKey == (int)hotkeyKeyEnum.Normal16)
                {
                    keyCodes = this.numberKeyCodes;
                }
                else if (Form1.savedSettings.hotkeyKey == (int)hotkeyKeyEnum.Num16)
                {
                    keyCodes = this.numpadKeyCodes;
                }
                for (int countKey = 0; countKey < keyNumber; countKey++)
                {
                    Form1.RegisterHotKey(Handle,
                        firstKeyId + countKey, modifier, keyCodes[countKey]);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes hint texts onto the five tray items, built from the modifier abbreviation at
        /// index hotkeyMod and a prefix for the key set; the number row gets no prefix. Item i
        /// shows i + 1, so ShiftAlt with the numeric pad gives "[AS + Num3]" on the third item.
        /// Hints are cleared when hotkeys are off. A hotkeyMod outside 0..3 throws into the catch,
        /// which leaves the previous hints.
        /// </summary>
        private void hotkeyCodesOut()
        {


            try
            {
                ToolStripMenuItem[] hotkeyItems = new ToolStripMenuItem[]
                {
                    this.profile1CtxMenu,
                    this.profile2CtxMenu,
                    this.profile3CtxMenu,
                    this.profile4CtxMenu,
                    this.defaultCtxMenu
                };
                // The order follows the hotkeyModEnum values 0 to 3.
                string[] modifierNames = new string[]
                {
                    "AC",
                    "AS",
                    "CS",
                    "ACS"
                };
                string modifierName = modifierNames[Form1.savedSettings.hotkeyMod];
                string keyPrefix = "";
                if (Form1.savedSettings.hotkeyKey == (int)hotkeyKeyEnum.F1F6)
                {
                    keyPrefix = "F";
                }
                else if (Form1.savedSettings.hotkeyKey == (int)hotkeyKeyEnum.Num16)
                {
                    keyPrefix = "Num";
                }
                for (int i = 0; i < hotkeyItems.Count(); i++)
                {
                    if (Form1.savedSettings.enableHotkey)
                    {
                        hotkeyItems[i].ShortcutKeyDisplayString = "[" + modifierName + " + " + keyPrefix + (i + 1) + "]";
                    }
                    else
                    {
                        hotkeyItems[i].ShortcutKeyDisplayString = null;
                    }
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Turning restore-on-exit off also turns start-with-recent off, matching
        /// othersMenu_DropDownOpening, which disables that item while restore-on-exit is off.
        /// </summary>
        private void restoreFontsOnExitMenu_Click(object sender, EventArgs e)
        {


            try
            {
                Form1.savedSettings.restoreFontsExit = !Form1.savedSettings.restoreFontsExit;
                if (!Form1.savedSettings.restoreFontsExit)
                {
                    Form1.savedSettings.startWithRecent = false;
                }
                savedSettings.Save();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {

            if (disposing && this.components != null)
            {
                this.components.Dispose();
                // Mono's NotifyIcon does not join the container; left to its finalizer, it waits
                // after Main for an X event that no longer comes and the process never ends.
                this.notifyIcon1.Dispose();
            }

            base.Dispose(disposing);

        }

        /// <summary>
        /// Designer-built controls and event wiring. The form starts with Opacity 0 and no taskbar
        /// entry, which Form1_Shown undoes. The tray icon is visible from the start, with
        /// contextMenuStrip1 as its menu. initLayoutPanel replaces the layout panel styles set
        /// here, and code adds further texts, tags and images later.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
            this.menuStrip1 = new MenuStrip();
            this.applyMenu = new ToolStripMenuItem();
            this.loadMenu = new ToolStripMenuItem();
            this.profile1LoadMenu = new ToolStripMenuItem();
            this.profile2LoadMenu = new ToolStripMenuItem();
            this.profile3LoadMenu = new ToolStripMenuItem();
            this.profile4LoadMenu = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.defaultMenu = new ToolStripMenuItem();
            this.refreshMenu = new ToolStripMenuItem();
            this.saveMenu = new ToolStripMenuItem();
            this.profile1SaveMenu = new ToolStripMenuItem();
            this.profile2SaveMenu = new ToolStripMenuItem();
            this.profile3SaveMenu = new ToolStripMenuItem();
            this.profile4SaveMenu = new ToolStripMenuItem();
            this.othersMenu = new ToolStripMenuItem();
            this.exportProfilesMenu = new ToolStripMenuItem();
            this.importProfilesMenu = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.recalcModeMenu = new ToolStripMenuItem();
            this.enableRecalcMenu = new ToolStripMenuItem();
            this.onlyExitMenu = new ToolStripMenuItem();
            this.disableRecalcMenu = new ToolStripMenuItem();
            this.menuMinimumMenu = new ToolStripMenuItem();
            this.titleMinimumMenu = new ToolStripMenuItem();
            this.recalcSizesMenu = new ToolStripMenuItem();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.changeDefaultFontMenu = new ToolStripMenuItem();
            this.scrollbarSizeMenu = new ToolStripMenuItem();
            this.toolStripSeparator11 = new ToolStripSeparator();
            this.restoreFontsOnExitMenu = new ToolStripMenuItem();
            this.startWithRecentMenu = new ToolStripMenuItem();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.hotkeysMenu = new ToolStripMenuItem();
            this.f1F6Menu = new ToolStripMenuItem();
            this.normal16Menu = new ToolStripMenuItem();
            this.num1Num6Menu = new ToolStripMenuItem();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.altControlMenu = new ToolStripMenuItem();
            this.shiftAltMenu = new ToolStripMenuItem();
            this.shiftControlMenu = new ToolStripMenuItem();
            this.altControlShiftMenu = new ToolStripMenuItem();
            this.toolStripSeparator10 = new ToolStripSeparator();
            this.enableHotKeysMenu = new ToolStripMenuItem();
            this.minimizeToSystemTrayMenu = new ToolStripMenuItem();
            this.autostartMenu = new ToolStripMenuItem();
            this.advancedMenu = new ToolStripMenuItem();
            this.enableMenu = new ToolStripMenuItem();
            this.applyForcedMenu = new ToolStripMenuItem();
            this.showSecondTitleMenu = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.restoreFontsAndRestartMenu = new ToolStripMenuItem();
            this.saveGenericMenu = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.resetSettingsMenu = new ToolStripMenuItem();
            this.upgradeSettingsMenu = new ToolStripMenuItem();
            this.openUserconfigMenu = new ToolStripMenuItem();
            this.aboutMenu = new ToolStripMenuItem();
            this.languagesMenu = new ToolStripMenuItem();
            this.czechMenu = new ToolStripMenuItem();
            this.germanMenu = new ToolStripMenuItem();
            this.englishMenu = new ToolStripMenuItem();
            this.spanishMenu = new ToolStripMenuItem();
            this.persianMenu = new ToolStripMenuItem();
            this.frenchMenu = new ToolStripMenuItem();
            this.hungarianMenu = new ToolStripMenuItem();
            this.italianMenu = new ToolStripMenuItem();
            this.koreanMenu = new ToolStripMenuItem();
            this.dutchMenu = new ToolStripMenuItem();
            this.polishMenu = new ToolStripMenuItem();
            this.brazilianPortugueseMenu = new ToolStripMenuItem();
            this.romanianMenu = new ToolStripMenuItem();
            this.russianMenu = new ToolStripMenuItem();
            this.turkishMenu = new ToolStripMenuItem();
            this.simplifiedChineseMenu = new ToolStripMenuItem();
            this.traditionalChineseMenu = new ToolStripMenuItem();
            this.customMenu = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.translateMenu = new ToolStripMenuItem();
            this.statusStrip1 = new StatusStrip();
            this.lbActivate = new ToolStripStatusLabel();
            this.toolStripTheme = new ToolStripDropDownButton();
            this.toolStripTop = new ToolStripDropDownButton();
            this.toolStripProfile1 = new ToolStripDropDownButton();
            this.toolStripProfile2 = new ToolStripDropDownButton();
            this.toolStripProfile3 = new ToolStripDropDownButton();
            this.toolStripProfile4 = new ToolStripDropDownButton();
            this.toolStripRefresh = new ToolStripDropDownButton();
            this.toolStripIncrease = new ToolStripDropDownButton();
            this.toolStripDecrease = new ToolStripDropDownButton();
            this.toolStripBold = new ToolStripDropDownButton();
            this.toolStripChange = new ToolStripDropDownButton();
            this.lbInfo = new ToolStripStatusLabel();
            this.toolTip1 = new ToolTip(this.components);
            this.notifyIcon1 = new NotifyIcon(this.components);
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.activateCtxMenu = new ToolStripMenuItem();
            this.toolStripSeparator12 = new ToolStripSeparator();
            this.profile1CtxMenu = new ToolStripMenuItem();
            this.profile2CtxMenu = new ToolStripMenuItem();
            this.profile3CtxMenu = new ToolStripMenuItem();
            this.profile4CtxMenu = new ToolStripMenuItem();
            this.defaultCtxMenu = new ToolStripMenuItem();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.exitCtxMenu = new ToolStripMenuItem();
            this.fontLayoutPanel = new TableLayoutPanel();
            this.ctxEditMenuStrip = new ContextMenuStrip(this.components);
            this.copyMenu = new ToolStripMenuItem();
            this.pasteMenu = new ToolStripMenuItem();
            this.itemNameMenu = new ToolStripMenuItem();
            this.registryMenu = new ToolStripMenuItem();
            this.windowsMenu = new ToolStripMenuItem();
            this.wintoolsMenu = new ToolStripMenuItem();
            this.windowsRegistryMenu = new ToolStripMenuItem();
            this.wintoolsRegistryMenu = new ToolStripMenuItem();
            this.ctxEditAllMenuStrip = new ContextMenuStrip(this.components);
            this.allPasteMenu = new ToolStripMenuItem();
            this.allIncreaseMenu = new ToolStripMenuItem();
            this.allDecreaseMenu = new ToolStripMenuItem();
            this.allBoldNormalMenu = new ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.ctxEditMenuStrip.SuspendLayout();
            this.ctxEditAllMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.applyMenu,
            this.loadMenu,
            this.saveMenu,
            this.othersMenu,
            this.advancedMenu,
            this.aboutMenu,
            this.languagesMenu});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(624, 33);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // applyMenu
            // 
            this.applyMenu.Name = "applyMenu";
            this.applyMenu.Size = new Size(74, 29);
            this.applyMenu.Text = "Apply";
            this.applyMenu.Click += new EventHandler(this.applyMenu_Click);
            this.applyMenu.EnabledChanged += new EventHandler(this.applyMenu_EnabledChanged);
            // 
            // loadMenu
            // 
            this.loadMenu.DropDownItems.AddRange(new ToolStripItem[] {
            this.profile1LoadMenu,
            this.profile2LoadMenu,
            this.profile3LoadMenu,
            this.profile4LoadMenu,
            this.toolStripSeparator2,
            this.defaultMenu,
            this.refreshMenu});
            this.loadMenu.Name = "loadMenu";
            this.loadMenu.Size = new Size(65, 29);
            this.loadMenu.Text = "Load";
            this.loadMenu.DropDownOpening += new EventHandler(this.loadMenu_DropDownOpening);
            this.loadMenu.DropDownOpened += new EventHandler(this.loadMenu_DropDownOpened);
            this.loadMenu.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.loadMenu_DropDownItemClicked);
            // 
            // profile1LoadMenu
            // 
            this.profile1LoadMenu.Name = "profile1LoadMenu";
            this.profile1LoadMenu.Size = new Size(155, 30);
            this.profile1LoadMenu.Text = "Profile 1";
            // 
            // profile2LoadMenu
            // 
            this.profile2LoadMenu.Name = "profile2LoadMenu";
            this.profile2LoadMenu.Size = new Size(155, 30);
            this.profile2LoadMenu.Text = "Profile 2";
            // 
            // profile3LoadMenu
            // 
            this.profile3LoadMenu.Name = "profile3LoadMenu";
            this.profile3LoadMenu.Size = new Size(155, 30);
            this.profile3LoadMenu.Text = "Profile 3";
            // 
            // profile4LoadMenu
            // 
            this.profile4LoadMenu.Name = "profile4LoadMenu";
            this.profile4LoadMenu.Size = new Size(155, 30);
            this.profile4LoadMenu.Text = "Profile 4";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(152, 6);
            // 
            // defaultMenu
            // 
            this.defaultMenu.Name = "defaultMenu";
            this.defaultMenu.Size = new Size(155, 30);
            this.defaultMenu.Text = "Default";
            // 
            // refreshMenu
            // 
            this.refreshMenu.Name = "refreshMenu";
            this.refreshMenu.Size = new Size(155, 30);
            this.refreshMenu.Text = "Reload";
            // 
            // saveMenu
            // 
            this.saveMenu.DropDownItems.AddRange(new ToolStripItem[] {
            this.profile1SaveMenu,
            this.profile2SaveMenu,
            this.profile3SaveMenu,
            this.profile4SaveMenu});
            this.saveMenu.Name = "saveMenu";
            this.saveMenu.Size = new Size(64, 29);
            this.saveMenu.Text = "Save";
            this.saveMenu.DropDownOpening += new EventHandler(this.saveMenu_DropDownOpening);
            this.saveMenu.DropDownOpened += new EventHandler(this.saveMenu_DropDownOpened);
            this.saveMenu.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.saveMenu_DropDownItemClicked);
            // 
            // profile1SaveMenu
            // 
            this.profile1SaveMenu.Name = "profile1SaveMenu";
            this.profile1SaveMenu.Size = new Size(155, 30);
            this.profile1SaveMenu.Text = "Profile 1";
            // 
            // profile2SaveMenu
            // 
            this.profile2SaveMenu.Name = "profile2SaveMenu";
            this.profile2SaveMenu.Size = new Size(155, 30);
            this.profile2SaveMenu.Text = "Profile 2";
            // 
            // profile3SaveMenu
            // 
            this.profile3SaveMenu.Name = "profile3SaveMenu";
            this.profile3SaveMenu.Size = new Size(155, 30);
            this.profile3SaveMenu.Text = "Profile 3";
            // 
            // profile4SaveMenu
            // 
            this.profile4SaveMenu.Name = "profile4SaveMenu";
            this.profile4SaveMenu.Size = new Size(155, 30);
            this.profile4SaveMenu.Text = "Profile 4";
            // 
            // othersMenu
            // 
            this.othersMenu.DropDownItems.AddRange(new ToolStripItem[] {
            this.exportProfilesMenu,
            this.importProfilesMenu,
            this.toolStripSeparator3,
            this.recalcModeMenu,
            this.menuMinimumMenu,
            this.titleMinimumMenu,
            this.recalcSizesMenu,
            this.toolStripSeparator6,
            this.changeDefaultFontMenu,
            this.scrollbarSizeMenu,
            this.toolStripSeparator11,
            this.restoreFontsOnExitMenu,
            this.startWithRecentMenu,
            this.toolStripSeparator8,
            this.hotkeysMenu,
            this.minimizeToSystemTrayMenu,
            this.autostartMenu});
            this.othersMenu.Name = "othersMenu";
            this.othersMenu.Size = new Size(81, 29);
            this.othersMenu.Text = "Others";
            this.othersMenu.DropDownOpening += new EventHandler(this.othersMenu_DropDownOpening);
            // 
            // exportProfilesMenu
            // 
            this.exportProfilesMenu.Name = "exportProfilesMenu";
            this.exportProfilesMenu.Size = new Size(305, 30);
            this.exportProfilesMenu.Text = "Export Profiles";
            this.exportProfilesMenu.Click += new EventHandler(this.exportProfilesMenu_Click);
            // 
            // importProfilesMenu
            // 
            this.importProfilesMenu.Name = "importProfilesMenu";
            this.importProfilesMenu.Size = new Size(305, 30);
            this.importProfilesMenu.Text = "Import Profiles";
            this.importProfilesMenu.Click += new EventHandler(this.importProfilesMenu_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(302, 6);
            // 
            // recalcModeMenu
            // 
            this.recalcModeMenu.DropDownItems.AddRange(new ToolStripItem[] {
            this.enableRecalcMenu,
            this.onlyExitMenu,
            this.disableRecalcMenu});
            this.recalcModeMenu.Name = "recalcModeMenu";
            this.recalcModeMenu.Size = new Size(305, 30);
            this.recalcModeMenu.Text = "Resize Mode";
            this.recalcModeMenu.DropDownOpening += new EventHandler(this.recalcModeMenu_DropDownOpening);
            this.recalcModeMenu.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.recalcModeMenu_DropDownItemClicked);
            // 
            // enableRecalcMenu
            // 
            this.enableRecalcMenu.Name = "enableRecalcMenu";
            this.enableRecalcMenu.Size = new Size(161, 30);
            this.enableRecalcMenu.Text = "Enable";
            // 
            // onlyExitMenu
            // 
            this.onlyExitMenu.Name = "onlyExitMenu";
            this.onlyExitMenu.Size = new Size(161, 30);
            this.onlyExitMenu.Text = "Only Exit";
            // 
            // disableRecalcMenu
            // 
            this.disableRecalcMenu.Name = "disableRecalcMenu";
            this.disableRecalcMenu.Size = new Size(161, 30);
            this.disableRecalcMenu.Text = "Disable";
            // 
            // menuMinimumMenu
            // 
            this.menuMinimumMenu.Name = "menuMinimumMenu";
            this.menuMinimumMenu.Size = new Size(305, 30);
            this.menuMinimumMenu.Text = "Menu Minimum Height";
            this.menuMinimumMenu.DropDownOpening += new EventHandler(this.menuMinimumMenu_DropDownOpening);
            this.menuMinimumMenu.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.menuMinimumMenu_DropDownItemClicked);
            // 
            // titleMinimumMenu
            // 
            this.titleMinimumMenu.Name = "titleMinimumMenu";
            this.titleMinimumMenu.Size = new Size(305, 30);
            this.titleMinimumMenu.Text = "Title Minimum Height";
            this.titleMinimumMenu.DropDownOpening += new EventHandler(this.titleMinimumMenu_DropDownOpening);
            this.titleMinimumMenu.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.titleMinimumMenu_DropDownItemClicked);
            // 
            // recalcSizesMenu
            // 
            this.recalcSizesMenu.Name = "recalcSizesMenu";
            this.recalcSizesMenu.Size = new Size(305, 30);
            this.recalcSizesMenu.Text = "Resize Now";
            this.recalcSizesMenu.Click += new EventHandler(this.recalcSizesMenu_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new Size(302, 6);
            // 
            // changeDefaultFontMenu
            // 
            this.changeDefaultFontMenu.Name = "changeDefaultFontMenu";
            this.changeDefaultFontMenu.Size = new Size(305, 30);
            this.changeDefaultFontMenu.Text = "Change Default Font";
            this.changeDefaultFontMenu.Click += new EventHandler(this.changeDefaultFontMenu_Click);
            // 
            // scrollbarSizeMenu
            // 
            this.scrollbarSizeMenu.Name = "scrollbarSizeMenu";
            this.scrollbarSizeMenu.Size = new Size(305, 30);
            this.scrollbarSizeMenu.Text = "Scrollbar Size";
            this.scrollbarSizeMenu.Click += new EventHandler(this.scrollbarSizeMenu_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new Size(302, 6);
            // 
            // restoreFontsOnExitMenu
            // 
            this.restoreFontsOnExitMenu.Name = "restoreFontsOnExitMenu";
            this.restoreFontsOnExitMenu.Size = new Size(305, 30);
            this.restoreFontsOnExitMenu.Text = "Restore Fonts on Exit";
            this.restoreFontsOnExitMenu.Click += new EventHandler(this.restoreFontsOnExitMenu_Click);
            // 
            // startWithRecentMenu
            // 
            this.startWithRecentMenu.Name = "startWithRecentMenu";
            this.startWithRecentMenu.Size = new Size(305, 30);
            this.startWithRecentMenu.Text = "Start with Last Used Fonts";
            this.startWithRecentMenu.Click += new EventHandler(this.startWithRecentMenu_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new Size(302, 6);
            // 
            // hotkeysMenu
            // 
            this.hotkeysMenu.DropDownItems.AddRange(new ToolStripItem[] {
            this.f1F6Menu,
            this.normal16Menu,
            this.num1Num6Menu,
            this.toolStripSeparator9,
            this.altControlMenu,
            this.shiftAltMenu,
            this.shiftControlMenu,
            this.altControlShiftMenu,
            this.toolStripSeparator10,
            this.enableHotKeysMenu});
            this.hotkeysMenu.Name = "hotkeysMenu";
            this.hotkeysMenu.Size = new Size(305, 30);
            this.hotkeysMenu.Text = "Hotkeys";
            this.hotkeysMenu.DropDownOpening += new EventHandler(this.hotkeysMenu_DropDownOpening);
            this.hotkeysMenu.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.hotkeysMenu_DropDownItemClicked);
            // 
            // f1F6Menu
            // 
            this.f1F6Menu.Name = "f1F6Menu";
            this.f1F6Menu.Size = new Size(258, 30);
            this.f1F6Menu.Text = "F1 - F5";
            // 
            // normal16Menu
            // 
            this.normal16Menu.Name = "normal16Menu";
            this.normal16Menu.Size = new Size(258, 30);
            this.normal16Menu.Text = "1 - 5";
            // 
            // num1Num6Menu
            // 
            this.num1Num6Menu.Name = "num1Num6Menu";
            this.num1Num6Menu.Size = new Size(258, 30);
            this.num1Num6Menu.Text = "Num1 - Num5";
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new Size(255, 6);
            // 
            // altControlMenu
            // 
            this.altControlMenu.Name = "altControlMenu";
            this.altControlMenu.Size = new Size(258, 30);
            this.altControlMenu.Text = "Alt + Control";
            // 
            // shiftAltMenu
            // 
            this.shiftAltMenu.Name = "shiftAltMenu";
            this.shiftAltMenu.Size = new Size(258, 30);
            this.shiftAltMenu.Text = "Shift + Alt";
            // 
            // shiftControlMenu
            // 
            this.shiftControlMenu.Name = "shiftControlMenu";
            this.shiftControlMenu.Size = new Size(258, 30);
            this.shiftControlMenu.Text = "Shift + Control";
            // 
            // altControlShiftMenu
            // 
            this.altControlShiftMenu.Name = "altControlShiftMenu";
            this.altControlShiftMenu.Size = new Size(258, 30);
            this.altControlShiftMenu.Text = "Alt + Control + Shift";
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new Size(255, 6);
            // 
            // enableHotKeysMenu
            // 
            this.enableHotKeysMenu.Name = "enableHotKeysMenu";
            this.enableHotKeysMenu.Size = new Size(258, 30);
            this.enableHotKeysMenu.Text = "Enable";
            // 
            // minimizeToSystemTrayMenu
            // 
            this.minimizeToSystemTrayMenu.Name = "minimizeToSystemTrayMenu";
            this.minimizeToSystemTrayMenu.Size = new Size(305, 30);
            this.minimizeToSystemTrayMenu.Text = "Minimize to System Tray";
            this.minimizeToSystemTrayMenu.Click += new EventHandler(this.minimizeToSystemTrayMenu_Click);
            // 
            // autostartMenu
            // 
            this.autostartMenu.Name = "autostartMenu";
            this.autostartMenu.Size = new Size(305, 30);
            this.autostartMenu.Text = "Autostart";
            this.autostartMenu.Click += new EventHandler(this.autostartMenu_Click);
            // 
            // advancedMenu
            // 
            this.advancedMenu.DropDownItems.AddRange(new ToolStripItem[] {
            this.enableMenu,
            this.applyForcedMenu,
            this.showSecondTitleMenu,
            this.toolStripSeparator4,
            this.restoreFontsAndRestartMenu,
            this.saveGenericMenu,
            this.toolStripSeparator5,
            this.resetSettingsMenu,
            this.upgradeSettingsMenu,
            this.openUserconfigMenu});
            this.advancedMenu.Name = "advancedMenu";
            this.advancedMenu.Size = new Size(109, 29);
            this.advancedMenu.Text = "Advanced";
            this.advancedMenu.DropDownOpening += new EventHandler(this.advancedMenu_DropDownOpening);
            // 
            // enableMenu
            // 
            this.enableMenu.Name = "enableMenu";
            this.enableMenu.Size = new Size(331, 30);
            this.enableMenu.Text = "Enable";
            this.enableMenu.Click += new EventHandler(this.enableMenu_Click);
            // 
            // applyForcedMenu
            // 
            this.applyForcedMenu.Name = "applyForcedMenu";
            this.applyForcedMenu.Size = new Size(331, 30);
            this.applyForcedMenu.Text = "Apply [Forced]";
            this.applyForcedMenu.Click += new EventHandler(this.applyForcedMenu_Click);
            // 
            // showSecondTitleMenu
            // 
            this.showSecondTitleMenu.Name = "showSecondTitleMenu";
            this.showSecondTitleMenu.Size = new Size(331, 30);
            this.showSecondTitleMenu.Text = "Show Second Title";
            this.showSecondTitleMenu.Click += new EventHandler(this.showSecondTitleMenu_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(328, 6);
            // 
            // restoreFontsAndRestartMenu
            // 
            this.restoreFontsAndRestartMenu.Name = "restoreFontsAndRestartMenu";
            this.restoreFontsAndRestartMenu.Size = new Size(331, 30);
            this.restoreFontsAndRestartMenu.Text = "Restore Fonts and Restart PC";
            this.restoreFontsAndRestartMenu.Click += new EventHandler(this.restoreFontsAndRestartMenu_Click);
            // 
            // saveGenericMenu
            // 
            this.saveGenericMenu.Name = "saveGenericMenu";
            this.saveGenericMenu.Size = new Size(331, 30);
            this.saveGenericMenu.Text = "Save Generic Restore File";
            this.saveGenericMenu.Click += new EventHandler(this.saveGenericMenu_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(328, 6);
            // 
            // resetSettingsMenu
            // 
            this.resetSettingsMenu.Name = "resetSettingsMenu";
            this.resetSettingsMenu.Size = new Size(331, 30);
            this.resetSettingsMenu.Text = "Reset Settings and Close";
            this.resetSettingsMenu.Click += new EventHandler(this.resetSettingsMenu_Click);
            // 
            // upgradeSettingsMenu
            // 
            this.upgradeSettingsMenu.Name = "upgradeSettingsMenu";
            this.upgradeSettingsMenu.Size = new Size(331, 30);
            this.upgradeSettingsMenu.Text = "Upgrade Settings and Close";
            this.upgradeSettingsMenu.Click += new EventHandler(this.upgradeSettingsMenu_Click);
            // 
            // openUserconfigMenu
            // 
            this.openUserconfigMenu.Name = "openUserconfigMenu";
            this.openUserconfigMenu.Size = new Size(331, 30);
            this.openUserconfigMenu.Text = "Open user.config";
            this.openUserconfigMenu.Click += new EventHandler(this.openUserconfigMenu_Click);
            // 
            // aboutMenu
            // 
            this.aboutMenu.Name = "aboutMenu";
            this.aboutMenu.Size = new Size(77, 29);
            this.aboutMenu.Text = "About";
            this.aboutMenu.Click += new EventHandler(this.aboutMenu_Click);
            // 
            // languagesMenu
            // 
            this.languagesMenu.DropDownItems.AddRange(new ToolStripItem[] {
            this.czechMenu,
            this.germanMenu,
            this.englishMenu,
            this.spanishMenu,
            this.persianMenu,
            this.frenchMenu,
            this.hungarianMenu,
            this.italianMenu,
            this.koreanMenu,
            this.dutchMenu,
            this.polishMenu,
            this.brazilianPortugueseMenu,
            this.romanianMenu,
            this.russianMenu,
            this.turkishMenu,
            this.simplifiedChineseMenu,
            this.traditionalChineseMenu,
            this.customMenu,
            this.toolStripSeparator1,
            this.translateMenu});
            this.languagesMenu.Name = "languagesMenu";
            this.languagesMenu.Size = new Size(115, 29);
            this.languagesMenu.Text = "Languages";
            this.languagesMenu.DropDownOpening += new EventHandler(this.languagesMenu_DropDownOpening);
            this.languagesMenu.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.languagesMenu_DropDownItemClicked);
            // 
            // czechMenu
            // 
            this.czechMenu.Image = Properties.Resources.cs;
            this.czechMenu.Name = "czechMenu";
            this.czechMenu.Size = new Size(260, 30);
            this.czechMenu.Text = "Czech";
            // 
            // germanMenu
            // 
            this.germanMenu.Image = Properties.Resources.de;
            this.germanMenu.Name = "germanMenu";
            this.germanMenu.Size = new Size(260, 30);
            this.germanMenu.Text = "German";
            // 
            // englishMenu
            // 
            this.englishMenu.Image = Properties.Resources.en;
            this.englishMenu.Name = "englishMenu";
            this.englishMenu.Size = new Size(260, 30);
            this.englishMenu.Text = "English";
            // 
            // spanishMenu
            // 
            this.spanishMenu.Image = Properties.Resources.es;
            this.spanishMenu.Name = "spanishMenu";
            this.spanishMenu.Size = new Size(260, 30);
            this.spanishMenu.Text = "Spanish";
            // 
            // persianMenu
            // 
            this.persianMenu.Image = Properties.Resources.fa;
            this.persianMenu.Name = "persianMenu";
            this.persianMenu.Size = new Size(260, 30);
            this.persianMenu.Text = "Persian";
            // 
            // frenchMenu
            // 
            this.frenchMenu.Image = Properties.Resources.fr;
            this.frenchMenu.Name = "frenchMenu";
            this.frenchMenu.Size = new Size(260, 30);
            this.frenchMenu.Text = "French";
            // 
            // hungarianMenu
            // 
            this.hungarianMenu.Image = Properties.Resources.hu;
            this.hungarianMenu.Name = "hungarianMenu";
            this.hungarianMenu.Size = new Size(260, 30);
            this.hungarianMenu.Text = "Hungarian";
            // 
            // italianMenu
            // 
            this.italianMenu.Image = Properties.Resources.it;
            this.italianMenu.Name = "italianMenu";
            this.italianMenu.Size = new Size(260, 30);
            this.italianMenu.Text = "Italian";
            // 
            // koreanMenu
            // 
            this.koreanMenu.Image = Properties.Resources.kr;
            this.koreanMenu.Name = "koreanMenu";
            this.koreanMenu.Size = new Size(260, 30);
            this.koreanMenu.Text = "Korean";
            // 
            // dutchMenu
            // 
            this.dutchMenu.Image = Properties.Resources.nl;
            this.dutchMenu.Name = "dutchMenu";
            this.dutchMenu.Size = new Size(260, 30);
            this.dutchMenu.Text = "Dutch";
            // 
            // polishMenu
            // 
            this.polishMenu.Image = Properties.Resources.pl;
            this.polishMenu.Name = "polishMenu";
            this.polishMenu.Size = new Size(260, 30);
            this.polishMenu.Text = "Polish";
            // 
            // brazilianPortugueseMenu
            // 
            this.brazilianPortugueseMenu.Image = Properties.Resources.ptbr;
            this.brazilianPortugueseMenu.Name = "brazilianPortugueseMenu";
            this.brazilianPortugueseMenu.Size = new Size(260, 30);
            this.brazilianPortugueseMenu.Text = "Brazilian Portuguese";
            // 
            // romanianMenu
            // 
            this.romanianMenu.Image = Properties.Resources.ro;
            this.romanianMenu.Name = "romanianMenu";
            this.romanianMenu.Size = new Size(260, 30);
            this.romanianMenu.Text = "Romanian";
            // 
            // russianMenu
            // 
            this.russianMenu.Image = Properties.Resources.ru;
            this.russianMenu.Name = "russianMenu";
            this.russianMenu.Size = new Size(260, 30);
            this.russianMenu.Text = "Russian";
            // 
            // turkishMenu
            // 
            this.turkishMenu.Image = Properties.Resources.tr;
            this.turkishMenu.Name = "turkishMenu";
            this.turkishMenu.Size = new Size(260, 30);
            this.turkishMenu.Text = "Turkish";
            // 
            // simplifiedChineseMenu
            // 
            this.simplifiedChineseMenu.Image = Properties.Resources.zhcn;
            this.simplifiedChineseMenu.Name = "simplifiedChineseMenu";
            this.simplifiedChineseMenu.Size = new Size(260, 30);
            this.simplifiedChineseMenu.Text = "Simplified Chinese";
            // 
            // traditionalChineseMenu
            // 
            this.traditionalChineseMenu.Image = Properties.Resources.zhtw;
            this.traditionalChineseMenu.Name = "traditionalChineseMenu";
            this.traditionalChineseMenu.Size = new Size(260, 30);
            this.traditionalChineseMenu.Text = "Traditional Chinese";
            // 
            // customMenu
            // 
            this.customMenu.Image = Properties.Resources.custom;
            this.customMenu.Name = "customMenu";
            this.customMenu.Size = new Size(260, 30);
            this.customMenu.Text = "Custom";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(257, 6);
            // 
            // translateMenu
            // 
            this.translateMenu.Image = Properties.Resources.rightarrow;
            this.translateMenu.Name = "translateMenu";
            this.translateMenu.Size = new Size(260, 30);
            this.translateMenu.Text = "Translate";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.lbActivate,
            this.toolStripTheme,
            this.toolStripTop,
            this.toolStripProfile1,
            this.toolStripProfile2,
            this.toolStripProfile3,
            this.toolStripProfile4,
            this.toolStripRefresh,
            this.toolStripIncrease,
            this.toolStripDecrease,
            this.toolStripBold,
            this.toolStripChange,
            this.lbInfo});
            this.statusStrip1.Location = new Point(0, 219);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(624, 30);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lbActivate
            // 
            this.lbActivate.Name = "lbActivate";
            this.lbActivate.Size = new Size(99, 25);
            this.lbActivate.Text = "lbActivate";
            this.lbActivate.Click += new EventHandler(this.lbActivate_Click);
            // 
            // toolStripTheme
            // 
            this.toolStripTheme.AutoSize = false;
            this.toolStripTheme.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripTheme.Image = (Image)resources.GetObject("toolStripTheme.Image");
            this.toolStripTheme.ImageTransparentColor = Color.Magenta;
            this.toolStripTheme.Margin = new Padding(20, 2, 0, 0);
            this.toolStripTheme.Name = "toolStripTheme";
            this.toolStripTheme.ShowDropDownArrow = false;
            this.toolStripTheme.Size = new Size(25, 28);
            this.toolStripTheme.Text = "Theme";
            this.toolStripTheme.Click += new EventHandler(this.toolStripTheme_Click);
            // 
            // toolStripTop
            // 
            this.toolStripTop.AutoSize = false;
            this.toolStripTop.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripTop.Image = (Image)resources.GetObject("toolStripTop.Image");
            this.toolStripTop.ImageTransparentColor = Color.Magenta;
            this.toolStripTop.Margin = new Padding(3, 2, 0, 0);
            this.toolStripTop.Name = "toolStripTop";
            this.toolStripTop.ShowDropDownArrow = false;
            this.toolStripTop.Size = new Size(25, 28);
            this.toolStripTop.Text = "Top";
            this.toolStripTop.Click += new EventHandler(this.toolStripTop_Click);
            // 
            // toolStripProfile1
            // 
            this.toolStripProfile1.AutoSize = false;
            this.toolStripProfile1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripProfile1.Image = (Image)resources.GetObject("toolStripProfile1.Image");
            this.toolStripProfile1.ImageTransparentColor = Color.Magenta;
            this.toolStripProfile1.Margin = new Padding(3, 2, 0, 0);
            this.toolStripProfile1.Name = "toolStripProfile1";
            this.toolStripProfile1.ShowDropDownArrow = false;
            this.toolStripProfile1.Size = new Size(25, 28);
            this.toolStripProfile1.Text = "Profile1";
            this.toolStripProfile1.Click += new EventHandler(this.toolStripProfile1_Click);
            // 
            // toolStripProfile2
            // 
            this.toolStripProfile2.AutoSize = false;
            this.toolStripProfile2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripProfile2.Image = (Image)resources.GetObject("toolStripProfile2.Image");
            this.toolStripProfile2.ImageTransparentColor = Color.Magenta;
            this.toolStripProfile2.Margin = new Padding(3, 2, 0, 0);
            this.toolStripProfile2.Name = "toolStripProfile2";
            this.toolStripProfile2.ShowDropDownArrow = false;
            this.toolStripProfile2.Size = new Size(25, 28);
            this.toolStripProfile2.Text = "Profile2";
            this.toolStripProfile2.Click += new EventHandler(this.toolStripProfile2_Click);
            // 
            // toolStripProfile3
            // 
            this.toolStripProfile3.AutoSize = false;
            this.toolStripProfile3.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripProfile3.Image = (Image)resources.GetObject("toolStripProfile3.Image");
            this.toolStripProfile3.ImageTransparentColor = Color.Magenta;
            this.toolStripProfile3.Margin = new Padding(3, 2, 0, 0);
            this.toolStripProfile3.Name = "toolStripProfile3";
            this.toolStripProfile3.ShowDropDownArrow = false;
            this.toolStripProfile3.Size = new Size(25, 28);
            this.toolStripProfile3.Text = "Profile3";
            this.toolStripProfile3.Click += new EventHandler(this.toolStripProfile3_Click);
            // 
            // toolStripProfile4
            // 
            this.toolStripProfile4.AutoSize = false;
            this.toolStripProfile4.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripProfile4.Image = (Image)resources.GetObject("toolStripProfile4.Image");
            this.toolStripProfile4.ImageTransparentColor = Color.Magenta;
            this.toolStripProfile4.Margin = new Padding(3, 2, 0, 0);
            this.toolStripProfile4.Name = "toolStripProfile4";
            this.toolStripProfile4.ShowDropDownArrow = false;
            this.toolStripProfile4.Size = new Size(25, 28);
            this.toolStripProfile4.Text = "Profile4";
            this.toolStripProfile4.Click += new EventHandler(this.toolStripProfile4_Click);
            // 
            // toolStripRefresh
            // 
            this.toolStripRefresh.AutoSize = false;
            this.toolStripRefresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripRefresh.Image = (Image)resources.GetObject("toolStripRefresh.Image");
            this.toolStripRefresh.ImageTransparentColor = Color.Magenta;
            this.toolStripRefresh.Margin = new Padding(3, 2, 0, 0);
            this.toolStripRefresh.Name = "toolStripRefresh";
            this.toolStripRefresh.ShowDropDownArrow = false;
            this.toolStripRefresh.Size = new Size(25, 28);
            this.toolStripRefresh.Text = "Refresh";
            this.toolStripRefresh.Click += new EventHandler(this.toolStripRefresh_Click);
            // 
            // toolStripIncrease
            // 
            this.toolStripIncrease.AutoSize = false;
            this.toolStripIncrease.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripIncrease.Image = (Image)resources.GetObject("toolStripIncrease.Image");
            this.toolStripIncrease.ImageTransparentColor = Color.Magenta;
            this.toolStripIncrease.Margin = new Padding(3, 2, 0, 0);
            this.toolStripIncrease.Name = "toolStripIncrease";
            this.toolStripIncrease.ShowDropDownArrow = false;
            this.toolStripIncrease.Size = new Size(25, 28);
            this.toolStripIncrease.Text = "Increase";
            this.toolStripIncrease.Click += new EventHandler(this.toolStripIncrease_Click);
            // 
            // toolStripDecrease
            // 
            this.toolStripDecrease.AutoSize = false;
            this.toolStripDecrease.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripDecrease.Image = (Image)resources.GetObject("toolStripDecrease.Image");
            this.toolStripDecrease.ImageTransparentColor = Color.Magenta;
            this.toolStripDecrease.Margin = new Padding(3, 2, 0, 0);
            this.toolStripDecrease.Name = "toolStripDecrease";
            this.toolStripDecrease.ShowDropDownArrow = false;
            this.toolStripDecrease.Size = new Size(25, 28);
            this.toolStripDecrease.Text = "Decrease";
            this.toolStripDecrease.Click += new EventHandler(this.toolStripDecrease_Click);
            // 
            // toolStripBold
            // 
            this.toolStripBold.AutoSize = false;
            this.toolStripBold.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripBold.Image = (Image)resources.GetObject("toolStripBold.Image");
            this.toolStripBold.ImageTransparentColor = Color.Magenta;
            this.toolStripBold.Margin = new Padding(3, 2, 0, 0);
            this.toolStripBold.Name = "toolStripBold";
            this.toolStripBold.ShowDropDownArrow = false;
            this.toolStripBold.Size = new Size(25, 28);
            this.toolStripBold.Text = "Bold";
            this.toolStripBold.Click += new EventHandler(this.toolStripBold_Click);
            // 
            // toolStripChange
            // 
            this.toolStripChange.AutoSize = false;
            this.toolStripChange.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripChange.Image = (Image)resources.GetObject("toolStripChange.Image");
            this.toolStripChange.ImageTransparentColor = Color.Magenta;
            this.toolStripChange.Margin = new Padding(3, 2, 0, 0);
            this.toolStripChange.Name = "toolStripChange";
            this.toolStripChange.ShowDropDownArrow = false;
            this.toolStripChange.Size = new Size(25, 28);
            this.toolStripChange.Text = "Change";
            this.toolStripChange.Click += new EventHandler(this.toolStripChange_Click);
            // 
            // lbInfo
            // 
            this.lbInfo.Margin = new Padding(20, 3, 0, 2);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new Size(47, 25);
            this.lbInfo.Text = "Info";
            // 
            // toolTip1
            // 
            this.toolTip1.Draw += new DrawToolTipEventHandler(this.toolTip1_Draw);
            this.toolTip1.Popup += new PopupEventHandler(this.toolTip1_Popup);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseClick += new MouseEventHandler(this.notifyIcon1_MouseClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.activateCtxMenu,
            this.toolStripSeparator12,
            this.profile1CtxMenu,
            this.profile2CtxMenu,
            this.profile3CtxMenu,
            this.profile4CtxMenu,
            this.defaultCtxMenu,
            this.toolStripSeparator7,
            this.exitCtxMenu});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(156, 226);
            this.contextMenuStrip1.Opening += new CancelEventHandler(this.contextMenuStrip1_Opening);
            this.contextMenuStrip1.Opened += new EventHandler(this.contextMenuStrip1_Opened);
            this.contextMenuStrip1.ItemClicked += new ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // activateCtxMenu
            // 
            this.activateCtxMenu.Name = "activateCtxMenu";
            this.activateCtxMenu.Size = new Size(155, 30);
            this.activateCtxMenu.Text = "Activate";
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new Size(152, 6);
            // 
            // profile1CtxMenu
            // 
            this.profile1CtxMenu.Image = Properties.Resources.number1;
            this.profile1CtxMenu.Name = "profile1CtxMenu";
            this.profile1CtxMenu.Size = new Size(155, 30);
            this.profile1CtxMenu.Text = "Profile1";
            // 
            // profile2CtxMenu
            // 
            this.profile2CtxMenu.Image = Properties.Resources.number2;
            this.profile2CtxMenu.Name = "profile2CtxMenu";
            this.profile2CtxMenu.Size = new Size(155, 30);
            this.profile2CtxMenu.Text = "Profile2";
            // 
            // profile3CtxMenu
            // 
            this.profile3CtxMenu.Image = Properties.Resources.number3;
            this.profile3CtxMenu.Name = "profile3CtxMenu";
            this.profile3CtxMenu.Size = new Size(155, 30);
            this.profile3CtxMenu.Text = "Profile3";
            // 
            // profile4CtxMenu
            // 
            this.profile4CtxMenu.Image = Properties.Resources.number4;
            this.profile4CtxMenu.Name = "profile4CtxMenu";
            this.profile4CtxMenu.Size = new Size(155, 30);
            this.profile4CtxMenu.Text = "Profile4";
            // 
            // defaultCtxMenu
            // 
            this.defaultCtxMenu.Image = Properties.Resources.number5;
            this.defaultCtxMenu.Name = "defaultCtxMenu";
            this.defaultCtxMenu.Size = new Size(155, 30);
            this.defaultCtxMenu.Text = "Default";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new Size(152, 6);
            // 
            // exitCtxMenu
            // 
            this.exitCtxMenu.Image = Properties.Resources.exit;
            this.exitCtxMenu.Name = "exitCtxMenu";
            this.exitCtxMenu.Size = new Size(155, 30);
            this.exitCtxMenu.Text = "Exit";
            // 
            // fontLayoutPanel
            // 
            this.fontLayoutPanel.ColumnCount = 1;
            this.fontLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.fontLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.fontLayoutPanel.Dock = DockStyle.Fill;
            this.fontLayoutPanel.Location = new Point(0, 33);
            this.fontLayoutPanel.Name = "fontLayoutPanel";
            this.fontLayoutPanel.RowCount = 1;
            this.fontLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.fontLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.fontLayoutPanel.Size = new Size(624, 186);
            this.fontLayoutPanel.TabIndex = 5;
            // 
            // ctxEditMenuStrip
            // 
            this.ctxEditMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.copyMenu,
            this.pasteMenu,
            this.itemNameMenu});
            this.ctxEditMenuStrip.Name = "ctxEditMenuStrip";
            this.ctxEditMenuStrip.Size = new Size(179, 94);
            this.ctxEditMenuStrip.Opening += new CancelEventHandler(this.ctxEditMenuStrip_Opening);
            this.ctxEditMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(this.ctxEditMenuStrip_ItemClicked);
            // 
            // copyMenu
            // 
            this.copyMenu.Name = "copyMenu";
            this.copyMenu.Size = new Size(178, 30);
            this.copyMenu.Text = "Copy";
            // 
            // pasteMenu
            // 
            this.pasteMenu.Name = "pasteMenu";
            this.pasteMenu.Size = new Size(178, 30);
            this.pasteMenu.Text = "Paste";
            // 
            // itemNameMenu
            // 
            this.itemNameMenu.DropDownItems.AddRange(new ToolStripItem[] {
            this.registryMenu,
            this.windowsMenu,
            this.wintoolsMenu,
            this.windowsRegistryMenu,
            this.wintoolsRegistryMenu});
            this.itemNameMenu.Name = "itemNameMenu";
            this.itemNameMenu.Size = new Size(178, 30);
            this.itemNameMenu.Text = "Item Name";
            this.itemNameMenu.DropDownOpening += new EventHandler(this.itemNameMenu_DropDownOpening);
            this.itemNameMenu.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.itemNameMenu_DropDownItemClicked);
            // 
            // registryMenu
            // 
            this.registryMenu.Name = "registryMenu";
            this.registryMenu.Size = new Size(252, 30);
            this.registryMenu.Text = "Registry";
            // 
            // windowsMenu
            // 
            this.windowsMenu.Name = "windowsMenu";
            this.windowsMenu.Size = new Size(252, 30);
            this.windowsMenu.Text = "Windows";
            // 
            // wintoolsMenu
            // 
            this.wintoolsMenu.Name = "wintoolsMenu";
            this.wintoolsMenu.Size = new Size(252, 30);
            this.wintoolsMenu.Text = "WinTools";
            // 
            // windowsRegistryMenu
            // 
            this.windowsRegistryMenu.Name = "windowsRegistryMenu";
            this.windowsRegistryMenu.Size = new Size(252, 30);
            this.windowsRegistryMenu.Text = "Windows [Registry]";
            // 
            // wintoolsRegistryMenu
            // 
            this.wintoolsRegistryMenu.Name = "wintoolsRegistryMenu";
            this.wintoolsRegistryMenu.Size = new Size(252, 30);
            this.wintoolsRegistryMenu.Text = "WinTools [Registry]";
            // 
            // ctxEditAllMenuStrip
            // 
            this.ctxEditAllMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.allPasteMenu,
            this.allIncreaseMenu,
            this.allDecreaseMenu,
            this.allBoldNormalMenu});
            this.ctxEditAllMenuStrip.Name = "ctxEditAllMenuStrip";
            this.ctxEditAllMenuStrip.Size = new Size(245, 124);
            this.ctxEditAllMenuStrip.Opening += new CancelEventHandler(this.ctxEditAllMenuStrip_Opening);
            this.ctxEditAllMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(this.ctxEditAllMenuStrip_ItemClicked);
            // 
            // allPasteMenu
            // 
            this.allPasteMenu.Name = "allPasteMenu";
            this.allPasteMenu.Size = new Size(244, 30);
            this.allPasteMenu.Text = "All - Paste";
            // 
            // allIncreaseMenu
            // 
            this.allIncreaseMenu.Name = "allIncreaseMenu";
            this.allIncreaseMenu.Size = new Size(244, 30);
            this.allIncreaseMenu.Text = "All - Increase";
            // 
            // allDecreaseMenu
            // 
            this.allDecreaseMenu.Name = "allDecreaseMenu";
            this.allDecreaseMenu.Size = new Size(244, 30);
            this.allDecreaseMenu.Text = "All - Decrease";
            // 
            // allBoldNormalMenu
            // 
            this.allBoldNormalMenu.Name = "allBoldNormalMenu";
            this.allBoldNormalMenu.Size = new Size(244, 30);
            this.allBoldNormalMenu.Text = "All - Bold / Normal";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(624, 249);
            this.Controls.Add(this.fontLayoutPanel);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Opacity = 0D;
            this.ShowInTaskbar = false;
            this.Text = "Form1";
            this.Load += new EventHandler(this.Form1_Load);
            this.Shown += new EventHandler(this.Form1_Shown);
            this.ResizeEnd += new EventHandler(this.Form1_ResizeEnd);
            this.Resize += new EventHandler(this.Form1_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ctxEditMenuStrip.ResumeLayout(false);
            this.ctxEditAllMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Row label modes, stored as savedSettings.itemNameInt and switched on in
        /// refreshFontNames. The item-name menu entries carry these values as tags, so the values
        /// must stay stable for saved settings.
        /// </summary>
        private enum ItemNameEnum
        {
            Registry = 0,
            Windows = 1,
            Wintools = 2,
            WindowsRegistry = 3,
            WintoolsRegistry = 4,
        }

        /// <summary>
        /// Per-row state: the row's controls, and the font being edited in two forms kept in step
        /// (Logfont is what gets applied, Font is what is shown and stored). It also holds the
        /// baseline size and bold state that showAllData compares against.
        /// </summary>
        private struct PanelStruct
        {
            public PictureBox PictureBox;
            public Label Label;
            public Label SizeLabel;
            public TrackBar TrackBar;
            public CheckBox CheckBox;
            public LOGFONT Logfont;
            public Font Font;
            public int originalFontSize;
            public bool originalFontBold;
        }

        /// <summary>
        /// 0 uses the function keys, 1 the number row and 2 the numeric pad. addHotkey and
        /// hotkeyCodesOut compare the saved hotkeyKey with these values.
        /// </summary>
        private enum hotkeyKeyEnum
        {
            F1F6 = 0,
            Normal16 = 1,
            Num16 = 2,
        }

        /// <summary>
        /// The values index modifierNames in hotkeyCodesOut and are compared with hotkeyMod in
        /// addHotkey.
        /// </summary>
        private enum hotkeyModEnum
        {
            AltControl = 0,
            ShiftAlt = 1,
            ShiftControl = 2,
            AltControlShift = 3,
        }

        /// <summary>
        /// The member count sets keyNumber, and each value is the offset from firstKeyId. A new
        /// member needs a key in each code array and a case in WndProc.
        /// </summary>
        private enum hotkeyProfileEnum
        {
            Profile1 = 0,
            Profile2 = 1,
            Profile3 = 2,
            Profile4 = 3,
            ProfileDefault = 4,
        }
    }
}
