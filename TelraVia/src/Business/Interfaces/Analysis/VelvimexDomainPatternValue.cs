/*
 * Pairs one pattern string with a list of value strings, the item type returned by the domain
 * result's pattern query. The list is created once and its property has no setter, so callers add
 * values to it directly but cannot swap it for another list.
 */
using System;
using System.Collections.Generic;

namespace TelraVia.Business.Interfaces.Analysis
{
    public class VelvimexDomainPatternValue
    {
        #region Member Variables

        private readonly List<String> _values = new List<String>();
        private string _pattern = string.Empty;

        #endregion

        #region Constructor

        public VelvimexDomainPatternValue()
        {
        }

        #endregion

        #region Properties

        public List<String> Values
        {
            get { return _values; }
        }
        public String Pattern
        {
            get { return _pattern; }
            set { _pattern = value; }
        }

        #endregion

    }
}
