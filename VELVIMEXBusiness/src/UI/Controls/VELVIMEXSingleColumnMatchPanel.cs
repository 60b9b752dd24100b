/*
 * Lays out one row of the inherited panel set: a label docked to fill goes into panel1, and the
 * other inherited panels get fixed positions and sizes, with panel5 docked to fill the remaining
 * space.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VELVIMEX.Business.UI.Controls
{
    public class VELVIMEXSingleColumnMatchPanel : VELVIMEXCycloneBasePanel
    {
        private Label labelSingleColumnMatch;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public VELVIMEXSingleColumnMatchPanel()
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

        #region Component Designer generated code

        /// <summary>
        /// Only adjusts panels inherited from the base class, so the base constructor must have
        /// created them first; layout is suspended during the edits and resumed afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelSingleColumnMatch = new Label();
            this.panel1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelSingleColumnMatch);
            this.panel1.Padding = new Padding(0, 3, 0, 0);
            this.panel1.Size = new Size(229, 22);
            // 
            // panel2
            // 
            this.panel2.Location = new Point(232, 3);
            this.panel2.Size = new Size(70, 22);
            // 
            // panel3
            // 
            this.panel3.Location = new Point(302, 3);
            this.panel3.Size = new Size(45, 22);
            // 
            // panel4
            // 
            this.panel4.Location = new Point(347, 3);
            this.panel4.Size = new Size(69, 22);
            // 
            // panel5
            // 
            this.panel5.Dock = DockStyle.Fill;
            this.panel5.Location = new Point(416, 3);
            this.panel5.Size = new Size(86, 22);
            // 
            // panel6
            // 
            this.panel6.Location = new Point(376, 3);
            this.panel6.Size = new Size(78, 22);
            // 
            // panel8
            // 
            this.panel8.Location = new Point(416, 3);
            // 
            // labelSingleColumnMatch
            // 
            this.labelSingleColumnMatch.AutoSize = true;
            this.labelSingleColumnMatch.Dock = DockStyle.Fill;
            this.labelSingleColumnMatch.Location = new Point(0, 3);
            this.labelSingleColumnMatch.Name = "labelSingleColumnMatch";
            this.labelSingleColumnMatch.Size = new Size(101, 13);
            this.labelSingleColumnMatch.TabIndex = 0;
            this.labelSingleColumnMatch.Text = "SingleColumnMatch";
            // 
            // VELVIMEXSingleColumnMatchPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Name = "VELVIMEXSingleColumnMatch";
            this.Size = new Size(531, 28);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
