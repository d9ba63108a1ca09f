/*
 * A delegate taking a sender and PropertyValueChangedEventArgs that returns a bool.
 */
namespace IxroTra
{
    public delegate bool PropertyValueChangedEventHandler(object sender, PropertyValueChangedEventArgs e);
}
