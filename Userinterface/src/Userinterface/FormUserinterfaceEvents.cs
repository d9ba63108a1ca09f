/*
 * Delegates for server wait-state and object-property change events, whose handlers return a bool.
 */
namespace Userinterface
{
    public delegate bool ServerWaitStateChangedEventHandler(object sender, ServerWaitStateChangedEventArgs e);
    public delegate bool ServerObjectPropertyChangedEventHandler(object sender, ServerObjectPropertyChangedEventArgs e);
}
