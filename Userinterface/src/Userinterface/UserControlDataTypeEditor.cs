namespace Userinterface
{
    /// <summary>
    /// Editor control for data types. FormDrvConfig.InitializeData creates it hidden; nothing
    /// else of it is used yet.
    /// </summary>
    public class UserControlDataTypeEditor : System.Windows.Forms.UserControl
    {
        public UserControlDataTypeEditor()
        {
            this.Name = "UserControlDataTypeEditor";
        }
    }
}
