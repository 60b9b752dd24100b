/*
 * Maps session-schema records between the repository database and IVelvimexSessionSchema objects
 * through stored procedures. Each call uses the same pattern of one repository connection, a
 * no-timeout stored-procedure command, log-and-rethrow on failure, and DestroyConnection in
 * finally. Reads build the schema from three columns and then, once the reader is closed and the
 * connection released, fill its Tables and Views through separate loads. Create and Update take
 * the @Name value either from the schema's own Name or, when the parent source's connection string
 * has a DEFAULT COLLECTION entry, from that entry. Create stores the returned identity in the
 * given object.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Data.SqlClient;
using TelraVia.Business;
using TelraVia.Business.Interfaces;
using TelraVia.Utility;

namespace TelraVia.Data
{
    /// <summary>
    /// A strongly typed SqlSessionSchema.
    /// </summary>
    public class VelvimexDbSessionSchema : Interfaces.IVelvimexDbSessionSchema
    {
        /// <summary>
        /// Internal, so only code in this assembly can construct it.
        /// </summary>
        internal VelvimexDbSessionSchema() { }

        /// <summary>
        /// Returns null when velvimexGSch yields no row, and in that case no child loads are
        /// attempted.
        /// </summary>
        public override IVelvimexSessionSchema Read(int schemaID)
        {
            IVelvimexSessionSchema l_VelvimexSessionSchema = null;

            IDbConnection cnVelviMexRepo = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = cnVelviMexRepo.CreateCommand();

            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "velvimexGSch";
            cmd.CommandTimeout = 0;

            IDbDataParameter param = cmd.CreateParameter();

            param.ParameterName = "@SchemaID";
            param.Direction = ParameterDirection.Input;
            param.DbType = DbType.Int32;
            param.Value = schemaID;
            cmd.Parameters.Add(param);

            IDataReader dr = null;
            try
            {
                dr = cmd.ExecuteReader();

                // Only the first row is used; any further rows are ignored.
                if (dr.Read())
                {
                    l_VelvimexSessionSchema = new VelvimexSessionSchema();

                    if (!dr.IsDBNull(dr.GetOrdinal("SchemaID")))
                        l_VelvimexSessionSchema.SchemaID = dr.GetInt32(dr.GetOrdinal("SchemaID"));

                    if (!dr.IsDBNull(dr.GetOrdinal("SessionSourceID")))
                        l_VelvimexSessionSchema.SessionSourceID = dr.GetInt32(dr.GetOrdinal("SessionSourceID"));

                    if (!dr.IsDBNull(dr.GetOrdinal("Name")))
                        l_VelvimexSessionSchema.Name = dr.GetString(dr.GetOrdinal("Name"));
                }
            }
            catch (Exception Ex)
            {
                VelvimexLogger.LogError(Ex);
                throw;
            }
            finally
            {
                if (dr != null)
                {
                    if (!dr.IsClosed)
                        dr.Close();
                    dr = null;
                }
                VelvimexConnectionPool.DestroyConnection(cnVelviMexRepo);
            }

            // Tables and Views are loaded only after the finally block has closed the reader and
            // released this call's connection, so the child loads never overlap this reader.
            if (l_VelvimexSessionSchema != null)
            {
                l_VelvimexSessionSchema.Tables = new VelvimexSessionTable().GetAllTablesBySchemaID(l_VelvimexSessionSchema);
                // Views are filled through VelvimexSessionView's GetAllTablesBySchemaID, given the
                // same schema object.
                l_VelvimexSessionSchema.Views = new VelvimexSessionView().GetAllTablesBySchemaID(l_VelvimexSessionSchema);
            }

            return l_VelvimexSessionSchema;
        }

        public override IVelvimexSessionSchema Create(IVelvimexSessionSchema schema)
        {
            IDbConnection cnVelviMexRepo = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = cnVelviMexRepo.CreateCommand();
            cmd.CommandText = "velvimexISch";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 0;

            IDbDataParameter param = cmd.CreateParameter();

            param.ParameterName = "@SessionSourceID";
            param.Direction = ParameterDirection.Input;
            param.DbType = DbType.Int32;
            param.Value = schema.SessionSourceID;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();

            param.ParameterName = "@Name";
            param.Direction = ParameterDirection.Input;
            param.DbType = DbType.String;
            // @Name defaults to the trimmed schema Name. It is replaced only when there is a
            // parent whose connection string contains DEFAULT COLLECTION in any letter case.
            if (schema.Parent != null)
            {
                if (schema.Parent.ConnectionString.ToUpper().Contains("DEFAULT COLLECTION"))
                {
                    //komplikasie

                    System.Data.Common.DbConnectionStringBuilder lof_DbConnectionStringBuilder = new System.Data.Common.DbConnectionStringBuilder();
                    char[] delimiters = new char[] { '%' };
                    // The uppercased string is cut at each '%', and only the text before the first
                    // one is parsed. For example, "Server=h;Default Collection=Sales%extra"
                    // becomes "SERVER=H;DEFAULT COLLECTION=SALES", and the value read is "SALES",
                    // uppercased because the whole string was. Split always returns at least one
                    // element, so parts[0] exists even when there is no '%'.
                    string[] parts = schema.Parent.ConnectionString.ToUpper().Split(delimiters);
                    lof_DbConnectionStringBuilder.ConnectionString = parts[0].ToString();
                    object ls_Database = null;

                    // DbConnectionStringBuilder parses the semicolon-separated key=value pairs.
                    // TryGetValue returns false when the key did not survive the cut, for example
                    // when the '%' comes before DEFAULT COLLECTION.
                    if (lof_DbConnectionStringBuilder.TryGetValue("DEFAULT COLLECTION", out ls_Database))
                    {
                        // ls_Database string.
                        param.Value = ls_Database.ToString();
                    }
                }
                else
                    param.Value = schema.Name.Trim();
            }
            else
                param.Value = schema.Name.Trim();

            cmd.Parameters.Add(param);

            try
            {
                // New identity returned
                int newIdentity = (int)cmd.ExecuteScalar();
                // The cast expects the procedure's scalar result to be a boxed int. The identity
                // is written into the schema passed in, which is then returned.
                schema.SchemaID = newIdentity;
            }
            catch (Exception Ex)
            {
                VelvimexLogger.LogError(Ex);
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(cnVelviMexRepo);
            }
            return schema;
        }

        /// <summary>
        /// Updates by SchemaID through velvimexUSch, sending SessionSourceID and a Name chosen by
        /// the same DEFAULT COLLECTION rule as Create. A schema under such a source is therefore
        /// saved with the collection name rather than its own Name.
        /// </summary>
        public override IVelvimexSessionSchema Update(IVelvimexSessionSchema schema)
        {
            IDbConnection cnVelviMexRepo = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = cnVelviMexRepo.CreateCommand();

            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "velvimexUSch";
            cmd.CommandTimeout = 0;

            IDbDataParameter param = cmd.CreateParameter();

            param.ParameterName = "@SchemaID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = schema.SchemaID;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();

            param.ParameterName = "@SessionSourceID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = schema.SessionSourceID;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();

            param.ParameterName = "@Name";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            if (schema.Parent != null)
            {
                if (schema.Parent.ConnectionString.ToUpper().Contains("DEFAULT COLLECTION"))
                {
                    //komplikasie
                    System.Data.Common.DbConnectionStringBuilder lof_DbConnectionStringBuilder = new System.Data.Common.DbConnectionStringBuilder();
                    char[] delimiters = new char[] { '%' };
                    string[] parts = schema.Parent.ConnectionString.ToUpper().Split(delimiters);
                    lof_DbConnectionStringBuilder.ConnectionString = parts[0].ToString();
                    object ls_Database = null;

                    if (lof_DbConnectionStringBuilder.TryGetValue("DEFAULT COLLECTION", out ls_Database))
                    {
                        // ls_Database string.
                        param.Value = ls_Database.ToString();
                    }
                }
                else
                    param.Value = schema.Name.Trim();
            }
            else
                param.Value = schema.Name.Trim();

            cmd.Parameters.Add(param);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception Ex)
            {
                VelvimexLogger.LogError(Ex);
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(cnVelviMexRepo);
            }
            return schema;
        }

        /// <summary>
        /// Deletes by ID through velvimexDSch; the affected-row count is not checked.
        /// </summary>
        public override void Delete(int schemaID)
        {
            IDbConnection cnVelviMexRepo = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = cnVelviMexRepo.CreateCommand();
            cmd.CommandText = "velvimexDSch";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 0;

            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = "@SchemaID";
            param.Direction = ParameterDirection.Input;
            param.DbType = DbType.Int32;
            param.Value = schemaID;
            cmd.Parameters.Add(param);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception Ex)
            {
                VelvimexLogger.LogError(Ex);
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(cnVelviMexRepo);
            }
        }

        /// <summary>
        /// Lists the schemas of a source by source.SessionSourceID, sets each Parent to the given
        /// source, and then loads each schema's tables and views. Returns an empty list, not null,
        /// when there are no rows.
        /// </summary>
        public override List<IVelvimexSessionSchema> GetAllSchemasBySourceID(IVelvimexSessionSource source)
        {
            List<IVelvimexSessionSchema> resultSetCollection = new List<IVelvimexSessionSchema>();

            IDbConnection cnVelviMexRepo = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = cnVelviMexRepo.CreateCommand();
            cmd.CommandText = "velvimexGAllSchBySsionSrcID";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 0;

            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = "@SessionSourceID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = source.SessionSourceID;
            cmd.Parameters.Add(param);

            IDataReader dr = null;

            try
            {
                dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    VelvimexSessionSchema schema = new VelvimexSessionSchema();

                    if (!dr.IsDBNull(dr.GetOrdinal("SchemaID")))
                        schema.SchemaID = dr.GetInt32(dr.GetOrdinal("SchemaID"));

                    if (!dr.IsDBNull(dr.GetOrdinal("SessionSourceID")))
                        schema.SessionSourceID = dr.GetInt32(dr.GetOrdinal("SessionSourceID"));

                    if (!dr.IsDBNull(dr.GetOrdinal("Name")))
                        schema.Name = dr.GetString(dr.GetOrdinal("Name"));

                    // A schema read here carries its source, so a later Create or Update on it
                    // chooses @Name through that parent's connection string.
                    schema.Parent = source;
                    resultSetCollection.Add(schema);
                }
            }
            catch (Exception Ex)
            {
                VelvimexLogger.LogError(Ex);
                throw;
            }
            finally
            {
                if (dr != null)
                {
                    if (!dr.IsClosed)
                        dr.Close();
                    dr = null;
                }
                VelvimexConnectionPool.DestroyConnection(cnVelviMexRepo);
            }



            // Runs as a second pass after the reader is closed and the connection released. Each
            // schema triggers two further loads, so N schemas lead to 2N calls after the list
            // query.
            foreach (IVelvimexSessionSchema sessionResult in resultSetCollection)
            {
                sessionResult.Tables = new VelvimexSessionTable().GetAllTablesBySchemaID(sessionResult);
                sessionResult.Views = new VelvimexSessionView().GetAllTablesBySchemaID(sessionResult);
            }

            return resultSetCollection;
        }
    }
}
