namespace VELVIMEX.Business.UI
{
    partial class VELVIMEXUserComments
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELVIMEXUserComments));
            this.panelUserComments = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblUserComment2 = new System.Windows.Forms.Label();
            this.txtUserComment2 = new System.Windows.Forms.TextBox();
            this.panelUserComment1 = new System.Windows.Forms.Panel();
            this.lblUserComment1 = new System.Windows.Forms.Label();
            this.txtUserComment1 = new System.Windows.Forms.TextBox();
            this.panelActions = new System.Windows.Forms.Panel();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.panelUserComments.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panelUserComment1.SuspendLayout();
            this.panelActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelUserComments
            // 
            this.panelUserComments.Controls.Add(this.panel4);
            this.panelUserComments.Controls.Add(this.panelUserComment1);
            this.panelUserComments.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUserComments.Location = new System.Drawing.Point(0, 0);
            this.panelUserComments.Name = "panelUserComments";
            this.panelUserComments.Padding = new System.Windows.Forms.Padding(5);
            this.panelUserComments.Size = new System.Drawing.Size(293, 83);
            this.panelUserComments.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblUserComment2);
            this.panel4.Controls.Add(this.txtUserComment2);
            this.panel4.Location = new System.Drawing.Point(0, 42);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(5);
            this.panel4.Size = new System.Drawing.Size(287, 34);
            this.panel4.TabIndex = 5;
            // 
            // lblUserComment2
            // 
            this.lblUserComment2.AutoSize = true;
            this.lblUserComment2.Location = new System.Drawing.Point(10, 9);
            this.lblUserComment2.Margin = new System.Windows.Forms.Padding(3);
            this.lblUserComment2.Name = "lblUserComment2";
            this.lblUserComment2.Padding = new System.Windows.Forms.Padding(5);
            this.lblUserComment2.Size = new System.Drawing.Size(95, 23);
            this.lblUserComment2.TabIndex = 1;
            this.lblUserComment2.Text = "UserComment2 :";
            // 
            // txtUserComment2
            // 
            this.txtUserComment2.Location = new System.Drawing.Point(111, 6);
            this.txtUserComment2.MaxLength = 220;
            this.txtUserComment2.Name = "txtUserComment2";
            this.txtUserComment2.Size = new System.Drawing.Size(153, 20);
            this.txtUserComment2.TabIndex = 3;
            // 
            // panelUserComment1
            // 
            this.panelUserComment1.Controls.Add(this.lblUserComment1);
            this.panelUserComment1.Controls.Add(this.txtUserComment1);
            this.panelUserComment1.Location = new System.Drawing.Point(0, 0);
            this.panelUserComment1.Name = "panelUserComment1";
            this.panelUserComment1.Padding = new System.Windows.Forms.Padding(5);
            this.panelUserComment1.Size = new System.Drawing.Size(287, 40);
            this.panelUserComment1.TabIndex = 4;
            // 
            // lblUserComment1
            // 
            this.lblUserComment1.AutoSize = true;
            this.lblUserComment1.Location = new System.Drawing.Point(10, 13);
            this.lblUserComment1.Margin = new System.Windows.Forms.Padding(3);
            this.lblUserComment1.Name = "lblUserComment1";
            this.lblUserComment1.Padding = new System.Windows.Forms.Padding(5);
            this.lblUserComment1.Size = new System.Drawing.Size(95, 23);
            this.lblUserComment1.TabIndex = 0;
            this.lblUserComment1.Text = "UserComment1 :";
            this.lblUserComment1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUserComment1.UseWaitCursor = true;
            // 
            // txtUserComment1
            // 
            this.txtUserComment1.Location = new System.Drawing.Point(111, 15);
            this.txtUserComment1.MaxLength = 220;
            this.txtUserComment1.Name = "txtUserComment1";
            this.txtUserComment1.Size = new System.Drawing.Size(153, 20);
            this.txtUserComment1.TabIndex = 2;
            // 
            // panelActions
            // 
            this.panelActions.Controls.Add(this.buttonClose);
            this.panelActions.Controls.Add(this.buttonOK);
            this.panelActions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelActions.Location = new System.Drawing.Point(0, 95);
            this.panelActions.Name = "panelActions";
            this.panelActions.Padding = new System.Windows.Forms.Padding(5);
            this.panelActions.Size = new System.Drawing.Size(293, 43);
            this.panelActions.TabIndex = 1;
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(189, 8);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 27);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(91, 8);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 27);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "Ok";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // VELVIMEXUserComments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(293, 138);
            this.Controls.Add(this.panelActions);
            this.Controls.Add(this.panelUserComments);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VELVIMEXUserComments";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VELVIMEXUserComments";
            this.panelUserComments.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panelUserComment1.ResumeLayout(false);
            this.panelUserComment1.PerformLayout();
            this.panelActions.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelUserComments;
        private System.Windows.Forms.Label lblUserComment2;
        private System.Windows.Forms.Label lblUserComment1;
        private System.Windows.Forms.Panel panelActions;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.TextBox txtUserComment2;
        private System.Windows.Forms.TextBox txtUserComment1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panelUserComment1;
    }
}
