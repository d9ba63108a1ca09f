using IxroTra;
using ICSUserinterface;
using ICSDrvClassLibrary;
using ICSForms;


namespace JalvaDex
{
    public partial class CHFBFormHelpAbout : CICSFormHelpAbout
    {
        /// <summary>
        /// About box that differs from the base only in the logo image set in InitializeComponent.
        /// </summary>
        public CHFBFormHelpAbout()
        {
            InitializeComponent();
        }
    }
}
