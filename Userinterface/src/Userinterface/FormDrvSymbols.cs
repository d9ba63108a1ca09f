/*
 * Shows a symbol table by filling the form with one docked user control; InitializeData hands the
 * caller's driver, object and binding list, plus the stored parent, to that control.
 */
using IxroTra;
using System.ComponentModel;

namespace Userinterface
{
    public partial class FormDrvSymbols : BaseSymForm
    {

        public FormDrvSymbols(RadFormMain parent, CErrorLogger logger)
        {
            this.parent = parent;
            this.logger = logger;
            InitializeComponent();
        }

        public void InitializeData(CHFBDrv driver, CHFBObjectBase driverOrChannelOrDevice, BindingList<CSymTableEntry> symbolTable)
        {
            // Needs the constructor to have run first, since InitializeComponent creates
            // userControlDrvSymbols.
            userControlDrvSymbols.InitializeData(parent, driver, driverOrChannelOrDevice, symbolTable);
        }
    }
}
