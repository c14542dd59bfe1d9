using System.Drawing;
using System.Windows.Forms;

namespace changesize
{
    /// <summary>
    /// The program's own font and its light and dark colours, chosen by savedSettings.darkTheme.
    /// </summary>
    public static class Theme
    {
        private static Properties.Settings savedSettings = Properties.Settings.Default;

        /// <summary>
        /// The program's windows keep this font, whatever system fonts the user applies.
        /// </summary>
        private static readonly Font uiFont = new Font(FontFamily.GenericSansSerif, 9f);

        private static readonly Color darkBackColor = Color.FromArgb(32, 32, 32);

        private static readonly Color darkForeColor = Color.FromArgb(230, 230, 230);

        private static Color backColor
        {
            get { return savedSettings.darkTheme ? darkBackColor : SystemColors.Control; }
        }

        private static Color foreColor
        {
            get { return savedSettings.darkTheme ? darkForeColor : SystemColors.ControlText; }
        }

        public static void setFontSize(Control control)
        {
            control.Font = uiFont;
        }

        public static Font getFont(ToolStrip toolStrip)
        {
            return uiFont;
        }

        public static void setForm(Form form)
        {
            setAllControls(form);
        }

        /// <summary>
        /// Colours the strip and every item of it and of its drop-downs.
        /// </summary>
        public static void setMenuTheme(ToolStrip toolStrip)
        {
            toolStrip.BackColor = backColor;
            toolStrip.ForeColor = foreColor;
            foreach (ToolStripItem item in toolStrip.Items)
            {
                item.BackColor = backColor;
                item.ForeColor = foreColor;
                if (item is ToolStripDropDownItem && ((ToolStripDropDownItem)item).HasDropDownItems)
                {
                    setMenuTheme(((ToolStripDropDownItem)item).DropDown);
                }
            }
        }

        /// <summary>
        /// Colours the control and all the controls inside it.
        /// </summary>
        public static void setAllControls(Control control)
        {
            control.BackColor = backColor;
            control.ForeColor = foreColor;
            foreach (Control child in control.Controls)
            {
                setAllControls(child);
            }
        }
    }
}
