namespace VELVIMEX.Business.UI
{
    partial class VELVIMEXChangePassword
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblUserID = new System.Windows.Forms.Label();
            this.lblPrePwd = new System.Windows.Forms.Label();
            this.lblNewPwd = new System.Windows.Forms.Label();
            this.lblCnfNewPwd = new System.Windows.Forms.Label();
            this.txtUserID = new System.Windows.Forms.TextBox();
            this.txtPrePwd = new System.Windows.Forms.TextBox();
            this.txtNewPwd = new System.Windows.Forms.TextBox();
            this.txtCnfNewPwd = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblUserID
            // 
            this.lblUserID.AutoSize = true;
            this.lblUserID.Location = new System.Drawing.Point(5, 20);
            this.lblUserID.Name = "lblUserID";
            this.lblUserID.Size = new System.Drawing.Size(43, 13);
            this.lblUserID.TabIndex = 0;
            this.lblUserID.Text = "User ID";
            // 
            // lblPrePwd
            // 
            this.lblPrePwd.AutoSize = true;
            this.lblPrePwd.Location = new System.Drawing.Point(5, 53);
            this.lblPrePwd.Name = "lblPrePwd";
            this.lblPrePwd.Size = new System.Drawing.Size(97, 13);
            this.lblPrePwd.TabIndex = 1;
            this.lblPrePwd.Text = "Previous Password";
            // 
            // lblNewPwd
            // 
            this.lblNewPwd.AutoSize = true;
            this.lblNewPwd.Location = new System.Drawing.Point(5, 86);
            this.lblNewPwd.Name = "lblNewPwd";
            this.lblNewPwd.Size = new System.Drawing.Size(78, 13);
            this.lblNewPwd.TabIndex = 2;
            this.lblNewPwd.Text = "New Password";
            // 
            // lblCnfNewPwd
            // 
            this.lblCnfNewPwd.AutoSize = true;
            this.lblCnfNewPwd.Location = new System.Drawing.Point(5, 119);
            this.lblCnfNewPwd.Name = "lblCnfNewPwd";
            this.lblCnfNewPwd.Size = new System.Drawing.Size(116, 13);
            this.lblCnfNewPwd.TabIndex = 3;
            this.lblCnfNewPwd.Text = "Confirm New Password";
            // 
            // txtUserID
            // 
            this.txtUserID.Location = new System.Drawing.Point(132, 20);
            this.txtUserID.MaxLength = 60;
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.Size = new System.Drawing.Size(190, 20);
            this.txtUserID.TabIndex = 4;
            // 
            // txtPrePwd
            // 
            this.txtPrePwd.Location = new System.Drawing.Point(132, 53);
            this.txtPrePwd.MaxLength = 60;
            this.txtPrePwd.Name = "txtPrePwd";
            this.txtPrePwd.PasswordChar = '*';
            this.txtPrePwd.Size = new System.Drawing.Size(190, 20);
            this.txtPrePwd.TabIndex = 5;
            // 
            // txtNewPwd
            // 
            this.txtNewPwd.Location = new System.Drawing.Point(132, 86);
            this.txtNewPwd.MaxLength = 60;
            this.txtNewPwd.Name = "txtNewPwd";
            this.txtNewPwd.PasswordChar = '*';
            this.txtNewPwd.Size = new System.Drawing.Size(190, 20);
            this.txtNewPwd.TabIndex = 6;
            // 
            // txtCnfNewPwd
            // 
            this.txtCnfNewPwd.Location = new System.Drawing.Point(132, 119);
            this.txtCnfNewPwd.MaxLength = 60;
            this.txtCnfNewPwd.Name = "txtCnfNewPwd";
            this.txtCnfNewPwd.PasswordChar = '*';
            this.txtCnfNewPwd.Size = new System.Drawing.Size(190, 20);
            this.txtCnfNewPwd.TabIndex = 7;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(247, 156);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // VELVIMEXChangePassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 191);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtCnfNewPwd);
            this.Controls.Add(this.txtNewPwd);
            this.Controls.Add(this.txtPrePwd);
            this.Controls.Add(this.txtUserID);
            this.Controls.Add(this.lblCnfNewPwd);
            this.Controls.Add(this.lblNewPwd);
            this.Controls.Add(this.lblPrePwd);
            this.Controls.Add(this.lblUserID);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VELVIMEXChangePassword";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change Password";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblUserID;
        private System.Windows.Forms.Label lblPrePwd;
        private System.Windows.Forms.Label lblNewPwd;
        private System.Windows.Forms.Label lblCnfNewPwd;
        private System.Windows.Forms.TextBox txtUserID;
        private System.Windows.Forms.TextBox txtPrePwd;
        private System.Windows.Forms.TextBox txtNewPwd;
        private System.Windows.Forms.TextBox txtCnfNewPwd;
        private System.Windows.Forms.Button btnSave;



    }
}
