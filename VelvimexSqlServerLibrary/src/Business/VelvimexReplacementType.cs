/*
 * Mirrors the other type wrappers for replacement types: each operation builds a new
 * VelvimexDbReplacementType. Read and Save copy its result into this instance, Delete clears it,
 * and Save inserts when TypeID is 0 and updates otherwise.
 */
using System.Collections.Generic;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Data;

namespace TelraVia.Business
{
    /// <summary>
    /// This class aggregates the ReplacementType business entity .
    /// It manages the ReplacementType  using data access classes
    /// </summary>
    public class VelvimexReplacementType : IVelvimexReplacementType
    {
        #region ctors
        /// <summary>
        /// Construction is limited to code in this assembly.
        /// </summary>
        internal VelvimexReplacementType() { }
        #endregion
        #region overrides
        public override List<IVelvimexReplacementType> GetAllReplacementTypes()
        {
            VelvimexDbReplacementType replacementType = new VelvimexDbReplacementType();
            // The list is returned as the data layer builds it and does not change this instance's
            // values.
            return replacementType.GetAllReplacementTypes();
        }

        public override void Delete(int replacementTypeID)
        {
            VelvimexDbReplacementType replacementType = new VelvimexDbReplacementType();
            replacementType.Delete(replacementTypeID);

            base.ClearPropertyValues();
        }

        public override void Save()
        {
            base.VerifyRequiredFields();
            if (TypeID == 0)
            {
                VelvimexDbReplacementType replacementType = new VelvimexDbReplacementType();
                base.CopyValues(replacementType.Create(this));
            }
            else
            {
                VelvimexDbReplacementType replacementType = new VelvimexDbReplacementType();
                base.CopyValues(replacementType.Update(this));
            }
        }

        public override void Read(int replacementTypeID)
        {
            VelvimexDbReplacementType replacementType = new VelvimexDbReplacementType();
            // Any edits on this instance not yet saved are overwritten by the values CopyValues
            // takes from the stored row.
            base.CopyValues(replacementType.Read(replacementTypeID));
        }
        #endregion
    }
}
