/*
 * Provides a base Telerik form for editing an ordered list of child objects shown in a grid, which
 * subclasses configure by overriding the virtual grid, column, menu-text and layout accessors and
 * the move, edit, add and delete hooks. On load, if the subclass returns a grid, the form wires
 * drag-and-drop handlers, swaps in a row behavior that starts a drag on left mouse down, and
 * builds a three-item row context menu. Dropping selected rows within the same grid first asks
 * MoveObjectInVELRIRO to move each object in the backing model; only if every move succeeds are
 * the grid rows moved and SymbolOrderChanged raised with the new name order.
 * DriverObject_ChildListChanged applies add, remove and clear notifications to the grid rows,
 * resolving IDs through the parent form. Every row Tag is read as a CHFBObjectBase throughout.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Telerik.WinControls.UI;
using Telerik.WinControls;
using System.Diagnostics;

using IxroTra;
using GalvaVan.Utilities.UI;


namespace Userinterface
{
    public class BaseSymForm : RadForm
    {
        /// <summary>
        /// Used as the Name of each context menu item built in BaseSymForm_Load, independent of the
        /// displayed item texts.
        /// </summary>
        protected const string SYMBOL_ROW_CONTEXT_ITEM_EDIT = "OBJECT_EDIT";
        protected const string SYMBOL_ROW_CONTEXT_ITEM_ADD = "OBJECT_ADD";
        protected const string SYMBOL_ROW_CONTEXT_ITEM_DELETE = "OBJECT_DELETE";

        /// <summary>
        /// Resolves object IDs in DriverObject_ChildListChanged; stays null when the parameterless
        /// constructor is used.
        /// </summary>
        protected RadFormMain parent = null;
        /// <summary>
        /// Written to by the catch blocks of the handlers; stays null when the parameterless
        /// constructor is used.
        /// </summary>
        protected CErrorLogger logger = null;
        /// <summary>
        /// Set true only while DriverObject_ChildListChanged builds and inserts a new row, and
        /// reset to false right after.
        /// </summary>
        protected bool initialization = false;
        protected string velriroErrorMsg = string.Empty;

        /// <summary>
        /// Created in BaseSymForm_Load only when SymbolGridView is non-null; its DropDown is handed
        /// to the grid in SymbolGridView_ContextMenuOpening.
        /// </summary>
        protected RadContextMenu symbolRowContextMenu;
        protected RadPanel BasePanel;

        private System.ComponentModel.IContainer components = null;

        public BaseSymForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the parent and logger before InitializeComponent, so both are set by the time the
        /// Load handler is wired.
        /// </summary>
        public BaseSymForm(RadFormMain parent, CErrorLogger logger)
        {
            this.parent = parent;
            this.logger = logger;
            InitializeComponent();
        }

        private void BaseSymForm_Load(object sender, EventArgs e)
        {
            // SymbolGridView is virtual and returns null in this class, so drag-and-drop and the
            // context menu are set up only if a subclass returns its grid by load time.
            RadGridView gridView = SymbolGridView;
            if (gridView != null)
            {
                RadDragDropService dragDropService = gridView.GridViewElement.GetService<RadDragDropService>();
                dragDropService.PreviewDragStart += new EventHandler<PreviewDragStartEventArgs>(dragDropService_PreviewDragStart);
                dragDropService.PreviewDragDrop += new EventHandler<RadDropEventArgs>(dragDropService_PreviewDragDrop);
                dragDropService.PreviewDragOver += new EventHandler<RadDragOverEventArgs>(dragDropService_PreviewDragOver);
                dragDropService.PreviewDragHint += new EventHandler<PreviewDragHintEventArgs>(dragDropService_PreviewDragHint);
                // Replaces the default behavior for data rows so that a left mouse down on a row
                // starts a drag through RowSelectionGridBehavior.
                BaseGridBehavior behavior = gridView.GridBehavior as BaseGridBehavior;
                behavior.UnregisterBehavior(typeof(GridViewDataRowInfo));
                behavior.RegisterBehavior(typeof(GridViewDataRowInfo), new RowSelectionGridBehavior());

                symbolRowContextMenu = new RadContextMenu();

                // Item texts come from virtual properties, which return empty strings unless
                // overridden.
                RadMenuItem menuItem = new RadMenuItem(SymbolContextMenuItemText_Edit);
                menuItem.Name = SYMBOL_ROW_CONTEXT_ITEM_EDIT;
                menuItem.Click += new EventHandler(SymbolEdit_Click);
                symbolRowContextMenu.Items.Add(menuItem);

                menuItem = new RadMenuItem(SymbolContextMenuItemText_Add);
                menuItem.Name = SYMBOL_ROW_CONTEXT_ITEM_ADD;
                menuItem.Click += new EventHandler(SymbolAdd_Click);
                symbolRowContextMenu.Items.Add(menuItem);

                menuItem = new RadMenuItem(SymbolContextMenuItemText_Delete);
                menuItem.Name = SYMBOL_ROW_CONTEXT_ITEM_DELETE;
                menuItem.Click += new EventHandler(SymbolDelete_Click);
                symbolRowContextMenu.Items.Add(menuItem);
            }
            Cursor = Cursors.Default;
        }

        private void BaseSymForm_Shown(object sender, EventArgs e)
        {
        }

        public virtual CHFBObjectBase GetObject()
        {
            return null;
        }

        /// <summary>
        /// Supplies the parent name passed with SymbolOrderChanged after a drop.
        /// </summary>
        public virtual string GetObjectName()
        {
            return string.Empty;
        }

        public virtual uint GetObjectID()
        {
            return 0;
        }

        public virtual List<CHFBObjectBase> SymbolList
        {
            get { return null; }
        }

        public virtual RadGridView SymbolGridView
        {
            get { return null; }
        }

        /// <summary>
        /// Index of the cell compared against object names when placing an added row; -1 unless
        /// overridden.
        /// </summary>
        public virtual int SymbolGridViewNameColumnIndex
        {
            get { return -1; }
        }

        public virtual string SymbolContextMenuItemText_Edit
        {
            get { return string.Empty; }
        }

        public virtual string SymbolContextMenuItemText_Add
        {
            get { return string.Empty; }
        }

        public virtual string SymbolContextMenuItemText_Delete
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// These layout accessors return null here and are not read by this class.
        /// </summary>
        public virtual RadCollapsiblePanel SymbolListCollapsiblePanel
        {
            get { return null; }
        }

        public virtual RadGroupBox SymbolListGroupBox
        {
            get { return null; }
        }

        public virtual RadSplitContainer SplitContainer
        {
            get { return null; }
        }

        public virtual SplitPanel SplitPanelUpper
        {
            get { return null; }
        }

        public virtual SplitPanel SplitPanelLower
        {
            get { return null; }
        }

        public delegate void SymbolOrderChangedEventHandler(object sender, SymbolOrderChangedEventArgs e);

        /// <summary>
        /// Raised after a drop has reordered both the model and the grid, carrying every row name
        /// in the new grid order.
        /// </summary>
        public event SymbolOrderChangedEventHandler SymbolOrderChanged;

        /// <summary>
        /// Catches exceptions thrown by subscribers, logs them and shows an error box, so a failing
        /// handler does not escape into the drop handler.
        /// </summary>
        protected void OnChieldListOrderChanged(string parentName, List<string> chieldNames)
        {
            try
            {
                if (SymbolOrderChanged != null)
                {
                    SymbolOrderChanged(this, new SymbolOrderChangedEventArgs(parentName, chieldNames));
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                RadMessageBox.Show(this, "Runtime error in BaseSymForm::OnSymbolOrderChanged!", "", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        private void dragDropService_PreviewDragOver(object sender, RadDragOverEventArgs e)
        {
            // Only row drags are judged; a row may be dropped on another data row, on the table
            // area or on a summary row.
            if (e.DragInstance is GridDataRowElement)
                e.CanDrop = (e.HitTarget is GridDataRowElement || e.HitTarget is GridTableElement || e.HitTarget is GridSummaryRowElement);
        }

        private void dragDropService_PreviewDragHint(object sender, PreviewDragHintEventArgs e)
        {
            GridDataRowElement dragInstance = e.DragInstance as GridDataRowElement;
            if (dragInstance == null)
            {
                return;
            }
            GridViewRowInfo rowInfo = e.DragInstance.GetDataContext() as GridViewRowInfo;
        }

        /// <summary>
        /// Handles a drop of grid rows: it works out the target index and neighbour handle, moves
        /// each selected object in the model, and only on full success moves the grid rows and
        /// reports the new order.
        /// </summary>
        private void dragDropService_PreviewDragDrop(object sender, RadDropEventArgs e)
        {
            bool insertBefore = false;
            GridDataRowElement dragInstance = e.DragInstance as GridDataRowElement;
            if (dragInstance == null) { return; }
            RadItem hitElement = e.HitTarget as RadItem;
            // Finds the grid that owns the hit element through its element tree; a drop onto
            // anything other than a grid returns here.
            RadGridView parentGridView = (hitElement.ElementTree as RadElementTree).Control as RadGridView;
            if (parentGridView == null) { return; }
            RadGridView dragGridView = (dragInstance.ElementTree as RadElementTree).Control as RadGridView;
            // Handled is set for every row drop onto a grid, including drops from a different
            // grid, which are not processed further below.
            e.Handled = true;
            if (parentGridView == dragGridView)
            {
                e.Handled = true;
                GridDataRowElement targetRowElement = hitElement as GridDataRowElement;
                GridViewRowInfo targetRow = targetRowElement != null ? targetRowElement.RowInfo : null;
                // A drop on a data row uses the upper or lower half of that row; a drop on the
                // table area or a summary row targets RowCount, meaning append.
                int targetRowIndex = targetRowElement != null ? this.GetTargetRowIndex(targetRowElement, e.DropLocation) : (int)parentGridView.RowCount;
                int targetHandle = 0;
                // Example with 5 rows: a drop on the lower half of row 2 gives index 3, so objects
                // go before row 3's object; a drop below all rows gives index 5, so objects go
                // after row 4's object.
                if (targetRowIndex < parentGridView.RowCount)
                {
                    insertBefore = true;
                    targetHandle = (parentGridView.Rows[targetRowIndex].Tag as CHFBObjectBase).Handle;
                }
                else
                {
                    insertBefore = false;
                    targetHandle = (parentGridView.Rows[targetRowIndex - 1].Tag as CHFBObjectBase).Handle;
                }
                // Compensates for the dragged row leaving its old place: dragging row 1 to index 4
                // lands it at index 3. Only the first selected row is checked.
                if (dragGridView.SelectedRows[0].Index < targetRowIndex)
                {
                    targetRowIndex--;
                }

                List<GridViewRowInfo> rowsToMove = new List<GridViewRowInfo>();
                bool actionSuccessful = true;
                // Every selected object is moved relative to the same target handle; &= keeps
                // calling MoveObjectInVELRIRO after a failure, so all moves are attempted.
                foreach (GridViewRowInfo row in dragGridView.SelectedRows)
                {
                    rowsToMove.Add(row);
                    actionSuccessful &= MoveObjectInVELRIRO((row.Tag as CHFBObjectBase).Handle, insertBefore, targetHandle);
                }

                if (actionSuccessful)
                {
                    // Sized to the full row count, then filled in grid order after the rows have
                    // been moved.
                    string[] rowNames = new string[dragGridView.Rows.Count];
                    MoveRowsInGridView(dragGridView, rowsToMove, targetRowIndex);
                    int i = 0;
                    foreach (GridViewRowInfo row in dragGridView.Rows)
                    {
                        rowNames[i++] = (row.Tag as CHFBObjectBase).Name;
                    }
                    OnChieldListOrderChanged(GetObjectName(), new List<string>(rowNames));
                }
                else
                {
                    // The grid rows are left as they were, even if some of the model moves
                    // succeeded.
                    DialogResult dr = RadMessageBox.Show(this, "Failed to move object in VELRIRO!", "", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Compares the drop Y against half the row height: with height 24, half is 12, so Y 12
        /// keeps the row's index and Y 13 returns index + 1.
        /// </summary>
        private int GetTargetRowIndex(GridDataRowElement row, Point dropLocation)
        {
            int halfRowHeight = row.Size.Height / 2;
            int newIndex = row.RowInfo.Index;
            if (dropLocation.Y > halfRowHeight)
            {
                newIndex++;
            }
            return newIndex;
        }

        /// <summary>
        /// Every drag start is allowed; which drops are accepted is decided in PreviewDragOver.
        /// </summary>
        private void dragDropService_PreviewDragStart(object sender, PreviewDragStartEventArgs e)
        {
            e.CanStart = true;
        }

        /// <summary>
        /// Moves each row in list order to targetIndex, finding its current index by a linear
        /// search each time because earlier moves shift positions.
        /// </summary>
        private void MoveRowsInGridView(RadGridView dragGrid, List<GridViewRowInfo> rowsToMove, int targetIndex)
        {
            for (int index = 0; index < rowsToMove.Count; index++)
            {
                GridViewRowInfo row = rowsToMove[index];
                int oldIndex = -1;
                for (int i = 0; i < dragGrid.Rows.Count; i++)
                {
                    if (dragGrid.Rows[i] == rowsToMove[index])
                    {
                        oldIndex = i;
                        break;
                    }
                }
                Trace.WriteLine(string.Format("oldIndex = {0}, targetIndex = {1}\n", oldIndex, targetIndex));
                dragGrid.Rows.Move(oldIndex, targetIndex);
                // A row that came from below pushes the next target one further down, keeping list
                // order; a row from above frees its slot, so the target stays. Example: rows A B C
                // D E, moving D then E to 1 gives A D B C E, then A D E B C.
                if (oldIndex > targetIndex)
                {
                    targetIndex++;
                }
            }
        }

        /// <summary>
        /// Returns true in this class, so without an override a drop only reorders the grid.
        /// </summary>
        protected virtual bool MoveObjectInVELRIRO(int moveHandle, bool insertBefore, int targetHandle) { return true; }

        /// <summary>
        /// Applies a child-list notification to the grid rows and always returns true.
        /// </summary>
        protected bool DriverObject_ChildListChanged(object sender, ObjectListChangedEventArgs e)
        {
            GridViewRowInfo row;
            CHFBObjectBase exist;
            CHFBObjectBase previousObject;
            CHFBObjectBase nextObject;
            int index;
            bool inserted;
            GridViewRowInfo newRow;
            GridViewRowInfo rowInsertAfter;


            switch (e.ListOperation)
            {
                case ObjectListChangedEventArgs.Action.Add:
                    // An added object that the parent cannot resolve is ignored.
                    exist = parent.GetObjectByID(e.ObjectID);
                    if (exist != null)
                    {
                        exist.GetPropertyValues("Configuration");
                        previousObject = null;
                        nextObject = null;
                        if (e.PreviousObjectID != 0)
                        {
                            previousObject = parent.GetObjectByID(e.PreviousObjectID);
                        }
                        if (e.NextObjectID != 0)
                        {
                            nextObject = parent.GetObjectByID(e.NextObjectID);
                        }
                        index = 0;
                        inserted = false;
                        // With only a previous neighbour the row is appended; with a next
                        // neighbour it is inserted at the index of the row whose name cell equals
                        // the next object's name; with neither, or no matching row, it goes to
                        // index 0.
                        if (previousObject != null && nextObject == null)
                        {
                            inserted = true;
                        }
                        else
                        {
                            if ((previousObject == null && nextObject != null) ||
                               (previousObject != null && nextObject != null))
                            {
                                // SingleOrDefault throws if more than one row carries that name.
                                rowInsertAfter = SymbolGridView.Rows.SingleOrDefault(X => (string)X.Cells[SymbolGridViewNameColumnIndex].Value == nextObject.Name);
                                if (rowInsertAfter != null)
                                {
                                    index = rowInsertAfter.Index;
                                }
                            }
                        }

                        // The flag covers both building the row in the subclass and inserting it.
                        initialization = true;
                        newRow = SymbolGridView.Rows.NewRow();
                        newRow = InitializeChieldObjectRow(exist);
                        if (!inserted)
                        {
                            SymbolGridView.Rows.Insert(index, newRow);
                        }
                        else
                        {
                            SymbolGridView.Rows.Add(newRow);
                        }
                        initialization = false;
                    }
                    break;

                case ObjectListChangedEventArgs.Action.Remove:
                    row = null;
                    // Removes only the first row whose Tag object has the given driver object ID;
                    // nothing happens if none matches.
                    foreach (GridViewRowInfo gridViewRow in SymbolGridView.Rows)
                    {
                        if ((gridViewRow.Tag as CHFBObjectBase).DrvObjectID == e.ObjectID)
                        {
                            row = gridViewRow;
                            break;
                        }
                    }
                    if (row != null)
                    {
                        SymbolGridView.Rows.Remove(row);
                    }
                    break;

                case ObjectListChangedEventArgs.Action.Clear:
                    SymbolGridView.Rows.Clear();
                    break;
            }
            bool rtc = true;
            return rtc;
        }

        /// <summary>
        /// Returns null unless overridden; the row it returns must carry a CHFBObjectBase Tag,
        /// since the drop, remove and menu code all cast Tag to it.
        /// </summary>
        protected virtual GridViewRowInfo InitializeChieldObjectRow(CHFBObjectBase device)
        {
            return null;
        }
        /// <summary>
        /// Row behavior that, after the default left mouse down handling, starts a drag on the
        /// pressed data row with row and column auto-scrolling turned off.
        /// </summary>
        public class RowSelectionGridBehavior : GridDataRowBehavior
        {
            /// <summary>
            /// Holds the result of the base mouse-down handling; a caught exception returns the
            /// value from the last successful call.
            /// </summary>
            bool bRtc = false;
            List<GridViewRowInfo> selectedRows = new List<GridViewRowInfo>();

            public RowSelectionGridBehavior()
            {
            }

            protected override bool OnMouseDownLeft(MouseEventArgs e)
            {
                try
                {
                    bRtc = base.OnMouseDownLeft(e);
                    GridDataRowElement dataRowAtLocation = this.GetRowAtPoint(e.Location) as GridDataRowElement;
                    if (dataRowAtLocation != null)
                    {
                        RadGridViewDragDropService dragService = this.GridViewElement.GetService<RadGridViewDragDropService>();
                        dragService.AllowAutoScrollColumnsWhileDragging = false;
                        dragService.AllowAutoScrollRowsWhileDragging = false;
                        dragService.Start(dataRowAtLocation);
                    }
                    // Keeps a copy of the grid's selection as it stands after the base handling.
                    selectedRows.Clear();
                    selectedRows.AddRange(this.GridControl.SelectedRows);
                }
                catch (Exception)
                {
                    // Errors here are shown without being logged.
                    DialogResult dr = RadMessageBox.Show("Runtime error in BaseSymForm::OnMouseDownLeft", "", MessageBoxButtons.OK, RadMessageIcon.Error);
                }
                return bRtc;
            }
        }

        private void BaseSymForm_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Edits the object of the first selected row, passing its driver object ID cast to uint.
        /// </summary>
        private void SymbolEdit_Click(object sender, EventArgs e)
        {
            try
            {
                RadGridView gridView = SymbolGridView;
                if (gridView.SelectedRows != null)
                {
                    uint objectID = (uint)(gridView.SelectedRows[0].Tag as CHFBObjectBase).DrvObjectID;
                    EditObject(objectID);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                RadMessageBox.Show(this, "Runtime error in BaseSymForm::ChieldObjectEdit_Click!", "", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// Passes the first selected row's driver object ID to AddObject.
        /// </summary>
        private void SymbolAdd_Click(object sender, EventArgs e)
        {
            try
            {
                RadGridView gridView = SymbolGridView;
                if (gridView.SelectedRows != null)
                {
                    uint objectID = (uint)(gridView.SelectedRows[0].Tag as CHFBObjectBase).DrvObjectID;
                    AddObject(objectID);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                RadMessageBox.Show(this, "Runtime error in BaseSymForm::ChieldObjectAdd_Click!", "", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// Passes the first selected row's driver object ID to DeleteObject, which returns false
        /// unless overridden.
        /// </summary>
        private void SymbolDelete_Click(object sender, EventArgs e)
        {
            try
            {
                RadGridView gridView = SymbolGridView;
                if (gridView.SelectedRows != null)
                {
                    uint objectID = (uint)(gridView.SelectedRows[0].Tag as CHFBObjectBase).DrvObjectID;
                    if (DeleteObject(objectID))
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                RadMessageBox.Show(this, "Runtime error in BaseSymForm::ChieldObjectDelete_Click!", "", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// This class does not subscribe this handler itself; filter cells keep their default menu,
        /// while every other cell gets the symbol row menu.
        /// </summary>
        protected void SymbolGridView_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            try
            {
                if (e.ContextMenuProvider is GridFilterCellElement)
                {
                    return;
                }
                e.ContextMenu = symbolRowContextMenu.DropDown;

            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                RadMessageBox.Show(this, "Runtime error in BaseSymForm::SymbolGridView_ContextMenuOpening!", "", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }
        
        /// <summary>
        /// Hooks for the context menu actions; they do nothing unless overridden.
        /// </summary>
        protected virtual void EditObject(uint objectID) { }
        protected virtual void AddObject(uint objectID) { }
        protected virtual bool DeleteObject(uint objectID) { return false; }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fill-docked BasePanel and wires the Load, Shown and SizeChanged handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.BasePanel = new RadPanel();
            ((System.ComponentModel.ISupportInitialize)(this.BasePanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // BasePanel
            // 
            this.BasePanel.Dock = DockStyle.Fill;
            this.BasePanel.Location = new Point(0, 0);
            this.BasePanel.Name = "BasePanel";
            this.BasePanel.Size = new Size(1665, 1101);
            this.BasePanel.TabIndex = 0;
            // 
            // BaseSymForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1665, 1101);
            this.Controls.Add(this.BasePanel);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "BaseSymForm";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "BaseSymForm";
            this.Load += new EventHandler(this.BaseSymForm_Load);
            this.Shown += new EventHandler(this.BaseSymForm_Shown);
            this.SizeChanged += new EventHandler(this.BaseSymForm_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.BasePanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Carries the parent object name and all child names in their new grid order; Handled can be
    /// set by subscribers but is not read here.
    /// </summary>
    public class SymbolOrderChangedEventArgs : EventArgs
    {
        private string parentObjectName;
        private List<string> chieldObjectNames;
        public SymbolOrderChangedEventArgs(string parentName, List<string> chieldNames)
        {
            parentObjectName = parentName;
            chieldObjectNames = chieldNames;
        }

        public bool Handled { get; set; }

        public string ParentName { get { return parentObjectName; } }
        public List<string> ChieldNames { get { return chieldObjectNames; } }
    }
}
