/*
 * Represents one data source record, reading, creating, updating and deleting it through
 * VelvimexDbSource and copying each returned record into its own fields with CopyValues.
 * DatabaseName is derived lazily: when no name is stored and the source has an ID, it opens a
 * pooled connection and picks the name according to the repository-wide connection type. The other
 * lookups (AS400 database and default collection, source table name, tables and columns of a
 * schema) pass straight through to VelvimexDbSource, while ReadSchemas keeps the structure
 * returned by VelvimexAnalysis. Save requires a connection string and a name and inserts or
 * updates depending on whether the source ID is zero.
 */
using System;
using TelraVia.Business.Common;
using TelraVia.Business.Interfaces;
using TelraVia.Data;
using TelraVia.Exceptions;
using TelraVia.Utility;
using TelraVia.Business;
using TelraVia.Source.Business.Interfaces;
using System.Data.Common;

namespace TelraVia.Business
{
    public class VelvimexSource : IVelvimexSource
    {

        internal VelvimexSource()
        {
        }

        #region Properties

        public override string DatabaseName
        {
            get
            {
                // The name is computed only when none is stored and the source has a positive ID;
                // otherwise the stored value, possibly empty, is returned as it is.
                if (this._databaseName.Equals(string.Empty))
                {
                    if (this._sourceID > 0)
                    {
                        DbConnection connection = VelvimexConnectionPool.GetDbConnection(this._sourceID);
                        try
                        {
                            // The branch is chosen by the repository-wide ConnectionType, not by
                            // anything stored on this source, so that setting must match this
                            // source's connection when the name is first computed.
                            if (VelvimexRepository.Instance.ConnectionType == "SQL") this._databaseName = connection.Database;
                            if (VelvimexRepository.Instance.ConnectionType == "ORA") this._databaseName = VelvimexCommonToSqlServer.OracleDataBase(connection.ConnectionString);
                            if ((VelvimexRepository.Instance.ConnectionType == "DB2") || (VelvimexRepository.Instance.ConnectionType == "DB2.1"))
                            {
                                // For the IBMDADB2 providers the name comes from DataSource,
                                // otherwise from Database; in both cases runs of four null
                                // characters are removed, then the result is upper-cased and
                                // trimmed, so "sample\0\0\0\0 " becomes "SAMPLE".
                                if ((VelvimexRepository.InitializeProvider(connection.ConnectionString) == "IBMDADB2") || (VelvimexRepository.InitializeProvider(connection.ConnectionString) == "IBMDADB2.1") || (VelvimexRepository.InitializeProvider(connection.ConnectionString) == "IBMDADB2.DB2COPY1")) this._databaseName = connection.DataSource.Replace("\0\0\0\0", "").ToUpper().Trim();
                                else this._databaseName = connection.Database.Replace("\0\0\0\0", "").ToUpper().Trim();
                            }
                            if (VelvimexRepository.Instance.ConnectionType == "TXT") this._databaseName = VelvimexRepository.Instance.StrTextFileName;
                            if (VelvimexRepository.Instance.ConnectionType == "AS400")
                            {
                                // The AS400 name is looked up through a separate instance's
                                // GetDatabaseAS400, which queries VelvimexDbSource for this source
                                // ID.
                                VelvimexSource srcabc = new VelvimexSource();
                                this._databaseName = srcabc.GetDatabaseAS400(this._sourceID);
                            }
                        }
                        catch (Exception ex)
                        {
                            VelvimexLogger.LogError(ex);
                            // Failures are logged and rethrown unchanged, after the finally block
                            // has closed the pooled connection.
                            throw;
                        }
                        finally
                        {
                            if (connection != null)
                            {
                                connection.Close();
                                connection = null;
                            }
                        }
                    }
                }
                // If no connection type matched, the name stays empty and is computed again on the
                // next access.
                return this._databaseName;
            }
            set { this._databaseName = value; }
        }

        #endregion

        #region Read

        public override void Read(int sourceID)
        {
            this.CopyValues(new VelvimexDbSource().Read(sourceID));
        }

        public override void Read(string sourceName)
        {
            this.CopyValues(new VelvimexDbSource().Read(sourceName));
        }

        public override void ReadSrcConnStr(string ConnString, string DatabaseName)
        {
            this.CopyValues(new VelvimexDbSource().ReadSrcConnStr(ConnString, DatabaseName));
        }

        #endregion

        #region Save/Delete

        public override void Save()
        {
            this.VerifyRequiredFields();
            IVelvimexSource source = null;
            if (this._sourceID == 0)
            {
                // A zero ID means the source has not been stored yet, so Create inserts it; the
                // returned record, with its new ID, is copied back below.
                source = new VelvimexDbSource().Create(this);
            }
            else
            {
                source = new VelvimexDbSource().Update(this);
            }

            this.CopyValues(source);
        }

        public override void Delete()
        {
            new VelvimexDbSource().Delete(this._sourceID);
            // Clearing resets the ID to zero, so a later Save on this object would insert a new
            // source.
            this.ClearPropertyValues();
        }

        #endregion

        #region CollectionGetter Functions

        public override System.Collections.Generic.List<IVelvimexSource> GetAllSources()
        {
            return new VelvimexDbSource().GetAllSources();
        }

        public override System.Collections.Generic.List<TelraVia.Source.Business.Interfaces.IVelvimexSourceSchema> ReadSchemas()
        {
            // Each call fetches the structure again from VelvimexAnalysis and replaces the stored
            // schema list.
            this._schemas = VelvimexAnalysis.GetSourceStructure(this._sourceID);
            return this._schemas;
        }

        public override string GetDatabaseAS400(int SourceID)
        {
            string ReturnString =new VelvimexDbSource().GetDatabaseAS400(SourceID);
            return ReturnString;
        }

        public override string GetAS400DefaultCollection(int SourceID)
        {
            string ReturnString = new VelvimexDbSource().GetAS400DefaultCollection(SourceID);
            return ReturnString;
        }

        public override string GetSrcTableName(int SourceID)
        {
            string ReturnString = new VelvimexDbSource().GetSrcTableName(SourceID);
            return ReturnString;
        }

        public override TelraVia.Source.Business.Interfaces.IVelvimexSourceSchema ReadTables(int SourceID, string schemaName)
        {
            return new VelvimexDbSource().ReadTables(SourceID, schemaName);
        }
        public override TelraVia.Source.Business.Interfaces.IVelvimexSourceSchema ReadColumns(int SourceID, string schemaName, string tableName)
        {
            return new VelvimexDbSource().ReadColumns(SourceID, schemaName, tableName);
        }

        #endregion

        #region CopyValues() and ClearPropertyValues() and VerifyRequireFields()

        private void CopyValues(IVelvimexSource source)
        {
            // A null record is ignored, leaving every field as it was.
            if (source != null)
            {
                this._connectionString = source.ConnectionString;
                this._name = source.Name;
                this._sourceID = source.SourceID;
                // A non-empty name copied here also keeps this object's DatabaseName getter from
                // querying the connection.
                this._databaseName = source.DatabaseName;
                this._as400DefaultCollection = source.AS400DefaultCollection;
                this._tableName = source.TableName;
                this._sourceDelimater = source.SourceDelimater;
            }
        }
        private void VerifyRequiredFields()
        {
            // Both checks run before any data-layer call, so Save throws
            // VelvimexMissingRequiredValueException when the connection string or the name is
            // empty.
            if (this._connectionString.Equals(string.Empty))
            {
                throw new VelvimexMissingRequiredValueException("VelvimexSource::Missing Connection String value");
            }
            if (this._name.Equals(string.Empty))
            {
                throw new VelvimexMissingRequiredValueException("VelvimexColumn::Missing Name value");
            }
        }
        private void ClearPropertyValues()
        {
            // Every field is reset, including the database name, so DatabaseName is computed again
            // only after an ID is assigned.
            this._sourceID = 0;
            this._name = string.Empty;
            this._connectionString = string.Empty;
            this._databaseName = string.Empty;
            this._tableName = string.Empty;
            this._sourceDelimater = string.Empty;
            this._as400DefaultCollection = string.Empty;
        }
        #endregion
    }
}
