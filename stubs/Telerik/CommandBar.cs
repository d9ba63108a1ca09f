// Stand-in for Telerik UI for WinForms: RadCommandBar with rows, strips and drop-down lists.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI
{
    /// <summary>A collection whose items become children of the owner element and whose changes are told.</summary>
    public partial class CommandBarCollection<T> : Collection<T> where T : RadElement
    {
        private readonly RadElement owner;
        internal event EventHandler Changed;

        internal CommandBarCollection(RadElement owner) { this.owner = owner; }

        public void AddRange(params T[] items)
        {
            foreach (T item in items) Add(item);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            item.Parent = owner;
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void SetItem(int index, T item)
        {
            this[index].Parent = null;
            base.SetItem(index, item);
            item.Parent = owner;
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            base.RemoveItem(index);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            foreach (T item in this) item.Parent = null;
            base.ClearItems();
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A bar of strips of items, one row under the other. Each drop-down list of a strip is shown
    /// as a plain drop-down box; picking an entry goes through the list's SelectedIndexChanging.
    /// </summary>
    public partial class RadCommandBar : RadControl
    {
        private const int RowHeight = 28;
        private readonly RadElement barElement = new RadElement();
        private bool rebuildQueued;

        public RadCommandBar()
        {
            RootElement.Children.Add(barElement);
            Rows = new CommandBarCollection<CommandBarRowElement>(barElement);
            Rows.Changed += delegate { Rebuild(); };
            Dock = DockStyle.Top;
            Height = RowHeight + 2;
        }

        public CommandBarCollection<CommandBarRowElement> Rows { get; private set; }

        /// <summary>Lays the item controls out again (after any change of rows, strips or items).</summary>
        internal void Rebuild()
        {
            if (IsInitializing) { rebuildQueued = true; return; }
            SuspendLayout();
            Controls.Clear();
            int y = 1;
            foreach (CommandBarRowElement row in Rows)
            {
                int x = 4;
                foreach (CommandBarStripElement strip in row.Strips)
                {
                    if (strip.Visibility != ElementVisibility.Visible) continue;
                    foreach (RadCommandBarBaseItem item in strip.Items)
                    {
                        if (item.Visibility != ElementVisibility.Visible) continue;
                        Control c = item.HostControl;
                        if (c == null) continue;
                        c.Location = new Point(x, y + (RowHeight - c.Height) / 2);
                        Controls.Add(c);
                        x += c.Width + 4;
                    }
                    x += 8;
                }
                y += RowHeight;
            }
            Height = Math.Max(RowHeight, y - 1) + 2;
            ResumeLayout();
        }

        public override void EndInit()
        {
            base.EndInit();
            if (rebuildQueued) { rebuildQueued = false; Rebuild(); }
        }
    }

    /// <summary>A row of a RadCommandBar.</summary>
    public partial class CommandBarRowElement : RadElement
    {
        public CommandBarRowElement()
        {
            Strips = new CommandBarCollection<CommandBarStripElement>(this);
            Strips.Changed += delegate { (ElementTree?.Control as RadCommandBar)?.Rebuild(); };
        }

        public CommandBarCollection<CommandBarStripElement> Strips { get; private set; }
    }

    /// <summary>A strip of items within a command bar row.</summary>
    public partial class CommandBarStripElement : RadElement
    {
        public CommandBarStripElement()
        {
            Items = new CommandBarCollection<RadCommandBarBaseItem>(this);
            Items.Changed += delegate { (ElementTree?.Control as RadCommandBar)?.Rebuild(); };
        }

        public CommandBarCollection<RadCommandBarBaseItem> Items { get; private set; }

        public string DisplayName { get; set; }
    }

    /// <summary>The base of the items of a command bar strip.</summary>
    public partial class RadCommandBarBaseItem : RadItem
    {
        public string DisplayName { get; set; }

        /// <summary>The plain control that shows the item in the bar (null: not shown).</summary>
        internal virtual Control HostControl { get { return null; } }
    }

    /// <summary>
    /// A drop-down list of a command bar. Choosing an entry (or setting SelectedIndex) raises
    /// SelectedIndexChanging, which can cancel (the list then keeps its selection), and
    /// SelectedIndexChanged.
    /// </summary>
    public partial class CommandBarDropDownList : RadCommandBarBaseItem
    {
        private readonly ComboBox combo = new ComboBox();
        private int selectedIndex = -1;
        private bool syncing;

        public CommandBarDropDownList()
        {
            Items = new ObservableItems(this);
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Width = 140;
            combo.SelectionChangeCommitted += delegate
            {
                if (syncing) return;
                SelectedIndex = combo.SelectedIndex;
                SyncCombo();
            };
        }

        /// <summary>The entries.</summary>
        public Collection<RadListDataItem> Items { get; private set; }

        public int MaxDropDownItems
        {
            get { return combo.MaxDropDownItems; }
            set { combo.MaxDropDownItems = Math.Max(1, value); }
        }

        /// <summary>The width of the box in the bar.</summary>
        public int Width
        {
            get { return combo.Width; }
            set { combo.Width = value; }
        }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < -1 || value >= Items.Count) throw new ArgumentOutOfRangeException("value");
                if (value == selectedIndex) return;
                PositionChangingCancelEventArgs changing = new PositionChangingCancelEventArgs(value);
                SelectedIndexChanging?.Invoke(this, changing);
                if (changing.Cancel) { SyncCombo(); return; }
                selectedIndex = value;
                SyncCombo();
                SelectedIndexChanged?.Invoke(this, new PositionChangedEventArgs(value));
            }
        }

        public RadListDataItem SelectedItem
        {
            get { return selectedIndex >= 0 && selectedIndex < Items.Count ? Items[selectedIndex] : null; }
            set { SelectedIndex = value == null ? -1 : Items.IndexOf(value); }
        }

        public event PositionChangingEventHandler SelectedIndexChanging;
        public event PositionChangedEventHandler SelectedIndexChanged;

        internal override Control HostControl { get { return combo; } }

        private void SyncCombo()
        {
            syncing = true;
            try
            {
                combo.BeginUpdate();
                if (combo.Items.Count != Items.Count)
                {
                    combo.Items.Clear();
                    foreach (RadListDataItem item in Items) combo.Items.Add(item.Text ?? string.Empty);
                }
                else
                {
                    for (int i = 0; i < Items.Count; i++)
                        if ((string)combo.Items[i] != (Items[i].Text ?? string.Empty)) combo.Items[i] = Items[i].Text ?? string.Empty;
                }
                combo.EndUpdate();
                combo.SelectedIndex = selectedIndex;
            }
            finally { syncing = false; }
        }

        private sealed class ObservableItems : Collection<RadListDataItem>
        {
            private readonly CommandBarDropDownList owner;
            public ObservableItems(CommandBarDropDownList owner) { this.owner = owner; }

            protected override void InsertItem(int index, RadListDataItem item)
            {
                base.InsertItem(index, item);
                if (owner.selectedIndex >= index) owner.selectedIndex++;
                owner.SyncCombo();
            }

            protected override void SetItem(int index, RadListDataItem item)
            {
                base.SetItem(index, item);
                owner.SyncCombo();
            }

            protected override void RemoveItem(int index)
            {
                base.RemoveItem(index);
                if (owner.selectedIndex == index) owner.selectedIndex = -1;
                else if (owner.selectedIndex > index) owner.selectedIndex--;
                owner.SyncCombo();
            }

            protected override void ClearItems()
            {
                base.ClearItems();
                owner.selectedIndex = -1;
                owner.SyncCombo();
            }
        }
    }
}
