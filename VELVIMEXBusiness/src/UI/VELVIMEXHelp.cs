/*
 * Shows a fixed-size about dialog with the product name and a version line. The constructor builds
 * the controls first, then replaces the placeholder version text with the assembly version
 * followed by the SetupVersion app setting. OK is also the AcceptButton, so Enter closes the
 * dialog too.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELVIMEX.Business.UI
{
    /// <summary>
    /// About box opened from Help > About Us: product name and version.
    /// </summary>
    public class VELVIMEXHelp : Form
    {
        private Label lblProductName;
        private Label lblVersion;
        private Button okButton;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public VELVIMEXHelp()
        {
            // Must run first, because lblVersion is null until the controls are created here.
            InitializeComponent();
            this.lblVersion.Text = "Version " + typeof(VELVIMEXHelp).Assembly.GetName().Version
                + System.Configuration.ConfigurationManager.AppSettings.Get("SetupVersion");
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

        private void InitializeComponent()
        {
            this.lblProductName = new Label();
            this.lblVersion = new Label();
            this.okButton = new Button();
            this.SuspendLayout();
            // 
            // lblProductName
            // 
            this.lblProductName.AutoSize = true;
            this.lblProductName.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblProductName.Location = new Point(12, 15);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new Size(190, 16);
            this.lblProductName.TabIndex = 0;
            this.lblProductName.Text = "VELVIMEX eCartography";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(12, 42);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(42, 13);
            this.lblVersion.TabIndex = 1;
            this.lblVersion.Text = "Version";
            // 
            // okButton
            // 
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(207, 72);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "&OK";
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // 
            // VELVIMEXHelp
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(294, 107);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblProductName);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VELVIMEXHelp";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "About VELVIMEX eCartography";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private void okButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
