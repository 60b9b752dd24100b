/*
 * Declares a private enum nested in the partial form, numbering its five members from 1.
 */
using System.Windows.Forms;
using System.Data.SqlClient;

using DataBaseEnumeration;

namespace VELVIMEX.Business.UI
{
    public partial class AMBeCartographyMain : Form
    {
        private enum PropertyWindowMode
        {
            source = 1,
            schema = 2,
            table = 3,
            column = 4,
            /// <summary>
            /// An unassigned field of this type holds 0, which is no member, not none.
            /// </summary>
            none = 5
        }
   }
}
