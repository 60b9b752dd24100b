/*
 * Persists a single filter row through VelvimexDbFilter and turns filters into SQL WHERE
 * fragments. Save, Read and Delete each create a fresh VelvimexDbFilter. Save and Read copy the
 * data layer's returned object back into this instance, so its ID and fields match the stored row
 * afterwards. BuildSqlStatement emits one fragment that starts with the filter's and/or connector
 * and quotes the column name according to the repository's connection type.
 * BuildSqlStatementByTableID loads a table's filters and joins their fragments.
 */
using System;
using System.Collections.Generic;
using System.Text;

using TelraVia.Data;
using TelraVia.Business.Interfaces;
using TelraVia.Business.Common;

namespace TelraVia.Business
{
  public class VelvimexFilter : IVelvimexFilter
  {
    #region Constructors

    public VelvimexFilter()
    {

    }

    #endregion

    #region Methods

    public override void Delete()
    {
      new VelvimexDbFilter().Delete(_filterID);

      // After the row is removed the properties are cleared, so this object no longer carries the
      // deleted filter's ID.
      ClearPropertyValues();
    }

    public override void Save()
    {
      VerifyRequiredFields();

      IVelvimexFilter target = null;

      // A filter ID of 0 means the filter has not been stored yet, so it is inserted; any other ID
      // updates that row.
      if (_filterID == 0)
      {
        target = new VelvimexDbFilter().Create(this);
      }
      else
      {
        target = new VelvimexDbFilter().Update(this);
      }
      // Copying the returned object back brings in values set by the data layer, such as the new
      // ID after Create, so a second Save updates instead of inserting again.
      CopyValues(target);
    }

    public override void Read(int filterID)
    {
      CopyValues(new VelvimexDbFilter().Read(filterID));
    }

    public override List<IVelvimexFilter> GetFiltersByTableID(int tableID)
    {
      return new VelvimexDbFilter().GetFiltersByTableID(tableID);
    }

    public override List<string> GetCheckColumnByTableID(int tableID)
    {
      return new VelvimexDbFilter().GetCheckColumnByTableID(tableID);
    }

    public override string BuildSqlStatement(string tableAlias)
    {
      string m_conType = VelvimexRepository.Instance.ConnectionType;
      System.Text.StringBuilder _Filter = new System.Text.StringBuilder();

      // A filter with no column ID produces an empty string, which BuildSqlStatementByTableID
      // appends as nothing.
      if (_columnID > 0)
      {

        // A stored raw SQL statement replaces the generated comparison and is emitted after the
        // connector in the else branch below.
        if (_sqlStatement.Equals(string.Empty))
        {
          IVelvimexSessionColumn column = new VelvimexSessionColumn();
          column.Read(_columnID);

          IVelvimexColumnInfo info = new VelvimexColumnInfo();
          info.GetByColumnID(_columnID);

          _Filter.Append(" " + _andOr + " ");

          if (!tableAlias.Equals(string.Empty))
          {
            _Filter.Append(tableAlias + ".");
          }

          // Example: connection type SQL, alias "t", connector AND, column Age and operator "="
          // give " AND t.[Age]  = " before the value. DB2 and TERA use double quotes, and any
          // other type appends the bare name with no trailing space.
          if (m_conType == "SQL")
            _Filter.Append("[" + column.Name + "] ");
          else if (m_conType == "TXT")
            _Filter.Append("[" + column.Name + "] ");
          else if (m_conType.ToString().ToUpper().Trim() == "DB2" || m_conType.ToString().ToUpper().Trim() == "TERA")
            _Filter.Append("\"" + column.Name + "\" ");
          else
            _Filter.Append(column.Name);

          _Filter.Append(" " + _operatorValue + " ");

          // A literal value is delimited according to the column's type. Without one, another
          // column name is compared unless CheckColumnValue is "None", and then the fragment ends
          // after the operator.
          if (_value != "")
            _Filter.Append(SqlServerCommon.DelimitValue(info.ColumnType, _value) + " ");
          else if (_checkColumnValue != "None")
          {
            if (m_conType == "SQL")
              _Filter.Append("[" + _checkColumnValue + "] ");
            else if (m_conType == "TXT")
              _Filter.Append("[" + _checkColumnValue + "] ");
            else if (m_conType.ToString().ToUpper().Trim() == "DB2" || m_conType.ToString().ToUpper().Trim() == "TERA")
              _Filter.Append("\"" + _checkColumnValue + "\" ");
            else
              _Filter.Append(_checkColumnValue);
          }            
        }

        else
        {
          _Filter.Append(" " + _andOr + " ");
          _Filter.Append(_sqlStatement.ToString());
        }
      }

      return _Filter.ToString();
    }

    public override string BuildSqlStatement()
    {
      return BuildSqlStatement(string.Empty);
    }

    public override string BuildSqlStatementByTableID(int tableID)
    {
      return BuildSqlStatementByTableID(tableID, string.Empty);
    }

    public override string BuildSqlStatementByTableID(int tableID, string tableAlias)
    {
      List<IVelvimexFilter> filters = GetFiltersByTableID(tableID);

      System.Text.StringBuilder sbFilters = new System.Text.StringBuilder();

      foreach (IVelvimexFilter filter in filters)
      {
        // Filters with no value, no comparison column and no raw statement are skipped. Each
        // appended fragment begins with its own connector, so the joined result begins with a
        // connector too.
        if (filter.Value != "" || filter.CheckColumnValue != "None" || filter.SqlStatement != "")
          sbFilters.Append(filter.BuildSqlStatement(tableAlias));
      }

      return sbFilters.ToString();
    }

    #endregion
  }
}
