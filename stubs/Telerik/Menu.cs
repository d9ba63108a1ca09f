// Stand-in for Telerik UI for WinForms: button items, menu items, RadDropDownMenu and RadContextMenu.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// The items of an owner (menu, ribbon group, tab…). Items added become children of the
    /// owner element, so they share its element tree; the owner is told of every change.
    /// </summary>
    public partial class RadItemOwnerCollection : Collection<RadItem>
    {
        private readonly RadElement owner;
        internal event EventHandler Changed;

        public RadItemOwnerCollection() { }
        public RadItemOwnerCollection(RadElement owner) { this.owner = owner; }

        public void AddRange(params RadItem[] items)
        {
            foreach (RadItem item in items) Add(item);
        }

        protected override void InsertItem(int index, RadItem item)
        {
            base.InsertItem(index, item);
            if (owner != null) item.Parent = owner;
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void SetItem(int index, RadItem item)
        {
            if (owner != null && this[index].Parent == owner) this[index].Parent = null;
            base.SetItem(index, item);
            if (owner != null) item.Parent = owner;
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            if (owner != null && this[index].Parent == owner) this[index].Parent = null;
            base.RemoveItem(index);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            if (owner != null)
                foreach (RadItem item in this)
                    if (item.Parent == owner) item.Parent = null;
            base.ClearItems();
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>An item with text and image that is clicked.</summary>
    public partial class RadButtonItem : RadItem
    {
        public Image Image { get; set; }
        public TextImageRelation TextImageRelation { get; set; } = TextImageRelation.Overlay;
        public ContentAlignment ImageAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleCenter;
    }

    /// <summary>The base of the items of a menu.</summary>
    public partial class RadMenuItemBase : RadButtonItem
    {
        public RadMenuItemBase()
        {
            Items = new RadItemOwnerCollection(this);
        }

        /// <summary>The sub-items, shown as a sub-menu.</summary>
        public RadItemOwnerCollection Items { get; private set; }
    }

    /// <summary>A menu entry: Click runs when it is chosen.</summary>
    public partial class RadMenuItem : RadMenuItemBase
    {
        public RadMenuItem() { }
        public RadMenuItem(string text) { Text = text; }
        public RadMenuItem(string text, object tag) { Text = text; Tag = tag; }
    }

    /// <summary>A caption line within a menu; it is not chosen.</summary>
    public partial class RadMenuHeaderItem : RadMenuItemBase
    {
        public RadMenuHeaderItem() { }
        public RadMenuHeaderItem(string text) { Text = text; }
    }

    /// <summary>A separator line within a menu.</summary>
    public partial class RadMenuSeparatorItem : RadMenuItemBase
    {
    }

    /// <summary>
    /// A pop-up menu of items. Show opens it at a point (a plain ContextMenuStrip built from the
    /// items as they are then); choosing an entry runs the item's Click.
    /// </summary>
    public partial class RadDropDownMenu : Component
    {
        private ContextMenuStrip strip;

        public RadDropDownMenu()
        {
            Items = new RadItemOwnerCollection();
        }

        public RadItemOwnerCollection Items { get; private set; }

        /// <summary>Whether the menu is open.</summary>
        public bool IsVisible { get { return strip != null && strip.Visible; } }

        public event CancelEventHandler DropDownOpening;
        public event EventHandler DropDownClosed;

        /// <summary>Opens the menu at a point of the control's client area.</summary>
        public void Show(Control control, Point location)
        {
            ContextMenuStrip s = Build();
            if (s == null) return;
            s.Show(control, location);
        }

        /// <summary>Opens the menu at a point of the screen.</summary>
        public void Show(Point screenLocation)
        {
            ContextMenuStrip s = Build();
            if (s == null) return;
            s.Show(screenLocation);
        }

        public void Show(int x, int y) { Show(new Point(x, y)); }

        public void Hide()
        {
            if (strip != null) strip.Close();
        }

        private ContextMenuStrip Build()
        {
            CancelEventArgs opening = new CancelEventArgs();
            DropDownOpening?.Invoke(this, opening);
            if (opening.Cancel) return null;
            if (strip != null) { strip.Close(); strip.Dispose(); }
            strip = new ContextMenuStrip();
            strip.Closed += delegate { DropDownClosed?.Invoke(this, EventArgs.Empty); };
            Fill(strip.Items, Items);
            return strip;
        }

        internal static void Fill(ToolStripItemCollection target, IEnumerable<RadItem> items)
        {
            foreach (RadItem item in items)
            {
                if (item.Visibility == ElementVisibility.Collapsed) continue;
                if (item is RadMenuSeparatorItem)
                {
                    target.Add(new ToolStripSeparator());
                    continue;
                }
                ToolStripMenuItem entry = new ToolStripMenuItem(item.Text);
                RadButtonItem button = item as RadButtonItem;
                if (button != null)
                {
                    entry.Image = button.Image;
                    entry.TextImageRelation = button.TextImageRelation;
                }
                entry.Enabled = item.Enabled;
                entry.Visible = item.Visibility == ElementVisibility.Visible;
                if (item is RadMenuHeaderItem)
                {
                    entry.Enabled = false;
                    entry.Font = new Font(entry.Font, FontStyle.Bold);
                }
                RadMenuItemBase menuItem = item as RadMenuItemBase;
                if (menuItem != null && menuItem.Items.Count > 0)
                    Fill(entry.DropDownItems, menuItem.Items);
                else
                {
                    RadItem clicked = item;
                    entry.Click += delegate { clicked.PerformClick(); };
                }
                target.Add(entry);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && strip != null) { strip.Dispose(); strip = null; }
            base.Dispose(disposing);
        }
    }

    /// <summary>A context menu component: its Items are shown by Show at a point.</summary>
    public partial class RadContextMenu : Component
    {
        public RadContextMenu() { DropDown = new RadDropDownMenu(); }
        public RadContextMenu(IContainer container) : this() { if (container != null) container.Add(this); }

        /// <summary>The pop-up that holds and shows the items.</summary>
        public RadDropDownMenu DropDown { get; private set; }

        public RadItemOwnerCollection Items { get { return DropDown.Items; } }

        public string ThemeName { get; set; }

        public void Show(Control control, Point location) { DropDown.Show(control, location); }
        public void Show(Point screenLocation) { DropDown.Show(screenLocation); }
        public void Show(int x, int y) { DropDown.Show(x, y); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) DropDown.Dispose();
            base.Dispose(disposing);
        }
    }
}
