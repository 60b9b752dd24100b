/*
 * Dialog that shows and edits the two free-text user comments attached to one session object
 * (schema, table, column, view or view column). The constructor stores the object and session,
 * wires the shared click handler, then calls LoadData, which resolves the object to its info
 * record through VelvimexInfoFinder and copies UserComment1 and UserComment2 into the text boxes.
 * When OK is confirmed with Yes, SaveData repeats the same resolution and writes the boxes back.
 * Both methods choose between the table/column path and the view/view-column path from the
 * ViewType string on the shared VelvimexRepository.Instance. VelvimexSessionSourceParser sets that
 * string when it resolves a path, so it must match the kind of object passed in.
 */
using System;
using System.Windows.Forms;
using TelraVia.Business.Common;
using TelraVia.Business.Interfaces;
using TelraVia.Business.Interfaces.Analysis;


namespace VELVIMEX.Business.UI
{
    public partial class VELVIMEXUserComments : Form
    {
        #region Constructors ****************************
        public VELVIMEXUserComments(IVelvimexFactory factory, IVelvimexMap velvimexMap, object VelvimexObject, IVelvimexSession session)
        {
            // Pumps any queued window messages before the controls are built; it runs before
            // InitializeComponent, so none of this form's controls exist yet at that point.
            Application.DoEvents();
            InitializeComponent();
            _factory = factory;
            _repository = factory.Repository;
            _velvimexMap = velvimexMap;
            _session = session;
            _Object = VelvimexObject;
            // Order matters: handlers are attached and LoadData fills the boxes before the form is
            // shown, so a failure while loading is reported by LoadData's own message box during
            // construction, and any box it did not reach stays empty.
            InitializeForm();
            InitializeButtonControls();
            LoadData();
        }
        #endregion
        #region Private Variables ***********************
        private IVelvimexFactory _factory;
        private VelvimexRepository _repository;
        private int _SelectedIndexID;
        private IVelvimexMap _velvimexMap;
        /// <summary>
        /// Supplies Survey, the root from which every info lookup starts via FindSchemaInfo.
        /// </summary>
        private IVelvimexSession _session;
        /// <summary>
        /// The object whose comments are edited; its runtime interface type alone decides which
        /// info record LoadData and SaveData look up, and an object of any other type loads and
        /// saves nothing.
        /// </summary>
        private object _Object;
        #endregion
        #region Private Actions *************************
        /// <summary>
        /// Both buttons share one handler, which tells them apart by comparing sender.
        /// </summary>
        private void InitializeButtonControls()
        {
            buttonClose.Click += Button_Click;
            buttonOK.Click += Button_Click;
        }
        private void InitializeForm()
        {
            Deactivate += VELVIMEXUserComment_Deactivate;
        }
        #endregion
        #region Private Event Handlers ******************
        private void VELVIMEXUserComment_Deactivate(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// With OK, if both boxes are empty it only warns and keeps the form open; a box holding
        /// just spaces is not empty and passes. Otherwise a Yes/No/Cancel prompt decides: Yes saves
        /// then closes, No closes and discards edits, Cancel keeps the form open. Close closes
        /// without saving. Any exception is shown in a warning box and the form stays open.
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender.Equals(buttonOK))
                {
                    if (txtUserComment1.Text == "" && txtUserComment2.Text == "")
                    {
                        MessageBox.Show("Enter Any Data.", "AMBeCartography", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.BringToFront();
                    }
                    else
                    {
                        // SaveData catches its own errors, so after a failed save its error box
                        // appears and Close still runs; the prompt also returns Cancel when
                        // dismissed with Esc.
                        DialogResult outdialog = MessageBox.Show("Do You Want to Save UserComments ?", "AMBeCartography", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        switch (outdialog)
                        {
                            case DialogResult.Yes:
                                SaveData();
                                Close();
                                break;
                            case DialogResult.No:
                                Close();
                                break;
                            case DialogResult.Cancel:
                                this.BringToFront();
                                txtUserComment1.Enabled = true;
                                break;
                        }
                    }
                }
                // The two buttons are distinct controls, so at most one of these branches runs per
                // click even without an else.
                if (sender.Equals(buttonClose))
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
            	MessageBox.Show(ex.Message, "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Schema objects are handled first, outside the ViewType split, so they save whatever
        /// ViewType holds; other objects take the table/column path unless ViewType is "view", and
        /// the view/view-column path when it is. Each record is found by walking down from the
        /// session's Survey; for a column, the schema comes from Parent.Parent.SchemaID, then the
        /// table from Parent.TableID, then the column from ColumnID. If the final record is null,
        /// nothing is saved and no message is shown.
        /// </summary>
        private void SaveData()
        {
            try
            {
                object Object = _Object;
                if (Object is IVelvimexSessionSchema)
                {
                    IVelvimexSessionSchema velvimexSessionSchema = (IVelvimexSessionSchema)Object;
                    IVelvimexSchemaInfo velvimexSchemaInfo = VelvimexInfoFinder.FindSchemaInfo(velvimexSessionSchema.SchemaID, _session.Survey);
                    if (velvimexSchemaInfo != null)
                    {
                        // Save is called only when at least one comment differs from the stored
                        // value; string != compares contents, so pressing Yes without edits writes
                        // nothing. Each box accepts at most 220 characters, the MaxLength set on
                        // both text boxes.
                        if (velvimexSchemaInfo.UserComment1 != txtUserComment1.Text || velvimexSchemaInfo.UserComment2 != txtUserComment2.Text)
                        {
                            velvimexSchemaInfo.UserComment1 = txtUserComment1.Text;
                            velvimexSchemaInfo.UserComment2 = txtUserComment2.Text;
                            velvimexSchemaInfo.Save();
                        }
                    }
                }
                // ViewType is whatever was last stored on the shared repository, for example by
                // VelvimexSessionSourceParser for a three- or four-segment tag; a table object
                // while ViewType is "view" reaches no branch and is not saved.
                if (VelvimexRepository.Instance.ViewType != "view")
                {
                    if (Object is IVelvimexSessionTable)
                    {
                        IVelvimexSessionTable velvimexSessionTable = (IVelvimexSessionTable)Object;
                        IVelvimexTableInfo velvimexTableInfo = VelvimexInfoFinder.FindTableInfo(velvimexSessionTable.TableID, VelvimexInfoFinder.FindSchemaInfo(velvimexSessionTable.Parent.SchemaID, _session.Survey));
                        if (velvimexTableInfo != null)
                        {
                            if (velvimexTableInfo.UserComment1 != txtUserComment1.Text || velvimexTableInfo.UserComment2 != txtUserComment2.Text)
                            {
                                velvimexTableInfo.UserComment1 = txtUserComment1.Text;
                                velvimexTableInfo.UserComment2 = txtUserComment2.Text;
                                velvimexTableInfo.Save();
                            }
                        }
                    }
                    else if (Object is IVelvimexSessionColumn)
                    {
                        IVelvimexSessionColumn velvimexSessionColumn = (IVelvimexSessionColumn)Object;
                        IVelvimexColumnInfo velvimexColumnInfo = VelvimexInfoFinder.FindColumnInfo(velvimexSessionColumn.ColumnID, VelvimexInfoFinder.FindTableInfo(velvimexSessionColumn.Parent.TableID, VelvimexInfoFinder.FindSchemaInfo(velvimexSessionColumn.Parent.Parent.SchemaID, _session.Survey)));
                        if (velvimexColumnInfo != null)
                        {
                            if (velvimexColumnInfo.UserComment1 != txtUserComment1.Text || velvimexColumnInfo.UserComment2 != txtUserComment2.Text)
                            {
                                velvimexColumnInfo.UserComment1 = txtUserComment1.Text;
                                velvimexColumnInfo.UserComment2 = txtUserComment2.Text;
                                velvimexColumnInfo.Save();
                            }
                        }
                    }
                }
                else
                {
                    if (Object is IVelvimexSessionView)
                    {
                        IVelvimexSessionView velvimexSessionView = (IVelvimexSessionView)Object;
                        IVelvimexViewInfo velvimexViewInfo = VelvimexInfoFinder.FindViewInfo(velvimexSessionView.ViewID, VelvimexInfoFinder.FindSchemaInfo(velvimexSessionView.Parent.SchemaID, _session.Survey));
                        if (velvimexViewInfo != null)
                        {
                            if (velvimexViewInfo.UserComment1 != txtUserComment1.Text || velvimexViewInfo.UserComment2 != txtUserComment2.Text)
                            {
                                velvimexViewInfo.UserComment1 = txtUserComment1.Text;
                                velvimexViewInfo.UserComment2 = txtUserComment2.Text;
                                velvimexViewInfo.Save();
                            }
                        }
                    }
                    if (Object is IVelvimexSessionViewColumn)
                    {
                        IVelvimexSessionViewColumn velvimexSessionViewColumn = (IVelvimexSessionViewColumn)Object;
                        IVelvimexViewColumnInfo velvimexViewColumnInfo = VelvimexInfoFinder.FindViewColumnInfo(velvimexSessionViewColumn.ColumnID, VelvimexInfoFinder.FindViewInfo(velvimexSessionViewColumn.Parent.ViewID, VelvimexInfoFinder.FindSchemaInfo(velvimexSessionViewColumn.Parent.Parent.SchemaID, _session.Survey)));
                        if (velvimexViewColumnInfo != null)
                        {
                            if (velvimexViewColumnInfo.UserComment1 != txtUserComment1.Text || velvimexViewColumnInfo.UserComment2 != txtUserComment2.Text)
                            {
                                velvimexViewColumnInfo.UserComment1 = txtUserComment1.Text;
                                velvimexViewColumnInfo.UserComment2 = txtUserComment2.Text;
                                velvimexViewColumnInfo.Save();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Mirrors SaveData, with the same type tests, the same ViewType split and the same lookup
        /// chain, but copies UserComment1 and UserComment2 into the boxes instead. When no record
        /// is found, or neither the type nor ViewType matches a branch, the boxes keep their empty
        /// designer values. Any change to the branching here must be repeated in SaveData;
        /// otherwise the dialog can show comments it cannot save, or save to a record other than
        /// the one it loaded.
        /// </summary>
        private void LoadData()
        {
            try
            {
                object Object = _Object;
                if (Object is IVelvimexSessionSchema)
                {
                    IVelvimexSessionSchema velvimexSessionSchema = (IVelvimexSessionSchema)Object;
                    IVelvimexSchemaInfo velvimexSchemaInfo = VelvimexInfoFinder.FindSchemaInfo(velvimexSessionSchema.SchemaID, _session.Survey);
                    if (velvimexSchemaInfo != null)
                    {
                        txtUserComment1.Text = velvimexSchemaInfo.UserComment1;
                        txtUserComment2.Text = velvimexSchemaInfo.UserComment2;
                    }
                }
                // Same ViewType test as SaveData, so loading and saving resolve the object to the
                // same record.
                if (VelvimexRepository.Instance.ViewType != "view")
                {
                    if (Object is IVelvimexSessionTable)
                    {
                        IVelvimexSessionTable velvimexSessionTable = (IVelvimexSessionTable)Object;
                        IVelvimexTableInfo velvimexTableInfo = VelvimexInfoFinder.FindTableInfo(velvimexSessionTable.TableID, VelvimexInfoFinder.FindSchemaInfo(velvimexSessionTable.Parent.SchemaID, _session.Survey));
                        if (velvimexTableInfo != null)
                        {
                            txtUserComment1.Text = velvimexTableInfo.UserComment1;
                            txtUserComment2.Text = velvimexTableInfo.UserComment2;
                        }
                    }
                    else if (Object is IVelvimexSessionColumn)
                    {
                        IVelvimexSessionColumn velvimexSessionColumn = (IVelvimexSessionColumn)Object;
                        IVelvimexColumnInfo velvimexColumnInfo = VelvimexInfoFinder.FindColumnInfo(velvimexSessionColumn.ColumnID, VelvimexInfoFinder.FindTableInfo(velvimexSessionColumn.Parent.TableID, VelvimexInfoFinder.FindSchemaInfo(velvimexSessionColumn.Parent.Parent.SchemaID, _session.Survey)));
                        if (velvimexColumnInfo != null)
                        {
                            txtUserComment1.Text = velvimexColumnInfo.UserComment1;
                            txtUserComment2.Text = velvimexColumnInfo.UserComment2;
                        }
                    }
                }
                else
                {
                    if (Object is IVelvimexSessionView)
                    {
                        IVelvimexSessionView velvimexSessionView = (IVelvimexSessionView)Object;
                        IVelvimexViewInfo velvimexViewInfo = VelvimexInfoFinder.FindViewInfo(velvimexSessionView.ViewID, VelvimexInfoFinder.FindSchemaInfo(velvimexSessionView.Parent.SchemaID, _session.Survey));
                        if (velvimexViewInfo != null)
                        {
                            txtUserComment1.Text = velvimexViewInfo.UserComment1;
                            txtUserComment2.Text = velvimexViewInfo.UserComment2;
                        }
                    }
                    if (Object is IVelvimexSessionViewColumn)
                    {
                        IVelvimexSessionViewColumn velvimexSessionViewColumn = (IVelvimexSessionViewColumn)Object;
                        IVelvimexViewColumnInfo velvimexViewColumnInfo = VelvimexInfoFinder.FindViewColumnInfo(velvimexSessionViewColumn.ColumnID, VelvimexInfoFinder.FindViewInfo(velvimexSessionViewColumn.Parent.ViewID, VelvimexInfoFinder.FindSchemaInfo(velvimexSessionViewColumn.Parent.Parent.SchemaID, _session.Survey)));
                        if (velvimexViewColumnInfo != null)
                        {
                            txtUserComment1.Text = velvimexViewColumnInfo.UserComment1;
                            txtUserComment2.Text = velvimexViewColumnInfo.UserComment2;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
    }
}
