/*
 * Shows a fixed dialog of weight, percentage and true/false fields, which start disabled, all laid
 * out by the designer.
 */
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;

namespace VELVIMEX.Business.UI
{
    /// <summary>
    /// In Stream profile Setup
    /// </summary>
    public partial class VELVIMEXInStreamProfileBaseLine : Form
    {
        public VELVIMEXInStreamProfileBaseLine()
        {
            // Must run before any control field is touched, since it creates every one of them.
            InitializeComponent();
            
        }
    }
}
