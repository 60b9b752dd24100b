/*
 * Stores and queries standardization preview results through stored procedures on the repository
 * connection. It inserts results in two shapes, updates and deletes them, counts results per
 * preview, runs the unmatched-results procedure for a map column action, and checks a column
 * against a map. Each method follows the same steps: take a connection from
 * VelvimexConnectionPool, build a stored-procedure command with typed input parameters, and
 * execute it. Any failure is logged and rethrown, and the connection goes to DestroyConnection in
 * a finally block. No state is kept between calls, so every call uses its own connection and
 * command.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using TelraVia.Data.Interfaces.Analysis;
using TelraVia.Utility;
using TelraVia.Business.Interfaces.Analysis;
namespace TelraVia.Data
{
    /// <summary>
    /// Class VelvimexDbStandardizePreviewResult represents data access class for a Preview Result.
    /// </summary>
    public class VelvimexDbStandardizePreviewResult : TelraVia.Data.Interfaces.Analysis.IVelvimexDbStandardizePreviewResult
    {
        #region IVelvimexDbSaveStandardizePreviewResult Members
        /// <summary>
        /// Create new Preview Result
        /// </summary>
        /// <param name="result">The standardize Preview result<see cref="IVelvimexStandardizePreviewResult"/></param>
        /// <returns>
        /// The standardize preview result<see cref="IVelvimexStandardizePreviewResult"/>
        /// </returns>
        public override IVelvimexStandardizePreviewResult Create(IVelvimexStandardizePreviewResult result)
        {
            // The connection is taken per call and released only by the finally block below, so
            // any early return added later must stay inside the try for the connection to reach
            // DestroyConnection.
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand myCommand = connection.CreateCommand();

            myCommand.CommandText = "velvimexIStndRizPrviewRslt";
            myCommand.CommandType = CommandType.StoredProcedure;
            // A timeout of zero removes the time limit, so a slow procedure blocks the caller
            // instead of failing with a timeout.
            myCommand.CommandTimeout = 0;

            // One variable is reused for every parameter. Each CreateParameter call makes a new
            // object, so reassigning the variable after Add leaves the earlier parameter in the
            // collection unchanged.
            IDbDataParameter idPAram = null;

            idPAram = myCommand.CreateParameter();
            idPAram.DbType = DbType.Int32;
            idPAram.ParameterName = "@PreviewID";
            // PreviewID and PreviewValue are the only inputs. The new row's key is expected back
            // as the scalar result rather than through an output parameter.
            idPAram.Value = result.PreviewID;
            idPAram.Direction = ParameterDirection.Input;
            myCommand.Parameters.Add(idPAram);

            idPAram = myCommand.CreateParameter();
            idPAram.DbType = DbType.String;
            idPAram.ParameterName = "@PreviewValue";
            idPAram.Value = result.PreviewValue;
            idPAram.Direction = ParameterDirection.Input;
            myCommand.Parameters.Add(idPAram);

            try
            {
                // The unboxing cast needs the scalar to be a boxed Int32. A null scalar (no row)
                // or any other numeric type throws, which sends control to the catch and leaves
                // PreviewResultID as it was.
                int resultId = (int)myCommand.ExecuteScalar();
                // The caller's object is changed in place and the same instance is returned, so
                // the new key is visible through either reference.
                result.PreviewResultID = resultId;
            }
            catch (Exception e)
            {
                VelvimexLogger.LogError(e);
                // The bare throw keeps the original stack trace after logging, and the finally
                // block still runs before the exception leaves the method.
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(connection);
            }

            return result;
        }


        /// <summary>
        /// Create new Preview Result
        /// </summary>
        /// <param name="result">The standardize Preview result<see cref="IVelvimexStandardizePreviewResult"/></param>
        /// <returns>
        /// The standardize preview result<see cref="IVelvimexStandardizePreviewResult"/>
        /// </returns>
        public override IVelvimexStandardizePreviewResult CreatePreviewResult(IVelvimexStandardizePreviewResult result)
        {
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand myCommand = connection.CreateCommand();

            // This procedure takes column, preview, replacement-type and map IDs instead of
            // PreviewValue, so it inserts a result built from those identifiers.
            myCommand.CommandText = "velvimexIStndRizPrviewRsltNew";
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.CommandTimeout = 0;

            IDbDataParameter idPAram = null;

            idPAram = myCommand.CreateParameter();
            idPAram.DbType = DbType.Int32;
            idPAram.ParameterName = "@ColumnID";
            idPAram.Value = result.ColumnID;
            idPAram.Direction = ParameterDirection.Input;
            myCommand.Parameters.Add(idPAram);

            idPAram = myCommand.CreateParameter();
            idPAram.DbType = DbType.Int32;
            idPAram.ParameterName = "@PreviewID";
            idPAram.Value = result.PreviewID;
            idPAram.Direction = ParameterDirection.Input;
            myCommand.Parameters.Add(idPAram);

            idPAram = myCommand.CreateParameter();
            idPAram.DbType = DbType.Int32;
            idPAram.ParameterName = "@ReplacementTypeID";
            idPAram.Value = result.ReplacementTypeID;
            idPAram.Direction = ParameterDirection.Input;
            myCommand.Parameters.Add(idPAram);

            idPAram = myCommand.CreateParameter();
            idPAram.DbType = DbType.Int32;
            idPAram.ParameterName = "@MapID";
            idPAram.Value = result.MapID;
            idPAram.Direction = ParameterDirection.Input;
            myCommand.Parameters.Add(idPAram);

            try
            {
                // Same contract as Create: the scalar must be a boxed Int32, and it is written
                // into PreviewResultID on the passed object.
                int resultId = (int)myCommand.ExecuteScalar();
                result.PreviewResultID = resultId;
            }
            catch (Exception e)
            {
                VelvimexLogger.LogError(e);
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(connection);
            }

            return result;
        }
        /// <summary>
        /// The delete<see cref="IVelvimexStandardizePreviewResult"/>
        /// </summary>
        /// <param name="previewResultID">The previewResultID<see cref="int"/></param>
        public override void Delete(int previewResultID)
        {
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand myCommand = connection.CreateCommand();
            myCommand.CommandType = CommandType.StoredProcedure;

            myCommand.CommandText = "velvimexDStndRizPrviewRslt";
            myCommand.CommandTimeout = 0;
            
            IDbDataParameter idmIAParam = myCommand.CreateParameter();
            // The ID is bound by name, so this exact name, @PreviewResultSID, must match the
            // procedure's declared parameter or execution fails.
            idmIAParam.ParameterName = "@PreviewResultSID";
            idmIAParam.Direction = ParameterDirection.Input;
            idmIAParam.Value = previewResultID;
            idmIAParam.DbType = DbType.Int32;
            myCommand.Parameters.Add(idmIAParam);

            try
            {
                // The affected-row count is discarded, so an ID that matches no row completes
                // without error.
                myCommand.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                VelvimexLogger.LogError(e);
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(connection);
            }
        }


        /// <summary>
        /// Update a preview result
        /// </summary>
        /// <param name="result">The Standaridiztion Preview result<see cref="IVelvimexStandardizePreviewResult"/></param>
        /// <returns>
        /// The Standaridiztion Preview result<see cref="IVelvimexStandardizePreviewResult"/>
        /// </returns>
        public override IVelvimexStandardizePreviewResult Update(IVelvimexStandardizePreviewResult result)
        {
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand myCommand = connection.CreateCommand();

            myCommand.CommandText = "velvimexUStndRizPrviewRslt";
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.CommandTimeout = 0;

            IDbDataParameter idPAram = null;

            idPAram = myCommand.CreateParameter();
            idPAram.DbType = DbType.Int32;
            // The row is found by PreviewResultID, so the object must already hold a key, for
            // example one set by Create or CreatePreviewResult. The parameter name
            // @PreviewResultsID must match the procedure exactly.
            idPAram.ParameterName = "@PreviewResultsID";
            idPAram.Value = result.PreviewResultID;
            idPAram.Direction = ParameterDirection.Input;
            myCommand.Parameters.Add(idPAram);

            idPAram = myCommand.CreateParameter();
            idPAram.DbType = DbType.Int32;
            idPAram.ParameterName = "@PreviewID";
            idPAram.Value = result.PreviewID;
            idPAram.Direction = ParameterDirection.Input;
            myCommand.Parameters.Add(idPAram);

            idPAram = myCommand.CreateParameter();
            idPAram.DbType = DbType.String;
            idPAram.ParameterName = "@PreviewValue";
            idPAram.Value = result.PreviewValue;
            idPAram.Direction = ParameterDirection.Input;
            myCommand.Parameters.Add(idPAram);

            try
            {
                // Nothing is read back, so the object returned is the input exactly as passed in.
                // Values that the procedure changes on the row are not reflected in it.
                myCommand.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                VelvimexLogger.LogError(e);
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(connection);
            }

            return result;
        }
        /// <summary>
        /// The GetPreviewResultsCount<see cref="long"/>
        /// </summary>
        /// <param name="previewID">The previewID<see cref="int"/></param>
        /// <returns>The <see cref="long"/></returns>
        public override long GetPreviewResultsCount(int previewID)
        {
            // This starting value is only a placeholder: every failure path rethrows, so 0 reaches
            // the caller only when the conversion below produces it.
            long result = 0;

            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand myCommand = connection.CreateCommand();

            myCommand.CommandText = "velvimexGPrviewRsltCn";
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.CommandTimeout = 0;

            IDbDataParameter idPAram = null;

            idPAram = myCommand.CreateParameter();
            idPAram.DbType = DbType.Int32;
            idPAram.ParameterName = "@PreviewID";
            idPAram.Value = previewID;
            idPAram.Direction = ParameterDirection.Input;
            myCommand.Parameters.Add(idPAram);


            try
            {
                // Convert.ToInt32 turns a null scalar into 0, so a procedure that returns no row
                // gives a count of 0. It throws for DBNull and for values beyond the Int32 range,
                // so the long result never exceeds Int32.MaxValue. For example, a scalar of
                // 3000000000 raises OverflowException, which is logged and rethrown.
                result = Convert.ToInt32(myCommand.ExecuteScalar());
            }
            catch (Exception e)
            {
                VelvimexLogger.LogError(e);
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(connection);
            }

            return result;
        }

        /// <summary>
        /// Create entries for the unmatched data
        /// </summary>
        /// <param name="mapColumnActionID">The mapColumnActionID<see cref="int"/></param>
        public override void InsertUnmatchedResults(int mapColumnActionID)
        {
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand myCommand = connection.CreateCommand();

            myCommand.CommandType = CommandType.StoredProcedure;

            // This procedure receives only the map column action ID and returns nothing the method
            // reads. Whatever it inserts is decided entirely on the database side.
            myCommand.CommandText = "velvimexMgrteStndRizPrviewRslt";
            myCommand.CommandTimeout = 0;

            IDbDataParameter idmIAParam = myCommand.CreateParameter();
            idmIAParam.ParameterName = "@MAPCOLUMNACTIONID";
            idmIAParam.Direction = ParameterDirection.Input;
            idmIAParam.Value = mapColumnActionID;
            idmIAParam.DbType = DbType.Int32;
            myCommand.Parameters.Add(idmIAParam);

            try
            {
                // The affected-row count is ignored, so a call that inserts nothing is treated the
                // same as one that inserts many rows.
                myCommand.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                VelvimexLogger.LogError(e);
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(connection);
            }
        }

        #region Standardize designer methods

        /// <summary>
        /// Check that the column has domain data for the given map
        /// </summary>
        /// <param name="ColumnID">The ColumnID<see cref="int"/></param>
        /// <param name="MapID">The MapID<see cref="int"/></param>
        /// <returns>The <see cref="int"/></returns>
        public override int IsDataExistInDmnRslt(int ColumnID, int MapID)
        {
            // Like the count method, this 0 is never returned after a failure, because exceptions
            // are rethrown before the return is reached.
            int result = 0;

            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand myCommand = connection.CreateCommand();

            myCommand.CommandText = "velvimexGStdColumnIDInDomain";
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.CommandTimeout = 0;

            IDbDataParameter idPAram = null;

            // Column and map IDs are both sent as Int32 inputs, in that order, matching the two
            // parameters the procedure declares.
            idPAram = myCommand.CreateParameter();
            idPAram.DbType = DbType.Int32;
            idPAram.ParameterName = "@ColumnID";
            idPAram.Value = ColumnID;
            idPAram.Direction = ParameterDirection.Input;
            myCommand.Parameters.Add(idPAram);

            idPAram = myCommand.CreateParameter();
            idPAram.DbType = DbType.Int32;
            idPAram.ParameterName = "@MapID";
            idPAram.Value = MapID;
            idPAram.Direction = ParameterDirection.Input;
            myCommand.Parameters.Add(idPAram);


            try
            {
                // The scalar is returned without any mapping, so its meaning (for example, whether
                // a nonzero value signals data) is set by the procedure. A null or non-Int32
                // scalar throws on the cast.
                result = (int)myCommand.ExecuteScalar();
            }
            catch (Exception e)
            {
                VelvimexLogger.LogError(e);
                throw;
            }
            finally
            {
                // Releasing the connection here covers both paths: after a successful read and
                // after the catch has logged and rethrown.
                VelvimexConnectionPool.DestroyConnection(connection);
            }

            return result;
        }
        #endregion


        #endregion
    }
}
