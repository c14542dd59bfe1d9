/*
 * Shows the fixed licence text in a read-only box with Accept and Decline buttons. Only Accept
 * writes the accept flag to the saved settings and closes with OK. Decline, Esc or closing the
 * window end the dialog as Cancel with nothing stored. The form sets its size, theme and language
 * in the constructor, after InitializeComponent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace changesize
{
    /// <summary>
    /// The licence agreement shown at the first start. Accept stores the acceptance; anything
    /// else leaves it unset, and Form1 then ends the program.
    /// </summary>
    public class FormAccept : Form
    {
        /// <summary>
        /// This is the application-wide settings instance, so the flag set here is what the rest of
        /// the program reads.
        /// </summary>
        private static Properties.Settings savedSettings = Properties.Settings.Default;

        private TextBox tbLicence;
        private FlowLayoutPanel buttonPanel;
        private Button btnAccept;
        private Button btnDecline;

        private const string licenceText =
            "changesize - licence agreement\r\n\r\n" +
            "1. changesize changes the system fonts and sizes of the current Windows user. At its first start it " +
            "keeps a backup of them, which Load > Default and Restore Fonts on Exit put back.\r\n\r\n" +
            "2. You may use changesize free of charge for a trial of 30 days from its first start. After the trial " +
            "the fonts can no longer be applied until the program is activated with a licence key.\r\n\r\n" +
            "3. You may not sell, rent, change, decompile or pass on the program, or remove or get round its " +
            "licence check.\r\n\r\n" +
            "4. The program is provided \"as is\", without any warranty. The author is not liable for any damage " +
            "or loss that its use causes, including the loss of data and settings.\r\n\r\n" +
            "By clicking Accept you agree to these terms. If you do not agree, click Decline: the program ends.";

        public FormAccept()
        {
            this.InitializeComponent();
            Text = Application.ProductName;
            tbLicence.Text = licenceText;
            // This clears the selection so the text is not shown fully highlighted when the form
            // opens.
            tbLicence.Select(0, 0);
            Theme.setFontSize(this);
            Theme.setForm(this);
            LangClass.currentLanguageOut(this);
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            savedSettings.accept = true;
            // Save keeps the flag across runs, so the agreement is not shown at the next start.
            savedSettings.Save();
            // Setting DialogResult closes the modal dialog, because btnAccept has no DialogResult
            // of its own.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// btnDecline is both the Cancel button and the CancelButton, so Esc has the same effect as
        /// Decline.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbLicence = new TextBox();
            this.buttonPanel = new FlowLayoutPanel();
            this.btnAccept = new Button();
            this.btnDecline = new Button();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbLicence
            // 
            this.tbLicence.Dock = DockStyle.Fill;
            this.tbLicence.Multiline = true;
            this.tbLicence.Name = "tbLicence";
            this.tbLicence.ReadOnly = true;
            this.tbLicence.ScrollBars = ScrollBars.Vertical;
            this.tbLicence.TabIndex = 0;
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.btnDecline);
            this.buttonPanel.Controls.Add(this.btnAccept);
            this.buttonPanel.Dock = DockStyle.Bottom;
            this.buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new Size(500, 36);
            this.buttonPanel.TabIndex = 1;
            // 
            // btnDecline
            // 
            this.btnDecline.DialogResult = DialogResult.Cancel;
            this.btnDecline.Name = "btnDecline";
            this.btnDecline.Size = new Size(90, 26);
            this.btnDecline.TabIndex = 1;
            this.btnDecline.Text = "Decline";
            // 
            // btnAccept
            // 
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new Size(90, 26);
            this.btnAccept.TabIndex = 0;
            this.btnAccept.Text = "Accept";
            this.btnAccept.Click += new EventHandler(this.btnAccept_Click);
            // 
            // FormAccept
            // 
            this.CancelButton = this.btnDecline;
            this.ClientSize = new Size(500, 340);
            this.Controls.Add(this.tbLicence);
            this.Controls.Add(this.buttonPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAccept";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
