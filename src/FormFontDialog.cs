/*
 * A font picker. It lists the installed families that have a regular style, sorted, and previews
 * the chosen one in a sample line. A chosen family is built at the size and style of the font it
 * was given. OK is refused while no family is selected; otherwise the new Font goes to Tag and the
 * dialog closes with OK.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace changesize
{
    /// <summary>
    /// Picks an installed font family, with a preview. OK puts the chosen Font in Tag.
    /// </summary>
    public class FormFontDialog : Form
    {
        private Label lbFamily;
        private ListBox lbFamilies;
        private Label lbPreview;
        private FlowLayoutPanel buttonPanel;
        private Button btnOk;
        private Button btnCancel;

        private const string previewText = "AaBbCcXxYyZz 0123456789";

        /// <summary>
        /// The chosen family keeps the size and style of this font.
        /// </summary>
        private Font baseFont;

        public FormFontDialog(Font font)
        {
            this.InitializeComponent();
            baseFont = font;
            Icon = Properties.Resources.iconmulti;
            Theme.setFontSize(this);
            Theme.setForm(this);
            LangClass.currentLanguageOut(this);
            lbPreview.Text = previewText;
            using (InstalledFontCollection installedFonts = new InstalledFontCollection())
            {
                foreach (FontFamily fontFamily in installedFonts.Families)
                {
                    // A family without a regular style is left out of the list.
                    if (fontFamily.IsStyleAvailable(FontStyle.Regular))
                    {
                        lbFamilies.Items.Add(fontFamily.Name);
                    }
                }
            }
            // Selecting the current family fires SelectedIndexChanged, so the preview opens in it.
            // If that name is not in the list, nothing is selected.
            lbFamilies.SelectedItem = font.Name;
        }

        private Font selectedFont()
        {
            // SizeInPoints keeps the point size even when the base font was made in another unit.
            return new Font((string)lbFamilies.SelectedItem, baseFont.SizeInPoints, baseFont.Style);
        }

        private void lbFamilies_SelectedIndexChanged(object sender, EventArgs e)
        {
            // If a family cannot be built in the base style, the catch keeps the previous preview
            // font.
            try
            {
                lbPreview.Font = selectedFont();
            }
            catch
            {
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (lbFamilies.SelectedItem == null)
            {
                // With nothing selected, the dialog stays open.
                return;
            }
            Tag = selectedFont();
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lbFamily = new Label();
            this.lbFamilies = new ListBox();
            this.lbPreview = new Label();
            this.buttonPanel = new FlowLayoutPanel();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbFamily
            // 
            this.lbFamily.Dock = DockStyle.Top;
            this.lbFamily.Name = "lbFamily";
            this.lbFamily.Padding = new Padding(4);
            this.lbFamily.Size = new Size(400, 24);
            this.lbFamily.TabIndex = 0;
            this.lbFamily.Text = "Font family:";
            // 
            // lbFamilies
            // 
            this.lbFamilies.Dock = DockStyle.Fill;
            this.lbFamilies.Name = "lbFamilies";
            this.lbFamilies.Sorted = true;
            this.lbFamilies.TabIndex = 1;
            this.lbFamilies.SelectedIndexChanged += new EventHandler(this.lbFamilies_SelectedIndexChanged);
            // 
            // lbPreview
            // 
            this.lbPreview.BorderStyle = BorderStyle.FixedSingle;
            this.lbPreview.Dock = DockStyle.Bottom;
            this.lbPreview.Name = "lbPreview";
            this.lbPreview.Size = new Size(400, 60);
            this.lbPreview.TabIndex = 2;
            this.lbPreview.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.btnCancel);
            this.buttonPanel.Controls.Add(this.btnOk);
            this.buttonPanel.Dock = DockStyle.Bottom;
            this.buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new Size(400, 36);
            this.buttonPanel.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(90, 26);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOk
            // 
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(90, 26);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // FormFontDialog
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(400, 420);
            this.Controls.Add(this.lbFamilies);
            this.Controls.Add(this.lbFamily);
            this.Controls.Add(this.lbPreview);
            this.Controls.Add(this.buttonPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFontDialog";
            this.ShowInTaskbar = false;
            this.Text = "Change Default Font";
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
