/*
 * Change-password form whose constructor only builds its designer-defined controls.
 */
using System.Windows.Forms;
using TelraVia.Cyclone;
namespace VELVIMEX.Business.UI
{
    public partial class VELVIMEXChangePassword : Form
    {
        public VELVIMEXChangePassword()
        {
            InitializeComponent();
        }
    }
}
