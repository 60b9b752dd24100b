/*
 * Stores and loads session-source rows through stored procedures. Each method takes a connection
 * from VelvimexConnectionPool.RepositoryConnection and hands it to DestroyConnection in a finally
 * block, with failures logged through VelvimexLogger and rethrown. Reads fill
 * VelvimexSessionSource objects from named columns and leave a property at its default where the
 * column is DBNull. Once their own reader and connection are released, reads fill each source's
 * Schemas through VelvimexSessionSchema. Create and Update write only the source row itself, not
 * its schemas.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using TelraVia.Business.Interfaces;
using TelraVia.Business;
using TelraVia.Utility;

namespace TelraVia.Data
{
	/// <summary>
	/// This class is the database interface for VelvimexSessionSource retrieval/storage classes.It would be responsible
	/// to do SQL operations against SQL Server DB.
	/// </summary>
	public class VelvimexDbSessionSource : TelraVia.Data.Interfaces.IVelvimexDbSessionSource
	{
		/// <summary>
		/// The constructor is internal, so only code in this assembly can create the class
		/// directly.
		/// </summary>
		internal VelvimexDbSessionSource()
		{
		}

		/// <summary>
		/// Method to read VelvimexSourceSession from database.This method will read from database based on unique sourceID.
		/// </summary>
		/// <param name="sourceID"></param>
		/// <returns></returns>
		public override IVelvimexSessionSource Read(int sourceID)
		{
			IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;

			IDbCommand dbCmd = dbConn.CreateCommand();
			dbCmd.CommandType = CommandType.StoredProcedure;
			dbCmd.CommandText = "velvimexGSsionSrc";
			// A timeout of zero lets the stored procedure run without a time limit.
			dbCmd.CommandTimeout = 0;        

			IDbDataParameter dbParam = dbCmd.CreateParameter();
			// The argument is bound to @SourceID here, while Delete binds its argument to
			// @SessionSourceID.
			dbParam.ParameterName = "@SourceID";
			dbParam.DbType = DbType.Int32;
			dbParam.Direction = ParameterDirection.Input;
			dbParam.Value = sourceID;
			dbCmd.Parameters.Add(dbParam);

			IVelvimexSessionSource source=null;
			IDataReader dr = null;
			try
			{
				dr = dbCmd.ExecuteReader();

				// Only the first row is used; with no row, source stays null, schema loading is
				// skipped and null is returned.
				if (dr.Read())
				{
					source = new VelvimexSessionSource();

					// Each row carries three IDs: SessionSourceID is the row key that Create
					// assigns, SessionID links the owning session, and SourceID is stored as the
					// caller set it.
					if (!dr.IsDBNull(dr.GetOrdinal("SessionSourceID")))
						source.SessionSourceID = Convert.ToInt32(dr.GetInt32(dr.GetOrdinal("SessionSourceID")));

					if (!dr.IsDBNull(dr.GetOrdinal("SessionID")))
						source.SessionID = Convert.ToInt32(dr.GetInt32(dr.GetOrdinal("SessionID")));
	
					if (!dr.IsDBNull(dr.GetOrdinal("SourceID")))
						source.SourceID = Convert.ToInt32(dr.GetInt32(dr.GetOrdinal("SourceID")));
	
					if (!dr.IsDBNull(dr.GetOrdinal("Name")))
						source.Name = dr.GetString(dr.GetOrdinal("Name"));
				}
			}
			catch (Exception exc)
			{
				VelvimexLogger.LogError(exc);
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

				VelvimexConnectionPool.DestroyConnection(dbConn);
			}

			// This runs after the finally block, so the schema query does not share this method's
			// connection.
			if (source != null)
				source.Schemas = new VelvimexSessionSchema().GetAllSchemasBySourceID(source);

			return source;
		}

		/// <summary>
		/// Method to create new source session.
		/// </summary>
		/// <param name="source"></param>
		/// <returns></returns>
		public override IVelvimexSessionSource Create(IVelvimexSessionSource source)
		{
			IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;

			IDbCommand dbCmd = dbConn.CreateCommand();
			dbCmd.CommandType = CommandType.StoredProcedure;
			dbCmd.CommandText = "velvimexISsionSrc";
			dbCmd.CommandTimeout = 0;        

			// Create, Update and Delete leave Direction unset, which in ADO.NET defaults to Input,
			// matching the explicit setting in the reads.
			IDbDataParameter dbParam = dbCmd.CreateParameter();
			dbParam.ParameterName = "@SessionID";
			dbParam.DbType = DbType.Int32;
			dbParam.Value = source.SessionID;		
			dbCmd.Parameters.Add(dbParam);

			dbParam = dbCmd.CreateParameter();
			dbParam.ParameterName = "@SourceID";
			dbParam.DbType = DbType.Int32;
			dbParam.Value = source.SourceID;
			dbCmd.Parameters.Add(dbParam);

			dbParam = dbCmd.CreateParameter();
			dbParam.ParameterName = "@Name";
			dbParam.DbType = DbType.String;
			dbParam.Value = source.Name;
			dbCmd.Parameters.Add(dbParam);

			try
			{
				// The cast needs a boxed int scalar; the value becomes SessionSourceID, while the
				// caller's SourceID is left untouched.
				int sourceSessionID = (int)dbCmd.ExecuteScalar();
				source.SessionSourceID = sourceSessionID;
			}
			catch (Exception exc)
			{
				VelvimexLogger.LogError(exc);
				throw;
			}
			finally
			{
				VelvimexConnectionPool.DestroyConnection(dbConn);
			}

			// The same instance is returned; schemas attached to it are not written by this
			// method.
			return source;
		}

		/// <summary>
		/// Update new source for session
		/// </summary>
		/// <param name="source"></param>
		/// <returns></returns>
		public override IVelvimexSessionSource Update(IVelvimexSessionSource source)
		{
			IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;

			IDbCommand dbCmd = dbConn.CreateCommand();
			dbCmd.CommandType = CommandType.StoredProcedure;
			dbCmd.CommandText = "velvimexUSsionSrc";
			dbCmd.CommandTimeout = 0;

			IDbDataParameter dbParam = dbCmd.CreateParameter();
			// The row is found by SessionSourceID, and SessionID, SourceID and Name are all
			// rewritten; the affected-row count is ignored, so an unknown key returns normally.
			dbParam.ParameterName = "@SessionSourceID";
			dbParam.DbType = DbType.Int32;
			dbParam.Value = source.SessionSourceID;
			dbCmd.Parameters.Add(dbParam);

			dbParam = dbCmd.CreateParameter();
			dbParam.ParameterName = "@SessionID";
			dbParam.DbType = DbType.Int32;
			dbParam.Value = source.SessionID;
			dbCmd.Parameters.Add(dbParam);

			dbParam = dbCmd.CreateParameter();
			dbParam.ParameterName = "@SourceID";
			dbParam.DbType = DbType.Int32;
			dbParam.Value = source.SourceID;
			dbCmd.Parameters.Add(dbParam);

			dbParam = dbCmd.CreateParameter();
			dbParam.ParameterName = "@Name";
			dbParam.DbType = DbType.String;
			dbParam.Value = source.Name;
			dbCmd.Parameters.Add(dbParam);

			try
			{
				dbCmd.ExecuteNonQuery();
			}
			catch (Exception exc)
			{
				VelvimexLogger.LogError(exc);
				throw;
			}
			finally
			{
				VelvimexConnectionPool.DestroyConnection(dbConn);
			}

			return source;
		}

		/// <summary>
		/// Delete source from session.
		/// </summary>
		/// <param name="sourceID"></param>
		public override void Delete(int sourceID)
		{
			IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;

			IDbCommand dbCmd = dbConn.CreateCommand();
			dbCmd.CommandType = CommandType.StoredProcedure;
			dbCmd.CommandText = "velvimexDSsionSrc";
			dbCmd.CommandTimeout = 0;

			IDbDataParameter dbParam = dbCmd.CreateParameter();
			// The argument is bound to @SessionSourceID, so callers pass the row key that Create
			// assigned, not the SourceID value.
			dbParam.ParameterName = "@SessionSourceID";
			dbParam.DbType = DbType.Int32;
			dbParam.Value = sourceID;
			dbCmd.Parameters.Add(dbParam);

			try
			{
				dbCmd.ExecuteNonQuery();
			}
			catch (Exception exc)
			{
				VelvimexLogger.LogError(exc);
				throw;
			}
			finally
			{
				VelvimexConnectionPool.DestroyConnection(dbConn);
			}
		}

		/// <summary>
		/// Method to retrieve all sources based on sessionID
		/// </summary>
		/// <param name="session"></param>
		/// <returns></returns>
		public override List<IVelvimexSessionSource> GetAllSourcesBySessionID(IVelvimexSession session)
		{
			List<IVelvimexSessionSource> sourceList = new List<IVelvimexSessionSource>();

			IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;

			IDbCommand dbCmd = dbConn.CreateCommand();
			dbCmd.CommandType = CommandType.StoredProcedure;
			dbCmd.CommandText = "velvimexGAllSsionSrcBySsionID";
			dbCmd.CommandTimeout = 0;

			IDbDataParameter dbParam = dbCmd.CreateParameter();
			dbParam.ParameterName = "@SessionID";
			dbParam.DbType = DbType.Int32;
			dbParam.Value = session.SessionID;
			dbCmd.Parameters.Add(dbParam);

			IDataReader dr = null;
			// The variable is declared outside the loop so the foreach below can reuse it; each
			// row still gets a fresh object, so list entries stay distinct.
			IVelvimexSessionSource source;
			try
			{
				dr = dbCmd.ExecuteReader();

				while (dr.Read())
				{
					source = new VelvimexSessionSource();

					if (!dr.IsDBNull(dr.GetOrdinal("SessionSourceID")))
						source.SessionSourceID = Convert.ToInt32(dr.GetInt32(dr.GetOrdinal("SessionSourceID")));

					if (!dr.IsDBNull(dr.GetOrdinal("SessionID")))
						source.SessionID = Convert.ToInt32(dr.GetInt32(dr.GetOrdinal("SessionID")));	

					if (!dr.IsDBNull(dr.GetOrdinal("SourceID")))
						source.SourceID = Convert.ToInt32(dr.GetInt32(dr.GetOrdinal("SourceID")));	

					if (!dr.IsDBNull(dr.GetOrdinal("Name")))
						source.Name = dr.GetString(dr.GetOrdinal("Name"));

					// Parent is set to the session object passed in, so every source in the list
					// refers to that same instance.
					source.Parent = session;

					sourceList.Add(source);
				}
			}
			catch (Exception exc)
			{
				VelvimexLogger.LogError(exc);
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

				VelvimexConnectionPool.DestroyConnection(dbConn);
			}

			// After the connection is released, one schema query runs per source, so three sources
			// mean four procedure calls overall.
			foreach (IVelvimexSessionSource item in sourceList)
			{
				source = item;
				source.Schemas = new VelvimexSessionSchema().GetAllSchemasBySourceID(source);
			}

			// An empty result set yields an empty list rather than null.
			return sourceList;
		}
	}
}
