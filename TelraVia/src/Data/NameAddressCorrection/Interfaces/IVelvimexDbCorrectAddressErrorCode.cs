/*
 * Declares the data-layer contract for fetching every address-correction error code, keyed by
 * string, as business-layer error code objects.
 */
using System.Collections.Generic;
using TelraVia.Business.NameAddressCorrection.Interfaces;
using TelraVia.Base;
using TelraVia.Exceptions;

namespace TelraVia.Data.NameAddressCorrection.Interfaces
{
    public abstract class IVelvimexDbCorrectAddressErrorCode : IVelvimexBase
    {
        #region Abstract Methods

        public abstract Dictionary<string, IVelvimexCorrectAddressErrorCode> GetAllCorrectAddressErrorCodes();

        #endregion

    }
}
