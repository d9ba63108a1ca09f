/*
 * Event data carrying an object's old and new names, set once in the constructor and read through
 * getter-only properties, plus a writable Handled flag that starts false.
 */
using System;


namespace IxroTra
{
    public class ObjectsNameChangedEventArgs : EventArgs
    {
        private string nameOld;
        private string nameNew;

        public ObjectsNameChangedEventArgs(string nameOld, string nameNew)
        {
            this.nameOld = nameOld;
            this.nameNew = nameNew;
        }

        public bool Handled { get; set; }

        public string ObjectNameOld
        {
            get { return this.nameOld; }
        }

        public string ObjectNameNew
        {
            get { return this.nameNew; }
        }
    }
}
