/*
 * Business object for one cross-reference row that is linked to a column. Each method passes the
 * call through a new VelvimexDbRiXref and copies the returned values into this object.
 */
namespace TelraVia.Business
{
    using System.Collections.Generic;
    using TelraVia.Base;
    using TelraVia.Data;
    using TelraVia.Business.Interfaces;

    /// <summary>ConcreteProduct</summary>
    public class VelvimexRiXref : IVelvimexRiXref
    {
        internal VelvimexRiXref()
            : base()
        {
        }

        public override void Read(int riXRefID)
        {
            base.CopyValues(new VelvimexDbRiXref().Read(riXRefID));
        }

        public override void Save()
        {
            base.VerifyRequiredFields();
            IVelvimexRiXref riXref = null;
            // An ID of zero means the row is not stored yet, so it is inserted; any other ID
            // updates the row with that ID. CopyValues then takes the stored values back.
            if (_riXRefID == 0)
                riXref = new VelvimexDbRiXref().Create(this);
            else
                riXref = new VelvimexDbRiXref().Update(this);

            base.CopyValues(riXref);
        }

        public override void Delete()
        {
            new VelvimexDbRiXref().Delete(_riXRefID);
            base.ClearPropertyValues();
        }

        public override List<IVelvimexRiXref> GetAllRiXrefByColumnID(IVelvimexColumnInfo columnInfo)
        {
            List<IVelvimexRiXref> riXrefList = new VelvimexDbRiXref().GetAllRiXrefByColumnInfoID(columnInfo);
            return riXrefList;
        }
    }
}
