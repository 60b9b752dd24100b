/*
 * Represents an address-correction error code as an ID and a description, and turns a packed
 * string of two-character codes into a dictionary of those codes looked up in a full code list.
 * Subclasses supply that full list through GetAllCorrectAddressErrorCodes.
 */
using System;
using System.Collections.Generic;
using TelraVia.Data.NameAddressCorrection.Interfaces;
using TelraVia.Base;
using TelraVia.Exceptions;

namespace TelraVia.Business.NameAddressCorrection.Interfaces
{
    public abstract class IVelvimexCorrectAddressErrorCode : IVelvimexBase
    {
        #region Member Variables

        private string _id = string.Empty;
        private string _desc = string.Empty;
        private Dictionary<string, IVelvimexCorrectAddressErrorCode> _errorCodes = new Dictionary<string, IVelvimexCorrectAddressErrorCode>();

        #endregion

        #region Properties

        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Description
        {
            get { return _desc; }
            set { _desc = value; }
        }
        public Dictionary<string, IVelvimexCorrectAddressErrorCode> ErrorCodes
        {
            get { return _errorCodes; }
            set { _errorCodes = value; }
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Trims the input, then reads it two characters at a time: "0102" yields keys "01" and
        /// "02", while an odd leftover such as the "3" in "01023" is ignored. Each key must exist
        /// in fullErrorCodeList or the indexer throws KeyNotFoundException; a code repeated in the
        /// input makes Add throw ArgumentException; a null input throws before the loop.
        /// </summary>
        public Dictionary<string, IVelvimexCorrectAddressErrorCode> CreateMessageFromCodes(string errorNumberList, Dictionary<string, IVelvimexCorrectAddressErrorCode> fullErrorCodeList)
        {
            Dictionary<string, IVelvimexCorrectAddressErrorCode> errorList = new Dictionary<string, IVelvimexCorrectAddressErrorCode>();
            errorNumberList = errorNumberList.Trim();
            for (int i = 0; i < (errorNumberList.Length / 2); i++)
            {
                string errorNumber = errorNumberList.Substring((i * 2), 2);
                errorList.Add(errorNumber, fullErrorCodeList[errorNumber]);
            }

            return errorList;
        }

        #endregion

        #region Abstract Methods

        public abstract Dictionary<string, IVelvimexCorrectAddressErrorCode> GetAllCorrectAddressErrorCodes();

        #endregion

    }
}
