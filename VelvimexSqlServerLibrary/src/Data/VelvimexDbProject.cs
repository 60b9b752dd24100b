/*
 * Stores and loads project rows through stored procedures. Each method takes a connection from
 * VelvimexConnectionPool.RepositoryConnection and hands it to DestroyConnection in a finally
 * block, whether the call succeeds or throws. Failures are logged through VelvimexLogger and
 * rethrown unchanged. Reads build VelvimexProject objects from named columns, leaving a property
 * at its default when its column is DBNull. They then fill each project's Sessions through
 * VelvimexSession, but only after their own reader is closed and their connection handed back.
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
	/// This class is the database interface for VelvimexProject retrieval/storage classes.It would be responsible
	/// to do SQL operations against SQL Server DB.
	/// </summary>
	public class VelvimexDbProject : TelraVia.Data.Interfaces.IVelvimexDbProject
	{
		/// <summary>
		/// The constructor is internal, so only code in this assembly can create the class
		/// directly.
		/// </summary>
		internal VelvimexDbProject()
		{
		}

		/// <summary>
		/// Read project from database DBASE
		/// </summary>
		/// <param name="projectID"></param>
		/// <returns></returns>
		public override IVelvimexProject Read(int projectID)
		{
			IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;

			IDbCommand dbCmd = dbConn.CreateCommand();
			dbCmd.CommandType = CommandType.StoredProcedure;
			dbCmd.CommandText = "velvimexGPrj";
			// A timeout of zero lets the stored procedure run without a time limit; every command
			// in this class is set the same way.
			dbCmd.CommandTimeout = 0;        

			IDbDataParameter dbParam = dbCmd.CreateParameter();
			dbParam.ParameterName = "@ProjectID";
			dbParam.Direction = ParameterDirection.Input;
			dbParam.DbType = DbType.Int32;
			dbParam.Value = projectID;
			dbCmd.Parameters.Add(dbParam);

			IVelvimexProject project=null;
			IDataReader dr = null;
			try
			{
				dr = dbCmd.ExecuteReader();

				// Only the first row is used; if the procedure returns none, project stays null
				// and the method returns null without loading any sessions.
				if (dr.Read())
				{
					project = new VelvimexProject();

					// GetOrdinal throws if the result set lacks the named column, so the procedure
					// must return both ProjectID and Name.
					if (!dr.IsDBNull(dr.GetOrdinal("ProjectID")))
						project.ProjectID = Convert.ToInt32(dr.GetInt32(dr.GetOrdinal("ProjectID")));

					if (!dr.IsDBNull(dr.GetOrdinal("Name")))
						project.Name = dr.GetString(dr.GetOrdinal("Name"));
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

				// The finally runs before the session lookup below, so the reader is closed and
				// this connection released by the time sessions are fetched.
				VelvimexConnectionPool.DestroyConnection(dbConn);
			}

			if (project != null)
				project.Sessions = new VelvimexSession().GetAllSessionsByProjectID(project);

			return project;
		}

		/// <summary>
		/// Create new project
		/// </summary>
		/// <param name="project"></param>
		/// <returns></returns>
		public override IVelvimexProject Create(IVelvimexProject project)
		{
			IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;

			IDbCommand dbCmd = dbConn.CreateCommand();
			dbCmd.CommandType = CommandType.StoredProcedure;
			dbCmd.CommandText = "velvimexIPrj";
			dbCmd.CommandTimeout = 0;

			IDbDataParameter dbParam = dbCmd.CreateParameter();
			dbParam.ParameterName = "@Name";
			dbParam.Direction = ParameterDirection.Input;
			dbParam.DbType = DbType.String;
			dbParam.Value = project.Name;		
			dbCmd.Parameters.Add(dbParam);

			try
			{
				// The cast needs the scalar result to be a boxed int; a null or another numeric
				// type throws, is logged and rethrown, and the project keeps its old ProjectID.
				int projectID = (int)dbCmd.ExecuteScalar();
				project.ProjectID = projectID;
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

			// The same instance that was passed in is returned, now carrying the database-assigned
			// ID.
			return project;
		}

		/// <summary>
		/// Update existing project
		/// </summary>
		/// <param name="project"></param>
		/// <returns></returns>
		public override IVelvimexProject Update(IVelvimexProject project)
		{
			IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;

			IDbCommand dbCmd = dbConn.CreateCommand();
			dbCmd.CommandType = CommandType.StoredProcedure;
			dbCmd.CommandText = "velvimexUPrj";
			dbCmd.CommandTimeout = 0;

			IDbDataParameter dbParam = dbCmd.CreateParameter();
			dbParam.ParameterName = "@ProjectID";
			dbParam.DbType = DbType.Int32;
			dbParam.Direction = ParameterDirection.Input;
			dbParam.Value = project.ProjectID;
			dbCmd.Parameters.Add(dbParam);

			dbParam = dbCmd.CreateParameter();
			dbParam.ParameterName = "@Name";
			dbParam.DbType = DbType.String;
			dbParam.Direction = ParameterDirection.Input;
			dbParam.Value = project.Name;
			dbCmd.Parameters.Add(dbParam);

			try
			{
				// The affected-row count is ignored, so an ID that matches no row still returns
				// normally with the unchanged object.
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

			return project;
		}

		/// <summary>
		/// Delete project from database based on projectID
		/// </summary>
		/// <param name="projectID"></param>
		public override void Delete(int projectID)
		{
			IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;

			IDbCommand dbCmd = dbConn.CreateCommand();
			dbCmd.CommandType = CommandType.StoredProcedure;
			dbCmd.CommandText = "velvimexDProject";
			dbCmd.CommandTimeout = 0;

			IDbDataParameter dbParam = dbCmd.CreateParameter();
			dbParam.ParameterName = "@ProjectID";
			dbParam.Direction = ParameterDirection.Input;
			dbParam.DbType = DbType.Int32;
			dbParam.Value = projectID;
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
		/// This method retrieves all projects present in database
		/// </summary>
		/// <returns></returns>
		public override List<IVelvimexProject> GetAllProjects()
		{
			List<IVelvimexProject> projectList = new List<IVelvimexProject>();

			IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;

			IDbCommand dbCmd = dbConn.CreateCommand();
			dbCmd.CommandType = CommandType.StoredProcedure;
			dbCmd.CommandText = "velvimexGAllPrj";
			dbCmd.CommandTimeout = 0;

			IDataReader dr = null;
			try
			{
				dr = dbCmd.ExecuteReader();

				// Each row becomes one project; an empty result set yields an empty list rather
				// than null.
				while (dr.Read())
				{
					IVelvimexProject project = new VelvimexProject();

					if (!dr.IsDBNull(dr.GetOrdinal("ProjectID")))
						project.ProjectID = Convert.ToInt32(dr.GetInt32(dr.GetOrdinal("ProjectID")));	

					if (!dr.IsDBNull(dr.GetOrdinal("Name")))
						project.Name = dr.GetString(dr.GetOrdinal("Name"));

					projectList.Add(project);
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

			try
			{
				// This loop runs after the reader and connection are released and costs one
				// session query per project, so 50 projects mean 51 procedure calls in all.
				foreach (IVelvimexProject item in projectList)
				{
					IVelvimexProject project = item;

					project.Sessions = new VelvimexSession().GetAllSessionsByProjectID(project);
				}
			}
			catch 
			{
				throw;
			}

			return projectList;
		}
	}
}
