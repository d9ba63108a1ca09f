/*
 * Event data for a change to a list of objects: the operation, the ID of the object concerned, and
 * the IDs of its previous and next neighbours, all fixed in the constructor and exposed through
 * getter-only properties.
 */
using System;


namespace IxroTra
{
    public class ObjectListChangedEventArgs : EventArgs
    {
        public enum Action
        {
            /// <summary>
            /// Values are explicit, so casting an Action to or from an integer maps Clear to 0
            /// through Resort to 3.
            /// </summary>
            Clear = 0,
            Remove = 1,
            Add = 2,
            Resort = 3
        }

        private Action listAction;
        private uint objectID;
        private uint previousObjectID;
        private uint nextObjectID;

        public ObjectListChangedEventArgs(Action listAction, uint objectID, uint previousObjectID, uint nextObjectID)
        {
            this.listAction = listAction;
            this.objectID = objectID;
            this.previousObjectID = previousObjectID;
            this.nextObjectID = nextObjectID;
        }

        /// <summary>
        /// Starts false and is the only writable member of this event data.
        /// </summary>
        public bool Handled { get; set; }

        public Action ListOperation
        {
            get
            {
                return this.listAction;
            }
        }

        public uint ObjectID
        {
            get
            {
                return this.objectID;
            }
        }

        public uint PreviousObjectID
        {
            get
            {
                return this.previousObjectID;
            }
        }

        public uint NextObjectID
        {
            get
            {
                return this.nextObjectID;
            }
        }
    }
}
