namespace VELVIMEX.Business.UI.Controls
{
    partial class VELVIMEXCycloneBasePanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELVIMEXCycloneBasePanel));
            this.panelRemove = new System.Windows.Forms.Panel();
            this.pictureBoxRemove = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.labelSequenceNumber = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panelDown = new System.Windows.Forms.Panel();
            this.pictureBoxDown = new System.Windows.Forms.PictureBox();
            this.panelUp = new System.Windows.Forms.Panel();
            this.pictureBoxUp = new System.Windows.Forms.PictureBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panelRemove.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRemove)).BeginInit();
            this.panel6.SuspendLayout();
            this.panelDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDown)).BeginInit();
            this.panelUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUp)).BeginInit();
            this.SuspendLayout();
            // 
            // panelRemove
            // 
            this.panelRemove.Controls.Add(this.pictureBoxRemove);
            this.panelRemove.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRemove.Location = new System.Drawing.Point(614, 3);
            this.panelRemove.Name = "panelRemove";
            this.panelRemove.Padding = new System.Windows.Forms.Padding(5, 5, 0, 0);
            this.panelRemove.Size = new System.Drawing.Size(26, 22);
            this.panelRemove.TabIndex = 13;
            // 
            // pictureBoxRemove
            // 
            this.pictureBoxRemove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxRemove.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxRemove.Image")));
            this.pictureBoxRemove.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxRemove.InitialImage")));
            this.pictureBoxRemove.Location = new System.Drawing.Point(5, 5);
            this.pictureBoxRemove.Name = "pictureBoxRemove";
            this.pictureBoxRemove.Size = new System.Drawing.Size(21, 17);
            this.pictureBoxRemove.TabIndex = 5;
            this.pictureBoxRemove.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBoxRemove, "Remove operation");
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(94, 22);
            this.panel1.TabIndex = 14;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(97, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(94, 22);
            this.panel2.TabIndex = 15;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(191, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(94, 22);
            this.panel3.TabIndex = 16;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(285, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(94, 22);
            this.panel4.TabIndex = 17;
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(379, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(131, 22);
            this.panel5.TabIndex = 18;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.labelSequenceNumber);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(529, 3);
            this.panel6.Name = "panel6";
            this.panel6.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.panel6.Size = new System.Drawing.Size(37, 22);
            this.panel6.TabIndex = 19;
            // 
            // labelSequenceNumber
            // 
            this.labelSequenceNumber.AutoSize = true;
            this.labelSequenceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSequenceNumber.Location = new System.Drawing.Point(0, 5);
            this.labelSequenceNumber.Name = "labelSequenceNumber";
            this.labelSequenceNumber.Size = new System.Drawing.Size(0, 13);
            this.labelSequenceNumber.TabIndex = 0;
            // 
            // panel8
            // 
            this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel8.Location = new System.Drawing.Point(510, 3);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(131, 22);
            this.panel8.TabIndex = 20;
            // 
            // panelDown
            // 
            this.panelDown.Controls.Add(this.pictureBoxDown);
            this.panelDown.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelDown.Location = new System.Drawing.Point(566, 3);
            this.panelDown.Name = "panelDown";
            this.panelDown.Padding = new System.Windows.Forms.Padding(5, 5, 0, 0);
            this.panelDown.Size = new System.Drawing.Size(26, 22);
            this.panelDown.TabIndex = 21;
            // 
            // pictureBoxDown
            // 
            this.pictureBoxDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxDown.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDown.Image")));
            this.pictureBoxDown.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxDown.InitialImage")));
            this.pictureBoxDown.Location = new System.Drawing.Point(5, 5);
            this.pictureBoxDown.Name = "pictureBoxDown";
            this.pictureBoxDown.Size = new System.Drawing.Size(21, 17);
            this.pictureBoxDown.TabIndex = 3;
            this.pictureBoxDown.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBoxDown, "Move down");
            // 
            // panelUp
            // 
            this.panelUp.Controls.Add(this.pictureBoxUp);
            this.panelUp.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelUp.Location = new System.Drawing.Point(592, 3);
            this.panelUp.Name = "panelUp";
            this.panelUp.Padding = new System.Windows.Forms.Padding(5, 5, 0, 0);
            this.panelUp.Size = new System.Drawing.Size(22, 22);
            this.panelUp.TabIndex = 22;
            // 
            // pictureBoxUp
            // 
            this.pictureBoxUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxUp.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxUp.Image")));
            this.pictureBoxUp.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxUp.InitialImage")));
            this.pictureBoxUp.Location = new System.Drawing.Point(5, 5);
            this.pictureBoxUp.Name = "pictureBoxUp";
            this.pictureBoxUp.Size = new System.Drawing.Size(17, 17);
            this.pictureBoxUp.TabIndex = 2;
            this.pictureBoxUp.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBoxUp, "Move up");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "up.gif");
            // 
            // VELVIMEXCycloneBasePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panelDown);
            this.Controls.Add(this.panelUp);
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelRemove);
            this.Name = "VELVIMEXCycloneBasePanel";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(643, 28);
            this.panelRemove.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRemove)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panelDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDown)).EndInit();
            this.panelUp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUp)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelRemove;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Panel panel2;
        protected System.Windows.Forms.Panel panel3;
        protected System.Windows.Forms.Panel panel4;
        protected System.Windows.Forms.Panel panel5;
        protected System.Windows.Forms.Panel panel6;
        protected System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel panelUp;
        private System.Windows.Forms.Panel panelDown;
        protected System.Windows.Forms.Label labelSequenceNumber;
        private System.Windows.Forms.PictureBox pictureBoxRemove;
        private System.Windows.Forms.PictureBox pictureBoxDown;
        private System.Windows.Forms.PictureBox pictureBoxUp;
    }
}
