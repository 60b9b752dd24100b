namespace VELVIMEX.Business.UI
{
    partial class VELVIMEXLogon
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELVIMEXLogon));
            this.ConnectButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxAuth = new System.Windows.Forms.TextBox();
            this.textBoxDataBaseName = new System.Windows.Forms.TextBox();
            this.textBoxServerName = new System.Windows.Forms.TextBox();
            this.labelDatabase = new System.Windows.Forms.Label();
            this.labelServerName = new System.Windows.Forms.Label();
            this.labelAuthentication = new System.Windows.Forms.Label();
            this.labelUserName = new System.Windows.Forms.Label();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.textBoxUserName = new System.Windows.Forms.TextBox();
            this.panelActions = new System.Windows.Forms.Panel();
            this.newRepositoryButton = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.NewButton = new System.Windows.Forms.Button();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.toolTipLogon = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel.SuspendLayout();
            this.panelActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // ConnectButton
            // 
            this.ConnectButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ConnectButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ConnectButton.Location = new System.Drawing.Point(284, 8);
            this.ConnectButton.Name = "ConnectButton";
            this.ConnectButton.Size = new System.Drawing.Size(75, 26);
            this.ConnectButton.TabIndex = 31;
            this.ConnectButton.Text = "&Login";
            this.toolTipLogon.SetToolTip(this.ConnectButton, "Logs into VELVIMEX Repository database.");
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.60394F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 67.39606F));
            this.tableLayoutPanel.Controls.Add(this.textBoxAuth, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.textBoxDataBaseName, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.textBoxServerName, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.labelDatabase, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.labelServerName, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.labelAuthentication, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.labelUserName, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.labelPassword, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.textBoxPassword, 1, 4);
            this.tableLayoutPanel.Controls.Add(this.textBoxUserName, 1, 3);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(9, 142);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 5;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(457, 128);
            this.tableLayoutPanel.TabIndex = 32;
            // 
            // textBoxAuth
            // 
            this.textBoxAuth.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxAuth.Enabled = false;
            this.textBoxAuth.Location = new System.Drawing.Point(165, 53);
            this.textBoxAuth.Name = "textBoxAuth";
            this.textBoxAuth.Size = new System.Drawing.Size(275, 20);
            this.textBoxAuth.TabIndex = 12;
            // 
            // textBoxDataBaseName
            // 
            this.textBoxDataBaseName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxDataBaseName.Enabled = false;
            this.textBoxDataBaseName.Location = new System.Drawing.Point(165, 28);
            this.textBoxDataBaseName.Name = "textBoxDataBaseName";
            this.textBoxDataBaseName.Size = new System.Drawing.Size(275, 20);
            this.textBoxDataBaseName.TabIndex = 11;
            // 
            // textBoxServerName
            // 
            this.textBoxServerName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxServerName.Enabled = false;
            this.textBoxServerName.Location = new System.Drawing.Point(165, 3);
            this.textBoxServerName.Name = "textBoxServerName";
            this.textBoxServerName.Size = new System.Drawing.Size(275, 20);
            this.textBoxServerName.TabIndex = 10;
            // 
            // labelDatabase
            // 
            this.labelDatabase.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelDatabase.AutoSize = true;
            this.labelDatabase.Location = new System.Drawing.Point(32, 31);
            this.labelDatabase.Name = "labelDatabase";
            this.labelDatabase.Size = new System.Drawing.Size(85, 13);
            this.labelDatabase.TabIndex = 9;
            this.labelDatabase.Text = "Database name:";
            this.labelDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelServerName
            // 
            this.labelServerName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelServerName.AutoSize = true;
            this.labelServerName.Location = new System.Drawing.Point(39, 6);
            this.labelServerName.Name = "labelServerName";
            this.labelServerName.Size = new System.Drawing.Size(70, 13);
            this.labelServerName.TabIndex = 0;
            this.labelServerName.Text = "Data Source:";
            this.labelServerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAuthentication
            // 
            this.labelAuthentication.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelAuthentication.AutoSize = true;
            this.labelAuthentication.Location = new System.Drawing.Point(35, 56);
            this.labelAuthentication.Name = "labelAuthentication";
            this.labelAuthentication.Size = new System.Drawing.Size(78, 13);
            this.labelAuthentication.TabIndex = 1;
            this.labelAuthentication.Text = "Authentication:";
            this.labelAuthentication.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelUserName
            // 
            this.labelUserName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelUserName.AutoSize = true;
            this.labelUserName.Enabled = false;
            this.labelUserName.Location = new System.Drawing.Point(36, 81);
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.labelUserName.Size = new System.Drawing.Size(76, 13);
            this.labelUserName.TabIndex = 2;
            this.labelUserName.Text = "User name:";
            this.labelUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPassword
            // 
            this.labelPassword.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelPassword.AutoSize = true;
            this.labelPassword.Enabled = false;
            this.labelPassword.Location = new System.Drawing.Point(39, 107);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.labelPassword.Size = new System.Drawing.Size(71, 13);
            this.labelPassword.TabIndex = 3;
            this.labelPassword.Text = "Password:";
            this.labelPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxPassword.Location = new System.Drawing.Point(165, 104);
            this.textBoxPassword.MaxLength = 100;
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(275, 20);
            this.textBoxPassword.TabIndex = 7;
            // 
            // textBoxUserName
            // 
            this.textBoxUserName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxUserName.Location = new System.Drawing.Point(165, 78);
            this.textBoxUserName.MaxLength = 100;
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.Size = new System.Drawing.Size(275, 20);
            this.textBoxUserName.TabIndex = 6;
            // 
            // panelActions
            // 
            this.panelActions.Controls.Add(this.newRepositoryButton);
            this.panelActions.Controls.Add(this.buttonCancel);
            this.panelActions.Controls.Add(this.NewButton);
            this.panelActions.Controls.Add(this.ConnectButton);
            this.panelActions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelActions.Location = new System.Drawing.Point(9, 270);
            this.panelActions.Name = "panelActions";
            this.panelActions.Size = new System.Drawing.Size(457, 41);
            this.panelActions.TabIndex = 33;
            // 
            // newRepositoryButton
            // 
            this.newRepositoryButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.newRepositoryButton.Location = new System.Drawing.Point(160, 8);
            this.newRepositoryButton.Name = "newRepositoryButton";
            this.newRepositoryButton.Size = new System.Drawing.Size(112, 26);
            this.newRepositoryButton.TabIndex = 35;
            this.newRepositoryButton.Text = "&Create Repository";
            this.toolTipLogon.SetToolTip(this.newRepositoryButton, "Adds VELVIMEX Repository database objects to connected database.");
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(365, 8);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 26);
            this.buttonCancel.TabIndex = 34;
            this.buttonCancel.Text = "&Cancel";
            // 
            // NewButton
            // 
            this.NewButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.NewButton.Location = new System.Drawing.Point(42, 8);
            this.NewButton.Name = "NewButton";
            this.NewButton.Size = new System.Drawing.Size(112, 26);
            this.NewButton.TabIndex = 33;
            this.NewButton.Text = "&New Connection";
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.logoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("logoPictureBox.Image")));
            this.logoPictureBox.Location = new System.Drawing.Point(9, 9);
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.Size = new System.Drawing.Size(457, 133);
            this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.logoPictureBox.TabIndex = 29;
            this.logoPictureBox.TabStop = false;
            // 
            // VELVIMEXLogon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(475, 320);
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.panelActions);
            this.Controls.Add(this.logoPictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VELVIMEXLogon";
            this.Padding = new System.Windows.Forms.Padding(9);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Repository Logon";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.panelActions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox logoPictureBox;
        private System.Windows.Forms.Button ConnectButton;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panelActions;
        private System.Windows.Forms.Label labelServerName;
        private System.Windows.Forms.Label labelAuthentication;
        private System.Windows.Forms.Label labelUserName;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.TextBox textBoxUserName;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.Label labelDatabase;
        private System.Windows.Forms.TextBox textBoxAuth;
        private System.Windows.Forms.TextBox textBoxDataBaseName;
        private System.Windows.Forms.TextBox textBoxServerName;
        private System.Windows.Forms.Button NewButton;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button newRepositoryButton;
        private System.Windows.Forms.ToolTip toolTipLogon;
    }
}
