/*
 * Business object for one cross-reference row that belongs to a view column. It follows the same
 * read, save and delete flow as the table version, but goes through VelvimexDbRiXrefView.
 */
namespace TelraVia.Business
{
    using System.Collections.Generic;
    using TelraVia.Base;
    using TelraVia.Data;
    using TelraVia.Business.Interfaces;

    /// <summary>ConcreteProduct</summary>
    public class VelvimexRiXrefView : IVelvimexRiXrefView
    {
        internal VelvimexRiXrefView()
            : base()
        {
        }

        public override void Read(int riXRefID)
        {
            base.CopyValues(new VelvimexDbRiXrefView().Read(riXRefID));
        }

        public override void Save()
        {
            base.VerifyRequiredFields();
            IVelvimexRiXrefView riXref = null;
            // An ID of zero means the row is not stored yet, so it is inserted; any other ID
            // updates the row with that ID. CopyValues then takes the stored values back into this
            // object.
            if (_riXRefID == 0)
                riXref = new VelvimexDbRiXrefView().Create(this);
            else
                riXref = new VelvimexDbRiXrefView().Update(this);

            base.CopyValues(riXref);
        }

        public override void Delete()
        {
            new VelvimexDbRiXrefView().Delete(_riXRefID);
            base.ClearPropertyValues();
        }

        public override List<IVelvimexRiXrefView> GetAllRiXrefByColumnID(IVelvimexViewColumnInfo columnInfo)
        {
            List<IVelvimexRiXrefView> riXrefList = new VelvimexDbRiXrefView().GetAllRiXrefByColumnInfoID(columnInfo);
            return riXrefList;
        }
    }
}
