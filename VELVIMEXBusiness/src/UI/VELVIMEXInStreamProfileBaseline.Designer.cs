namespace VELVIMEX.Business.UI
{
    partial class VELVIMEXInStreamProfileBaseLine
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
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.splitContainerTop = new System.Windows.Forms.SplitContainer();
            this.cmbInStreamProfile = new System.Windows.Forms.ComboBox();
            this.lblInStreamProfile = new System.Windows.Forms.Label();
            this.splitContainerMiddle1 = new System.Windows.Forms.SplitContainer();
            this.pnlZeroCntPercent = new System.Windows.Forms.Panel();
            this.txtZeroCntPercent = new System.Windows.Forms.TextBox();
            this.lblZeroCntPercent = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cmbBlankCountSourceData = new System.Windows.Forms.ComboBox();
            this.lblBlankCountSourceData = new System.Windows.Forms.Label();
            this.pnlBlankCntWeight = new System.Windows.Forms.Panel();
            this.txtBlankCntWeight = new System.Windows.Forms.TextBox();
            this.lblBlankCntWeight = new System.Windows.Forms.Label();
            this.pnlBlankCntPercent = new System.Windows.Forms.Panel();
            this.txtBlankCntPercent = new System.Windows.Forms.TextBox();
            this.lblBlankCntPercent = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.cmbNullCountSourceData = new System.Windows.Forms.ComboBox();
            this.lblNullCountSourceData = new System.Windows.Forms.Label();
            this.pnlNullCntWeight = new System.Windows.Forms.Panel();
            this.txtNullCntWeight = new System.Windows.Forms.TextBox();
            this.lblNullCntWeight = new System.Windows.Forms.Label();
            this.pnlNullCountPercent = new System.Windows.Forms.Panel();
            this.txtNullCountPercent = new System.Windows.Forms.TextBox();
            this.lblNullCountPercent = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtRowCntWeight = new System.Windows.Forms.TextBox();
            this.lblRowCnrWeight = new System.Windows.Forms.Label();
            this.pnlRowCntPercent = new System.Windows.Forms.Panel();
            this.txtRowCntPercent = new System.Windows.Forms.TextBox();
            this.lblRowCntPercent = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.cmbDuplicateCountSourceData = new System.Windows.Forms.ComboBox();
            this.lblDuplicateCountSourceData = new System.Windows.Forms.Label();
            this.pnlDuplicateCountWeight = new System.Windows.Forms.Panel();
            this.txtDuplicateCountWeight = new System.Windows.Forms.TextBox();
            this.lblDuplicateCountWeight = new System.Windows.Forms.Label();
            this.pnlDuplicateCountPercent = new System.Windows.Forms.Panel();
            this.txtDuplicateCountPercent = new System.Windows.Forms.TextBox();
            this.lblDuplicateCountPercent = new System.Windows.Forms.Label();
            this.pnlMeanValueWeght = new System.Windows.Forms.Panel();
            this.txtMeanValueWeight = new System.Windows.Forms.TextBox();
            this.lblMeanValueWeightAge = new System.Windows.Forms.Label();
            this.pnlMeanValuePercent = new System.Windows.Forms.Panel();
            this.txtMeanValuePercent = new System.Windows.Forms.TextBox();
            this.lblMeanValuePercent = new System.Windows.Forms.Label();
            this.pnlAverageWeght = new System.Windows.Forms.Panel();
            this.txtAverageWeght = new System.Windows.Forms.TextBox();
            this.lblAverageValueWeight = new System.Windows.Forms.Label();
            this.pnlAverage = new System.Windows.Forms.Panel();
            this.txtAveragePercent = new System.Windows.Forms.TextBox();
            this.lblAveragePercent = new System.Windows.Forms.Label();
            this.splitContainerMiddle2 = new System.Windows.Forms.SplitContainer();
            this.pnlPercentUniqueWeight = new System.Windows.Forms.Panel();
            this.txtPercentUniqueWeight = new System.Windows.Forms.TextBox();
            this.lblPercentUniqueWeight = new System.Windows.Forms.Label();
            this.pnlPercentUniquePercent = new System.Windows.Forms.Panel();
            this.txtPercentUniquePercent = new System.Windows.Forms.TextBox();
            this.lblPercentUniquePercent = new System.Windows.Forms.Label();
            this.pnlModeCountWeight = new System.Windows.Forms.Panel();
            this.txtModeCountWeight = new System.Windows.Forms.TextBox();
            this.lblModeCountWeight = new System.Windows.Forms.Label();
            this.pnlModeCountPercent = new System.Windows.Forms.Panel();
            this.txtModeCountPercent = new System.Windows.Forms.TextBox();
            this.lblModeCountPercent = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmbUniqueCountSourceData = new System.Windows.Forms.ComboBox();
            this.lblUniqueCountSourceData = new System.Windows.Forms.Label();
            this.pnlUniqueCntWeight = new System.Windows.Forms.Panel();
            this.txtUniqueCntWeight = new System.Windows.Forms.TextBox();
            this.lblUniqueCntWeight = new System.Windows.Forms.Label();
            this.pnlUniqueCntPercent = new System.Windows.Forms.Panel();
            this.txtUniqueCntPercent = new System.Windows.Forms.TextBox();
            this.lblUniqueCntPercent = new System.Windows.Forms.Label();
            this.pnlMaxBytesUsedWeight = new System.Windows.Forms.Panel();
            this.txtMaxBytesUsedWeight = new System.Windows.Forms.TextBox();
            this.lblMaxBytesUsedWeight = new System.Windows.Forms.Label();
            this.pnlMaxBytesUsedPercent = new System.Windows.Forms.Panel();
            this.txtMaxBytesUsedPercent = new System.Windows.Forms.TextBox();
            this.lblMaxBytesUsedPercent = new System.Windows.Forms.Label();
            this.pnlDomainCntWeight = new System.Windows.Forms.Panel();
            this.txtDomainCntWeight = new System.Windows.Forms.TextBox();
            this.lblDomainCntWeight = new System.Windows.Forms.Label();
            this.pnlDomainCntPercent = new System.Windows.Forms.Panel();
            this.txtDomainCntPercent = new System.Windows.Forms.TextBox();
            this.lblDomainCntPercent = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.cmbTrimWhiteSpaceSourceData = new System.Windows.Forms.ComboBox();
            this.lblTrimWhiteSpaceSourceData = new System.Windows.Forms.Label();
            this.pnlTrimWhiteWeight = new System.Windows.Forms.Panel();
            this.txtTrimWhiteWeight = new System.Windows.Forms.TextBox();
            this.lblTrimWhiteWeight = new System.Windows.Forms.Label();
            this.pnlTrimWhitePercent = new System.Windows.Forms.Panel();
            this.cmbTrimwhitespacePercentage = new System.Windows.Forms.ComboBox();
            this.lblTrimWhitePercent = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.cmbZeroCountSourceData = new System.Windows.Forms.ComboBox();
            this.lblZeroCountSourceData = new System.Windows.Forms.Label();
            this.pnlZeroCntWeight = new System.Windows.Forms.Panel();
            this.txtZeroCntWeight = new System.Windows.Forms.TextBox();
            this.lblZeroCntWeight = new System.Windows.Forms.Label();
            this.pnlStandardDeviationValueWeight = new System.Windows.Forms.Panel();
            this.txtStandardDeviationValueWeight = new System.Windows.Forms.TextBox();
            this.lblStandardDeviationValueWeight = new System.Windows.Forms.Label();
            this.pnlStandardDeviationValuePercent = new System.Windows.Forms.Panel();
            this.txtStandardDeviationValuePercent = new System.Windows.Forms.TextBox();
            this.lblStandardDeviationValuePercent = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.cmbHasSpecialCharSourceData = new System.Windows.Forms.ComboBox();
            this.lblHasSpecialCharSourceData = new System.Windows.Forms.Label();
            this.pnlHasSpecialCharactersWeight = new System.Windows.Forms.Panel();
            this.txtHasSpecialCharactersWeight = new System.Windows.Forms.TextBox();
            this.lblHasSpecialCharactersWeight = new System.Windows.Forms.Label();
            this.pnlHasSpecialCharactersPercent = new System.Windows.Forms.Panel();
            this.cmbHasspecialcharactersPercent = new System.Windows.Forms.ComboBox();
            this.lblHasSpecialCharactersPercent = new System.Windows.Forms.Label();
            this.pnlUniqueDomainPatternCountWeight = new System.Windows.Forms.Panel();
            this.txtUniqueDomainPatternCountWeight = new System.Windows.Forms.TextBox();
            this.lblUniqueDomainPatternCountWeight = new System.Windows.Forms.Label();
            this.pnlUniqueDomainPatternCountPercent = new System.Windows.Forms.Panel();
            this.txtUniqueDomainPatternCountPercent = new System.Windows.Forms.TextBox();
            this.lblUniqueDomainPatternCountPercent = new System.Windows.Forms.Label();
            this.pnlStandardizeMaintenanceWeight = new System.Windows.Forms.Panel();
            this.txtStandardizeMaintenanceWeight = new System.Windows.Forms.TextBox();
            this.lblStandardizeMaintenanceWeight = new System.Windows.Forms.Label();
            this.pnlStandardizeMaintenancePercent = new System.Windows.Forms.Panel();
            this.cmbStandardizemaintenancePercent = new System.Windows.Forms.ComboBox();
            this.lblStandardizeMaintenancePercent = new System.Windows.Forms.Label();
            this.pnlRecommendStandardizationWeight = new System.Windows.Forms.Panel();
            this.txtRecommendStandardizationWeight = new System.Windows.Forms.TextBox();
            this.lblRecommendStandardizationWeight = new System.Windows.Forms.Label();
            this.pnlRecommendStandardizationPercent = new System.Windows.Forms.Panel();
            this.cmbRecommendStandardizationPercent = new System.Windows.Forms.ComboBox();
            this.lblRecommendStandardizationPercent = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.cmbEmbeddedSpacesSourceData = new System.Windows.Forms.ComboBox();
            this.lblEmbeddedSpacesSourceData = new System.Windows.Forms.Label();
            this.pnlEmbeddedSpacesWeight = new System.Windows.Forms.Panel();
            this.txtEmbeddedSpacesWeight = new System.Windows.Forms.TextBox();
            this.lblEmbeddedSpacesWeight = new System.Windows.Forms.Label();
            this.pnlEmbeddedSpacesPercent = new System.Windows.Forms.Panel();
            this.cmbEmbeddedSpacesPercent = new System.Windows.Forms.ComboBox();
            this.lblEmbeddedSpacesPercent = new System.Windows.Forms.Label();
            this.pnlExceedsThresholdWeight = new System.Windows.Forms.Panel();
            this.txtExceedsThresholdWeight = new System.Windows.Forms.TextBox();
            this.lblExceedsThresholdWeight = new System.Windows.Forms.Label();
            this.pnlExceedsThresholdPercent = new System.Windows.Forms.Panel();
            this.cmbExceedsThresholdPercent = new System.Windows.Forms.ComboBox();
            this.lblExceedsThresholdPercent = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.splitContainerTop.Panel1.SuspendLayout();
            this.splitContainerTop.Panel2.SuspendLayout();
            this.splitContainerTop.SuspendLayout();
            this.splitContainerMiddle1.Panel1.SuspendLayout();
            this.splitContainerMiddle1.Panel2.SuspendLayout();
            this.splitContainerMiddle1.SuspendLayout();
            this.pnlZeroCntPercent.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlBlankCntWeight.SuspendLayout();
            this.pnlBlankCntPercent.SuspendLayout();
            this.panel7.SuspendLayout();
            this.pnlNullCntWeight.SuspendLayout();
            this.pnlNullCountPercent.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlRowCntPercent.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlDuplicateCountWeight.SuspendLayout();
            this.pnlDuplicateCountPercent.SuspendLayout();
            this.pnlMeanValueWeght.SuspendLayout();
            this.pnlMeanValuePercent.SuspendLayout();
            this.pnlAverageWeght.SuspendLayout();
            this.pnlAverage.SuspendLayout();
            this.splitContainerMiddle2.Panel1.SuspendLayout();
            this.splitContainerMiddle2.Panel2.SuspendLayout();
            this.splitContainerMiddle2.SuspendLayout();
            this.pnlPercentUniqueWeight.SuspendLayout();
            this.pnlPercentUniquePercent.SuspendLayout();
            this.pnlModeCountWeight.SuspendLayout();
            this.pnlModeCountPercent.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlUniqueCntWeight.SuspendLayout();
            this.pnlUniqueCntPercent.SuspendLayout();
            this.pnlMaxBytesUsedWeight.SuspendLayout();
            this.pnlMaxBytesUsedPercent.SuspendLayout();
            this.pnlDomainCntWeight.SuspendLayout();
            this.pnlDomainCntPercent.SuspendLayout();
            this.panel5.SuspendLayout();
            this.pnlTrimWhiteWeight.SuspendLayout();
            this.pnlTrimWhitePercent.SuspendLayout();
            this.panel8.SuspendLayout();
            this.pnlZeroCntWeight.SuspendLayout();
            this.pnlStandardDeviationValueWeight.SuspendLayout();
            this.pnlStandardDeviationValuePercent.SuspendLayout();
            this.panel10.SuspendLayout();
            this.pnlHasSpecialCharactersWeight.SuspendLayout();
            this.pnlHasSpecialCharactersPercent.SuspendLayout();
            this.pnlUniqueDomainPatternCountWeight.SuspendLayout();
            this.pnlUniqueDomainPatternCountPercent.SuspendLayout();
            this.pnlStandardizeMaintenanceWeight.SuspendLayout();
            this.pnlStandardizeMaintenancePercent.SuspendLayout();
            this.pnlRecommendStandardizationWeight.SuspendLayout();
            this.pnlRecommendStandardizationPercent.SuspendLayout();
            this.panel9.SuspendLayout();
            this.pnlEmbeddedSpacesWeight.SuspendLayout();
            this.pnlEmbeddedSpacesPercent.SuspendLayout();
            this.pnlExceedsThresholdWeight.SuspendLayout();
            this.pnlExceedsThresholdPercent.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.IsSplitterFixed = true;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.splitContainerTop);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.btnClose);
            this.splitContainerMain.Panel2.Controls.Add(this.btnSave);
            this.splitContainerMain.Size = new System.Drawing.Size(957, 499);
            this.splitContainerMain.SplitterDistance = 456;
            this.splitContainerMain.TabIndex = 0;
            // 
            // splitContainerTop
            // 
            this.splitContainerTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainerTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerTop.IsSplitterFixed = true;
            this.splitContainerTop.Location = new System.Drawing.Point(0, 0);
            this.splitContainerTop.Name = "splitContainerTop";
            this.splitContainerTop.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerTop.Panel1
            // 
            this.splitContainerTop.Panel1.Controls.Add(this.cmbInStreamProfile);
            this.splitContainerTop.Panel1.Controls.Add(this.lblInStreamProfile);
            // 
            // splitContainerTop.Panel2
            // 
            this.splitContainerTop.Panel2.Controls.Add(this.splitContainerMiddle1);
            this.splitContainerTop.Size = new System.Drawing.Size(957, 456);
            this.splitContainerTop.SplitterDistance = 37;
            this.splitContainerTop.TabIndex = 0;
            // 
            // cmbInStreamProfile
            // 
            this.cmbInStreamProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInStreamProfile.FormattingEnabled = true;
            this.cmbInStreamProfile.Items.AddRange(new object[] {
            "True",
            "False"});
            this.cmbInStreamProfile.Location = new System.Drawing.Point(455, 10);
            this.cmbInStreamProfile.Name = "cmbInStreamProfile";
            this.cmbInStreamProfile.Size = new System.Drawing.Size(151, 21);
            this.cmbInStreamProfile.TabIndex = 1;
            // 
            // lblInStreamProfile
            // 
            this.lblInStreamProfile.AutoSize = true;
            this.lblInStreamProfile.Location = new System.Drawing.Point(349, 14);
            this.lblInStreamProfile.Name = "lblInStreamProfile";
            this.lblInStreamProfile.Size = new System.Drawing.Size(101, 13);
            this.lblInStreamProfile.TabIndex = 0;
            this.lblInStreamProfile.Text = "Is InStream Profile: -";
            // 
            // splitContainerMiddle1
            // 
            this.splitContainerMiddle1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMiddle1.IsSplitterFixed = true;
            this.splitContainerMiddle1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMiddle1.Name = "splitContainerMiddle1";
            // 
            // splitContainerMiddle1.Panel1
            // 
            this.splitContainerMiddle1.Panel1.Controls.Add(this.pnlZeroCntPercent);
            this.splitContainerMiddle1.Panel1.Controls.Add(this.panel3);
            this.splitContainerMiddle1.Panel1.Controls.Add(this.pnlBlankCntWeight);
            this.splitContainerMiddle1.Panel1.Controls.Add(this.pnlBlankCntPercent);
            this.splitContainerMiddle1.Panel1.Controls.Add(this.panel7);
            this.splitContainerMiddle1.Panel1.Controls.Add(this.pnlNullCntWeight);
            this.splitContainerMiddle1.Panel1.Controls.Add(this.pnlNullCountPercent);
            this.splitContainerMiddle1.Panel1.Controls.Add(this.panel1);
            this.splitContainerMiddle1.Panel1.Controls.Add(this.pnlRowCntPercent);
            this.splitContainerMiddle1.Panel1.Controls.Add(this.panel4);
            this.splitContainerMiddle1.Panel1.Controls.Add(this.pnlDuplicateCountWeight);
            this.splitContainerMiddle1.Panel1.Controls.Add(this.pnlDuplicateCountPercent);
            this.splitContainerMiddle1.Panel1.Controls.Add(this.pnlMeanValueWeght);
            this.splitContainerMiddle1.Panel1.Controls.Add(this.pnlMeanValuePercent);
            this.splitContainerMiddle1.Panel1.Controls.Add(this.pnlAverageWeght);
            this.splitContainerMiddle1.Panel1.Controls.Add(this.pnlAverage);
            // 
            // splitContainerMiddle1.Panel2
            // 
            this.splitContainerMiddle1.Panel2.Controls.Add(this.splitContainerMiddle2);
            this.splitContainerMiddle1.Size = new System.Drawing.Size(955, 413);
            this.splitContainerMiddle1.SplitterDistance = 296;
            this.splitContainerMiddle1.TabIndex = 0;
            this.splitContainerMiddle1.TabStop = false;
            // 
            // pnlZeroCntPercent
            // 
            this.pnlZeroCntPercent.Controls.Add(this.txtZeroCntPercent);
            this.pnlZeroCntPercent.Controls.Add(this.lblZeroCntPercent);
            this.pnlZeroCntPercent.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlZeroCntPercent.Location = new System.Drawing.Point(0, 389);
            this.pnlZeroCntPercent.Name = "pnlZeroCntPercent";
            this.pnlZeroCntPercent.Size = new System.Drawing.Size(296, 26);
            this.pnlZeroCntPercent.TabIndex = 69;
            // 
            // txtZeroCntPercent
            // 
            this.txtZeroCntPercent.Enabled = false;
            this.txtZeroCntPercent.Location = new System.Drawing.Point(162, 3);
            this.txtZeroCntPercent.MaxLength = 6;
            this.txtZeroCntPercent.Name = "txtZeroCntPercent";
            this.txtZeroCntPercent.Size = new System.Drawing.Size(127, 20);
            this.txtZeroCntPercent.TabIndex = 1;
            this.txtZeroCntPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblZeroCntPercent
            // 
            this.lblZeroCntPercent.AutoSize = true;
            this.lblZeroCntPercent.Location = new System.Drawing.Point(28, 6);
            this.lblZeroCntPercent.Name = "lblZeroCntPercent";
            this.lblZeroCntPercent.Size = new System.Drawing.Size(124, 13);
            this.lblZeroCntPercent.TabIndex = 0;
            this.lblZeroCntPercent.Text = "ZeroCount Percentage: -";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cmbBlankCountSourceData);
            this.panel3.Controls.Add(this.lblBlankCountSourceData);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 363);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(296, 26);
            this.panel3.TabIndex = 68;
            // 
            // cmbBlankCountSourceData
            // 
            this.cmbBlankCountSourceData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBlankCountSourceData.Enabled = false;
            this.cmbBlankCountSourceData.FormattingEnabled = true;
            this.cmbBlankCountSourceData.Items.AddRange(new object[] {
            "True",
            "False"});
            this.cmbBlankCountSourceData.Location = new System.Drawing.Point(162, 2);
            this.cmbBlankCountSourceData.Name = "cmbBlankCountSourceData";
            this.cmbBlankCountSourceData.Size = new System.Drawing.Size(127, 21);
            this.cmbBlankCountSourceData.TabIndex = 1;
            // 
            // lblBlankCountSourceData
            // 
            this.lblBlankCountSourceData.AutoSize = true;
            this.lblBlankCountSourceData.Location = new System.Drawing.Point(19, 6);
            this.lblBlankCountSourceData.Name = "lblBlankCountSourceData";
            this.lblBlankCountSourceData.Size = new System.Drawing.Size(128, 13);
            this.lblBlankCountSourceData.TabIndex = 0;
            this.lblBlankCountSourceData.Text = "BlankCountSourceData: -";
            // 
            // pnlBlankCntWeight
            // 
            this.pnlBlankCntWeight.Controls.Add(this.txtBlankCntWeight);
            this.pnlBlankCntWeight.Controls.Add(this.lblBlankCntWeight);
            this.pnlBlankCntWeight.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBlankCntWeight.Location = new System.Drawing.Point(0, 338);
            this.pnlBlankCntWeight.Name = "pnlBlankCntWeight";
            this.pnlBlankCntWeight.Size = new System.Drawing.Size(296, 25);
            this.pnlBlankCntWeight.TabIndex = 67;
            // 
            // txtBlankCntWeight
            // 
            this.txtBlankCntWeight.Enabled = false;
            this.txtBlankCntWeight.Location = new System.Drawing.Point(162, 3);
            this.txtBlankCntWeight.MaxLength = 6;
            this.txtBlankCntWeight.Name = "txtBlankCntWeight";
            this.txtBlankCntWeight.Size = new System.Drawing.Size(127, 20);
            this.txtBlankCntWeight.TabIndex = 1;
            this.txtBlankCntWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblBlankCntWeight
            // 
            this.lblBlankCntWeight.AutoSize = true;
            this.lblBlankCntWeight.Location = new System.Drawing.Point(25, 6);
            this.lblBlankCntWeight.Name = "lblBlankCntWeight";
            this.lblBlankCntWeight.Size = new System.Drawing.Size(126, 13);
            this.lblBlankCntWeight.TabIndex = 0;
            this.lblBlankCntWeight.Text = "BlankCount Weightage: -";
            // 
            // pnlBlankCntPercent
            // 
            this.pnlBlankCntPercent.Controls.Add(this.txtBlankCntPercent);
            this.pnlBlankCntPercent.Controls.Add(this.lblBlankCntPercent);
            this.pnlBlankCntPercent.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBlankCntPercent.Location = new System.Drawing.Point(0, 312);
            this.pnlBlankCntPercent.Name = "pnlBlankCntPercent";
            this.pnlBlankCntPercent.Size = new System.Drawing.Size(296, 26);
            this.pnlBlankCntPercent.TabIndex = 66;
            // 
            // txtBlankCntPercent
            // 
            this.txtBlankCntPercent.Enabled = false;
            this.txtBlankCntPercent.Location = new System.Drawing.Point(162, 3);
            this.txtBlankCntPercent.MaxLength = 6;
            this.txtBlankCntPercent.Name = "txtBlankCntPercent";
            this.txtBlankCntPercent.Size = new System.Drawing.Size(127, 20);
            this.txtBlankCntPercent.TabIndex = 1;
            this.txtBlankCntPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblBlankCntPercent
            // 
            this.lblBlankCntPercent.AutoSize = true;
            this.lblBlankCntPercent.Location = new System.Drawing.Point(23, 6);
            this.lblBlankCntPercent.Name = "lblBlankCntPercent";
            this.lblBlankCntPercent.Size = new System.Drawing.Size(129, 13);
            this.lblBlankCntPercent.TabIndex = 0;
            this.lblBlankCntPercent.Text = "BlankCount Percentage: -";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.cmbNullCountSourceData);
            this.panel7.Controls.Add(this.lblNullCountSourceData);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 286);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(296, 26);
            this.panel7.TabIndex = 65;
            // 
            // cmbNullCountSourceData
            // 
            this.cmbNullCountSourceData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNullCountSourceData.Enabled = false;
            this.cmbNullCountSourceData.FormattingEnabled = true;
            this.cmbNullCountSourceData.Items.AddRange(new object[] {
            "True",
            "False"});
            this.cmbNullCountSourceData.Location = new System.Drawing.Point(162, 3);
            this.cmbNullCountSourceData.Name = "cmbNullCountSourceData";
            this.cmbNullCountSourceData.Size = new System.Drawing.Size(127, 21);
            this.cmbNullCountSourceData.TabIndex = 2;
            // 
            // lblNullCountSourceData
            // 
            this.lblNullCountSourceData.AutoSize = true;
            this.lblNullCountSourceData.Location = new System.Drawing.Point(33, 6);
            this.lblNullCountSourceData.Name = "lblNullCountSourceData";
            this.lblNullCountSourceData.Size = new System.Drawing.Size(119, 13);
            this.lblNullCountSourceData.TabIndex = 0;
            this.lblNullCountSourceData.Text = "NullCountSourceData: -";
            // 
            // pnlNullCntWeight
            // 
            this.pnlNullCntWeight.Controls.Add(this.txtNullCntWeight);
            this.pnlNullCntWeight.Controls.Add(this.lblNullCntWeight);
            this.pnlNullCntWeight.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNullCntWeight.Location = new System.Drawing.Point(0, 261);
            this.pnlNullCntWeight.Name = "pnlNullCntWeight";
            this.pnlNullCntWeight.Size = new System.Drawing.Size(296, 25);
            this.pnlNullCntWeight.TabIndex = 51;
            // 
            // txtNullCntWeight
            // 
            this.txtNullCntWeight.Enabled = false;
            this.txtNullCntWeight.Location = new System.Drawing.Point(162, 3);
            this.txtNullCntWeight.MaxLength = 6;
            this.txtNullCntWeight.Name = "txtNullCntWeight";
            this.txtNullCntWeight.Size = new System.Drawing.Size(127, 20);
            this.txtNullCntWeight.TabIndex = 1;
            this.txtNullCntWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblNullCntWeight
            // 
            this.lblNullCntWeight.AutoSize = true;
            this.lblNullCntWeight.Location = new System.Drawing.Point(34, 6);
            this.lblNullCntWeight.Name = "lblNullCntWeight";
            this.lblNullCntWeight.Size = new System.Drawing.Size(117, 13);
            this.lblNullCntWeight.TabIndex = 0;
            this.lblNullCntWeight.Text = "NullCount Weightage: -";
            // 
            // pnlNullCountPercent
            // 
            this.pnlNullCountPercent.Controls.Add(this.txtNullCountPercent);
            this.pnlNullCountPercent.Controls.Add(this.lblNullCountPercent);
            this.pnlNullCountPercent.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNullCountPercent.Location = new System.Drawing.Point(0, 235);
            this.pnlNullCountPercent.Name = "pnlNullCountPercent";
            this.pnlNullCountPercent.Size = new System.Drawing.Size(296, 26);
            this.pnlNullCountPercent.TabIndex = 50;
            // 
            // txtNullCountPercent
            // 
            this.txtNullCountPercent.Enabled = false;
            this.txtNullCountPercent.Location = new System.Drawing.Point(162, 3);
            this.txtNullCountPercent.MaxLength = 6;
            this.txtNullCountPercent.Name = "txtNullCountPercent";
            this.txtNullCountPercent.Size = new System.Drawing.Size(127, 20);
            this.txtNullCountPercent.TabIndex = 1;
            this.txtNullCountPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblNullCountPercent
            // 
            this.lblNullCountPercent.AutoSize = true;
            this.lblNullCountPercent.Location = new System.Drawing.Point(32, 6);
            this.lblNullCountPercent.Name = "lblNullCountPercent";
            this.lblNullCountPercent.Size = new System.Drawing.Size(120, 13);
            this.lblNullCountPercent.TabIndex = 0;
            this.lblNullCountPercent.Text = "NullCount Percentage: -";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtRowCntWeight);
            this.panel1.Controls.Add(this.lblRowCnrWeight);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 210);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(296, 25);
            this.panel1.TabIndex = 49;
            // 
            // txtRowCntWeight
            // 
            this.txtRowCntWeight.Enabled = false;
            this.txtRowCntWeight.Location = new System.Drawing.Point(162, 3);
            this.txtRowCntWeight.MaxLength = 6;
            this.txtRowCntWeight.Name = "txtRowCntWeight";
            this.txtRowCntWeight.Size = new System.Drawing.Size(127, 20);
            this.txtRowCntWeight.TabIndex = 1;
            this.txtRowCntWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRowCnrWeight
            // 
            this.lblRowCnrWeight.AutoSize = true;
            this.lblRowCnrWeight.Location = new System.Drawing.Point(30, 6);
            this.lblRowCnrWeight.Name = "lblRowCnrWeight";
            this.lblRowCnrWeight.Size = new System.Drawing.Size(121, 13);
            this.lblRowCnrWeight.TabIndex = 0;
            this.lblRowCnrWeight.Text = "RowCount Weightage: -";
            // 
            // pnlRowCntPercent
            // 
            this.pnlRowCntPercent.Controls.Add(this.txtRowCntPercent);
            this.pnlRowCntPercent.Controls.Add(this.lblRowCntPercent);
            this.pnlRowCntPercent.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRowCntPercent.Location = new System.Drawing.Point(0, 184);
            this.pnlRowCntPercent.Name = "pnlRowCntPercent";
            this.pnlRowCntPercent.Size = new System.Drawing.Size(296, 26);
            this.pnlRowCntPercent.TabIndex = 48;
            // 
            // txtRowCntPercent
            // 
            this.txtRowCntPercent.Enabled = false;
            this.txtRowCntPercent.Location = new System.Drawing.Point(162, 3);
            this.txtRowCntPercent.MaxLength = 6;
            this.txtRowCntPercent.Name = "txtRowCntPercent";
            this.txtRowCntPercent.Size = new System.Drawing.Size(127, 20);
            this.txtRowCntPercent.TabIndex = 1;
            this.txtRowCntPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRowCntPercent
            // 
            this.lblRowCntPercent.AutoSize = true;
            this.lblRowCntPercent.Location = new System.Drawing.Point(32, 6);
            this.lblRowCntPercent.Name = "lblRowCntPercent";
            this.lblRowCntPercent.Size = new System.Drawing.Size(124, 13);
            this.lblRowCntPercent.TabIndex = 0;
            this.lblRowCntPercent.Text = "RowCount Percentage: -";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.cmbDuplicateCountSourceData);
            this.panel4.Controls.Add(this.lblDuplicateCountSourceData);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 158);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(296, 26);
            this.panel4.TabIndex = 47;
            // 
            // cmbDuplicateCountSourceData
            // 
            this.cmbDuplicateCountSourceData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDuplicateCountSourceData.Enabled = false;
            this.cmbDuplicateCountSourceData.FormattingEnabled = true;
            this.cmbDuplicateCountSourceData.Items.AddRange(new object[] {
            "True",
            "False"});
            this.cmbDuplicateCountSourceData.Location = new System.Drawing.Point(162, 2);
            this.cmbDuplicateCountSourceData.Name = "cmbDuplicateCountSourceData";
            this.cmbDuplicateCountSourceData.Size = new System.Drawing.Size(127, 21);
            this.cmbDuplicateCountSourceData.TabIndex = 1;
            // 
            // lblDuplicateCountSourceData
            // 
            this.lblDuplicateCountSourceData.AutoSize = true;
            this.lblDuplicateCountSourceData.Location = new System.Drawing.Point(0, 6);
            this.lblDuplicateCountSourceData.Name = "lblDuplicateCountSourceData";
            this.lblDuplicateCountSourceData.Size = new System.Drawing.Size(146, 13);
            this.lblDuplicateCountSourceData.TabIndex = 0;
            this.lblDuplicateCountSourceData.Text = "DuplicateCountSourceData: -";
            // 
            // pnlDuplicateCountWeight
            // 
            this.pnlDuplicateCountWeight.Controls.Add(this.txtDuplicateCountWeight);
            this.pnlDuplicateCountWeight.Controls.Add(this.lblDuplicateCountWeight);
            this.pnlDuplicateCountWeight.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDuplicateCountWeight.Location = new System.Drawing.Point(0, 133);
            this.pnlDuplicateCountWeight.Name = "pnlDuplicateCountWeight";
            this.pnlDuplicateCountWeight.Size = new System.Drawing.Size(296, 25);
            this.pnlDuplicateCountWeight.TabIndex = 35;
            // 
            // txtDuplicateCountWeight
            // 
            this.txtDuplicateCountWeight.Enabled = false;
            this.txtDuplicateCountWeight.Location = new System.Drawing.Point(162, 3);
            this.txtDuplicateCountWeight.MaxLength = 6;
            this.txtDuplicateCountWeight.Name = "txtDuplicateCountWeight";
            this.txtDuplicateCountWeight.Size = new System.Drawing.Size(127, 20);
            this.txtDuplicateCountWeight.TabIndex = 1;
            this.txtDuplicateCountWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDuplicateCountWeight
            // 
            this.lblDuplicateCountWeight.AutoSize = true;
            this.lblDuplicateCountWeight.Location = new System.Drawing.Point(11, 3);
            this.lblDuplicateCountWeight.Name = "lblDuplicateCountWeight";
            this.lblDuplicateCountWeight.Size = new System.Drawing.Size(144, 13);
            this.lblDuplicateCountWeight.TabIndex = 0;
            this.lblDuplicateCountWeight.Text = "DuplicateCount Weightage: -";
            // 
            // pnlDuplicateCountPercent
            // 
            this.pnlDuplicateCountPercent.Controls.Add(this.txtDuplicateCountPercent);
            this.pnlDuplicateCountPercent.Controls.Add(this.lblDuplicateCountPercent);
            this.pnlDuplicateCountPercent.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDuplicateCountPercent.Location = new System.Drawing.Point(0, 107);
            this.pnlDuplicateCountPercent.Name = "pnlDuplicateCountPercent";
            this.pnlDuplicateCountPercent.Size = new System.Drawing.Size(296, 26);
            this.pnlDuplicateCountPercent.TabIndex = 34;
            // 
            // txtDuplicateCountPercent
            // 
            this.txtDuplicateCountPercent.Enabled = false;
            this.txtDuplicateCountPercent.Location = new System.Drawing.Point(162, 3);
            this.txtDuplicateCountPercent.MaxLength = 6;
            this.txtDuplicateCountPercent.Name = "txtDuplicateCountPercent";
            this.txtDuplicateCountPercent.Size = new System.Drawing.Size(127, 20);
            this.txtDuplicateCountPercent.TabIndex = 1;
            this.txtDuplicateCountPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDuplicateCountPercent
            // 
            this.lblDuplicateCountPercent.AutoSize = true;
            this.lblDuplicateCountPercent.Location = new System.Drawing.Point(9, 6);
            this.lblDuplicateCountPercent.Name = "lblDuplicateCountPercent";
            this.lblDuplicateCountPercent.Size = new System.Drawing.Size(147, 13);
            this.lblDuplicateCountPercent.TabIndex = 0;
            this.lblDuplicateCountPercent.Text = "DuplicateCount Percentage: -";
            // 
            // pnlMeanValueWeght
            // 
            this.pnlMeanValueWeght.Controls.Add(this.txtMeanValueWeight);
            this.pnlMeanValueWeght.Controls.Add(this.lblMeanValueWeightAge);
            this.pnlMeanValueWeght.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMeanValueWeght.Location = new System.Drawing.Point(0, 81);
            this.pnlMeanValueWeght.Name = "pnlMeanValueWeght";
            this.pnlMeanValueWeght.Size = new System.Drawing.Size(296, 26);
            this.pnlMeanValueWeght.TabIndex = 33;
            // 
            // txtMeanValueWeight
            // 
            this.txtMeanValueWeight.Enabled = false;
            this.txtMeanValueWeight.Location = new System.Drawing.Point(162, 3);
            this.txtMeanValueWeight.MaxLength = 6;
            this.txtMeanValueWeight.Name = "txtMeanValueWeight";
            this.txtMeanValueWeight.Size = new System.Drawing.Size(127, 20);
            this.txtMeanValueWeight.TabIndex = 1;
            this.txtMeanValueWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMeanValueWeightAge
            // 
            this.lblMeanValueWeightAge.AutoSize = true;
            this.lblMeanValueWeightAge.Location = new System.Drawing.Point(30, 6);
            this.lblMeanValueWeightAge.Name = "lblMeanValueWeightAge";
            this.lblMeanValueWeightAge.Size = new System.Drawing.Size(125, 13);
            this.lblMeanValueWeightAge.TabIndex = 0;
            this.lblMeanValueWeightAge.Text = "MeanValue Weightage: -";
            // 
            // pnlMeanValuePercent
            // 
            this.pnlMeanValuePercent.Controls.Add(this.txtMeanValuePercent);
            this.pnlMeanValuePercent.Controls.Add(this.lblMeanValuePercent);
            this.pnlMeanValuePercent.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMeanValuePercent.Location = new System.Drawing.Point(0, 55);
            this.pnlMeanValuePercent.Name = "pnlMeanValuePercent";
            this.pnlMeanValuePercent.Size = new System.Drawing.Size(296, 26);
            this.pnlMeanValuePercent.TabIndex = 32;
            // 
            // txtMeanValuePercent
            // 
            this.txtMeanValuePercent.Enabled = false;
            this.txtMeanValuePercent.Location = new System.Drawing.Point(162, 4);
            this.txtMeanValuePercent.MaxLength = 6;
            this.txtMeanValuePercent.Name = "txtMeanValuePercent";
            this.txtMeanValuePercent.Size = new System.Drawing.Size(127, 20);
            this.txtMeanValuePercent.TabIndex = 1;
            this.txtMeanValuePercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMeanValuePercent
            // 
            this.lblMeanValuePercent.AutoSize = true;
            this.lblMeanValuePercent.Location = new System.Drawing.Point(28, 6);
            this.lblMeanValuePercent.Name = "lblMeanValuePercent";
            this.lblMeanValuePercent.Size = new System.Drawing.Size(128, 13);
            this.lblMeanValuePercent.TabIndex = 0;
            this.lblMeanValuePercent.Text = "MeanValue Percentage: -";
            // 
            // pnlAverageWeght
            // 
            this.pnlAverageWeght.Controls.Add(this.txtAverageWeght);
            this.pnlAverageWeght.Controls.Add(this.lblAverageValueWeight);
            this.pnlAverageWeght.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAverageWeght.Location = new System.Drawing.Point(0, 29);
            this.pnlAverageWeght.Name = "pnlAverageWeght";
            this.pnlAverageWeght.Size = new System.Drawing.Size(296, 26);
            this.pnlAverageWeght.TabIndex = 31;
            // 
            // txtAverageWeght
            // 
            this.txtAverageWeght.Enabled = false;
            this.txtAverageWeght.Location = new System.Drawing.Point(162, 3);
            this.txtAverageWeght.MaxLength = 6;
            this.txtAverageWeght.Name = "txtAverageWeght";
            this.txtAverageWeght.Size = new System.Drawing.Size(127, 20);
            this.txtAverageWeght.TabIndex = 1;
            this.txtAverageWeght.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAverageValueWeight
            // 
            this.lblAverageValueWeight.AutoSize = true;
            this.lblAverageValueWeight.Location = new System.Drawing.Point(17, 6);
            this.lblAverageValueWeight.Name = "lblAverageValueWeight";
            this.lblAverageValueWeight.Size = new System.Drawing.Size(138, 13);
            this.lblAverageValueWeight.TabIndex = 0;
            this.lblAverageValueWeight.Text = "AverageValue Weightage: -";
            // 
            // pnlAverage
            // 
            this.pnlAverage.Controls.Add(this.txtAveragePercent);
            this.pnlAverage.Controls.Add(this.lblAveragePercent);
            this.pnlAverage.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAverage.Location = new System.Drawing.Point(0, 0);
            this.pnlAverage.Name = "pnlAverage";
            this.pnlAverage.Size = new System.Drawing.Size(296, 29);
            this.pnlAverage.TabIndex = 30;
            // 
            // txtAveragePercent
            // 
            this.txtAveragePercent.Enabled = false;
            this.txtAveragePercent.Location = new System.Drawing.Point(162, 4);
            this.txtAveragePercent.MaxLength = 6;
            this.txtAveragePercent.Name = "txtAveragePercent";
            this.txtAveragePercent.Size = new System.Drawing.Size(127, 20);
            this.txtAveragePercent.TabIndex = 1;
            this.txtAveragePercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAveragePercent
            // 
            this.lblAveragePercent.AutoSize = true;
            this.lblAveragePercent.Location = new System.Drawing.Point(15, 9);
            this.lblAveragePercent.Name = "lblAveragePercent";
            this.lblAveragePercent.Size = new System.Drawing.Size(141, 13);
            this.lblAveragePercent.TabIndex = 0;
            this.lblAveragePercent.Text = "AverageValue Percentage: -";
            // 
            // splitContainerMiddle2
            // 
            this.splitContainerMiddle2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMiddle2.IsSplitterFixed = true;
            this.splitContainerMiddle2.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMiddle2.Name = "splitContainerMiddle2";
            // 
            // splitContainerMiddle2.Panel1
            // 
            this.splitContainerMiddle2.Panel1.Controls.Add(this.pnlPercentUniqueWeight);
            this.splitContainerMiddle2.Panel1.Controls.Add(this.pnlPercentUniquePercent);
            this.splitContainerMiddle2.Panel1.Controls.Add(this.pnlModeCountWeight);
            this.splitContainerMiddle2.Panel1.Controls.Add(this.pnlModeCountPercent);
            this.splitContainerMiddle2.Panel1.Controls.Add(this.panel2);
            this.splitContainerMiddle2.Panel1.Controls.Add(this.pnlUniqueCntWeight);
            this.splitContainerMiddle2.Panel1.Controls.Add(this.pnlUniqueCntPercent);
            this.splitContainerMiddle2.Panel1.Controls.Add(this.pnlMaxBytesUsedWeight);
            this.splitContainerMiddle2.Panel1.Controls.Add(this.pnlMaxBytesUsedPercent);
            this.splitContainerMiddle2.Panel1.Controls.Add(this.pnlDomainCntWeight);
            this.splitContainerMiddle2.Panel1.Controls.Add(this.pnlDomainCntPercent);
            this.splitContainerMiddle2.Panel1.Controls.Add(this.panel5);
            this.splitContainerMiddle2.Panel1.Controls.Add(this.pnlTrimWhiteWeight);
            this.splitContainerMiddle2.Panel1.Controls.Add(this.pnlTrimWhitePercent);
            this.splitContainerMiddle2.Panel1.Controls.Add(this.panel8);
            this.splitContainerMiddle2.Panel1.Controls.Add(this.pnlZeroCntWeight);
            // 
            // splitContainerMiddle2.Panel2
            // 
            this.splitContainerMiddle2.Panel2.Controls.Add(this.pnlStandardDeviationValueWeight);
            this.splitContainerMiddle2.Panel2.Controls.Add(this.pnlStandardDeviationValuePercent);
            this.splitContainerMiddle2.Panel2.Controls.Add(this.panel10);
            this.splitContainerMiddle2.Panel2.Controls.Add(this.pnlHasSpecialCharactersWeight);
            this.splitContainerMiddle2.Panel2.Controls.Add(this.pnlHasSpecialCharactersPercent);
            this.splitContainerMiddle2.Panel2.Controls.Add(this.pnlUniqueDomainPatternCountWeight);
            this.splitContainerMiddle2.Panel2.Controls.Add(this.pnlUniqueDomainPatternCountPercent);
            this.splitContainerMiddle2.Panel2.Controls.Add(this.pnlStandardizeMaintenanceWeight);
            this.splitContainerMiddle2.Panel2.Controls.Add(this.pnlStandardizeMaintenancePercent);
            this.splitContainerMiddle2.Panel2.Controls.Add(this.pnlRecommendStandardizationWeight);
            this.splitContainerMiddle2.Panel2.Controls.Add(this.pnlRecommendStandardizationPercent);
            this.splitContainerMiddle2.Panel2.Controls.Add(this.panel9);
            this.splitContainerMiddle2.Panel2.Controls.Add(this.pnlEmbeddedSpacesWeight);
            this.splitContainerMiddle2.Panel2.Controls.Add(this.pnlEmbeddedSpacesPercent);
            this.splitContainerMiddle2.Panel2.Controls.Add(this.pnlExceedsThresholdWeight);
            this.splitContainerMiddle2.Panel2.Controls.Add(this.pnlExceedsThresholdPercent);
            this.splitContainerMiddle2.Size = new System.Drawing.Size(655, 413);
            this.splitContainerMiddle2.SplitterDistance = 304;
            this.splitContainerMiddle2.TabIndex = 0;
            this.splitContainerMiddle2.TabStop = false;
            // 
            // pnlPercentUniqueWeight
            // 
            this.pnlPercentUniqueWeight.Controls.Add(this.txtPercentUniqueWeight);
            this.pnlPercentUniqueWeight.Controls.Add(this.lblPercentUniqueWeight);
            this.pnlPercentUniqueWeight.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPercentUniqueWeight.Location = new System.Drawing.Point(0, 389);
            this.pnlPercentUniqueWeight.Name = "pnlPercentUniqueWeight";
            this.pnlPercentUniqueWeight.Size = new System.Drawing.Size(304, 25);
            this.pnlPercentUniqueWeight.TabIndex = 82;
            // 
            // txtPercentUniqueWeight
            // 
            this.txtPercentUniqueWeight.Enabled = false;
            this.txtPercentUniqueWeight.Location = new System.Drawing.Point(172, 3);
            this.txtPercentUniqueWeight.MaxLength = 6;
            this.txtPercentUniqueWeight.Name = "txtPercentUniqueWeight";
            this.txtPercentUniqueWeight.Size = new System.Drawing.Size(127, 20);
            this.txtPercentUniqueWeight.TabIndex = 1;
            this.txtPercentUniqueWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblPercentUniqueWeight
            // 
            this.lblPercentUniqueWeight.AutoSize = true;
            this.lblPercentUniqueWeight.Location = new System.Drawing.Point(19, 3);
            this.lblPercentUniqueWeight.Name = "lblPercentUniqueWeight";
            this.lblPercentUniqueWeight.Size = new System.Drawing.Size(142, 13);
            this.lblPercentUniqueWeight.TabIndex = 0;
            this.lblPercentUniqueWeight.Text = "PercentUnique Weightage: -";
            // 
            // pnlPercentUniquePercent
            // 
            this.pnlPercentUniquePercent.Controls.Add(this.txtPercentUniquePercent);
            this.pnlPercentUniquePercent.Controls.Add(this.lblPercentUniquePercent);
            this.pnlPercentUniquePercent.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPercentUniquePercent.Location = new System.Drawing.Point(0, 363);
            this.pnlPercentUniquePercent.Name = "pnlPercentUniquePercent";
            this.pnlPercentUniquePercent.Size = new System.Drawing.Size(304, 26);
            this.pnlPercentUniquePercent.TabIndex = 81;
            // 
            // txtPercentUniquePercent
            // 
            this.txtPercentUniquePercent.Enabled = false;
            this.txtPercentUniquePercent.Location = new System.Drawing.Point(172, 3);
            this.txtPercentUniquePercent.MaxLength = 6;
            this.txtPercentUniquePercent.Name = "txtPercentUniquePercent";
            this.txtPercentUniquePercent.Size = new System.Drawing.Size(127, 20);
            this.txtPercentUniquePercent.TabIndex = 1;
            this.txtPercentUniquePercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblPercentUniquePercent
            // 
            this.lblPercentUniquePercent.AutoSize = true;
            this.lblPercentUniquePercent.Location = new System.Drawing.Point(14, 6);
            this.lblPercentUniquePercent.Name = "lblPercentUniquePercent";
            this.lblPercentUniquePercent.Size = new System.Drawing.Size(145, 13);
            this.lblPercentUniquePercent.TabIndex = 0;
            this.lblPercentUniquePercent.Text = "PercentUnique Percentage: -";
            // 
            // pnlModeCountWeight
            // 
            this.pnlModeCountWeight.Controls.Add(this.txtModeCountWeight);
            this.pnlModeCountWeight.Controls.Add(this.lblModeCountWeight);
            this.pnlModeCountWeight.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlModeCountWeight.Location = new System.Drawing.Point(0, 337);
            this.pnlModeCountWeight.Name = "pnlModeCountWeight";
            this.pnlModeCountWeight.Size = new System.Drawing.Size(304, 26);
            this.pnlModeCountWeight.TabIndex = 80;
            // 
            // txtModeCountWeight
            // 
            this.txtModeCountWeight.Enabled = false;
            this.txtModeCountWeight.Location = new System.Drawing.Point(172, 3);
            this.txtModeCountWeight.MaxLength = 6;
            this.txtModeCountWeight.Name = "txtModeCountWeight";
            this.txtModeCountWeight.Size = new System.Drawing.Size(127, 20);
            this.txtModeCountWeight.TabIndex = 1;
            this.txtModeCountWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblModeCountWeight
            // 
            this.lblModeCountWeight.AutoSize = true;
            this.lblModeCountWeight.Location = new System.Drawing.Point(32, 6);
            this.lblModeCountWeight.Name = "lblModeCountWeight";
            this.lblModeCountWeight.Size = new System.Drawing.Size(126, 13);
            this.lblModeCountWeight.TabIndex = 0;
            this.lblModeCountWeight.Text = "ModeCount Weightage: -";
            // 
            // pnlModeCountPercent
            // 
            this.pnlModeCountPercent.Controls.Add(this.txtModeCountPercent);
            this.pnlModeCountPercent.Controls.Add(this.lblModeCountPercent);
            this.pnlModeCountPercent.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlModeCountPercent.Location = new System.Drawing.Point(0, 311);
            this.pnlModeCountPercent.Name = "pnlModeCountPercent";
            this.pnlModeCountPercent.Size = new System.Drawing.Size(304, 26);
            this.pnlModeCountPercent.TabIndex = 79;
            // 
            // txtModeCountPercent
            // 
            this.txtModeCountPercent.Enabled = false;
            this.txtModeCountPercent.Location = new System.Drawing.Point(172, 4);
            this.txtModeCountPercent.MaxLength = 6;
            this.txtModeCountPercent.Name = "txtModeCountPercent";
            this.txtModeCountPercent.Size = new System.Drawing.Size(127, 20);
            this.txtModeCountPercent.TabIndex = 1;
            this.txtModeCountPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblModeCountPercent
            // 
            this.lblModeCountPercent.AutoSize = true;
            this.lblModeCountPercent.Location = new System.Drawing.Point(28, 7);
            this.lblModeCountPercent.Name = "lblModeCountPercent";
            this.lblModeCountPercent.Size = new System.Drawing.Size(129, 13);
            this.lblModeCountPercent.TabIndex = 0;
            this.lblModeCountPercent.Text = "ModeCount Percentage: -";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmbUniqueCountSourceData);
            this.panel2.Controls.Add(this.lblUniqueCountSourceData);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 285);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(304, 26);
            this.panel2.TabIndex = 78;
            // 
            // cmbUniqueCountSourceData
            // 
            this.cmbUniqueCountSourceData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUniqueCountSourceData.Enabled = false;
            this.cmbUniqueCountSourceData.FormattingEnabled = true;
            this.cmbUniqueCountSourceData.Items.AddRange(new object[] {
            "True",
            "False"});
            this.cmbUniqueCountSourceData.Location = new System.Drawing.Point(172, 2);
            this.cmbUniqueCountSourceData.Name = "cmbUniqueCountSourceData";
            this.cmbUniqueCountSourceData.Size = new System.Drawing.Size(127, 21);
            this.cmbUniqueCountSourceData.TabIndex = 1;
            // 
            // lblUniqueCountSourceData
            // 
            this.lblUniqueCountSourceData.AutoSize = true;
            this.lblUniqueCountSourceData.Location = new System.Drawing.Point(23, 6);
            this.lblUniqueCountSourceData.Name = "lblUniqueCountSourceData";
            this.lblUniqueCountSourceData.Size = new System.Drawing.Size(135, 13);
            this.lblUniqueCountSourceData.TabIndex = 0;
            this.lblUniqueCountSourceData.Text = "UniqueCountSourceData: -";
            // 
            // pnlUniqueCntWeight
            // 
            this.pnlUniqueCntWeight.Controls.Add(this.txtUniqueCntWeight);
            this.pnlUniqueCntWeight.Controls.Add(this.lblUniqueCntWeight);
            this.pnlUniqueCntWeight.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlUniqueCntWeight.Location = new System.Drawing.Point(0, 259);
            this.pnlUniqueCntWeight.Name = "pnlUniqueCntWeight";
            this.pnlUniqueCntWeight.Size = new System.Drawing.Size(304, 26);
            this.pnlUniqueCntWeight.TabIndex = 77;
            // 
            // txtUniqueCntWeight
            // 
            this.txtUniqueCntWeight.Enabled = false;
            this.txtUniqueCntWeight.Location = new System.Drawing.Point(172, 3);
            this.txtUniqueCntWeight.MaxLength = 6;
            this.txtUniqueCntWeight.Name = "txtUniqueCntWeight";
            this.txtUniqueCntWeight.Size = new System.Drawing.Size(127, 20);
            this.txtUniqueCntWeight.TabIndex = 1;
            this.txtUniqueCntWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblUniqueCntWeight
            // 
            this.lblUniqueCntWeight.AutoSize = true;
            this.lblUniqueCntWeight.Location = new System.Drawing.Point(26, 6);
            this.lblUniqueCntWeight.Name = "lblUniqueCntWeight";
            this.lblUniqueCntWeight.Size = new System.Drawing.Size(133, 13);
            this.lblUniqueCntWeight.TabIndex = 0;
            this.lblUniqueCntWeight.Text = "UniqueCount Weightage: -";
            // 
            // pnlUniqueCntPercent
            // 
            this.pnlUniqueCntPercent.Controls.Add(this.txtUniqueCntPercent);
            this.pnlUniqueCntPercent.Controls.Add(this.lblUniqueCntPercent);
            this.pnlUniqueCntPercent.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlUniqueCntPercent.Location = new System.Drawing.Point(0, 230);
            this.pnlUniqueCntPercent.Name = "pnlUniqueCntPercent";
            this.pnlUniqueCntPercent.Size = new System.Drawing.Size(304, 29);
            this.pnlUniqueCntPercent.TabIndex = 75;
            // 
            // txtUniqueCntPercent
            // 
            this.txtUniqueCntPercent.Enabled = false;
            this.txtUniqueCntPercent.Location = new System.Drawing.Point(172, 5);
            this.txtUniqueCntPercent.MaxLength = 6;
            this.txtUniqueCntPercent.Name = "txtUniqueCntPercent";
            this.txtUniqueCntPercent.Size = new System.Drawing.Size(127, 20);
            this.txtUniqueCntPercent.TabIndex = 1;
            this.txtUniqueCntPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblUniqueCntPercent
            // 
            this.lblUniqueCntPercent.AutoSize = true;
            this.lblUniqueCntPercent.Location = new System.Drawing.Point(23, 8);
            this.lblUniqueCntPercent.Name = "lblUniqueCntPercent";
            this.lblUniqueCntPercent.Size = new System.Drawing.Size(136, 13);
            this.lblUniqueCntPercent.TabIndex = 0;
            this.lblUniqueCntPercent.Text = "UniqueCount Percentage: -";
            // 
            // pnlMaxBytesUsedWeight
            // 
            this.pnlMaxBytesUsedWeight.Controls.Add(this.txtMaxBytesUsedWeight);
            this.pnlMaxBytesUsedWeight.Controls.Add(this.lblMaxBytesUsedWeight);
            this.pnlMaxBytesUsedWeight.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMaxBytesUsedWeight.Location = new System.Drawing.Point(0, 205);
            this.pnlMaxBytesUsedWeight.Name = "pnlMaxBytesUsedWeight";
            this.pnlMaxBytesUsedWeight.Size = new System.Drawing.Size(304, 25);
            this.pnlMaxBytesUsedWeight.TabIndex = 74;
            // 
            // txtMaxBytesUsedWeight
            // 
            this.txtMaxBytesUsedWeight.Enabled = false;
            this.txtMaxBytesUsedWeight.Location = new System.Drawing.Point(172, 3);
            this.txtMaxBytesUsedWeight.MaxLength = 6;
            this.txtMaxBytesUsedWeight.Name = "txtMaxBytesUsedWeight";
            this.txtMaxBytesUsedWeight.Size = new System.Drawing.Size(127, 20);
            this.txtMaxBytesUsedWeight.TabIndex = 1;
            this.txtMaxBytesUsedWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMaxBytesUsedWeight
            // 
            this.lblMaxBytesUsedWeight.AutoSize = true;
            this.lblMaxBytesUsedWeight.Location = new System.Drawing.Point(17, 6);
            this.lblMaxBytesUsedWeight.Name = "lblMaxBytesUsedWeight";
            this.lblMaxBytesUsedWeight.Size = new System.Drawing.Size(142, 13);
            this.lblMaxBytesUsedWeight.TabIndex = 0;
            this.lblMaxBytesUsedWeight.Text = "MaxBytesUsed Weightage: -";
            // 
            // pnlMaxBytesUsedPercent
            // 
            this.pnlMaxBytesUsedPercent.Controls.Add(this.txtMaxBytesUsedPercent);
            this.pnlMaxBytesUsedPercent.Controls.Add(this.lblMaxBytesUsedPercent);
            this.pnlMaxBytesUsedPercent.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMaxBytesUsedPercent.Location = new System.Drawing.Point(0, 179);
            this.pnlMaxBytesUsedPercent.Name = "pnlMaxBytesUsedPercent";
            this.pnlMaxBytesUsedPercent.Size = new System.Drawing.Size(304, 26);
            this.pnlMaxBytesUsedPercent.TabIndex = 73;
            // 
            // txtMaxBytesUsedPercent
            // 
            this.txtMaxBytesUsedPercent.Enabled = false;
            this.txtMaxBytesUsedPercent.Location = new System.Drawing.Point(172, 3);
            this.txtMaxBytesUsedPercent.MaxLength = 6;
            this.txtMaxBytesUsedPercent.Name = "txtMaxBytesUsedPercent";
            this.txtMaxBytesUsedPercent.Size = new System.Drawing.Size(127, 20);
            this.txtMaxBytesUsedPercent.TabIndex = 1;
            this.txtMaxBytesUsedPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMaxBytesUsedPercent
            // 
            this.lblMaxBytesUsedPercent.AutoSize = true;
            this.lblMaxBytesUsedPercent.Location = new System.Drawing.Point(17, 6);
            this.lblMaxBytesUsedPercent.Name = "lblMaxBytesUsedPercent";
            this.lblMaxBytesUsedPercent.Size = new System.Drawing.Size(145, 13);
            this.lblMaxBytesUsedPercent.TabIndex = 0;
            this.lblMaxBytesUsedPercent.Text = "MaxBytesUsed Percentage: -";
            // 
            // pnlDomainCntWeight
            // 
            this.pnlDomainCntWeight.Controls.Add(this.txtDomainCntWeight);
            this.pnlDomainCntWeight.Controls.Add(this.lblDomainCntWeight);
            this.pnlDomainCntWeight.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDomainCntWeight.Location = new System.Drawing.Point(0, 154);
            this.pnlDomainCntWeight.Name = "pnlDomainCntWeight";
            this.pnlDomainCntWeight.Size = new System.Drawing.Size(304, 25);
            this.pnlDomainCntWeight.TabIndex = 72;
            // 
            // txtDomainCntWeight
            // 
            this.txtDomainCntWeight.Enabled = false;
            this.txtDomainCntWeight.Location = new System.Drawing.Point(172, 3);
            this.txtDomainCntWeight.MaxLength = 6;
            this.txtDomainCntWeight.Name = "txtDomainCntWeight";
            this.txtDomainCntWeight.Size = new System.Drawing.Size(127, 20);
            this.txtDomainCntWeight.TabIndex = 1;
            this.txtDomainCntWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDomainCntWeight
            // 
            this.lblDomainCntWeight.AutoSize = true;
            this.lblDomainCntWeight.Location = new System.Drawing.Point(26, 6);
            this.lblDomainCntWeight.Name = "lblDomainCntWeight";
            this.lblDomainCntWeight.Size = new System.Drawing.Size(135, 13);
            this.lblDomainCntWeight.TabIndex = 0;
            this.lblDomainCntWeight.Text = "DomainCount Weightage: -";
            // 
            // pnlDomainCntPercent
            // 
            this.pnlDomainCntPercent.Controls.Add(this.txtDomainCntPercent);
            this.pnlDomainCntPercent.Controls.Add(this.lblDomainCntPercent);
            this.pnlDomainCntPercent.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDomainCntPercent.Location = new System.Drawing.Point(0, 128);
            this.pnlDomainCntPercent.Name = "pnlDomainCntPercent";
            this.pnlDomainCntPercent.Size = new System.Drawing.Size(304, 26);
            this.pnlDomainCntPercent.TabIndex = 71;
            // 
            // txtDomainCntPercent
            // 
            this.txtDomainCntPercent.Enabled = false;
            this.txtDomainCntPercent.Location = new System.Drawing.Point(172, 3);
            this.txtDomainCntPercent.MaxLength = 6;
            this.txtDomainCntPercent.Name = "txtDomainCntPercent";
            this.txtDomainCntPercent.Size = new System.Drawing.Size(127, 20);
            this.txtDomainCntPercent.TabIndex = 1;
            this.txtDomainCntPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDomainCntPercent
            // 
            this.lblDomainCntPercent.AutoSize = true;
            this.lblDomainCntPercent.Location = new System.Drawing.Point(24, 6);
            this.lblDomainCntPercent.Name = "lblDomainCntPercent";
            this.lblDomainCntPercent.Size = new System.Drawing.Size(138, 13);
            this.lblDomainCntPercent.TabIndex = 0;
            this.lblDomainCntPercent.Text = "DomainCount Percentage: -";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.cmbTrimWhiteSpaceSourceData);
            this.panel5.Controls.Add(this.lblTrimWhiteSpaceSourceData);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 102);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(304, 26);
            this.panel5.TabIndex = 70;
            // 
            // cmbTrimWhiteSpaceSourceData
            // 
            this.cmbTrimWhiteSpaceSourceData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTrimWhiteSpaceSourceData.Enabled = false;
            this.cmbTrimWhiteSpaceSourceData.FormattingEnabled = true;
            this.cmbTrimWhiteSpaceSourceData.Items.AddRange(new object[] {
            "True",
            "False"});
            this.cmbTrimWhiteSpaceSourceData.Location = new System.Drawing.Point(172, 2);
            this.cmbTrimWhiteSpaceSourceData.Name = "cmbTrimWhiteSpaceSourceData";
            this.cmbTrimWhiteSpaceSourceData.Size = new System.Drawing.Size(127, 21);
            this.cmbTrimWhiteSpaceSourceData.TabIndex = 1;
            // 
            // lblTrimWhiteSpaceSourceData
            // 
            this.lblTrimWhiteSpaceSourceData.AutoSize = true;
            this.lblTrimWhiteSpaceSourceData.Location = new System.Drawing.Point(5, 6);
            this.lblTrimWhiteSpaceSourceData.Name = "lblTrimWhiteSpaceSourceData";
            this.lblTrimWhiteSpaceSourceData.Size = new System.Drawing.Size(152, 13);
            this.lblTrimWhiteSpaceSourceData.TabIndex = 0;
            this.lblTrimWhiteSpaceSourceData.Text = "TrimWhiteSpaceSourceData: -";
            // 
            // pnlTrimWhiteWeight
            // 
            this.pnlTrimWhiteWeight.Controls.Add(this.txtTrimWhiteWeight);
            this.pnlTrimWhiteWeight.Controls.Add(this.lblTrimWhiteWeight);
            this.pnlTrimWhiteWeight.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTrimWhiteWeight.Location = new System.Drawing.Point(0, 77);
            this.pnlTrimWhiteWeight.Name = "pnlTrimWhiteWeight";
            this.pnlTrimWhiteWeight.Size = new System.Drawing.Size(304, 25);
            this.pnlTrimWhiteWeight.TabIndex = 69;
            // 
            // txtTrimWhiteWeight
            // 
            this.txtTrimWhiteWeight.Enabled = false;
            this.txtTrimWhiteWeight.Location = new System.Drawing.Point(172, 3);
            this.txtTrimWhiteWeight.MaxLength = 6;
            this.txtTrimWhiteWeight.Name = "txtTrimWhiteWeight";
            this.txtTrimWhiteWeight.Size = new System.Drawing.Size(127, 20);
            this.txtTrimWhiteWeight.TabIndex = 1;
            this.txtTrimWhiteWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTrimWhiteWeight
            // 
            this.lblTrimWhiteWeight.AutoSize = true;
            this.lblTrimWhiteWeight.Location = new System.Drawing.Point(11, 6);
            this.lblTrimWhiteWeight.Name = "lblTrimWhiteWeight";
            this.lblTrimWhiteWeight.Size = new System.Drawing.Size(150, 13);
            this.lblTrimWhiteWeight.TabIndex = 0;
            this.lblTrimWhiteWeight.Text = "TrimWhiteSpace Weightage: -";
            // 
            // pnlTrimWhitePercent
            // 
            this.pnlTrimWhitePercent.Controls.Add(this.cmbTrimwhitespacePercentage);
            this.pnlTrimWhitePercent.Controls.Add(this.lblTrimWhitePercent);
            this.pnlTrimWhitePercent.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTrimWhitePercent.Location = new System.Drawing.Point(0, 51);
            this.pnlTrimWhitePercent.Name = "pnlTrimWhitePercent";
            this.pnlTrimWhitePercent.Size = new System.Drawing.Size(304, 26);
            this.pnlTrimWhitePercent.TabIndex = 68;
            // 
            // cmbTrimwhitespacePercentage
            // 
            this.cmbTrimwhitespacePercentage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTrimwhitespacePercentage.Enabled = false;
            this.cmbTrimwhitespacePercentage.FormattingEnabled = true;
            this.cmbTrimwhitespacePercentage.Items.AddRange(new object[] {
            "True",
            "False"});
            this.cmbTrimwhitespacePercentage.Location = new System.Drawing.Point(172, 2);
            this.cmbTrimwhitespacePercentage.Name = "cmbTrimwhitespacePercentage";
            this.cmbTrimwhitespacePercentage.Size = new System.Drawing.Size(127, 21);
            this.cmbTrimwhitespacePercentage.TabIndex = 1;
            // 
            // lblTrimWhitePercent
            // 
            this.lblTrimWhitePercent.AutoSize = true;
            this.lblTrimWhitePercent.Location = new System.Drawing.Point(34, 6);
            this.lblTrimWhitePercent.Name = "lblTrimWhitePercent";
            this.lblTrimWhitePercent.Size = new System.Drawing.Size(125, 13);
            this.lblTrimWhitePercent.TabIndex = 0;
            this.lblTrimWhitePercent.Text = "TrimWhiteSpace Value: -";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.cmbZeroCountSourceData);
            this.panel8.Controls.Add(this.lblZeroCountSourceData);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(0, 25);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(304, 26);
            this.panel8.TabIndex = 67;
            // 
            // cmbZeroCountSourceData
            // 
            this.cmbZeroCountSourceData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZeroCountSourceData.Enabled = false;
            this.cmbZeroCountSourceData.FormattingEnabled = true;
            this.cmbZeroCountSourceData.Items.AddRange(new object[] {
            "True",
            "False"});
            this.cmbZeroCountSourceData.Location = new System.Drawing.Point(172, 4);
            this.cmbZeroCountSourceData.Name = "cmbZeroCountSourceData";
            this.cmbZeroCountSourceData.Size = new System.Drawing.Size(127, 21);
            this.cmbZeroCountSourceData.TabIndex = 2;
            // 
            // lblZeroCountSourceData
            // 
            this.lblZeroCountSourceData.AutoSize = true;
            this.lblZeroCountSourceData.Location = new System.Drawing.Point(40, 7);
            this.lblZeroCountSourceData.Name = "lblZeroCountSourceData";
            this.lblZeroCountSourceData.Size = new System.Drawing.Size(123, 13);
            this.lblZeroCountSourceData.TabIndex = 0;
            this.lblZeroCountSourceData.Text = "ZeroCountSourceData: -";
            // 
            // pnlZeroCntWeight
            // 
            this.pnlZeroCntWeight.Controls.Add(this.txtZeroCntWeight);
            this.pnlZeroCntWeight.Controls.Add(this.lblZeroCntWeight);
            this.pnlZeroCntWeight.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlZeroCntWeight.Location = new System.Drawing.Point(0, 0);
            this.pnlZeroCntWeight.Name = "pnlZeroCntWeight";
            this.pnlZeroCntWeight.Size = new System.Drawing.Size(304, 25);
            this.pnlZeroCntWeight.TabIndex = 66;
            // 
            // txtZeroCntWeight
            // 
            this.txtZeroCntWeight.Enabled = false;
            this.txtZeroCntWeight.Location = new System.Drawing.Point(172, 3);
            this.txtZeroCntWeight.MaxLength = 6;
            this.txtZeroCntWeight.Name = "txtZeroCntWeight";
            this.txtZeroCntWeight.Size = new System.Drawing.Size(127, 20);
            this.txtZeroCntWeight.TabIndex = 1;
            this.txtZeroCntWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblZeroCntWeight
            // 
            this.lblZeroCntWeight.AutoSize = true;
            this.lblZeroCntWeight.Location = new System.Drawing.Point(40, 6);
            this.lblZeroCntWeight.Name = "lblZeroCntWeight";
            this.lblZeroCntWeight.Size = new System.Drawing.Size(121, 13);
            this.lblZeroCntWeight.TabIndex = 0;
            this.lblZeroCntWeight.Text = "ZeroCount Weightage: -";
            // 
            // pnlStandardDeviationValueWeight
            // 
            this.pnlStandardDeviationValueWeight.Controls.Add(this.txtStandardDeviationValueWeight);
            this.pnlStandardDeviationValueWeight.Controls.Add(this.lblStandardDeviationValueWeight);
            this.pnlStandardDeviationValueWeight.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlStandardDeviationValueWeight.Location = new System.Drawing.Point(0, 384);
            this.pnlStandardDeviationValueWeight.Name = "pnlStandardDeviationValueWeight";
            this.pnlStandardDeviationValueWeight.Size = new System.Drawing.Size(347, 25);
            this.pnlStandardDeviationValueWeight.TabIndex = 82;
            // 
            // txtStandardDeviationValueWeight
            // 
            this.txtStandardDeviationValueWeight.Enabled = false;
            this.txtStandardDeviationValueWeight.Location = new System.Drawing.Point(213, 3);
            this.txtStandardDeviationValueWeight.MaxLength = 6;
            this.txtStandardDeviationValueWeight.Name = "txtStandardDeviationValueWeight";
            this.txtStandardDeviationValueWeight.Size = new System.Drawing.Size(127, 20);
            this.txtStandardDeviationValueWeight.TabIndex = 1;
            this.txtStandardDeviationValueWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblStandardDeviationValueWeight
            // 
            this.lblStandardDeviationValueWeight.AutoSize = true;
            this.lblStandardDeviationValueWeight.Location = new System.Drawing.Point(20, 6);
            this.lblStandardDeviationValueWeight.Name = "lblStandardDeviationValueWeight";
            this.lblStandardDeviationValueWeight.Size = new System.Drawing.Size(186, 13);
            this.lblStandardDeviationValueWeight.TabIndex = 0;
            this.lblStandardDeviationValueWeight.Text = "StandardDeviationValue Weightage: -";
            // 
            // pnlStandardDeviationValuePercent
            // 
            this.pnlStandardDeviationValuePercent.Controls.Add(this.txtStandardDeviationValuePercent);
            this.pnlStandardDeviationValuePercent.Controls.Add(this.lblStandardDeviationValuePercent);
            this.pnlStandardDeviationValuePercent.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlStandardDeviationValuePercent.Location = new System.Drawing.Point(0, 358);
            this.pnlStandardDeviationValuePercent.Name = "pnlStandardDeviationValuePercent";
            this.pnlStandardDeviationValuePercent.Size = new System.Drawing.Size(347, 26);
            this.pnlStandardDeviationValuePercent.TabIndex = 81;
            // 
            // txtStandardDeviationValuePercent
            // 
            this.txtStandardDeviationValuePercent.Enabled = false;
            this.txtStandardDeviationValuePercent.Location = new System.Drawing.Point(213, 3);
            this.txtStandardDeviationValuePercent.MaxLength = 6;
            this.txtStandardDeviationValuePercent.Name = "txtStandardDeviationValuePercent";
            this.txtStandardDeviationValuePercent.Size = new System.Drawing.Size(127, 20);
            this.txtStandardDeviationValuePercent.TabIndex = 1;
            this.txtStandardDeviationValuePercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblStandardDeviationValuePercent
            // 
            this.lblStandardDeviationValuePercent.AutoSize = true;
            this.lblStandardDeviationValuePercent.Location = new System.Drawing.Point(18, 6);
            this.lblStandardDeviationValuePercent.Name = "lblStandardDeviationValuePercent";
            this.lblStandardDeviationValuePercent.Size = new System.Drawing.Size(189, 13);
            this.lblStandardDeviationValuePercent.TabIndex = 0;
            this.lblStandardDeviationValuePercent.Text = "StandardDeviationValue Percentage: -";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.cmbHasSpecialCharSourceData);
            this.panel10.Controls.Add(this.lblHasSpecialCharSourceData);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(0, 332);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(347, 26);
            this.panel10.TabIndex = 80;
            // 
            // cmbHasSpecialCharSourceData
            // 
            this.cmbHasSpecialCharSourceData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHasSpecialCharSourceData.Enabled = false;
            this.cmbHasSpecialCharSourceData.FormattingEnabled = true;
            this.cmbHasSpecialCharSourceData.Items.AddRange(new object[] {
            "True",
            "False"});
            this.cmbHasSpecialCharSourceData.Location = new System.Drawing.Point(213, 3);
            this.cmbHasSpecialCharSourceData.Name = "cmbHasSpecialCharSourceData";
            this.cmbHasSpecialCharSourceData.Size = new System.Drawing.Size(127, 21);
            this.cmbHasSpecialCharSourceData.TabIndex = 2;
            // 
            // lblHasSpecialCharSourceData
            // 
            this.lblHasSpecialCharSourceData.AutoSize = true;
            this.lblHasSpecialCharSourceData.Location = new System.Drawing.Point(56, 6);
            this.lblHasSpecialCharSourceData.Name = "lblHasSpecialCharSourceData";
            this.lblHasSpecialCharSourceData.Size = new System.Drawing.Size(149, 13);
            this.lblHasSpecialCharSourceData.TabIndex = 0;
            this.lblHasSpecialCharSourceData.Text = "HasSpecialCharSourceData: -";
            // 
            // pnlHasSpecialCharactersWeight
            // 
            this.pnlHasSpecialCharactersWeight.Controls.Add(this.txtHasSpecialCharactersWeight);
            this.pnlHasSpecialCharactersWeight.Controls.Add(this.lblHasSpecialCharactersWeight);
            this.pnlHasSpecialCharactersWeight.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHasSpecialCharactersWeight.Location = new System.Drawing.Point(0, 307);
            this.pnlHasSpecialCharactersWeight.Name = "pnlHasSpecialCharactersWeight";
            this.pnlHasSpecialCharactersWeight.Size = new System.Drawing.Size(347, 25);
            this.pnlHasSpecialCharactersWeight.TabIndex = 79;
            // 
            // txtHasSpecialCharactersWeight
            // 
            this.txtHasSpecialCharactersWeight.Enabled = false;
            this.txtHasSpecialCharactersWeight.Location = new System.Drawing.Point(214, 3);
            this.txtHasSpecialCharactersWeight.MaxLength = 6;
            this.txtHasSpecialCharactersWeight.Name = "txtHasSpecialCharactersWeight";
            this.txtHasSpecialCharactersWeight.Size = new System.Drawing.Size(127, 20);
            this.txtHasSpecialCharactersWeight.TabIndex = 1;
            this.txtHasSpecialCharactersWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblHasSpecialCharactersWeight
            // 
            this.lblHasSpecialCharactersWeight.AutoSize = true;
            this.lblHasSpecialCharactersWeight.Location = new System.Drawing.Point(31, 6);
            this.lblHasSpecialCharactersWeight.Name = "lblHasSpecialCharactersWeight";
            this.lblHasSpecialCharactersWeight.Size = new System.Drawing.Size(176, 13);
            this.lblHasSpecialCharactersWeight.TabIndex = 0;
            this.lblHasSpecialCharactersWeight.Text = "HasSpecialCharacters Weightage: -";
            // 
            // pnlHasSpecialCharactersPercent
            // 
            this.pnlHasSpecialCharactersPercent.Controls.Add(this.cmbHasspecialcharactersPercent);
            this.pnlHasSpecialCharactersPercent.Controls.Add(this.lblHasSpecialCharactersPercent);
            this.pnlHasSpecialCharactersPercent.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHasSpecialCharactersPercent.Location = new System.Drawing.Point(0, 281);
            this.pnlHasSpecialCharactersPercent.Name = "pnlHasSpecialCharactersPercent";
            this.pnlHasSpecialCharactersPercent.Size = new System.Drawing.Size(347, 26);
            this.pnlHasSpecialCharactersPercent.TabIndex = 78;
            // 
            // cmbHasspecialcharactersPercent
            // 
            this.cmbHasspecialcharactersPercent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHasspecialcharactersPercent.Enabled = false;
            this.cmbHasspecialcharactersPercent.FormattingEnabled = true;
            this.cmbHasspecialcharactersPercent.Items.AddRange(new object[] {
            "True",
            "False"});
            this.cmbHasspecialcharactersPercent.Location = new System.Drawing.Point(213, 3);
            this.cmbHasspecialcharactersPercent.Name = "cmbHasspecialcharactersPercent";
            this.cmbHasspecialcharactersPercent.Size = new System.Drawing.Size(127, 21);
            this.cmbHasspecialcharactersPercent.TabIndex = 2;
            // 
            // lblHasSpecialCharactersPercent
            // 
            this.lblHasSpecialCharactersPercent.AutoSize = true;
            this.lblHasSpecialCharactersPercent.Location = new System.Drawing.Point(56, 6);
            this.lblHasSpecialCharactersPercent.Name = "lblHasSpecialCharactersPercent";
            this.lblHasSpecialCharactersPercent.Size = new System.Drawing.Size(151, 13);
            this.lblHasSpecialCharactersPercent.TabIndex = 0;
            this.lblHasSpecialCharactersPercent.Text = "HasSpecialCharacters Value: -";
            // 
            // pnlUniqueDomainPatternCountWeight
            // 
            this.pnlUniqueDomainPatternCountWeight.Controls.Add(this.txtUniqueDomainPatternCountWeight);
            this.pnlUniqueDomainPatternCountWeight.Controls.Add(this.lblUniqueDomainPatternCountWeight);
            this.pnlUniqueDomainPatternCountWeight.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlUniqueDomainPatternCountWeight.Location = new System.Drawing.Point(0, 256);
            this.pnlUniqueDomainPatternCountWeight.Name = "pnlUniqueDomainPatternCountWeight";
            this.pnlUniqueDomainPatternCountWeight.Size = new System.Drawing.Size(347, 25);
            this.pnlUniqueDomainPatternCountWeight.TabIndex = 77;
            // 
            // txtUniqueDomainPatternCountWeight
            // 
            this.txtUniqueDomainPatternCountWeight.Enabled = false;
            this.txtUniqueDomainPatternCountWeight.Location = new System.Drawing.Point(214, 3);
            this.txtUniqueDomainPatternCountWeight.MaxLength = 6;
            this.txtUniqueDomainPatternCountWeight.Name = "txtUniqueDomainPatternCountWeight";
            this.txtUniqueDomainPatternCountWeight.Size = new System.Drawing.Size(127, 20);
            this.txtUniqueDomainPatternCountWeight.TabIndex = 1;
            this.txtUniqueDomainPatternCountWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblUniqueDomainPatternCountWeight
            // 
            this.lblUniqueDomainPatternCountWeight.AutoSize = true;
            this.lblUniqueDomainPatternCountWeight.Location = new System.Drawing.Point(4, 6);
            this.lblUniqueDomainPatternCountWeight.Name = "lblUniqueDomainPatternCountWeight";
            this.lblUniqueDomainPatternCountWeight.Size = new System.Drawing.Size(203, 13);
            this.lblUniqueDomainPatternCountWeight.TabIndex = 0;
            this.lblUniqueDomainPatternCountWeight.Text = "UniqueDomainPatternCount Weightage: -";
            // 
            // pnlUniqueDomainPatternCountPercent
            // 
            this.pnlUniqueDomainPatternCountPercent.Controls.Add(this.txtUniqueDomainPatternCountPercent);
            this.pnlUniqueDomainPatternCountPercent.Controls.Add(this.lblUniqueDomainPatternCountPercent);
            this.pnlUniqueDomainPatternCountPercent.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlUniqueDomainPatternCountPercent.Location = new System.Drawing.Point(0, 230);
            this.pnlUniqueDomainPatternCountPercent.Name = "pnlUniqueDomainPatternCountPercent";
            this.pnlUniqueDomainPatternCountPercent.Size = new System.Drawing.Size(347, 26);
            this.pnlUniqueDomainPatternCountPercent.TabIndex = 76;
            // 
            // txtUniqueDomainPatternCountPercent
            // 
            this.txtUniqueDomainPatternCountPercent.Enabled = false;
            this.txtUniqueDomainPatternCountPercent.Location = new System.Drawing.Point(214, 3);
            this.txtUniqueDomainPatternCountPercent.MaxLength = 6;
            this.txtUniqueDomainPatternCountPercent.Name = "txtUniqueDomainPatternCountPercent";
            this.txtUniqueDomainPatternCountPercent.Size = new System.Drawing.Size(127, 20);
            this.txtUniqueDomainPatternCountPercent.TabIndex = 1;
            this.txtUniqueDomainPatternCountPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblUniqueDomainPatternCountPercent
            // 
            this.lblUniqueDomainPatternCountPercent.AutoSize = true;
            this.lblUniqueDomainPatternCountPercent.Location = new System.Drawing.Point(2, 6);
            this.lblUniqueDomainPatternCountPercent.Name = "lblUniqueDomainPatternCountPercent";
            this.lblUniqueDomainPatternCountPercent.Size = new System.Drawing.Size(206, 13);
            this.lblUniqueDomainPatternCountPercent.TabIndex = 0;
            this.lblUniqueDomainPatternCountPercent.Text = "UniqueDomainPatternCount Percentage: -";
            // 
            // pnlStandardizeMaintenanceWeight
            // 
            this.pnlStandardizeMaintenanceWeight.Controls.Add(this.txtStandardizeMaintenanceWeight);
            this.pnlStandardizeMaintenanceWeight.Controls.Add(this.lblStandardizeMaintenanceWeight);
            this.pnlStandardizeMaintenanceWeight.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlStandardizeMaintenanceWeight.Location = new System.Drawing.Point(0, 205);
            this.pnlStandardizeMaintenanceWeight.Name = "pnlStandardizeMaintenanceWeight";
            this.pnlStandardizeMaintenanceWeight.Size = new System.Drawing.Size(347, 25);
            this.pnlStandardizeMaintenanceWeight.TabIndex = 75;
            // 
            // txtStandardizeMaintenanceWeight
            // 
            this.txtStandardizeMaintenanceWeight.Enabled = false;
            this.txtStandardizeMaintenanceWeight.Location = new System.Drawing.Point(214, 3);
            this.txtStandardizeMaintenanceWeight.MaxLength = 6;
            this.txtStandardizeMaintenanceWeight.Name = "txtStandardizeMaintenanceWeight";
            this.txtStandardizeMaintenanceWeight.Size = new System.Drawing.Size(127, 20);
            this.txtStandardizeMaintenanceWeight.TabIndex = 1;
            this.txtStandardizeMaintenanceWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblStandardizeMaintenanceWeight
            // 
            this.lblStandardizeMaintenanceWeight.AutoSize = true;
            this.lblStandardizeMaintenanceWeight.Location = new System.Drawing.Point(18, 6);
            this.lblStandardizeMaintenanceWeight.Name = "lblStandardizeMaintenanceWeight";
            this.lblStandardizeMaintenanceWeight.Size = new System.Drawing.Size(189, 13);
            this.lblStandardizeMaintenanceWeight.TabIndex = 0;
            this.lblStandardizeMaintenanceWeight.Text = "StandardizeMaintenance Weightage: -";
            // 
            // pnlStandardizeMaintenancePercent
            // 
            this.pnlStandardizeMaintenancePercent.Controls.Add(this.cmbStandardizemaintenancePercent);
            this.pnlStandardizeMaintenancePercent.Controls.Add(this.lblStandardizeMaintenancePercent);
            this.pnlStandardizeMaintenancePercent.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlStandardizeMaintenancePercent.Location = new System.Drawing.Point(0, 179);
            this.pnlStandardizeMaintenancePercent.Name = "pnlStandardizeMaintenancePercent";
            this.pnlStandardizeMaintenancePercent.Size = new System.Drawing.Size(347, 26);
            this.pnlStandardizeMaintenancePercent.TabIndex = 74;
            // 
            // cmbStandardizemaintenancePercent
            // 
            this.cmbStandardizemaintenancePercent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStandardizemaintenancePercent.Enabled = false;
            this.cmbStandardizemaintenancePercent.FormattingEnabled = true;
            this.cmbStandardizemaintenancePercent.Items.AddRange(new object[] {
            "True",
            "False"});
            this.cmbStandardizemaintenancePercent.Location = new System.Drawing.Point(213, 3);
            this.cmbStandardizemaintenancePercent.Name = "cmbStandardizemaintenancePercent";
            this.cmbStandardizemaintenancePercent.Size = new System.Drawing.Size(127, 21);
            this.cmbStandardizemaintenancePercent.TabIndex = 2;
            // 
            // lblStandardizeMaintenancePercent
            // 
            this.lblStandardizeMaintenancePercent.AutoSize = true;
            this.lblStandardizeMaintenancePercent.Location = new System.Drawing.Point(43, 6);
            this.lblStandardizeMaintenancePercent.Name = "lblStandardizeMaintenancePercent";
            this.lblStandardizeMaintenancePercent.Size = new System.Drawing.Size(164, 13);
            this.lblStandardizeMaintenancePercent.TabIndex = 0;
            this.lblStandardizeMaintenancePercent.Text = "StandardizeMaintenance Value: -";
            // 
            // pnlRecommendStandardizationWeight
            // 
            this.pnlRecommendStandardizationWeight.Controls.Add(this.txtRecommendStandardizationWeight);
            this.pnlRecommendStandardizationWeight.Controls.Add(this.lblRecommendStandardizationWeight);
            this.pnlRecommendStandardizationWeight.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRecommendStandardizationWeight.Location = new System.Drawing.Point(0, 154);
            this.pnlRecommendStandardizationWeight.Name = "pnlRecommendStandardizationWeight";
            this.pnlRecommendStandardizationWeight.Size = new System.Drawing.Size(347, 25);
            this.pnlRecommendStandardizationWeight.TabIndex = 73;
            // 
            // txtRecommendStandardizationWeight
            // 
            this.txtRecommendStandardizationWeight.Enabled = false;
            this.txtRecommendStandardizationWeight.Location = new System.Drawing.Point(214, 3);
            this.txtRecommendStandardizationWeight.MaxLength = 6;
            this.txtRecommendStandardizationWeight.Name = "txtRecommendStandardizationWeight";
            this.txtRecommendStandardizationWeight.Size = new System.Drawing.Size(127, 20);
            this.txtRecommendStandardizationWeight.TabIndex = 1;
            this.txtRecommendStandardizationWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRecommendStandardizationWeight
            // 
            this.lblRecommendStandardizationWeight.AutoSize = true;
            this.lblRecommendStandardizationWeight.Location = new System.Drawing.Point(3, 6);
            this.lblRecommendStandardizationWeight.Name = "lblRecommendStandardizationWeight";
            this.lblRecommendStandardizationWeight.Size = new System.Drawing.Size(204, 13);
            this.lblRecommendStandardizationWeight.TabIndex = 0;
            this.lblRecommendStandardizationWeight.Text = "RecommendStandardization Weightage: -";
            // 
            // pnlRecommendStandardizationPercent
            // 
            this.pnlRecommendStandardizationPercent.Controls.Add(this.cmbRecommendStandardizationPercent);
            this.pnlRecommendStandardizationPercent.Controls.Add(this.lblRecommendStandardizationPercent);
            this.pnlRecommendStandardizationPercent.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRecommendStandardizationPercent.Location = new System.Drawing.Point(0, 128);
            this.pnlRecommendStandardizationPercent.Name = "pnlRecommendStandardizationPercent";
            this.pnlRecommendStandardizationPercent.Size = new System.Drawing.Size(347, 26);
            this.pnlRecommendStandardizationPercent.TabIndex = 72;
            // 
            // cmbRecommendStandardizationPercent
            // 
            this.cmbRecommendStandardizationPercent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRecommendStandardizationPercent.Enabled = false;
            this.cmbRecommendStandardizationPercent.FormattingEnabled = true;
            this.cmbRecommendStandardizationPercent.Items.AddRange(new object[] {
            "True",
            "False"});
            this.cmbRecommendStandardizationPercent.Location = new System.Drawing.Point(213, 3);
            this.cmbRecommendStandardizationPercent.Name = "cmbRecommendStandardizationPercent";
            this.cmbRecommendStandardizationPercent.Size = new System.Drawing.Size(127, 21);
            this.cmbRecommendStandardizationPercent.TabIndex = 2;
            // 
            // lblRecommendStandardizationPercent
            // 
            this.lblRecommendStandardizationPercent.AutoSize = true;
            this.lblRecommendStandardizationPercent.Location = new System.Drawing.Point(26, 6);
            this.lblRecommendStandardizationPercent.Name = "lblRecommendStandardizationPercent";
            this.lblRecommendStandardizationPercent.Size = new System.Drawing.Size(179, 13);
            this.lblRecommendStandardizationPercent.TabIndex = 0;
            this.lblRecommendStandardizationPercent.Text = "RecommendStandardization Value: -";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.cmbEmbeddedSpacesSourceData);
            this.panel9.Controls.Add(this.lblEmbeddedSpacesSourceData);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 102);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(347, 26);
            this.panel9.TabIndex = 71;
            // 
            // cmbEmbeddedSpacesSourceData
            // 
            this.cmbEmbeddedSpacesSourceData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEmbeddedSpacesSourceData.Enabled = false;
            this.cmbEmbeddedSpacesSourceData.FormattingEnabled = true;
            this.cmbEmbeddedSpacesSourceData.Items.AddRange(new object[] {
            "True",
            "False"});
            this.cmbEmbeddedSpacesSourceData.Location = new System.Drawing.Point(213, 3);
            this.cmbEmbeddedSpacesSourceData.Name = "cmbEmbeddedSpacesSourceData";
            this.cmbEmbeddedSpacesSourceData.Size = new System.Drawing.Size(127, 21);
            this.cmbEmbeddedSpacesSourceData.TabIndex = 2;
            // 
            // lblEmbeddedSpacesSourceData
            // 
            this.lblEmbeddedSpacesSourceData.AutoSize = true;
            this.lblEmbeddedSpacesSourceData.Location = new System.Drawing.Point(45, 6);
            this.lblEmbeddedSpacesSourceData.Name = "lblEmbeddedSpacesSourceData";
            this.lblEmbeddedSpacesSourceData.Size = new System.Drawing.Size(160, 13);
            this.lblEmbeddedSpacesSourceData.TabIndex = 0;
            this.lblEmbeddedSpacesSourceData.Text = "EmbeddedSpacesSourceData: -";
            // 
            // pnlEmbeddedSpacesWeight
            // 
            this.pnlEmbeddedSpacesWeight.Controls.Add(this.txtEmbeddedSpacesWeight);
            this.pnlEmbeddedSpacesWeight.Controls.Add(this.lblEmbeddedSpacesWeight);
            this.pnlEmbeddedSpacesWeight.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlEmbeddedSpacesWeight.Location = new System.Drawing.Point(0, 77);
            this.pnlEmbeddedSpacesWeight.Name = "pnlEmbeddedSpacesWeight";
            this.pnlEmbeddedSpacesWeight.Size = new System.Drawing.Size(347, 25);
            this.pnlEmbeddedSpacesWeight.TabIndex = 70;
            // 
            // txtEmbeddedSpacesWeight
            // 
            this.txtEmbeddedSpacesWeight.Enabled = false;
            this.txtEmbeddedSpacesWeight.Location = new System.Drawing.Point(214, 3);
            this.txtEmbeddedSpacesWeight.MaxLength = 6;
            this.txtEmbeddedSpacesWeight.Name = "txtEmbeddedSpacesWeight";
            this.txtEmbeddedSpacesWeight.Size = new System.Drawing.Size(127, 20);
            this.txtEmbeddedSpacesWeight.TabIndex = 1;
            this.txtEmbeddedSpacesWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblEmbeddedSpacesWeight
            // 
            this.lblEmbeddedSpacesWeight.AutoSize = true;
            this.lblEmbeddedSpacesWeight.Location = new System.Drawing.Point(47, 6);
            this.lblEmbeddedSpacesWeight.Name = "lblEmbeddedSpacesWeight";
            this.lblEmbeddedSpacesWeight.Size = new System.Drawing.Size(158, 13);
            this.lblEmbeddedSpacesWeight.TabIndex = 0;
            this.lblEmbeddedSpacesWeight.Text = "EmbeddedSpaces Weightage: -";
            // 
            // pnlEmbeddedSpacesPercent
            // 
            this.pnlEmbeddedSpacesPercent.Controls.Add(this.cmbEmbeddedSpacesPercent);
            this.pnlEmbeddedSpacesPercent.Controls.Add(this.lblEmbeddedSpacesPercent);
            this.pnlEmbeddedSpacesPercent.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlEmbeddedSpacesPercent.Location = new System.Drawing.Point(0, 51);
            this.pnlEmbeddedSpacesPercent.Name = "pnlEmbeddedSpacesPercent";
            this.pnlEmbeddedSpacesPercent.Size = new System.Drawing.Size(347, 26);
            this.pnlEmbeddedSpacesPercent.TabIndex = 69;
            // 
            // cmbEmbeddedSpacesPercent
            // 
            this.cmbEmbeddedSpacesPercent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEmbeddedSpacesPercent.Enabled = false;
            this.cmbEmbeddedSpacesPercent.FormattingEnabled = true;
            this.cmbEmbeddedSpacesPercent.Items.AddRange(new object[] {
            "True",
            "False"});
            this.cmbEmbeddedSpacesPercent.Location = new System.Drawing.Point(214, 2);
            this.cmbEmbeddedSpacesPercent.Name = "cmbEmbeddedSpacesPercent";
            this.cmbEmbeddedSpacesPercent.Size = new System.Drawing.Size(127, 21);
            this.cmbEmbeddedSpacesPercent.TabIndex = 2;
            // 
            // lblEmbeddedSpacesPercent
            // 
            this.lblEmbeddedSpacesPercent.AutoSize = true;
            this.lblEmbeddedSpacesPercent.Location = new System.Drawing.Point(71, 6);
            this.lblEmbeddedSpacesPercent.Name = "lblEmbeddedSpacesPercent";
            this.lblEmbeddedSpacesPercent.Size = new System.Drawing.Size(133, 13);
            this.lblEmbeddedSpacesPercent.TabIndex = 0;
            this.lblEmbeddedSpacesPercent.Text = "EmbeddedSpaces Value: -";
            // 
            // pnlExceedsThresholdWeight
            // 
            this.pnlExceedsThresholdWeight.Controls.Add(this.txtExceedsThresholdWeight);
            this.pnlExceedsThresholdWeight.Controls.Add(this.lblExceedsThresholdWeight);
            this.pnlExceedsThresholdWeight.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExceedsThresholdWeight.Location = new System.Drawing.Point(0, 26);
            this.pnlExceedsThresholdWeight.Name = "pnlExceedsThresholdWeight";
            this.pnlExceedsThresholdWeight.Size = new System.Drawing.Size(347, 25);
            this.pnlExceedsThresholdWeight.TabIndex = 68;
            // 
            // txtExceedsThresholdWeight
            // 
            this.txtExceedsThresholdWeight.Enabled = false;
            this.txtExceedsThresholdWeight.Location = new System.Drawing.Point(214, 3);
            this.txtExceedsThresholdWeight.MaxLength = 6;
            this.txtExceedsThresholdWeight.Name = "txtExceedsThresholdWeight";
            this.txtExceedsThresholdWeight.Size = new System.Drawing.Size(127, 20);
            this.txtExceedsThresholdWeight.TabIndex = 1;
            this.txtExceedsThresholdWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblExceedsThresholdWeight
            // 
            this.lblExceedsThresholdWeight.AutoSize = true;
            this.lblExceedsThresholdWeight.Location = new System.Drawing.Point(46, 6);
            this.lblExceedsThresholdWeight.Name = "lblExceedsThresholdWeight";
            this.lblExceedsThresholdWeight.Size = new System.Drawing.Size(159, 13);
            this.lblExceedsThresholdWeight.TabIndex = 0;
            this.lblExceedsThresholdWeight.Text = "ExceedsThreshold Weightage: -";
            // 
            // pnlExceedsThresholdPercent
            // 
            this.pnlExceedsThresholdPercent.Controls.Add(this.cmbExceedsThresholdPercent);
            this.pnlExceedsThresholdPercent.Controls.Add(this.lblExceedsThresholdPercent);
            this.pnlExceedsThresholdPercent.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExceedsThresholdPercent.Location = new System.Drawing.Point(0, 0);
            this.pnlExceedsThresholdPercent.Name = "pnlExceedsThresholdPercent";
            this.pnlExceedsThresholdPercent.Size = new System.Drawing.Size(347, 26);
            this.pnlExceedsThresholdPercent.TabIndex = 67;
            // 
            // cmbExceedsThresholdPercent
            // 
            this.cmbExceedsThresholdPercent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExceedsThresholdPercent.Enabled = false;
            this.cmbExceedsThresholdPercent.FormattingEnabled = true;
            this.cmbExceedsThresholdPercent.Items.AddRange(new object[] {
            "True",
            "False"});
            this.cmbExceedsThresholdPercent.Location = new System.Drawing.Point(213, 3);
            this.cmbExceedsThresholdPercent.Name = "cmbExceedsThresholdPercent";
            this.cmbExceedsThresholdPercent.Size = new System.Drawing.Size(127, 21);
            this.cmbExceedsThresholdPercent.TabIndex = 2;
            // 
            // lblExceedsThresholdPercent
            // 
            this.lblExceedsThresholdPercent.AutoSize = true;
            this.lblExceedsThresholdPercent.Location = new System.Drawing.Point(71, 6);
            this.lblExceedsThresholdPercent.Name = "lblExceedsThresholdPercent";
            this.lblExceedsThresholdPercent.Size = new System.Drawing.Size(134, 13);
            this.lblExceedsThresholdPercent.TabIndex = 0;
            this.lblExceedsThresholdPercent.Text = "ExceedsThreshold Value: -";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(874, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(779, 9);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // VELVIMEXInStreamProfileBaseLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(957, 499);
            this.Controls.Add(this.splitContainerMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VELVIMEXInStreamProfileBaseLine";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VELVIMEX InStream Profile Base Line";
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.ResumeLayout(false);
            this.splitContainerTop.Panel1.ResumeLayout(false);
            this.splitContainerTop.Panel1.PerformLayout();
            this.splitContainerTop.Panel2.ResumeLayout(false);
            this.splitContainerTop.ResumeLayout(false);
            this.splitContainerMiddle1.Panel1.ResumeLayout(false);
            this.splitContainerMiddle1.Panel2.ResumeLayout(false);
            this.splitContainerMiddle1.ResumeLayout(false);
            this.pnlZeroCntPercent.ResumeLayout(false);
            this.pnlZeroCntPercent.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.pnlBlankCntWeight.ResumeLayout(false);
            this.pnlBlankCntWeight.PerformLayout();
            this.pnlBlankCntPercent.ResumeLayout(false);
            this.pnlBlankCntPercent.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.pnlNullCntWeight.ResumeLayout(false);
            this.pnlNullCntWeight.PerformLayout();
            this.pnlNullCountPercent.ResumeLayout(false);
            this.pnlNullCountPercent.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlRowCntPercent.ResumeLayout(false);
            this.pnlRowCntPercent.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.pnlDuplicateCountWeight.ResumeLayout(false);
            this.pnlDuplicateCountWeight.PerformLayout();
            this.pnlDuplicateCountPercent.ResumeLayout(false);
            this.pnlDuplicateCountPercent.PerformLayout();
            this.pnlMeanValueWeght.ResumeLayout(false);
            this.pnlMeanValueWeght.PerformLayout();
            this.pnlMeanValuePercent.ResumeLayout(false);
            this.pnlMeanValuePercent.PerformLayout();
            this.pnlAverageWeght.ResumeLayout(false);
            this.pnlAverageWeght.PerformLayout();
            this.pnlAverage.ResumeLayout(false);
            this.pnlAverage.PerformLayout();
            this.splitContainerMiddle2.Panel1.ResumeLayout(false);
            this.splitContainerMiddle2.Panel2.ResumeLayout(false);
            this.splitContainerMiddle2.ResumeLayout(false);
            this.pnlPercentUniqueWeight.ResumeLayout(false);
            this.pnlPercentUniqueWeight.PerformLayout();
            this.pnlPercentUniquePercent.ResumeLayout(false);
            this.pnlPercentUniquePercent.PerformLayout();
            this.pnlModeCountWeight.ResumeLayout(false);
            this.pnlModeCountWeight.PerformLayout();
            this.pnlModeCountPercent.ResumeLayout(false);
            this.pnlModeCountPercent.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlUniqueCntWeight.ResumeLayout(false);
            this.pnlUniqueCntWeight.PerformLayout();
            this.pnlUniqueCntPercent.ResumeLayout(false);
            this.pnlUniqueCntPercent.PerformLayout();
            this.pnlMaxBytesUsedWeight.ResumeLayout(false);
            this.pnlMaxBytesUsedWeight.PerformLayout();
            this.pnlMaxBytesUsedPercent.ResumeLayout(false);
            this.pnlMaxBytesUsedPercent.PerformLayout();
            this.pnlDomainCntWeight.ResumeLayout(false);
            this.pnlDomainCntWeight.PerformLayout();
            this.pnlDomainCntPercent.ResumeLayout(false);
            this.pnlDomainCntPercent.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.pnlTrimWhiteWeight.ResumeLayout(false);
            this.pnlTrimWhiteWeight.PerformLayout();
            this.pnlTrimWhitePercent.ResumeLayout(false);
            this.pnlTrimWhitePercent.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.pnlZeroCntWeight.ResumeLayout(false);
            this.pnlZeroCntWeight.PerformLayout();
            this.pnlStandardDeviationValueWeight.ResumeLayout(false);
            this.pnlStandardDeviationValueWeight.PerformLayout();
            this.pnlStandardDeviationValuePercent.ResumeLayout(false);
            this.pnlStandardDeviationValuePercent.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.pnlHasSpecialCharactersWeight.ResumeLayout(false);
            this.pnlHasSpecialCharactersWeight.PerformLayout();
            this.pnlHasSpecialCharactersPercent.ResumeLayout(false);
            this.pnlHasSpecialCharactersPercent.PerformLayout();
            this.pnlUniqueDomainPatternCountWeight.ResumeLayout(false);
            this.pnlUniqueDomainPatternCountWeight.PerformLayout();
            this.pnlUniqueDomainPatternCountPercent.ResumeLayout(false);
            this.pnlUniqueDomainPatternCountPercent.PerformLayout();
            this.pnlStandardizeMaintenanceWeight.ResumeLayout(false);
            this.pnlStandardizeMaintenanceWeight.PerformLayout();
            this.pnlStandardizeMaintenancePercent.ResumeLayout(false);
            this.pnlStandardizeMaintenancePercent.PerformLayout();
            this.pnlRecommendStandardizationWeight.ResumeLayout(false);
            this.pnlRecommendStandardizationWeight.PerformLayout();
            this.pnlRecommendStandardizationPercent.ResumeLayout(false);
            this.pnlRecommendStandardizationPercent.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.pnlEmbeddedSpacesWeight.ResumeLayout(false);
            this.pnlEmbeddedSpacesWeight.PerformLayout();
            this.pnlEmbeddedSpacesPercent.ResumeLayout(false);
            this.pnlEmbeddedSpacesPercent.PerformLayout();
            this.pnlExceedsThresholdWeight.ResumeLayout(false);
            this.pnlExceedsThresholdWeight.PerformLayout();
            this.pnlExceedsThresholdPercent.ResumeLayout(false);
            this.pnlExceedsThresholdPercent.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.SplitContainer splitContainerTop;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ComboBox cmbInStreamProfile;
        private System.Windows.Forms.Label lblInStreamProfile;
        private System.Windows.Forms.SplitContainer splitContainerMiddle1;
        private System.Windows.Forms.Panel pnlDuplicateCountWeight;
        private System.Windows.Forms.TextBox txtDuplicateCountWeight;
        private System.Windows.Forms.Label lblDuplicateCountWeight;
        private System.Windows.Forms.Panel pnlDuplicateCountPercent;
        private System.Windows.Forms.TextBox txtDuplicateCountPercent;
        private System.Windows.Forms.Label lblDuplicateCountPercent;
        private System.Windows.Forms.Panel pnlMeanValueWeght;
        private System.Windows.Forms.TextBox txtMeanValueWeight;
        private System.Windows.Forms.Label lblMeanValueWeightAge;
        private System.Windows.Forms.Panel pnlMeanValuePercent;
        private System.Windows.Forms.TextBox txtMeanValuePercent;
        private System.Windows.Forms.Label lblMeanValuePercent;
        private System.Windows.Forms.Panel pnlAverageWeght;
        private System.Windows.Forms.TextBox txtAverageWeght;
        private System.Windows.Forms.Label lblAverageValueWeight;
        private System.Windows.Forms.Panel pnlAverage;
        private System.Windows.Forms.TextBox txtAveragePercent;
        private System.Windows.Forms.Label lblAveragePercent;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ComboBox cmbDuplicateCountSourceData;
        private System.Windows.Forms.Label lblDuplicateCountSourceData;
        private System.Windows.Forms.Panel pnlNullCntWeight;
        private System.Windows.Forms.TextBox txtNullCntWeight;
        private System.Windows.Forms.Label lblNullCntWeight;
        private System.Windows.Forms.Panel pnlNullCountPercent;
        private System.Windows.Forms.TextBox txtNullCountPercent;
        private System.Windows.Forms.Label lblNullCountPercent;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtRowCntWeight;
        private System.Windows.Forms.Label lblRowCnrWeight;
        private System.Windows.Forms.Panel pnlRowCntPercent;
        private System.Windows.Forms.TextBox txtRowCntPercent;
        private System.Windows.Forms.Label lblRowCntPercent;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.ComboBox cmbNullCountSourceData;
        private System.Windows.Forms.Label lblNullCountSourceData;
        private System.Windows.Forms.Panel pnlBlankCntWeight;
        private System.Windows.Forms.TextBox txtBlankCntWeight;
        private System.Windows.Forms.Label lblBlankCntWeight;
        private System.Windows.Forms.Panel pnlBlankCntPercent;
        private System.Windows.Forms.TextBox txtBlankCntPercent;
        private System.Windows.Forms.Label lblBlankCntPercent;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ComboBox cmbBlankCountSourceData;
        private System.Windows.Forms.Label lblBlankCountSourceData;
        private System.Windows.Forms.Panel pnlZeroCntPercent;
        private System.Windows.Forms.TextBox txtZeroCntPercent;
        private System.Windows.Forms.Label lblZeroCntPercent;
        private System.Windows.Forms.SplitContainer splitContainerMiddle2;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.ComboBox cmbZeroCountSourceData;
        private System.Windows.Forms.Label lblZeroCountSourceData;
        private System.Windows.Forms.Panel pnlZeroCntWeight;
        private System.Windows.Forms.TextBox txtZeroCntWeight;
        private System.Windows.Forms.Label lblZeroCntWeight;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.ComboBox cmbTrimWhiteSpaceSourceData;
        private System.Windows.Forms.Label lblTrimWhiteSpaceSourceData;
        private System.Windows.Forms.Panel pnlTrimWhiteWeight;
        private System.Windows.Forms.TextBox txtTrimWhiteWeight;
        private System.Windows.Forms.Label lblTrimWhiteWeight;
        private System.Windows.Forms.Panel pnlTrimWhitePercent;
        private System.Windows.Forms.ComboBox cmbTrimwhitespacePercentage;
        private System.Windows.Forms.Label lblTrimWhitePercent;
        private System.Windows.Forms.Panel pnlMaxBytesUsedWeight;
        private System.Windows.Forms.TextBox txtMaxBytesUsedWeight;
        private System.Windows.Forms.Label lblMaxBytesUsedWeight;
        private System.Windows.Forms.Panel pnlMaxBytesUsedPercent;
        private System.Windows.Forms.TextBox txtMaxBytesUsedPercent;
        private System.Windows.Forms.Label lblMaxBytesUsedPercent;
        private System.Windows.Forms.Panel pnlDomainCntWeight;
        private System.Windows.Forms.TextBox txtDomainCntWeight;
        private System.Windows.Forms.Label lblDomainCntWeight;
        private System.Windows.Forms.Panel pnlDomainCntPercent;
        private System.Windows.Forms.TextBox txtDomainCntPercent;
        private System.Windows.Forms.Label lblDomainCntPercent;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox cmbUniqueCountSourceData;
        private System.Windows.Forms.Label lblUniqueCountSourceData;
        private System.Windows.Forms.Panel pnlUniqueCntWeight;
        private System.Windows.Forms.TextBox txtUniqueCntWeight;
        private System.Windows.Forms.Label lblUniqueCntWeight;
        private System.Windows.Forms.Panel pnlUniqueCntPercent;
        private System.Windows.Forms.TextBox txtUniqueCntPercent;
        private System.Windows.Forms.Label lblUniqueCntPercent;
        private System.Windows.Forms.Panel pnlPercentUniqueWeight;
        private System.Windows.Forms.TextBox txtPercentUniqueWeight;
        private System.Windows.Forms.Label lblPercentUniqueWeight;
        private System.Windows.Forms.Panel pnlPercentUniquePercent;
        private System.Windows.Forms.TextBox txtPercentUniquePercent;
        private System.Windows.Forms.Label lblPercentUniquePercent;
        private System.Windows.Forms.Panel pnlModeCountWeight;
        private System.Windows.Forms.TextBox txtModeCountWeight;
        private System.Windows.Forms.Label lblModeCountWeight;
        private System.Windows.Forms.Panel pnlModeCountPercent;
        private System.Windows.Forms.TextBox txtModeCountPercent;
        private System.Windows.Forms.Label lblModeCountPercent;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.ComboBox cmbEmbeddedSpacesSourceData;
        private System.Windows.Forms.Label lblEmbeddedSpacesSourceData;
        private System.Windows.Forms.Panel pnlEmbeddedSpacesWeight;
        private System.Windows.Forms.TextBox txtEmbeddedSpacesWeight;
        private System.Windows.Forms.Label lblEmbeddedSpacesWeight;
        private System.Windows.Forms.Panel pnlEmbeddedSpacesPercent;
        private System.Windows.Forms.ComboBox cmbEmbeddedSpacesPercent;
        private System.Windows.Forms.Label lblEmbeddedSpacesPercent;
        private System.Windows.Forms.Panel pnlExceedsThresholdWeight;
        private System.Windows.Forms.TextBox txtExceedsThresholdWeight;
        private System.Windows.Forms.Label lblExceedsThresholdWeight;
        private System.Windows.Forms.Panel pnlExceedsThresholdPercent;
        private System.Windows.Forms.ComboBox cmbExceedsThresholdPercent;
        private System.Windows.Forms.Label lblExceedsThresholdPercent;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.ComboBox cmbHasSpecialCharSourceData;
        private System.Windows.Forms.Label lblHasSpecialCharSourceData;
        private System.Windows.Forms.Panel pnlHasSpecialCharactersWeight;
        private System.Windows.Forms.TextBox txtHasSpecialCharactersWeight;
        private System.Windows.Forms.Label lblHasSpecialCharactersWeight;
        private System.Windows.Forms.Panel pnlHasSpecialCharactersPercent;
        private System.Windows.Forms.ComboBox cmbHasspecialcharactersPercent;
        private System.Windows.Forms.Label lblHasSpecialCharactersPercent;
        private System.Windows.Forms.Panel pnlUniqueDomainPatternCountWeight;
        private System.Windows.Forms.TextBox txtUniqueDomainPatternCountWeight;
        private System.Windows.Forms.Label lblUniqueDomainPatternCountWeight;
        private System.Windows.Forms.Panel pnlUniqueDomainPatternCountPercent;
        private System.Windows.Forms.TextBox txtUniqueDomainPatternCountPercent;
        private System.Windows.Forms.Label lblUniqueDomainPatternCountPercent;
        private System.Windows.Forms.Panel pnlStandardizeMaintenanceWeight;
        private System.Windows.Forms.TextBox txtStandardizeMaintenanceWeight;
        private System.Windows.Forms.Label lblStandardizeMaintenanceWeight;
        private System.Windows.Forms.Panel pnlStandardizeMaintenancePercent;
        private System.Windows.Forms.ComboBox cmbStandardizemaintenancePercent;
        private System.Windows.Forms.Label lblStandardizeMaintenancePercent;
        private System.Windows.Forms.Panel pnlRecommendStandardizationWeight;
        private System.Windows.Forms.TextBox txtRecommendStandardizationWeight;
        private System.Windows.Forms.Label lblRecommendStandardizationWeight;
        private System.Windows.Forms.Panel pnlRecommendStandardizationPercent;
        private System.Windows.Forms.ComboBox cmbRecommendStandardizationPercent;
        private System.Windows.Forms.Label lblRecommendStandardizationPercent;
        private System.Windows.Forms.Panel pnlStandardDeviationValueWeight;
        private System.Windows.Forms.TextBox txtStandardDeviationValueWeight;
        private System.Windows.Forms.Label lblStandardDeviationValueWeight;
        private System.Windows.Forms.Panel pnlStandardDeviationValuePercent;
        private System.Windows.Forms.TextBox txtStandardDeviationValuePercent;
        private System.Windows.Forms.Label lblStandardDeviationValuePercent;
    }
}
