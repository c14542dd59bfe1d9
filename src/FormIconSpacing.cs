/*
 * Edits the scrollbar width and height from NONCLIENTMETRICS and the horizontal and vertical icon
 * spacing from ICONMETRICS. ClassFontChange reads them when the form opens and sets them when OK
 * is pressed. Each structure is read fresh just before it is written, so only the two edited
 * fields of each change. The boxes limit input to 8 to 100 for the scrollbars and 32 to 182 for
 * the spacing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace changesize
{
    /// <summary>
    /// Shows the system's scrollbar width and height and icon spacing; OK sets them.
    /// </summary>
    public class FormIconSpacing : Form
    {
        private TableLayoutPanel sizePanel;
        private Label lbScrollWidth;
        private Label lbScrollHeight;
        private Label lbHorzSpacing;
        private Label lbVertSpacing;
        private NumericUpDown nudScrollWidth;
        private NumericUpDown nudScrollHeight;
        private NumericUpDown nudHorzSpacing;
        private NumericUpDown nudVertSpacing;
        private FlowLayoutPanel buttonPanel;
        private Button btnOk;
        private Button btnCancel;

        public FormIconSpacing()
        {
            this.InitializeComponent();
            Icon = Properties.Resources.iconmulti;
            Theme.setFontSize(this);
            Theme.setForm(this);
            LangClass.currentLanguageOut(this);
            // These are the live system values, so the boxes start at what Windows uses now.
            NONCLIENTMETRICS nonClientMetrics = ClassFontChange.getNONCLIENTMETRICS();
            ICONMETRICS iconMetrics = ClassFontChange.getICONMETRICS();
            setValue(nudScrollWidth, nonClientMetrics.iScrollWidth);
            setValue(nudScrollHeight, nonClientMetrics.iScrollHeight);
            setValue(nudHorzSpacing, iconMetrics.iHorzSpacing);
            setValue(nudVertSpacing, iconMetrics.iVertSpacing);
        }

        /// <summary>
        /// A system value outside the range of the box is shown at the nearest limit.
        /// </summary>
        private void setValue(NumericUpDown numericUpDown, int value)
        {
            // The int is converted to decimal for the comparison. A width of 120 against a maximum
            // of 100 shows as 100, and 3 against a minimum of 8 shows as 8.
            numericUpDown.Value = Math.Max(numericUpDown.Minimum, Math.Min(numericUpDown.Maximum, value));
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Reading again here keeps every other field, such as the fonts, at its current
                // system value.
                NONCLIENTMETRICS nonClientMetrics = ClassFontChange.getNONCLIENTMETRICS();
                nonClientMetrics.iScrollWidth = (int)nudScrollWidth.Value;
                nonClientMetrics.iScrollHeight = (int)nudScrollHeight.Value;
                // The scrollbars are set before the icon spacing is read. If this call throws, the
                // icon spacing is left as it was.
                ClassFontChange.setNONCLIENTMETRICS(nonClientMetrics);
                ICONMETRICS iconMetrics = ClassFontChange.getICONMETRICS();
                iconMetrics.iHorzSpacing = (int)nudHorzSpacing.Value;
                iconMetrics.iVertSpacing = (int)nudVertSpacing.Value;
                ClassFontChange.setICONMETRICS(iconMetrics);
                // The dialog closes only after both sets succeed. An error is shown instead, and
                // the form stays open.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// The limits are set in the initializer. Value is not given, so it starts at the default
        /// clamped into the range until setValue runs.
        /// </summary>
        private NumericUpDown newNumericUpDown(string name, int minimum, int maximum)
        {
            return new NumericUpDown
            {
                Name = name,
                Minimum = minimum,
                Maximum = maximum,
                Width = 80
            };
        }

        private void InitializeComponent()
        {
            this.sizePanel = new TableLayoutPanel();
            this.lbScrollWidth = new Label();
            this.lbScrollHeight = new Label();
            this.lbHorzSpacing = new Label();
            this.lbVertSpacing = new Label();
            this.nudScrollWidth = newNumericUpDown("nudScrollWidth", 8, 100);
            this.nudScrollHeight = newNumericUpDown("nudScrollHeight", 8, 100);
            this.nudHorzSpacing = newNumericUpDown("nudHorzSpacing", 32, 182);
            this.nudVertSpacing = newNumericUpDown("nudVertSpacing", 32, 182);
            this.buttonPanel = new FlowLayoutPanel();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.sizePanel.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // sizePanel
            // 
            this.sizePanel.ColumnCount = 2;
            this.sizePanel.Controls.Add(this.lbScrollWidth, 0, 0);
            this.sizePanel.Controls.Add(this.nudScrollWidth, 1, 0);
            this.sizePanel.Controls.Add(this.lbScrollHeight, 0, 1);
            this.sizePanel.Controls.Add(this.nudScrollHeight, 1, 1);
            this.sizePanel.Controls.Add(this.lbHorzSpacing, 0, 2);
            this.sizePanel.Controls.Add(this.nudHorzSpacing, 1, 2);
            this.sizePanel.Controls.Add(this.lbVertSpacing, 0, 3);
            this.sizePanel.Controls.Add(this.nudVertSpacing, 1, 3);
            this.sizePanel.Dock = DockStyle.Fill;
            this.sizePanel.Name = "sizePanel";
            this.sizePanel.Padding = new Padding(8);
            this.sizePanel.RowCount = 4;
            this.sizePanel.TabIndex = 0;
            // 
            // lbScrollWidth
            // 
            this.lbScrollWidth.AutoSize = true;
            this.lbScrollWidth.Name = "lbScrollWidth";
            this.lbScrollWidth.Text = "Scrollbar width";
            // 
            // lbScrollHeight
            // 
            this.lbScrollHeight.AutoSize = true;
            this.lbScrollHeight.Name = "lbScrollHeight";
            this.lbScrollHeight.Text = "Scrollbar height";
            // 
            // lbHorzSpacing
            // 
            this.lbHorzSpacing.AutoSize = true;
            this.lbHorzSpacing.Name = "lbHorzSpacing";
            this.lbHorzSpacing.Text = "Icon spacing (horizontal)";
            // 
            // lbVertSpacing
            // 
            this.lbVertSpacing.AutoSize = true;
            this.lbVertSpacing.Name = "lbVertSpacing";
            this.lbVertSpacing.Text = "Icon spacing (vertical)";
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.btnCancel);
            this.buttonPanel.Controls.Add(this.btnOk);
            this.buttonPanel.Dock = DockStyle.Bottom;
            this.buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new Size(340, 36);
            this.buttonPanel.TabIndex = 1;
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
            // FormIconSpacing
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(340, 200);
            this.Controls.Add(this.sizePanel);
            this.Controls.Add(this.buttonPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormIconSpacing";
            this.ShowInTaskbar = false;
            this.Text = "Scrollbar Size";
            this.sizePanel.ResumeLayout(false);
            this.sizePanel.PerformLayout();
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
