using System;
using System.Collections.Generic;
using System.Data;

namespace TelraVia.Data.Interfaces.Analysis
{
    /// <summary>
    /// Data-layer contract for process map user statistics. The methods mirror the user-stat
    /// contract, plus a raw reader lookup.
    /// </summary>
    public abstract class IVelvimexDbProcessMapUserStat : Base.IVelvimexBase
    {

        /// <summary>
        /// Gets the process user stat.
        /// </summary>
        /// <param name="processMapUserStatID">Type: <see cref="System.Int32"/></param>
        public abstract Business.Interfaces.Analysis.IVelvimexProcessMapUserStat Read(int processMapUserStatID);


        /// <summary>
        /// Gets the process user stats by ID.
        /// </summary>
        /// <param name="processMapUserStatID">Type: <see cref="System.Int32"/></param>
        public abstract IDataReader GetAllProcessMapUserStatsByID(int processMapUserStatID);

        /// <summary>
        /// Creates the process user stat.
        /// </summary>
        /// <param name="ProcessMapuserStat">Type: <see cref="Business.Interfaces.Analysis.IVelvimexProcessMapUserStat"/></param>
        public abstract Business.Interfaces.Analysis.IVelvimexProcessMapUserStat Create(Business.Interfaces.Analysis.IVelvimexProcessMapUserStat ProcessMapuserStat);

        /// <summary>
        /// Updates the process user stat.
        /// </summary>
        /// <param name="ProcessMapuserStat">Type: <see cref="Business.Interfaces.Analysis.IVelvimexProcessMapUserStat"/></param>
        public abstract Business.Interfaces.Analysis.IVelvimexProcessMapUserStat Update(Business.Interfaces.Analysis.IVelvimexProcessMapUserStat ProcessMapuserStat);

        /// <summary>
        /// Deletes the process user stat.
        /// </summary>
        /// <param name="processMapUserStatID">Type: <see cref="System.Int32"/></param>
        public abstract void Delete(int processMapUserStatID);

        /// <summary>
        /// Gets all user stats.
        /// </summary>
        /// <returns>List of User Stat.</returns>
        public abstract List<Business.Interfaces.Analysis.IVelvimexProcessMapUserStat> GetAllProcessMapUserStats(bool ActiveOnly);

    }
}
