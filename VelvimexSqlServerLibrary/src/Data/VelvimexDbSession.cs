using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using TelraVia.Business.Interfaces;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Business;
using TelraVia.Utility;

namespace TelraVia.Data
{
	/// <summary>
	/// This class is the database interface for VelvimexSession retrieval/storage classes.It would be responsible
	/// to do SQL operations against SQL Server DB.
	/// </summary>
	public class VelvimexDbSession : TelraVia.Data.Interfaces.IVelvimexDbSession
	{
		internal VelvimexDbSession()
		{
		}

		/// <summary>
		/// Reading from database DBASE
		/// </summary>
		/// <param name="sessionID"></param>
		/// <returns></returns>
		public override IVelvimexSession Read(int sessionID)
		{
			// The connection is always released in the finally block, whether the read succeeds or
			// throws.
			IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;

			IDbCommand dbCmd = dbConn.CreateCommand();
			dbCmd.CommandType = CommandType.StoredProcedure;
			dbCmd.CommandText = "velvimexGSsion";
			dbCmd.CommandTimeout = 0;        

			IDbDataParameter dbParam = dbCmd.CreateParameter();
			dbParam.ParameterName = "@SessionID";
			dbParam.DbType = DbType.Int32;
			dbParam.Direction = ParameterDirection.Input;
			dbParam.Value = sessionID;
			dbCmd.Parameters.Add(dbParam);

			IVelvimexSession session=null;
			IDataReader dr = null;
			try
			{
				dr = dbCmd.ExecuteReader();

				// Only the first row is used; when no row comes back, null is returned.
				if (dr.Read())
				{
					session = new VelvimexSession();

					if (!dr.IsDBNull(dr.GetOrdinal("SessionID")))
						session.SessionID = Convert.ToInt32(dr.GetInt32(dr.GetOrdinal("SessionID")));

					if (!dr.IsDBNull(dr.GetOrdinal("ProjectID")))
						session.ProjectID = Convert.ToInt32(dr.GetInt32(dr.GetOrdinal("ProjectID")));
	
					if (!dr.IsDBNull(dr.GetOrdinal("Name")))
						session.Name = dr.GetString(dr.GetOrdinal("Name"));

					if (!dr.IsDBNull(dr.GetOrdinal("LastUpdated")))
						session.LastUpdated = Convert.ToDateTime(dr.GetDateTime(dr.GetOrdinal("LastUpdated")));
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

			// Unlike the project and source reads, this read does not load child records.
			return session;
		}

		/// <summary>
		/// Create new session in database
		/// </summary>
		/// <param name="session"></param>
		/// <returns></returns>
		public override IVelvimexSession Create(IVelvimexSession session)
		{
			IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;

			IDbCommand dbCmd = dbConn.CreateCommand();
			dbCmd.CommandType = CommandType.StoredProcedure;
			dbCmd.CommandText = "velvimexISsion";
			dbCmd.CommandTimeout = 0;

			IDbDataParameter dbParam = dbCmd.CreateParameter();
			dbParam.ParameterName = "@ProjectID";
			dbParam.DbType = DbType.Int32;
			dbParam.Value = session.ProjectID;		
			dbCmd.Parameters.Add(dbParam);

			dbParam = dbCmd.CreateParameter();
			dbParam.ParameterName = "@Name";
			dbParam.DbType = DbType.String;
			dbParam.Value = session.Name;		
			dbCmd.Parameters.Add(dbParam);
		
			// Taken while the session has no ID yet, so no stored sources or maps are loaded here.
			List<IVelvimexSessionSource> sources = session.Sources;
			List<IVelvimexMap> maps = session.Maps;
			try
			{
				// The scalar result must be the new SessionID as an int, or the cast throws before
				// any ID is assigned.
				int sessionID = (int)dbCmd.ExecuteScalar();
				session.SessionID = sessionID;
				// The fresh ID is then read back through the session object, which is how values
				// set by the database, such as LastUpdated, can reach it. This runs while this
				// method's own connection is still held. The read replaces the sources and maps, so
				// the caller's unsaved ones (a pasted copy) are put back for Save(true) to store.
				session.Read(sessionID);
				session.Sources = sources;
				session.Maps = maps;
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

			return session;
		}

		/// <summary>
		/// Update session
		/// </summary>
		/// <param name="session"></param>
		/// <returns></returns>
		public override IVelvimexSession Update(IVelvimexSession session)
		{
			IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;

			IDbCommand dbCmd = dbConn.CreateCommand();
			dbCmd.CommandType = CommandType.StoredProcedure;
			dbCmd.CommandText = "velvimexUSsion";
			dbCmd.CommandTimeout = 0;

			IDbDataParameter dbParam = dbCmd.CreateParameter();
			dbParam.ParameterName = "@SessionID";
			dbParam.Direction = ParameterDirection.Input;
			dbParam.DbType = DbType.Int32;
			dbParam.Value = session.SessionID;
			dbCmd.Parameters.Add(dbParam);

			dbParam = dbCmd.CreateParameter();
			dbParam.ParameterName = "@ProjectID";
			dbParam.Direction = ParameterDirection.Input;
			dbParam.DbType = DbType.Int32;
			dbParam.Value = session.ProjectID;
			dbCmd.Parameters.Add(dbParam);

			dbParam = dbCmd.CreateParameter();
			dbParam.ParameterName = "@Name";
			dbParam.Direction = ParameterDirection.Input;
			dbParam.DbType = DbType.String;
			dbParam.Value = session.Name;
			dbCmd.Parameters.Add(dbParam);

			try
			{
				// After the update, the row is read again into a separate object so that only
				// LastUpdated, which the database sets, is copied back to the caller's session.
				// Name and ProjectID keep the caller's values.
				dbCmd.ExecuteNonQuery();

				IVelvimexSession currentSession = new VelvimexSession();
				currentSession.Read(session.SessionID);

				session.LastUpdated = currentSession.LastUpdated;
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

			return session;
		}

		/// <summary>
		/// Delete session from database based on unique sessionID
		/// </summary>
		/// <param name="sessionID"></param>
		public override void Delete(int sessionID)
		{
			IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;

			IDbCommand dbCmd = dbConn.CreateCommand();
			dbCmd.CommandType = CommandType.StoredProcedure;
			dbCmd.CommandText = "velvimexDSsion";
			dbCmd.CommandTimeout = 0;

			IDbDataParameter dbParam = dbCmd.CreateParameter();
			dbParam.ParameterName = "@SessionID";
			dbParam.Direction = ParameterDirection.Input;
			dbParam.DbType = DbType.Int32;
			dbParam.Value = sessionID;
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
		/// This method retrieve all sessions based on projectID
		/// </summary>
		/// <param name="project"></param>
		/// <returns></returns>
		public override List<IVelvimexSession> GetAllSessionsByProjectID(IVelvimexProject project)
		{
			// An unknown project gives an empty list, not null.
			List<IVelvimexSession> sessionList = new List<IVelvimexSession>();

			IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;

			IDbCommand dbCmd = dbConn.CreateCommand();
			dbCmd.CommandType = CommandType.StoredProcedure;
			dbCmd.CommandText = "velvimexGAllSsionByPrjID";
			dbCmd.CommandTimeout = 0;

			IDbDataParameter dbParam = dbCmd.CreateParameter();
			dbParam.ParameterName = "@ProjectID";
			dbParam.Direction = ParameterDirection.Input;
			dbParam.DbType = DbType.Int32;
			dbParam.Value = project.ProjectID;
			dbCmd.Parameters.Add(dbParam);

			IDataReader dr = null;
			try
			{
				dr = dbCmd.ExecuteReader();

				while (dr.Read())
				{
					IVelvimexSession session = new VelvimexSession();

					if (!dr.IsDBNull(dr.GetOrdinal("SessionID")))
						session.SessionID = Convert.ToInt32(dr.GetInt32(dr.GetOrdinal("SessionID")));

					if (!dr.IsDBNull(dr.GetOrdinal("ProjectID")))
						session.ProjectID = Convert.ToInt32(dr.GetInt32(dr.GetOrdinal("ProjectID")));	
		
					if (!dr.IsDBNull(dr.GetOrdinal("Name")))
						session.Name = dr.GetString(dr.GetOrdinal("Name"));
		
					if (!dr.IsDBNull(dr.GetOrdinal("LastUpdated")))
						session.LastUpdated = dr.GetDateTime(dr.GetOrdinal("LastUpdated"));	

					// Each session's Parent is the project passed in. The sessions' sources are
					// not loaded here.
					session.Parent = project;
					sessionList.Add(session);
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

			return sessionList;
		}
	}
}
