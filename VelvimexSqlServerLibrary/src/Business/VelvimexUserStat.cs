/*
 * Business object for one user statistic. Read, save and delete pass through a new
 * VelvimexDbUserStat, and CopyValues copies the returned rows into this object.
 */
namespace TelraVia.Business
{
    using System.Collections.Generic;
    using TelraVia.Base;
    using TelraVia.Data;
    using TelraVia.Business.Interfaces.Analysis;

    /// <summary>ConcreteProduct</summary>
    public class VelvimexUserStat : IVelvimexUserStat
    {
        internal VelvimexUserStat()
            : base()
        {
        }

        public override void Read(int userStatID)
        {
            base.CopyValues(new VelvimexDbUserStat().Read(userStatID));
        }

        public override void Delete()
        {
            new VelvimexDbUserStat().Delete(_userStatID);
            base.ClearPropertyValues();
        }

        /// <summary>
        /// ActiveOnly is handed to the data layer unchanged.
        /// </summary>
        public override List<IVelvimexUserStat> GetAllUserStats(bool ActiveOnly)
        {
            return new VelvimexDbUserStat().GetAllUserStats(ActiveOnly);
        }

        public override void Save()
        {
            try
            {
                base.VerifyRequiredFields();
                IVelvimexUserStat userStat = null;
                // An ID of zero inserts a new row, and any other ID updates that row. Afterwards
                // the stored values are copied back into this object.
                if (_userStatID == 0)
                    userStat = new VelvimexDbUserStat().Create(this);
                else
                    userStat = new VelvimexDbUserStat().Update(this);

                base.CopyValues(userStat);
            }
            catch
            {
                throw;
            }
        }
    }
}
