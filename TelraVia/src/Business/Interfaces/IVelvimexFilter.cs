#region Using Directives
using System;
using System.Collections.Generic;
using TelraVia.Base;
using TelraVia.Exceptions;
#endregion

namespace TelraVia.Business.Interfaces
{
    /// <summary>
    /// IVelvimexFilter is an abstract class that defines the base functionality for VelvimexFilter
    /// objects.
    /// </summary>
    public abstract class IVelvimexFilter : IVelvimexBase
    {
        #region Protected Properties
        /// <summary>
        /// Exposes the identifier property for IVelvimexFilter.
        /// </summary>			
        protected int _filterID = 0;
        /// <summary>
        /// Exposes the ColumnID property for IVelvimexFilter.
        /// </summary>
        protected int _columnID = 0;
        /// <summary>
        /// Exposes the TableID property for IVelvimexFilter.
        /// </summary>
        protected int _tableID = 0;
        /// <summary>
        /// Exposes the OperatorValue property for IVelvimexFilter.
        /// </summary>
        protected string _operatorValue = string.Empty;
        /// <summary>
        /// Exposes the Value property for IVelvimexFilter
        /// </summary>
        protected string _value = string.Empty;
        /// <summary>
        /// Exposes the CheckColumnValue property for IVelvimexFilter.
        /// </summary>
        protected string _checkColumnValue = string.Empty;
        /// <summary>
        /// Exposes the SqlStatement property for IVelvimexFilter.
        /// </summary>
        protected string _sqlStatement = string.Empty;
        /// <summary>
        /// Exposes the AndOr construct on the filter.
        /// </summary>
        protected string _andOr = string.Empty;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructs the IVelvimexFilter Object.
        /// </summary>
        public IVelvimexFilter()
        {			
        }
        #endregion

        #region Pulic Properties
        /// <summary>
        /// Gets or Sets the Filter Identifier.
        /// </summary>
        public virtual int FilterID
        {
            get { return _filterID; }
            set { _filterID = value; }
        }
        /// <summary>
        /// Gets or Sets the Column Identifier.
        /// </summary>
        public virtual int ColumnID
        {
            get { return _columnID; }
            set { _columnID = value; }
        }
        /// <summary>
        /// Gets or Sets the Table Identifier.
        /// </summary>
        public virtual int TableID
        {
            get { return _tableID; }
            set { _tableID = value; }
        }
        /// <summary>
        /// Gets or Sets the Filter Operator.
        /// </summary>
        public virtual string OperatorValue
        {
            get { return _operatorValue; }
            set { _operatorValue = value; }
        }
        /// <summary>
        /// Gets or Sets the Filter Value.
        /// </summary>
        public virtual string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        /// <summary>
        /// Gets or Sets the Filter Check Column Value.
        /// </summary>
        public virtual string CheckColumnValue
        {
            get { return _checkColumnValue; }
            set { _checkColumnValue = value; }
        }
        /// <summary>
        /// Gets or Sets the Filter SQL Statement.
        /// </summary>
        public virtual string SqlStatement
        {
            get { return _sqlStatement; }
            set { _sqlStatement = value; }
        }
        /// <summary>
        /// Gets or Sets the Filter AndOr.
        /// </summary>
        public virtual string AndOr
        {
            get { return _andOr; }
            set { _andOr = value; }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Copies values from the object passed into the object protected fields.
        /// </summary>
        /// <param name="result">The input IVelvimexFilter.</param>
        protected void CopyValues(IVelvimexFilter result)
        {
            // A null source leaves every field unchanged.
            if (result != null)
            {
                this._filterID = result.FilterID;
                this._columnID = result.ColumnID;
                this._tableID = result.TableID;
                this._operatorValue = result.OperatorValue;
                this._value = result.Value;
                this._checkColumnValue = result.CheckColumnValue;
                this._sqlStatement = result.SqlStatement;
                this._andOr = result.AndOr;				
            }
        }
        /// <summary>
        /// Verifies required fields and determines if all required field values are present.
        /// </summary>
        protected void VerifyRequiredFields()
        {
            // Zero means that no table id has been set.
            if (_tableID == 0)
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexFilter::Missing Table ID");
            }
            // Zero means that no column id has been set. Operator and value are not required by
            // this check.
            if (_columnID == 0)
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexFilter::Missing Column ID");
            }
        }
        /// <summary>
        /// Clears all property values and resets them to default.
        /// </summary>
        protected void ClearPropertyValues()
        {
            // Every field is reset to the same default that its declaration gives it.
            _filterID = 0;
            _columnID = 0;
            _tableID = 0;
            _operatorValue = string.Empty;
            _value = string.Empty;
            _checkColumnValue = string.Empty;
            _sqlStatement = string.Empty;
            _andOr = string.Empty;
        }
        #endregion

        #region Abstract Methods
        /// <summary>
        /// Reads an IVelvimexFilter object by id.
        /// </summary>
        /// <param name="filterID">The IVelvimexFilter ID.</param>
        public abstract void Read(int filterID);
        /// <summary>
        /// Saves the IVelvimexFilter.
        /// </summary>
        public abstract void Save();
        /// <summary>
        /// Delete the IVelvimexFilter.
        /// </summary>
        public abstract void Delete();
        /// <summary>
        /// Gets all IVelvimexFilters by the table ID.
        /// </summary>
        /// <returns>A List of IVelvimexFilter objects.</returns>
        public abstract List<IVelvimexFilter> GetFiltersByTableID(int tableID);
        /// <summary>
        /// Gets a list of distinct values in the selected column.
        /// </summary>
        /// <returns>A list of strings containing the values for the column.</returns>
        public abstract List<string> GetCheckColumnByTableID(int tableID);
        /// <summary>
        /// Builds the IVelvimexFilter Sql Statement from individual IVelvimexFilter objects.
        /// </summary>
        /// <returns>The result Sql Statement.</returns>
        public abstract string BuildSqlStatement();
        /// <summary>
        /// Builds the IVelvimexFilter Sql Statement from individual IVelvimexFilter objects.
        /// </summary>
        /// <param name="tableAlias">Alias for the filtered table</param>
        /// <returns>The result Sql Statement.</returns>
        public abstract string BuildSqlStatement(string tableAlias);
        /// <summary>
        /// Builds the complete SQL statement for a specified Table ID.
        /// </summary>
        /// <param name="tableID">ID of the table being operated on.</param>
        /// <returns>The resulting table.</returns>
        public abstract string BuildSqlStatementByTableID(int tableID);
        /// <summary>
        /// Builds the complete SQL statement for a specified Table ID.
        /// </summary>
        /// <param name="tableID">ID of the table being operated on.</param>
        /// <param name="tableAlias">Alias for the table being operated on.</param>
        /// <returns>The resulting table.</returns>
        public abstract string BuildSqlStatementByTableID(int tableID, string tableAlias);	
        #endregion
    }
}
