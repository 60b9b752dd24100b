/*
 * Builds a row of docked slots with sequence label, move and remove icons.
 */
namespace VELVIMEX.Business.UI.Controls
{
    using System.Windows.Forms;

    public partial class VELVIMEXCycloneBasePanel : UserControl
    {
        public VELVIMEXCycloneBasePanel()
        {
            InitializeComponent();
        }
    }
}
