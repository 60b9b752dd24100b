/*
 * Data access for stored cyclone operations. Each record holds a map column action ID, a column
 * ID, a run time, an overwrite flag and the operation object kept as a serialized string. Every
 * method takes a repository connection from VelvimexConnectionPool, runs one stored procedure with
 * typed input parameters and a command timeout of 0, which ADO.NET treats as no time limit, and
 * destroys the connection in a finally block. Failures are reported through OnError with the full
 * exception text and then rethrown. Create and Update serialize the operation with
 * VelvimexSerializer, and Read and GetAllByMCAID deserialize it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using TelraVia.Data;
using TelraVia.Base;
using TelraVia.Business;
using TelraVia.Business.Common;

namespace TelraVia.Cyclone
{
  public class VelvimexDbCycloneOperationPersistence : IVelvimexDbCycloneOperationPersistence
  {
    /// <summary>
    /// Inserts the record and writes the ID returned by the procedure into the same object, which
    /// is then returned.
    /// </summary>
    public override IVelvimexCycloneOperationPersistence Create(IVelvimexCycloneOperationPersistence cycloneOperationPersistence)
    {
      IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;

      IDbCommand command = connection.CreateCommand();
      command.CommandType = CommandType.StoredProcedure;
      command.CommandText = "velvimexICycOpr";
      command.CommandTimeout = 0;

      IDbDataParameter parameter = null;

      parameter = command.CreateParameter();
      parameter.ParameterName = "@MAPCOLUMNACTIONID";
      parameter.DbType = DbType.Int32;
      parameter.Direction = ParameterDirection.Input;
      parameter.Value = cycloneOperationPersistence.MapColumnActionID;
      command.Parameters.Add(parameter);

      parameter = command.CreateParameter();
      parameter.ParameterName = "@SERIALIZEDCYCLONEOPERATION";
      parameter.DbType = DbType.String;
      parameter.Direction = ParameterDirection.Input;
      // The operation object is stored as its serialized string form; Read and GetAllByMCAID turn
      // it back into an object with VelvimexSerializer.Deserialize.
      parameter.Value = VelvimexSerializer.Serialize(cycloneOperationPersistence.CycloneOperation);
      command.Parameters.Add(parameter);

      parameter = command.CreateParameter();
      parameter.ParameterName = "@OVERWRITEORIGINALVALUE";
      parameter.DbType = DbType.Boolean;
      parameter.Direction = ParameterDirection.Input;
      parameter.Value = cycloneOperationPersistence.OverwriteOriginalValue;
      command.Parameters.Add(parameter);

      parameter = command.CreateParameter();
      parameter.ParameterName = "@TIMERUN";
      parameter.DbType = DbType.DateTime;
      parameter.Direction = ParameterDirection.Input;
      parameter.Value = cycloneOperationPersistence.TimeRun;
      command.Parameters.Add(parameter);
      
      parameter = command.CreateParameter();
      parameter.ParameterName = "@COLUMNID";
      parameter.DbType = DbType.Int32;
      parameter.Direction = ParameterDirection.Input;
      parameter.Value = cycloneOperationPersistence.ColumnID;
      command.Parameters.Add(parameter);

      try
      {
        // ExecuteScalar yields the first column of the first row of the procedure's result, which
        // is taken as the new record's ID.
        object cycloneOperationID = command.ExecuteScalar();

        // The unboxing cast needs that value to be a boxed int. A null, DBNull or wider integer
        // result throws, the exception is reported and rethrown below, and the ID is left unset.
        cycloneOperationPersistence.CycloneOperationID = (int) cycloneOperationID;

      }
      catch (Exception ex)
      {
        // ex.ToString() passes type, message and stack trace to OnError; the bare throw rethrows
        // the same exception with its original stack trace.
        OnError(new VelvimexErrorEventArgs(ex.ToString()));
        throw;
      }
      finally
      {
        // This runs on success and on failure, so the connection is released in both cases.
        VelvimexConnectionPool.DestroyConnection(connection);
      }

      return cycloneOperationPersistence;
    }

    /// <summary>
    /// Removes one record by ID. The affected-row count from ExecuteNonQuery is ignored, so an ID
    /// with no matching row is not reported.
    /// </summary>
    public override void Delete(int cycloneOperationID)
    {
      IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;

      IDbCommand command = connection.CreateCommand();
      command.CommandType = CommandType.StoredProcedure;
      command.CommandText = "velvimexDCycOpr";
      command.CommandTimeout = 0;

      IDbDataParameter parameter = null;

      parameter = command.CreateParameter();
      parameter.ParameterName = "@CYCLONEOPERATIONID";
      parameter.DbType = DbType.Int32;
      parameter.Direction = ParameterDirection.Input;
      parameter.Value = cycloneOperationID;
      command.Parameters.Add(parameter);

      try
      {
        command.ExecuteNonQuery();
      }
      catch (Exception ex)
      {
        OnError(new VelvimexErrorEventArgs(ex.ToString()));
        throw;
      }
      finally
      {
        VelvimexConnectionPool.DestroyConnection(connection);
      }
    }

    /// <summary>
    /// Removes every record belonging to one map column action in a single procedure call.
    /// </summary>
    public override void DeleteAllByMCAID(int mapColumnActionID)
    {
      IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;

      IDbCommand command = connection.CreateCommand();
      command.CommandType = CommandType.StoredProcedure;
      command.CommandText = "velvimexDAllCycOprByMcaID";
      command.CommandTimeout = 0;

      IDbDataParameter parameter = null;

      parameter = command.CreateParameter();
      parameter.ParameterName = "@MAPCOLUMNACTIONID";
      parameter.DbType = DbType.Int32;
      parameter.Direction = ParameterDirection.Input;
      parameter.Value = mapColumnActionID;
      command.Parameters.Add(parameter);

      try
      {
        command.ExecuteNonQuery();
      }
      catch (Exception ex)
      {
        OnError(new VelvimexErrorEventArgs(ex.ToString()));
        throw;
      }
      finally
      {
        VelvimexConnectionPool.DestroyConnection(connection);
      }
    }

    /// <summary>
    /// Returns one object per row matching both the map column action ID and the column action ID;
    /// an empty list means no rows matched.
    /// </summary>
    public override List<IVelvimexCycloneOperationPersistence> GetAllByMCAID(int mapColumnActionID, int ColumnActionID)
    {
      List<IVelvimexCycloneOperationPersistence> cycloneOperations = new List<IVelvimexCycloneOperationPersistence>();

      IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;

      IDbCommand command = connection.CreateCommand();
      command.CommandType = CommandType.StoredProcedure;
      command.CommandText = "velvimexGAllCycOprByMcaIDColID";
      command.CommandTimeout = 0;

      IDbDataParameter parameter = command.CreateParameter();
      parameter.ParameterName = "@MAPCOLUMNACTIONID";
      parameter.DbType = DbType.Int32;
      parameter.Direction = ParameterDirection.Input;
      parameter.Value = mapColumnActionID;
      command.Parameters.Add(parameter);


      parameter = command.CreateParameter();
      parameter.ParameterName = "@COLUMNACTIONID";
      parameter.DbType = DbType.Int32;
      parameter.Direction = ParameterDirection.Input;
      parameter.Value = ColumnActionID;
      command.Parameters.Add(parameter);

      IDataReader oDataReader = null;
      IVelvimexCycloneOperationPersistence cycloneOperation = null;

      try
      {
        oDataReader = command.ExecuteReader();

        while (oDataReader.Read())
        {
          // A new object is created for each row, so list entries share no state.
          cycloneOperation = new VelvimexCycloneOperationPersistence();

          // Each column is checked for DBNull first; a NULL leaves that property at whatever the
          // new object starts with instead of throwing in GetInt32.
          if (!oDataReader.IsDBNull(oDataReader.GetOrdinal("CYCLONEOPERATIONID")))
          {
            cycloneOperation.CycloneOperationID = oDataReader.GetInt32(oDataReader.GetOrdinal("CYCLONEOPERATIONID"));
          }

          if (!oDataReader.IsDBNull(oDataReader.GetOrdinal("MAPCOLUMNACTIONID")))
          {
            cycloneOperation.MapColumnActionID = oDataReader.GetInt32(oDataReader.GetOrdinal("MAPCOLUMNACTIONID"));
          }

          if (!oDataReader.IsDBNull(oDataReader.GetOrdinal("SERIALIZEDCYCLONEOPERATION")))
          {
            string serializedCycloneOp = oDataReader.GetString(oDataReader.GetOrdinal("SERIALIZEDCYCLONEOPERATION"));
            // An empty string is treated like NULL and leaves CycloneOperation unset rather than
            // being passed to the deserializer.
            if (serializedCycloneOp.Length > 0)
            {
              // The deserialized object is cast to VelvimexCycloneOperation, so a stored string of
              // another type throws and goes through OnError.
              cycloneOperation.CycloneOperation = (VelvimexCycloneOperation)VelvimexSerializer.Deserialize(serializedCycloneOp);              
            }
          }

          if (!oDataReader.IsDBNull(oDataReader.GetOrdinal("OVERWRITEORIGINALVALUE")))
          {
            cycloneOperation.OverwriteOriginalValue = oDataReader.GetBoolean(oDataReader.GetOrdinal("OVERWRITEORIGINALVALUE"));
          }

          if (!oDataReader.IsDBNull(oDataReader.GetOrdinal("TIMERUN")))
          {
            cycloneOperation.TimeRun = oDataReader.GetDateTime(oDataReader.GetOrdinal("TIMERUN"));
          }

          if (!oDataReader.IsDBNull(oDataReader.GetOrdinal("COLUMNID")))
          {
            cycloneOperation.ColumnID = oDataReader.GetInt32(oDataReader.GetOrdinal("COLUMNID"));
          }

          cycloneOperations.Add(cycloneOperation);

        }
      }
      catch (Exception ex)
      {
        OnError(new VelvimexErrorEventArgs(ex.ToString()));
        throw;
      }
      finally
      {
        // The reader is closed before the connection is destroyed. The null check covers a failure
        // in ExecuteReader itself, when no reader exists yet.
        if (oDataReader != null)
        {
          if (!oDataReader.IsClosed)
          {
            oDataReader.Close();
          }
          oDataReader = null;
        }

        VelvimexConnectionPool.DestroyConnection(connection);
      }

      return cycloneOperations;
    }

    /// <summary>
    /// Reads a single record by ID and fills the same fields as GetAllByMCAID.
    /// </summary>
    public override IVelvimexCycloneOperationPersistence Read(int cycloneOperationID)
    {
      IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;

      IDbCommand command = connection.CreateCommand();
      command.CommandType = CommandType.StoredProcedure;
      command.CommandText = "velvimexGCycOpr";
      command.CommandTimeout = 0;

      IDbDataParameter parameter = command.CreateParameter();
      parameter.ParameterName = "@CYCLONEOPERATIONID";
      parameter.DbType = DbType.Int32;
      parameter.Direction = ParameterDirection.Input;
      parameter.Value = cycloneOperationID;
      command.Parameters.Add(parameter);

      IDataReader oDataReader = null;
      IVelvimexCycloneOperationPersistence cycloneOperation = null;

      try
      {
        oDataReader = command.ExecuteReader();

        // If, not while: only the first row is used and any further rows are ignored.
        if (oDataReader.Read())
        {
          cycloneOperation = new VelvimexCycloneOperationPersistence();

          if (!oDataReader.IsDBNull(oDataReader.GetOrdinal("CYCLONEOPERATIONID")))
          {
            cycloneOperation.CycloneOperationID = oDataReader.GetInt32(oDataReader.GetOrdinal("CYCLONEOPERATIONID"));
          }

          if (!oDataReader.IsDBNull(oDataReader.GetOrdinal("MAPCOLUMNACTIONID")))
          {
            cycloneOperation.MapColumnActionID = oDataReader.GetInt32(oDataReader.GetOrdinal("MAPCOLUMNACTIONID"));
          }

          if (!oDataReader.IsDBNull(oDataReader.GetOrdinal("SERIALIZEDCYCLONEOPERATION")))
          {
            string serializedCycloneOp = oDataReader.GetString(oDataReader.GetOrdinal("SERIALIZEDCYCLONEOPERATION"));
            if (serializedCycloneOp.Length > 0)
            {
              cycloneOperation.CycloneOperation = (VelvimexCycloneOperation)VelvimexSerializer.Deserialize(serializedCycloneOp);
            }
          }

          if (!oDataReader.IsDBNull(oDataReader.GetOrdinal("OVERWRITEORIGINALVALUE")))
          {
            cycloneOperation.OverwriteOriginalValue = oDataReader.GetBoolean(oDataReader.GetOrdinal("OVERWRITEORIGINALVALUE"));
          }

          if (!oDataReader.IsDBNull(oDataReader.GetOrdinal("TIMERUN")))
          {
            cycloneOperation.TimeRun = oDataReader.GetDateTime(oDataReader.GetOrdinal("TIMERUN"));
          }

          if (!oDataReader.IsDBNull(oDataReader.GetOrdinal("COLUMNID")))
          {
            cycloneOperation.ColumnID = oDataReader.GetInt32(oDataReader.GetOrdinal("COLUMNID"));
          }

        }
      }
      catch (Exception ex)
      {
        OnError(new VelvimexErrorEventArgs(ex.ToString()));
        throw;
      }
      finally
      {
        if (oDataReader != null)
        {
          if (!oDataReader.IsClosed)
          {
            oDataReader.Close();
          }
          oDataReader = null;
        }

        VelvimexConnectionPool.DestroyConnection(connection);
      }

      // Stays null when the procedure returned no row, so callers must check the result before
      // use.
      return cycloneOperation;
    }

    /// <summary>
    /// Overwrites the stored fields of the record whose ID is given, with the operation serialized
    /// again, and returns the same object without reading anything back.
    /// </summary>
    public override IVelvimexCycloneOperationPersistence Update(IVelvimexCycloneOperationPersistence cycloneOperationPersistence)
    {
      IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;

      IDbCommand command = connection.CreateCommand();
      command.CommandType = CommandType.StoredProcedure;
      command.CommandText = "velvimexUCycOpr";
      command.CommandTimeout = 0;

      IDbDataParameter parameter = null;

      parameter = command.CreateParameter();
      parameter.ParameterName = "@CYCLONEOPERATIONID";
      parameter.DbType = DbType.Int32;
      parameter.Direction = ParameterDirection.Input;
      parameter.Value = cycloneOperationPersistence.CycloneOperationID;
      command.Parameters.Add(parameter);

      parameter = command.CreateParameter();
      parameter.ParameterName = "@MAPCOLUMNACTIONID";
      parameter.DbType = DbType.Int32;
      parameter.Direction = ParameterDirection.Input;
      parameter.Value = cycloneOperationPersistence.MapColumnActionID;
      command.Parameters.Add(parameter);

      parameter = command.CreateParameter();
      parameter.ParameterName = "@SERIALIZEDCYCLONEOPERATION";
      parameter.DbType = DbType.String;
      parameter.Direction = ParameterDirection.Input;
      parameter.Value = VelvimexSerializer.Serialize(cycloneOperationPersistence.CycloneOperation);
      command.Parameters.Add(parameter);

      parameter = command.CreateParameter();
      parameter.ParameterName = "@OVERWRITEORIGINALVALUE";
      parameter.DbType = DbType.Boolean;
      parameter.Direction = ParameterDirection.Input;
      parameter.Value = cycloneOperationPersistence.OverwriteOriginalValue;
      command.Parameters.Add(parameter);

      parameter = command.CreateParameter();
      parameter.ParameterName = "@TIMERUN";
      parameter.DbType = DbType.DateTime;
      parameter.Direction = ParameterDirection.Input;
      parameter.Value = cycloneOperationPersistence.TimeRun;
      command.Parameters.Add(parameter);

      parameter = command.CreateParameter();
      parameter.ParameterName = "@ColumnID";
      parameter.DbType = DbType.Int32;
      parameter.Direction = ParameterDirection.Input;
      parameter.Value = cycloneOperationPersistence.ColumnID;
      command.Parameters.Add(parameter);

      try
      {
        // The affected-row count is ignored, so an ID with no stored row produces no error here.
        command.ExecuteNonQuery();

      }
      catch (Exception ex)
      {
        OnError(new VelvimexErrorEventArgs(ex.ToString()));
        throw;
      }
      finally
      {
        VelvimexConnectionPool.DestroyConnection(connection);
      }

      return cycloneOperationPersistence;
    }
  }
}
