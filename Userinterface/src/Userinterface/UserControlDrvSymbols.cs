using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.ComponentModel;
using IxroTra;
using System.Text.RegularExpressions;
using System.Diagnostics;

namespace Userinterface
{
    public partial class UserControlDrvSymbols : System.Windows.Forms.UserControl
    {
        #region Field definitions
        /// <summary>
        /// A column with data type is needed, because the 
        /// property DataTypeString is readonly
        /// </summary>
        private const string DATA_TYPE_COLUMN_NAME = "DataTypeColumn";

        // Binding List - can be updated by list management methods, that reflects the updated/changed
        // value to the grid view.
        public System.ComponentModel.BindingList<CSymTableEntry> SymbolTable;

        private RadPopupEditor popupEditorArrayType;
        /// <summary>
        /// This stays true until InitializeData finishes. It is also set again around the popup
        /// filling in popupEditorElement_PopupOpening. While it is true, ValueChanging and the
        /// popup handlers ignore value changes.
        /// </summary>
        private bool initialization = true;

        private CHFBDrv driver;
        private CHFBObjectBase driverOrChannelOrDevice;
        private RadFormMain parent;

        // A list of objects (devices), whose NameChanged event the control listens to
        private List<CHFBObjectBase> objectNameChangedEventSubsriberList;

        // A dummy object for the use when determining column display names by nameof()
        CSymTableEntry dummyObj;

        private RadMenuItem deleteMenuItem;
        private CHFBDevice device;
        private CHFBChannel channel;
        private RadContextMenu ctMenu = new RadContextMenu();
        #endregion

        public UserControlDrvSymbols()
        {
            InitializeComponent();

            // Create the PopupEditor at this position to prevent erros during initialization.
            // The method radGridViewSymbols_CellBeginEdit() and the data type drop down handlers need this object.
            this.popupEditorArrayType = new RadPopupEditor();
            // The popup handlers are attached once here, and the same popup editor is reused for
            // every array cell.
            this.popupEditorArrayType.PopupEditorElement.PopupOpening += popupEditorElement_PopupOpening;
            this.popupEditorArrayType.PopupEditorElement.PopupClosing += popupEditorElement_PopupClosing;

            RadMenuItem item = null;
            item = new RadMenuItem("Duplicate Symbol");
            item.Click += new System.EventHandler(this.radGridViewSymbols_Duplicate);
            // The image indexes follow the key names set in the designer's image list: 0 insert
            // above, 1 insert below, 2 append, 3 delete, 4 duplicate.
            item.Image = imageListSymbolTableContextMenu.Images[4];
            item.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            ctMenu.Items.Add(item);

            item = new RadMenuItem("Insert Symbol above");
            item.Click += new System.EventHandler(this.radGridViewSymbols_InsertAbove);
            item.Image = imageListSymbolTableContextMenu.Images[0];
            item.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            ctMenu.Items.Add(item);

            item = new RadMenuItem("Insert Symbol below");
            item.Click += new System.EventHandler(this.radGridViewSymbols_InsertBelow);
            item.Image = imageListSymbolTableContextMenu.Images[1];
            item.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            ctMenu.Items.Add(item);

            item = new RadMenuItem("Append Symbol");
            item.Click += new System.EventHandler(this.radGridViewSymbols_AppendSymbol);
            item.Image = imageListSymbolTableContextMenu.Images[2];
            item.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            ctMenu.Items.Add(item);
       

            RadMenuSeparatorItem separator = new RadMenuSeparatorItem();
            ctMenu.Items.Add(separator);

            deleteMenuItem = new RadMenuItem("Delete Symbol");
            deleteMenuItem.Click += new EventHandler(this.radContextMenuTreeView_DeleteSymbol);
            deleteMenuItem.Image = imageListSymbolTableContextMenu.Images[3];
            deleteMenuItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            ctMenu.Items.Add(deleteMenuItem);

            this.objectNameChangedEventSubsriberList = new List<CHFBObjectBase>();
        }

        public int GridViewSymbolsHeight
        {
            // This is the height of all rows plus the header. For example, 4 rows at 25 pixels
            // with a 20-pixel header give 120.
            get { return (this.SymbolTable.Count * GridViewSymbols.TableElement.RowHeight) + (int)GridViewSymbols.TableElement.TableHeaderHeight; }
        }

        /// <summary>
        /// Loads the symbol table, either read from the object's SymbolList or passed in, binds it
        /// to the grid, and resolves each entry's address. When symbolTable is given,
        /// GetSymbolTable is skipped.
        /// </summary>
        public void InitializeData(RadFormMain parent, CHFBDrv driver, CHFBObjectBase driverOrChannelOrDevice, BindingList<CSymTableEntry> symbolTable = null)
        {
            bool ret = true;
            List<string> sigCondList = new List<string>();

            this.parent = parent;
            this.driver = driver;
            this.driverOrChannelOrDevice = driverOrChannelOrDevice;
            this.device = driverOrChannelOrDevice as CHFBDevice;
            this.channel = driverOrChannelOrDevice as CHFBChannel;

            try
            {
                if (symbolTable == null)
                {
                    this.SymbolTable = new BindingList<CSymTableEntry>();
                    ret = this.GetSymbolTable();
                }
                else
                {
                    this.SymbolTable = symbolTable;
                }

                // Data-bind prepared symbol table to grid view
                GridViewSymbols.DataSource = SymbolTable;

                if (ret == true)
                {
                    foreach (CSymTableEntry entry in this.SymbolTable)
                    {
                        this.ParsePhysAddressString(entry.PhysAddress, entry);

                        // The handler is attached after ParsePhysAddressString, so the property
                        // assignments made while parsing do not reach symbolEntry_PropertyChanged
                        // for this entry.
                        entry.PropertyChanged += symbolEntry_PropertyChanged;

                        SubscribeToDeviceNameChanged(entry.DeviceObject);

                        sigCondList.Clear();
                        this.driver.GetSigCondsForDataType((uint)entry.DataTypeNum, ref sigCondList);
                    }

                    // The grid is bound a second time after parsing.
                    // radGridViewSymbols_DataBindingComplete checks for the data type column, so
                    // it is not added twice.
                    GridViewSymbols.DataSource = SymbolTable;

                    // GridViewSymbolsHeight depends on this row height.
                    GridViewSymbols.TableElement.RowHeight = 25;

                    this.GridViewSymbols.VerticalScroll.Enabled = true;
                }

                // The table always holds at least one row. An empty table gets a placeholder
                // entry, so the grid has a row to edit and to open the context menu on. This
                // happens before ListChanged is hooked, so no resize or scroll is triggered for
                // it.
                if (this.SymbolTable.Count == 0)
                {
                    CSymTableEntry placeholderEntry = new CSymTableEntry(this.driverOrChannelOrDevice, Properties.Resources.OK, Properties.Resources.Warning);
                    placeholderEntry.PropertyChanged += symbolEntry_PropertyChanged;
                    SymbolTable.Add(placeholderEntry);
                }

                this.SymbolTable.ListChanged += symbolTable_ListChanged;

                // Show the object number column and rename the byte index column for this communication way
                if (((device != null) && (device.Channel.CommWay == CHFBChannel.CommWay_t.MbRtu)) ||
                    ((channel != null) && (channel.CommWay == CHFBChannel.CommWay_t.MbRtu)))
                {
                    this.GridViewSymbols.Columns[nameof(dummyObj.ObNo)].IsVisible = true;
                    this.GridViewSymbols.Columns[nameof(dummyObj.ByteIndex)].HeaderText = "Sub Index";
                }
            }
            catch (Exception ex)
            {
                this.parent.Logger.LogException(ex);
                DialogResult result = RadMessageBox.Show(this, "Runtime error in UserControlDrvSymbols::Initialize", "", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            finally
            {
                // This runs in finally, so the handlers guarded by this flag start reacting even
                // when loading failed.
                this.initialization = false;
            }
        }

        /// <summary>
        /// Symbol table was changed by user. Update size of grid view control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void symbolTable_ListChanged(object sender, ListChangedEventArgs e)
        {
            // The grid height follows the row count. radGridViewSymbols_SizeChanged then passes
            // the new height on to the control.
            GridViewSymbols.Height = GridViewSymbolsHeight;

            // Activate vertical scrollbar, so that the new row is visible, when added
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                this.SymbolTable[e.NewIndex].PropertyChanged += symbolEntry_PropertyChanged;

                // This scrolls one page down so that a row added at the end comes into view.
                GridViewSymbols.TableElement.VScrollBar.PerformLargeIncrement(1);
            }
        }

        /// <summary>
        /// Rebuilds SymbolTable from the object's stored symbol list. Returns false only when an
        /// exception was caught.
        /// </summary>
        private bool GetSymbolTable()
        {
            bool ret = true;

            try
            {
                // Get symbol informations from property and store them in symbol list 
                SymbolTable.Clear();

                if (driverOrChannelOrDevice != null)
                {
                    object[] tmpSymbolList = null;

                    tmpSymbolList = driverOrChannelOrDevice.SymbolList;

                    if (tmpSymbolList != null)
                    {
                        foreach (string entry in tmpSymbolList)
                        {
                            string[] entryParts;

                            entryParts = entry.Split(';');

                            // Lines are "name;PhysAddress", as SetSymbolTable writes them; shorter
                            // lines are dropped without notice.
                            if (entryParts.Count() >= 2)
                            {
                                // Add entry to symbol table, which is data-bound to grid view
                                CSymTableEntry symbolEntry = new CSymTableEntry(this.driverOrChannelOrDevice, Properties.Resources.OK, Properties.Resources.Warning, entryParts[0], entryParts[1]);
                                SymbolTable.Add(symbolEntry);

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                parent.Logger.LogException(ex);
                DialogResult result = RadMessageBox.Show(this, "Runtime error in RadFormMain::SymbolTable::get", "", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Writes the grid's symbol list back to the object. Returns false only when an exception
        /// was caught.
        /// </summary>
        private bool SetSymbolTable()
        {
            bool ret = true;

            try
            {
                // Store symbol informations from symbol list in property

                if (driverOrChannelOrDevice != null)
                {
                    // Nothing is saved when the object has no symbol list.
                    if (driverOrChannelOrDevice.SymbolList != null)
                    {
                        // The whole symbol list is rebuilt from the grid, in grid order, as
                        // "name;PhysAddress" strings, and it replaces the stored list.
                        string[] tmpSymbolList = new string[SymbolTable.Count];
                        int i = 0;

                        foreach (CSymTableEntry entry in SymbolTable)
                        {
                            tmpSymbolList[i++] = entry.SymbolName + ";" + entry.PhysAddress;
                        }

                        // When validation fails, the user is only informed. The grid keeps its
                        // edited rows.
                        if (!driverOrChannelOrDevice.ValidatePropertyValue(false, () => driverOrChannelOrDevice.SymbolList, tmpSymbolList))
                        {
                            DialogResult result = RadMessageBox.Show(this, "Failed to save symbol table!", "", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                parent.Logger.LogException(ex);
                DialogResult result = RadMessageBox.Show(this, "Runtime error in RadFormMain::SymbolTable::get", "", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Before the editor is opened, it is adjusted here according to the column being edited.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radGridViewSymbols_CellBeginEdit(object sender, GridViewCellCancelEventArgs e)
        {
            //Initialization of dummy object instance, since it is null at UserControl initialization. To define grid view 
            //columns, this object is needed
            CSymTableEntry dummyObj = new CSymTableEntry(driverOrChannelOrDevice, Properties.Resources.OK, Properties.Resources.Warning);

            try
            {
                // A row index of -1 is treated as the last row, which is made current before the
                // editor is prepared.
                if (e.RowIndex == -1)
                {
                    // Open editor for new row
                    GridViewSymbols.CurrentRow = GridViewSymbols.Rows[GridViewSymbols.Rows.Count - 1];
                }

                if (e.Column.Name == nameof(dummyObj.DeviceName))
                {
                    RadDropDownListEditor editor = this.GridViewSymbols.ActiveEditor as RadDropDownListEditor;
                    this.LoadDropDownListWithDevices(editor.EditorElement as RadDropDownListEditorElement);
                }
                else if (e.Column.Name == nameof(dummyObj.MemAreaStr))
                {
                    // Create new items for editor 
                    RadDropDownListEditor editor = this.GridViewSymbols.ActiveEditor as RadDropDownListEditor;
                    this.LoadDropDownListWithMemAreas(editor.EditorElement as RadDropDownListEditorElement);
                }
                else if (e.Column.Name == nameof(dummyObj.ByteIndex))
                {
                    // Set limits of editor 
                    GridSpinEditor editor = this.GridViewSymbols.ActiveEditor as GridSpinEditor;
                    editor.MinValue = 0;
                    editor.MaxValue = (e.Row.DataBoundItem as CSymTableEntry).ByteIndexMax;
                }
                else if (e.Column.Name == nameof(dummyObj.BitNo))
                {
                    // Set limits of editor 
                    GridSpinEditor editor = this.GridViewSymbols.ActiveEditor as GridSpinEditor;
                    editor.MinValue = 0;
                    editor.MaxValue = (e.Row.DataBoundItem as CSymTableEntry).BitNoMax;
                }
                else if (e.Column.Name == DATA_TYPE_COLUMN_NAME)
                {
                    // The data type is treated as an array whenever the array bit is set, whatever
                    // the other bits are.
                    if ((((int)(e.Row.DataBoundItem as CSymTableEntry).DataTypeNum) & (int)CHFBDrv.dataTypeNum_t.DATA_TYPE_ARRAY_OF_NUM) == (int)CHFBDrv.dataTypeNum_t.DATA_TYPE_ARRAY_OF_NUM)
                    {
                        // Word_Array is selected in grid view cell
                        // Open editor array size editor
                        RadPopupEditorElement el = this.popupEditorArrayType.PopupEditorElement;
                        el.Text = (e.Row.DataBoundItem as CSymTableEntry).DataTypeEx;

                        // The array popup element is hosted as a child of the current cell next to
                        // the dropdown. radGridViewSymbols_CellEndEdit removes it when the cell
                        // has exactly one child.
                        this.GridViewSymbols.CurrentCell.Children.Add(el);

                        RadDropDownListEditor editor = this.GridViewSymbols.ActiveEditor as RadDropDownListEditor;
                        this.LoadDropDownListWithArrayDataTypes(editor.EditorElement as RadDropDownListEditorElement);
                    }
                    else
                    {
                        // Word or something else is selected in grid view cell
                        // Open StandardList Editor 
                        RadDropDownListEditor editor = this.GridViewSymbols.ActiveEditor as RadDropDownListEditor;
                        this.LoadDropDownListWithSingleDataTypes(editor.EditorElement as RadDropDownListEditorElement);
                    }
                }
            }
            catch (Exception ex)
            {
                parent.Logger.LogException(ex);
                DialogResult result = RadMessageBox.Show(this, "Runtime error in UserControlDrvSymbols::radGridViewSymbols_CellBeginEdit!", "", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// RadMenyItemClicked Sub-System
        /// Insert a new empty symbol above the selected row
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radGridViewSymbols_InsertAbove(object sender, EventArgs e)
        {
            if (this.GridViewSymbols.CurrentRow != null)
            {
                // Inserting at the current row's index pushes that row down, so the new entry
                // appears above it. Without a current row, the entry goes to the top.
                this.SymbolTable.Insert(this.GridViewSymbols.CurrentRow.Index, new CSymTableEntry(driverOrChannelOrDevice, Properties.Resources.OK, Properties.Resources.Warning));
            }
            else
            {
                this.SymbolTable.Insert(0, new CSymTableEntry(driverOrChannelOrDevice, Properties.Resources.OK, Properties.Resources.Warning));
            }
        }

        /// <summary>
        /// RadMenyItemClicked Sub-System
        /// Insert a new empty symbol below the selected row
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radGridViewSymbols_InsertBelow(object sender, EventArgs e)
        {
            if (this.GridViewSymbols.CurrentRow != null)
            {
                // Index plus one places the entry below the current row. Without a current row, it
                // is appended.
                this.SymbolTable.Insert(this.GridViewSymbols.CurrentRow.Index + 1, new CSymTableEntry(driverOrChannelOrDevice, Properties.Resources.OK, Properties.Resources.Warning));
            }
            else
            {
                this.SymbolTable.Add(new CSymTableEntry(driverOrChannelOrDevice, Properties.Resources.OK, Properties.Resources.Warning));
            }
        }

        /// <summary>
        /// RadMenyItemClicked Sub-System
        /// Duplicate the currently selected symbol, then increment the numeric suffix 
        /// of its symbol name and insert it below the selected symbol.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radGridViewSymbols_Duplicate(object sender, EventArgs e)
        {
            if (this.GridViewSymbols.CurrentRow != null)
            {
                CSymTableEntry newSymbolEntry = new CSymTableEntry((CSymTableEntry)(this.GridViewSymbols.CurrentRow.DataBoundItem));
                // The lookahead is not anchored, and the first .+ is greedy, so the root stops
                // before the last "_digits" group. For example, "Temp_3" gives "Temp", "A_1_2"
                // gives "A_1", and "Temp" without a suffix stays "Temp".
                string currentSymbolNameRoot = Regex.Match(newSymbolEntry.SymbolName, @".+(?=_\d+)|.+").Value;

                int maxLastChar = 1;
                foreach (CSymTableEntry entry in this.SymbolTable)
                {
                    // This collects the numeric suffix of every entry named "<root>_<digits>". The
                    // new suffix is one above the highest suffix found, and 1 if there is none.
                    // For example, with Temp_1 and Temp_4 present, the copy is named Temp_5.
                    string lastChar = Regex.Match(entry.SymbolName, @"(?<=" + Regex.Escape(currentSymbolNameRoot) + "_)\\d+$", RegexOptions.Multiline).Value;
                    if (!string.IsNullOrEmpty(lastChar))
                    {
                        int lastCharInt = int.Parse(lastChar);
                        if (lastCharInt >= maxLastChar)
                        {
                            maxLastChar = lastCharInt + 1;
                        }
                    }
                }

                newSymbolEntry.SymbolName = currentSymbolNameRoot + "_" + maxLastChar;

                // The copy goes directly below the row it was made from.
                this.SymbolTable.Insert(this.GridViewSymbols.CurrentRow.Index + 1, newSymbolEntry);
            }
        }

        /// <summary>
        /// RadMenyItemClicked Sub-System
        /// Append a new empty symbol at the end of the symbol table
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radGridViewSymbols_AppendSymbol(object sender, EventArgs e)
        {
            SymbolTable.Add(new CSymTableEntry(driverOrChannelOrDevice, Properties.Resources.OK, Properties.Resources.Warning));
        }

        /// <summary>
        /// RadMenyItemClicked Sub-System
        /// Delete selected symbol. In case of a 1-element sized symbol table, empty that element.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radContextMenuTreeView_DeleteSymbol(object sender, EventArgs e)
        {
            if (this.GridViewSymbols.CurrentRow != null)
            {
                // Deletion keeps at least one row. A single real entry is replaced by an empty
                // one, a single placeholder entry is left as it is, and otherwise the row is
                // removed.
                if ((((CSymTableEntry)this.GridViewSymbols.CurrentRow.DataBoundItem).DummyEntry == false)
                    && (SymbolTable.Count == 1))
                {
                    // If it is the last row, remove it and add an empty, dummy symbol
                    SymbolTable.Remove((CSymTableEntry)GridViewSymbols.CurrentRow.DataBoundItem);
                    SymbolTable.Add(new CSymTableEntry(driverOrChannelOrDevice, Properties.Resources.OK, Properties.Resources.Warning));
                }
                else if (SymbolTable.Count > 1)
                {
                    SymbolTable.Remove((CSymTableEntry)GridViewSymbols.CurrentRow.DataBoundItem);
                }
            }
        }

		// Additional editor initialization / customization
        private void radGridViewSymbols_CellEditorInitialized(object sender, GridViewCellEventArgs e)
        {
            // Create dummy object instance to be used for column name determination.
            CSymTableEntry dummyObj = new CSymTableEntry(driverOrChannelOrDevice, Properties.Resources.OK, Properties.Resources.Warning);

            try
            {
                // Check which column the editor is intended for
                if (e.Column.Name == nameof(dummyObj.DeviceName))
                {
                    if (e.ActiveEditor is RadDropDownListEditor)
                    {
                        RadDropDownListEditor editor = e.ActiveEditor as RadDropDownListEditor;

                        // Filter row editors get no items.
                        if (e.Row is GridViewFilteringRowInfo)
                        {
                            editor.EditorElement.DataSource = null;
                        }
                        else
                        {
                            // Detaching first means the handler is attached only once, even when
                            // the grid hands out the same editor instance again.
                            editor.EditorElement.SelectedIndexChanged -= this.radGridViewSymbols_DeviceNameDropDownList_SelectedIndexChanged;
                            editor.EditorElement.SelectedIndexChanged += this.radGridViewSymbols_DeviceNameDropDownList_SelectedIndexChanged;
                            editor.EditorElement.SelectedValue = null;
                            editor.EditorElement.EnableMouseWheel = false;

                        }
                    }
                }
                else if (e.Column.Name == nameof(dummyObj.MemAreaStr))
                {
                    if (e.ActiveEditor is RadDropDownListEditor)
                    {
                        RadDropDownListEditor editor = e.ActiveEditor as RadDropDownListEditor;

                        if (e.Row is GridViewFilteringRowInfo)
                        {
                            editor.EditorElement.DataSource = null;
                        }
                        else
                        {
                            editor.EditorElement.SelectedIndexChanging -= radGridViewSymbols_MemAreaDropDownList_SelectedIndexChanging;
                            editor.EditorElement.SelectedIndexChanging += radGridViewSymbols_MemAreaDropDownList_SelectedIndexChanging;
                            editor.EditorElement.SelectedValue = null;
                            editor.EditorElement.EnableMouseWheel = false;

                        }
                    }
                }
                else if (e.Column.Name == nameof(dummyObj.ByteIndex))
                {
                    if (e.ActiveEditor is GridSpinEditor)
                    {
                        GridSpinEditor editor = e.ActiveEditor as GridSpinEditor;
                        editor.MinValue = 0;
                        editor.MaxValue = (e.Row.DataBoundItem as CSymTableEntry).ByteIndexMax;
                        // The mouse wheel is disabled so that scrolling the grid does not change
                        // the value inside an open editor.
                        editor.EditorElement.EnableMouseWheel = false;
                    }
                }
                else if (e.Column.Name == nameof(dummyObj.BitNo))
                {
                    if (e.ActiveEditor is GridSpinEditor)
                    {
                        GridSpinEditor editor = e.ActiveEditor as GridSpinEditor;
                        editor.MinValue = 0;
                        editor.MaxValue = (e.Row.DataBoundItem as CSymTableEntry).BitNoMax;
                        editor.EditorElement.EnableMouseWheel = false;
                    }
                }
                else if (e.Column.Name == DATA_TYPE_COLUMN_NAME)
                {
                    // Check if the editor is intended for editing of data type column
                    if (e.ActiveEditor is RadDropDownListEditor)
                    {
                        RadDropDownListEditor editor = e.ActiveEditor as RadDropDownListEditor;

                        if (e.Row is GridViewFilteringRowInfo)
                        {
                            editor.EditorElement.DataSource = null;
                        }
                        else
                        {
                            editor.EditorElement.SelectedIndexChanging -= this.radGridViewSymbols_DataTypeDropDownList_SelectedIndexChanging;
                            editor.EditorElement.SelectedIndexChanging += this.radGridViewSymbols_DataTypeDropDownList_SelectedIndexChanging;
                            editor.EditorElement.SelectedValue = null;
                            editor.EditorElement.EnableMouseWheel = false;

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                parent.Logger.LogException(ex);
                DialogResult result = RadMessageBox.Show(this, "Runtime error in UserControlDrvSymbols::radGridViewSymbols_CellEditorInitialized", "", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
        }

        private void radGridViewSymbols_CellEndEdit(object sender, GridViewCellEventArgs e)
        {
            try
            {
                if (e.Column.Name == DATA_TYPE_COLUMN_NAME)
                {
                    // Delete editor if present
                    if (this.GridViewSymbols.CurrentCell.Children.Count == 1)
                    {
                        this.GridViewSymbols.CurrentCell.Children.RemoveAt(0);
                    }
                }

                // This instance is used only for nameof, which is why null images are passed.
                CSymTableEntry dummyObj = new CSymTableEntry(driverOrChannelOrDevice, null, null);
                if (e.Column.Name == nameof(dummyObj.DeviceName))
                {
                    if (e.ActiveEditor is RadDropDownListEditor)
                    {
                        RadDropDownListEditor editor = e.ActiveEditor as RadDropDownListEditor;
                        editor.EditorElement.SelectedIndexChanged -= this.radGridViewSymbols_DeviceNameDropDownList_SelectedIndexChanged;
                    }
                }
                else if (e.Column.Name == nameof(dummyObj.MemAreaStr))
                {
                    if (e.ActiveEditor is RadDropDownListEditor)
                    {
                        RadDropDownListEditor editor = e.ActiveEditor as RadDropDownListEditor;
                        editor.EditorElement.SelectedIndexChanging -= this.radGridViewSymbols_MemAreaDropDownList_SelectedIndexChanging;
                    }
                }
                else if (e.Column.Name == DATA_TYPE_COLUMN_NAME)
                {
                    if (e.ActiveEditor is RadDropDownListEditor)
                    {
                        RadDropDownListEditor editor = e.ActiveEditor as RadDropDownListEditor;
                        editor.EditorElement.SelectedIndexChanging -= this.radGridViewSymbols_DataTypeDropDownList_SelectedIndexChanging;
                    }
                }
                
            }
            catch (Exception ex)
            {
                parent.Logger.LogException(ex);
                DialogResult result = RadMessageBox.Show(this, "Runtime error in UserControlDrvSymbols::radGridViewSymbols_CellEndEdit", "", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
        }

        private void radGridViewSymbols_CreateCell(object sender, GridViewCreateCellEventArgs e)
        {
            if (e.Column.Name == DATA_TYPE_COLUMN_NAME)
            {
                if (e.Row is GridDataRowElement)
                {
                    // Only data rows get the custom cell. Header, filter and new rows keep the
                    // default cells.
                    e.CellType = typeof(DataTypeGridEditorCell);
                }
            }
        }

        /// <summary>
        /// Wired by the designer like the ViewCellFormatting handlers of the other grids. Those
        /// fill a row number column at display time; the symbol grid has no such column (every
        /// cell shows its bound value, the data type column its value set by
        /// UpdateDataTypeColumn), so there is nothing to format here.
        /// </summary>
        private void radGridViewSymbols_ViewCellFormatting(object sender, CellFormattingEventArgs e)
        {
        }

        private void radGridViewSymbols_DataBindingComplete(object sender, GridViewBindingCompleteEventArgs e)
        {
            // Create dummy object instance to be used for column name determination.
            dummyObj = new CSymTableEntry(driverOrChannelOrDevice, Properties.Resources.Warning, Properties.Resources.OK);

            this.GridViewSymbols.Columns[nameof(dummyObj.DeviceObject)].IsVisible = false;
            this.GridViewSymbols.Columns[nameof(dummyObj.DataBlockObject)].IsVisible = false;
            this.GridViewSymbols.Columns[nameof(dummyObj.DataTypeString)].IsVisible = false;
            this.GridViewSymbols.Columns[nameof(dummyObj.EguType)].IsVisible = false;
            this.GridViewSymbols.Columns[nameof(dummyObj.MemAreaNum)].IsVisible = false;
            this.GridViewSymbols.Columns[nameof(dummyObj.SingleOrArray)].IsVisible = false;
            this.GridViewSymbols.Columns[nameof(dummyObj.ArraySize)].IsVisible = false;
            this.GridViewSymbols.Columns[nameof(dummyObj.HwoId)].IsVisible = false;
            this.GridViewSymbols.Columns[nameof(dummyObj.DataTypeElementary)].IsVisible = false;
            this.GridViewSymbols.Columns[nameof(dummyObj.DataTypeNum)].IsVisible = false;
            this.GridViewSymbols.Columns[nameof(dummyObj.DataTypeEx)].IsVisible = false;
            this.GridViewSymbols.Columns[nameof(dummyObj.SigCondId)].IsVisible = false;
            this.GridViewSymbols.Columns[nameof(dummyObj.EguMin)].IsVisible = false;
            this.GridViewSymbols.Columns[nameof(dummyObj.EguMax)].IsVisible = false;
            this.GridViewSymbols.Columns[nameof(dummyObj.ArraySize)].IsVisible = false;
            this.GridViewSymbols.Columns[nameof(dummyObj.DbHandle)].IsVisible = false;
            this.GridViewSymbols.Columns[nameof(dummyObj.CommWayFlag)].IsVisible = false;
            this.GridViewSymbols.Columns[nameof(dummyObj.DummyEntry)].IsVisible = false;
            this.GridViewSymbols.Columns[nameof(dummyObj.ObNo)].IsVisible = false;
            this.GridViewSymbols.Columns[nameof(dummyObj.IsValid)].IsVisible = false;

            // Set columns in the desired order
            this.GridViewSymbols.Columns.Move(this.GridViewSymbols.Columns[nameof(dummyObj.SymbolName)].Index, 0);
            this.GridViewSymbols.Columns[nameof(dummyObj.SymbolName)].HeaderText = "Symbol Name";
            this.GridViewSymbols.Columns[nameof(dummyObj.SymbolName)].MinWidth = 120;

            this.GridViewSymbols.Columns.Move(this.GridViewSymbols.Columns[nameof(dummyObj.DeviceName)].Index, this.GridViewSymbols.Columns[nameof(dummyObj.SymbolName)].Index + 1);
            this.GridViewSymbols.Columns[nameof(dummyObj.DeviceName)].HeaderText = "Device";
            this.GridViewSymbols.Columns[nameof(dummyObj.DeviceName)].MaxWidth = 100;

            this.GridViewSymbols.Columns.Move(this.GridViewSymbols.Columns[nameof(dummyObj.PhysAddress)].Index, this.GridViewSymbols.Columns[nameof(dummyObj.DeviceName)].Index + 1);
            this.GridViewSymbols.Columns[nameof(dummyObj.PhysAddress)].HeaderText = "Physical Address";
            this.GridViewSymbols.Columns[nameof(dummyObj.PhysAddress)].MinWidth = 60;

            this.GridViewSymbols.Columns.Move(this.GridViewSymbols.Columns[nameof(dummyObj.ValidityIcon)].Index, this.GridViewSymbols.Columns[nameof(dummyObj.PhysAddress)].Index + 1);
            this.GridViewSymbols.Columns[nameof(dummyObj.ValidityIcon)].HeaderText = "Valid";
            this.GridViewSymbols.Columns[nameof(dummyObj.ValidityIcon)].MaxWidth = 30;

            this.GridViewSymbols.Columns.Move(this.GridViewSymbols.Columns[nameof(dummyObj.MemAreaStr)].Index, this.GridViewSymbols.Columns[nameof(dummyObj.ValidityIcon)].Index + 1);
            this.GridViewSymbols.Columns[nameof(dummyObj.MemAreaStr)].HeaderText = "Memory Area";
            this.GridViewSymbols.Columns[nameof(dummyObj.MemAreaStr)].MaxWidth = 100;

            this.GridViewSymbols.Columns.Move(this.GridViewSymbols.Columns[nameof(dummyObj.ObNo)].Index, this.GridViewSymbols.Columns[nameof(dummyObj.MemAreaStr)].Index + 1);
            this.GridViewSymbols.Columns[nameof(dummyObj.ObNo)].HeaderText = "OB No.";
            this.GridViewSymbols.Columns[nameof(dummyObj.ObNo)].MaxWidth = 40;

            this.GridViewSymbols.Columns.Move(this.GridViewSymbols.Columns[nameof(dummyObj.ByteIndex)].Index, this.GridViewSymbols.Columns[nameof(dummyObj.ObNo)].Index + 1);
            this.GridViewSymbols.Columns[nameof(dummyObj.ByteIndex)].HeaderText = "Byte Index";
            this.GridViewSymbols.Columns[nameof(dummyObj.ByteIndex)].TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.GridViewSymbols.Columns[nameof(dummyObj.ByteIndex)].MaxWidth = 50;
            this.GridViewSymbols.Columns[nameof(dummyObj.ByteIndexMax)].IsVisible = false;

            this.GridViewSymbols.Columns.Move(this.GridViewSymbols.Columns[nameof(dummyObj.BitNo)].Index, this.GridViewSymbols.Columns[nameof(dummyObj.ByteIndex)].Index + 1);
            this.GridViewSymbols.Columns[nameof(dummyObj.BitNo)].HeaderText = "Bit";
            this.GridViewSymbols.Columns[nameof(dummyObj.BitNo)].TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.GridViewSymbols.Columns[nameof(dummyObj.BitNo)].MaxWidth = 40;
            this.GridViewSymbols.Columns[nameof(dummyObj.BitNoMax)].IsVisible = false;

            this.GridViewSymbols.Columns[nameof(dummyObj.StringLen)].HeaderText = "String Len";
            this.GridViewSymbols.Columns[nameof(dummyObj.StringLen)].MaxWidth = 50;

            // Create and configure a combo box column and add it to the grid
            if (!this.GridViewSymbols.Columns.Any(x => x.Name == DATA_TYPE_COLUMN_NAME))
            {
                GridViewComboBoxColumn comboBoxColumn = new GridViewComboBoxColumn(DATA_TYPE_COLUMN_NAME);
                comboBoxColumn.HeaderText = "Data Type";
                comboBoxColumn.MaxWidth = 175;
                comboBoxColumn.DropDownStyle = RadDropDownStyle.DropDownList;
                this.GridViewSymbols.Columns.Add(comboBoxColumn);

                // Fill the new column with the data types
                UpdateDataTypeColumn();
            }

            // Hide columns of symbol table, which are relevant for internal purposes only
            if ((this.channel == null) && (this.device == null))
            {
                this.GridViewSymbols.Columns[nameof(dummyObj.ObNo)].IsVisible = false;
                this.GridViewSymbols.Columns[nameof(dummyObj.ByteIndex)].IsVisible = false;
                this.GridViewSymbols.Columns[nameof(dummyObj.BitNo)].IsVisible = false;
                this.GridViewSymbols.Columns[nameof(dummyObj.StringLen)].IsVisible = false;
                this.GridViewSymbols.Columns[nameof(dummyObj.MemAreaStr)].IsVisible = false;
                this.GridViewSymbols.Columns[DATA_TYPE_COLUMN_NAME].IsVisible = false;
            }
        }

        /// <summary>
        /// This is needed in order to prevent the intended cancellation of edit operation to the are outside the grid view control and result in unhandled exception.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridViewSymbols_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            try
            {
                // Determine the type of field was edited as grid view column name
                string editedGridViewColumnName = string.Empty;

                RadCheckBoxEditor checkBoxEditor = null;
                GridSpinEditor spinEditor = null;
                string newPhysAddressString = "";

                // Check if Editor is in edit mode. If not, a new value o an editor is forwarded to this (control) for saving. In this case Editor is null.
                if (this.initialization == false)
                {

                    if (sender is RadTextBoxEditor)
                    {
                        RadTextBoxEditor editor = sender as RadTextBoxEditor;


                        GridDataCellElement parent = editor.OwnerElement as GridDataCellElement;
                        editedGridViewColumnName = parent.ColumnInfo.Name;

                    }

                    if (sender is GridViewCellInfo)
                    {
                        GridViewCellInfo cell = sender as GridViewCellInfo;
                        editedGridViewColumnName = cell.ColumnInfo.Name;
                    }

                    if (sender is RadCheckBoxEditor)
                    {
                        checkBoxEditor = sender as RadCheckBoxEditor;


                        GridCheckBoxCellElement parent = checkBoxEditor.OwnerElement as GridCheckBoxCellElement;
                        editedGridViewColumnName = parent.ColumnInfo.Name;
                    }
                    else if (sender is RadDropDownListEditor)
                    {

                        RadDropDownListEditor editor = sender as RadDropDownListEditor;

                        GridDataCellElement parent = editor.OwnerElement as GridDataCellElement;
                        editedGridViewColumnName = parent.ColumnInfo.Name;
                    }
                    else if (sender is GridSpinEditor)
                    {

                        spinEditor = sender as GridSpinEditor;

                        GridDataCellElement parent = spinEditor.OwnerElement as GridDataCellElement;
                        editedGridViewColumnName = parent.ColumnInfo.Name;
                    }

                    if (this.GridViewSymbols.CurrentRow != null)
                    {
                        CSymTableEntry symEntry = this.GridViewSymbols.CurrentRow.DataBoundItem as CSymTableEntry;

                        if (symEntry != null)
                        {
                            // Create a helper symbol entry object to validate the new input
                            CSymTableEntry newSymEntry = new CSymTableEntry(symEntry);

                            // nameof is resolved at compile time and never reads dummyObj, so the
                            // field being unassigned at this point does no harm.
                            if (editedGridViewColumnName == nameof(this.dummyObj.ByteIndex))
                            {
                                // The spin editor's minimum of 0, set when editing begins, keeps
                                // this value non-negative.
                                uint newValueByteIndex = Convert.ToUInt32(e.NewValue);

                                newSymEntry.ByteIndex = newValueByteIndex;

                                // The check runs on a copy, so a rejected byte index leaves the
                                // bound entry untouched.
                                if (ValidatePhysAddress(newSymEntry, out newPhysAddressString))
                                {
                                    // Suppress calls of event handler, if properties in helper object are changed
                                    symEntry.SuppressCallOfPropertyChanged = true;

                                    symEntry.ByteIndex = newValueByteIndex;
                                    symEntry.PhysAddress = newPhysAddressString;
                                    symEntry.IsValid = true;

                                    symEntry.SuppressCallOfPropertyChanged = false;

                                    e.Cancel = false;
                                }
                                else
                                {
                                    // Inform the user about type error in the value edited and prevent edition to be saved and the new value from being forwarded.
                                    String message = string.Format("The I/O address with byte index {0} is not covered by a data block!", newValueByteIndex);
                                    RadMessageBox.Show(this, message, "Physical address validation", MessageBoxButtons.OK, RadMessageIcon.Error);
                                    // Cancelling keeps the old cell value after the message is
                                    // shown.
                                    e.Cancel = true;
                                }

                                // Make a repaint in order to show the changed data in the validity icon display (aka IsValid) column
                                this.GridViewSymbols.CurrentRow.InvalidateRow();
                            }

                            if (editedGridViewColumnName == nameof(this.dummyObj.BitNo))
                            {
                                uint newValueBitNo = Convert.ToUInt32(e.NewValue);

                                newSymEntry.BitNo = newValueBitNo;

                                if (ValidatePhysAddress(newSymEntry, out newPhysAddressString))
                                {
                                    // Suppress calls of event handler, if properties in helper object are changed
                                    symEntry.SuppressCallOfPropertyChanged = true;

                                    symEntry.BitNo = newValueBitNo;
                                    symEntry.PhysAddress = newPhysAddressString;
                                    symEntry.IsValid = true;

                                    symEntry.SuppressCallOfPropertyChanged = false;

                                    e.Cancel = false;
                                }
                                else
                                {
                                    // Inform the user about type error in the value edited and prevent edition to be saved and the new value from being forwarded.
                                    string message = string.Format("The bit numer {0} is invalid!", newValueBitNo);
                                    RadMessageBox.Show(this, message, "Physical address validation", MessageBoxButtons.OK, RadMessageIcon.Error);
                                    e.Cancel = true;
                                }

                                // Make a repaint in order to show the changed data in the validity icon display (aka IsValid) column
                                this.GridViewSymbols.CurrentRow.InvalidateRow();
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                parent.Logger.LogException(ex);
                DialogResult result = RadMessageBox.Show(this, "Runtime error in UserControlDrvSymbols::GridViewSymbols_ValueChanging!", "", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// The data type dropdown switches between the single and array lists when moving between
        /// string and array types. Other changes are validated before they are accepted.
        /// </summary>
        private void radGridViewSymbols_DataTypeDropDownList_SelectedIndexChanging(object sender, Telerik.WinControls.UI.Data.PositionChangingCancelEventArgs e)
        {
            try
            {
                string newPhysAddressString = "";

                CSymTableEntry symEntry = this.GridViewSymbols.CurrentRow.DataBoundItem as CSymTableEntry;

                if (e.Position >= 0)
                {
                    CHFBDrv.dataTypeNum_t newDataType = (CHFBDrv.dataTypeNum_t)((sender as RadDropDownListEditorElement).Items[e.Position].Tag);
                    string newDataTypeName = (sender as RadDropDownListEditorElement).Items[e.Position].Text;
                    // Determine the data type, that is actually present in the symbol entry
                    CHFBDrv.dataTypeNum_t currentDataType = (CHFBDrv.dataTypeNum_t)0x0204;
                    RadListDataItem selectedItem = (sender as RadDropDownListEditorElement).SelectedItem;
                    if (selectedItem != null)
                    { 
                        currentDataType = (CHFBDrv.dataTypeNum_t)((sender as RadDropDownListEditorElement).SelectedItem.Tag);
                    }

                    if ((currentDataType & CHFBDrv.dataTypeNum_t.DATA_TYPE_SINGLE_OF_NUM) == CHFBDrv.dataTypeNum_t.DATA_TYPE_SINGLE_OF_NUM)
                    {
                        // Single (charcter) string assigned to the symbol entry in the grid view
                        // Check if the new data type is an array
                        if ((newDataType & CHFBDrv.dataTypeNum_t.DATA_TYPE_ARRAY_OF_NUM) == CHFBDrv.dataTypeNum_t.DATA_TYPE_ARRAY_OF_NUM)
                        {
                            // Arrays of text are not supported, switch to array of words ...
                            Trace.WriteLine("S > A");

                            // Remove string attribute and set array attribute
                            newDataType = (newDataType | (currentDataType & ~CHFBDrv.dataTypeNum_t.DATA_TYPE_SINGLE_OF_NUM));

                            // Force new selection of item in the drop down in OnDataBindingComplete (attention - it is called recursively)
                            (GridViewSymbols.CurrentRow.DataBoundItem as CSymTableEntry).DataTypeNum = newDataType;

                            this.LoadDropDownListWithArrayDataTypes(sender as RadDropDownListEditorElement);

                            // Open array size editor
                            if (this.GridViewSymbols.CurrentCell.Children.Count == 1)
                            {
                                RadPopupEditorElement el = this.popupEditorArrayType.PopupEditorElement;
                                el.Text = symEntry.DataTypeEx;

                                this.GridViewSymbols.CurrentCell.Children.Insert(0, el);
                            }

                            // Cancel the event to prevent editor from closing itself
                            e.Cancel = true;
                        }
                        else
                        {
                            // Do further actions in case of single data types
                            if (ValidateDataType(symEntry, newDataType, newDataTypeName, out newPhysAddressString))
                            {
                                e.Cancel = false;
                            }
                            else
                            {
                                e.Cancel = true;
                            }

                            // Make a repaint in order to show the changed data in the validity icon display (aka IsValid) and data type column
                            this.GridViewSymbols.CurrentRow.InvalidateRow();
                        }
                    }
                    else
                    {
                        // Array data type assigned to symbol entry in grid view
                        if ((currentDataType & CHFBDrv.dataTypeNum_t.DATA_TYPE_ARRAY_OF_NUM) == CHFBDrv.dataTypeNum_t.DATA_TYPE_ARRAY_OF_NUM)
                        {
                            // Check if new data type is a string
                            if ((newDataType & CHFBDrv.dataTypeNum_t.DATA_TYPE_SINGLE_OF_NUM) == CHFBDrv.dataTypeNum_t.DATA_TYPE_SINGLE_OF_NUM)
                            {
                                // Convert from array to single data type ...
                                Trace.WriteLine("A > S");

                                // Remove array attribute of the current data type and combine it with the new one
                                newDataType = (newDataType | (currentDataType & ~CHFBDrv.dataTypeNum_t.DATA_TYPE_ARRAY_OF_NUM));

                                // Force new selection of item in the drop down in OnDataBindingComplete (attention - it is called recursively)
                                (GridViewSymbols.CurrentRow.DataBoundItem as CSymTableEntry).DataTypeNum = newDataType;

                                this.LoadDropDownListWithSingleDataTypes(sender as RadDropDownListEditorElement);

                                // Remove array size editor
                                if (this.GridViewSymbols.CurrentCell.Children.Count > 1)
                                {
                                    this.GridViewSymbols.CurrentCell.Children.RemoveAt(0);
                                }

                                e.Cancel = true;
                            }
                            else
                            {
                                // Do further actions in case of data types, that are not text
                                if (ValidateDataType(symEntry, newDataType, newDataTypeName, out newPhysAddressString))
                                {
                                    e.Cancel = false;
                                }
                                else
                                {
                                    e.Cancel = true;
                                }

                                // Make a repaint in order to show the changed data in the validity icon display (aka IsValid) column
                                this.GridViewSymbols.CurrentRow.InvalidateRow();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The edit is abandoned so the cell does not keep a half-applied value.
                this.GridViewSymbols.CancelEdit();
                parent.Logger.LogException(ex);
                DialogResult result = RadMessageBox.Show(this, "Runtime error in UserControlDrvSymbols::radGridViewSymbols_DataTypeDropDownList_SelectedIndexChanging!", "", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
        }

        private void radGridViewSymbols_DeviceNameDropDownList_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            try
            {
                // This is a "changed" event, so it cannot be cancelled. The new device is written
                // without validation. symbolEntry_PropertyChanged has a branch for this property.
                if ((((RadDropDownListEditorElement)sender).SelectedItem != null) && (e.Position >= 0))
                {
                    (this.GridViewSymbols.CurrentRow.DataBoundItem as CSymTableEntry).DeviceObject = (((RadDropDownListEditorElement)sender).SelectedItem.Tag) as CHFBDevice;
                }
            }
            catch (Exception ex)
            {
                this.GridViewSymbols.CancelEdit();
                parent.Logger.LogException(ex);
                DialogResult result = RadMessageBox.Show(this, "Runtime error in UserControlDrvSymbols::radGridViewSymbols_DeviceNameDropDownList_SelectedIndexChanged!", "", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
        }

        private void radGridViewSymbols_EditorRequired(object sender, EditorRequiredEventArgs e)
        {
            //Initialization of dummy object instance, since it is null at UserControl initialization. To define grid view 
            //columns, this object is needed
            CSymTableEntry dummyObj = new CSymTableEntry(driverOrChannelOrDevice, Properties.Resources.OK, Properties.Resources.Warning);
            try
            {
                // This applies to column DataTypeColumn with the drop down. That is needed, since a custom editor in CreateCell() was inserted for this particular column.
                if (this.GridViewSymbols.CurrentCell.ColumnInfo.Name == nameof(dummyObj.DeviceName))
                {
                    e.EditorType = typeof(RadDropDownListEditor);
                }
                else if (this.GridViewSymbols.CurrentCell.ColumnInfo.Name == nameof(dummyObj.MemAreaStr))
                {
                    e.EditorType = typeof(RadDropDownListEditor);
                }
                else if (this.GridViewSymbols.CurrentCell.ColumnInfo.Name == DATA_TYPE_COLUMN_NAME)
                {
                    e.EditorType = typeof(RadDropDownListEditor);
                }
            }
            catch (Exception ex)
            {
                this.parent.Logger.LogException(ex);
                DialogResult result = RadMessageBox.Show(this, "Runtime error in UserControlDrvSymbols::radGridViewSymbols_CellBeginEdit!", "", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Validates the chosen memory area against the data blocks before accepting it.
        /// </summary>
        private void radGridViewSymbols_MemAreaDropDownList_SelectedIndexChanging(object sender, Telerik.WinControls.UI.Data.PositionChangingCancelEventArgs e)
        {
            string newPhysAddressString = "";

            try
            {
                if ((((RadDropDownListEditorElement)sender).SelectedItem != null) && (e.Position >= 0))
                {
                    // Create a helper symbol entry object to validate the new input for memory area
                    CSymTableEntry symEntry = this.GridViewSymbols.CurrentRow.DataBoundItem as CSymTableEntry;

                    if (symEntry != null)
                    {
                        CSymTableEntry newSymEntry = new CSymTableEntry(symEntry);

                        // The current text is kept so it can be put back when validation fails.
                        string memAreaStrOld = (sender as RadDropDownListEditorElement).Text;
                        string memAreaStrNew = (sender as RadDropDownListEditorElement).Items[e.Position].Text;

                        (sender as RadDropDownListEditorElement).Text = memAreaStrNew;

                        newSymEntry.MemAreaStr = memAreaStrNew;

                        if (ValidatePhysAddress(newSymEntry, out newPhysAddressString))
                        {
                            // Assign new mem area to the symbol entry being edited in the grid view
                            symEntry.MemAreaStr = memAreaStrNew;
                            symEntry.IsValid = true;

                            GridViewSymbols.CurrentRow.InvalidateRow();

                            e.Cancel = false;
                        }
                        else
                        {
                            string message = string.Format("The I/O address with memory area '{0}' and byte index {1} is not covered by a data block!", memAreaStrNew, symEntry.ByteIndex);
                            RadMessageBox.Show(this, message, "Physical address validation", MessageBoxButtons.OK, RadMessageIcon.Error);

                            // Change the field back to the previous state without storing the item selected in the combobox / dropdown editor
                            (sender as RadDropDownListEditorElement).Text = memAreaStrOld;

                            e.Cancel = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.GridViewSymbols.CancelEdit();
                parent.Logger.LogException(ex);
                DialogResult result = RadMessageBox.Show(this, "Runtime error in UserControlDrvSymbols::radGridViewSymbols_MemAreaDropDownList_SelectedIndexChanged!", "", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Parse the physical address String and split it to the parts required internally. Determine the device object and data block object by the handles included in se physical address string.
        /// </summary>
        /// <param name="physAddr"></param>
        /// <param name="symbolEntry"></param>
        /// <returns></returns>
        private bool ParsePhysAddressString(string physAddr, CSymTableEntry symbolEntry)
        {
            bool ret = true;

            // Output variables 
            try
            {
                uint deviceHandle = 0;
                uint dbHandle = 0;
                uint memAreaNum = 0;
                uint obNum = 0;
                uint byteIndexPacked = 0;
                uint bitNoPacked = 0;
                uint dataTypeEx = 0;
                uint sigCondId = 0;
                int eguMin = 0;
                int eguMax = 0;
                uint hwoId = 0;
                uint arraySize = 0;
                uint stringLen = 0;
                uint iec5Address = 0;
                uint userData = 0;
                bool deviceIsEmptyDummy = false;

                if (driver.ParseAddressString(physAddr,
                    ref deviceHandle,
                    ref dbHandle,
                    ref memAreaNum,
                    ref obNum,
                    ref byteIndexPacked,
                    ref bitNoPacked,
                    ref dataTypeEx,
                    ref sigCondId,
                    ref eguMin,
                    ref eguMax,
                    ref hwoId,
                    ref arraySize,
                    ref stringLen,
                    ref iec5Address,
                    ref userData,
                    ref deviceIsEmptyDummy))
                {
                    symbolEntry.DeviceHandle = deviceHandle;

                    CHFBDevice device = null;
                    CHFBDataBlock dataBlock = null;

                    // When no device matches the handle, DeviceObject, CommWayFlag and
                    // DataBlockObject keep their previous values. The remaining fields are still
                    // overwritten and IsValid is still set to true.
                    driver.GetDeviceByHandle(deviceHandle, ref device);
                    if (device != null)
                    {
                        symbolEntry.DeviceObject = device;
                        symbolEntry.CommWayFlag = device.Channel.CommWayFlag;

                        // Get data block object by its handle
                        device.GetDataBlockByHandle(dbHandle, ref dataBlock);
                        symbolEntry.DataBlockObject = dataBlock;
                    }
                    symbolEntry.DataTypeNum = (CHFBDrv.dataTypeNum_t)dataTypeEx;
                    // Update array column size
                    if (((symbolEntry.DataTypeNum & CHFBDrv.dataTypeNum_t.DATA_TYPE_ARRAY_OF_NUM) == CHFBDrv.dataTypeNum_t.DATA_TYPE_ARRAY_OF_NUM))
                    {
                        // ArraySize is updated only for array types. A non-array entry keeps
                        // whatever size it held before.
                        symbolEntry.ArraySize = arraySize;
                    }
                    // This rewrites the data type cell of every row, not only this entry's row.
                    // During InitializeData it runs once per entry.
                    UpdateDataTypeColumn();

                    symbolEntry.MemAreaNum = memAreaNum;
                    symbolEntry.ObNo = obNum;
                    // The driver packs two 16-bit values into one uint: the low half is the byte
                    // index and the high half is its upper limit. For example, 0x00200005 gives
                    // ByteIndex 5 and ByteIndexMax 32 (0x20).
                    symbolEntry.ByteIndex = (byteIndexPacked & 0x0000ffff);
                    symbolEntry.ByteIndexMax = (byteIndexPacked & 0xffff0000) >> 16;
                    // The bit number is packed the same way, with the bit in the low 16 bits and
                    // its upper limit in the high 16 bits. These limits become the spin editor
                    // maxima in CellBeginEdit and CellEditorInitialized.
                    symbolEntry.BitNo = (bitNoPacked & 0x0000ffff);
                    symbolEntry.BitNoMax = (bitNoPacked & 0xffff0000) >> 16;
                    symbolEntry.SigCondId = sigCondId;
                    symbolEntry.EguMin = eguMin;
                    symbolEntry.EguMax = eguMax;
                    symbolEntry.HwoId = hwoId;
                    symbolEntry.DbHandle = dbHandle;
                    symbolEntry.StringLen = stringLen;
                    symbolEntry.IsValid = true;

                    ret = true;
                }
                else
                {
                    symbolEntry.IsValid = false;
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                this.GridViewSymbols.CancelEdit();
                parent.Logger.LogException(ex);
                DialogResult result = RadMessageBox.Show(this, "Runtime error in UserControlDrvSymbols::ParsePhysAddress!", "", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }

            return ret;
        }

        /// <summary>
        /// Update the column with the data type itself.Use DataTypeEx as a data source for the column.
        /// </summary>
        private void UpdateDataTypeColumn()
        {
            // Create dummy object instance to be used for column name determination.
            CSymTableEntry dummyObj = new CSymTableEntry(driverOrChannelOrDevice, Properties.Resources.OK, Properties.Resources.Warning);

            // Update the column with the data type itself.Use DataTypeEx as a data source for the column
            foreach (GridViewRowInfo row in this.GridViewSymbols.Rows)
            {
                row.Cells[DATA_TYPE_COLUMN_NAME].Value = row.Cells[nameof(dummyObj.DataTypeEx)].Value;
            }
        }

        #region List loader methods

        /// <summary>
        /// Fills the device dropdown and preselects the device of the current row.
        /// </summary>
        private void LoadDropDownListWithDevices(RadDropDownListEditorElement dropDownEditorElement)
        {
            dropDownEditorElement.Items.Clear();
            RadListDataItem selectedItem = null;

            // Without a channel, devices from every channel of the driver are offered.
            if (this.channel == null)
            {
                // All channels of the current driver shall be taken into account
                foreach (CHFBChannel channel in this.driver.ChannelList)
                {
                    // Iterate all devices of the channel
                    foreach (CHFBDevice device in channel.DeviceList)
                    {
                        RadListDataItem listDataIten = new RadListDataItem();

                        listDataIten.Text = device.Name;
                        listDataIten.Tag = device;
                        dropDownEditorElement.Items.Add(listDataIten);

                        // Devices are matched by name. When no name matches, nothing is
                        // preselected.
                        if ((this.GridViewSymbols.CurrentRow.DataBoundItem as CSymTableEntry).DeviceName == device.Name)
                        {
                            selectedItem = listDataIten;
                        }
                    }
                }
            }
            else
            {
                // Use currently selected channel only
                foreach (CHFBDevice device in this.channel.DeviceList)
                {
                    RadListDataItem listDataIten = new RadListDataItem();

                    listDataIten.Text = device.Name;
                    listDataIten.Tag = device;
                    dropDownEditorElement.Items.Add(listDataIten);

                    if ((this.GridViewSymbols.CurrentRow.DataBoundItem as CSymTableEntry).DeviceName == device.Name)
                    {
                        selectedItem = listDataIten;
                    }
                }
            }

            dropDownEditorElement.SelectedItem = selectedItem;
        }

        /// <summary>
        /// Fills the memory area dropdown with the areas allowed for the entry's comm way.
        /// </summary>
        private void LoadDropDownListWithMemAreas(RadDropDownListEditorElement dropDownEditorElement)
        {
            dropDownEditorElement.Items.Clear();
            RadListDataItem selectedItem = null;

            // Fill the dropdown with text from key and assign relevant enum value as tag
            foreach (KeyValuePair<string, CHFBDataBlockPhys.CMap_MemArae_CommWay_PLCType> tmpEntry in CHFBDataBlockPhys.MemArea_Name2EnumDictionary)
            {
                // The area is offered when its comm way flags contain the entry's flag. An entry
                // flag of 0 matches every area, because Enum.HasFlag(0) is always true.
                if (tmpEntry.Value.commWayFlag.HasFlag((this.GridViewSymbols.CurrentRow.DataBoundItem as CSymTableEntry).CommWayFlag))
                {
                    RadListDataItem listDataIten = new RadListDataItem();

                    listDataIten.Text = tmpEntry.Key;
                    listDataIten.Tag = (int)tmpEntry.Value.memArea;

                    dropDownEditorElement.Items.Add(listDataIten);

                    if ((this.GridViewSymbols.CurrentRow.DataBoundItem as CSymTableEntry).MemAreaStr == tmpEntry.Key)
                    {
                        selectedItem = listDataIten;
                    }
                }
            }

            dropDownEditorElement.SelectedItem = selectedItem;
        }

        private void LoadDropDownListWithSingleDataTypes(RadDropDownListEditorElement dropDownEditorElement)
        {
            dropDownEditorElement.Items.Clear();
            RadListDataItem selectedItem = null;

            // Fill the dropdown with text from key and assign relevant enum value as tag
            foreach (KeyValuePair<string, CHFBDrv.dataTypeNum_t> tmpEntry in CHFBDrv.SingleDataType_Name2NumDictionary)
            {
                RadListDataItem listDataIten = new RadListDataItem();

                // Single type names are format strings that may take the string length as {0}. The
                // formatted text, not the key, is compared with DataTypeEx.
                listDataIten.Text = string.Format(tmpEntry.Key, (this.GridViewSymbols.CurrentRow.DataBoundItem as CSymTableEntry).StringLen);
                listDataIten.Tag = (int)tmpEntry.Value;

                dropDownEditorElement.Items.Add(listDataIten);

                if ((this.GridViewSymbols.CurrentRow.DataBoundItem as CSymTableEntry).DataTypeEx == listDataIten.Text)
                {
                    selectedItem = listDataIten;
                }
            }

            dropDownEditorElement.SelectedItem = selectedItem;
        }

        private void LoadDropDownListWithArrayDataTypes(RadDropDownListEditorElement dropDownEditorElement)
        {
            dropDownEditorElement.Items.Clear();
            RadListDataItem selectedItem = null;

            // Fill the dropdown with text from key and assign relevant enum value as tag
            foreach (KeyValuePair<string, CHFBDrv.dataTypeNum_t> tmpEntry in CHFBDrv.ArrayDataType_Name2NumDictionary)
            {
                RadListDataItem listDataIten = new RadListDataItem();

                // Array type names are format strings whose {0} receives the highest index, which
                // is ArraySize minus 1. For example, ArraySize 10 fills in 9. The resulting text
                // must match DataTypeEx exactly for the item to be preselected.
                listDataIten.Text = string.Format(tmpEntry.Key, (this.GridViewSymbols.CurrentRow.DataBoundItem as CSymTableEntry).ArraySize - 1u);
                listDataIten.Tag = (int)tmpEntry.Value;

                dropDownEditorElement.Items.Add(listDataIten);

                if ((this.GridViewSymbols.CurrentRow.DataBoundItem as CSymTableEntry).DataTypeEx == listDataIten.Text)
                {
                    selectedItem = listDataIten;
                }
            }

            if (selectedItem != null)
            {
                dropDownEditorElement.SelectedItem = selectedItem;
            }
            else
            {
                // Select the list item with index 1 per default
                dropDownEditorElement.SelectedItem = dropDownEditorElement.Items[1];
            }
        }

        #endregion

        #region Data validation

        /// <summary>
        /// Returns true when the driver can format an address for the entry. The formatted address
        /// is returned through ioAddressString.
        /// </summary>
        private bool ValidatePhysAddress(CSymTableEntry symbolEntry, out string ioAddressString)
        {
            // initializations
            bool dataTypeIsValid = true;
            ioAddressString = "";
            uint ObNo = 0;

            ///
            /// Check if symbol entry can be addressed by the driver
            /// 
            if (symbolEntry.DeviceObject != null)
            {
                ///
                /// FormatAddressString() strongly depends on the channel type, that 
                /// is assigned to the address string at channel handle position
                /// 
                if (driver.FormatAddressString((uint)symbolEntry.DeviceObject.Handle,
                    symbolEntry.MemAreaNum,
                    symbolEntry.ObNo,
                    symbolEntry.ByteIndex,
                    symbolEntry.BitNo,
                    (uint)symbolEntry.DataTypeNum,
                    symbolEntry.SigCondId,
                    symbolEntry.EguMin,
                    symbolEntry.EguMax,
                    symbolEntry.HwoId,
                    symbolEntry.ArraySize,
                    symbolEntry.StringLen,
                    0,
                    ref ObNo,
                    ref ioAddressString))
                {
                    dataTypeIsValid = true;
                }
                else
                {
                    dataTypeIsValid = false;
                }
            }
            else
            {
                ///
                /// Symbol entry cannot be addressed as there is no valid device object assigned
                /// 
                dataTypeIsValid = false;
            }

            return dataTypeIsValid;
        }

        /// <summary>
        /// Validates a new data type on a copy, and on success commits the type, the address and
        /// the valid state to symbolEntry. On failure, the user is told why.
        /// </summary>
        private bool ValidateDataType(CSymTableEntry symbolEntry, CHFBDrv.dataTypeNum_t newDataType, string newDataTypeName, out string ioAddressString)
        {
            // initializations
            bool dataTypeIsValid = true;
            ioAddressString = "";

            // Create a helper symbol entry object to validate the new inputs
            CSymTableEntry newSymEntry = new CSymTableEntry(symbolEntry);
            newSymEntry.DataTypeNum = newDataType;

            // The new type is tried on a copy first. The bound entry is changed only when the
            // driver can format an address for it.
            if (ValidatePhysAddress(newSymEntry, out ioAddressString))
            {
                // Suppress calls of event handler, if properties in helper object are changed
                symbolEntry.SuppressCallOfPropertyChanged = true;

                // Assign new data type to the symbol entry being edited in the grid view
                symbolEntry.DataTypeNum = newDataType;
                symbolEntry.PhysAddress = ioAddressString;
                symbolEntry.IsValid = true;

                symbolEntry.SuppressCallOfPropertyChanged = false;

                dataTypeIsValid = true;
            }
            else
            {
                string message;
                // The array message also names the array size, because the size affects whether
                // the data block covers the address.
                if ((newDataType & CHFBDrv.dataTypeNum_t.DATA_TYPE_ARRAY_OF_NUM) == CHFBDrv.dataTypeNum_t.DATA_TYPE_ARRAY_OF_NUM)
                {
                    message = string.Format("The I/O address with byte index {0}, array size {1} and data type '{2}' is not covered by a data block!",
                        symbolEntry.ByteIndex, symbolEntry.ArraySize, newDataTypeName);
                }
                else
                {
                    message = string.Format("The I/O address with byte index {0} and data type '{1}' is not covered by a data block!",
                        symbolEntry.ByteIndex, newDataTypeName);
                }

                RadMessageBox.Show(this, message, "Physical address validation", MessageBoxButtons.OK, RadMessageIcon.Error);

                dataTypeIsValid = false;
            }

            return dataTypeIsValid;
        }

        #endregion

        #region Popup Editors 

        /// <summary>
        /// Revalidates the entry after any property change and rebuilds its address. When the
        /// address cannot be formatted, the entry is only marked invalid.
        /// </summary>
        private void symbolEntry_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                CSymTableEntry symbolEntry = sender as CSymTableEntry;

                string newPhysAddressString = "";
                
                CHFBDataBlock dataBlockObject = null;

                // nameof does not read dummyObj, so this check works before
                // radGridViewSymbols_DataBindingComplete has assigned the field.
                if (nameof(dummyObj.DeviceObject) == e.PropertyName)
                {
                    // Device changed, rebuild the physical address with the new device name
                    String tmpPhysAdress = symbolEntry.DeviceName + ":" + symbolEntry.PhysAddress.Split(':')[1];
                    this.ParsePhysAddressString(tmpPhysAdress, symbolEntry);

                    SubscribeToDeviceNameChanged(symbolEntry.DeviceObject);
                }

                if (ValidatePhysAddress(symbolEntry, out newPhysAddressString))
                {
                    // Suppress calls of event handler, if properties are changed
                    symbolEntry.SuppressCallOfPropertyChanged = true;

                    symbolEntry.PhysAddress = newPhysAddressString;

                    if (symbolEntry.DeviceObject.GetDataBlockByHandle(symbolEntry.DbHandle, ref dataBlockObject))
                    {
                        symbolEntry.DataBlockObject = dataBlockObject;
                        symbolEntry.IsValid = true;
                    }
                    else
                    {
                        symbolEntry.IsValid = false;
                    }

                    // After a data type, string length or array size change, the data type text is
                    // rebuilt for every row.
                    if ((nameof(dummyObj.DataTypeNum) == e.PropertyName)
                        || (nameof(dummyObj.StringLen) == e.PropertyName)
                        || (nameof(dummyObj.ArraySize) == e.PropertyName))
                    {
                        foreach (GridViewRowInfo row in this.GridViewSymbols.Rows)
                        {
                            CSymTableEntry symEntry = row.DataBoundItem as CSymTableEntry;

                            CHFBDrv.dataTypeNum_t dataTypeNum = symEntry.DataTypeNum;
                            if ((dataTypeNum & CHFBDrv.dataTypeNum_t.DATA_TYPE_SINGLE_OF_NUM) == CHFBDrv.dataTypeNum_t.DATA_TYPE_SINGLE_OF_NUM)
                            {
                                // Check if we have single string (aka label etc)
                                if ((dataTypeNum & ~CHFBDrv.dataTypeNum_t.DATA_TYPE_SINGLE_OF_NUM) == 0)
                                {
                                    row.Cells[DATA_TYPE_COLUMN_NAME].Value = string.Format(CHFBDrv.SingleDataType_Name2NumDictionary[dataTypeNum], symEntry.StringLen);
                                }
                                else
                                {
                                    row.Cells[DATA_TYPE_COLUMN_NAME].Value = CHFBDrv.SingleDataType_Name2NumDictionary[dataTypeNum];
                                }
                            }
                            else if ((dataTypeNum != CHFBDrv.dataTypeNum_t.DATA_TYPE_ARRAY_OF_NUM) && ((dataTypeNum & CHFBDrv.dataTypeNum_t.DATA_TYPE_ARRAY_OF_NUM) == CHFBDrv.dataTypeNum_t.DATA_TYPE_ARRAY_OF_NUM))
                            {
                                // Pick out array base type and search for it in array type list
                                row.Cells[DATA_TYPE_COLUMN_NAME].Value = string.Format(CHFBDrv.ArrayDataType_Name2NumDictionary[dataTypeNum], symEntry.ArraySize);
                            }
                            else if (dataTypeNum == CHFBDrv.dataTypeNum_t.DATA_TYPE_ARRAY_OF_NUM)
                            {
                                row.Cells[DATA_TYPE_COLUMN_NAME].Value = string.Format(CHFBDrv.ArrayDataType_Name2NumDictionary[CHFBDrv.dataTypeNum_t.DATA_TYPE_ARRAY_OF_NUM | CHFBDrv.dataTypeNum_t.DATA_TYPE_WORD_NUM], symEntry.ArraySize);
                            }
                        }
                    }

                    symbolEntry.SuppressCallOfPropertyChanged = false;

                    // Make a repaint in order to show the changed data in the validity icon display (aka IsValid) and data type column
                    this.GridViewSymbols.CurrentRow.InvalidateRow();
                }
                else
                {
                    // Mark the symbol entry as invalid
                    symbolEntry.IsValid = false;
                }
            }
            catch (Exception ex)
            {
                this.GridViewSymbols.CancelEdit();
                parent.Logger.LogException(ex);
                DialogResult result = RadMessageBox.Show(this, "Runtime error in UserControlDrvSymbols::symbolEntry_PropertyChanged!", "", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Each device is subscribed only once, even when several entries share it.
        /// symbolEntry_DeviceNameChanged rewrites every entry on each call, so a second subscription
        /// would repeat the rename. A null device is skipped.
        /// </summary>
        private void SubscribeToDeviceNameChanged(CHFBDevice device)
        {
            if ((device != null) && !this.objectNameChangedEventSubsriberList.Contains(device))
            {
                device.ObjectsNameChanged += symbolEntry_DeviceNameChanged;
                this.objectNameChangedEventSubsriberList.Add(device);
            }
        }

        /// <summary>
        /// Device name was changed by driver management, so he object names in the 
        /// physical address strings need to be updated.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool symbolEntry_DeviceNameChanged(object sender, ObjectsNameChangedEventArgs e)
        {
            try
            {
                foreach (CSymTableEntry symbolEntry in this.SymbolTable)
                {
                    // Only addresses whose device name part equals the old name are rewritten.
                    // The method always returns true.
                    if (symbolEntry.PhysAddress.StartsWith(e.ObjectNameOld + ":"))
                    {
                        symbolEntry.PhysAddress = e.ObjectNameNew + symbolEntry.PhysAddress.Substring(e.ObjectNameOld.Length);
                    }
                }
            }
            catch (Exception ex)
            {
                this.GridViewSymbols.CancelEdit();
                parent.Logger.LogException(ex);
                DialogResult result = RadMessageBox.Show(this, "Runtime error in UserControlDrvSymbols::symbolEntry_DeviceNameChanged!", "", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }

            return true;
        }

        /// <summary>
        /// Sets the array element type from the popup, keeping the array bit.
        /// </summary>
        private void dropDownListArrayPopupDataType_SelectedIndexChanging(object sender, Telerik.WinControls.UI.Data.PositionChangingCancelEventArgs e)
        {
            string newPhysAddressString = "";
            if (this.initialization == false)
            {
                if (e.Position >= 0)
                {
                    CSymTableEntry symEntry = this.GridViewSymbols.CurrentRow.DataBoundItem as CSymTableEntry;

                    if (symEntry != null)
                    {
                        // Assemble new data type
                        CHFBDrv.dataTypeNum_t newDataType = (CHFBDrv.dataTypeNum_t)dropDownListArrayPopupDataType.Items[e.Position].Tag;
                        string newDataTypeName = dropDownListArrayPopupDataType.Items[e.Position].Text;
                        // Remove string attribute and set array attribute
                        newDataType = newDataType & ~CHFBDrv.dataTypeNum_t.DATA_TYPE_SINGLE_OF_NUM;
                        newDataType = newDataType | CHFBDrv.dataTypeNum_t.DATA_TYPE_ARRAY_OF_NUM;

                        if (ValidateDataType(symEntry, newDataType, newDataTypeName, out newPhysAddressString))
                        {
                            // Show the new data type in the popup editor and in the drop down editor
                            this.popupEditorArrayType.PopupEditorElement.Text = symEntry.DataTypeEx;
                            (this.GridViewSymbols.CurrentCell.Editor as RadDropDownListEditor).Value = symEntry.DataTypeEx;
                            e.Cancel = false;
                        }
                        else
                        {
                            e.Cancel = true;
                        }

                        // Make a repaint in order to show the changed data in the validity icon display (aka IsValid) and data type column
                        this.GridViewSymbols.CurrentRow.InvalidateRow();
                    }
                }
            }
        }

        /// <summary>
        /// Validates a new array size before storing it.
        /// </summary>
        private void spinEditorArrayPopupMaxIndex_ValueChanging(object sender, Telerik.WinControls.UI.ValueChangingEventArgs e)
        {
            string newPhysAddressString = "";

            if (this.initialization == false)
            {
                // Create a helper symbol entry object to validate the new input for array size
                CSymTableEntry symEntry = this.GridViewSymbols.CurrentRow.DataBoundItem as CSymTableEntry;
                if (symEntry != null)
                {
                    CSymTableEntry newSymEntry = new CSymTableEntry(symEntry);
                    // The spin editor maximum of 65535 bounds this value, so adding one stays
                    // within uint.
                    uint newArraySize = Convert.ToUInt32(e.NewValue);
                    // The spin editor shows the highest array index, and the entry stores the
                    // element count, so the count is one more than the index. For example, a max
                    // index of 9 becomes ArraySize 10.
                    newArraySize++;
                    newSymEntry.ArraySize = newArraySize;

                    // The new size is tried on a copy first. The entry, the popup text and the
                    // dropdown items are updated only on success.
                    if (ValidatePhysAddress(newSymEntry, out newPhysAddressString))
                    {
                        // Suppress calls of event handler, if properties in helper object are changed
                        symEntry.SuppressCallOfPropertyChanged = true;

                        symEntry.ArraySize = newArraySize;
                        symEntry.PhysAddress = newPhysAddressString;
                        symEntry.IsValid = true;
                        this.popupEditorArrayType.PopupEditorElement.Text = (GridViewSymbols.CurrentRow.DataBoundItem as CSymTableEntry).DataTypeEx;
                        // The array type texts contain the highest index, so the list is rebuilt
                        // after the size changes.
                        this.LoadDropDownListWithArrayDataTypes(((this.GridViewSymbols.CurrentCell.Editor as RadDropDownListEditor).EditorElement as RadDropDownListEditorElement));

                        symEntry.SuppressCallOfPropertyChanged = false;

                        e.Cancel = false;
                    }
                    else
                    {
                        string message = string.Format("The I/O address with byte index {0} and array size {1} is not covered by a data block!",
                                symEntry.ByteIndex, newArraySize);
                        RadMessageBox.Show(this, message, "Physical address validation", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);

                        e.Cancel = true;
                    }

                    // Make a repaint in order to show the changed data in the validity icon display (aka IsValid) and data type column
                    this.GridViewSymbols.CurrentRow.InvalidateRow();
                }
            }
        }

        /// <summary>
        /// Adjust the properties of the popup window in order to make it adjustable
        /// I.e. the parent of the popup has to be set to radpopupcontainer-object
        /// and the radpanel has to be linked to the showing object, were the controls
        /// of the radpanel will be displayed properly
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popupEditorElement_PopupOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Getting objects
            if ((sender as RadPopupEditorElement).PopupContainerForm != null)
            {
                RadPopupContainerForm containerForm = (sender as RadPopupEditorElement).PopupContainerForm;
                // The popup form takes its size and color from the hidden designer container,
                // which is used only as a template.
                containerForm.Width = this.popupContainerArrayType.Size.Width;
                containerForm.Height = this.popupContainerArrayType.Size.Height;
                containerForm.BackColor = this.popupContainerArrayType.BackColor;

                if (containerForm.Controls.Count == 0)
                {
                    System.Windows.Forms.Panel tmpPanel = this.popupContainerArrayType.PanelContainer;
                    // Adding the designer panel to the popup form moves it out of
                    // popupContainerArrayType, because a WinForms control has only one parent.
                    // popupEditorElement_PopupClosing clears the form again, so the panel is added
                    // anew on the next opening.
                    containerForm.Controls.Add(tmpPanel);
                }

                // Fill the data type layout drop down of the popup window
                this.dropDownListArrayPopupDataType.Items.Clear();
                RadListDataItem selectedItem = null;

                // Mark that the controls are about to be initialized and doont react on automatic/programmed control
                // state change
                this.initialization = true;

                // Populate the drop down list with data types. Do not add arrays, they shall be
                // created for real only after the maximum value was set
                foreach (KeyValuePair<string, CHFBDrv.dataTypeNum_t> tmpEntry in CHFBDrv.SingleDataType_Name2NumDictionary)
                {
                    // Bare array and bare string entries are left out. This list offers only the
                    // element type, and the array bit is added in
                    // dropDownListArrayPopupDataType_SelectedIndexChanging.
                    if ((tmpEntry.Value != CHFBDrv.dataTypeNum_t.DATA_TYPE_ARRAY_OF_NUM)
                        && (tmpEntry.Value != CHFBDrv.dataTypeNum_t.DATA_TYPE_SINGLE_OF_NUM))
                    {
                        RadListDataItem listDataIten = new RadListDataItem();

                        listDataIten.Text = tmpEntry.Key;
                        listDataIten.Tag = (int)tmpEntry.Value;

                        this.dropDownListArrayPopupDataType.Items.Add(listDataIten);

                        if ((this.GridViewSymbols.CurrentRow.DataBoundItem as CSymTableEntry).DataTypeElementary == listDataIten.Text)
                        {
                            selectedItem = listDataIten;
                        }
                    }
                    this.dropDownListArrayPopupDataType.SelectedItem = selectedItem;
                }

                // Initialize spin editor
                this.spinEditorArrayPopupMaxIndex.Value = (this.GridViewSymbols.CurrentRow.DataBoundItem as CSymTableEntry).ArraySize - 1u;

                this.initialization = false;
            }

            Trace.WriteLine(sender.ToString());
        }

        /// <summary>
        /// The popup is closing =- remove its previously added panel control.
        /// Have have to remove the panel from the popup in order to be able to 
        /// add the popupwindow again (with the existing panel) during next
        /// activation of the popup
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popupEditorElement_PopupClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if ((((sender as RadPopupEditorElement).PopupContainerForm != null) 
                && ((sender as RadPopupEditorElement).PopupContainerForm.Controls.Count > 0)))
            {
                (sender as RadPopupEditorElement).PopupContainerForm.Controls.Clear();
            }
            Trace.WriteLine(sender.ToString());
        }

        #endregion

        private void radGridViewSymbols_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // This is the last step of the resize chain: list change, then grid height, then
                // control height.
                this.Height = (sender as RadGridView).Height;
            }
            catch (Exception ex)
            {
                parent.Logger.LogException(ex);
                DialogResult result = RadMessageBox.Show(this, "Runtime error in UsercontrolDrvSymbols::radGridViewSymbols_SizeChanged!", "", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
        }

        private void radGridViewSymbols_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
        {
        }

        private void UserControlDrvSymbols_Leave(object sender, EventArgs e)
        {
            // Leaving the control is when the grid contents are written back to the driver,
            // channel or device.
            this.SetSymbolTable();
        }

        private void GridViewSymbols_ContextMenuOpening(object sender, Telerik.WinControls.UI.ContextMenuOpeningEventArgs e)
        {
            if (!(e.ContextMenuProvider is GridHeaderCellElement))
            {
                // Delete is offered except when the only row is the placeholder, which matches the
                // rules in radContextMenuTreeView_DeleteSymbol.
                if ((SymbolTable.Count == 1) && (((CSymTableEntry)GridViewSymbols.CurrentRow.DataBoundItem).DummyEntry))
                {
                    // Disable delete option, if there is last (empty) entry
                    this.deleteMenuItem.Enabled = false;
                }
                else
                {
                    this.deleteMenuItem.Enabled = true;
                }

                // Header cells get no menu. Every other element gets the symbol menu.
                e.ContextMenu = this.ctMenu.DropDown;
            }
            else
            {
                e.ContextMenu = null;
            }
        }

        private void GridViewSymbols_Enter(object sender, EventArgs e)
        {
            // Focusing the grid points the ribbon actions to the same handlers as the context
            // menu.
            CommonRibbonActionDelegates ribbonActionDelegates = new CommonRibbonActionDelegates("Symbol List Actions");
            ribbonActionDelegates.RibbonActionButtonAppend_Click = this.radGridViewSymbols_AppendSymbol;
            ribbonActionDelegates.RibbonActionButtonInsertAbove_Click = this.radGridViewSymbols_InsertAbove;
            ribbonActionDelegates.RibbonActionButtonInsertBelow_Click = this.radGridViewSymbols_InsertBelow;
            ribbonActionDelegates.RibbonActionButtonDelete_Click = this.radContextMenuTreeView_DeleteSymbol;
            ribbonActionDelegates.RibbonActionButtonDuplicate_Click = this.radGridViewSymbols_Duplicate;

            parent.ActiveRibbonContext = ribbonActionDelegates;
        }
    }
}
