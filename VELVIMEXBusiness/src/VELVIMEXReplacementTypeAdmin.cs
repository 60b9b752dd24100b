/*
 * Builds a fixed administration dialog: a split container with a tree on the left and, on the
 * right, a group editor panel holding name and description boxes, an Active checkbox, Copy Value
 * and Undo buttons, and a grid of replacement types. A bottom strip holds OK, Cancel and Close.
 * The group editor starts hidden and OK and Cancel start disabled, and they stay that way until
 * changed from outside this form.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;


namespace VELVIMEX.Business
{
    /// <summary>
    /// The form cannot be resized, minimized or maximized, has no taskbar entry, and opens centred
    /// with 15 pixels of padding around all content.
    /// </summary>
    public class VELVIMEXReplacementTypeAdmin : Form
    {
        #region Designer Generated Code


        private SplitContainer splitContainer1;
        private TreeView treeViewVELVIMEXAdmin;
        private Panel panelVELVIMEXAdmin;
        private Label labelVELVIMEXRepTypes;
        /// <summary>
        /// The tree uses image index 0 for both normal and selected nodes. Reordering the keyed
        /// images changes which icon the nodes show.
        /// </summary>
        private ImageList imageList;
        /// <summary>
        /// This panel is not docked, so it keeps a fixed 492x371 size at (20, 52) inside the right
        /// split panel.
        /// </summary>
        private Panel panelVELVIMEXRepGroup;
        private Panel panelRegExGroup;
        private Panel panelRepGroupHeader;
        private Label labelRepGroupHeader;
        private Panel panelRepGroupDesc;
        private Panel panelRepGroupDescRight;
        /// <summary>
        /// MaxLength caps typed descriptions at 200 characters; the name box below caps names at
        /// 100.
        /// </summary>
        private TextBox textBoxRepGroupDesc;
        private Panel panel5;
        private Label labelRepGroupDesc;
        private Panel panelRepGroupName;
        private Panel panelRepGroupNameRight;
        private TextBox textBoxRepGroupName;
        private Panel panelRegExGroupNameLeft;
        private Label labelRepGroupName;
        private PictureBox pictureBoxRepGroupClose;
        private Panel panelButtons;
        /// <summary>
        /// buttonOK and buttonCancel set DialogResult, so under ShowDialog a click closes the form
        /// with that result.
        /// </summary>
        public Button buttonOK;
        private Panel panelButtonSpacer2;
        public Button buttonCancel;
        private Panel panelButtonSpacer;
        /// <summary>
        /// buttonClose has no DialogResult set, so clicking it does not close the form on its own.
        /// </summary>
        public Button buttonClose;
        private Panel panelRepActive;
        private Panel panelRepActiveRight;
        private CheckBox checkBoxRepGroupActive;
        private Panel panelRegExActiveLeft;
        private Label labelRepActive;
        private Panel panelRepTypes;
        private Panel panelRepTypesHeader;
        private Label labelRepTypesHeader;
        /// <summary>
        /// Only one whole row can be selected at a time.
        /// </summary>
        private DataGridView dataGridViewReplacementTypes;
        private Button btnCopyValue;
        private Button btnUndo;

        /// <summary>
        /// components is null until InitializeComponent runs, so it needs the null check. Disposing
        /// it also releases imageList, which was created inside it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are added before their dock styles take effect, and WinForms docks the
        /// last-added control first. That is why panelButtons (Bottom) is added after
        /// splitContainer1 (Fill): the buttons claim the bottom strip before the split container
        /// fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELVIMEXReplacementTypeAdmin));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeViewVELVIMEXAdmin = new System.Windows.Forms.TreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.panelVELVIMEXAdmin = new System.Windows.Forms.Panel();
            this.labelVELVIMEXRepTypes = new System.Windows.Forms.Label();
            this.panelVELVIMEXRepGroup = new System.Windows.Forms.Panel();
            this.panelRegExGroup = new System.Windows.Forms.Panel();
            this.panelRepTypes = new System.Windows.Forms.Panel();
            this.dataGridViewReplacementTypes = new System.Windows.Forms.DataGridView();
            this.panelRepTypesHeader = new System.Windows.Forms.Panel();
            this.labelRepTypesHeader = new System.Windows.Forms.Label();
            this.panelRepActive = new System.Windows.Forms.Panel();
            this.panelRepActiveRight = new System.Windows.Forms.Panel();
            this.btnUndo = new System.Windows.Forms.Button();
            this.btnCopyValue = new System.Windows.Forms.Button();
            this.checkBoxRepGroupActive = new System.Windows.Forms.CheckBox();
            this.panelRegExActiveLeft = new System.Windows.Forms.Panel();
            this.labelRepActive = new System.Windows.Forms.Label();
            this.panelRepGroupDesc = new System.Windows.Forms.Panel();
            this.panelRepGroupDescRight = new System.Windows.Forms.Panel();
            this.textBoxRepGroupDesc = new System.Windows.Forms.TextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.labelRepGroupDesc = new System.Windows.Forms.Label();
            this.panelRepGroupName = new System.Windows.Forms.Panel();
            this.panelRepGroupNameRight = new System.Windows.Forms.Panel();
            this.textBoxRepGroupName = new System.Windows.Forms.TextBox();
            this.panelRegExGroupNameLeft = new System.Windows.Forms.Panel();
            this.labelRepGroupName = new System.Windows.Forms.Label();
            this.panelRepGroupHeader = new System.Windows.Forms.Panel();
            this.pictureBoxRepGroupClose = new System.Windows.Forms.PictureBox();
            this.labelRepGroupHeader = new System.Windows.Forms.Label();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonOK = new System.Windows.Forms.Button();
            this.panelButtonSpacer2 = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.panelButtonSpacer = new System.Windows.Forms.Panel();
            this.buttonClose = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelVELVIMEXAdmin.SuspendLayout();
            this.panelVELVIMEXRepGroup.SuspendLayout();
            this.panelRegExGroup.SuspendLayout();
            this.panelRepTypes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReplacementTypes)).BeginInit();
            this.panelRepTypesHeader.SuspendLayout();
            this.panelRepActive.SuspendLayout();
            this.panelRepActiveRight.SuspendLayout();
            this.panelRegExActiveLeft.SuspendLayout();
            this.panelRepGroupDesc.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panelRepGroupName.SuspendLayout();
            this.panelRegExGroupNameLeft.SuspendLayout();
            this.panelRepGroupHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRepGroupClose)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(15, 15);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeViewVELVIMEXAdmin);
            this.splitContainer1.Panel1.Controls.Add(this.panelVELVIMEXAdmin);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel2.Controls.Add(this.panelVELVIMEXRepGroup); 
            this.splitContainer1.Size = new System.Drawing.Size(870, 566);
            this.splitContainer1.SplitterDistance = 247;
            this.splitContainer1.TabIndex = 3;
            // 
            // treeViewVELVIMEXAdmin
            // 
            this.treeViewVELVIMEXAdmin.AllowDrop = true;
            this.treeViewVELVIMEXAdmin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewVELVIMEXAdmin.ImageIndex = 0;
            this.treeViewVELVIMEXAdmin.ImageList = this.imageList;
            this.treeViewVELVIMEXAdmin.Location = new System.Drawing.Point(0, 19);
            this.treeViewVELVIMEXAdmin.Name = "treeViewVELVIMEXAdmin";
            this.treeViewVELVIMEXAdmin.SelectedImageIndex = 0;
            this.treeViewVELVIMEXAdmin.ShowLines = false;
            this.treeViewVELVIMEXAdmin.ShowNodeToolTips = true;
            this.treeViewVELVIMEXAdmin.Size = new System.Drawing.Size(247, 547);
            this.treeViewVELVIMEXAdmin.TabIndex = 11;

            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "app_bin.gif");
            this.imageList.Images.SetKeyName(1, "TransformerNode.bmp");
            this.imageList.Images.SetKeyName(2, "Table.gif");
            this.imageList.Images.SetKeyName(3, "comp2.ico");
            this.imageList.Images.SetKeyName(4, "app_code.gif");
            this.imageList.Images.SetKeyName(5, "ApplicationConfigurationNode.bmp");
            // 
            // panelVELVIMEXAdmin
            // 
            this.panelVELVIMEXAdmin.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.panelVELVIMEXAdmin.Controls.Add(this.labelVELVIMEXRepTypes);
            this.panelVELVIMEXAdmin.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelVELVIMEXAdmin.Location = new System.Drawing.Point(0, 0);
            this.panelVELVIMEXAdmin.Name = "panelVELVIMEXAdmin";
            this.panelVELVIMEXAdmin.Padding = new System.Windows.Forms.Padding(0, 2, 3, 0);
            this.panelVELVIMEXAdmin.Size = new System.Drawing.Size(247, 19);
            this.panelVELVIMEXAdmin.TabIndex = 10;
            // 
            // labelVELVIMEXRepTypes
            // 
            this.labelVELVIMEXRepTypes.AutoSize = true;
            this.labelVELVIMEXRepTypes.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelVELVIMEXRepTypes.ForeColor = System.Drawing.SystemColors.Menu;
            this.labelVELVIMEXRepTypes.Location = new System.Drawing.Point(0, 2);
            this.labelVELVIMEXRepTypes.Name = "labelVELVIMEXRepTypes";
            this.labelVELVIMEXRepTypes.Size = new System.Drawing.Size(160, 13);
            this.labelVELVIMEXRepTypes.TabIndex = 0;
            this.labelVELVIMEXRepTypes.Text = "VELVIMEX Replacement Types Admin";
            this.labelVELVIMEXRepTypes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelVELVIMEXRepGroup
            // 
            this.panelVELVIMEXRepGroup.Controls.Add(this.panelRegExGroup);
            this.panelVELVIMEXRepGroup.Controls.Add(this.panelRepGroupHeader);
            this.panelVELVIMEXRepGroup.Location = new System.Drawing.Point(20, 52);
            this.panelVELVIMEXRepGroup.Name = "panelVELVIMEXRepGroup";
            this.panelVELVIMEXRepGroup.Size = new System.Drawing.Size(492, 371);
            this.panelVELVIMEXRepGroup.TabIndex = 1;
            this.panelVELVIMEXRepGroup.Visible = false;
            // 
            // panelRegExGroup
            // 
            this.panelRegExGroup.BackColor = System.Drawing.SystemColors.Control;
            this.panelRegExGroup.Controls.Add(this.panelRepTypes);
            this.panelRegExGroup.Controls.Add(this.panelRepActive);
            this.panelRegExGroup.Controls.Add(this.panelRepGroupDesc);
            this.panelRegExGroup.Controls.Add(this.panelRepGroupName);
            this.panelRegExGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRegExGroup.Location = new System.Drawing.Point(0, 19);
            this.panelRegExGroup.Name = "panelRegExGroup";
            this.panelRegExGroup.Padding = new System.Windows.Forms.Padding(15);
            this.panelRegExGroup.Size = new System.Drawing.Size(492, 352);
            this.panelRegExGroup.TabIndex = 12;
            // 
            // panelRepTypes
            // 
            this.panelRepTypes.Controls.Add(this.dataGridViewReplacementTypes);
            this.panelRepTypes.Controls.Add(this.panelRepTypesHeader);
            this.panelRepTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRepTypes.Location = new System.Drawing.Point(15, 102);
            this.panelRepTypes.Name = "panelRepTypes";
            this.panelRepTypes.Padding = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this.panelRepTypes.Size = new System.Drawing.Size(462, 235);
            this.panelRepTypes.TabIndex = 2;
            // 
            // dataGridViewReplacementTypes
            // 
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle15.FormatProvider = new System.Globalization.CultureInfo("en-US");
            this.dataGridViewReplacementTypes.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle15;
            this.dataGridViewReplacementTypes.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewReplacementTypes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewReplacementTypes.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridViewReplacementTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewReplacementTypes.Location = new System.Drawing.Point(5, 29);
            this.dataGridViewReplacementTypes.MultiSelect = false;
            this.dataGridViewReplacementTypes.Name = "dataGridViewReplacementTypes";
            this.dataGridViewReplacementTypes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewReplacementTypes.Size = new System.Drawing.Size(452, 201);
            this.dataGridViewReplacementTypes.TabIndex = 14;
            this.dataGridViewReplacementTypes.Text = "dataGridView1";

            // 
            // panelRepTypesHeader
            // 
            this.panelRepTypesHeader.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.panelRepTypesHeader.Controls.Add(this.labelRepTypesHeader);
            this.panelRepTypesHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRepTypesHeader.Location = new System.Drawing.Point(5, 10);
            this.panelRepTypesHeader.Name = "panelRepTypesHeader";
            this.panelRepTypesHeader.Padding = new System.Windows.Forms.Padding(0, 2, 3, 0);
            this.panelRepTypesHeader.Size = new System.Drawing.Size(452, 19);
            this.panelRepTypesHeader.TabIndex = 13;
            // 
            // labelRepTypesHeader
            // 
            this.labelRepTypesHeader.AutoSize = true;
            this.labelRepTypesHeader.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelRepTypesHeader.ForeColor = System.Drawing.SystemColors.Menu;
            this.labelRepTypesHeader.Location = new System.Drawing.Point(0, 2);
            this.labelRepTypesHeader.Name = "labelRepTypesHeader";
            this.labelRepTypesHeader.Size = new System.Drawing.Size(102, 13);
            this.labelRepTypesHeader.TabIndex = 0;
            this.labelRepTypesHeader.Text = "Replacement Types";
            this.labelRepTypesHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelRepActive
            // 
            this.panelRepActive.Controls.Add(this.panelRepActiveRight);
            this.panelRepActive.Controls.Add(this.checkBoxRepGroupActive);
            this.panelRepActive.Controls.Add(this.panelRegExActiveLeft);
            this.panelRepActive.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRepActive.Location = new System.Drawing.Point(15, 73);
            this.panelRepActive.Name = "panelRepActive";
            this.panelRepActive.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.panelRepActive.Size = new System.Drawing.Size(462, 29);
            this.panelRepActive.TabIndex = 5;
            // 
            // panelRepActiveRight
            // 
            this.panelRepActiveRight.Controls.Add(this.btnUndo);
            this.panelRepActiveRight.Controls.Add(this.btnCopyValue);
            this.panelRepActiveRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRepActiveRight.Location = new System.Drawing.Point(71, 7);
            this.panelRepActiveRight.Name = "panelRepActiveRight";
            this.panelRepActiveRight.Size = new System.Drawing.Size(391, 22);
            this.panelRepActiveRight.TabIndex = 2;
            // 
            // btnUndo
            // 
            this.btnUndo.Location = new System.Drawing.Point(132, 0);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(71, 23);
            this.btnUndo.TabIndex = 1;
            this.btnUndo.Text = "&Undo";
            this.btnUndo.UseVisualStyleBackColor = true;
            // 
            // btnCopyValue
            // 
            this.btnCopyValue.Location = new System.Drawing.Point(56, 0);
            this.btnCopyValue.Name = "btnCopyValue";
            this.btnCopyValue.Size = new System.Drawing.Size(72, 23);
            this.btnCopyValue.TabIndex = 0;
            this.btnCopyValue.Text = "&Copy Value";
            this.btnCopyValue.UseVisualStyleBackColor = true;
            // 
            // checkBoxRepGroupActive
            // 
            this.checkBoxRepGroupActive.AutoSize = true;
            this.checkBoxRepGroupActive.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBoxRepGroupActive.Location = new System.Drawing.Point(56, 7);
            this.checkBoxRepGroupActive.Name = "checkBoxRepGroupActive";
            this.checkBoxRepGroupActive.Size = new System.Drawing.Size(15, 22);
            this.checkBoxRepGroupActive.TabIndex = 4;
            this.checkBoxRepGroupActive.UseVisualStyleBackColor = true;
            // 
            // panelRegExActiveLeft
            // 
            this.panelRegExActiveLeft.Controls.Add(this.labelRepActive);
            this.panelRegExActiveLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelRegExActiveLeft.Location = new System.Drawing.Point(0, 7);
            this.panelRegExActiveLeft.Name = "panelRegExActiveLeft";
            this.panelRegExActiveLeft.Size = new System.Drawing.Size(56, 22);
            this.panelRegExActiveLeft.TabIndex = 3;
            // 
            // labelRepActive
            // 
            this.labelRepActive.AutoSize = true;
            this.labelRepActive.Location = new System.Drawing.Point(4, 5);
            this.labelRepActive.Name = "labelRepActive";
            this.labelRepActive.Padding = new System.Windows.Forms.Padding(0, 0, 25, 0);
            this.labelRepActive.Size = new System.Drawing.Size(65, 13);
            this.labelRepActive.TabIndex = 1;
            this.labelRepActive.Text = "Active:";
            // 
            // panelRepGroupDesc
            // 
            this.panelRepGroupDesc.Controls.Add(this.panelRepGroupDescRight);
            this.panelRepGroupDesc.Controls.Add(this.textBoxRepGroupDesc);
            this.panelRepGroupDesc.Controls.Add(this.panel5);
            this.panelRepGroupDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRepGroupDesc.Location = new System.Drawing.Point(15, 44);
            this.panelRepGroupDesc.Name = "panelRepGroupDesc";
            this.panelRepGroupDesc.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.panelRepGroupDesc.Size = new System.Drawing.Size(462, 29);
            this.panelRepGroupDesc.TabIndex = 4;
            // 
            // panelRepGroupDescRight
            // 
            this.panelRepGroupDescRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRepGroupDescRight.Location = new System.Drawing.Point(273, 7);
            this.panelRepGroupDescRight.Name = "panelRepGroupDescRight";
            this.panelRepGroupDescRight.Size = new System.Drawing.Size(189, 22);
            this.panelRepGroupDescRight.TabIndex = 2;
            // 
            // textBoxRepGroupDesc
            // 
            this.textBoxRepGroupDesc.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxRepGroupDesc.Location = new System.Drawing.Point(56, 7);
            this.textBoxRepGroupDesc.MaxLength = 200;
            this.textBoxRepGroupDesc.Name = "textBoxRepGroupDesc";
            this.textBoxRepGroupDesc.Size = new System.Drawing.Size(217, 20);
            this.textBoxRepGroupDesc.TabIndex = 1;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.labelRepGroupDesc);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(0, 7);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(56, 22);
            this.panel5.TabIndex = 3;
            // 
            // labelRepGroupDesc
            // 
            this.labelRepGroupDesc.AutoSize = true;
            this.labelRepGroupDesc.Location = new System.Drawing.Point(4, 5);
            this.labelRepGroupDesc.Name = "labelRepGroupDesc";
            this.labelRepGroupDesc.Padding = new System.Windows.Forms.Padding(0, 0, 25, 0);
            this.labelRepGroupDesc.Size = new System.Drawing.Size(60, 13);
            this.labelRepGroupDesc.TabIndex = 1;
            this.labelRepGroupDesc.Text = "Desc:";
            // 
            // panelRepGroupName
            // 
            this.panelRepGroupName.Controls.Add(this.panelRepGroupNameRight);
            this.panelRepGroupName.Controls.Add(this.textBoxRepGroupName);
            this.panelRepGroupName.Controls.Add(this.panelRegExGroupNameLeft);
            this.panelRepGroupName.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRepGroupName.Location = new System.Drawing.Point(15, 15);
            this.panelRepGroupName.Name = "panelRepGroupName";
            this.panelRepGroupName.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.panelRepGroupName.Size = new System.Drawing.Size(462, 29);
            this.panelRepGroupName.TabIndex = 3;
            // 
            // panelRepGroupNameRight
            // 
            this.panelRepGroupNameRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRepGroupNameRight.Location = new System.Drawing.Point(273, 7);
            this.panelRepGroupNameRight.Name = "panelRepGroupNameRight";
            this.panelRepGroupNameRight.Size = new System.Drawing.Size(189, 22);
            this.panelRepGroupNameRight.TabIndex = 2;
            // 
            // textBoxRepGroupName
            // 
            this.textBoxRepGroupName.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxRepGroupName.Location = new System.Drawing.Point(56, 7);
            this.textBoxRepGroupName.MaxLength = 100;
            this.textBoxRepGroupName.Name = "textBoxRepGroupName";
            this.textBoxRepGroupName.Size = new System.Drawing.Size(217, 20);
            this.textBoxRepGroupName.TabIndex = 1;
            // 
            // panelRegExGroupNameLeft
            // 
            this.panelRegExGroupNameLeft.Controls.Add(this.labelRepGroupName);
            this.panelRegExGroupNameLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelRegExGroupNameLeft.Location = new System.Drawing.Point(0, 7);
            this.panelRegExGroupNameLeft.Name = "panelRegExGroupNameLeft";
            this.panelRegExGroupNameLeft.Size = new System.Drawing.Size(56, 22);
            this.panelRegExGroupNameLeft.TabIndex = 3;
            // 
            // labelRepGroupName
            // 
            this.labelRepGroupName.AutoSize = true;
            this.labelRepGroupName.Location = new System.Drawing.Point(4, 5);
            this.labelRepGroupName.Name = "labelRepGroupName";
            this.labelRepGroupName.Padding = new System.Windows.Forms.Padding(0, 0, 25, 0);
            this.labelRepGroupName.Size = new System.Drawing.Size(63, 13);
            this.labelRepGroupName.TabIndex = 1;
            this.labelRepGroupName.Text = "Name:";
            // 
            // panelRepGroupHeader
            // 
            this.panelRepGroupHeader.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.panelRepGroupHeader.Controls.Add(this.pictureBoxRepGroupClose);
            this.panelRepGroupHeader.Controls.Add(this.labelRepGroupHeader);
            this.panelRepGroupHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRepGroupHeader.Location = new System.Drawing.Point(0, 0);
            this.panelRepGroupHeader.Name = "panelRepGroupHeader";
            this.panelRepGroupHeader.Padding = new System.Windows.Forms.Padding(0, 2, 3, 0);
            this.panelRepGroupHeader.Size = new System.Drawing.Size(492, 19);
            this.panelRepGroupHeader.TabIndex = 11;
            // 
            // pictureBoxRepGroupClose
            // 
            this.pictureBoxRepGroupClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBoxRepGroupClose.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxRepGroupClose.Image")));
            this.pictureBoxRepGroupClose.Location = new System.Drawing.Point(466, 2);
            this.pictureBoxRepGroupClose.Name = "pictureBoxRepGroupClose";
            this.pictureBoxRepGroupClose.Padding = new System.Windows.Forms.Padding(5, 2, 5, 5);
            this.pictureBoxRepGroupClose.Size = new System.Drawing.Size(23, 17);
            this.pictureBoxRepGroupClose.TabIndex = 10;
            this.pictureBoxRepGroupClose.TabStop = false;
            // 
            // labelRepGroupHeader
            // 
            this.labelRepGroupHeader.AutoSize = true;
            this.labelRepGroupHeader.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelRepGroupHeader.ForeColor = System.Drawing.SystemColors.Menu;
            this.labelRepGroupHeader.Location = new System.Drawing.Point(0, 2);
            this.labelRepGroupHeader.Name = "labelRepGroupHeader";
            this.labelRepGroupHeader.Size = new System.Drawing.Size(134, 13);
            this.labelRepGroupHeader.TabIndex = 0;
            this.labelRepGroupHeader.Text = "Replacement Types Group";
            this.labelRepGroupHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelButtons
            // 
            this.panelButtons.BackColor = System.Drawing.SystemColors.Control;
            this.panelButtons.Controls.Add(this.buttonOK);
            this.panelButtons.Controls.Add(this.panelButtonSpacer2);
            this.panelButtons.Controls.Add(this.buttonCancel);
            this.panelButtons.Controls.Add(this.panelButtonSpacer);
            this.panelButtons.Controls.Add(this.buttonClose);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(15, 581);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(870, 27);
            this.panelButtons.TabIndex = 4;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonOK.Enabled = false;
            this.buttonOK.Location = new System.Drawing.Point(587, 0);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 27);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "OK";
            // 
            // panelButtonSpacer2
            // 
            this.panelButtonSpacer2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelButtonSpacer2.Location = new System.Drawing.Point(662, 0);
            this.panelButtonSpacer2.Name = "panelButtonSpacer2";
            this.panelButtonSpacer2.Size = new System.Drawing.Size(16, 27);
            this.panelButtonSpacer2.TabIndex = 11;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonCancel.Enabled = false;
            this.buttonCancel.Location = new System.Drawing.Point(678, 0);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 27);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "Cancel";
            // 
            // panelButtonSpacer
            // 
            this.panelButtonSpacer.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelButtonSpacer.Location = new System.Drawing.Point(753, 0);
            this.panelButtonSpacer.Name = "panelButtonSpacer";
            this.panelButtonSpacer.Size = new System.Drawing.Size(42, 27);
            this.panelButtonSpacer.TabIndex = 10;
            // 
            // buttonClose
            // 
            this.buttonClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonClose.Location = new System.Drawing.Point(795, 0);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 27);
            this.buttonClose.TabIndex = 9;
            this.buttonClose.Text = "Close";
            // 
            // VELVIMEXReplacementTypeAdmin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 623);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panelButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VELVIMEXReplacementTypeAdmin";
            this.Padding = new System.Windows.Forms.Padding(15);
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VELVIMEX Replacement Type Administration";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panelVELVIMEXAdmin.ResumeLayout(false);
            this.panelVELVIMEXAdmin.PerformLayout();
            this.panelVELVIMEXRepGroup.ResumeLayout(false);
            this.panelRegExGroup.ResumeLayout(false);
            this.panelRepTypes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReplacementTypes)).EndInit();
            this.panelRepTypesHeader.ResumeLayout(false);
            this.panelRepTypesHeader.PerformLayout();
            this.panelRepActive.ResumeLayout(false);
            this.panelRepActive.PerformLayout();
            this.panelRepActiveRight.ResumeLayout(false);
            this.panelRegExActiveLeft.ResumeLayout(false);
            this.panelRegExActiveLeft.PerformLayout();
            this.panelRepGroupDesc.ResumeLayout(false);
            this.panelRepGroupDesc.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panelRepGroupName.ResumeLayout(false);
            this.panelRepGroupName.PerformLayout();
            this.panelRegExGroupNameLeft.ResumeLayout(false);
            this.panelRegExGroupNameLeft.PerformLayout();
            this.panelRepGroupHeader.ResumeLayout(false);
            this.panelRepGroupHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRepGroupClose)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;

        #endregion Designer Generated Code

        #region Constructors

        /// <summary>
        /// The constructor builds the controls but loads no data into the tree or grid.
        /// </summary>
        public VELVIMEXReplacementTypeAdmin()
        {
            InitializeComponent();
        }

        #endregion Constructors
    }
}
