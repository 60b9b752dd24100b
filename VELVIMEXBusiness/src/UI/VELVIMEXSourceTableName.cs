/*
 * Shows a fixed-size modal prompt with one text box. OK writes the trimmed text into the shared
 * repository singleton and closes with DialogResult.OK, so callers check that result and then read
 * the answer from the repository, not from the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TelraVia.Business.Common;

namespace VELVIMEX.Business.UI
{
    /// <summary>
    /// Asks for the table an AS400/DB2 source is bound to and stores it in
    /// VelvimexRepository.Instance.SourceTableName; Cancel leaves that value as it is.
    /// </summary>
    public class VELVIMEXSourceTableName : Form
    {
        private Label lblTableName;
        private TextBox txtTableName;
        private Button okButton;
        private Button cancelButton;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public VELVIMEXSourceTableName()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// AcceptButton sends Enter to okButton's handler. CancelButton sends Esc to cancelButton,
        /// whose DialogResult.Cancel closes the form without writing anything.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTableName = new Label();
            this.txtTableName = new TextBox();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            // 
            // lblTableName
            // 
            this.lblTableName.AutoSize = true;
            this.lblTableName.Location = new Point(12, 15);
            this.lblTableName.Name = "lblTableName";
            this.lblTableName.Size = new Size(68, 13);
            this.lblTableName.TabIndex = 0;
            this.lblTableName.Text = "Table Name:";
            // 
            // txtTableName
            // 
            this.txtTableName.Location = new Point(86, 12);
            this.txtTableName.Name = "txtTableName";
            this.txtTableName.Size = new Size(196, 20);
            this.txtTableName.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.Location = new Point(126, 44);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "&OK";
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(207, 44);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "&Cancel";
            // 
            // VELVIMEXSourceTableName
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(294, 79);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.txtTableName);
            this.Controls.Add(this.lblTableName);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VELVIMEXSourceTableName";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Source Table Name";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private void okButton_Click(object sender, EventArgs e)
        {
            // Trimming turns input of only spaces into an empty string, and nothing checks it, so
            // OK with an empty box still replaces the stored name.
            VelvimexRepository.Instance.SourceTableName = this.txtTableName.Text.Trim();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
