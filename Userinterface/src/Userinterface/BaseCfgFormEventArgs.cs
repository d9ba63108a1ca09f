using System;
using System.Collections.Generic;

namespace Userinterface
{
    /// <summary>
    /// Raised by BaseCfgForm.OnReloadDockWindow: the window of the object with ObjectID is to be
    /// rebuilt; Form is the configuration form that raised it.
    /// </summary>
    public class ReloadDockWindowEventArgs : EventArgs
    {
        public uint ObjectID { get; private set; }
        public BaseCfgForm Form { get; private set; }

        public ReloadDockWindowEventArgs(uint objectID, BaseCfgForm form)
        {
            ObjectID = objectID;
            Form = form;
        }
    }

    /// <summary>
    /// Raised by BaseCfgForm.OnChildListOrderChanged: the children of ParentName (empty for the
    /// driver) now stand in the order of ChildNames.
    /// </summary>
    public class ChildListOrderChangedEventArgs : EventArgs
    {
        public string ParentName { get; private set; }
        public List<string> ChildNames { get; private set; }

        public ChildListOrderChangedEventArgs(string parentName, List<string> childNames)
        {
            ParentName = parentName;
            ChildNames = childNames;
        }
    }

    /// <summary>
    /// Raised by BaseCfgForm.OnObjectNameChanged when an object was renamed.
    /// </summary>
    public class ObjectNameChangedEventArgs : EventArgs
    {
        public string ObjectNameOld { get; private set; }
        public string ObjectNameNew { get; private set; }

        public ObjectNameChangedEventArgs(string objectNameOld, string objectNameNew)
        {
            ObjectNameOld = objectNameOld;
            ObjectNameNew = objectNameNew;
        }
    }

    /// <summary>
    /// Raised by BaseCfgForm.OnObjectEnableStateChanged when an object was enabled or disabled.
    /// </summary>
    public class ObjectEnableStateChangedEventArgs : EventArgs
    {
        public string ObjectName { get; private set; }
        public short ObjectEnableState { get; private set; }

        public ObjectEnableStateChangedEventArgs(string objectName, short objectEnableState)
        {
            ObjectName = objectName;
            ObjectEnableState = objectEnableState;
        }
    }
}
