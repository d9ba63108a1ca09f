/*
 * Two delegate types whose handlers return a bool instead of void.
 */
namespace IxroTra
{
    public delegate bool ObjectListChangedEventHandler(object sender, ObjectListChangedEventArgs e);

    public delegate bool ObjectsNameChangedEventHandler(object sender, ObjectsNameChangedEventArgs e);
}
