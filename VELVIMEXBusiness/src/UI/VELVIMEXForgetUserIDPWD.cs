/*
 * Dialog form whose constructor only builds the designer-defined controls; no event handlers are
 * attached.
 */
using System.Windows.Forms;

namespace VELVIMEX.Business.UI
{
    public partial class VELVIMEXForgetUserIDPWD : Form
    {
        public VELVIMEXForgetUserIDPWD()
        {
            // Creates and lays out the controls; their fields stay null until this runs.
            InitializeComponent();
        }
    }
}
