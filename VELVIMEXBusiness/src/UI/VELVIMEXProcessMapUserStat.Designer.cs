namespace VELVIMEX.Business.UI
{
    internal class VELVIMEXProcessMapUserStat : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.panelActions = new System.Windows.Forms.Panel();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panelSQLStatementLabel = new System.Windows.Forms.Panel();
            this.labelSQLStatement = new System.Windows.Forms.Label();
            this.panelSQLStatementText = new System.Windows.Forms.Panel();
            this.textBoxSQLStatement = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelOutputColumnSize = new System.Windows.Forms.Panel();
            this.panelSpace4 = new System.Windows.Forms.Panel();
            this.textBoxOuputColumnSize = new System.Windows.Forms.TextBox();
            this.panelOutputColumnSizeLabel = new System.Windows.Forms.Panel();
            this.labelOutputColumnSize = new System.Windows.Forms.Label();
            this.panelOutputColumnType = new System.Windows.Forms.Panel();
            this.panelSpace3 = new System.Windows.Forms.Panel();
            this.comboBoxOutputColumnType = new System.Windows.Forms.ComboBox();
            this.panelOutputColumnTypeLabel = new System.Windows.Forms.Panel();
            this.labelOutputColumnType = new System.Windows.Forms.Label();
            this.panelOutputColumnName = new System.Windows.Forms.Panel();
            this.panelSpace2 = new System.Windows.Forms.Panel();
            this.textBoxOutputColumnName = new System.Windows.Forms.TextBox();
            this.panelOutputColumnNameLabel = new System.Windows.Forms.Panel();
            this.labelOutputColumnName = new System.Windows.Forms.Label();
            this.panelDisplayName = new System.Windows.Forms.Panel();
            this.panelSpace1 = new System.Windows.Forms.Panel();
            this.textBoxDisplayName = new System.Windows.Forms.TextBox();
            this.panelDisplayNameLabel = new System.Windows.Forms.Panel();
            this.lblDisplayName = new System.Windows.Forms.Label();
            this.errorProviderUserStat = new System.Windows.Forms.ErrorProvider(this.components);
            this.panelActions.SuspendLayout();
            this.panelSQLStatementLabel.SuspendLayout();
            this.panelSQLStatementText.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelOutputColumnSize.SuspendLayout();
            this.panelOutputColumnSizeLabel.SuspendLayout();
            this.panelOutputColumnType.SuspendLayout();
            this.panelOutputColumnTypeLabel.SuspendLayout();
            this.panelOutputColumnName.SuspendLayout();
            this.panelOutputColumnNameLabel.SuspendLayout();
            this.panelDisplayName.SuspendLayout();
            this.panelDisplayNameLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderUserStat)).BeginInit();
            this.SuspendLayout();
            // 
            // panelActions
            // 
            this.panelActions.Controls.Add(this.buttonOK);
            this.panelActions.Controls.Add(this.buttonClose);
            this.panelActions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelActions.Location = new System.Drawing.Point(9, 276);
            this.panelActions.Name = "panelActions";
            this.panelActions.Size = new System.Drawing.Size(573, 41);
            this.panelActions.TabIndex = 50;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(395, 8);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 26);
            this.buttonOK.TabIndex = 51;
            this.buttonOK.Text = "&OK";
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(483, 8);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 26);
            this.buttonClose.TabIndex = 52;
            this.buttonClose.Text = "&Close";
            // 
            // panelSQLStatementLabel
            // 
            this.panelSQLStatementLabel.Controls.Add(this.labelSQLStatement);
            this.panelSQLStatementLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSQLStatementLabel.Location = new System.Drawing.Point(5, 0);
            this.panelSQLStatementLabel.Name = "panelSQLStatementLabel";
            this.panelSQLStatementLabel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.panelSQLStatementLabel.Size = new System.Drawing.Size(568, 24);
            this.panelSQLStatementLabel.TabIndex = 48;
            // 
            // labelSQLStatement
            // 
            this.labelSQLStatement.AutoSize = true;
            this.labelSQLStatement.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSQLStatement.Location = new System.Drawing.Point(0, 5);
            this.labelSQLStatement.Name = "labelSQLStatement";
            this.labelSQLStatement.Size = new System.Drawing.Size(82, 13);
            this.labelSQLStatement.TabIndex = 0;
            this.labelSQLStatement.Text = "SQL Statement:";
            this.labelSQLStatement.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // panelSQLStatementText
            // 
            this.panelSQLStatementText.Controls.Add(this.textBoxSQLStatement);
            this.panelSQLStatementText.Controls.Add(this.panelSQLStatementLabel);
            this.panelSQLStatementText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSQLStatementText.Location = new System.Drawing.Point(9, 145);
            this.panelSQLStatementText.Name = "panelSQLStatementText";
            this.panelSQLStatementText.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.panelSQLStatementText.Size = new System.Drawing.Size(573, 131);
            this.panelSQLStatementText.TabIndex = 49;
            // 
            // textBoxSQLStatement
            // 
            this.textBoxSQLStatement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxSQLStatement.Location = new System.Drawing.Point(5, 24);
            this.textBoxSQLStatement.Multiline = true;
            this.textBoxSQLStatement.Name = "textBoxSQLStatement";
            this.textBoxSQLStatement.Size = new System.Drawing.Size(568, 107);
            this.textBoxSQLStatement.TabIndex = 50;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelOutputColumnSize);
            this.panel1.Controls.Add(this.panelOutputColumnType);
            this.panel1.Controls.Add(this.panelOutputColumnName);
            this.panel1.Controls.Add(this.panelDisplayName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(9, 9);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(573, 136);
            this.panel1.TabIndex = 45;
            // 
            // panelOutputColumnSize
            // 
            this.panelOutputColumnSize.Controls.Add(this.panelSpace4);
            this.panelOutputColumnSize.Controls.Add(this.textBoxOuputColumnSize);
            this.panelOutputColumnSize.Controls.Add(this.panelOutputColumnSizeLabel);
            this.panelOutputColumnSize.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOutputColumnSize.Location = new System.Drawing.Point(0, 96);
            this.panelOutputColumnSize.Name = "panelOutputColumnSize";
            this.panelOutputColumnSize.Padding = new System.Windows.Forms.Padding(5);
            this.panelOutputColumnSize.Size = new System.Drawing.Size(573, 34);
            this.panelOutputColumnSize.TabIndex = 49;
            // 
            // panelSpace4
            // 
            this.panelSpace4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSpace4.Location = new System.Drawing.Point(186, 5);
            this.panelSpace4.Name = "panelSpace4";
            this.panelSpace4.Size = new System.Drawing.Size(382, 24);
            this.panelSpace4.TabIndex = 0;
            // 
            // textBoxOuputColumnSize
            // 
            this.textBoxOuputColumnSize.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxOuputColumnSize.Location = new System.Drawing.Point(145, 5);
            this.textBoxOuputColumnSize.MaxLength = 30;
            this.textBoxOuputColumnSize.Name = "textBoxOuputColumnSize";
            this.textBoxOuputColumnSize.Size = new System.Drawing.Size(41, 20);
            this.textBoxOuputColumnSize.TabIndex = 2;
            // 
            // panelOutputColumnSizeLabel
            // 
            this.panelOutputColumnSizeLabel.Controls.Add(this.labelOutputColumnSize);
            this.panelOutputColumnSizeLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelOutputColumnSizeLabel.Location = new System.Drawing.Point(5, 5);
            this.panelOutputColumnSizeLabel.Name = "panelOutputColumnSizeLabel";
            this.panelOutputColumnSizeLabel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panelOutputColumnSizeLabel.Size = new System.Drawing.Size(140, 24);
            this.panelOutputColumnSizeLabel.TabIndex = 1;
            // 
            // labelOutputColumnSize
            // 
            this.labelOutputColumnSize.AutoSize = true;
            this.labelOutputColumnSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelOutputColumnSize.Location = new System.Drawing.Point(0, 3);
            this.labelOutputColumnSize.Name = "labelOutputColumnSize";
            this.labelOutputColumnSize.Size = new System.Drawing.Size(103, 13);
            this.labelOutputColumnSize.TabIndex = 0;
            this.labelOutputColumnSize.Text = "Output Column Size:";
            this.labelOutputColumnSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelOutputColumnType
            // 
            this.panelOutputColumnType.Controls.Add(this.panelSpace3);
            this.panelOutputColumnType.Controls.Add(this.comboBoxOutputColumnType);
            this.panelOutputColumnType.Controls.Add(this.panelOutputColumnTypeLabel);
            this.panelOutputColumnType.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOutputColumnType.Location = new System.Drawing.Point(0, 62);
            this.panelOutputColumnType.Name = "panelOutputColumnType";
            this.panelOutputColumnType.Padding = new System.Windows.Forms.Padding(5);
            this.panelOutputColumnType.Size = new System.Drawing.Size(573, 34);
            this.panelOutputColumnType.TabIndex = 48;
            // 
            // panelSpace3
            // 
            this.panelSpace3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSpace3.Location = new System.Drawing.Point(291, 5);
            this.panelSpace3.Name = "panelSpace3";
            this.panelSpace3.Size = new System.Drawing.Size(277, 24);
            this.panelSpace3.TabIndex = 2;
            // 
            // comboBoxOutputColumnType
            // 
            this.comboBoxOutputColumnType.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboBoxOutputColumnType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOutputColumnType.FormattingEnabled = true;
            this.comboBoxOutputColumnType.Location = new System.Drawing.Point(145, 5);
            this.comboBoxOutputColumnType.Name = "comboBoxOutputColumnType";
            this.comboBoxOutputColumnType.Size = new System.Drawing.Size(146, 21);
            this.comboBoxOutputColumnType.TabIndex = 1;
            // 
            // panelOutputColumnTypeLabel
            // 
            this.panelOutputColumnTypeLabel.Controls.Add(this.labelOutputColumnType);
            this.panelOutputColumnTypeLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelOutputColumnTypeLabel.Location = new System.Drawing.Point(5, 5);
            this.panelOutputColumnTypeLabel.Name = "panelOutputColumnTypeLabel";
            this.panelOutputColumnTypeLabel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panelOutputColumnTypeLabel.Size = new System.Drawing.Size(140, 24);
            this.panelOutputColumnTypeLabel.TabIndex = 0;
            // 
            // labelOutputColumnType
            // 
            this.labelOutputColumnType.AutoSize = true;
            this.labelOutputColumnType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelOutputColumnType.Location = new System.Drawing.Point(0, 3);
            this.labelOutputColumnType.Name = "labelOutputColumnType";
            this.labelOutputColumnType.Size = new System.Drawing.Size(107, 13);
            this.labelOutputColumnType.TabIndex = 0;
            this.labelOutputColumnType.Text = "Output Column Type:";
            this.labelOutputColumnType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelOutputColumnName
            // 
            this.panelOutputColumnName.Controls.Add(this.panelSpace2);
            this.panelOutputColumnName.Controls.Add(this.textBoxOutputColumnName);
            this.panelOutputColumnName.Controls.Add(this.panelOutputColumnNameLabel);
            this.panelOutputColumnName.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOutputColumnName.Location = new System.Drawing.Point(0, 31);
            this.panelOutputColumnName.Name = "panelOutputColumnName";
            this.panelOutputColumnName.Padding = new System.Windows.Forms.Padding(5);
            this.panelOutputColumnName.Size = new System.Drawing.Size(573, 31);
            this.panelOutputColumnName.TabIndex = 46;
            // 
            // panelSpace2
            // 
            this.panelSpace2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSpace2.Location = new System.Drawing.Point(291, 5);
            this.panelSpace2.Name = "panelSpace2";
            this.panelSpace2.Size = new System.Drawing.Size(277, 21);
            this.panelSpace2.TabIndex = 2;
            // 
            // textBoxOutputColumnName
            // 
            this.textBoxOutputColumnName.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxOutputColumnName.Location = new System.Drawing.Point(145, 5);
            this.textBoxOutputColumnName.MaxLength = 30;
            this.textBoxOutputColumnName.Name = "textBoxOutputColumnName";
            this.textBoxOutputColumnName.Size = new System.Drawing.Size(146, 20);
            this.textBoxOutputColumnName.TabIndex = 1;
            // 
            // panelOutputColumnNameLabel
            // 
            this.panelOutputColumnNameLabel.Controls.Add(this.labelOutputColumnName);
            this.panelOutputColumnNameLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelOutputColumnNameLabel.Location = new System.Drawing.Point(5, 5);
            this.panelOutputColumnNameLabel.Name = "panelOutputColumnNameLabel";
            this.panelOutputColumnNameLabel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panelOutputColumnNameLabel.Size = new System.Drawing.Size(140, 21);
            this.panelOutputColumnNameLabel.TabIndex = 0;
            // 
            // labelOutputColumnName
            // 
            this.labelOutputColumnName.AutoSize = true;
            this.labelOutputColumnName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelOutputColumnName.Location = new System.Drawing.Point(0, 3);
            this.labelOutputColumnName.Name = "labelOutputColumnName";
            this.labelOutputColumnName.Size = new System.Drawing.Size(111, 13);
            this.labelOutputColumnName.TabIndex = 0;
            this.labelOutputColumnName.Text = "Output Column Name:";
            this.labelOutputColumnName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelDisplayName
            // 
            this.panelDisplayName.Controls.Add(this.panelSpace1);
            this.panelDisplayName.Controls.Add(this.textBoxDisplayName);
            this.panelDisplayName.Controls.Add(this.panelDisplayNameLabel);
            this.panelDisplayName.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDisplayName.Location = new System.Drawing.Point(0, 0);
            this.panelDisplayName.Name = "panelDisplayName";
            this.panelDisplayName.Padding = new System.Windows.Forms.Padding(5);
            this.panelDisplayName.Size = new System.Drawing.Size(573, 31);
            this.panelDisplayName.TabIndex = 45;
            // 
            // panelSpace1
            // 
            this.panelSpace1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSpace1.Location = new System.Drawing.Point(291, 5);
            this.panelSpace1.Name = "panelSpace1";
            this.panelSpace1.Size = new System.Drawing.Size(277, 21);
            this.panelSpace1.TabIndex = 2;
            // 
            // textBoxDisplayName
            // 
            this.textBoxDisplayName.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxDisplayName.Location = new System.Drawing.Point(145, 5);
            this.textBoxDisplayName.MaxLength = 30;
            this.textBoxDisplayName.Name = "textBoxDisplayName";
            this.textBoxDisplayName.Size = new System.Drawing.Size(146, 20);
            this.textBoxDisplayName.TabIndex = 1;
            // 
            // panelDisplayNameLabel
            // 
            this.panelDisplayNameLabel.Controls.Add(this.lblDisplayName);
            this.panelDisplayNameLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelDisplayNameLabel.Location = new System.Drawing.Point(5, 5);
            this.panelDisplayNameLabel.Name = "panelDisplayNameLabel";
            this.panelDisplayNameLabel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panelDisplayNameLabel.Size = new System.Drawing.Size(140, 21);
            this.panelDisplayNameLabel.TabIndex = 0;
            // 
            // lblDisplayName
            // 
            this.lblDisplayName.AutoSize = true;
            this.lblDisplayName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDisplayName.Location = new System.Drawing.Point(0, 3);
            this.lblDisplayName.Name = "lblDisplayName";
            this.lblDisplayName.Padding = new System.Windows.Forms.Padding(0, 3, 5, 0);
            this.lblDisplayName.Size = new System.Drawing.Size(80, 16);
            this.lblDisplayName.TabIndex = 0;
            this.lblDisplayName.Text = "Display Name:";
            this.lblDisplayName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // errorProviderUserStat
            // 
            this.errorProviderUserStat.ContainerControl = this;
            // 
            // VELVIMEXUserStat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(591, 326);
            this.Controls.Add(this.panelSQLStatementText);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelActions);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VELVIMEXUserStat";
            this.Padding = new System.Windows.Forms.Padding(9);
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "User Stat";
            this.panelActions.ResumeLayout(false);
            this.panelSQLStatementLabel.ResumeLayout(false);
            this.panelSQLStatementLabel.PerformLayout();
            this.panelSQLStatementText.ResumeLayout(false);
            this.panelSQLStatementText.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panelOutputColumnSize.ResumeLayout(false);
            this.panelOutputColumnSize.PerformLayout();
            this.panelOutputColumnSizeLabel.ResumeLayout(false);
            this.panelOutputColumnSizeLabel.PerformLayout();
            this.panelOutputColumnType.ResumeLayout(false);
            this.panelOutputColumnTypeLabel.ResumeLayout(false);
            this.panelOutputColumnTypeLabel.PerformLayout();
            this.panelOutputColumnName.ResumeLayout(false);
            this.panelOutputColumnName.PerformLayout();
            this.panelOutputColumnNameLabel.ResumeLayout(false);
            this.panelOutputColumnNameLabel.PerformLayout();
            this.panelDisplayName.ResumeLayout(false);
            this.panelDisplayName.PerformLayout();
            this.panelDisplayNameLabel.ResumeLayout(false);
            this.panelDisplayNameLabel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderUserStat)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelActions;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Panel panelSQLStatementLabel;
        private System.Windows.Forms.Label labelSQLStatement;
        private System.Windows.Forms.Panel panelSQLStatementText;
        private System.Windows.Forms.TextBox textBoxSQLStatement;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelDisplayName;
        private System.Windows.Forms.TextBox textBoxDisplayName;
        private System.Windows.Forms.Panel panelOutputColumnName;
        private System.Windows.Forms.TextBox textBoxOutputColumnName;
        private System.Windows.Forms.Panel panelOutputColumnType;
        private System.Windows.Forms.ComboBox comboBoxOutputColumnType;
        private System.Windows.Forms.Panel panelOutputColumnSize;
        private System.Windows.Forms.TextBox textBoxOuputColumnSize;
        private System.Windows.Forms.Panel panelSpace1;
        private System.Windows.Forms.Panel panelSpace2;
        private System.Windows.Forms.Panel panelSpace3;
        private System.Windows.Forms.Panel panelSpace4;
        private System.Windows.Forms.Panel panelDisplayNameLabel;
        private System.Windows.Forms.Label lblDisplayName;
        private System.Windows.Forms.Panel panelOutputColumnNameLabel;
        private System.Windows.Forms.Label labelOutputColumnName;
        private System.Windows.Forms.Panel panelOutputColumnTypeLabel;
        private System.Windows.Forms.Label labelOutputColumnType;
        private System.Windows.Forms.Panel panelOutputColumnSizeLabel;
        private System.Windows.Forms.Label labelOutputColumnSize;
        private System.Windows.Forms.ErrorProvider errorProviderUserStat;
    }
}
