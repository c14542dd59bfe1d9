/*
 * Builds a grid with one row per key of the English dictionary, holding the key, its English text
 * and its custom text. A custom text is taken from the custom language file when present and from
 * the English text otherwise. On OK, every row's third column is written back as the whole custom
 * file, and the language look-up is reset so that the new texts are used.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace changesize
{
    /// <summary>
    /// Edits the custom language: every key with its English text and its custom text. OK saves
    /// the custom file.
    /// </summary>
    public class FormTranslate : Form
    {
        private DataGridView dgvTexts;
        private DataGridViewTextBoxColumn keyColumn;
        private DataGridViewTextBoxColumn englishColumn;
        private DataGridViewTextBoxColumn customColumn;
        private FlowLayoutPanel buttonPanel;
        private Button btnOk;
        private Button btnCancel;

        public FormTranslate()
        {
            this.InitializeComponent();
            Icon = Properties.Resources.iconmulti;
            Theme.setFontSize(this);
            Theme.setForm(this);
            LangClass.currentLanguageOut(this);
            keyColumn.HeaderText = LangClass.getTextFromDict("Key");
            englishColumn.HeaderText = LangClass.getTextFromDict("English");
            customColumn.HeaderText = LangClass.getTextFromDict("CustomLanguage");

            // The rows follow only the English keys, so a key found only in the custom file gets
            // no row and is not written back.
            Dictionary<string, string> customTexts = LangClass.readLanguage(LangClass.customLanguage);
            foreach (KeyValuePair<string, string> item in LangClass.getEnglishDict())
            {
                string customText;
                if (!customTexts.TryGetValue(item.Key, out customText))
                {
                    // An untranslated key starts with the English text, so it is saved as English
                    // unless it is edited.
                    customText = item.Value;
                }
                dgvTexts.Rows.Add(item.Key, item.Value, customText);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // EndEdit commits the cell still being edited. Without it, the last change could
                // be missing from the values read below.
                dgvTexts.EndEdit();
                Dictionary<string, string> customTexts = new Dictionary<string, string>();
                foreach (DataGridViewRow row in dgvTexts.Rows)
                {
                    // Convert.ToString turns a cleared cell, which holds null, into an empty
                    // string. The indexer keeps the last value for a repeated key.
                    customTexts[(string)row.Cells[0].Value] = Convert.ToString(row.Cells[2].Value);
                }
                // The file is written before the reset, so the next look-up finds the new texts.
                LangClass.writeCustomFile(customTexts);
                // The next look-up reads the edited file when the custom language is chosen.
                LangClass.languageChangedInit();
                // An exception in the write skips this line, so the error is shown and the edits
                // stay in the grid.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void InitializeComponent()
        {
            this.dgvTexts = new DataGridView();
            this.keyColumn = new DataGridViewTextBoxColumn();
            this.englishColumn = new DataGridViewTextBoxColumn();
            this.customColumn = new DataGridViewTextBoxColumn();
            this.buttonPanel = new FlowLayoutPanel();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTexts)).BeginInit();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvTexts
            // 
            this.dgvTexts.AllowUserToAddRows = false;
            this.dgvTexts.AllowUserToDeleteRows = false;
            this.dgvTexts.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTexts.Columns.AddRange(new DataGridViewColumn[] {
            this.keyColumn,
            this.englishColumn,
            this.customColumn});
            this.dgvTexts.Dock = DockStyle.Fill;
            this.dgvTexts.Name = "dgvTexts";
            this.dgvTexts.RowHeadersVisible = false;
            this.dgvTexts.TabIndex = 0;
            // 
            // keyColumn
            // 
            this.keyColumn.Name = "keyColumn";
            this.keyColumn.ReadOnly = true;
            // 
            // englishColumn
            // 
            this.englishColumn.Name = "englishColumn";
            this.englishColumn.ReadOnly = true;
            // 
            // customColumn
            // 
            this.customColumn.Name = "customColumn";
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.btnCancel);
            this.buttonPanel.Controls.Add(this.btnOk);
            this.buttonPanel.Dock = DockStyle.Bottom;
            this.buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new Size(640, 36);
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
            // FormTranslate
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(640, 480);
            this.Controls.Add(this.dgvTexts);
            this.Controls.Add(this.buttonPanel);
            this.Name = "FormTranslate";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Translate";
            ((System.ComponentModel.ISupportInitialize)(this.dgvTexts)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
