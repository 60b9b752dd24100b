/*
 * Business object for one process map user statistic. Each method builds a fresh
 * VelvimexDbProcessMapUserStat and passes the call through to it, and CopyValues copies any
 * returned row into this object.
 */
namespace TelraVia.Business
{
    using System.Data;
    using System.Collections.Generic;
    using TelraVia.Base;
    using TelraVia.Data;
    using TelraVia.Business.Interfaces.Analysis;

    /// <summary>ConcreteProduct</summary>
    public class VelvimexProcessMapUserStat : IVelvimexProcessMapUserStat
    {
        internal VelvimexProcessMapUserStat()
            : base()
        {
        }

        public override void Read(int processMapUserStatID)
        {
            base.CopyValues(new VelvimexDbProcessMapUserStat().Read(processMapUserStatID));
        }

        /// <summary>
        /// Returns the data layer's open reader. The data layer releases the connection only when
        /// the query fails, so on success the caller owns the open reader.
        /// </summary>
        public override IDataReader GetAllProcessMapUserStatsByID(int processMapUserStatID)
        {
            return new VelvimexDbProcessMapUserStat().GetAllProcessMapUserStatsByID(processMapUserStatID);
        }

        public override void Delete()
        {
            new VelvimexDbProcessMapUserStat().Delete(_processMapUserStatID);
            base.ClearPropertyValues();
        }

        public override List<IVelvimexProcessMapUserStat> GetAllProcessMapUserStats(bool ActiveOnly)
        {
            return new VelvimexDbProcessMapUserStat().GetAllProcessMapUserStats(ActiveOnly);
        }

        public override void Save()
        {
            try
            {
                base.VerifyRequiredFields();
                IVelvimexProcessMapUserStat processMapPrcsSetting = null;
                // An ID of zero marks an object that is not stored yet, so Create inserts it; any
                // other ID updates the existing row.
                if (_processMapUserStatID == 0)
                    processMapPrcsSetting = new VelvimexDbProcessMapUserStat().Create(this);
                else
                    processMapPrcsSetting = new VelvimexDbProcessMapUserStat().Update(this);

                base.CopyValues(processMapPrcsSetting);
            }
            catch
            {
                throw;
            }
        }
    }
}
