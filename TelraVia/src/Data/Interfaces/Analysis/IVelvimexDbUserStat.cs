/*
 * Data-layer contract for user stat records: read one by ID, create and update returning the
 * resulting record, delete by ID, and list all or only active ones.
 */
using System.Collections.Generic;

namespace TelraVia.Data.Interfaces.Analysis
{
    public abstract class IVelvimexDbUserStat : Base.IVelvimexBase
    {
        public abstract Business.Interfaces.Analysis.IVelvimexUserStat Read(int userStatID);

        public abstract Business.Interfaces.Analysis.IVelvimexUserStat Create(Business.Interfaces.Analysis.IVelvimexUserStat userStat);

        public abstract Business.Interfaces.Analysis.IVelvimexUserStat Update(Business.Interfaces.Analysis.IVelvimexUserStat userStat);

        public abstract void Delete(int userStatID);

        public abstract List<Business.Interfaces.Analysis.IVelvimexUserStat> GetAllUserStats(bool ActiveOnly);
    }
}
