/*
 * Fixed, screen-centred wait window whose only content is a picture box showing an image from the
 * project resources. With ControlBox off there is no title-bar close button, so the code that
 * shows it must also close it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELVIMEX.Business.UI
{
    public class VELVIMEXMessageForm : Form
    {
        private ImageList imageList1;
        private PictureBox pictureBox1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public VELVIMEXMessageForm()
        {
            InitializeComponent();
        }

        private void VELVIMEXMessageForm_Load(object sender, EventArgs e)
        {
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
        /// components is created first so that the ImageList registered with it is disposed through
        /// Dispose; the list's images come from the form's resource file, while the picture box's
        /// image comes from Properties.Resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELVIMEXMessageForm));
            this.imageList1 = new ImageList(this.components);
            this.pictureBox1 = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Blue_and_white.gif");
            this.imageList1.Images.SetKeyName(1, "Blue_and_white.gif");
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Properties.Resources.Blue_and_white;
            this.pictureBox1.Location = new Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(250, 16);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // VELVIMEXMessageForm
            // 
            this.AutoScaleDimensions = new SizeF(40F, 77F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(298, 38);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Font = new Font("Tahoma", 48F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(16);
            this.Name = "VELVIMEXMessageForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Creating Repository Please Wait ...";
            this.Load += new EventHandler(this.VELVIMEXMessageForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
