/*
 * Holds the metadata of one database column as an abstract base: the database, catalog, schema,
 * table and column names, the type, size, decimals, nullability and key type, user comments,
 * ordinal position, run time, a cross-reference list and a profile result. Subclasses supply Read,
 * Save, Delete and the two lookups. Each property is a virtual wrapper over a protected field, so
 * subclasses can also reach the fields directly. The protected helpers copy the fields from
 * another instance, check the two required IDs and put the fields back to their starting values.
 */
using System;
using System.Collections.Generic;
using TelraVia.Base;
using TelraVia.Business.Interfaces.Analysis;
using System.ComponentModel;
using TelraVia.Exceptions;

namespace TelraVia.Business.Interfaces
{
    /// <summary>
    /// Description of IVelvimexColumnInfo.
    /// </summary>
    [ReadOnly(true)]
    public abstract class IVelvimexColumnInfo : IVelvimexBase
    {
        /// <summary>
        /// Leaves every field at its initializer value, so TimeRun starts as the moment of
        /// construction and RiXrefList has no list yet.
        /// </summary>
        public IVelvimexColumnInfo()
        {
        }

        #region Properties

        /// <summary>
        /// Zero until set, and VerifyRequiredFields does not check it, unlike TableInfoID and
        /// ColumnID. Browsable(false) hides it and the other ID properties from a PropertyGrid.
        /// </summary>
        protected int _columnInfoID = 0;
        [Browsable(false)]
        public virtual int ColumnInfoID
        {
            get { return _columnInfoID; }
            set { _columnInfoID = value; }
        }

        protected int _tableInfoID = 0;
        /// <summary>
        /// EditorBrowsable(Never) also hides TableInfoID from IntelliSense when the class is used
        /// from another assembly.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public virtual int TableInfoID
        {
            get { return _tableInfoID; }
            set { _tableInfoID = value; }
        }

        protected int _columnID = 0;
        [Browsable(false)]
        public virtual int ColumnID
        {
            get { return _columnID; }
            set { _columnID = value; }
        }

        protected string _databaseName = string.Empty;
        /// <summary>
        /// The Category attributes group the properties under Database, Column, Custom, TimeRun and
        /// Profile headings when they are shown in a PropertyGrid.
        /// </summary>
        [Category("Database")]
        public virtual string DatabaseName
        {
            get { return _databaseName; }
            set { _databaseName = value; }
        }

        protected string _catalogName = string.Empty;
        [Category("Database")]
        public virtual string CatalogName
        {
            get { return _catalogName; }
            set { _catalogName = value; }
        }

        protected string _schemaName = string.Empty;
        [Category("Database")]
        public virtual string SchemaName
        {
            get { return _schemaName; }
            set { _schemaName = value; }
        }

        protected string _tableName = string.Empty;
        [Category("Database")]
        public virtual string TableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }

        protected string _columnName = string.Empty;
        [Category("Column")]
        public virtual string ColumnName
        {
            get { return _columnName; }
            set { _columnName = value; }
        }

        protected string _description = string.Empty;
        [Category("Column")]
        public virtual string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        protected string _columnType = string.Empty;
        [Category("Column")]
        public virtual string ColumnType
        {
            get { return _columnType; }
            set { _columnType = value; }
        }

        /// <summary>
        /// ColumnSize, Decimals and SqlDataType are held as double rather than int, so fractional
        /// values are stored without rounding.
        /// </summary>
        protected double _columnSize = 0;
        [Category("Column")]
        public virtual double ColumnSize
        {
            get { return _columnSize; }
            set { _columnSize = value; }
        }

        protected double _decimals = 0;
        [Category("Column")]
        public virtual double Decimals
        {
            get { return _decimals; }
            set { _decimals = value; }
        }

        protected double _sqlDataType = 0;
        [Category("Column")]
        public virtual double SqlDataType
        {
            get { return _sqlDataType; }
            set { _sqlDataType = value; }
        }

        protected Boolean _isNullable = false;
        [Category("Column")]
        public virtual bool IsNullable
        {
            get { return _isNullable; }
            set { _isNullable = value; }
        }

        protected string _userComment1 = string.Empty;
        [Category("Custom")]
        public virtual string UserComment1
        {
            get { return _userComment1; }
            set { _userComment1 = value; }
        }

        protected string _userComment2 = string.Empty;
        [Category("Custom")]
        public virtual string UserComment2
        {
            get { return _userComment2; }
            set { _userComment2 = value; }
        }

        protected string _keyType = string.Empty;
        [Category("Column")]
        public virtual string KeyType
        {
            get { return _keyType; }
            set { _keyType = value; }
        }

        protected long _ordinalPosition = 0;
        [Category("Custom")]
        public virtual long OrdinalPosition
        {
            get { return _ordinalPosition; }
            set { _ordinalPosition = value; }
        }

        /// <summary>
        /// Set to the current time at construction and again by ClearPropertyValues. Only
        /// CopyValues or the setter can give it another value.
        /// </summary>
        protected DateTime _timerun = DateTime.Now;
        [Category("TimeRun")]
        public virtual DateTime TimeRun
        {
            get { return _timerun; }
            set { _timerun = value; }
        }

        /// <summary>
        /// Starts null. The getter below creates an empty list whenever the field is null, so this
        /// getter never returns null, even after null is assigned through the setter.
        /// </summary>
        protected List<IVelvimexRiXref> _riXrefList = null;
        [Browsable(false)]
        public virtual List<IVelvimexRiXref> RiXrefList
        {
            get 
            {
                // Because the list is created lazily, even a read-only access such as counting
                // items allocates a list and stores it in the field.
                if (_riXrefList == null)
                {
                    _riXrefList = new List<IVelvimexRiXref>();
                }
                return _riXrefList; 
            }
            set { _riXrefList = value; }
        }

        /// <summary>
        /// ProfileResult is neither copied by CopyValues nor reset by ClearPropertyValues, so it
        /// keeps whatever object it held before those calls.
        /// </summary>
        protected IBrariTixesult _profileResult = null;
        /// <summary>
        /// ExpandableObjectConverter lets a PropertyGrid expand ProfileResult to show its own
        /// properties.
        /// </summary>
        [Category("Profile")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public virtual IBrariTixesult ProfileResult
        {
            get {  return _profileResult;  }
            set { _profileResult = value; }
        }


        #endregion

        #region Abstract

        /// <summary>
        /// Read and GetByColumnID return void, so any data they load can reach the caller only
        /// through this instance's own state.
        /// </summary>
        public abstract void Read(int columnInfoID);        
        public abstract void Save();        
        public abstract void Delete();
        /// <summary>
        /// Returns a list of instances rather than filling this one. The table is passed as an
        /// IVelvimexTableInfo object, not as an ID.
        /// </summary>
        public abstract List<IVelvimexColumnInfo> GetAllColumnInfoByTableInfoID( IVelvimexTableInfo tableInfo);
        public abstract void GetByColumnID(int columnID);

        #endregion
        #region Protected Methods
        /// <summary>
        /// Null input is ignored and leaves this instance unchanged. Values are read through the
        /// source's virtual properties and written straight to this instance's fields, bypassing
        /// its own setters.
        /// </summary>
        protected void CopyValues(IVelvimexColumnInfo columnInfo)
        {
            if (columnInfo != null)
            {
                this._columnInfoID=columnInfo.ColumnInfoID;
                this._tableInfoID=columnInfo.TableInfoID;
                this._columnID=columnInfo.ColumnID;
                this._databaseName=columnInfo.DatabaseName;
                this._catalogName=columnInfo.CatalogName;
                this._schemaName=columnInfo.SchemaName;
                this._tableName=columnInfo.TableName;
                this._columnName=columnInfo.ColumnName;
                this._description=columnInfo.Description;
                this._columnType=columnInfo.ColumnType;
                this._columnSize=columnInfo.ColumnSize;
                this._decimals=columnInfo.Decimals;
                this._sqlDataType=columnInfo.SqlDataType;
                this._isNullable=columnInfo.IsNullable;
                this._userComment1=columnInfo.UserComment1;
                this._userComment2=columnInfo.UserComment2;
                this._keyType=columnInfo.KeyType;
                // Reading RiXrefList on the source creates an empty list there if it had none. The
                // same list object is then held by both instances, so items added through one are
                // seen by the other.
                this._riXrefList=columnInfo.RiXrefList;
                this._ordinalPosition=columnInfo.OrdinalPosition;
                this._timerun = columnInfo.TimeRun;
            }
        }

        /// <summary>
        /// TableInfoID is checked before ColumnID, so when both are zero the message names the
        /// table info ID. Any non-zero value passes, including negatives.
        /// </summary>
        protected void VerifyRequiredFields()
        {
            if (_tableInfoID == 0)
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexColumnInfo::Missing Table Info ID");
            }
            if (_columnID == 0)
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexColumnInfo::Missing Column ID");
            }
        }
        

        /// <summary>
        /// Puts the fields back to their initializer values, with two differences. _riXrefList
        /// becomes null again, and the next RiXrefList read makes a fresh empty list. _timerun
        /// takes the current time, not the construction time.
        /// </summary>
        protected void ClearPropertyValues()
        {
            this._columnInfoID=0;
            this._tableInfoID=0;
            this._columnID=0;
            this._databaseName=string.Empty;
            this._catalogName=string.Empty;
            this._schemaName=string.Empty;
            this._tableName=string.Empty;
            this._columnName=string.Empty;
            this._description=string.Empty;
            this._columnType=string.Empty;
            this._columnSize=0;
            this._decimals=0;
            this._sqlDataType=0;
            this._isNullable=false;
            this._userComment1=string.Empty;
            this._userComment2=string.Empty;
            this._keyType=string.Empty;
            this._riXrefList=null;
            this._ordinalPosition=0;
            this._timerun = DateTime.Now;
        }
        #endregion
    }
}
