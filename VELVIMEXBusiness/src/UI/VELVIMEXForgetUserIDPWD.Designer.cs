namespace VELVIMEX.Business.UI
{
    partial class VELVIMEXForgetUserIDPWD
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
            this.rbtnForgetPwd = new System.Windows.Forms.RadioButton();
            this.rbtnForgetUIDPwd = new System.Windows.Forms.RadioButton();
            this.lblUserID = new System.Windows.Forms.Label();
            this.lblSecQes = new System.Windows.Forms.Label();
            this.lblAns = new System.Windows.Forms.Label();
            this.lblNewPwd = new System.Windows.Forms.Label();
            this.lblCnfPwd = new System.Windows.Forms.Label();
            this.txtUserID = new System.Windows.Forms.TextBox();
            this.txtSecQes = new System.Windows.Forms.TextBox();
            this.txtAns = new System.Windows.Forms.TextBox();
            this.txtNewPwd = new System.Windows.Forms.TextBox();
            this.txtCnfNewPwd = new System.Windows.Forms.TextBox();
            this.btnDone = new System.Windows.Forms.Button();
            this.btnValidate = new System.Windows.Forms.Button();
            this.lblUserID1 = new System.Windows.Forms.Label();
            this.txtUserID1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // rbtnForgetPwd
            // 
            this.rbtnForgetPwd.AutoSize = true;
            this.rbtnForgetPwd.Location = new System.Drawing.Point(25, 17);
            this.rbtnForgetPwd.Name = "rbtnForgetPwd";
            this.rbtnForgetPwd.Size = new System.Drawing.Size(104, 17);
            this.rbtnForgetPwd.TabIndex = 0;
            this.rbtnForgetPwd.TabStop = true;
            this.rbtnForgetPwd.Text = "Forget Password";
            this.rbtnForgetPwd.UseVisualStyleBackColor = true;
            // 
            // rbtnForgetUIDPwd
            // 
            this.rbtnForgetUIDPwd.AutoSize = true;
            this.rbtnForgetUIDPwd.Location = new System.Drawing.Point(25, 46);
            this.rbtnForgetUIDPwd.Name = "rbtnForgetUIDPwd";
            this.rbtnForgetUIDPwd.Size = new System.Drawing.Size(188, 17);
            this.rbtnForgetUIDPwd.TabIndex = 1;
            this.rbtnForgetUIDPwd.TabStop = true;
            this.rbtnForgetUIDPwd.Text = "Forget both User ID and Password";
            this.rbtnForgetUIDPwd.UseVisualStyleBackColor = true;
            // 
            // lblUserID
            // 
            this.lblUserID.AutoSize = true;
            this.lblUserID.Location = new System.Drawing.Point(22, 84);
            this.lblUserID.Name = "lblUserID";
            this.lblUserID.Size = new System.Drawing.Size(43, 13);
            this.lblUserID.TabIndex = 2;
            this.lblUserID.Text = "User ID";
            // 
            // lblSecQes
            // 
            this.lblSecQes.AutoSize = true;
            this.lblSecQes.Location = new System.Drawing.Point(22, 120);
            this.lblSecQes.Name = "lblSecQes";
            this.lblSecQes.Size = new System.Drawing.Size(90, 13);
            this.lblSecQes.TabIndex = 3;
            this.lblSecQes.Text = "Security Question";
            // 
            // lblAns
            // 
            this.lblAns.AutoSize = true;
            this.lblAns.Location = new System.Drawing.Point(23, 150);
            this.lblAns.Name = "lblAns";
            this.lblAns.Size = new System.Drawing.Size(42, 13);
            this.lblAns.TabIndex = 4;
            this.lblAns.Text = "Answer";
            // 
            // lblNewPwd
            // 
            this.lblNewPwd.AutoSize = true;
            this.lblNewPwd.Location = new System.Drawing.Point(22, 182);
            this.lblNewPwd.Name = "lblNewPwd";
            this.lblNewPwd.Size = new System.Drawing.Size(78, 13);
            this.lblNewPwd.TabIndex = 5;
            this.lblNewPwd.Text = "New Password";
            // 
            // lblCnfPwd
            // 
            this.lblCnfPwd.AutoSize = true;
            this.lblCnfPwd.Location = new System.Drawing.Point(22, 213);
            this.lblCnfPwd.Name = "lblCnfPwd";
            this.lblCnfPwd.Size = new System.Drawing.Size(116, 13);
            this.lblCnfPwd.TabIndex = 6;
            this.lblCnfPwd.Text = "Confirm New Password";
            // 
            // txtUserID
            // 
            this.txtUserID.Location = new System.Drawing.Point(146, 83);
            this.txtUserID.MaxLength = 60;
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.Size = new System.Drawing.Size(191, 20);
            this.txtUserID.TabIndex = 7;
            // 
            // txtSecQes
            // 
            this.txtSecQes.Enabled = false;
            this.txtSecQes.Location = new System.Drawing.Point(146, 118);
            this.txtSecQes.MaxLength = 200;
            this.txtSecQes.Name = "txtSecQes";
            this.txtSecQes.ReadOnly = true;
            this.txtSecQes.Size = new System.Drawing.Size(191, 20);
            this.txtSecQes.TabIndex = 8;
            // 
            // txtAns
            // 
            this.txtAns.Location = new System.Drawing.Point(146, 148);
            this.txtAns.MaxLength = 60;
            this.txtAns.Name = "txtAns";
            this.txtAns.PasswordChar = '*';
            this.txtAns.Size = new System.Drawing.Size(191, 20);
            this.txtAns.TabIndex = 9;
            // 
            // txtNewPwd
            // 
            this.txtNewPwd.Location = new System.Drawing.Point(146, 180);
            this.txtNewPwd.MaxLength = 60;
            this.txtNewPwd.Name = "txtNewPwd";
            this.txtNewPwd.PasswordChar = '*';
            this.txtNewPwd.Size = new System.Drawing.Size(191, 20);
            this.txtNewPwd.TabIndex = 10;
            // 
            // txtCnfNewPwd
            // 
            this.txtCnfNewPwd.Location = new System.Drawing.Point(146, 211);
            this.txtCnfNewPwd.MaxLength = 60;
            this.txtCnfNewPwd.Name = "txtCnfNewPwd";
            this.txtCnfNewPwd.PasswordChar = '*';
            this.txtCnfNewPwd.Size = new System.Drawing.Size(191, 20);
            this.txtCnfNewPwd.TabIndex = 11;
            // 
            // btnDone
            // 
            this.btnDone.Enabled = false;
            this.btnDone.Location = new System.Drawing.Point(262, 280);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(75, 23);
            this.btnDone.TabIndex = 12;
            this.btnDone.Text = "Done";
            this.btnDone.UseVisualStyleBackColor = true;
            // 
            // btnValidate
            // 
            this.btnValidate.Location = new System.Drawing.Point(344, 81);
            this.btnValidate.Name = "btnValidate";
            this.btnValidate.Size = new System.Drawing.Size(54, 23);
            this.btnValidate.TabIndex = 13;
            this.btnValidate.Text = "Validate";
            this.btnValidate.UseVisualStyleBackColor = true;
            // 
            // lblUserID1
            // 
            this.lblUserID1.AutoSize = true;
            this.lblUserID1.Location = new System.Drawing.Point(23, 244);
            this.lblUserID1.Name = "lblUserID1";
            this.lblUserID1.Size = new System.Drawing.Size(43, 13);
            this.lblUserID1.TabIndex = 14;
            this.lblUserID1.Text = "User ID";
            // 
            // txtUserID1
            // 
            this.txtUserID1.Location = new System.Drawing.Point(146, 244);
            this.txtUserID1.MaxLength = 60;
            this.txtUserID1.Name = "txtUserID1";
            this.txtUserID1.ReadOnly = true;
            this.txtUserID1.Size = new System.Drawing.Size(191, 20);
            this.txtUserID1.TabIndex = 15;
            // 
            // VELVIMEXForgetUserIDPWD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 315);
            this.Controls.Add(this.txtUserID1);
            this.Controls.Add(this.lblUserID1);
            this.Controls.Add(this.btnValidate);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.txtCnfNewPwd);
            this.Controls.Add(this.txtNewPwd);
            this.Controls.Add(this.txtAns);
            this.Controls.Add(this.txtSecQes);
            this.Controls.Add(this.txtUserID);
            this.Controls.Add(this.lblCnfPwd);
            this.Controls.Add(this.lblNewPwd);
            this.Controls.Add(this.lblAns);
            this.Controls.Add(this.lblSecQes);
            this.Controls.Add(this.lblUserID);
            this.Controls.Add(this.rbtnForgetUIDPwd);
            this.Controls.Add(this.rbtnForgetPwd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VELVIMEXForgetUserIDPWD";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Forget User ID/Password";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton rbtnForgetPwd;
        private System.Windows.Forms.RadioButton rbtnForgetUIDPwd;
        private System.Windows.Forms.Label lblUserID;
        private System.Windows.Forms.Label lblSecQes;
        private System.Windows.Forms.Label lblAns;
        private System.Windows.Forms.Label lblNewPwd;
        private System.Windows.Forms.Label lblCnfPwd;
        private System.Windows.Forms.TextBox txtUserID;
        private System.Windows.Forms.TextBox txtSecQes;
        private System.Windows.Forms.TextBox txtAns;
        private System.Windows.Forms.TextBox txtNewPwd;
        private System.Windows.Forms.TextBox txtCnfNewPwd;
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.Button btnValidate;
        private System.Windows.Forms.Label lblUserID1;
        private System.Windows.Forms.TextBox txtUserID1;
    }
}
