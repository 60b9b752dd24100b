/*
 * Handles standardization types by creating a data-access object for each call and moving its
 * results into the inherited properties. The internal constructor limits creation to this
 * assembly. Save chooses Create or Update from TypeID.
 */
using System.Collections.Generic;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Data;

namespace TelraVia.Business
{
    /// <summary>
    /// Business wrapper for standardization types; each call uses a new VelvimexDbDeDupingStandType.
    /// </summary>
    public class VelvimexDeDupingStandardizeType : IVelvimexDeDupingStandardizeType
    {
        #region ctors
        /// <summary>
        /// Being internal, this constructor is reachable only from code in the same assembly.
        /// </summary>
        internal VelvimexDeDupingStandardizeType() { }
        #endregion
        #region overrides
        public override List<IVelvimexDeDupingStandardizeType> GetAllDupingStandTypes()
        {
            VelvimexDbDeDupingStandType objVelvimexDbDeDupingStandType = new VelvimexDbDeDupingStandType();
            return objVelvimexDbDeDupingStandType.GetAllDupingStandTypes();
        }

        public override void Delete(int dupingStandTypeID)
        {
            VelvimexDbDeDupingStandType objVelvimexDbDeDupingStandType = new VelvimexDbDeDupingStandType();
            objVelvimexDbDeDupingStandType.Delete(dupingStandTypeID);

            // The row removed is the one for the given ID, not this object's TypeID, yet this
            // object's values are cleared either way.
            base.ClearPropertyValues();
        }

        public override void Save()
        {
            // Required fields are checked before any data-access object is built. A TypeID of 0 is
            // treated as a new type and inserted; anything else is updated.
            base.VerifyRequiredFields();
            if (TypeID == 0)
            {
                VelvimexDbDeDupingStandType objVelvimexDbDeDupingStandType = new VelvimexDbDeDupingStandType();
                base.CopyValues(objVelvimexDbDeDupingStandType.Create(this));
            }
            else
            {
                VelvimexDbDeDupingStandType objVelvimexDbDeDupingStandType = new VelvimexDbDeDupingStandType();
                base.CopyValues(objVelvimexDbDeDupingStandType.Update(this));
            }
        }

        public override void Read(int dupingStandTypeID)
        {
            VelvimexDbDeDupingStandType objVelvimexDbDeDupingStandType = new VelvimexDbDeDupingStandType();
            base.CopyValues(objVelvimexDbDeDupingStandType.Read(dupingStandTypeID));
        }
        #endregion
    }
}
