// Stand-in for Telerik UI for WinForms: the drop-down list (RadDropDownList, its element, RadListDataItem) and the position-changing args.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls
{
    public enum RadDropDownStyle { DropDown, DropDownList }
}

namespace Telerik.WinControls.UI.Data
{
    public partial class PositionChangingCancelEventArgs : CancelEventArgs
    {
        public PositionChangingCancelEventArgs(int position) { Position = position; }
        public int Position { get; }
    }
    public delegate void PositionChangingEventHandler(object sender, PositionChangingCancelEventArgs e);

    public partial class PositionChangedEventArgs : EventArgs
    {
        public PositionChangedEventArgs(int position) { Position = position; }
        public int Position { get; }
    }
    public delegate void PositionChangedEventHandler(object sender, PositionChangedEventArgs e);
}

namespace Telerik.WinControls.UI
{
    /// <summary>An entry of a drop-down list. Value is the Text unless a value was given.</summary>
    public partial class RadListDataItem : RadItem
    {
        object value;
        bool hasValue;

        public RadListDataItem() { }
        public RadListDataItem(string text) { Text = text; }
        public RadListDataItem(string text, object value) { Text = text; Value = value; }

        public object Value { get => hasValue ? value : Text; set { this.value = value; hasValue = true; } }
        public object DataBoundItem { get; internal set; }
        public Image Image { get; set; }
        internal RadDropDownListElement Owner;
        public bool Selected => Owner != null && Owner.SelectedItem == this;
        public override string ToString() => Text;
    }

    public partial class RadListDataItemCollection : Collection<RadListDataItem>
    {
        readonly RadDropDownListElement owner;
        internal RadListDataItemCollection(RadDropDownListElement owner) { this.owner = owner; }

        public RadListDataItem Add(string text) { RadListDataItem item = new RadListDataItem(text); Add(item); return item; }
        public void AddRange(params RadListDataItem[] items) { foreach (RadListDataItem i in items) Add(i); }
        public void AddRange(params string[] texts) { foreach (string t in texts) Add(t); }

        protected override void InsertItem(int index, RadListDataItem item)
        {
            base.InsertItem(index, item);
            item.Owner = owner;
            owner.OnItemsChanged(index, +1);
        }
        protected override void SetItem(int index, RadListDataItem item)
        {
            base.SetItem(index, item);
            item.Owner = owner;
            owner.OnItemsChanged(-1, 0);
        }
        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            owner.OnItemsChanged(index, -1);
        }
        protected override void ClearItems()
        {
            foreach (RadListDataItem i in this) i.Owner = null;
            base.ClearItems();
            owner.OnItemsChanged(0, int.MinValue);
        }
    }

    public partial class RadArrowButtonElement : RadItem
    {
        public RadArrowButtonElement() { Fill = new FillPrimitive(); Children.Add(Fill); }
        public FillPrimitive Fill { get; }
    }

    /// <summary>
    /// The list and selection of a drop-down. A selection change (by the user or in code) raises
    /// SelectedIndexChanging, whose Cancel keeps the old selection, then SelectedIndexChanged.
    /// Items removed under the selection clear it and raise only SelectedIndexChanged.
    /// </summary>
    public partial class RadDropDownListElement : RadItem
    {
        int selectedIndex = -1;
        string text = "";
        object dataSource;
        ComboBox view;
        bool syncing;

        public RadDropDownListElement()
        {
            Items = new RadListDataItemCollection(this);
            TextBox = new RadTextBoxElement();
            ArrowButton = new RadArrowButtonElement();
            Children.Add(TextBox);
            Children.Add(ArrowButton);
        }

        public event PositionChangingEventHandler SelectedIndexChanging;
        public event PositionChangedEventHandler SelectedIndexChanged;

        /// <summary>The control whose own Selected* events are raised with this element's.</summary>
        internal RadDropDownList OwnerControl;
        /// <summary>Asked after SelectedIndexChanging; false stops the change (the grid editor's ValueChanging).</summary>
        internal Func<int, bool> ApproveChange;

        public RadListDataItemCollection Items { get; }
        public RadTextBoxElement TextBox { get; }
        public RadArrowButtonElement ArrowButton { get; }
        public RadAutoSizeMode AutoSizeMode { get; set; }
        public RadDropDownStyle DropDownStyle { get; set; } = RadDropDownStyle.DropDown;
        public bool EnableMouseWheel { get; set; } = true;
        public bool ReadOnly { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }

        public int SelectedIndex { get => selectedIndex; set => ChangeSelection(value); }

        public RadListDataItem SelectedItem
        {
            get => selectedIndex >= 0 && selectedIndex < Items.Count ? Items[selectedIndex] : null;
            set => ChangeSelection(value == null ? -1 : Items.IndexOf(value));
        }

        public object SelectedValue
        {
            get => SelectedItem?.Value;
            set
            {
                int index = -1;
                if (value != null)
                    for (int i = 0; i < Items.Count && index < 0; i++)
                        if (Equals(Items[i].Value, value)) index = i;
                ChangeSelection(index);
            }
        }

        public override string Text
        {
            get => text;
            set { text = value ?? ""; SyncView(); OnTextChanged(EventArgs.Empty); }
        }

        /// <summary>Fills the items from a list (DisplayMember/ValueMember name its properties); null empties them.</summary>
        public object DataSource
        {
            get => dataSource;
            set
            {
                // Items are copied from the source once, when it is set, and DisplayMember and
                // ValueMember are read only at that moment. In this stub, later changes to the
                // list, or to either member name, do not reach the items. Telerik's binding
                // follows a list that reports its changes.
                dataSource = value;
                Items.Clear();
                if (value is IListSource ls) value = ls.GetList();
                if (value is IEnumerable list)
                    foreach (object o in list)
                        Items.Add(new RadListDataItem(Convert.ToString(Member(o, DisplayMember)), Member(o, ValueMember)) { DataBoundItem = o });
            }
        }

        static object Member(object o, string name)
        {
            if (string.IsNullOrEmpty(name) || o == null) return o;
            PropertyDescriptor p = TypeDescriptor.GetProperties(o)[name];
            return p != null ? p.GetValue(o) : o;
        }

        /// <summary>Selects the index through the Changing events; false when the change was stopped.</summary>
        internal bool ChangeSelection(int index)
        {
            if (index < -1 || index >= Items.Count) throw new ArgumentOutOfRangeException(nameof(index));
            if (index == selectedIndex) { SyncView(); return true; }
            PositionChangingCancelEventArgs changing = new PositionChangingCancelEventArgs(index);
            SelectedIndexChanging?.Invoke(this, changing);
            OwnerControl?.RaiseSelectedIndexChanging(changing);
            if (changing.Cancel || (ApproveChange != null && !ApproveChange(index))) { SyncView(); return false; }
            Commit(index);
            return true;
        }

        void Commit(int index)
        {
            selectedIndex = index;
            text = index >= 0 ? Items[index].Text : "";
            SyncView();
            PositionChangedEventArgs changed = new PositionChangedEventArgs(index);
            SelectedIndexChanged?.Invoke(this, changed);
            OwnerControl?.RaiseSelectedIndexChanged(changed);
        }

        internal void OnItemsChanged(int index, int delta)
        {
            if (delta == int.MinValue || (delta < 0 && index == selectedIndex))
            {
                if (selectedIndex != -1) { Commit(-1); return; }
            }
            else if (delta != 0 && index <= selectedIndex) selectedIndex += delta;
            SyncView();
        }

        /// <summary>Shows the items and selection in a ComboBox; the user's choice there goes through ChangeSelection.</summary>
        internal void AttachView(ComboBox combo)
        {
            view = combo;
            combo.SelectionChangeCommitted += (s, e) => { if (!syncing && !ReadOnly) ChangeSelection(combo.SelectedIndex); else SyncView(); };
            combo.TextUpdate += (s, e) => { if (!syncing) text = combo.Text; };
            combo.MouseWheel += (s, e) => { if (!EnableMouseWheel && e is HandledMouseEventArgs h) h.Handled = true; };
            SyncView();
        }

        internal void SyncView()
        {
            if (view == null || syncing) return;
            syncing = true;
            try
            {
                view.DropDownStyle = DropDownStyle == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
                view.BeginUpdate();
                bool same = view.Items.Count == Items.Count;
                for (int i = 0; same && i < Items.Count; i++) same = ReferenceEquals(view.Items[i], Items[i]);
                if (!same)
                {
                    view.Items.Clear();
                    foreach (RadListDataItem item in Items) view.Items.Add(item);
                }
                view.EndUpdate();
                view.SelectedIndex = selectedIndex;
                if (view.DropDownStyle == ComboBoxStyle.DropDown && view.Text != text) view.Text = text;
                view.Invalidate();
            }
            finally { syncing = false; }
        }
    }

    public partial class RadDropDownListEditorElement : RadDropDownListElement
    {
    }

    /// <summary>A drop-down list control: a WinForms ComboBox inside showing DropDownListElement.</summary>
    public partial class RadDropDownList : RadControl
    {
        readonly ComboBox combo;

        public RadDropDownList()
        {
            DropDownListElement = new RadDropDownListElement { OwnerControl = this };
            RootElement.Children.Add(DropDownListElement);
            combo = Hosting.Host(this, new ComboBox { IntegralHeight = false });
            DropDownListElement.AttachView(combo);
            DropDownListElement.TextChanged += (s, e) => OnTextChanged(e);
            Size = new Size(125, combo.PreferredHeight);
        }

        public event PositionChangingEventHandler SelectedIndexChanging;
        public event PositionChangedEventHandler SelectedIndexChanged;

        internal void RaiseSelectedIndexChanging(PositionChangingCancelEventArgs e) => SelectedIndexChanging?.Invoke(this, e);
        internal void RaiseSelectedIndexChanged(PositionChangedEventArgs e) => SelectedIndexChanged?.Invoke(this, e);

        public RadDropDownListElement DropDownListElement { get; }
        public RadListDataItemCollection Items => DropDownListElement.Items;
        public int SelectedIndex { get => DropDownListElement.SelectedIndex; set => DropDownListElement.SelectedIndex = value; }
        public RadListDataItem SelectedItem { get => DropDownListElement.SelectedItem; set => DropDownListElement.SelectedItem = value; }
        public object SelectedValue { get => DropDownListElement.SelectedValue; set => DropDownListElement.SelectedValue = value; }
        public override string Text { get => DropDownListElement.Text; set => DropDownListElement.Text = value; }

        /// <summary>Replaces the selected part of the text; with nothing selected in the box, the whole text.</summary>
        public string SelectedText
        {
            get => combo.SelectedText;
            set => DropDownListElement.Text = value;
        }

        public RadDropDownStyle DropDownStyle
        {
            get => DropDownListElement.DropDownStyle;
            set { DropDownListElement.DropDownStyle = value; DropDownListElement.SyncView(); }
        }
        public bool ReadOnly { get => DropDownListElement.ReadOnly; set => DropDownListElement.ReadOnly = value; }
        /// <summary>
        /// This value is only stored and nothing in this stub reads it, whereas Telerik uses it to
        /// turn the popup's opening animation on or off.
        /// </summary>
        public bool DropDownAnimationEnabled { get; set; }
        public int DropDownHeight { get => combo.DropDownHeight; set => combo.DropDownHeight = Math.Max(1, value); }
        /// <summary>
        /// This value is only stored; the popup here is the ComboBox's own list, which never sees
        /// it. In Telerik it sets the smallest size of the popup.
        /// </summary>
        public Size DropDownMinSize { get; set; }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); combo.Focus(); }
    }
}
