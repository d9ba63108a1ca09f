// Stand-in for Telerik UI for WinForms: RadToggleButton.
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// A button that stays pressed (On) or not (Off): a click toggles it. A change of state raises
    /// ToggleStateChanging, which can cancel it, then ToggleStateChanged.
    /// </summary>
    public partial class RadToggleButton : RadButtonBase
    {
        private ToggleState toggleState = ToggleState.Off;

        public ToggleState ToggleState
        {
            get { return toggleState; }
            set
            {
                if (toggleState == value) return;
                StateChangingEventArgs changing = new StateChangingEventArgs(toggleState, value, false);
                OnToggleStateChanging(changing);
                if (changing.Cancel) return;
                toggleState = value;
                ShowState();
                OnToggleStateChanged(new StateChangedEventArgs(value));
            }
        }

        public bool IsChecked
        {
            get { return toggleState == ToggleState.On; }
            set { ToggleState = value ? ToggleState.On : ToggleState.Off; }
        }

        public event StateChangingEventHandler ToggleStateChanging;
        public event StateChangedEventHandler ToggleStateChanged;

        protected virtual void OnToggleStateChanging(StateChangingEventArgs e) { ToggleStateChanging?.Invoke(this, e); }
        protected virtual void OnToggleStateChanged(StateChangedEventArgs e) { ToggleStateChanged?.Invoke(this, e); }

        /// <summary>A click toggles the state, then raises Click.</summary>
        protected override void OnClick(EventArgs e)
        {
            ToggleState = toggleState == ToggleState.On ? ToggleState.Off : ToggleState.On;
            base.OnClick(e);
        }

        /// <summary>The pressed look of the inner button while the state is On.</summary>
        private void ShowState()
        {
            if (toggleState == ToggleState.On)
            {
                Inner.FlatStyle = FlatStyle.Flat;
                Inner.FlatAppearance.BorderColor = SystemColors.Highlight;
                Inner.FlatAppearance.BorderSize = 2;
                Inner.BackColor = SystemColors.ControlLightLight;
            }
            else
            {
                Inner.FlatStyle = FlatStyle.Standard;
                Inner.BackColor = SystemColors.Control;
                Inner.UseVisualStyleBackColor = true;
            }
        }
    }
}
