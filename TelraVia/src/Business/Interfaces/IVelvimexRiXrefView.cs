/*
 * Abstract record of one key reference between two columns. The primary-key side and the
 * foreign-key side each carry catalog, schema, table, column and key names, alongside two IDs and
 * integer update rule, delete rule, deferrability and key sequence codes. Subclasses supply Read,
 * Save, Delete and the per-column listing. The protected helpers copy another instance, reset
 * every field to its initial value, and insist on a column info ID. Component-model attributes
 * shape how the properties show up in a property browser.
 */
using System;
using System.Collections.Generic;
using TelraVia.Exceptions;
using System.ComponentModel;

namespace TelraVia.Business.Interfaces
{
    /// <summary>
    /// Marks the type read-only for designers that read component attributes; the public setters
    /// still work from code.
    /// </summary>
    [ReadOnly(true)]
    public abstract class IVelvimexRiXrefView
    {
        #region Protected Fields
        /// <summary>
        /// Both IDs stay 0 until set, and VerifyRequiredFields treats a ColumnInfoID of 0 as
        /// missing.
        /// </summary>
        protected int _riXRefID = 0;
        protected int _columnInfoID = 0;

        protected string _pkCatalogName = String.Empty;
        protected string _pkSchemaName = String.Empty;
        protected string _pkTableName = String.Empty;
        protected string _pkColumnName = String.Empty;
        protected string _fkCatalogName = String.Empty;
        protected string _fkSchemaName = String.Empty;
        protected string _fkTableName = String.Empty;
        protected string _fkColumnName = String.Empty;
        protected string _fkName = String.Empty;
        protected string _pkName = String.Empty;
        /// <summary>
        /// Stored as raw integers with no range check in this class; all four default to 0.
        /// </summary>
        protected int _updateRule = 0;
        protected int _deleteRule = 0;
        protected int _deferrability = 0;
        protected int _keySequence = 0;
        #endregion
        #region Constructor
        public IVelvimexRiXrefView()
        { }
        #endregion
        #region Public Properties
        /// <summary>
        /// Hidden from property browsers, but still fully readable and writable in code.
        /// </summary>
        [Browsable(false)]
        public virtual int RiXRefID
        {
            get { return _riXRefID; }
            set { _riXRefID = value; }
        }
        [Browsable(false)]
        public virtual int ColumnInfoID
        {
            get { return _columnInfoID; }
            set { _columnInfoID = value; }
        }
        [Category("Primary Key")]
        public virtual string PkCatalogName
        {
            get { return _pkCatalogName; }
            set { _pkCatalogName = value; }
        }
        public virtual string PkSchemaName
        {
            get { return _pkSchemaName; }
            set { _pkSchemaName = value; }
        }
        public virtual string PkTableName
        {
            get { return _pkTableName; }
            set { _pkTableName = value; }
        }
        public virtual string PkColumnName
        {
            get { return _pkColumnName; }
            set { _pkColumnName = value; }
        }
        public virtual string PkName
        {
            get { return _pkName; }
            set { _pkName = value; }
        }
        [Category("Foreign Key")]
        public virtual string FkCatalogName
        {
            get { return _fkCatalogName; }
            set { _fkCatalogName = value; }
        }
        public virtual string FkSchemaName
        {
            get { return _fkSchemaName; }
            set { _fkSchemaName = value; }
        }
        public virtual string FkTableName
        {
            get { return _fkTableName; }
            set { _fkTableName = value; }
        }
        public virtual string FkColumnName
        {
            get { return _fkColumnName; }
            set { _fkColumnName = value; }
        }
        public virtual string FkName
        {
            get { return _fkName; }
            set { _fkName = value; }
        }
        [Category("Rules")]
        public virtual int UpdateRule
        {
            get { return _updateRule; }
            set { _updateRule = value; }
        }
        public virtual int DeleteRule
        {
            get { return _deleteRule; }
            set { _deleteRule = value; }
        }
        public virtual int Deferrability
        {
            get { return _deferrability; }
            set { _deferrability = value; }
        }
        public virtual int KeySequence
        {
            get { return _keySequence; }
            set { _keySequence = value; }
        }
        #endregion
        #region Abstract Methods
        /// <summary>
        /// Persistence is left to subclasses; the protected helpers below give them one shared way
        /// to fill, reset and check the fields.
        /// </summary>
        public abstract void Read(int riXrefID);
        public abstract void Save();
        public abstract void Delete();
        public abstract System.Collections.Generic.List<IVelvimexRiXrefView> GetAllRiXrefByColumnID(IVelvimexViewColumnInfo columnInfo);
        #endregion
        #region Protected Methods
        /// <summary>
        /// Copies every field, both IDs included, so afterwards this object holds the same identity
        /// values as the source; a null source changes nothing. Strings are immutable, so sharing
        /// the references is harmless.
        /// </summary>
        protected void CopyValues(IVelvimexRiXrefView riXref)
        {
            if (riXref != null)
            {
                this._riXRefID = riXref.RiXRefID;
                this._columnInfoID = riXref.ColumnInfoID;
                this._pkCatalogName = riXref.PkCatalogName;
                this._pkSchemaName = riXref.PkSchemaName;
                this._pkTableName = riXref.PkTableName;
                this._pkColumnName = riXref.PkColumnName;
                this._fkCatalogName = riXref.FkCatalogName;
                this._fkSchemaName = riXref.FkSchemaName;
                this._fkTableName = riXref.FkTableName;
                this._fkColumnName = riXref.FkColumnName;
                this._fkName = riXref.FkName;
                this._pkName = riXref.PkName;
                this._updateRule = riXref.UpdateRule;
                this._deleteRule = riXref.DeleteRule;
                this._deferrability = riXref.Deferrability;
                this._keySequence = riXref.KeySequence;
            }
        }
        /// <summary>
        /// Only ColumnInfoID is checked, so all names may stay empty and all codes zero. A
        /// ColumnInfoID of 0 throws VelvimexMissingRequiredValueException.
        /// </summary>
        protected void VerifyRequiredFields()
        {
            if (this._columnInfoID == 0)
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexRiXref::Missing Column Info ID");
            }
        }
        /// <summary>
        /// Restores exactly the field initializer defaults: 0 for IDs and codes, and empty strings
        /// for names. Unlike the survey helper, nothing here is set to null.
        /// </summary>
        protected void ClearPropertyValues()
        {
            this._riXRefID = 0;
            this._columnInfoID = 0;
            this._pkCatalogName = String.Empty;
            this._pkSchemaName = String.Empty;
            this._pkTableName = String.Empty;
            this._pkColumnName = String.Empty;
            this._fkCatalogName = String.Empty;
            this._fkSchemaName = String.Empty;
            this._fkTableName = String.Empty;
            this._fkColumnName = String.Empty;
            this._fkName = String.Empty;
            this._pkName = String.Empty;
            this._updateRule = 0;
            this._deleteRule = 0;
            this._deferrability = 0;
            this._keySequence = 0;
        }
        #endregion
    }
}
