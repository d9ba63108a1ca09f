using IxroTra;
using Telerik.WinControls.UI;


namespace Userinterface
{
    public partial class FormHelpAbout : RadForm
    {
        /// <summary>
        /// About box: a panel holding the logo picture, which InitializeComponent sets.
        /// </summary>
        public FormHelpAbout()
        {
            InitializeComponent();
        }
    }
}
