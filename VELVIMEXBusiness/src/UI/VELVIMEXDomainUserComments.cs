/*
 * Shows a small dialog for viewing and editing one comment on one domain result row, either its
 * UserComment or its DomainComment. The constructor builds the controls, stores the factory, the
 * session column, the grid row index and the column header name, and then calls LoadData. LoadData
 * fetches the latest domain results for the column's ColumnID, takes the entry whose list position
 * equals the grid row, and copies the chosen comment into the text box. On Ok with a confirmed
 * Yes, SaveData fetches the list again and writes the text back through Save on the matching
 * entry. Every step catches its own exceptions and shows them in a warning message box.
 */
#region Assembly Folder Execution
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TelraVia.Business.Interfaces;
using TelraVia.Business.Common;
using TelraVia.Business.Interfaces.Analysis;

#endregion

namespace VELVIMEX.Business.UI
{
	public class VELVIMEXDomainUserComments : Form
	{
		/// <summary>
		/// Creates the domain result object whose GetLastDomainResultByColumnID supplies the rows
		/// for both loading and saving.
		/// </summary>
		private IVelvimexFactory _factory;
		private VelvimexRepository _repository;
		/// <summary>
		/// Supplies the ColumnID that selects which domain results are fetched.
		/// </summary>
		private IVelvimexSessionColumn _column;
		/// <summary>
		/// Zero-based position of the edited entry in the fetched result list, which is treated as
		/// the grid row.
		/// </summary>
		private int _gridRowValue;
		/// <summary>
		/// Selects the comment field: "USERCOMMENT" or "DOMAINCOMMENT", compared after ToUpper and
		/// Trim.
		/// </summary>
		private string _strColumnHeaderName = string.Empty;
		private System.ComponentModel.IContainer components = null;

		#region Controls Variable
        private Panel panel1;
        private TextBox txtUserComment;
        private Label lblUserComment;
        private Panel panel2;
        private Button buttonClose;
        private Button buttonOK;
		#endregion

		public VELVIMEXDomainUserComments(IVelvimexFactory factory, IVelvimexSessionColumn column, int RowValue, string strColHeaderName)
		{
			// Processes pending window messages before the controls are built.
			Application.DoEvents();
			InitializeComponent();
			_factory = factory;
			_repository = factory.Repository;
			_column = column;
			_gridRowValue = RowValue;
			_strColumnHeaderName = strColHeaderName;
			// Handlers are wired after InitializeComponent because the buttons do not exist before
			// it runs.
			InitializeForm();
			InitializeButtonControls();
			// Any other header name keeps the designer title and label, and LoadData and SaveData
			// then read and write neither field.
			if(_strColumnHeaderName.ToUpper().Trim() == "USERCOMMENT")
			{
				this.Text = "VELVIMEXUserComment";
				lblUserComment.Text = "UserComment :";
			}
			else if(_strColumnHeaderName.ToUpper().Trim() == "DOMAINCOMMENT")
			{
				this.Text = "VELVIMEXDomainComment";
				lblUserComment.Text = "DomainComment :";
			}
			// Runs last because it reads the column, row and header name stored above.
			LoadData();
		}

		#region Initialize Grid Controls
		
		/// <summary>
		/// Initializes the buttons Click Event from Private method into Constructor region.
		/// </summary>
		private void InitializeButtonControls()
		{
			buttonClose.Click +=new EventHandler(Button_Click);
			buttonOK.Click +=new EventHandler(Button_Click);
		}

		
		private void InitializeForm()
		{
			Deactivate +=new EventHandler(VELVIMEXDomainUserComment_Deactivate);
		}

		private void VELVIMEXDomainUserComment_Deactivate(object sender, EventArgs e)
		{
        }

		#endregion

		#region Button_Click Event

		private void Button_Click(object sender, EventArgs e)
		{
			try
			{
				// The Ok and Close clicks share this handler, and the sender tells them apart.
				if(sender.Equals(buttonOK))
				{
					// Only an exactly empty string is rejected; text made only of spaces goes on
					// to the save prompt.
					if(txtUserComment.Text == "")
					{
                        MessageBox.Show("Enter Any Data.", "AMBeCartography", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.BringToFront();
					}	
					else
					{
                        DialogResult result;
                        result = MessageBox.Show("Do You Want to Save UserComment?", "AMBeCartography",
                            MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        switch(result)
                        {
                            // Since SaveData catches and reports its own errors, the form still
                            // closes after Yes even when the save threw.
                            case DialogResult.Yes:
                                this.SaveData();
                                this.Close();
                                break;

                            case DialogResult.No:
                                this.Close();
                                break;

                            // Cancel leaves the dialog open with the edited text kept, so the user
                            // can change it and press Ok again.
                            case DialogResult.Cancel:
                                this.BringToFront();
                                txtUserComment.Enabled = true;
                                break;
                        }
					}
				}

                if (sender.Equals(buttonClose))
                {
                    this.Close();
                }

			}
			catch(Exception error)
			{
                MessageBox.Show(error.Message, "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
			} 
		}

		#endregion
		
		#region Fill User Comments

        /// <summary>
		/// Save Grid Row Information.
		/// </summary>
		private void SaveData()
		{
			try
			{
                int grdRowvalue = 0;

                grdRowvalue = _gridRowValue;

                List<IVelvimexDomainResult> domainResult = new List<IVelvimexDomainResult>();
                // The list is fetched again here rather than reused from LoadData, so the row
                // index is applied to the results as they stand at save time.
                domainResult = _factory.CreateDomainResult().GetLastDomainResultByColumnID(_column.ColumnID);

                // The row is looked up by scanning half of the list and stopping where the loop
                // index equals the row. With 7 results, Count / 2 is 3: row 2 scans 0 to 3 and
                // matches at 2, row 5 scans 3 to 6 and matches at 5. A negative row, or one at or
                // past Count, matches nothing, and nothing is saved.
                if (grdRowvalue <= domainResult.Count / 2)
                {
                    for (int CntCellHotRow = 0; CntCellHotRow <= domainResult.Count / 2; CntCellHotRow++)
                    {
                        if (grdRowvalue == CntCellHotRow)
                        {
                            if (_strColumnHeaderName.ToUpper().Trim() == "USERCOMMENT")
                            {
                                // Save is called only when the text differs from the stored
                                // comment, so pressing Ok on unchanged text writes nothing.
                                if (domainResult[CntCellHotRow].UserComment != txtUserComment.Text)
                                {
                                    domainResult[CntCellHotRow].UserComment = txtUserComment.Text;
                                    domainResult[CntCellHotRow].Save();
                                }
                            }
                            else if (_strColumnHeaderName.ToUpper().Trim() == "DOMAINCOMMENT")
                            {
                                if (domainResult[CntCellHotRow].DomainComment != txtUserComment.Text)
                                {
                                    domainResult[CntCellHotRow].DomainComment = txtUserComment.Text;
                                    domainResult[CntCellHotRow].Save();
                                }
                            }

                            // Only the first matching position is handled.
                            return;
                        }
                    }
                }
				else
				{
                    for (int CntCellHotRow = domainResult.Count / 2; CntCellHotRow < domainResult.Count; CntCellHotRow++)
                    {
                        if (grdRowvalue == CntCellHotRow)
                        {
                            if (_strColumnHeaderName.ToUpper().Trim() == "USERCOMMENT")
                            {
                                if (domainResult[CntCellHotRow].UserComment != txtUserComment.Text)
                                {
                                    domainResult[CntCellHotRow].UserComment = txtUserComment.Text;
                                    domainResult[CntCellHotRow].Save();
                                }
                            }
                            else if (_strColumnHeaderName.ToUpper().Trim() == "DOMAINCOMMENT")
                            {
                                if (domainResult[CntCellHotRow].DomainComment != txtUserComment.Text)
                                {
                                    domainResult[CntCellHotRow].DomainComment = txtUserComment.Text;
                                    domainResult[CntCellHotRow].Save();
                                }
                            }

                            return;
                        }
                    }
				}

			}
			catch(Exception error)
			{
                MessageBox.Show(error.Message, "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
			} 
		}
        
		/// <summary>
        /// Fill UserComment Received From the last record just after selecting data from relational table.
		/// </summary>
        private void LoadData()
		{
			try
			{
				int grdRowvalue = 0;
				
				grdRowvalue = _gridRowValue;

                List<IVelvimexDomainResult> domainResult_PreUsercommentRecords = new List<IVelvimexDomainResult>();

                // Uses the same fetch and half-list scan as SaveData, so a row index that finds
                // nothing leaves the text box empty. For example, row 9 of 7 results goes to the
                // second loop, which covers 3 to 6, and never matches.
                domainResult_PreUsercommentRecords = _factory.CreateDomainResult().GetLastDomainResultByColumnID(_column.ColumnID);

                if (grdRowvalue <= domainResult_PreUsercommentRecords.Count / 2)
			    {
                    for (int CntCellHotRow = 0; CntCellHotRow <= domainResult_PreUsercommentRecords.Count / 2; CntCellHotRow++)
                    {
                        if (grdRowvalue == CntCellHotRow)
                        {
                            if (_strColumnHeaderName.ToUpper().Trim() == "USERCOMMENT")
                            {
                                // Fills the text box with the stored comment for the chosen field;
                                // the other field is not shown.
                                txtUserComment.Text = domainResult_PreUsercommentRecords[CntCellHotRow].UserComment;
                            }
                            else if (_strColumnHeaderName.ToUpper().Trim() == "DOMAINCOMMENT")
                            {
                                txtUserComment.Text = domainResult_PreUsercommentRecords[CntCellHotRow].DomainComment;
                            }
                            return;
                        }
                    }
				}
				else
				{
                    for (int CntCellHotRow = domainResult_PreUsercommentRecords.Count / 2; CntCellHotRow < domainResult_PreUsercommentRecords.Count; CntCellHotRow++)
					{
						if(grdRowvalue == CntCellHotRow)
						{
							if(_strColumnHeaderName.ToUpper().Trim() == "USERCOMMENT")
							{
                                txtUserComment.Text = domainResult_PreUsercommentRecords[CntCellHotRow].UserComment;
							}
							else if(_strColumnHeaderName.ToUpper().Trim() == "DOMAINCOMMENT")
							{
                                txtUserComment.Text = domainResult_PreUsercommentRecords[CntCellHotRow].DomainComment;
							}
							return;
						}
					}
				}
           }
			catch(Exception error)
			{
                MessageBox.Show(error.Message, "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
			} 
		      
        }
		
        #endregion 

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal and never during
            // finalization, then lets the base Form release its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELVIMEXDomainUserComments));

            this.panel1 = new System.Windows.Forms.Panel();
            this.txtUserComment = new System.Windows.Forms.TextBox();
            this.lblUserComment = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtUserComment);
            this.panel1.Controls.Add(this.lblUserComment);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(275, 41);
            this.panel1.TabIndex = 0;
            // 
            // txtUserComment
            // 
            this.txtUserComment.Location = new System.Drawing.Point(97, 10);
            this.txtUserComment.MaxLength = 200;
            this.txtUserComment.Name = "txtUserComment";
            this.txtUserComment.Size = new System.Drawing.Size(173, 20);
            this.txtUserComment.TabIndex = 1;
            // 
            // lblUserComment
            // 
            this.lblUserComment.AutoSize = true;
            this.lblUserComment.Location = new System.Drawing.Point(3, 10);
            this.lblUserComment.Name = "lblUserComment";
            this.lblUserComment.Size = new System.Drawing.Size(79, 13);
            this.lblUserComment.TabIndex = 0;
            this.lblUserComment.Text = "UserComment :";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.buttonClose);
            this.panel2.Controls.Add(this.buttonOK);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 41);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(292, 37);
            this.panel2.TabIndex = 1;
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(195, 8);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 26);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(97, 8);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 26);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "Ok";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // VELVIMEXDomainUserComments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(275, 78);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VELVIMEXDomainUserComments";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VELVIMEXUserComment";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
