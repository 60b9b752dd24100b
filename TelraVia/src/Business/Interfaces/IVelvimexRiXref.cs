/*
 * Holds one primary-key-to-foreign-key column pairing as plain mutable state: sixteen protected
 * fields, each exposed through a virtual get/set property with no logic of its own, with the
 * update, delete, deferrability and key-sequence values kept as raw integers. Three protected
 * helpers give derived classes a shared way to copy another instance field by field, to reject an
 * instance whose ColumnInfoID is still 0, and to reset every field to its initial default.
 * Loading, saving, deleting and listing by column are abstract, so all storage work lives in
 * derived classes. GetAllRiXrefByColumnID ties each relationship to the column record it belongs
 * to.
 */
using System;
using System.Collections.Generic;

namespace TelraVia.Business.Interfaces
{
    /// <summary>
    /// Abstract base for one key relationship, naming the primary-key side and the foreign-key side
    /// by catalog, schema, table and column. Unlike the other record types it does not derive from
    /// IVelvimexBase.
    /// </summary>
    [System.ComponentModel.ReadOnlyAttribute(true)]
    public abstract class IVelvimexRiXref
    {
        #region Protected Fields

        /// <summary>
        /// Both IDs start at 0, which VerifyRequiredFields treats as unset for ColumnInfoID;
        /// RiXRefID gets no such check.
        /// </summary>
        protected Int32 _riXRefID = 0;
        protected Int32 _columnInfoID = 0;
        /// <summary>
        /// Name fields start as String.Empty rather than null, so a fresh or cleared instance
        /// returns empty strings from every name property.
        /// </summary>
        protected String _pkCatalogName = String.Empty;
        protected String _pkSchemaName = String.Empty;
        protected String _pkTableName = String.Empty;
        protected String _pkColumnName = String.Empty;
        protected String _fkCatalogName = String.Empty;
        protected String _fkSchemaName = String.Empty;
        protected String _fkTableName = String.Empty;
        protected String _fkColumnName = String.Empty;
        protected String _fkName = String.Empty;
        protected String _pkName = String.Empty;
        /// <summary>
        /// The rule and sequence values are plain integers with no range check; whatever a derived
        /// class assigns is kept as is.
        /// </summary>
        protected Int32 _updateRule = 0;
        protected Int32 _deleteRule = 0;
        protected Int32 _deferrability = 0;
        protected Int32 _keySequence = 0;

        #endregion

        #region Constructors/Destructors

        public IVelvimexRiXref() { }

        #endregion

        #region Public Properties

        /// <summary>
        /// Browsable(false) keeps both ID properties out of a property grid; they remain ordinary
        /// public properties for code.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public virtual Int32 RiXRefID
        {
            get { return _riXRefID; }
            set { _riXRefID = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public virtual Int32 ColumnInfoID
        {
            get { return _columnInfoID; }
            set { _columnInfoID = value; }
        }

        /// <summary>
        /// CategoryAttribute applies only to the property it decorates, so PkSchemaName through
        /// PkName carry no category and a property grid lists them under its default Misc group;
        /// the same holds for the properties after FkCatalogName and after UpdateRule.
        /// </summary>
        [System.ComponentModel.CategoryAttribute("Primary Key")]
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

        [System.ComponentModel.CategoryAttribute("Foreign Key")]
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

        [System.ComponentModel.CategoryAttribute("Rules")]
        public virtual Int32 UpdateRule
        {
            get { return _updateRule; }
            set { _updateRule = value; }
        }

        public virtual Int32 DeleteRule
        {
            get { return _deleteRule; }
            set { _deleteRule = value; }
        }

        public virtual Int32 Deferrability
        {
            get { return _deferrability; }
            set { _deferrability = value; }
        }

        public virtual Int32 KeySequence
        {
            get { return _keySequence; }
            set { _keySequence = value; }
        }

        #endregion

        /// <summary>
        /// Reads the source through its virtual properties, so a derived source's overrides decide
        /// the copied values; a null source leaves this instance unchanged rather than throwing.
        /// Every field is an int or an immutable string, so nothing copied can later change through
        /// the source.
        /// </summary>
        protected void CopyValues(IVelvimexRiXref riXref)
        {
            if (riXref != null)
            {
                _riXRefID = riXref.RiXRefID;
                _columnInfoID = riXref.ColumnInfoID;
                _pkCatalogName = riXref.PkCatalogName;
                _pkSchemaName = riXref.PkSchemaName;
                _pkTableName = riXref.PkTableName;
                _pkColumnName = riXref.PkColumnName;
                _fkCatalogName = riXref.FkCatalogName;
                _fkSchemaName = riXref.FkSchemaName;
                _fkTableName = riXref.FkTableName;
                _fkColumnName = riXref.FkColumnName;
                _fkName = riXref.FkName;
                _pkName = riXref.PkName;
                _updateRule = riXref.UpdateRule;
                _deleteRule = riXref.DeleteRule;
                _deferrability = riXref.Deferrability;
                _keySequence = riXref.KeySequence;
            }
        }

        /// <summary>
        /// Only ColumnInfoID is required: an instance with ColumnInfoID 0 throws
        /// VelvimexMissingRequiredValueException, while blank names or a RiXRefID of 0 pass.
        /// </summary>
        protected void VerifyRequiredFields()
        {
            if (this._columnInfoID == 0)
                throw new TelraVia.Exceptions.VelvimexMissingRequiredValueException("IVelvimexRiXref::Missing Column Info ID");
        }

        /// <summary>
        /// Restores the same values the field initializers give, so after this call the instance
        /// matches a newly constructed one.
        /// </summary>
        protected void ClearPropertyValues()
        {
            _riXRefID = 0;
            _columnInfoID = 0;
            _pkCatalogName = String.Empty;
            _pkSchemaName = String.Empty;
            _pkTableName = String.Empty;
            _pkColumnName = String.Empty;
            _fkCatalogName = String.Empty;
            _fkSchemaName = String.Empty;
            _fkTableName = String.Empty;
            _fkColumnName = String.Empty;
            _fkName = String.Empty;
            _pkName = String.Empty;
            _updateRule = 0;
            _deleteRule = 0;
            _deferrability = 0;
            _keySequence = 0;
        }

        #region Public Methods

        /// <summary>
        /// Persistence is abstract; each derived class decides where records are read from, written
        /// to and deleted, and these void methods can only report through this instance's state or
        /// an exception.
        /// </summary>
        public abstract void Read(int riXrefID);
        public abstract void Save();
        public abstract void Delete();

        /// <summary>
        /// Takes a column record rather than a bare ID; how a null argument or an empty result is
        /// handled is up to the override.
        /// </summary>
        public abstract List<IVelvimexRiXref> GetAllRiXrefByColumnID(IVelvimexColumnInfo columnInfo);

        #endregion
    }
}
