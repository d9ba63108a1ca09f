// Stand-in for Telerik UI for WinForms: the ribbon's items (tabs, groups, buttons, toggle and drop-down buttons).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    /// <summary>A button of a ribbon group, the quick access toolbar or the ribbon's caption.</summary>
    public partial class RadButtonElement : RadButtonItem
    {
        public RadButtonElement() { }
        public RadButtonElement(string text) { Text = text; }

        /// <summary>Index into the ribbon's ImageList, used when Image is not set.</summary>
        public int ImageIndex { get; set; } = -1;
    }

    /// <summary>A ribbon button with an On/Off state: a click toggles it.</summary>
    public partial class RadToggleButtonElement : RadButtonElement
    {
        private ToggleState toggleState = ToggleState.Off;

        public RadToggleButtonElement() { }
        public RadToggleButtonElement(string text) : base(text) { }

        /// <summary>Setting it raises ToggleStateChanging (which can cancel) and ToggleStateChanged.</summary>
        public ToggleState ToggleState
        {
            get { return toggleState; }
            set
            {
                if (toggleState == value) return;
                StateChangingEventArgs changing = new StateChangingEventArgs(toggleState, value, false);
                ToggleStateChanging?.Invoke(this, changing);
                if (changing.Cancel) return;
                toggleState = value;
                ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(value));
                ElementTree?.Control?.Invalidate();
            }
        }

        public bool IsChecked
        {
            get { return toggleState == ToggleState.On; }
            set { ToggleState = value ? ToggleState.On : ToggleState.Off; }
        }

        public event StateChangingEventHandler ToggleStateChanging;
        public event StateChangedEventHandler ToggleStateChanged;

        /// <summary>A click first toggles the state, then raises Click.</summary>
        protected override void OnClick(EventArgs e)
        {
            ToggleState = toggleState == ToggleState.On ? ToggleState.Off : ToggleState.On;
            base.OnClick(e);
        }
    }

    /// <summary>A ribbon button that opens a menu of its Items.</summary>
    public partial class RadDropDownButtonElement : RadButtonItem
    {
        public RadDropDownButtonElement()
        {
            DropDownMenu = new RadDropDownMenu();
        }

        /// <summary>The menu's items.</summary>
        public RadItemOwnerCollection Items { get { return DropDownMenu.Items; } }

        public RadDropDownMenu DropDownMenu { get; private set; }

        public int ImageIndex { get; set; } = -1;

        /// <summary>Opens the menu below the button (or at the mouse when the button is not on screen).</summary>
        public void ShowDropDown()
        {
            RadRibbonBar ribbon = ElementTree?.Control as RadRibbonBar;
            Rectangle r;
            if (ribbon != null && ribbon.TryGetItemBounds(this, out r))
                DropDownMenu.Show(ribbon, new Point(r.Left, r.Bottom));
            else
                DropDownMenu.Show(Control.MousePosition);
        }

        /// <summary>A click opens the menu, then raises Click.</summary>
        protected override void OnClick(EventArgs e)
        {
            ShowDropDown();
            base.OnClick(e);
        }
    }

    /// <summary>A tab of the ribbon: a caption and the groups shown while it is selected.</summary>
    public partial class RibbonTab : RadItem
    {
        private bool isSelected;

        public RibbonTab()
        {
            Items = new RadItemOwnerCollection(this);
        }

        public RibbonTab(string text) : this() { Text = text; }

        /// <summary>The groups of the tab.</summary>
        public RadItemOwnerCollection Items { get; private set; }

        /// <summary>Setting it true selects the tab in its ribbon (and closes the backstage view).</summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                if (value)
                {
                    RadRibbonBar ribbon = ElementTree?.Control as RadRibbonBar;
                    if (ribbon != null) { ribbon.SelectTab(this); return; }
                }
                isSelected = value;
            }
        }

        internal void SetSelected(bool value) { isSelected = value; }
    }

    /// <summary>A captioned group of items in a ribbon tab.</summary>
    public partial class RadRibbonBarGroup : RadItem
    {
        public RadRibbonBarGroup()
        {
            Items = new RadItemOwnerCollection(this);
        }

        public RadItemOwnerCollection Items { get; private set; }
    }

    /// <summary>Small buttons stacked within a ribbon group.</summary>
    public partial class RadRibbonBarButtonGroup : RadItem
    {
        public RadRibbonBarButtonGroup()
        {
            Items = new RadItemOwnerCollection(this);
        }

        public RadItemOwnerCollection Items { get; private set; }

        /// <summary>Vertical stacks the buttons (the default), Horizontal puts them side by side.</summary>
        public Orientation Orientation { get; set; } = Orientation.Vertical;

        public bool ShowBorder { get; set; }
    }
}
