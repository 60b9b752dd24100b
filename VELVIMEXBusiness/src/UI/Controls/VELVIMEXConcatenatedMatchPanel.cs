namespace VELVIMEX.Business.UI.Controls
{
    public partial class VELVIMEXConcatenatedMatchPanel : VELVIMEXCycloneBasePanel
    {
        /// <summary>
        /// Row panel derived from VELVIMEXCycloneBasePanel, labelled ConcatenatedMatch.
        /// </summary>
        public VELVIMEXConcatenatedMatchPanel()
        {
            InitializeComponent();
        }
    }
}
