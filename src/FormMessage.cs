/*
 * The program's own message dialog. The constructor switches between the OK button and the Yes and
 * No pair, shows the detail box only when there is detail text, and chooses which buttons answer
 * Enter and Esc. ExceptionTextOut uses it with no owner to report a caught exception, with the
 * full exception text as the detail.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace changesize
{
    /// <summary>
    /// The program's message box: a text, an optional detail, and OK, or Yes and No for a
    /// question.
    /// </summary>
    public class FormMessage : Form
    {
        private Label lbText;
        private TextBox tbDetail;
        private FlowLayoutPanel buttonPanel;
        private Button btnOk;
        private Button btnYes;
        private Button btnNo;

        public FormMessage(string text, string detail, bool question, IWin32Window owner)
        {
            this.InitializeComponent();
            Text = Application.ProductName;
            lbText.Text = text;
            tbDetail.Text = detail;
            // A null or empty detail hides the box, and lbText keeps the upper part of the form.
            tbDetail.Visible = !string.IsNullOrEmpty(detail);
            btnOk.Visible = !question;
            btnYes.Visible = question;
            btnNo.Visible = question;
            // In a question, Enter answers Yes and Esc answers No. Otherwise both answer OK.
            AcceptButton = question ? btnYes : btnOk;
            CancelButton = question ? btnNo : btnOk;
            // Without an owner the message must not hide behind other windows.
            if (owner == null)
            {
                // This comes after InitializeComponent, so it replaces the CenterParent set there.
                StartPosition = FormStartPosition.CenterScreen;
                TopMost = true;
            }
            Theme.setFontSize(this);
            Theme.setForm(this);
            LangClass.currentLanguageOut(this);
        }

        /// <summary>
        /// Shows an error of a menu's work instead of ending the program.
        /// </summary>
        public static void ExceptionTextOut(Exception ex)
        {
            // The message is the heading, and ToString adds the type and stack trace to the detail
            // box.
            new FormMessage(ex.Message, ex.ToString(), false, null).ShowDialog();
        }

        private void InitializeComponent()
        {
            this.lbText = new Label();
            this.tbDetail = new TextBox();
            this.buttonPanel = new FlowLayoutPanel();
            this.btnOk = new Button();
            this.btnYes = new Button();
            this.btnNo = new Button();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbText
            // 
            this.lbText.Dock = DockStyle.Top;
            this.lbText.Name = "lbText";
            this.lbText.Padding = new Padding(10);
            this.lbText.Size = new Size(420, 60);
            this.lbText.TabIndex = 0;
            // 
            // tbDetail
            // 
            this.tbDetail.Dock = DockStyle.Fill;
            this.tbDetail.Multiline = true;
            this.tbDetail.Name = "tbDetail";
            this.tbDetail.ReadOnly = true;
            this.tbDetail.ScrollBars = ScrollBars.Vertical;
            this.tbDetail.TabIndex = 1;
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.btnOk);
            this.buttonPanel.Controls.Add(this.btnNo);
            this.buttonPanel.Controls.Add(this.btnYes);
            this.buttonPanel.Dock = DockStyle.Bottom;
            this.buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new Size(420, 36);
            this.buttonPanel.TabIndex = 2;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(90, 26);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            // 
            // btnNo
            // 
            this.btnNo.DialogResult = DialogResult.No;
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new Size(90, 26);
            this.btnNo.TabIndex = 1;
            this.btnNo.Text = "No";
            // 
            // btnYes
            // 
            this.btnYes.DialogResult = DialogResult.Yes;
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new Size(90, 26);
            this.btnYes.TabIndex = 2;
            this.btnYes.Text = "Yes";
            // 
            // FormMessage
            // 
            this.ClientSize = new Size(420, 200);
            this.Controls.Add(this.tbDetail);
            this.Controls.Add(this.buttonPanel);
            this.Controls.Add(this.lbText);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMessage";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
