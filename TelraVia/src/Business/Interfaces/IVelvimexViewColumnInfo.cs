/*
 * Describes one column of a catalogued view: linking IDs, database, catalog, schema, view and
 * column names, description, type, size, decimals, SQL type code, nullability, key type, ordinal
 * position, two free-text comments and a run timestamp, each behind a virtual pass-through
 * property. It also carries a lazily created list of key-relationship records and an optional
 * profile result that a property grid shows as an expandable node. Protected helpers let derived
 * classes copy another view column, require a view link and column ID, and reset fields. Reading,
 * saving, deleting, listing per view and lookup by column ID are abstract; IVelvimexViewInfo holds
 * these records in its ViewColumnInfoList.
 */
using System;
using System.Collections.Generic;
using TelraVia.Exceptions;
using TelraVia.Business.Interfaces.Analysis;
using System.ComponentModel;

namespace TelraVia.Business.Interfaces
{
    [System.ComponentModel.ReadOnlyAttribute(true)]
    public abstract class IVelvimexViewColumnInfo : TelraVia.Base.IVelvimexBase
    {
        #region Protected Fields
        /// <summary>
        /// ViewColumnInfoID is not validated; only the view link and ColumnID must be non-zero.
        /// </summary>
        protected Int32 _viewcolumnInfoID = 0;
        protected Int32 _viewInfoID = 0;
        protected Int32 _columnID = 0;
        protected String _databaseName = String.Empty;
        protected String _catalogName = String.Empty;
        protected String _columnInfoID = String.Empty;
        protected String _schemaName = String.Empty;
        protected String _viewName = String.Empty;
        protected String _columnName = String.Empty;
        protected String _description = String.Empty;
        protected String _columnType = String.Empty;
        /// <summary>
        /// Size, decimals and the SQL type code are Double values with no range check; a fresh or
        /// cleared instance reports 0 for each.
        /// </summary>
        protected Double _columnSize = 0;
        protected Double _decimals = 0;
        protected Double _sqlDataType = 0;
        /// <summary>
        /// A new or cleared column reports IsNullable false until a derived class sets it.
        /// </summary>
        protected bool _isNullable = false;
        protected string _userComment1 = String.Empty;
        protected string _userComment2 = String.Empty;
        protected string _keyType = String.Empty;
        /// <summary>
        /// OrdinalPosition starts at 0; nothing here ensures positions are unique or contiguous
        /// within a view.
        /// </summary>
        protected Int64 _ordinalPosition = 0;
        protected DateTime _timerun = System.DateTime.Now;

        /// <summary>
        /// Starts null and is created by the RiXrefList getter on first read.
        /// </summary>
        protected List<IVelvimexRiXrefView> _riXrefList = null;

        /// <summary>
        /// ProfileResult has no default object and no lazy creation, so it reads null until
        /// assigned. Neither CopyValues nor ClearPropertyValues assigns it, so a value set on an
        /// instance survives both calls.
        /// </summary>
        protected IBrariTixesult _profileResult = null;
        #endregion

        #region Constructors/Destructors

        public IVelvimexViewColumnInfo() { }

        #endregion

        #region Public Properties

        [System.ComponentModel.Browsable(false)]
        public virtual Int32 ViewColumnInfoID
        {
            get { return _viewcolumnInfoID; }
            set { _viewcolumnInfoID = value; }
        }

        /// <summary>
        /// The property name is viewInfoID with a lower-case first letter; callers and derived
        /// classes must use that exact spelling.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public virtual Int32 viewInfoID
        {
            get { return _viewInfoID; }
            set { _viewInfoID = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public virtual Int32 ColumnID
        {
            get { return _columnID; }
            set { _columnID = value; }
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
        public virtual string SchemaName
        {
            get { return _schemaName; }
            set { _schemaName = value; }
        }

        [System.ComponentModel.CategoryAttribute("Database")]
        public virtual string ViewName
        {
            get { return _viewName; }
            set { _viewName = value; }
        }

        [System.ComponentModel.CategoryAttribute("Column")]
        public virtual string ColumnName
        {
            get { return _columnName; }
            set { _columnName = value; }
        }

        [System.ComponentModel.CategoryAttribute("Column")]
        public virtual string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        [System.ComponentModel.CategoryAttribute("Column")]
        public virtual string ColumnType
        {
            get { return _columnType; }
            set { _columnType = value; }
        }

        [System.ComponentModel.CategoryAttribute("Column")]
        public virtual Double ColumnSize
        {
            get { return _columnSize; }
            set { _columnSize = value; }
        }

        [System.ComponentModel.CategoryAttribute("Column")]
        public virtual Double Decimals
        {
            get { return _decimals; }
            set { _decimals = value; }
        }

        [System.ComponentModel.CategoryAttribute("Column")]
        public virtual Double SqlDataType
        {
            get { return _sqlDataType; }
            set { _sqlDataType = value; }
        }

        [System.ComponentModel.CategoryAttribute("Column")]
        public virtual bool IsNullable
        {
            get { return _isNullable; }
            set { _isNullable = value; }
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

        [System.ComponentModel.CategoryAttribute("Column")]
        public virtual string KeyType
        {
            get { return _keyType; }
            set { _keyType = value; }
        }

        /// <summary>
        /// OrdinalPosition is grouped under Custom with the comment fields, not under Column, in a
        /// property grid.
        /// </summary>
        [System.ComponentModel.CategoryAttribute("Custom")]
        public virtual Int64 OrdinalPosition
        {
            get { return _ordinalPosition; }
            set { _ordinalPosition = value; }
        }

        [System.ComponentModel.CategoryAttribute("TimeRun")]
        public virtual DateTime TimeRun
        {
            get { return _timerun; }
            set { _timerun = value; }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public virtual List<IVelvimexRiXrefView> RiXrefList
        {
            get 
            {
                if (_riXrefList == null)
                    _riXrefList = new List<IVelvimexRiXrefView>();
                return _riXrefList; 
            }
            set { _riXrefList = value; }
        }

        /// <summary>
        /// ExpandableObjectConverter lets a property grid expand the result into its own properties
        /// instead of showing a single text value.
        /// </summary>
        [System.ComponentModel.CategoryAttribute("Profile")]
        [System.ComponentModel.TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        public virtual IBrariTixesult ProfileResult
        {
            get { return _profileResult; }
            set { _profileResult = value; }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Copies scalars through the source's virtual getters and assigns RiXrefList by reference,
        /// so both columns share one relationship list afterwards; a source with no list yet
        /// creates a fresh empty one that both then hold. A null source is ignored.
        /// </summary>
        protected void CopyValues(IVelvimexViewColumnInfo columnInfo)
        {
            if (columnInfo != null)
            {
                _viewcolumnInfoID = columnInfo.ViewColumnInfoID;
                _viewInfoID = columnInfo.viewInfoID;
                _columnID = columnInfo.ColumnID;
                _databaseName = columnInfo.DatabaseName;
                _catalogName = columnInfo.CatalogName;
                _schemaName = columnInfo.SchemaName;
                _viewName = columnInfo.ViewName;
                _columnName = columnInfo.ColumnName;
                _description = columnInfo.Description;
                _columnType = columnInfo.ColumnType;
                _columnSize = columnInfo.ColumnSize;
                _decimals = columnInfo.Decimals;
                _sqlDataType = columnInfo.SqlDataType;
                _isNullable = columnInfo.IsNullable;
                _userComment1 = columnInfo.UserComment1;
                _userComment2 = columnInfo.UserComment2;
                _keyType = columnInfo.KeyType;
                _riXrefList = columnInfo.RiXrefList;
                _ordinalPosition = columnInfo.OrdinalPosition;
                _timerun = columnInfo.TimeRun;
            }
        }

        /// <summary>
        /// Checks the view link first: with viewInfoID 0 and ColumnID 0, only the first check's
        /// message is thrown, and ColumnID is not examined.
        /// </summary>
        protected void VerifyRequiredFields()
        {
            if (this._viewInfoID == 0)
                throw new VelvimexMissingRequiredValueException("IVelvimexColumnInfo::Missing Table Info ID");
            if (this._columnID == 0)
                throw new VelvimexMissingRequiredValueException("IVelvimexColumnInfo::Missing Column ID");
        }

        /// <summary>
        /// Resets TimeRun to the current clock and drops the relationship list, ending any sharing
        /// set up by CopyValues; the next RiXrefList read starts a new empty list.
        /// </summary>
        protected void ClearPropertyValues()
        {
            _viewcolumnInfoID = 0;
            _viewInfoID = 0;
            _columnID = 0;
            _databaseName = String.Empty;
            _catalogName = String.Empty;
            _schemaName = String.Empty;
            _viewName = String.Empty;
            _columnName = String.Empty;
            _description = String.Empty;
            _columnType = String.Empty;
            _columnSize = 0;
            _decimals = 0;
            _sqlDataType = 0;
            _isNullable = false;
            _userComment1 = String.Empty;
            _userComment2 = String.Empty;
            _keyType = String.Empty;
            _riXrefList = null;
            _ordinalPosition = 0;
            _timerun = System.DateTime.Now;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Read takes an Int32 and returns nothing, so a derived class loads results into this
        /// instance or throws.
        /// </summary>
        public abstract void Read(Int32 columnInfoID);
        public abstract void Save();
        public abstract void Delete();

        public abstract List<IVelvimexViewColumnInfo> GetAllColumnInfoByViewInfoID(IVelvimexViewInfo viewInfo);
        /// <summary>
        /// GetByColumnID also returns void, so its outcome can only show through this instance's
        /// state or an exception.
        /// </summary>
        public abstract void GetByColumnID(Int32 columnID);
        #endregion
    }
}
