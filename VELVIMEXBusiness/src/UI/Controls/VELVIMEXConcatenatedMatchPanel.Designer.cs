namespace VELVIMEX.Business.UI.Controls
{
    partial class VELVIMEXConcatenatedMatchPanel
    {
        private System.ComponentModel.IContainer components = null;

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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelConcatenatedMatch = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelConcatenatedMatch);
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panel1.Size = new System.Drawing.Size(229, 22);
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(232, 3);
            this.panel2.Size = new System.Drawing.Size(70, 22);
            // 
            // panel3
            // 
            this.panel3.Location = new System.Drawing.Point(302, 3);
            this.panel3.Size = new System.Drawing.Size(45, 22);
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(347, 3);
            this.panel4.Size = new System.Drawing.Size(69, 22);
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(416, 3);
            this.panel5.Size = new System.Drawing.Size(86, 22);
            // 
            // panel6
            // 
            this.panel6.Location = new System.Drawing.Point(376, 3);
            this.panel6.Size = new System.Drawing.Size(78, 22);
            // 
            // panel8
            // 
            this.panel8.Location = new System.Drawing.Point(416, 3);
            // 
            // labelConcatenatedMatch
            // 
            this.labelConcatenatedMatch.AutoSize = true;
            this.labelConcatenatedMatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelConcatenatedMatch.Location = new System.Drawing.Point(0, 3);
            this.labelConcatenatedMatch.Name = "labelConcatenatedMatch";
            this.labelConcatenatedMatch.Size = new System.Drawing.Size(104, 13);
            this.labelConcatenatedMatch.TabIndex = 0;
            this.labelConcatenatedMatch.Text = "ConcatenatedMatch";
            // 
            // VELVIMEXConcatenatedMatchPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "VELVIMEXConcatenatedMatch";
            this.Size = new System.Drawing.Size(531, 28);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelConcatenatedMatch;

    }
}
