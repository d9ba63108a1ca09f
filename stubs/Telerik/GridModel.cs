// Stand-in for Telerik UI for WinForms: the grid's data model (templates, columns, column groups, rows, cells, data binding, filter descriptors, event args).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.Data
{
    public enum FilterOperator
    {
        None, IsEqualTo, IsNotEqualTo, IsLessThan, IsLessThanOrEqualTo, IsGreaterThan, IsGreaterThanOrEqualTo,
        Contains, NotContains, StartsWith, EndsWith, IsNull, IsNotNull,
    }

    /// <summary>A row filter: the value of the column PropertyName compared with Value by Operator.</summary>
    public partial class FilterDescriptor
    {
        public FilterDescriptor() { }
        public FilterDescriptor(string propertyName, FilterOperator filterOperator, object value) { PropertyName = propertyName; Operator = filterOperator; Value = value; }
        public string PropertyName { get; set; }
        public FilterOperator Operator { get; set; }
        public object Value { get; set; }

        internal bool Matches(object cellValue)
        {
            string a = Convert.ToString(cellValue, CultureInfo.InvariantCulture) ?? "", b = Convert.ToString(Value, CultureInfo.InvariantCulture) ?? "";
            switch (Operator)
            {
                case FilterOperator.IsEqualTo: return UI.GridValues.Compare(cellValue, Value) == 0;
                case FilterOperator.IsNotEqualTo: return UI.GridValues.Compare(cellValue, Value) != 0;
                case FilterOperator.IsLessThan: return UI.GridValues.Compare(cellValue, Value) < 0;
                case FilterOperator.IsLessThanOrEqualTo: return UI.GridValues.Compare(cellValue, Value) <= 0;
                case FilterOperator.IsGreaterThan: return UI.GridValues.Compare(cellValue, Value) > 0;
                case FilterOperator.IsGreaterThanOrEqualTo: return UI.GridValues.Compare(cellValue, Value) >= 0;
                case FilterOperator.Contains: return a.IndexOf(b, StringComparison.OrdinalIgnoreCase) >= 0;
                case FilterOperator.NotContains: return a.IndexOf(b, StringComparison.OrdinalIgnoreCase) < 0;
                case FilterOperator.StartsWith: return a.StartsWith(b, StringComparison.OrdinalIgnoreCase);
                case FilterOperator.EndsWith: return a.EndsWith(b, StringComparison.OrdinalIgnoreCase);
                case FilterOperator.IsNull: return cellValue == null || cellValue is DBNull;
                case FilterOperator.IsNotNull: return !(cellValue == null || cellValue is DBNull);
                default: return true;
            }
        }
    }

    /// <summary>The grid's filters; a change refilters the rows, once per BeginUpdate/EndUpdate.</summary>
    public partial class FilterDescriptorCollection : Collection<FilterDescriptor>
    {
        int updating;
        bool pending;
        internal event EventHandler Changed;

        public void BeginUpdate() => updating++;
        public void EndUpdate() { if (updating > 0 && --updating == 0 && pending) Raise(); }
        public void Remove(string propertyName)
        {
            for (int i = Count - 1; i >= 0; i--) if (this[i].PropertyName == propertyName) RemoveAt(i);
        }

        protected override void InsertItem(int index, FilterDescriptor item) { base.InsertItem(index, item); Raise(); }
        protected override void SetItem(int index, FilterDescriptor item) { base.SetItem(index, item); Raise(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Raise(); }
        protected override void ClearItems() { base.ClearItems(); Raise(); }

        void Raise()
        {
            if (updating > 0) { pending = true; return; }
            pending = false;
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace Telerik.WinControls.UI
{
    internal static class GridValues
    {
        internal static bool IsNumber(object v) => v is sbyte || v is byte || v is short || v is ushort || v is int || v is uint || v is long || v is ulong || v is float || v is double || v is decimal;

        internal static bool IsNumberType(Type t)
        {
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.SByte: case TypeCode.Byte: case TypeCode.Int16: case TypeCode.UInt16: case TypeCode.Int32: case TypeCode.UInt32:
                case TypeCode.Int64: case TypeCode.UInt64: case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal: return !t.IsEnum;
                default: return false;
            }
        }

        internal static int Compare(object a, object b)
        {
            if (a == null || a is DBNull) return b == null || b is DBNull ? 0 : -1;
            if (b == null || b is DBNull) return 1;
            if (IsNumber(a) && IsNumber(b)) return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
            if (a is bool && b is bool || a.GetType() == b.GetType() && a is IComparable c) return ((IComparable)a).CompareTo(b);
            return string.Compare(Convert.ToString(a, CultureInfo.CurrentCulture), Convert.ToString(b, CultureInfo.CurrentCulture), StringComparison.CurrentCulture);
        }

        internal static bool ToBool(object v)
        {
            if (v == null || v is DBNull) return false;
            if (v is bool b) return b;
            if (IsNumber(v)) return Convert.ToDecimal(v) != 0;
            if (v is string s) return bool.TryParse(s, out bool r) ? r : s.Trim() == "1";
            if (v is CheckState cs) return cs == CheckState.Checked;
            return false;
        }

        /// <summary>Converts a value to a property type (enums, numbers, strings, nullables).</summary>
        internal static object To(object v, Type t)
        {
            if (v == null || v is DBNull) return t.IsValueType && Nullable.GetUnderlyingType(t) == null ? Activator.CreateInstance(t) : null;
            if (t.IsInstanceOfType(v)) return v;
            Type u = Nullable.GetUnderlyingType(t) ?? t;
            if (u.IsEnum) return v is string s ? Enum.Parse(u, s) : Enum.ToObject(u, Convert.ChangeType(v, Enum.GetUnderlyingType(u), CultureInfo.InvariantCulture));
            if (u == typeof(bool)) return ToBool(v);
            if (u == typeof(string)) return Convert.ToString(v, CultureInfo.CurrentCulture);
            if (v is IConvertible && typeof(IConvertible).IsAssignableFrom(u)) return Convert.ChangeType(v, u, CultureInfo.CurrentCulture);
            TypeConverter tc = TypeDescriptor.GetConverter(u);
            return tc.CanConvertFrom(v.GetType()) ? tc.ConvertFrom(v) : v;
        }
    }

    public enum GridViewAutoSizeColumnsMode { None, Fill }
    public enum GridViewSelectionMode { FullRowSelect, CellSelect }
    public enum SystemRowPosition { Top, Bottom }

    public interface IViewDefinition { }
    public partial class TableViewDefinition : IViewDefinition { }

    public partial class ColumnCollection : Collection<GridViewColumn> { }

    public partial class GridViewColumnGroupRow
    {
        public ColumnCollection Columns { get; } = new ColumnCollection();
    }

    public partial class ColumnGroupRowCollection : Collection<GridViewColumnGroupRow> { }

    public partial class GridViewColumnGroup
    {
        public GridViewColumnGroup() { }
        public GridViewColumnGroup(string text) { Text = text; }
        public string Text { get; set; }
        public ColumnGroupRowCollection Rows { get; } = new ColumnGroupRowCollection();
    }

    public partial class ColumnGroupCollection : Collection<GridViewColumnGroup> { }

    /// <summary>Shows the columns named in its groups, in group order, under a band of group headers.</summary>
    public partial class ColumnGroupsViewDefinition : IViewDefinition
    {
        public ColumnGroupCollection ColumnGroups { get; } = new ColumnGroupCollection();
    }

    /// <summary>A column: its name, header, width and editing options.</summary>
    public abstract partial class GridViewColumn
    {
        string name = "", headerText;
        bool isVisible = true;
        int width = 100;

        public string Name { get => name; set { name = value ?? ""; Changed(); } }
        public string HeaderText { get => headerText ?? name; set { headerText = value; Changed(); } }
        public string FieldName { get; set; } = "";
        public int Width { get => width; set { width = Math.Max(0, value); Changed(); } }
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public bool IsVisible { get => isVisible; set { isVisible = value; Changed(); } }
        public bool ReadOnly { get; set; }
        public bool AllowSort { get; set; } = true;
        public bool AllowFiltering { get; set; } = true;
        public bool WrapText { get; set; }
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;
        public ContentAlignment HeaderTextAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public bool IsAutoGenerated { get; internal set; }
        public GridViewTemplate OwnerTemplate { get; internal set; }
        public int Index => OwnerTemplate == null ? -1 : OwnerTemplate.Columns.IndexOf(this as GridViewDataColumn);
        public bool IsCurrent => OwnerTemplate?.Grid?.CurrentColumn == this;

        internal ListSortDirection? SortOrder;
        internal virtual Type DefaultEditorType => typeof(RadTextBoxEditor);
        internal virtual Type DefaultCellType => typeof(GridDataCellElement);
        internal virtual string Format(object value) => value == null || value is DBNull ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
        internal virtual void SetupEditor(BaseInputEditor editor) { }

        void Changed() => OwnerTemplate?.Changed(false);
        public override string ToString() => Name;
    }

    public partial class GridViewDataColumn : GridViewColumn
    {
        public GridViewDataColumn() { }
        public GridViewDataColumn(string fieldName) { Name = fieldName; FieldName = fieldName; }
        public GridViewDataColumn(string uniqueName, string fieldName) { Name = uniqueName; FieldName = fieldName; }
        public Type DataType { get; set; } = typeof(string);
        public int RowSpan { get; set; }
        public string FormatString { get; set; } = "";

        internal override string Format(object value)
        {
            if (!string.IsNullOrEmpty(FormatString) && value != null && !(value is DBNull))
                try { return string.Format(CultureInfo.CurrentCulture, FormatString, value); } catch (FormatException) { }
            return base.Format(value);
        }
    }

    public partial class GridViewTextBoxColumn : GridViewDataColumn
    {
        public GridViewTextBoxColumn() { }
        public GridViewTextBoxColumn(string fieldName) : base(fieldName) { }
        public GridViewTextBoxColumn(string uniqueName, string fieldName) : base(uniqueName, fieldName) { }
        public int MaxLength { get; set; }
        internal override void SetupEditor(BaseInputEditor editor) { if (editor is RadTextBoxEditor t) t.MaxLength = MaxLength; }
    }

    public partial class GridViewDecimalColumn : GridViewDataColumn
    {
        public GridViewDecimalColumn() { DataType = typeof(decimal); }
        public GridViewDecimalColumn(string fieldName) : base(fieldName) { DataType = typeof(decimal); }
        public GridViewDecimalColumn(string uniqueName, string fieldName) : base(uniqueName, fieldName) { DataType = typeof(decimal); }
        public int DecimalPlaces { get; set; } = 2;
        public decimal Minimum { get; set; } = decimal.MinValue;
        public decimal Maximum { get; set; } = decimal.MaxValue;
        public decimal Step { get; set; } = 1;
        public bool ShowUpDownButtons { get; set; } = true;
        internal override Type DefaultEditorType => typeof(GridSpinEditor);
        internal override void SetupEditor(BaseInputEditor editor)
        {
            if (editor is GridSpinEditor s) { s.MinValue = Minimum; s.MaxValue = Maximum; s.Step = Step; s.DecimalPlaces = DecimalPlaces; }
        }
    }

    public partial class GridViewCheckBoxColumn : GridViewDataColumn
    {
        public GridViewCheckBoxColumn() { DataType = typeof(bool); }
        public GridViewCheckBoxColumn(string fieldName) : base(fieldName) { DataType = typeof(bool); }
        public GridViewCheckBoxColumn(string uniqueName, string fieldName) : base(uniqueName, fieldName) { DataType = typeof(bool); }
        internal override Type DefaultEditorType => typeof(RadCheckBoxEditor);
        internal override Type DefaultCellType => typeof(GridCheckBoxCellElement);
        internal override string Format(object value) => "";
    }

    /// <summary>A column edited with a drop-down; its DataSource (DisplayMember/ValueMember) fills the editor's items.</summary>
    public partial class GridViewComboBoxColumn : GridViewDataColumn
    {
        public GridViewComboBoxColumn() { }
        public GridViewComboBoxColumn(string fieldName) : base(fieldName) { }
        public GridViewComboBoxColumn(string uniqueName, string fieldName) : base(uniqueName, fieldName) { }
        public RadDropDownStyle DropDownStyle { get; set; } = RadDropDownStyle.DropDown;
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        internal override Type DefaultEditorType => typeof(RadDropDownListEditor);
        internal override Type DefaultCellType => typeof(GridComboBoxCellElement);
        internal override void SetupEditor(BaseInputEditor editor)
        {
            if (!(editor is RadDropDownListEditor d)) return;
            d.EditorElement.DropDownStyle = DropDownStyle;
            if (DataSource != null)
            {
                d.EditorElement.DisplayMember = DisplayMember;
                d.EditorElement.ValueMember = ValueMember;
                d.EditorElement.DataSource = DataSource;
            }
        }
    }

    public partial class GridViewImageColumn : GridViewDataColumn
    {
        public GridViewImageColumn() { DataType = typeof(Image); ReadOnly = true; }
        public GridViewImageColumn(string fieldName) : base(fieldName) { DataType = typeof(Image); ReadOnly = true; }
        internal override Type DefaultEditorType => null;
        internal override string Format(object value) => "";
    }

    public partial class GridViewColumnCollection : Collection<GridViewDataColumn>
    {
        readonly GridViewTemplate owner;
        internal GridViewColumnCollection(GridViewTemplate owner) { this.owner = owner; }

        public GridViewDataColumn this[string name]
        {
            get { foreach (GridViewDataColumn c in this) if (c.Name == name) return c; return null; }
        }
        public void AddRange(params GridViewDataColumn[] columns) { foreach (GridViewDataColumn c in columns) Add(c); }

        public void Move(int oldIndex, int newIndex)
        {
            if (oldIndex == newIndex) return;
            GridViewDataColumn c = Items[oldIndex];
            Items.RemoveAt(oldIndex);
            Items.Insert(newIndex, c);
            owner.Changed(false);
        }

        protected override void InsertItem(int index, GridViewDataColumn item)
        {
            if (string.IsNullOrEmpty(item.Name)) item.Name = string.IsNullOrEmpty(item.FieldName) ? "column" + (Count + 1) : item.FieldName;
            base.InsertItem(index, item);
            item.OwnerTemplate = owner;
            owner.Changed(false);
        }
        protected override void SetItem(int index, GridViewDataColumn item)
        {
            this[index].OwnerTemplate = null;
            base.SetItem(index, item);
            item.OwnerTemplate = owner;
            owner.Changed(false);
        }
        protected override void RemoveItem(int index)
        {
            this[index].OwnerTemplate = null;
            base.RemoveItem(index);
            owner.Changed(false);
        }
        protected override void ClearItems()
        {
            foreach (GridViewDataColumn c in this) c.OwnerTemplate = null;
            base.ClearItems();
            owner.Changed(false);
        }
    }

    /// <summary>The view of a template that rows belong to.</summary>
    public partial class GridViewInfo
    {
        public GridViewInfo(GridViewTemplate template) { ViewTemplate = template; }
        public GridViewTemplate ViewTemplate { get; }
        public GridViewRowCollection Rows => ViewTemplate.Rows;
        public GridViewChildRowCollection ChildRows => ViewTemplate.ChildRows;
        public GridViewRowInfo CurrentRow => ViewTemplate.Grid?.CurrentRow;
    }

    /// <summary>A row: its cells' values (its own, or the bound item's properties), tag, height, selection.</summary>
    public partial class GridViewRowInfo
    {
        readonly Dictionary<GridViewColumn, object> values = new Dictionary<GridViewColumn, object>();
        bool isSelected;
        int height = -1;

        public GridViewRowInfo(GridViewInfo viewInfo)
        {
            ViewInfo = viewInfo;
            Cells = new GridViewCellInfoCollection(this);
        }

        public GridViewInfo ViewInfo { get; internal set; }
        public GridViewTemplate ViewTemplate => ViewInfo?.ViewTemplate;
        public GridViewCellInfoCollection Cells { get; }
        public object DataBoundItem { get; internal set; }
        public object Tag { get; set; }
        public bool IsVisible { get; set; } = true;
        public int Height { get => height; set { height = value; ViewTemplate?.Changed(false); } }
        public int Index => ViewTemplate == null ? -1 : ViewTemplate.Rows.IndexOf(this);
        public bool IsCurrent => Grid != null && Grid.CurrentRow == this;
        public bool IsSelected
        {
            get => isSelected;
            set { if (isSelected == value) return; isSelected = value; Grid?.Invalidate(); }
        }
        public bool IsAttached => ViewTemplate != null && ViewTemplate.Rows.Contains(this);

        public void InvalidateRow() => Grid?.Invalidate();

        internal RadGridView Grid => ViewTemplate?.Grid;
        internal void SetSelected(bool value) => isSelected = value;

        PropertyDescriptor Bound(GridViewColumn c)
        {
            if (DataBoundItem == null || ViewTemplate == null || !(c is GridViewDataColumn d) || string.IsNullOrEmpty(d.FieldName)) return null;
            return ViewTemplate.ItemProperties?.Find(d.FieldName, false);
        }

        internal object GetValue(GridViewColumn c)
        {
            PropertyDescriptor p = Bound(c);
            if (p != null) return p.GetValue(DataBoundItem);
            return values.TryGetValue(c, out object v) ? v : null;
        }

        internal void SetValueCore(GridViewColumn c, object value)
        {
            PropertyDescriptor p = Bound(c);
            if (p != null) { if (!p.IsReadOnly) p.SetValue(DataBoundItem, GridValues.To(value, p.PropertyType)); }
            else values[c] = value;
        }
    }

    public partial class GridViewDataRowInfo : GridViewRowInfo
    {
        public GridViewDataRowInfo(GridViewInfo viewInfo) : base(viewInfo) { }
    }

    public partial class GridViewFilteringRowInfo : GridViewRowInfo
    {
        public GridViewFilteringRowInfo(GridViewInfo viewInfo) : base(viewInfo) { }
    }

    /// <summary>A cell: setting Value raises the grid's ValueChanging (sender: the cell; Cancel keeps the old value), then CellValueChanged.</summary>
    public partial class GridViewCellInfo
    {
        internal GridViewCellInfo(GridViewRowInfo row, GridViewColumn column) { RowInfo = row; ColumnInfo = column; }

        public GridViewRowInfo RowInfo { get; }
        public GridViewColumn ColumnInfo { get; }
        public bool ReadOnly { get; set; }

        public object Value
        {
            get => RowInfo.GetValue(ColumnInfo);
            set
            {
                object old = Value;
                if (Equals(old, value)) return;
                RadGridView grid = RowInfo.Grid;
                if (grid != null)
                {
                    ValueChangingEventArgs e = new ValueChangingEventArgs(value, old);
                    grid.RaiseValueChanging(this, e);
                    if (e.Cancel) return;
                    value = e.NewValue;
                }
                SetFromEditor(value);
            }
        }

        /// <summary>Stores a value without ValueChanging (the editor has raised it already), then raises CellValueChanged.</summary>
        internal void SetFromEditor(object value)
        {
            RowInfo.SetValueCore(ColumnInfo, value);
            RowInfo.ViewTemplate?.Changed(true); // a new value may move the row in the sort or filter
            RowInfo.Grid?.RaiseCellValueChanged(RowInfo, ColumnInfo);
        }
    }

    public partial class GridViewCellInfoCollection : IEnumerable<GridViewCellInfo>
    {
        readonly GridViewRowInfo row;
        readonly Dictionary<GridViewColumn, GridViewCellInfo> cells = new Dictionary<GridViewColumn, GridViewCellInfo>();
        internal GridViewCellInfoCollection(GridViewRowInfo row) { this.row = row; }

        GridViewColumnCollection Columns => row.ViewTemplate?.Columns ?? throw new InvalidOperationException("The row belongs to no grid.");
        public int Count => Columns.Count;
        public GridViewCellInfo this[int index] => Get(Columns[index]);
        public GridViewCellInfo this[string name] => Get(Columns[name] ?? throw new ArgumentException("No column named '" + name + "'.", nameof(name)));

        internal GridViewCellInfo Get(GridViewColumn c)
        {
            if (!cells.TryGetValue(c, out GridViewCellInfo cell)) cells[c] = cell = new GridViewCellInfo(row, c);
            return cell;
        }

        public IEnumerator<GridViewCellInfo> GetEnumerator() { foreach (GridViewDataColumn c in Columns) yield return Get(c); }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The rows of a template. With a data source bound, they follow the list: removing a row removes its item.</summary>
    public partial class GridViewRowCollection : Collection<GridViewRowInfo>
    {
        readonly GridViewTemplate owner;
        internal GridViewRowCollection(GridViewTemplate owner) { this.owner = owner; }

        public GridViewRowInfo Add(params object[] values)
        {
            GridViewRowInfo row = NewRow();
            GridViewColumnCollection cols = owner.Columns;
            for (int i = 0; i < values.Length && i < cols.Count; i++) row.SetValueCore(cols[i], values[i]);
            Add(row);
            return row;
        }

        /// <summary>Adds a row (declared here so that a row is not taken for the values of a new one).</summary>
        public new void Add(GridViewRowInfo row) => base.Add(row);
        public GridViewRowInfo AddNew() { GridViewRowInfo row = NewRow(); Add(row); return row; }
        public GridViewDataRowInfo NewRow() => new GridViewDataRowInfo(owner.ViewInfo);

        public void Move(int oldIndex, int newIndex)
        {
            if (oldIndex == newIndex) return;
            if (owner.BoundList != null)
            {
                object item = owner.BoundList[oldIndex];
                owner.BoundList.RemoveAt(oldIndex);
                owner.BoundList.Insert(newIndex, item);
                return;
            }
            GridViewRowInfo row = Items[oldIndex];
            Items.RemoveAt(oldIndex);
            Items.Insert(newIndex, row);
            owner.RowsChanged(NotifyCollectionChangedAction.Move, row, newIndex, oldIndex);
        }

        protected override void InsertItem(int index, GridViewRowInfo item)
        {
            if (owner.BoundList != null) throw new InvalidOperationException("Rows cannot be added to a grid bound to a data source.");
            if (item.ViewInfo == null || item.ViewInfo.ViewTemplate != owner) item.ViewInfo = owner.ViewInfo;
            base.InsertItem(index, item);
            owner.RowsChanged(NotifyCollectionChangedAction.Add, item, index, -1);
        }
        protected override void SetItem(int index, GridViewRowInfo item)
        {
            if (owner.BoundList != null) throw new InvalidOperationException("Rows of a grid bound to a data source cannot be replaced.");
            GridViewRowInfo old = this[index];
            item.ViewInfo = owner.ViewInfo;
            base.SetItem(index, item);
            owner.RowsChanged(NotifyCollectionChangedAction.Replace, item, index, index, old);
        }
        protected override void RemoveItem(int index)
        {
            if (owner.BoundList != null) { owner.BoundList.RemoveAt(index); return; }
            GridViewRowInfo old = this[index];
            base.RemoveItem(index);
            owner.RowsChanged(NotifyCollectionChangedAction.Remove, old, -1, index);
        }
        protected override void ClearItems()
        {
            if (owner.BoundList != null) { owner.BoundList.Clear(); return; }
            base.ClearItems();
            owner.RowsChanged(NotifyCollectionChangedAction.Reset, null, -1, -1);
        }

        internal void ReplaceAll(List<GridViewRowInfo> rows)
        {
            Items.Clear();
            foreach (GridViewRowInfo r in rows) Items.Add(r);
        }
    }

    public partial class GridViewChildRowCollection : ReadOnlyCollection<GridViewRowInfo>
    {
        internal GridViewChildRowCollection(IList<GridViewRowInfo> rows) : base(rows) { }
    }

    public partial class GridViewSelectedRowsCollection : ReadOnlyCollection<GridViewRowInfo>
    {
        internal GridViewSelectedRowsCollection(IList<GridViewRowInfo> rows) : base(rows) { }
    }

    /// <summary>Columns, rows and options of a grid level; ChildRows are the rows filtered and sorted as shown.</summary>
    public partial class GridViewTemplate
    {
        GridViewChildRowCollection childRows;
        object dataSource;
        IBindingList hookedList;
        IViewDefinition viewDefinition = new TableViewDefinition();

        public GridViewTemplate()
        {
            Columns = new GridViewColumnCollection(this);
            Rows = new GridViewRowCollection(this);
            ViewInfo = new GridViewInfo(this);
            FilterDescriptors = new FilterDescriptorCollection();
            FilterDescriptors.Changed += (s, e) => Changed(true);
        }

        public GridViewColumnCollection Columns { get; }
        public GridViewRowCollection Rows { get; }
        public FilterDescriptorCollection FilterDescriptors { get; }
        public GridViewInfo ViewInfo { get; }
        public IViewDefinition ViewDefinition { get => viewDefinition; set { viewDefinition = value ?? new TableViewDefinition(); Changed(false); } }

        public bool AllowAddNewRow { get; set; } = true;
        public bool AllowDeleteRow { get; set; } = true;
        public bool AllowEditRow { get; set; } = true;
        public bool AllowColumnReorder { get; set; } = true;
        public bool AllowColumnResize { get; set; } = true;
        public bool AllowRowResize { get; set; } = true;
        public bool AllowDragToGroup { get; set; } = true;
        public bool AutoGenerateColumns { get; set; } = true;
        public bool EnableFiltering { get; set; }
        public bool EnableGrouping { get; set; } = true;
        public bool EnableSorting { get; set; } = true;
        public bool ShowFilteringRow { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool MultiSelect { get; set; }
        public SystemRowPosition AddNewRowPosition { get; set; } = SystemRowPosition.Top;
        public GridViewAutoSizeColumnsMode AutoSizeColumnsMode { get; set; }
        public GridViewSelectionMode SelectionMode { get; set; } = GridViewSelectionMode.FullRowSelect;

        /// <summary>The rows as shown: those passing every filter, in the sort order.</summary>
        public GridViewChildRowCollection ChildRows
        {
            get
            {
                if (childRows != null) return childRows;
                List<GridViewRowInfo> list = new List<GridViewRowInfo>();
                foreach (GridViewRowInfo r in Rows) if (r.IsVisible && PassesFilters(r)) list.Add(r);
                GridViewColumn sort = null;
                // Only the last column in Columns that has a SortOrder decides the order here, and
                // a column is sorted only through the internal SortBy. Telerik keeps the sort in
                // the template's public SortDescriptors collection and can sort by several columns
                // at once.
                foreach (GridViewDataColumn c in Columns) if (c.SortOrder.HasValue) sort = c;
                if (sort != null)
                {
                    int sign = sort.SortOrder == ListSortDirection.Descending ? -1 : 1;
                    List<GridViewRowInfo> stable = new List<GridViewRowInfo>(list);
                    list.Sort((a, b) => { int c = sign * GridValues.Compare(a.GetValue(sort), b.GetValue(sort)); return c != 0 ? c : stable.IndexOf(a).CompareTo(stable.IndexOf(b)); });
                }
                return childRows = new GridViewChildRowCollection(list);
            }
        }

        bool PassesFilters(GridViewRowInfo r)
        {
            foreach (FilterDescriptor f in FilterDescriptors)
            {
                GridViewColumn c = Columns[f.PropertyName];
                if (c == null) foreach (GridViewDataColumn d in Columns) if (d.FieldName == f.PropertyName) c = d;
                if (c != null && !f.Matches(r.GetValue(c))) return false;
            }
            return true;
        }

        public void Refresh() => Changed(true);

        internal RadGridView Grid { get; set; }
        internal IList BoundList { get; private set; }
        internal PropertyDescriptorCollection ItemProperties { get; private set; }

        internal void Changed(bool rowsChanged)
        {
            if (rowsChanged) childRows = null;
            Grid?.OnTemplateChanged();
        }

        internal void RowsChanged(NotifyCollectionChangedAction action, GridViewRowInfo row, int newIndex, int oldIndex, GridViewRowInfo oldRow = null)
        {
            childRows = null;
            Grid?.OnRowsChanged(new GridViewCollectionChangedEventArgs(this, action, row, oldRow ?? (action == NotifyCollectionChangedAction.Remove ? row : null), newIndex, oldIndex));
        }

        /// <summary>Sorts by one column (null direction: unsorted) and raises SortChanged.</summary>
        internal void SortBy(GridViewColumn column, ListSortDirection? direction)
        {
            foreach (GridViewDataColumn c in Columns) c.SortOrder = null;
            if (column != null) column.SortOrder = direction;
            childRows = null;
            Grid?.OnTemplateChanged();
            Grid?.RaiseSortChanged(new GridViewCollectionChangedEventArgs(this, NotifyCollectionChangedAction.Reset, null, null, -1, -1));
        }

        /// <summary>Binds the rows to a list: one row per item, columns made from the item properties.</summary>
        internal object DataSource
        {
            // DataSource is internal in this stub, so only code in this assembly can bind a
            // template. In Telerik, a template's DataSource is a public property.
            get => dataSource;
            set
            {
                if (hookedList != null) { hookedList.ListChanged -= OnListChanged; hookedList = null; }
                dataSource = value;
                BoundList = value == null ? null : ListBindingHelper.GetList(value) as IList;
                if (BoundList == null)
                {
                    ItemProperties = null;
                    Rows.ReplaceAll(new List<GridViewRowInfo>());
                    RowsChanged(NotifyCollectionChangedAction.Reset, null, -1, -1);
                    return;
                }
                ItemProperties = ListBindingHelper.GetListItemProperties(value);
                if (AutoGenerateColumns) GenerateColumns();
                if (BoundList is IBindingList bl) { hookedList = bl; bl.ListChanged += OnListChanged; }
                SyncRows();
                Grid?.RaiseDataBindingComplete(new GridViewBindingCompleteEventArgs(ListChangedType.Reset));
            }
        }

        void GenerateColumns()
        {
            List<GridViewDataColumn> auto = new List<GridViewDataColumn>();
            foreach (GridViewDataColumn c in Columns) if (c.IsAutoGenerated) auto.Add(c);
            bool same = auto.Count == ItemProperties.Count;
            foreach (PropertyDescriptor p in ItemProperties) same &= Columns[p.Name] != null && Columns[p.Name].IsAutoGenerated;
            if (same) return;
            foreach (GridViewDataColumn c in auto) Columns.Remove(c);
            foreach (PropertyDescriptor p in ItemProperties)
            {
                if (!p.IsBrowsable || Columns[p.Name] != null) continue;
                Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                GridViewDataColumn c =
                    t == typeof(bool) ? new GridViewCheckBoxColumn() :
                    typeof(Image).IsAssignableFrom(t) ? new GridViewImageColumn() :
                    t.IsEnum ? new GridViewComboBoxColumn { DataSource = Enum.GetValues(t), DropDownStyle = RadDropDownStyle.DropDownList } :
                    GridValues.IsNumberType(t) ? new GridViewDecimalColumn { DecimalPlaces = t == typeof(decimal) || t == typeof(double) || t == typeof(float) ? 2 : 0 } :
                    (GridViewDataColumn)new GridViewTextBoxColumn();
                c.Name = p.Name;
                c.FieldName = p.Name;
                c.HeaderText = string.IsNullOrEmpty(p.DisplayName) ? p.Name : p.DisplayName;
                c.DataType = p.PropertyType;
                c.ReadOnly = p.IsReadOnly;
                c.IsAutoGenerated = true;
                Columns.Add(c);
            }
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged) { childRows = null; Grid?.OnTemplateChanged(); return; }
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted || e.ListChangedType == ListChangedType.PropertyDescriptorChanged) return;
            SyncRows();
            if (e.ListChangedType == ListChangedType.ItemAdded) Grid?.SelectFirstRowIfNone();
            if (e.ListChangedType == ListChangedType.Reset) Grid?.RaiseDataBindingComplete(new GridViewBindingCompleteEventArgs(ListChangedType.Reset));
        }

        /// <summary>One row per list item, in list order; rows of items still there are kept (with their unbound values).</summary>
        void SyncRows()
        {
            Dictionary<object, GridViewRowInfo> old = new Dictionary<object, GridViewRowInfo>(ReferenceComparer.Instance);
            foreach (GridViewRowInfo r in Rows) if (r.DataBoundItem != null && !old.ContainsKey(r.DataBoundItem)) old[r.DataBoundItem] = r;
            List<GridViewRowInfo> rows = new List<GridViewRowInfo>();
            foreach (object item in BoundList)
            {
                if (item == null || !old.TryGetValue(item, out GridViewRowInfo r)) r = new GridViewDataRowInfo(ViewInfo) { DataBoundItem = item };
                else old.Remove(item);
                rows.Add(r);
            }
            Rows.ReplaceAll(rows);
            RowsChanged(NotifyCollectionChangedAction.Reset, null, -1, -1);
        }

        sealed class ReferenceComparer : IEqualityComparer<object>
        {
            internal static readonly ReferenceComparer Instance = new ReferenceComparer();
            public new bool Equals(object x, object y) => ReferenceEquals(x, y);
            public int GetHashCode(object o) => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o);
        }
    }

    public partial class MasterGridViewTemplate : GridViewTemplate, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() => Changed(true);
    }

    // ---- event args ----

    public partial class GridViewCellEventArgsBase : EventArgs
    {
        public GridViewCellEventArgsBase(GridViewRowInfo row, GridViewColumn column, IInputEditor editor) { Row = row; Column = column; ActiveEditor = editor; }
        public GridViewRowInfo Row { get; }
        public GridViewColumn Column { get; }
        public IInputEditor ActiveEditor { get; }
        public int RowIndex => Row?.Index ?? -1;
        public int ColumnIndex => Column?.Index ?? -1;
    }

    public partial class GridViewCellEventArgs : GridViewCellEventArgsBase
    {
        public GridViewCellEventArgs(GridViewRowInfo row, GridViewColumn column, IInputEditor editor) : base(row, column, editor) { }
        public object Value => Row != null && Column != null && Row.ViewTemplate != null ? Row.GetValue(Column) : null;
    }
    public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);

    public partial class GridViewCellCancelEventArgs : CancelEventArgs
    {
        public GridViewCellCancelEventArgs(GridViewRowInfo row, GridViewColumn column, IInputEditor editor) { Row = row; Column = column; ActiveEditor = editor; }
        public GridViewRowInfo Row { get; }
        public GridViewColumn Column { get; }
        public IInputEditor ActiveEditor { get; }
        /// <summary>The row's index in the grid's rows; -1 for a row that is not among them.</summary>
        public int RowIndex => Row?.Index ?? -1;
        public int ColumnIndex => Column?.Index ?? -1;
    }
    public delegate void GridViewCellCancelEventHandler(object sender, GridViewCellCancelEventArgs e);

    public partial class CellFormattingEventArgs : EventArgs
    {
        public CellFormattingEventArgs(GridCellElement cellElement) { CellElement = cellElement; }
        public GridCellElement CellElement { get; }
        public GridViewColumn Column => CellElement.ColumnInfo;
        public GridViewRowInfo Row => CellElement.RowInfo;
    }
    public delegate void CellFormattingEventHandler(object sender, CellFormattingEventArgs e);

    public partial class GridViewCreateCellEventArgs : EventArgs
    {
        public GridViewCreateCellEventArgs(GridRowElement row, GridViewColumn column, Type defaultCellType) { Row = row; Column = column; CellType = defaultCellType; }
        public GridRowElement Row { get; }
        public GridViewColumn Column { get; }
        public Type CellType { get; set; }
        public GridCellElement CellElement { get; set; }
    }
    public delegate void GridViewCreateCellEventHandler(object sender, GridViewCreateCellEventArgs e);

    public partial class EditorRequiredEventArgs : EventArgs
    {
        public EditorRequiredEventArgs(Type editorType) { EditorType = editorType; }
        public Type EditorType { get; set; }
        public IInputEditor Editor { get; set; }
    }
    public delegate void EditorRequiredEventHandler(object sender, EditorRequiredEventArgs e);

    public partial class GridViewBindingCompleteEventArgs : EventArgs
    {
        public GridViewBindingCompleteEventArgs(ListChangedType listChangedType) { ListChangedType = listChangedType; }
        public ListChangedType ListChangedType { get; }
    }
    public delegate void GridViewBindingCompleteEventHandler(object sender, GridViewBindingCompleteEventArgs e);

    public partial class GridViewCollectionChangedEventArgs : EventArgs
    {
        public GridViewCollectionChangedEventArgs(GridViewTemplate template, NotifyCollectionChangedAction action, object newItem, object oldItem, int newStartingIndex, int oldStartingIndex)
        {
            GridViewTemplate = template;
            Action = action;
            NewItems = newItem == null ? new object[0] : new[] { newItem };
            OldItems = oldItem == null ? new object[0] : new[] { oldItem };
            NewStartingIndex = newStartingIndex;
            OldStartingIndex = oldStartingIndex;
        }
        public GridViewTemplate GridViewTemplate { get; }
        public NotifyCollectionChangedAction Action { get; }
        public IList NewItems { get; }
        public IList OldItems { get; }
        public int NewStartingIndex { get; }
        public int OldStartingIndex { get; }
    }
    public delegate void GridViewCollectionChangedEventHandler(object sender, GridViewCollectionChangedEventArgs e);

    public partial class CurrentRowChangingEventArgs : CancelEventArgs
    {
        public CurrentRowChangingEventArgs(GridViewRowInfo currentRow, GridViewRowInfo newRow) { CurrentRow = currentRow; NewRow = newRow; }
        public GridViewRowInfo CurrentRow { get; }
        public GridViewRowInfo NewRow { get; }
    }
    public delegate void CurrentRowChangingEventHandler(object sender, CurrentRowChangingEventArgs e);

    public partial class CurrentRowChangedEventArgs : EventArgs
    {
        public CurrentRowChangedEventArgs(GridViewRowInfo oldRow, GridViewRowInfo currentRow) { OldRow = oldRow; CurrentRow = currentRow; }
        public GridViewRowInfo OldRow { get; }
        public GridViewRowInfo CurrentRow { get; }
    }
    public delegate void CurrentRowChangedEventHandler(object sender, CurrentRowChangedEventArgs e);

    /// <summary>An element that offers a context menu (grid cells and the table).</summary>
    public interface IContextMenuProvider { }

    public partial class ContextMenuOpeningEventArgs : CancelEventArgs
    {
        public ContextMenuOpeningEventArgs(IContextMenuProvider provider, RadDropDownMenu contextMenu) { ContextMenuProvider = provider; ContextMenu = contextMenu; }
        public IContextMenuProvider ContextMenuProvider { get; }
        public RadDropDownMenu ContextMenu { get; set; }
    }
    public delegate void ContextMenuOpeningEventHandler(object sender, ContextMenuOpeningEventArgs e);
}
