/*
 * Builds a one-row settings strip, 657 by 28 pixels, by placing labels, two drop-down lists, a
 * text box and a check box into the slot panels inherited from VELVIMEXCycloneBasePanel. The
 * constructor only calls InitializeComponent. That method suspends layout, sets each control's
 * docking and size, reorders the children with SetChildIndex and then resumes layout. Nothing here
 * loads or reads values.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using TelraVia.Business.Common;
using TelraVia.Cyclone;

namespace VELVIMEX.Business.UI.Controls
{
    /// <summary>
    /// This class is used to create panel for single column fuzzy reference data settings.
    /// </summary>
    public class VELVIMEXSingleColumnFuzzyPanel : VELVIMEXCycloneBasePanel
    {
        /// <summary>
        /// These controls fill the slot panels inherited from VELVIMEXCycloneBasePanel. panel1 and
        /// panel2 hold the reference type, panel4 the threshold and panel5 the comparison source.
        /// panel3 and panel6 stay empty, and panel8 is hidden at zero width.
        /// </summary>
        private Label labelType;
        /// <summary>
        /// Because the style is DropDownList, the user can only pick an existing item, and nothing
        /// here adds any.
        /// </summary>
        private ComboBox comboBoxType;
        /// <summary>
        /// The threshold is free text, and nothing here parses or range-checks it.
        /// </summary>
        private TextBox textBoxMatchThreshold;
        private Label labelMatchThreshold;
        private Panel panel7;
        private Label label1;
        private ComboBox comboBoxComparisonSource;
        private Label label2;
        private Label label3;
        private Label label4;
        /// <summary>
        /// Unlike the other inputs, this is added straight to the panel rather than to a slot
        /// panel.
        /// </summary>
        private CheckBox checkBoxIgnoreCase;
        private IContainer components = null;

        /// <summary>
        /// Initialize object.
        /// </summary>
        public VELVIMEXSingleColumnFuzzyPanel()
        {   
            InitializeComponent();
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

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelType = new Label();
            this.comboBoxType = new ComboBox();
            this.textBoxMatchThreshold = new TextBox();
            this.labelMatchThreshold = new Label();
            this.panel7 = new Panel();
            this.comboBoxComparisonSource = new ComboBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.checkBoxIgnoreCase = new CheckBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelType);
            this.panel1.Size = new Size(85, 22);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.comboBoxType);
            this.panel2.Location = new Point(88, 3);
            this.panel2.Size = new Size(75, 22);
            // 
            // panel3
            // 
            this.panel3.Location = new Point(163, 3);
            this.panel3.Size = new Size(16, 22);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.textBoxMatchThreshold);
            this.panel4.Controls.Add(this.labelMatchThreshold);
            this.panel4.Location = new Point(179, 3);
            this.panel4.Size = new Size(124, 22);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.comboBoxComparisonSource);
            this.panel5.Controls.Add(this.label2);
            this.panel5.Controls.Add(this.label1);
            this.panel5.Location = new Point(303, 3);
            this.panel5.Size = new Size(146, 22);
            // 
            // panel6
            // 
            this.panel6.Location = new Point(554, 3);
            this.panel6.Size = new Size(26, 22);
            // 
            // panel8
            // 
            this.panel8.Location = new Point(3, 3);
            this.panel8.Size = new Size(0, 22);
            this.panel8.Visible = false;
            // 
            // labelType
            // 
            this.labelType.AutoSize = true;
            this.labelType.Dock = DockStyle.Left;
            this.labelType.Location = new Point(0, 0);
            this.labelType.Name = "labelType";
            this.labelType.Padding = new Padding(0, 3, 5, 0);
            this.labelType.Size = new Size(92, 16);
            this.labelType.TabIndex = 2;
            this.labelType.Text = "Reference Type:";
            this.labelType.TextAlign = ContentAlignment.BottomLeft;
            // 
            // comboBoxType
            // 
            this.comboBoxType.Dock = DockStyle.Fill;
            this.comboBoxType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxType.FormattingEnabled = true;
            this.comboBoxType.Location = new Point(0, 0);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new Size(75, 21);
            this.comboBoxType.TabIndex = 7;
            // 
            // textBoxMatchThreshold
            // 
            this.textBoxMatchThreshold.AcceptsReturn = true;
            this.textBoxMatchThreshold.Dock = DockStyle.Fill;
            this.textBoxMatchThreshold.Location = new Point(95, 0);
            this.textBoxMatchThreshold.Name = "textBoxMatchThreshold";
            this.textBoxMatchThreshold.Size = new Size(29, 20);
            this.textBoxMatchThreshold.TabIndex = 0;
            // 
            // labelMatchThreshold
            // 
            this.labelMatchThreshold.AutoSize = true;
            this.labelMatchThreshold.Dock = DockStyle.Left;
            this.labelMatchThreshold.Location = new Point(0, 0);
            this.labelMatchThreshold.Name = "labelMatchThreshold";
            this.labelMatchThreshold.Padding = new Padding(0, 3, 5, 0);
            this.labelMatchThreshold.Size = new Size(95, 16);
            this.labelMatchThreshold.TabIndex = 3;
            this.labelMatchThreshold.Text = "Match Threshold:";
            this.labelMatchThreshold.TextAlign = ContentAlignment.BottomLeft;
            // 
            // panel7
            // 
            this.panel7.Location = new Point(413, 5);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(64, 14);
            this.panel7.TabIndex = 1;
            // 
            // comboBoxComparisonSource
            // 
            this.comboBoxComparisonSource.Dock = DockStyle.Fill;
            this.comboBoxComparisonSource.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxComparisonSource.FormattingEnabled = true;
            this.comboBoxComparisonSource.Location = new Point(79, 0);
            this.comboBoxComparisonSource.Name = "comboBoxComparisonSource";
            this.comboBoxComparisonSource.Size = new Size(67, 21);
            this.comboBoxComparisonSource.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(318, 2);
            this.label1.Name = "label1";
            this.label1.Padding = new Padding(0, 3, 5, 0);
            this.label1.Size = new Size(107, 16);
            this.label1.TabIndex = 12;
            this.label1.Text = "Comparison Source:";
            this.label1.TextAlign = ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Left;
            this.label2.Location = new Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Padding = new Padding(0, 3, 5, 0);
            this.label2.Size = new Size(79, 16);
            this.label2.TabIndex = 13;
            this.label2.Text = "Comp Source:";
            this.label2.TextAlign = ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(100, 23);
            this.label3.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(99918, 2);
            this.label4.Name = "label4";
            this.label4.Padding = new Padding(0, 3, 5, 0);
            this.label4.Size = new Size(72, 16);
            this.label4.TabIndex = 12;
            this.label4.Text = "Clean Value:";
            this.label4.TextAlign = ContentAlignment.BottomLeft;
            // 
            // checkBoxIgnoreCase
            // 
            this.checkBoxIgnoreCase.AutoSize = true;
            this.checkBoxIgnoreCase.Dock = DockStyle.Fill;
            this.checkBoxIgnoreCase.Location = new Point(449, 3);
            this.checkBoxIgnoreCase.Name = "checkBoxIgnoreCase";
            this.checkBoxIgnoreCase.Padding = new Padding(8, 2, 0, 0);
            this.checkBoxIgnoreCase.Size = new Size(105, 22);
            this.checkBoxIgnoreCase.TabIndex = 23;
            this.checkBoxIgnoreCase.Text = "Ignore Case";
            this.checkBoxIgnoreCase.UseVisualStyleBackColor = true;
            // 
            // VELVIMEXSingleColumnFuzzyPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.checkBoxIgnoreCase);
            this.Name = "VELVIMEXSingleColumnFuzzyPanel";
            this.Size = new Size(657, 28);
            this.Controls.SetChildIndex(this.panel8, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.panel3, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.panel6, 0);
            this.Controls.SetChildIndex(this.panel5, 0);
            this.Controls.SetChildIndex(this.checkBoxIgnoreCase, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
