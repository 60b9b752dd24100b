/*
 * Lays out a fixed-size dialog with a tree and icon list on the left. On the right are two panels:
 * one holds name, value, description and active fields for a single rule, and the other holds a
 * group's name and description above side-by-side find and replace trees. All controls are built
 * once in InitializeComponent, and their positions come mostly from docking order. The form
 * attaches no event handlers of its own.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Win32;

namespace VELVIMEX.Business
{
    /// <summary>
    /// Dialog for editing find-and-replace rules. A rule panel and a group panel share the right
    /// pane, both start hidden, and the layout does not show either one.
    /// </summary>
    public class VELVIMEXRegExAdmin : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sends DialogResult.OK and starts disabled, so it only works once other code enables it.
        /// It is public so that code outside the form can do that.
        /// </summary>
        public System.Windows.Forms.Button buttonOK;
        /// <summary>
        /// Sends DialogResult.Cancel and, like OK, starts disabled.
        /// </summary>
        public System.Windows.Forms.Button buttonCancel;
        /// <summary>
        /// Has no DialogResult, so a click does not end a modal ShowDialog by itself. It needs its
        /// own handler to close the form.
        /// </summary>
        public System.Windows.Forms.Button buttonClose;

        /// <summary>
        /// Owns the image list, so disposing the form also releases its images.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public VELVIMEXRegExAdmin()
        {
            // Every control exists only after this call, including the image list read from the
            // form's resource file, so no field may be used before it returns.
            InitializeComponent();

        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from the finalizer.
            // The null check covers a form whose layout was never built.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELVIMEXRegExAdmin));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeViewVELVIMEXAdmin = new System.Windows.Forms.TreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.panelVELVIMEXAdmin = new System.Windows.Forms.Panel();
            this.labelVELVIMEXFindRegExs = new System.Windows.Forms.Label();
            this.panelVELVIMEXRegExGroup = new System.Windows.Forms.Panel();
            this.panelRegExGroup = new System.Windows.Forms.Panel();
            this.panelRegExFindReplace = new System.Windows.Forms.Panel();
            this.splitContainerFindReplaceRegExs = new System.Windows.Forms.SplitContainer();
            this.treeViewFindRegExs = new System.Windows.Forms.TreeView();
            this.panelFindRegExsHeader = new System.Windows.Forms.Panel();
            this.labelFindRegExsHeader = new System.Windows.Forms.Label();
            this.treeViewReplaceRegExs = new System.Windows.Forms.TreeView();
            this.panelReplaceRegExsHeader = new System.Windows.Forms.Panel();
            this.labelReplaceRegExsHeader = new System.Windows.Forms.Label();
            this.panelRegExGroupDesc = new System.Windows.Forms.Panel();
            this.panelRegExGroupDescRight = new System.Windows.Forms.Panel();
            this.textBoxRegExGroupDesc = new System.Windows.Forms.TextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.labelRegExGroupDesc = new System.Windows.Forms.Label();
            this.panelRegExGroupName = new System.Windows.Forms.Panel();
            this.panelRegExGroupNameRight = new System.Windows.Forms.Panel();
            this.textBoxRegExGroupName = new System.Windows.Forms.TextBox();
            this.panelRegExGroupNameLeft = new System.Windows.Forms.Panel();
            this.labelRegExGroupName = new System.Windows.Forms.Label();
            this.panelRegExGroupHeader = new System.Windows.Forms.Panel();
            this.pictureBoxRegExGroupClose = new System.Windows.Forms.PictureBox();
            this.labelRegExGroupHeader = new System.Windows.Forms.Label();
            this.panelVELVIMEXRegEx = new System.Windows.Forms.Panel();
            this.panelRegEx = new System.Windows.Forms.Panel();
            this.panelRegExActive = new System.Windows.Forms.Panel();
            this.panelRegExActiveRight = new System.Windows.Forms.Panel();
            this.checkBoxRegExActive = new System.Windows.Forms.CheckBox();
            this.panelRegExActiveLeft = new System.Windows.Forms.Panel();
            this.labelRegExActive = new System.Windows.Forms.Label();
            this.panelRegExDesc = new System.Windows.Forms.Panel();
            this.panelRegExDescRight = new System.Windows.Forms.Panel();
            this.textBoxRegExDesc = new System.Windows.Forms.TextBox();
            this.panelRegExDescLeft = new System.Windows.Forms.Panel();
            this.labelRegExDesc = new System.Windows.Forms.Label();
            this.panelRegExValue = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.textBoxRegExValue = new System.Windows.Forms.TextBox();
            this.panelRegExValueLeft = new System.Windows.Forms.Panel();
            this.labelRegExValue = new System.Windows.Forms.Label();
            this.panelRegExName = new System.Windows.Forms.Panel();
            this.panelRegExNameRight = new System.Windows.Forms.Panel();
            this.textBoxRegExName = new System.Windows.Forms.TextBox();
            this.panelRegExNameLeft = new System.Windows.Forms.Panel();
            this.labelRegExName = new System.Windows.Forms.Label();
            this.panelRegExHeader = new System.Windows.Forms.Panel();
            this.pictureBoxCloseRegEx = new System.Windows.Forms.PictureBox();
            this.labelVELVIMEXRegExHeader = new System.Windows.Forms.Label();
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
            this.panelVELVIMEXRegExGroup.SuspendLayout();
            this.panelRegExGroup.SuspendLayout();
            this.panelRegExFindReplace.SuspendLayout();
            this.splitContainerFindReplaceRegExs.Panel1.SuspendLayout();
            this.splitContainerFindReplaceRegExs.Panel2.SuspendLayout();
            this.splitContainerFindReplaceRegExs.SuspendLayout();
            this.panelFindRegExsHeader.SuspendLayout();
            this.panelReplaceRegExsHeader.SuspendLayout();
            this.panelRegExGroupDesc.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panelRegExGroupName.SuspendLayout();
            this.panelRegExGroupNameLeft.SuspendLayout();
            this.panelRegExGroupHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRegExGroupClose)).BeginInit();
            this.panelVELVIMEXRegEx.SuspendLayout();
            this.panelRegEx.SuspendLayout();
            this.panelRegExActive.SuspendLayout();
            this.panelRegExActiveLeft.SuspendLayout();
            this.panelRegExDesc.SuspendLayout();
            this.panelRegExDescLeft.SuspendLayout();
            this.panelRegExValue.SuspendLayout();
            this.panelRegExValueLeft.SuspendLayout();
            this.panelRegExName.SuspendLayout();
            this.panelRegExNameLeft.SuspendLayout();
            this.panelRegExHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCloseRegEx)).BeginInit();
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
            this.splitContainer1.Panel2.Controls.Add(this.panelVELVIMEXRegExGroup);
            this.splitContainer1.Panel2.Controls.Add(this.panelVELVIMEXRegEx);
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
            this.panelVELVIMEXAdmin.Controls.Add(this.labelVELVIMEXFindRegExs);
            this.panelVELVIMEXAdmin.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelVELVIMEXAdmin.Location = new System.Drawing.Point(0, 0);
            this.panelVELVIMEXAdmin.Name = "panelVELVIMEXAdmin";
            this.panelVELVIMEXAdmin.Padding = new System.Windows.Forms.Padding(0, 2, 3, 0);
            this.panelVELVIMEXAdmin.Size = new System.Drawing.Size(247, 19);
            this.panelVELVIMEXAdmin.TabIndex = 10;
            // 
            // labelVELVIMEXFindRegExs
            // 
            this.labelVELVIMEXFindRegExs.AutoSize = true;
            this.labelVELVIMEXFindRegExs.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelVELVIMEXFindRegExs.ForeColor = System.Drawing.SystemColors.Menu;
            this.labelVELVIMEXFindRegExs.Location = new System.Drawing.Point(0, 2);
            this.labelVELVIMEXFindRegExs.Name = "labelVELVIMEXFindRegExs";
            this.labelVELVIMEXFindRegExs.Size = new System.Drawing.Size(125, 13);
            this.labelVELVIMEXFindRegExs.TabIndex = 0;
            this.labelVELVIMEXFindRegExs.Text = "VELVIMEX FindReplace Admin";
            this.labelVELVIMEXFindRegExs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelVELVIMEXRegExGroup
            // 
            this.panelVELVIMEXRegExGroup.Controls.Add(this.panelRegExGroup);
            this.panelVELVIMEXRegExGroup.Controls.Add(this.panelRegExGroupHeader);
            this.panelVELVIMEXRegExGroup.Location = new System.Drawing.Point(15, 201);
            this.panelVELVIMEXRegExGroup.Name = "panelVELVIMEXRegExGroup";
            this.panelVELVIMEXRegExGroup.Size = new System.Drawing.Size(492, 345);
            this.panelVELVIMEXRegExGroup.TabIndex = 1;
            this.panelVELVIMEXRegExGroup.Visible = false;
            // 
            // panelRegExGroup
            // 
            this.panelRegExGroup.BackColor = System.Drawing.SystemColors.Control;
            this.panelRegExGroup.Controls.Add(this.panelRegExFindReplace);
            this.panelRegExGroup.Controls.Add(this.panelRegExGroupDesc);
            this.panelRegExGroup.Controls.Add(this.panelRegExGroupName);
            this.panelRegExGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRegExGroup.Location = new System.Drawing.Point(0, 19);
            this.panelRegExGroup.Name = "panelRegExGroup";
            this.panelRegExGroup.Padding = new System.Windows.Forms.Padding(15);
            this.panelRegExGroup.Size = new System.Drawing.Size(492, 326);
            this.panelRegExGroup.TabIndex = 12;
            // 
            // panelRegExFindReplace
            // 
            this.panelRegExFindReplace.Controls.Add(this.splitContainerFindReplaceRegExs);
            this.panelRegExFindReplace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRegExFindReplace.Location = new System.Drawing.Point(15, 73);
            this.panelRegExFindReplace.Name = "panelRegExFindReplace";
            this.panelRegExFindReplace.Padding = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this.panelRegExFindReplace.Size = new System.Drawing.Size(462, 238);
            this.panelRegExFindReplace.TabIndex = 2;
            // 
            // splitContainerFindReplaceRegExs
            // 
            this.splitContainerFindReplaceRegExs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerFindReplaceRegExs.Location = new System.Drawing.Point(5, 10);
            this.splitContainerFindReplaceRegExs.Name = "splitContainerFindReplaceRegExs";
            // 
            // splitContainerFindReplaceRegExs.Panel1
            // 
            this.splitContainerFindReplaceRegExs.Panel1.Controls.Add(this.treeViewFindRegExs);
            this.splitContainerFindReplaceRegExs.Panel1.Controls.Add(this.panelFindRegExsHeader);
            // 
            // splitContainerFindReplaceRegExs.Panel2
            // 
            this.splitContainerFindReplaceRegExs.Panel2.Controls.Add(this.treeViewReplaceRegExs);
            this.splitContainerFindReplaceRegExs.Panel2.Controls.Add(this.panelReplaceRegExsHeader);
            this.splitContainerFindReplaceRegExs.Size = new System.Drawing.Size(452, 223);
            this.splitContainerFindReplaceRegExs.SplitterDistance = 232;
            this.splitContainerFindReplaceRegExs.TabIndex = 0;
            // 
            // treeViewFindRegExs
            // 
            this.treeViewFindRegExs.AllowDrop = true;
            this.treeViewFindRegExs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewFindRegExs.Location = new System.Drawing.Point(0, 19);
            this.treeViewFindRegExs.Name = "treeViewFindRegExs";
            this.treeViewFindRegExs.ShowLines = false;
            this.treeViewFindRegExs.ShowNodeToolTips = true;
            this.treeViewFindRegExs.ShowPlusMinus = false;
            this.treeViewFindRegExs.ShowRootLines = false;
            this.treeViewFindRegExs.Size = new System.Drawing.Size(232, 204);
            this.treeViewFindRegExs.TabIndex = 13;
            // 
            // panelFindRegExsHeader
            // 
            this.panelFindRegExsHeader.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.panelFindRegExsHeader.Controls.Add(this.labelFindRegExsHeader);
            this.panelFindRegExsHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFindRegExsHeader.Location = new System.Drawing.Point(0, 0);
            this.panelFindRegExsHeader.Name = "panelFindRegExsHeader";
            this.panelFindRegExsHeader.Padding = new System.Windows.Forms.Padding(0, 2, 3, 0);
            this.panelFindRegExsHeader.Size = new System.Drawing.Size(232, 19);
            this.panelFindRegExsHeader.TabIndex = 12;
            // 
            // labelFindRegExsHeader
            // 
            this.labelFindRegExsHeader.AutoSize = true;
            this.labelFindRegExsHeader.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelFindRegExsHeader.ForeColor = System.Drawing.SystemColors.Menu;
            this.labelFindRegExsHeader.Location = new System.Drawing.Point(0, 2);
            this.labelFindRegExsHeader.Name = "labelFindRegExsHeader";
            this.labelFindRegExsHeader.Size = new System.Drawing.Size(126, 13);
            this.labelFindRegExsHeader.TabIndex = 0;
            this.labelFindRegExsHeader.Text = "Find Regular Expressions";
            this.labelFindRegExsHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // treeViewReplaceRegExs
            // 
            this.treeViewReplaceRegExs.AllowDrop = true;
            this.treeViewReplaceRegExs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewReplaceRegExs.Location = new System.Drawing.Point(0, 19);
            this.treeViewReplaceRegExs.Name = "treeViewReplaceRegExs";
            this.treeViewReplaceRegExs.ShowLines = false;
            this.treeViewReplaceRegExs.ShowNodeToolTips = true;
            this.treeViewReplaceRegExs.ShowPlusMinus = false;
            this.treeViewReplaceRegExs.ShowRootLines = false;
            this.treeViewReplaceRegExs.Size = new System.Drawing.Size(216, 204);
            this.treeViewReplaceRegExs.TabIndex = 14;
            // 
            // panelReplaceRegExsHeader
            // 
            this.panelReplaceRegExsHeader.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.panelReplaceRegExsHeader.Controls.Add(this.labelReplaceRegExsHeader);
            this.panelReplaceRegExsHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelReplaceRegExsHeader.Location = new System.Drawing.Point(0, 0);
            this.panelReplaceRegExsHeader.Name = "panelReplaceRegExsHeader";
            this.panelReplaceRegExsHeader.Padding = new System.Windows.Forms.Padding(0, 2, 3, 0);
            this.panelReplaceRegExsHeader.Size = new System.Drawing.Size(216, 19);
            this.panelReplaceRegExsHeader.TabIndex = 13;
            // 
            // labelReplaceRegExsHeader
            // 
            this.labelReplaceRegExsHeader.AutoSize = true;
            this.labelReplaceRegExsHeader.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelReplaceRegExsHeader.ForeColor = System.Drawing.SystemColors.Menu;
            this.labelReplaceRegExsHeader.Location = new System.Drawing.Point(0, 2);
            this.labelReplaceRegExsHeader.Name = "labelReplaceRegExsHeader";
            this.labelReplaceRegExsHeader.Size = new System.Drawing.Size(146, 13);
            this.labelReplaceRegExsHeader.TabIndex = 0;
            this.labelReplaceRegExsHeader.Text = "Replace Regular Expressions";
            this.labelReplaceRegExsHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelRegExGroupDesc
            // 
            this.panelRegExGroupDesc.Controls.Add(this.panelRegExGroupDescRight);
            this.panelRegExGroupDesc.Controls.Add(this.textBoxRegExGroupDesc);
            this.panelRegExGroupDesc.Controls.Add(this.panel5);
            this.panelRegExGroupDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRegExGroupDesc.Location = new System.Drawing.Point(15, 44);
            this.panelRegExGroupDesc.Name = "panelRegExGroupDesc";
            this.panelRegExGroupDesc.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.panelRegExGroupDesc.Size = new System.Drawing.Size(462, 29);
            this.panelRegExGroupDesc.TabIndex = 4;
            // 
            // panelRegExGroupDescRight
            // 
            this.panelRegExGroupDescRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRegExGroupDescRight.Location = new System.Drawing.Point(273, 7);
            this.panelRegExGroupDescRight.Name = "panelRegExGroupDescRight";
            this.panelRegExGroupDescRight.Size = new System.Drawing.Size(189, 22);
            this.panelRegExGroupDescRight.TabIndex = 2;
            // 
            // textBoxRegExGroupDesc
            // 
            this.textBoxRegExGroupDesc.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxRegExGroupDesc.Location = new System.Drawing.Point(56, 7);
            this.textBoxRegExGroupDesc.MaxLength = 200;
            this.textBoxRegExGroupDesc.Name = "textBoxRegExGroupDesc";
            this.textBoxRegExGroupDesc.Size = new System.Drawing.Size(217, 20);
            this.textBoxRegExGroupDesc.TabIndex = 1;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.labelRegExGroupDesc);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(0, 7);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(56, 22);
            this.panel5.TabIndex = 3;
            // 
            // labelRegExGroupDesc
            // 
            this.labelRegExGroupDesc.AutoSize = true;
            this.labelRegExGroupDesc.Location = new System.Drawing.Point(4, 5);
            this.labelRegExGroupDesc.Name = "labelRegExGroupDesc";
            this.labelRegExGroupDesc.Padding = new System.Windows.Forms.Padding(0, 0, 25, 0);
            this.labelRegExGroupDesc.Size = new System.Drawing.Size(60, 13);
            this.labelRegExGroupDesc.TabIndex = 1;
            this.labelRegExGroupDesc.Text = "Desc:";
            // 
            // panelRegExGroupName
            // 
            this.panelRegExGroupName.Controls.Add(this.panelRegExGroupNameRight);
            this.panelRegExGroupName.Controls.Add(this.textBoxRegExGroupName);
            this.panelRegExGroupName.Controls.Add(this.panelRegExGroupNameLeft);
            this.panelRegExGroupName.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRegExGroupName.Location = new System.Drawing.Point(15, 15);
            this.panelRegExGroupName.Name = "panelRegExGroupName";
            this.panelRegExGroupName.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.panelRegExGroupName.Size = new System.Drawing.Size(462, 29);
            this.panelRegExGroupName.TabIndex = 3;
            // 
            // panelRegExGroupNameRight
            // 
            this.panelRegExGroupNameRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRegExGroupNameRight.Location = new System.Drawing.Point(273, 7);
            this.panelRegExGroupNameRight.Name = "panelRegExGroupNameRight";
            this.panelRegExGroupNameRight.Size = new System.Drawing.Size(189, 22);
            this.panelRegExGroupNameRight.TabIndex = 2;
            // 
            // textBoxRegExGroupName
            // 
            this.textBoxRegExGroupName.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxRegExGroupName.Location = new System.Drawing.Point(56, 7);
            this.textBoxRegExGroupName.MaxLength = 50;
            this.textBoxRegExGroupName.Name = "textBoxRegExGroupName";
            this.textBoxRegExGroupName.Size = new System.Drawing.Size(217, 20);
            this.textBoxRegExGroupName.TabIndex = 1;
            // 
            // panelRegExGroupNameLeft
            // 
            this.panelRegExGroupNameLeft.Controls.Add(this.labelRegExGroupName);
            this.panelRegExGroupNameLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelRegExGroupNameLeft.Location = new System.Drawing.Point(0, 7);
            this.panelRegExGroupNameLeft.Name = "panelRegExGroupNameLeft";
            this.panelRegExGroupNameLeft.Size = new System.Drawing.Size(56, 22);
            this.panelRegExGroupNameLeft.TabIndex = 3;
            // 
            // labelRegExGroupName
            // 
            this.labelRegExGroupName.AutoSize = true;
            this.labelRegExGroupName.Location = new System.Drawing.Point(4, 5);
            this.labelRegExGroupName.Name = "labelRegExGroupName";
            this.labelRegExGroupName.Padding = new System.Windows.Forms.Padding(0, 0, 25, 0);
            this.labelRegExGroupName.Size = new System.Drawing.Size(63, 13);
            this.labelRegExGroupName.TabIndex = 1;
            this.labelRegExGroupName.Text = "Name:";
            // 
            // panelRegExGroupHeader
            // 
            this.panelRegExGroupHeader.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.panelRegExGroupHeader.Controls.Add(this.pictureBoxRegExGroupClose);
            this.panelRegExGroupHeader.Controls.Add(this.labelRegExGroupHeader);
            this.panelRegExGroupHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRegExGroupHeader.Location = new System.Drawing.Point(0, 0);
            this.panelRegExGroupHeader.Name = "panelRegExGroupHeader";
            this.panelRegExGroupHeader.Padding = new System.Windows.Forms.Padding(0, 2, 3, 0);
            this.panelRegExGroupHeader.Size = new System.Drawing.Size(492, 19);
            this.panelRegExGroupHeader.TabIndex = 11;
            // 
            // pictureBoxRegExGroupClose
            // 
            this.pictureBoxRegExGroupClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBoxRegExGroupClose.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxRegExGroupClose.Image")));
            this.pictureBoxRegExGroupClose.Location = new System.Drawing.Point(466, 2);
            this.pictureBoxRegExGroupClose.Name = "pictureBoxRegExGroupClose";
            this.pictureBoxRegExGroupClose.Padding = new System.Windows.Forms.Padding(5, 2, 5, 5);
            this.pictureBoxRegExGroupClose.Size = new System.Drawing.Size(23, 17);
            this.pictureBoxRegExGroupClose.TabIndex = 10;
            this.pictureBoxRegExGroupClose.TabStop = false;
            // 
            // labelRegExGroupHeader
            // 
            this.labelRegExGroupHeader.AutoSize = true;
            this.labelRegExGroupHeader.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelRegExGroupHeader.ForeColor = System.Drawing.SystemColors.Menu;
            this.labelRegExGroupHeader.Location = new System.Drawing.Point(0, 2);
            this.labelRegExGroupHeader.Name = "labelRegExGroupHeader";
            this.labelRegExGroupHeader.Size = new System.Drawing.Size(130, 13);
            this.labelRegExGroupHeader.TabIndex = 0;
            this.labelRegExGroupHeader.Text = "Regular Expression Group";
            this.labelRegExGroupHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelVELVIMEXRegEx
            // 
            this.panelVELVIMEXRegEx.Controls.Add(this.panelRegEx);
            this.panelVELVIMEXRegEx.Controls.Add(this.panelRegExHeader);
            this.panelVELVIMEXRegEx.Location = new System.Drawing.Point(15, 19);
            this.panelVELVIMEXRegEx.Name = "panelVELVIMEXRegEx";
            this.panelVELVIMEXRegEx.Size = new System.Drawing.Size(492, 169);
            this.panelVELVIMEXRegEx.TabIndex = 0;
            this.panelVELVIMEXRegEx.Visible = false;
            // 
            // panelRegEx
            // 
            this.panelRegEx.BackColor = System.Drawing.SystemColors.Control;
            this.panelRegEx.Controls.Add(this.panelRegExActive);
            this.panelRegEx.Controls.Add(this.panelRegExDesc);
            this.panelRegEx.Controls.Add(this.panelRegExValue);
            this.panelRegEx.Controls.Add(this.panelRegExName);
            this.panelRegEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRegEx.Location = new System.Drawing.Point(0, 19);
            this.panelRegEx.Name = "panelRegEx";
            this.panelRegEx.Padding = new System.Windows.Forms.Padding(15);
            this.panelRegEx.Size = new System.Drawing.Size(492, 150);
            this.panelRegEx.TabIndex = 12;
            // 
            // panelRegExActive
            // 
            this.panelRegExActive.Controls.Add(this.panelRegExActiveRight);
            this.panelRegExActive.Controls.Add(this.checkBoxRegExActive);
            this.panelRegExActive.Controls.Add(this.panelRegExActiveLeft);
            this.panelRegExActive.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRegExActive.Location = new System.Drawing.Point(15, 102);
            this.panelRegExActive.Name = "panelRegExActive";
            this.panelRegExActive.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.panelRegExActive.Size = new System.Drawing.Size(462, 29);
            this.panelRegExActive.TabIndex = 3;
            // 
            // panelRegExActiveRight
            // 
            this.panelRegExActiveRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRegExActiveRight.Location = new System.Drawing.Point(71, 7);
            this.panelRegExActiveRight.Name = "panelRegExActiveRight";
            this.panelRegExActiveRight.Size = new System.Drawing.Size(391, 22);
            this.panelRegExActiveRight.TabIndex = 2;
            // 
            // checkBoxRegExActive
            // 
            this.checkBoxRegExActive.AutoSize = true;
            this.checkBoxRegExActive.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBoxRegExActive.Location = new System.Drawing.Point(56, 7);
            this.checkBoxRegExActive.Name = "checkBoxRegExActive";
            this.checkBoxRegExActive.Size = new System.Drawing.Size(15, 22);
            this.checkBoxRegExActive.TabIndex = 4;
            this.checkBoxRegExActive.UseVisualStyleBackColor = true;
            // 
            // panelRegExActiveLeft
            // 
            this.panelRegExActiveLeft.Controls.Add(this.labelRegExActive);
            this.panelRegExActiveLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelRegExActiveLeft.Location = new System.Drawing.Point(0, 7);
            this.panelRegExActiveLeft.Name = "panelRegExActiveLeft";
            this.panelRegExActiveLeft.Size = new System.Drawing.Size(56, 22);
            this.panelRegExActiveLeft.TabIndex = 3;
            // 
            // labelRegExActive
            // 
            this.labelRegExActive.AutoSize = true;
            this.labelRegExActive.Location = new System.Drawing.Point(4, 5);
            this.labelRegExActive.Name = "labelRegExActive";
            this.labelRegExActive.Padding = new System.Windows.Forms.Padding(0, 0, 25, 0);
            this.labelRegExActive.Size = new System.Drawing.Size(65, 13);
            this.labelRegExActive.TabIndex = 1;
            this.labelRegExActive.Text = "Active:";
            // 
            // panelRegExDesc
            // 
            this.panelRegExDesc.Controls.Add(this.panelRegExDescRight);
            this.panelRegExDesc.Controls.Add(this.textBoxRegExDesc);
            this.panelRegExDesc.Controls.Add(this.panelRegExDescLeft);
            this.panelRegExDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRegExDesc.Location = new System.Drawing.Point(15, 73);
            this.panelRegExDesc.Name = "panelRegExDesc";
            this.panelRegExDesc.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.panelRegExDesc.Size = new System.Drawing.Size(462, 29);
            this.panelRegExDesc.TabIndex = 2;
            // 
            // panelRegExDescRight
            // 
            this.panelRegExDescRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRegExDescRight.Location = new System.Drawing.Point(273, 7);
            this.panelRegExDescRight.Name = "panelRegExDescRight";
            this.panelRegExDescRight.Size = new System.Drawing.Size(189, 22);
            this.panelRegExDescRight.TabIndex = 2;
            // 
            // textBoxRegExDesc
            // 
            this.textBoxRegExDesc.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxRegExDesc.Location = new System.Drawing.Point(56, 7);
            this.textBoxRegExDesc.MaxLength = 200;
            this.textBoxRegExDesc.Name = "textBoxRegExDesc";
            this.textBoxRegExDesc.Size = new System.Drawing.Size(217, 20);
            this.textBoxRegExDesc.TabIndex = 1;
            // 
            // panelRegExDescLeft
            // 
            this.panelRegExDescLeft.Controls.Add(this.labelRegExDesc);
            this.panelRegExDescLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelRegExDescLeft.Location = new System.Drawing.Point(0, 7);
            this.panelRegExDescLeft.Name = "panelRegExDescLeft";
            this.panelRegExDescLeft.Size = new System.Drawing.Size(56, 22);
            this.panelRegExDescLeft.TabIndex = 3;
            // 
            // labelRegExDesc
            // 
            this.labelRegExDesc.AutoSize = true;
            this.labelRegExDesc.Location = new System.Drawing.Point(4, 5);
            this.labelRegExDesc.Name = "labelRegExDesc";
            this.labelRegExDesc.Padding = new System.Windows.Forms.Padding(0, 0, 25, 0);
            this.labelRegExDesc.Size = new System.Drawing.Size(60, 13);
            this.labelRegExDesc.TabIndex = 1;
            this.labelRegExDesc.Text = "Desc:";
            // 
            // panelRegExValue
            // 
            this.panelRegExValue.Controls.Add(this.panel3);
            this.panelRegExValue.Controls.Add(this.textBoxRegExValue);
            this.panelRegExValue.Controls.Add(this.panelRegExValueLeft);
            this.panelRegExValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRegExValue.Location = new System.Drawing.Point(15, 44);
            this.panelRegExValue.Name = "panelRegExValue";
            this.panelRegExValue.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.panelRegExValue.Size = new System.Drawing.Size(462, 29);
            this.panelRegExValue.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(273, 7);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(189, 22);
            this.panel3.TabIndex = 2;
            // 
            // textBoxRegExValue
            // 
            this.textBoxRegExValue.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxRegExValue.Location = new System.Drawing.Point(56, 7);
            this.textBoxRegExValue.MaxLength = 300;
            this.textBoxRegExValue.Name = "textBoxRegExValue";
            this.textBoxRegExValue.Size = new System.Drawing.Size(217, 20);
            this.textBoxRegExValue.TabIndex = 1;
            // 
            // panelRegExValueLeft
            // 
            this.panelRegExValueLeft.Controls.Add(this.labelRegExValue);
            this.panelRegExValueLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelRegExValueLeft.Location = new System.Drawing.Point(0, 7);
            this.panelRegExValueLeft.Name = "panelRegExValueLeft";
            this.panelRegExValueLeft.Size = new System.Drawing.Size(56, 22);
            this.panelRegExValueLeft.TabIndex = 3;
            // 
            // labelRegExValue
            // 
            this.labelRegExValue.AutoSize = true;
            this.labelRegExValue.Location = new System.Drawing.Point(4, 5);
            this.labelRegExValue.Name = "labelRegExValue";
            this.labelRegExValue.Padding = new System.Windows.Forms.Padding(0, 0, 25, 0);
            this.labelRegExValue.Size = new System.Drawing.Size(62, 13);
            this.labelRegExValue.TabIndex = 1;
            this.labelRegExValue.Text = "Value:";
            // 
            // panelRegExName
            // 
            this.panelRegExName.Controls.Add(this.panelRegExNameRight);
            this.panelRegExName.Controls.Add(this.textBoxRegExName);
            this.panelRegExName.Controls.Add(this.panelRegExNameLeft);
            this.panelRegExName.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRegExName.Location = new System.Drawing.Point(15, 15);
            this.panelRegExName.Name = "panelRegExName";
            this.panelRegExName.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.panelRegExName.Size = new System.Drawing.Size(462, 29);
            this.panelRegExName.TabIndex = 0;
            // 
            // panelRegExNameRight
            // 
            this.panelRegExNameRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRegExNameRight.Location = new System.Drawing.Point(273, 7);
            this.panelRegExNameRight.Name = "panelRegExNameRight";
            this.panelRegExNameRight.Size = new System.Drawing.Size(189, 22);
            this.panelRegExNameRight.TabIndex = 2;
            // 
            // textBoxRegExName
            // 
            this.textBoxRegExName.Dock = System.Windows.Forms.DockStyle.Left;
            this.textBoxRegExName.Location = new System.Drawing.Point(56, 7);
            this.textBoxRegExName.MaxLength = 50;
            this.textBoxRegExName.Name = "textBoxRegExName";
            this.textBoxRegExName.Size = new System.Drawing.Size(217, 20);
            this.textBoxRegExName.TabIndex = 1;
            // 
            // panelRegExNameLeft
            // 
            this.panelRegExNameLeft.Controls.Add(this.labelRegExName);
            this.panelRegExNameLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelRegExNameLeft.Location = new System.Drawing.Point(0, 7);
            this.panelRegExNameLeft.Name = "panelRegExNameLeft";
            this.panelRegExNameLeft.Size = new System.Drawing.Size(56, 22);
            this.panelRegExNameLeft.TabIndex = 3;
            // 
            // labelRegExName
            // 
            this.labelRegExName.AutoSize = true;
            this.labelRegExName.Location = new System.Drawing.Point(4, 5);
            this.labelRegExName.Name = "labelRegExName";
            this.labelRegExName.Padding = new System.Windows.Forms.Padding(0, 0, 25, 0);
            this.labelRegExName.Size = new System.Drawing.Size(63, 13);
            this.labelRegExName.TabIndex = 1;
            this.labelRegExName.Text = "Name:";
            // 
            // panelRegExHeader
            // 
            this.panelRegExHeader.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.panelRegExHeader.Controls.Add(this.pictureBoxCloseRegEx);
            this.panelRegExHeader.Controls.Add(this.labelVELVIMEXRegExHeader);
            this.panelRegExHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRegExHeader.Location = new System.Drawing.Point(0, 0);
            this.panelRegExHeader.Name = "panelRegExHeader";
            this.panelRegExHeader.Padding = new System.Windows.Forms.Padding(0, 2, 3, 0);
            this.panelRegExHeader.Size = new System.Drawing.Size(492, 19);
            this.panelRegExHeader.TabIndex = 11;
            // 
            // pictureBoxCloseRegEx
            // 
            this.pictureBoxCloseRegEx.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBoxCloseRegEx.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxCloseRegEx.Image")));
            this.pictureBoxCloseRegEx.Location = new System.Drawing.Point(466, 2);
            this.pictureBoxCloseRegEx.Name = "pictureBoxCloseRegEx";
            this.pictureBoxCloseRegEx.Padding = new System.Windows.Forms.Padding(5, 2, 5, 5);
            this.pictureBoxCloseRegEx.Size = new System.Drawing.Size(23, 17);
            this.pictureBoxCloseRegEx.TabIndex = 9;
            this.pictureBoxCloseRegEx.TabStop = false;
            // 
            // labelVELVIMEXRegExHeader
            // 
            this.labelVELVIMEXRegExHeader.AutoSize = true;
            this.labelVELVIMEXRegExHeader.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelVELVIMEXRegExHeader.ForeColor = System.Drawing.SystemColors.Menu;
            this.labelVELVIMEXRegExHeader.Location = new System.Drawing.Point(0, 2);
            this.labelVELVIMEXRegExHeader.Name = "labelVELVIMEXRegExHeader";
            this.labelVELVIMEXRegExHeader.Size = new System.Drawing.Size(98, 13);
            this.labelVELVIMEXRegExHeader.TabIndex = 0;
            this.labelVELVIMEXRegExHeader.Text = "Regular Expression";
            this.labelVELVIMEXRegExHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // VELVIMEXRegExAdmin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 623);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panelButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VELVIMEXRegExAdmin";
            this.Padding = new System.Windows.Forms.Padding(15);
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FindReplace Admin";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panelVELVIMEXAdmin.ResumeLayout(false);
            this.panelVELVIMEXAdmin.PerformLayout();
            this.panelVELVIMEXRegExGroup.ResumeLayout(false);
            this.panelRegExGroup.ResumeLayout(false);
            this.panelRegExFindReplace.ResumeLayout(false);
            this.splitContainerFindReplaceRegExs.Panel1.ResumeLayout(false);
            this.splitContainerFindReplaceRegExs.Panel2.ResumeLayout(false);
            this.splitContainerFindReplaceRegExs.ResumeLayout(false);
            this.panelFindRegExsHeader.ResumeLayout(false);
            this.panelFindRegExsHeader.PerformLayout();
            this.panelReplaceRegExsHeader.ResumeLayout(false);
            this.panelReplaceRegExsHeader.PerformLayout();
            this.panelRegExGroupDesc.ResumeLayout(false);
            this.panelRegExGroupDesc.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panelRegExGroupName.ResumeLayout(false);
            this.panelRegExGroupName.PerformLayout();
            this.panelRegExGroupNameLeft.ResumeLayout(false);
            this.panelRegExGroupNameLeft.PerformLayout();
            this.panelRegExGroupHeader.ResumeLayout(false);
            this.panelRegExGroupHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRegExGroupClose)).EndInit();
            this.panelVELVIMEXRegEx.ResumeLayout(false);
            this.panelRegEx.ResumeLayout(false);
            this.panelRegExActive.ResumeLayout(false);
            this.panelRegExActive.PerformLayout();
            this.panelRegExActiveLeft.ResumeLayout(false);
            this.panelRegExActiveLeft.PerformLayout();
            this.panelRegExDesc.ResumeLayout(false);
            this.panelRegExDesc.PerformLayout();
            this.panelRegExDescLeft.ResumeLayout(false);
            this.panelRegExDescLeft.PerformLayout();
            this.panelRegExValue.ResumeLayout(false);
            this.panelRegExValue.PerformLayout();
            this.panelRegExValueLeft.ResumeLayout(false);
            this.panelRegExValueLeft.PerformLayout();
            this.panelRegExName.ResumeLayout(false);
            this.panelRegExName.PerformLayout();
            this.panelRegExNameLeft.ResumeLayout(false);
            this.panelRegExNameLeft.PerformLayout();
            this.panelRegExHeader.ResumeLayout(false);
            this.panelRegExHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCloseRegEx)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Docking in both panes depends on the order of Controls.Add. A Fill control must be added
        /// before the Top or Left siblings it sits beside, so changing that order breaks the
        /// layout.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Nodes that set no image of their own show index 0 of imageList, both when normal and
        /// when selected.
        /// </summary>
        private System.Windows.Forms.TreeView treeViewVELVIMEXAdmin;
        private System.Windows.Forms.Panel panelVELVIMEXAdmin;
        private System.Windows.Forms.Label labelVELVIMEXFindRegExs;
        /// <summary>
        /// Created with the components container, so Dispose frees it. The six keys are assigned by
        /// position, so reordering the images in the resource stream changes which picture each key
        /// names.
        /// </summary>
        private System.Windows.Forms.ImageList imageList;
        /// <summary>
        /// Placed by fixed coordinates rather than docking. It spans y 19 to 188 (19 + 169) and the
        /// group panel starts at y 201, so both can be shown at once without overlapping.
        /// </summary>
        private System.Windows.Forms.Panel panelVELVIMEXRegEx;
        private System.Windows.Forms.Panel panelRegExHeader;
        private System.Windows.Forms.Label labelVELVIMEXRegExHeader;
        private System.Windows.Forms.Panel panelRegEx;
        /// <summary>
        /// Rule rows are 29-pixel strips docked Top, stacked in reverse order of Controls.Add.
        /// Name, added last, sits at y 15, then Value at 44, Desc at 73 and Active at 102.
        /// </summary>
        private System.Windows.Forms.Panel panelRegExName;
        private System.Windows.Forms.Panel panelVELVIMEXRegExGroup;
        private System.Windows.Forms.Panel panelRegExGroup;
        private System.Windows.Forms.Panel panelRegExGroupHeader;
        private System.Windows.Forms.Label labelRegExGroupHeader;
        /// <summary>
        /// Typing stops at 50 characters here; the value box allows 300 and both description boxes
        /// 200.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxRegExName;
        private System.Windows.Forms.Panel panelRegExNameRight;
        private System.Windows.Forms.Panel panelRegExFindReplace;
        /// <summary>
        /// The Find side is 232 pixels wide. The Replace side gets 452 - 232 - 4 = 216 after the
        /// 4-pixel splitter, which matches the tree widths set in the layout.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainerFindReplaceRegExs;
        private System.Windows.Forms.Panel panelFindRegExsHeader;
        private System.Windows.Forms.Label labelFindRegExsHeader;
        private System.Windows.Forms.Panel panelReplaceRegExsHeader;
        private System.Windows.Forms.Label labelReplaceRegExsHeader;
        private System.Windows.Forms.Panel panelRegExNameLeft;
        private System.Windows.Forms.Label labelRegExName;
        private System.Windows.Forms.Panel panelRegExDesc;
        private System.Windows.Forms.Panel panelRegExDescRight;
        private System.Windows.Forms.TextBox textBoxRegExDesc;
        private System.Windows.Forms.Panel panelRegExDescLeft;
        private System.Windows.Forms.Label labelRegExDesc;
        private System.Windows.Forms.Panel panelRegExValue;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox textBoxRegExValue;
        private System.Windows.Forms.Panel panelRegExValueLeft;
        private System.Windows.Forms.Label labelRegExValue;
        private System.Windows.Forms.Panel panelRegExActive;
        private System.Windows.Forms.Panel panelRegExActiveRight;
        /// <summary>
        /// Has no text and auto-sizes to the 15-pixel box alone, so the Active label beside it is
        /// its only caption.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxRegExActive;
        private System.Windows.Forms.Panel panelRegExActiveLeft;
        private System.Windows.Forms.Label labelRegExActive;
        private System.Windows.Forms.Panel panelRegExGroupDesc;
        private System.Windows.Forms.Panel panelRegExGroupDescRight;
        private System.Windows.Forms.TextBox textBoxRegExGroupDesc;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label labelRegExGroupDesc;
        private System.Windows.Forms.Panel panelRegExGroupName;
        private System.Windows.Forms.Panel panelRegExGroupNameRight;
        private System.Windows.Forms.TextBox textBoxRegExGroupName;
        private System.Windows.Forms.Panel panelRegExGroupNameLeft;
        private System.Windows.Forms.Label labelRegExGroupName;
        private System.Windows.Forms.PictureBox pictureBoxRegExGroupClose;
        private System.Windows.Forms.PictureBox pictureBoxCloseRegEx;
        private System.Windows.Forms.TreeView treeViewFindRegExs;
        private System.Windows.Forms.TreeView treeViewReplaceRegExs;
        /// <summary>
        /// Right-docked children fill from the right in reverse add order: Close at 870 - 75 = 795,
        /// a spacer down to 753, Cancel at 678, a spacer down to 662, and OK at 587.
        /// </summary>
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Panel panelButtonSpacer2;
        private System.Windows.Forms.Panel panelButtonSpacer;
    }
}
