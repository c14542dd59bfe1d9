/*
 * The About dialog, with two tabs. It shows the program's name and version and the licence state
 * taken from ClassKey, and it lets a key be typed in for LicenceCheck. The caller picks the
 * starting tab through AboutEnum. After a key is accepted, the licence line is read again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace changesize
{
    /// <summary>
    /// The program's name, version and licence state, and the page that takes a licence key.
    /// </summary>
    public class FormAbout : Form
    {
        private TabControl tabControl1;
        private TabPage tabAbout;
        private TabPage tabActivation;
        private Label lbName;
        private Label lbLicence;
        private Label lbKey;
        private TextBox tbKey;
        private Button btnActivate;
        private Button btnOk;

        public FormAbout(AboutEnum startMode)
        {
            this.InitializeComponent();
            Text = Application.ProductName;
            Icon = Properties.Resources.iconmulti;
            // The version word comes from the language dictionary, so it follows the chosen
            // language.
            lbName.Text = Application.ProductName + Form1.space + LangClass.getTextFromDict("Version") + Form1.space +
                          Application.ProductVersion;
            Theme.setFontSize(this);
            Theme.setForm(this);
            LangClass.currentLanguageOut(this);
            // This runs before the tab is selected, so the licence line is already filled
            // whichever tab opens first.
            showLicence();
            if (startMode == AboutEnum.Activation)
            {
                tabControl1.SelectedTab = tabActivation;
            }
        }

        private void showLicence()
        {
            // checkActivated must run first so that activated and keyStruct are current when they
            // are read below.
            ClassKey.checkActivated();
            if (ClassKey.activated)
            {
                lbLicence.Text = LangClass.getTextFromDict("TrialDaysLeft") + ": " + ClassKey.keyStruct.remainingDays;
            }
            else
            {
                lbLicence.Text = LangClass.getTextFromDict("TrialEnded");
            }
        }

        /// <summary>
        /// The key goes to the licence check; a refused key leaves the licence state as it was.
        /// </summary>
        private void btnActivate_Click(object sender, EventArgs e)
        {
            try
            {
                // Trim drops spaces that come with a pasted key.
                if (!LicenceCheck.checkKey(tbKey.Text.Trim()))
                {
                    new FormMessage(LangClass.getTextFromDict("KeyRefused"), "", false, this).ShowDialog(this);
                    return;
                }
                // The label is refreshed only after the key is accepted.
                showLicence();
            }
            catch (Exception ex)
            {
                // A failing check shows the error, and the dialog stays open.
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void InitializeComponent()
        {
            this.tabControl1 = new TabControl();
            this.tabAbout = new TabPage();
            this.tabActivation = new TabPage();
            this.lbName = new Label();
            this.lbLicence = new Label();
            this.lbKey = new Label();
            this.tbKey = new TextBox();
            this.btnActivate = new Button();
            this.btnOk = new Button();
            this.tabControl1.SuspendLayout();
            this.tabAbout.SuspendLayout();
            this.tabActivation.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabAbout);
            this.tabControl1.Controls.Add(this.tabActivation);
            this.tabControl1.Location = new Point(8, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(384, 150);
            this.tabControl1.TabIndex = 0;
            // 
            // tabAbout
            // 
            this.tabAbout.Controls.Add(this.lbName);
            this.tabAbout.Controls.Add(this.lbLicence);
            this.tabAbout.Name = "tabAbout";
            this.tabAbout.Padding = new Padding(3);
            this.tabAbout.TabIndex = 0;
            this.tabAbout.Text = "About";
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Location = new Point(12, 16);
            this.lbName.Name = "lbName";
            this.lbName.TabIndex = 0;
            // 
            // lbLicence
            // 
            this.lbLicence.AutoSize = true;
            this.lbLicence.Location = new Point(12, 48);
            this.lbLicence.Name = "lbLicence";
            this.lbLicence.TabIndex = 1;
            // 
            // tabActivation
            // 
            this.tabActivation.Controls.Add(this.lbKey);
            this.tabActivation.Controls.Add(this.tbKey);
            this.tabActivation.Controls.Add(this.btnActivate);
            this.tabActivation.Name = "tabActivation";
            this.tabActivation.Padding = new Padding(3);
            this.tabActivation.TabIndex = 1;
            this.tabActivation.Text = "Activation";
            // 
            // lbKey
            // 
            this.lbKey.AutoSize = true;
            this.lbKey.Location = new Point(12, 16);
            this.lbKey.Name = "lbKey";
            this.lbKey.TabIndex = 0;
            this.lbKey.Text = "Key:";
            // 
            // tbKey
            // 
            this.tbKey.Location = new Point(12, 40);
            this.tbKey.Name = "tbKey";
            this.tbKey.Size = new Size(350, 20);
            this.tbKey.TabIndex = 1;
            // 
            // btnActivate
            // 
            this.btnActivate.Location = new Point(252, 72);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new Size(110, 26);
            this.btnActivate.TabIndex = 2;
            this.btnActivate.Text = "Activate";
            this.btnActivate.Click += new EventHandler(this.btnActivate_Click);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(302, 166);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(90, 26);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            // 
            // FormAbout
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnOk;
            this.ClientSize = new Size(400, 200);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAbout";
            this.ShowInTaskbar = false;
            this.tabControl1.ResumeLayout(false);
            this.tabAbout.ResumeLayout(false);
            this.tabAbout.PerformLayout();
            this.tabActivation.ResumeLayout(false);
            this.tabActivation.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
