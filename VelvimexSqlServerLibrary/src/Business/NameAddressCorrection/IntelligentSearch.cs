/*
 * Loads every address correction error code into a dictionary keyed by code ID by handing the
 * whole lookup to the database class.
 */
using System.Collections.Generic;
using TelraVia.Business.NameAddressCorrection.Interfaces;
using TelraVia.Data.NameAddressCorrection;

namespace TelraVia.Business.NameAddressCorrection
{
    public class IntelligentSearch : IVelvimexCorrectAddressErrorCode
    {
        public override Dictionary<string, IVelvimexCorrectAddressErrorCode> GetAllCorrectAddressErrorCodes()
        {
            return (new DbIntelligentSearch()).GetAllCorrectAddressErrorCodes();
        }
    }
}
