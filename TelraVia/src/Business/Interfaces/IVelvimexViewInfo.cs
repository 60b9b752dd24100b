/*
 * Holds one catalogued view's identifying IDs, names, type, description, stored counts and sizes,
 * comments and run timestamp as mutable state, each exposed through a virtual pass-through
 * property. The view's columns live in ViewColumnInfoList, created on first read, and one level up
 * IVelvimexSchemaInfo keeps these records in its ViewInfoList. Derived classes use the protected
 * helpers to copy another view, to require a schema link and view ID before use, and to reset to
 * defaults, while reading, saving, deleting and listing per schema are abstract. It also carries a
 * SchemaViewInfoID, which is copied and cleared but never validated.
 */
using System;
using System.Collections.Generic;

using TelraVia.Base;
using TelraVia.Business;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Exceptions;
using System.ComponentModel;

namespace TelraVia.Business.Interfaces
{
    /// <summary>
    /// Abstract base for one catalogued view, the view counterpart of IVelvimexTableInfo.
    /// ReadOnly(true) shows every property read-only in a property grid.
    /// </summary>
    [System.ComponentModel.ReadOnlyAttribute(true)]
    public abstract class IVelvimexViewInfo : IVelvimexBase
    {
        #region Protected Fields

        /// <summary>
        /// Of the four IDs, only SchemaInfoID and ViewID are checked by VerifyRequiredFields;
        /// ViewInfoID and SchemaViewInfoID may stay 0.
        /// </summary>
        protected Int32 _viewInfoID = 0;
        protected Int32 _schemaInfoID = 0;
        protected Int32 _schemaViewInfoID = 0;
        protected Int32 _viewID = 0;
        protected string _databaseName = String.Empty;
        protected string _catalogName = String.Empty;
        protected string _UserId = String.Empty;
        protected string _schemaName = String.Empty;
        protected string _viewName = String.Empty;
        protected string _viewType = String.Empty;
        protected string _description = String.Empty;
        /// <summary>
        /// Counts and sizes are stored values; none is derived from ViewColumnInfoList here, so
        /// ColumnCount can disagree with the list's Count.
        /// </summary>
        protected Int32 _columnCount = 0;
        protected Int64 _rowCount = 0;
        protected Double _rowSize = 0;
        protected Double _viewSize = 0;
        protected string _userComment1 = String.Empty;
        protected string _userComment2 = String.Empty;
        /// <summary>
        /// Set from the local clock when the object is built, and again whenever
        /// ClearPropertyValues runs.
        /// </summary>
        protected DateTime _timerun = System.DateTime.Now;

        /// <summary>
        /// Starts null; the ViewColumnInfoList getter replaces null with an empty list, including
        /// after a setter assigns null.
        /// </summary>
        protected List<IVelvimexViewColumnInfo> _viewcolumnInfoList = null;
        #endregion

        #region Constructors/Destructors

        public IVelvimexViewInfo() { }

        #endregion

        #region Protected Methods
        /// <summary>
        /// Scalars come through the source's virtual getters; ViewColumnInfoList is assigned by
        /// reference, so the two views share one column list and a change through either is seen by
        /// both. If the source had no list yet, its getter creates one first, and both instances
        /// then hold that same empty list. A null source leaves this instance as it was.
        /// </summary>
        protected void CopyValues(IVelvimexViewInfo viewInfo)
        {
            if (viewInfo != null)
            {
                _viewInfoID = viewInfo.ViewInfoID;
                _schemaViewInfoID = viewInfo.SchemaViewInfoID;
                _schemaInfoID = viewInfo.SchemaInfoID;
                _viewID = viewInfo.ViewID;
                _databaseName = viewInfo.DatabaseName;
                _catalogName = viewInfo.CatalogName;
                _UserId = viewInfo.UserId;
                _schemaName = viewInfo.SchemaName;
                _viewName = viewInfo.ViewName;
                _viewType = viewInfo.ViewType;
                _description = viewInfo.Description;
                _columnCount = viewInfo.ColumnCount;
                _rowCount = viewInfo.Row_Count_Out;
                _rowSize = viewInfo.RowSize;
                _viewSize = viewInfo.ViewSize;
                _userComment1 = viewInfo.UserComment1;
                _userComment2 = viewInfo.UserComment2;
                _timerun = viewInfo.TimeRun;

                _viewcolumnInfoList = viewInfo.ViewColumnInfoList;
            }
        }

        /// <summary>
        /// The schema link is checked before ViewID, so a record missing both throws for the schema
        /// link alone; both must be set before a retry or a second exception follows.
        /// </summary>
        protected void VerifyRequiredFields()
        {
            if (this._schemaInfoID == 0)
                throw new VelvimexMissingRequiredValueException("VelvimexColumn::Missing Schema Info ID");
            if (this._viewID == 0)
                throw new VelvimexMissingRequiredValueException("VelvimexColumn::Missing Table ID");
        }

        /// <summary>
        /// Brings the instance back to its constructed defaults except TimeRun, which takes the
        /// current clock; dropping the list reference leaves any view that shared it through
        /// CopyValues still holding the old list.
        /// </summary>
        protected void ClearPropertyValues()
        {
            _viewInfoID = 0;
            _schemaInfoID = 0;
            _schemaViewInfoID = 0;
            _viewID = 0;
            _databaseName = String.Empty;
            _catalogName = String.Empty;
            _UserId = String.Empty;
            _schemaName = String.Empty;
            _viewName = String.Empty;
            _viewType = String.Empty;
            _description = String.Empty;
            _columnCount = 0;
            _rowCount = 0;
            _rowSize = 0;
            _viewSize = 0;
            _userComment1 = String.Empty;
            _userComment2 = String.Empty;
            _timerun = System.DateTime.Now;

            _viewcolumnInfoList = null;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The four ID properties are hidden from a property grid by Browsable(false) but stay
        /// public for code and derived classes.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public virtual Int32 ViewInfoID
        {
            get { return _viewInfoID; }
            set { _viewInfoID = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public virtual Int32 SchemaViewInfoID
        {
            get { return _schemaViewInfoID; }
            set { _schemaViewInfoID = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public virtual Int32 SchemaInfoID
        {
            get { return _schemaInfoID; }
            set { _schemaInfoID = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public virtual Int32 ViewID
        {
            get { return _viewID; }
            set { _viewID = value; }
        }

        [System.ComponentModel.CategoryAttribute("Database")]
        public virtual string DatabaseName
        {
            get { return _databaseName; }
            set { _databaseName = value; }
        }

        [System.ComponentModel.CategoryAttribute("Database")]
        public virtual string CatalogName
        {
            get { return _catalogName; }
            set { _catalogName = value; }
        }

        [System.ComponentModel.CategoryAttribute("Database")]
        public virtual string UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        [System.ComponentModel.CategoryAttribute("Database")]
        public virtual string SchemaName
        {
            get { return _schemaName; }
            set { _schemaName = value; }
        }

        [System.ComponentModel.CategoryAttribute("View")]
        public virtual string ViewName
        {
            get { return _viewName; }
            set { _viewName = value; }
        }

        [System.ComponentModel.CategoryAttribute("View")]
        public virtual string ViewType
        {
            get { return _viewType; }
            set { _viewType = value; }
        }

        [System.ComponentModel.CategoryAttribute("View")]
        public virtual string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        [System.ComponentModel.CategoryAttribute("Calculated")]
        public virtual Int32 ColumnCount
        {
            get { return _columnCount; }
            set { _columnCount = value; }
        }

        /// <summary>
        /// Exposes _rowCount under the name Row_Count_Out, the same property name the table record
        /// uses for its row count.
        /// </summary>
        [System.ComponentModel.CategoryAttribute("Calculated")]
        public virtual Int64 Row_Count_Out
        {
            get { return _rowCount; }
            set { _rowCount = value; }
        }

        [System.ComponentModel.CategoryAttribute("Calculated")]
        public virtual Double RowSize
        {
            get { return _rowSize; }
            set { _rowSize = value; }
        }

        [System.ComponentModel.CategoryAttribute("Calculated")]
        public virtual Double ViewSize
        {
            get { return _viewSize; }
            set { _viewSize = value; }
        }

        [System.ComponentModel.CategoryAttribute("Custom")]
        public virtual string UserComment1
        {
            get { return _userComment1; }
            set { _userComment1 = value; }
        }

        [System.ComponentModel.CategoryAttribute("Custom")]
        public virtual string UserComment2
        {
            get { return _userComment2; }
            set { _userComment2 = value; }
        }

        [System.ComponentModel.CategoryAttribute("TimeRun")]
        public virtual DateTime TimeRun
        {
            get { return _timerun; }
            set { _timerun = value; }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public virtual List<IVelvimexViewColumnInfo> ViewColumnInfoList
        {
            // Once created, the same list is returned each time, so columns added through the
            // getter stay on this instance.
            get
            {
                if (_viewcolumnInfoList == null)
                    _viewcolumnInfoList = new List<IVelvimexViewColumnInfo>();
                return _viewcolumnInfoList;
            }
            set { _viewcolumnInfoList = value; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// All four are abstract; GetAllViewInfoBySchemaInfoID receives the parent schema object,
        /// and what it reads from that object is decided by the override.
        /// </summary>
        public abstract void Read(int viewInfoID);
        public abstract void Save();
        public abstract void Delete();
        public abstract List<IVelvimexViewInfo> GetAllViewInfoBySchemaInfoID(IVelvimexSchemaInfo schemaInfo);
        #endregion
    }
}
