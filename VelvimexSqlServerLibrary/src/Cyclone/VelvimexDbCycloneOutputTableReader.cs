/*
 * Reads data from Cyclone output tables and from source tables. ReadTable asks the creator's
 * GetCreatorByMapID for the output table registered for a map. It counts that table's rows to set
 * the repository's CycOutputMessBox flag, then fills a DataSet with all its rows over the SQL
 * Server repository connection. ReadColumn selects matching rows from a source table over the
 * connection for a source ID. It picks identifier quoting from the repository's connection type
 * string and uses an OLE DB or ODBC adapter, whichever the command's type allows. Both methods log
 * fill errors and return whatever the DataSet holds instead of throwing.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using TelraVia.Business.Common;
using TelraVia.Data;
using TelraVia.Exceptions;
using TelraVia.Utility;

namespace TelraVia.Cyclone
{
	/// <summary>
	/// Summary description for VelvimexDbCycloneOutputTableReader.
	/// </summary>
	public class VelvimexDbCycloneOutputTableReader : IVelvimexDbCycloneOutputTableReader
	{
		/// <summary>
		/// Returns a DataSet whose one table is named after the creator's TableName for this map.
		/// </summary>
		public override DataSet ReadTable(int mapID)
		{

            IVelvimexCycloneOutputTableCreator oChecker = VelvimexRepository.Instance.Factory.CreateCycloneOutputTableCreator();
			oChecker = oChecker.GetCreatorByMapID(mapID);
				
            IDbConnection oConnection0 = VelvimexConnectionPool.RepositoryConnection;//for SqlServer connection
            IDbCommand oCommand = oConnection0.CreateCommand();
            
            // The name is trimmed, each closing bracket is doubled, and the result is wrapped in
            // brackets, so a]b becomes [a]]b].
            oCommand.CommandText = "Select * from [" +oChecker.TableName.Trim().Replace("]", "]]")+ "]";
       
            oCommand.CommandType = CommandType.Text;
            oCommand.CommandTimeout = 0;

            IDataAdapter oSqlAdapter;
            // The cast needs the repository connection to be a SQL Server one; any other command
            // type throws InvalidCastException here, outside any try block.
            oSqlAdapter = new SqlDataAdapter((SqlCommand)oCommand);

            // By default Fill names its first result table "Table"; this mapping renames it to the
            // stored table name.
            oSqlAdapter.TableMappings.Add("Table", oChecker.TableName);
            DataSet dataSet = new DataSet();

          
            IDbCommand oCommand1 = oConnection0.CreateCommand();
            int rowCount = 0;

            oCommand1.CommandText = "Select count(*) from [" + oChecker.TableName.Trim().Replace("]", "]]") + "]";
            oCommand1.CommandType = CommandType.Text;
            oCommand1.CommandTimeout = 0;

            try
            {
                // Convert.ToInt32 accepts the value that count(*) returns; if the query throws,
                // rowCount stays 0.
                rowCount = Convert.ToInt32(oCommand1.ExecuteScalar());
            }
            catch (Exception ex)
            {
                VelvimexLogger.LogError(ex);
                // The exact Oracle missing-table message is turned into
                // VelvimexMissingRequiredValueException. Any other failure is logged and execution
                // continues.
                if (ex.Message == "ORA-00942: table or view does not exist\n")
                {
                    VelvimexConnectionPool.DestroyConnection(oConnection0);
                    throw new TelraVia.Exceptions.VelvimexMissingRequiredValueException("ORA-00942: table or view does not exist\n");
                }
            }

            // The flag is false both for an empty table and for a count that failed with any error
            // other than the Oracle message.
            if (rowCount == 0)
            {
                VelvimexRepository.Instance.CycOutputMessBox = false;
            }
            else
            {
                VelvimexRepository.Instance.CycOutputMessBox = true;
            }

         
    	    try 
			{
				// A fill error is only logged, so the caller gets an empty or partly filled
				// DataSet.
				oSqlAdapter.Fill(dataSet);
			}
			catch (Exception e)
			{
				VelvimexLogger.LogError(e);			
			}

            // Released only after both queries, because they share this one connection.
            VelvimexConnectionPool.DestroyConnection(oConnection0);
            return dataSet;
           
           
        }

        /// <summary>
        /// Selects the rows of a source table where columnName equals columnValue. Identifier quoting
        /// of the schema and table depends on the active connection type; columnName is an
        /// expression the caller builds (quoted, converted or concatenated columns) and goes in as
        /// it is.
        /// </summary>
        public override DataSet ReadColumn(string schemaName, string tableName, string columnName, string columnValue, int sourceID)
        {
            IDbConnection oConnection = null;
            oConnection = VelvimexConnectionPool.GetDbConnection(sourceID);
//connection based on the type
            IDbCommand oCommand = oConnection.CreateCommand();
               string selectStatement = string.Empty;
            
		// added to handle differenct SQL for the different connection types
            if (VelvimexRepository.Instance._connectiontype == "SQL")
            {
                selectStatement = "Select * from " + BracketIdentifier(schemaName) + "." + BracketIdentifier(tableName) + " where " + columnName + " = ?";
            }
            else if (VelvimexRepository.Instance._connectiontype == "TXT")
            {
                selectStatement = "Select * from " + BracketIdentifier(tableName) + " where " + columnName + " = ?";
            }
            else if (VelvimexRepository.Instance._connectiontype == "DB2" || VelvimexRepository.Instance._connectiontype == "DB2.1" || VelvimexRepository.Instance._connectiontype == "TERA")
            {
                selectStatement = "Select * from " + DoubleQuoteIdentifier(schemaName) + "." + DoubleQuoteIdentifier(tableName) + " where " + columnName + " = ?";
            }
            else
            {
                // Any other connection type asks the provider for its own quote characters.
                selectStatement = "Select * from " + ProviderQuoteIdentifier(schemaName, oConnection) + "." + ProviderQuoteIdentifier(tableName, oConnection) + " where " + columnName + " = ?";
            }
            
                     
            oCommand.CommandText = selectStatement;
       
            oCommand.CommandType = CommandType.Text;
            oCommand.CommandTimeout = 0;

            // OLE DB and ODBC bind ? markers by position, so the name is not used to match; this
            // single parameter fills the one ? in the statement.
            IDbDataParameter oParameter = oCommand.CreateParameter();
            oParameter.ParameterName = "@COLUMNVALUE";
            oParameter.DbType = DbType.String;
            oParameter.Direction = ParameterDirection.Input;
            // A null value is sent as an empty string instead of as a database NULL.
            oParameter.Value = columnValue ?? string.Empty;
            oCommand.Parameters.Add(oParameter);

            IDataAdapter oOleAdapter = null;
           
            if (VelvimexRepository.Instance._connectiontype != "TXT")
            {
                try
                {
                    // The cast throws InvalidCastException when the command is not an OLE DB one.
                    // The catch then tries the ODBC adapter, whose cast throws in turn if the
                    // command is neither.
                    oOleAdapter = new System.Data.OleDb.OleDbDataAdapter((System.Data.OleDb.OleDbCommand)oCommand);

                }
                catch {
                    
                    oOleAdapter = new System.Data.Odbc.OdbcDataAdapter((System.Data.Odbc.OdbcCommand)oCommand);
                

                }
            }
            else if (VelvimexRepository.Instance._connectiontype == "TXT")
            {
                oOleAdapter = new System.Data.Odbc.OdbcDataAdapter((System.Data.Odbc.OdbcCommand)oCommand);
            }
            

			// The result table is named after the unquoted tableName.
			oOleAdapter.TableMappings.Add("Table", tableName);
            DataSet dataSet = new DataSet();
			
			try 
			{
				oOleAdapter.Fill(dataSet);
			}
			catch (Exception e)
			{
                System.Windows.Forms.MessageBox.Show(e.Message.ToString());
				VelvimexLogger.LogError(e);			
			}

            return dataSet;
		}

        /// <summary>
        /// Doubles each ] and wraps the name in brackets, so null gives [] and a]b gives [a]]b].
        /// </summary>
        private static string BracketIdentifier(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Doubles each double quote and wraps the name in double quotes, so my"t becomes "my""t".
        /// </summary>
        private static string DoubleQuoteIdentifier(string name)
        {
            return "\"" + (name ?? string.Empty).Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// The command builder's QuoteIdentifier uses the open connection to learn the provider's
        /// quote characters. Connections that are neither OLE DB nor ODBC fall back to double
        /// quotes.
        /// </summary>
        private static string ProviderQuoteIdentifier(string name, IDbConnection connection)
        {
            string value = name ?? string.Empty;
            System.Data.OleDb.OleDbConnection oleConnection = connection as System.Data.OleDb.OleDbConnection;
            if (oleConnection != null)
            {
                return new System.Data.OleDb.OleDbCommandBuilder().QuoteIdentifier(value, oleConnection);
            }
            System.Data.Odbc.OdbcConnection odbcConnection = connection as System.Data.Odbc.OdbcConnection;
            if (odbcConnection != null)
            {
                return new System.Data.Odbc.OdbcCommandBuilder().QuoteIdentifier(value, odbcConnection);
            }
            return DoubleQuoteIdentifier(value);
        }
	}
}
