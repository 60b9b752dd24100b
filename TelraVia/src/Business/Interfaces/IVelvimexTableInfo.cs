/*
 * Describes one catalogued table: its linking IDs, database, catalog, user, schema and table
 * names, type and description, stored column and row counts, row and table sizes, two free-text
 * comments and a run timestamp, each behind a virtual pass-through property. It also owns the
 * table's list of column records, created lazily by its getter. Derived classes use the protected
 * helpers to copy another table, to insist on a schema link and table ID, and to reset everything
 * to defaults. Reading, saving, deleting and listing per schema are abstract; the listing takes
 * the parent schema record, whose TableInfoList holds records of this type.
 */
using System;
using System.Collections.Generic;

using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Base;
using TelraVia.Exceptions;

namespace TelraVia.Business.Interfaces
{
    [System.ComponentModel.ReadOnlyAttribute(true)]
    public abstract class IVelvimexTableInfo : IVelvimexBase
    {
        #region Protected Fields

        /// <summary>
        /// These fields use the C# keywords int, long, double and string, the same types as the
        /// Int32, Int64, Double and String used by the properties.
        /// </summary>
        protected int _tableInfoID = 0;
        protected int _schemaInfoID = 0;
        protected int _tableID = 0;
        protected string _databaseName = String.Empty;
        protected string _catalogName = String.Empty;
        protected string _UserId = String.Empty;
        protected string _schemaName = String.Empty;
        protected string _tableName = String.Empty;
        protected string _tableType = String.Empty;
        protected string _description = String.Empty;
        /// <summary>
        /// ColumnCount is stored, not computed from ColumnInfoList, so it reflects whatever was
        /// last assigned.
        /// </summary>
        protected int _columnCount = 0;
        /// <summary>
        /// The row count is a long and is exposed through Row_Count_Out rather than a property
        /// named after the field.
        /// </summary>
        protected long _rowCount = 0;
        protected double _rowSize = 0;
        protected double _tableSize = 0;
        protected string _userComment1 = String.Empty;
        protected string _userComment2 = String.Empty;
        /// <summary>
        /// Initialised from the local clock when the instance is constructed, so an unsaved record
        /// reports its creation moment rather than DateTime.MinValue.
        /// </summary>
        protected DateTime _timerun = System.DateTime.Now;

        protected List<IVelvimexColumnInfo> _columnInfoList = null;
        #endregion

        #region Constructors/Destructors

        public IVelvimexTableInfo() { }

        #endregion

        #region Public Properties

        [System.ComponentModel.Browsable(false)]
        public virtual Int32 TableInfoID
        {
            get { return _tableInfoID; }
            set { _tableInfoID = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public virtual Int32 SchemaInfoID
        {
            get { return _schemaInfoID; }
            set { _schemaInfoID = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public virtual Int32 TableID
        {
            get { return _tableID; }
            set { _tableID = value; }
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

        /// <summary>
        /// All four Database-category properties group together in a property grid; ReadOnly(true)
        /// on the class makes the grid show them read-only, though code can still set them.
        /// </summary>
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

        [System.ComponentModel.CategoryAttribute("Table")]
        public virtual string TableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }

        [System.ComponentModel.CategoryAttribute("Table")]
        public virtual string TableType
        {
            get { return _tableType; }
            set { _tableType = value; }
        }

        [System.ComponentModel.CategoryAttribute("Table")]
        public virtual string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        
        /// <summary>
        /// The Calculated group holds values supplied from outside; nothing in this class computes
        /// them.
        /// </summary>
        [System.ComponentModel.CategoryAttribute("Calculated")]
        public virtual Int32 ColumnCount
        {
            get { return _columnCount; }
            set { _columnCount = value; }
        }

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
        public virtual Double TableSize
        {
            get { return _tableSize; }
            set { _tableSize = value; }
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

        /// <summary>
        /// TimeRun is settable, so CopyValues and derived classes can replace the construction-time
        /// default with a recorded run time.
        /// </summary>
        [System.ComponentModel.CategoryAttribute("TimeRun")]
        public virtual DateTime TimeRun
        {
            get { return _timerun; }
            set { _timerun = value; }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public virtual List<IVelvimexColumnInfo> ColumnInfoList
        {
            // Returns the same list on every call once created, so additions made through the
            // getter persist on this instance.
            get 
            {
                if (_columnInfoList == null)
                    _columnInfoList = new List<IVelvimexColumnInfo>();
                return _columnInfoList; 
            }
            set { _columnInfoList = value; }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Copies every scalar through the source's virtual getters and assigns ColumnInfoList by
        /// reference, so both tables then share one column list; a source whose list was null
        /// creates a new empty one in its getter, which both then hold. A null source is ignored.
        /// </summary>
        protected void CopyValues(IVelvimexTableInfo tableInfo)
        {
            if (tableInfo != null)
            {
                _tableInfoID = tableInfo.TableInfoID;
                _schemaInfoID = tableInfo.SchemaInfoID;
                _tableID = tableInfo.TableID;
                _databaseName = tableInfo.DatabaseName;
                _catalogName = tableInfo.CatalogName;
                _UserId = tableInfo.UserId;
                _schemaName = tableInfo.SchemaName;
                _tableName = tableInfo.TableName;
                _tableType = tableInfo.TableType;
                _description = tableInfo.Description;
                _columnCount = tableInfo.ColumnCount;
                _rowCount = tableInfo.Row_Count_Out;
                _rowSize = tableInfo.RowSize;
                _tableSize = tableInfo.TableSize;
                _userComment1 = tableInfo.UserComment1;
                _userComment2 = tableInfo.UserComment2;
                _timerun = tableInfo.TimeRun;

                _columnInfoList = tableInfo.ColumnInfoList;
            }
        }

        /// <summary>
        /// Stops at the first missing value: SchemaInfoID 0 throws before TableID is examined, so a
        /// record lacking both reports only the schema link. TableInfoID is not checked.
        /// </summary>
        protected void VerifyRequiredFields()
        {
            if (this._schemaInfoID == 0)
                throw new VelvimexMissingRequiredValueException("VelvimexColumn::Missing Schema Info ID");
            if (this._tableID == 0)
                throw new VelvimexMissingRequiredValueException("VelvimexColumn::Missing Table ID");
        }

        /// <summary>
        /// TimeRun is reset to the clock at the moment of clearing, not to its construction time,
        /// so two clears give different timestamps. Nulling the list drops any sharing set up by
        /// CopyValues.
        /// </summary>
        protected void ClearPropertyValues()
        {
            _tableInfoID = 0;
            _schemaInfoID = 0;
            _tableID = 0;
            _databaseName = String.Empty;
            _catalogName = String.Empty;
            _UserId = String.Empty;
            _schemaName = String.Empty;
            _tableName = String.Empty;
            _tableType = String.Empty;
            _description = String.Empty;
            _columnCount = 0;
            _rowCount = 0;
            _rowSize = 0;
            _tableSize = 0;
            _userComment1 = String.Empty;
            _userComment2 = String.Empty;
            _timerun = System.DateTime.Now;

            _columnInfoList = null;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Being void, Read, Save and Delete deliver results only through this instance's state or
        /// by throwing.
        /// </summary>
        public abstract void Read(int tableInfoID);
        public abstract void Save();
        public abstract void Delete();

        /// <summary>
        /// Takes the parent schema object rather than an ID; what it reads from that object is up
        /// to the override.
        /// </summary>
        public abstract List<IVelvimexTableInfo> GetAllTableInfoBySchemaInfoID(IVelvimexSchemaInfo schemaInfo);

        #endregion
    }
}
