// Stand-in for Telerik UI for WinForms: the toggle buttons' state event arguments and handlers.
using System;
using System.ComponentModel;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    /// <summary>Raised before a toggle state changes; Cancel keeps the old state.</summary>
    public partial class StateChangingEventArgs : CancelEventArgs
    {
        public StateChangingEventArgs(ToggleState oldValue, ToggleState newValue, bool cancel) : base(cancel)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public ToggleState OldValue { get; private set; }
        public ToggleState NewValue { get; private set; }
    }

    /// <summary>Raised after a toggle state changed.</summary>
    public partial class StateChangedEventArgs : EventArgs
    {
        public StateChangedEventArgs(ToggleState toggleState) { ToggleState = toggleState; }
        public ToggleState ToggleState { get; private set; }
    }

    public delegate void StateChangingEventHandler(object sender, StateChangingEventArgs args);
    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);
}
