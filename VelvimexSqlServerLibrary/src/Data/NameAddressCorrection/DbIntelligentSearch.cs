/*
 * Runs the velvimexGAllCorAddErrCod stored procedure on a pooled repository connection and turns
 * each row into an IntelligentSearch keyed by its ID. Errors are logged and rethrown. The reader
 * and the connection are released in every case.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using TelraVia.Data.NameAddressCorrection.Interfaces;
using TelraVia.Business.NameAddressCorrection.Interfaces;
using TelraVia.Business.NameAddressCorrection;
using TelraVia.Utility;


namespace TelraVia.Data.NameAddressCorrection
{
    public class DbIntelligentSearch : IVelvimexDbCorrectAddressErrorCode
    {
        public override Dictionary<string, IVelvimexCorrectAddressErrorCode> GetAllCorrectAddressErrorCodes()
        {
            #region SQL
            IVelvimexCorrectAddressErrorCode result = null;
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand command = connection.CreateCommand();
            command.CommandText  = "velvimexGAllCorAddErrCod";
            command.CommandType = CommandType.StoredProcedure;
            // A timeout of 0 lets the procedure run with no time limit.
            command.CommandTimeout = 0;

            IDataReader reader = null;
            Dictionary<string, IVelvimexCorrectAddressErrorCode> dic = new Dictionary<string, IVelvimexCorrectAddressErrorCode>();
            #endregion SQL

            try
            {
                reader = command.ExecuteReader();
                while(reader.Read())
                {
                    result = new IntelligentSearch();

                    #region load parameter
                    // A NULL column leaves the property at its default instead of making GetString
                    // throw.
                    if(!reader.IsDBNull(reader.GetOrdinal("ID")))
                        result.ID = reader.GetString(reader.GetOrdinal("ID"));

                    if (!reader.IsDBNull(reader.GetOrdinal("Description")))
                        result.Description = reader.GetString(reader.GetOrdinal("Description"));

                    #endregion load parameter
                    // A repeated ID makes Add throw, and that exception is logged and rethrown, so
                    // the whole load fails.
                    dic.Add(result.ID, result);
                }
    
            }
            catch (Exception ex)
            {
                VelvimexLogger.LogError(ex);
                // The bare throw keeps the original stack trace after logging.
                throw;
            }
            finally
            {
                if (reader != null)
                {
                    if (!reader.IsClosed)
                        reader.Close();
                    reader = null;
                }
                // Runs after the reader is closed, so the connection is handed back even when
                // reading failed.
                VelvimexConnectionPool.DestroyConnection(connection);
            }
            return dic;
        }


    }
}
