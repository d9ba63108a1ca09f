/*
 * Event data for a property value change, naming the object both by numeric ID and by name; the
 * PropertyInfo says which property changed but carries no old or new value.
 */
using System;
using System.Reflection;


namespace IxroTra
{
    public class PropertyValueChangedEventArgs : EventArgs
    {
        private PropertyInfo propertyInfo;
        private string objectName;
        private uint objectID;

        public PropertyValueChangedEventArgs(PropertyInfo propertyInfo, uint objectID, string objectName)
        {
            this.objectID = objectID;
            this.propertyInfo = propertyInfo;
            this.objectName = objectName;
        }

        /// <summary>
        /// Starts false; it is the only member a handler can change.
        /// </summary>
        public bool Handled { get; set; }

        public PropertyInfo Property
        {
            get { return this.propertyInfo; }
        }

        public uint ObjectID
        {
            get { return this.objectID; }
        }

        public string ObjectName
        {
            get { return this.objectName; }
        }
    }
}
