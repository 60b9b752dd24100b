/*
 * Describes one catalogued database schema as mutable state: linking integers, database, catalog
 * and schema names, a stored table count and two free-text comments, each behind a virtual
 * pass-through property. It also owns lists of the schema's table and view records, created lazily
 * by their getters so a caller reading them never gets null. Protected helpers let derived classes
 * copy another schema, demand the three linking IDs before use, and reset to defaults. Reading,
 * saving, deleting and listing by session survey are abstract, leaving storage to derived classes.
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
    [System.ComponentModel.ReadOnlyAttribute(true)]
    public abstract class IVelvimexSchemaInfo : IVelvimexBase
    {
        #region Protected Fields

        /// <summary>
        /// SchemaInfoID is not checked by VerifyRequiredFields, so a record with 0 here can still
        /// pass; SessionSurveyID, SessionSourceID and SchemaID must all be non-zero.
        /// </summary>
        protected Int32 _schemaInfoID = 0;
        protected Int32 _sessionSurveyID = 0;
        protected Int32 _sessionSourceID = 0;
        protected Int32 _schemaID = 0;
        protected String _databaseName = String.Empty;
        protected String _catalogName = String.Empty;
        protected String _schemaName = String.Empty;
        /// <summary>
        /// TableCount is a stored value only; nothing here keeps it in step with
        /// TableInfoList.Count, so the two can differ.
        /// </summary>
        protected Int32 _tableCount = 0;
        protected String _userComment1 = String.Empty;
        protected String _userComment2 = String.Empty;

        /// <summary>
        /// Both lists start null and are created on demand by their getters; the setters accept
        /// null, which the next get replaces with an empty list.
        /// </summary>
        protected List<IVelvimexTableInfo> _tableInfoList = null;
        protected List<IVelvimexViewInfo> _viewInfoList = null;

        #endregion

        #region Constructors/Destructors

        public IVelvimexSchemaInfo() { }

        #endregion

        #region Public Properties

        [System.ComponentModel.Browsable(false)]
        public virtual Int32 SchemaInfoID
        {
            get { return _schemaInfoID; }
            set { _schemaInfoID = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public virtual Int32 SessionSurveyID
        {
            get { return _sessionSurveyID; }
            set { _sessionSurveyID = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public virtual Int32 SessionSourceID
        {
            get { return _sessionSourceID; }
            set { _sessionSourceID = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public virtual Int32 SchemaID
        {
            get { return _schemaID; }
            set { _schemaID = value; }
        }

        /// <summary>
        /// Category and CategoryAttribute name the same attribute type, so DatabaseName and
        /// CatalogName land in the same Database group.
        /// </summary>
        [System.ComponentModel.Category("Database")]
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

        [System.ComponentModel.Category("Schema")]
        public virtual string SchemaName
        {
            get { return _schemaName; }
            set { _schemaName = value; }
        }

        [System.ComponentModel.CategoryAttribute("Calculated")]
        public virtual Int32 TableCount
        {
            get { return _tableCount; }
            set { _tableCount = value; }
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

        [System.ComponentModel.BrowsableAttribute(false)]
        public virtual List<IVelvimexTableInfo> TableInfoList
        {
            // Once created, the same list object is returned on every read, so items added to the
            // returned list stay on this instance.
            get 
            {
                if (_tableInfoList == null)
                    _tableInfoList = new List<IVelvimexTableInfo>();
                return _tableInfoList;
            }
            set { _tableInfoList = value; }
        }
        /// <summary>
        /// Unlike TableInfoList, this property carries no Browsable(false), so a property grid
        /// shows it, under the default Misc group.
        /// </summary>
        public virtual List<IVelvimexViewInfo> ViewInfoList
        {
            get
            {
                if (_viewInfoList == null)
                    _viewInfoList = new List<IVelvimexViewInfo>();
                return _viewInfoList;
            }
            set { _viewInfoList = value; }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Scalar values are copied, but the two lists are assigned by reference, so afterwards
        /// both instances share the same list objects and adding a table to one shows up in the
        /// other. Because the source is read through its getters, a source whose list was still
        /// null creates a new empty list that both instances then hold. A null source is ignored.
        /// </summary>
        protected void CopyValues(IVelvimexSchemaInfo schemaInfo)
        {
            if (schemaInfo != null)
            {
                _schemaInfoID = schemaInfo.SchemaInfoID;
                _sessionSurveyID = schemaInfo.SessionSurveyID;
                _sessionSourceID = schemaInfo.SessionSourceID;
                _schemaID = schemaInfo.SchemaID;
                _databaseName = schemaInfo.DatabaseName;
                _catalogName = schemaInfo.CatalogName;
                _schemaName = schemaInfo.SchemaName;
                _tableCount = schemaInfo.TableCount;
                _userComment1 = schemaInfo.UserComment1;
                _userComment2 = schemaInfo.UserComment2;

                _tableInfoList = schemaInfo.TableInfoList;
                _viewInfoList = schemaInfo.ViewInfoList;
            }
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first zero: with SessionSurveyID 5,
        /// SessionSourceID 0 and SchemaID 0, the exception reports the missing session source only.
        /// </summary>
        protected void VerifyRequiredFields()
        {
            if (this._sessionSurveyID == 0)
                throw new VelvimexMissingRequiredValueException("VelvimexSchemaInfo::Missing Session Survey ID");
            if (this._sessionSourceID == 0)
                throw new VelvimexMissingRequiredValueException("VelvimexSchemaInfo::Missing Session Source ID");
            if (this._schemaID == 0)
                throw new VelvimexMissingRequiredValueException("VelvimexSchemaInfo::Missing Schema ID");
        }

        /// <summary>
        /// Setting the lists to null detaches this instance from any list it shared through
        /// CopyValues; a caller still holding the old list keeps its contents, and the next getter
        /// call here starts a fresh empty list.
        /// </summary>
        protected void ClearPropertyValues()
        {
            _schemaInfoID = 0;
            _sessionSurveyID = 0;
            _sessionSourceID = 0;
            _schemaID = 0;
            _databaseName = String.Empty;
            _catalogName = String.Empty;
            _schemaName = String.Empty;
            _tableCount = 0;
            _userComment1 = String.Empty;
            _userComment2 = String.Empty;

            _tableInfoList = null;
            _viewInfoList = null;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// These void methods return nothing, so a derived class can only report results through
        /// this instance's fields or by throwing.
        /// </summary>
        public abstract void Read(int tableInfoID);
        public abstract void Save();
        public abstract void Delete();
        public abstract List<IVelvimexSchemaInfo> GetAllSchemaInfoBySessionSurveyID(IVelvimexSessionSurvey sessionSurvey);

        #endregion
    }
}
