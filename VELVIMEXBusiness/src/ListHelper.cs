/*
 * Pairs a display name with one identifier, which may be an int, a string or a value of one of
 * four Cyclone or duping types. Each two-argument constructor sets the name and exactly one
 * identifier field, leaving the others at their defaults. Each property reads or writes one field
 * directly. ToString returns only the name, so anything that shows the object as text shows the
 * name.
 */
using TelraVia.Cyclone;
namespace VELVIMEX.Business
{
    public class ListHelper
    {
        /// <summary>
        /// Leaves Name empty and ItemData zero; ItemDataString stays null.
        /// </summary>
        public ListHelper()
        {
            _Name = "";
            _iID = 0;
        }

        /// <summary>
        /// The overload is chosen by argument type: ListHelper("A", 5) sets ItemData to 5, while
        /// ListHelper("A", "5") sets ItemDataString and leaves ItemData at 0.
        /// </summary>
        public ListHelper(string Name, int ID)
        {
            _Name = Name;
            _iID = ID;
        }

        public ListHelper(string Name, string sID)
        {
            _Name = Name;
            _sID = sID;
        }
        public ListHelper(string Name, VelvimexCycloneJaroWinklerComparisonSource cid)
        {
            _Name = Name;
            _cID = cid;
        }
        public ListHelper(string Name, VelvimexCycloneJaroWinklerGroupName cid)
        {
            _Name = Name;
            _gID = cid;
        }
        public ListHelper(string Name, VelvimexDupingSingleColFuzzyComparisonSource dID)
        {
            _Name = Name;
            _dID = dID;
        }
        public ListHelper(string Name, VelvimexDupingConcatenatedFuzzyComparisonSource cdID)
        {
            _Name = Name;
            _cdID = cdID;
        }

        /// <summary>
        /// Only the field matching the constructor used is set; reading another identifier property
        /// gives that field's default value, with no error.
        /// </summary>
        private string _Name;
        private int _iID;
        private string _sID;
        private VelvimexCycloneJaroWinklerComparisonSource _cID;
        private VelvimexCycloneJaroWinklerGroupName _gID;
        private VelvimexDupingSingleColFuzzyComparisonSource _dID;
        private VelvimexDupingConcatenatedFuzzyComparisonSource _cdID;
        
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }

        /// <summary>
        /// Backed by _iID, which only the int constructor, the parameterless constructor or this
        /// setter changes.
        /// </summary>
        public int ItemData
        {
            get
            {
                return _iID;
            }
            set
            {
                _iID = value;
            }
        }

        public string ItemDataString
        {
            get
            {
                return _sID;
            }
            set
            {
                _sID = value;
            }
        }

        public VelvimexCycloneJaroWinklerComparisonSource ItemDataVelvimexCycloneJaroWinklerComparisonSource
        {
            get
            {
                return _cID;
            }
            set
            {
                _cID = value;
            }
        }
        /// <summary>
        /// Backed by _gID, the value passed to the VelvimexCycloneJaroWinklerGroupName constructor.
        /// </summary>
        public VelvimexCycloneJaroWinklerGroupName ItemDataVelvimexCycloneStandardizeGroupName
        {
            get
            {
                return _gID;
            }
            set
            {
                _gID = value;
            }
        }

        public VelvimexDupingSingleColFuzzyComparisonSource ItemDataVelvimexDupingSingleColFuzzyComparisonSource
        {
            get
            {
                return _dID;
            }
            set
            {
                _dID = value;
            }
        }

        public VelvimexDupingConcatenatedFuzzyComparisonSource ItemDataVelvimexDupingConcatenatedFuzzyComparisonSource
        {
            get
            {
                return _cdID;
            }
            set
            {
                _cdID = value;
            }
        }

        /// <summary>
        /// Returns the name alone, never an identifier; an object built with the parameterless
        /// constructor gives an empty string.
        /// </summary>
        public override string ToString()
        {
            return _Name;
        }

    }
}
