/*
 * Extends a polled device configuration form with five grid columns that place each data block in
 * device memory (memory area, start index, end index, length, data type), plus a collapsible panel
 * of device symbols. SetSpecificDataBlockProperties fills a row from a block and stores the block
 * in the row's Tag, and the edit handlers use that Tag to map rows back to blocks. User edits are
 * validated against the block before they are committed: drop-down choices in
 * gridViewDataBlocks_SelectedIndexChanging and numeric values in gridViewDataBlocks_ValueChanging.
 * Changes made on the block side come back through DataBlock_PropertyValueChanged, which refreshes
 * the matching cells. The shared initialization flag is saved on ourStack and restored after each
 * step, and ValueChanging ignores events while the flag is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq.Expressions;
using IxroTra;
using JalvaDex.Properties;
using ICSDrvClassLibrary;
using ICSErrorLogger;
using ICSForms;
using ICSUserinterface;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace JalvaDex
{
    public class CHFBFormDevCfg_Phys : CICSFormDevCfg_Polled
    {
        /// <summary>
        /// These names serve as the grid column Name, as keys into a row's Cells and as switch
        /// labels in the edit handlers, so each must stay unique among the grid's columns.
        /// </summary>
        protected const String CN_DB_MEM_AREA = "BlockMemArea";
        protected const String CN_DB_START_INDEX = "StartIndex";
        protected const String CN_DB_END_INDEX = "EndIndex";
        protected const String CN_DB_LENGTH = "Length";
        protected const String CN_DB_DATA_TYPE = "DataType";

        /// <summary>
        /// These column objects are created in AddSpecificColumnsToGridView, not in
        /// InitializeComponent, so they stay null until the base class calls that override.
        /// </summary>
        protected GridViewComboBoxColumn gridViewComboBoxColumnMemArea;
        protected GridViewDecimalColumn gridViewDecimalColumnStartIndex;
        protected GridViewDecimalColumn gridViewDecimalColumnEndIndex;
        protected GridViewDecimalColumn gridViewDecimalColumnLength;
        protected GridViewComboBoxColumn gridViewComboBoxColumnDataType;

        /// <summary>
        /// The symbol controls are built in InitializeComponent. gbSymbols is also handed out
        /// through SymbolGroupBox and GetAllGroupBoxesOfForm.
        /// </summary>
        protected RadGroupBox gbSymbols;
        private RadButton btnSymbolDocWindow;
        protected RadCollapsiblePanel collapsiblePanelSymbols;
        private CUserControlDrvSymbols userControlDrvSymbols;

        /// <summary>
        /// Builds only the controls. Unlike the constructor that takes a parent, it registers no
        /// group box expander for the symbol panel.
        /// </summary>
        public CHFBFormDevCfg_Phys()
        {
            InitializeComponent();
        }

        public CHFBFormDevCfg_Phys(CICSFormMain parent)
            : base(parent)
        {
            InitializeComponent();
            // Ties gbSymbols, its collapsible panel and the symbols control together in one
            // expander, so the symbol section takes part in the form's group box expanding.
            AddGroupBoxExpander(new CGroupBoxExpander(gbSymbols, collapsiblePanelSymbols, userControlDrvSymbols, true));
        }

        /// <summary>
        /// Lets base form code reach this form's symbol group box without knowing the concrete
        /// type.
        /// </summary>
        public override RadGroupBox SymbolGroupBox
        {
            get { return gbSymbols; }
        }

        /// <summary>
        /// The button is wired in InitializeComponent to btnSymbolDocWindow_Click, which opens the
        /// symbol dialog.
        /// </summary>
        public override RadButton SymbolDockWindowButton
        {
            get { return btnSymbolDocWindow; }
        }

        /// <summary>
        /// Runs the base initialization with initialization set to true, so handlers that check the
        /// flag treat the resulting grid writes as setup. Exceptions are logged and not passed on
        /// to the caller.
        /// </summary>
        public override void Initialize(uint channelID, RadTreeNode objectTreeViewNode)
        {
            try
            {
                // The old value is pushed rather than simply reset to false afterwards, because
                // these calls nest. For example, SetSpecificDataBlockProperties calls
                // Initialize_MemArea_Cell, and the inner pop must restore true for the outer call.
                ourStack.Push(initialization);
                initialization = true;

                base.Initialize(channelID, objectTreeViewNode);
            }
            catch (Exception ex)
            {
                CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.ERROR, CErrorLogger.GetGenericError(true), ex);
            }
            finally
            {
                // The restore sits in finally, so the flag returns to its earlier value even when
                // the base call throws.
                initialization = (bool) ourStack.Pop();
            }
        }

        /// <summary>
        /// Same flag handling as the other overload. It also loads the symbols control, but only
        /// when a device is present after the base call.
        /// </summary>
        public override void Initialize(uint deviceID, RadTreeNode objectTreeViewNode, RadControl backupPanel)
        {
            try
            {
                ourStack.Push(initialization);
                initialization = true;

                base.Initialize(deviceID, objectTreeViewNode, backupPanel);

                if (device != null)
                {
                    // The symbols control is hidden before its data is loaded, and this method
                    // does not show it again.
                    userControlDrvSymbols.Hide();
                    // The flags are ORed into one mask that selects the columns the symbols grid
                    // shows. It covers the default and string columns, the start and end I/O
                    // address, and the memory area, data type and length shown in this form's own
                    // grid.
                    CUserControlDrvSymbols.EGridColumns symbolGridColumns =
                        CUserControlDrvSymbols.EGridColumns.DEFAULT |
                        CUserControlDrvSymbols.EGridColumns.STRING |
                        CUserControlDrvSymbols.EGridColumns.IOADDR_START |
                        CUserControlDrvSymbols.EGridColumns.IOADDR_END |
                        CUserControlDrvSymbols.EGridColumns.MEM_AREA |
                        CUserControlDrvSymbols.EGridColumns.DATA_TYPE |
                        CUserControlDrvSymbols.EGridColumns.LENGTH;
                    userControlDrvSymbols.InitializeData(parent, device.Channel.DrvObject, symbolGridColumns, device, null);
                }
            }
            catch (Exception ex)
            {
                CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.ERROR, CErrorLogger.GetGenericError(true), ex);
            }
            finally
            {
                initialization = (bool) ourStack.Pop();
            }
        }

        /// <summary>
        /// Appends the symbol group box after the ones the base class collects, so it comes last in
        /// the list.
        /// </summary>
        public override void GetAllGroupBoxesOfForm(ref List<RadGroupBox> gbes)
        {
            base.GetAllGroupBoxesOfForm(ref gbes);
            gbes.Add(gbSymbols);
        }

        #region Overrides of CICSFormDevCfg_Polled

        /// <summary>
        /// The base columns are added first. The five physical-address columns are then appended
        /// and grouped under one header.
        /// </summary>
        protected override void AddSpecificColumnsToGridView()
        {
            base.AddSpecificColumnsToGridView();

            gridViewComboBoxColumnMemArea = new GridViewComboBoxColumn();
            gridViewComboBoxColumnMemArea.HeaderText = ICSUserinterface.Properties.Strings.MemoryArea_HeaderText;
            gridViewComboBoxColumnMemArea.Name = CN_DB_MEM_AREA;
            gridViewComboBoxColumnMemArea.Width = 100;

            gridViewDecimalColumnStartIndex = new GridViewDecimalColumn();
            gridViewDecimalColumnStartIndex.Name = CN_DB_START_INDEX;
            gridViewDecimalColumnStartIndex.HeaderText = ICSUserinterface.Properties.Strings.StartIndex_HeaderText;
            gridViewDecimalColumnStartIndex.Width = 50;
            gridViewDecimalColumnStartIndex.TextAlignment = ContentAlignment.MiddleRight;
            gridViewDecimalColumnStartIndex.Minimum = 0;
            // Start and end index are limited to 0..65535 (the unsigned 16-bit range), and zero
            // decimal places keeps the editor at whole numbers.
            gridViewDecimalColumnStartIndex.Maximum = 65535;
            gridViewDecimalColumnStartIndex.DecimalPlaces = 0;

            gridViewDecimalColumnEndIndex = new GridViewDecimalColumn();
            gridViewDecimalColumnEndIndex.Name = CN_DB_END_INDEX;
            gridViewDecimalColumnEndIndex.HeaderText = ICSUserinterface.Properties.Strings.EndIndex_HeaderText;
            gridViewDecimalColumnEndIndex.Width = 50;
            gridViewDecimalColumnEndIndex.TextAlignment = ContentAlignment.MiddleRight;
            gridViewDecimalColumnEndIndex.Minimum = 0;
            gridViewDecimalColumnEndIndex.Maximum = 65535;
            gridViewDecimalColumnEndIndex.DecimalPlaces = 0;
            // End index is only written by code: the edit handlers copy dataBlock.EndIndex into
            // this cell after a start index, length or data type change is accepted.
            gridViewDecimalColumnEndIndex.ReadOnly = true; //! Damit man nicht EndIndex ändern kann, da die Länge davon abhängt.

            gridViewDecimalColumnLength = new GridViewDecimalColumn();
            gridViewDecimalColumnLength.Name = CN_DB_LENGTH;
            gridViewDecimalColumnLength.HeaderText = ICSUserinterface.Properties.Strings.Length_HeaderText;
            gridViewDecimalColumnLength.Width = 50;
            gridViewDecimalColumnLength.TextAlignment = ContentAlignment.MiddleRight;
            gridViewDecimalColumnLength.Minimum = 0;
            // Length accepts 0..1024 in the editor. The block's ValidatePropertyValue can still
            // reject values inside this range.
            gridViewDecimalColumnLength.Maximum = 1024;
            gridViewDecimalColumnLength.DecimalPlaces = 0;

            gridViewComboBoxColumnDataType = new GridViewComboBoxColumn();
            gridViewComboBoxColumnDataType.HeaderText = ICSUserinterface.Properties.Strings.DataType_HeaderText;
            gridViewComboBoxColumnDataType.Name = CN_DB_DATA_TYPE;
            gridViewComboBoxColumnDataType.Width = 60;

            // The array order sets the left-to-right order of the new columns.
            gridViewDataBlocks.MasterTemplate.Columns.AddRange(new GridViewDataColumn[]
                                                               {
                                                                   gridViewComboBoxColumnMemArea,
                                                                   gridViewDecimalColumnStartIndex,
                                                                   gridViewDecimalColumnEndIndex,
                                                                   gridViewDecimalColumnLength,
                                                                   gridViewComboBoxColumnDataType
                                                               });

            // add header grouping
            columnGroupsView.ColumnGroups.Add(new GridViewColumnGroup(ICSUserinterface.Properties.Strings.IOAddressSetup));
            // Index 1 is the group just added only if exactly one column group existed before.
            // With any other count, these lines address a different group.
            columnGroupsView.ColumnGroups[1].Rows.Add(new GridViewColumnGroupRow());
            // Columns[name].Name returns the constant itself. The lookup by name fails if a column
            // was not added above.
            columnGroupsView.ColumnGroups[1].Rows[0].ColumnNames.Add(gridViewDataBlocks.Columns[CN_DB_MEM_AREA].Name);
            columnGroupsView.ColumnGroups[1].Rows[0].ColumnNames.Add(gridViewDataBlocks.Columns[CN_DB_START_INDEX].Name);
            columnGroupsView.ColumnGroups[1].Rows[0].ColumnNames.Add(gridViewDataBlocks.Columns[CN_DB_END_INDEX].Name);
            columnGroupsView.ColumnGroups[1].Rows[0].ColumnNames.Add(gridViewDataBlocks.Columns[CN_DB_LENGTH].Name);
            columnGroupsView.ColumnGroups[1].Rows[0].ColumnNames.Add(gridViewDataBlocks.Columns[CN_DB_DATA_TYPE].Name);

            // Wrapping lets the long localized header texts of these narrow columns (50 to 100
            // pixels) span several lines.
            gridViewDataBlocks.Columns[CN_DB_MEM_AREA].WrapText = true;
            gridViewDataBlocks.Columns[CN_DB_START_INDEX].WrapText = true;
            gridViewDataBlocks.Columns[CN_DB_END_INDEX].WrapText = true;
            gridViewDataBlocks.Columns[CN_DB_LENGTH].WrapText = true;
            gridViewDataBlocks.Columns[CN_DB_DATA_TYPE].WrapText = true;
        }

        /// <summary>
        /// The base class fills the common columns first. Only a CICSDrvDataBlockPhys gets the five
        /// address columns. Any other block leaves them empty, but the row is still tagged.
        /// </summary>
        protected override void SetSpecificDataBlockProperties(GridViewRowInfo dataBlockRow, CICSDrvObjectBase dataBlock)
        {
            try
            {
                base.SetSpecificDataBlockProperties(dataBlockRow, dataBlock);

                // The flag is pushed after the base call, so the base method runs with the
                // caller's flag value and only the cell writes below count as initialization.
                ourStack.Push(initialization);
                initialization = true;

                if (dataBlock is CICSDrvDataBlockPhys)
                {
                    Initialize_MemArea_Cell(dataBlockRow.Cells[CN_DB_MEM_AREA], dataBlock as CICSDrvDataBlockPhys);
                    dataBlockRow.Cells[CN_DB_START_INDEX].Value = (dataBlock as CICSDrvDataBlockPhys).StartIndex;
                    dataBlockRow.Cells[CN_DB_END_INDEX].Value = (dataBlock as CICSDrvDataBlockPhys).EndIndex;
                    dataBlockRow.Cells[CN_DB_LENGTH].Value = (dataBlock as CICSDrvDataBlockPhys).Length;
                    Initialize_DataType_Cell(dataBlockRow.Cells[CN_DB_DATA_TYPE], dataBlock as CICSDrvDataBlockPhys);
                }

                // The Tag is set for every block type. CellBeginEdit, SelectedIndexChanging,
                // ValueChanging and DataBlock_PropertyValueChanged all find the row's block
                // through it.
                dataBlockRow.Tag = dataBlock;

                initialization = (bool) ourStack.Pop();
            }
            catch (Exception ex)
            {
                CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.ERROR, CErrorLogger.GetGenericError(true), ex);
                initialization = (bool) ourStack.Pop();
            }
        }

        /// <summary>
        /// Drop-down items are rebuilt every time an edit starts, from the allowed lists of the
        /// row's current block, so the choices follow the block's present state. The block's
        /// current value is then preselected.
        /// </summary>
        protected override void gridViewDataBlocks_CellBeginEdit(object sender, GridViewCellCancelEventArgs e)
        {
            try
            {
                base.gridViewDataBlocks_CellBeginEdit(sender, e);

                // Numeric editors pass through unchanged. Only the memory area and data type
                // drop-downs get items here.
                if (gridViewDataBlocks.ActiveEditor is RadDropDownListEditor)
                {
                    CICSDrvDataBlockPhys dataBlock = gridViewDataBlocks.CurrentRow.Tag as CICSDrvDataBlockPhys;
                    if (dataBlock != null)
                    {
                        RadDropDownListEditor editor = gridViewDataBlocks.ActiveEditor as RadDropDownListEditor;
                        RadDropDownListEditorElement editorElement = editor.EditorElement as RadDropDownListEditorElement;

                        switch (e.Column.Name)
                        {
                            case CN_DB_MEM_AREA:
                            {
                                String text = String.Empty;
                                // Without a device and channel, no items are added and the
                                // selection is set to the empty string.
                                if (dataBlock.Device != null && dataBlock.Device.Channel != null)
                                {
                                    List<CICSDrvDataBlock.EMemArea_t> allowedMemAreas = dataBlock.AllowedMemAreas;
                                    foreach (CICSDrvDataBlock.EMemArea_t memArea in allowedMemAreas)
                                    {
                                        RadListDataItem dataItem = new RadListDataItem();
                                        String memAreaDataItem;
                                        CICSDrvDataBlock.MemArea_Name2EnumDictionary.TryGetKey(memArea, out memAreaDataItem);
                                        dataItem.Text = memAreaDataItem;
                                        // The Tag keeps the enum value. SelectedIndexChanging maps
                                        // a choice back through the item Text and the name
                                        // dictionary, not through this Tag.
                                        dataItem.Tag = memArea;
                                        editorElement.Items.Add(dataItem);
                                        // If the block's current area is not in the allowed list,
                                        // text stays empty and nothing is preselected.
                                        if (dataBlock.MemArea == memArea)
                                        {
                                            text = memAreaDataItem;
                                        }
                                    }
                                }
                                editorElement.SelectedValue = text;
                                break;
                            }

                            case CN_DB_DATA_TYPE:
                            {
                                String text = String.Empty;
                                if (dataBlock.Device != null && dataBlock.Device.Channel != null)
                                {
                                    foreach (CICSDrvDataBlock.EDataTypeNum_t dataType in dataBlock.AllowedDataTypes)
                                    {
                                        RadListDataItem dataItem = new RadListDataItem();
                                        dataItem.Text = dataBlock.GetDataTypeNameFromNum(dataType);
                                        // The data type is stored in the Tag as an int, unlike the
                                        // memory area items, which store the enum itself.
                                        dataItem.Tag = (int) dataType;
                                        editorElement.Items.Add(dataItem);
                                        if (dataBlock.DataTypeNum == dataType)
                                        {
                                            text = dataItem.Text;
                                        }
                                    }
                                }
                                editorElement.SelectedValue = text;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.ERROR, CErrorLogger.GetGenericError(true), ex);
            }
        }

        /// <summary>
        /// Carries a block property change into the grid. It returns true when the change was
        /// handled by the base class or by one of the five columns here. It returns false for any
        /// other property. When no row carries the block, it also returns true.
        /// </summary>
        protected override bool DataBlock_PropertyValueChanged(object sender, CPropertyValueChangedEventArgs e)
        {
            bool retVal = true;

            // The flag is set before any cell is written, so the updates below are not handled as
            // user edits by ValueChanging.
            ourStack.Push(initialization);
            initialization = true;
            try
            {
                /*! Bugfix: init Variable! This method is called even if variable is added and each 
                 *          call to GetObjectByIDStatic without setting the mutex causes an 
                 *          EntryAlreadyCreated-Exception (#9116) */

                CHFBDataBlockPhys dataBlock = CICSFormMain.GetObjectByIDStatic(e.ObjectID) as CHFBDataBlockPhys;

                // Suchen des Eintrags in der Grid-View
                GridViewRowInfo gridViewDataBlockRow = null;
                // Linear search over all rows. Tag is typed object, so == compares references and
                // the row must hold this exact block instance.
                foreach (GridViewRowInfo dataBlockRow in gridViewDataBlocks.Rows)
                {
                    if (dataBlockRow.Tag == dataBlock)
                    {
                        gridViewDataBlockRow = dataBlockRow;
                        break;
                    }
                }

                if (gridViewDataBlockRow != null)
                {
                    // The base class gets the first chance. Only properties it did not handle are
                    // matched against the physical columns.
                    if (!base.DataBlock_PropertyValueChanged(sender, e))
                    {
                        // Property names are taken from lambda expressions instead of string
                        // literals, so renaming a block property keeps these comparisons in step.
                        if (e.Property.Name ==
                            CICSDrvObjectBase.GetPropertyName<CICSDrvDataBlock.EMemArea_t>(() => dataBlock.MemArea))
                        {
                            Initialize_MemArea_Cell(gridViewDataBlockRow.Cells[CN_DB_MEM_AREA], dataBlock);
                        }
                        else if (e.Property.Name ==
                                 CICSDrvObjectBase.GetPropertyName<int>(() => dataBlock.StartIndex))
                        {
                            gridViewDataBlockRow.Cells[CN_DB_START_INDEX].Value = dataBlock.StartIndex;
                        }
                        else if (e.Property.Name ==
                                 CICSDrvObjectBase.GetPropertyName<int>(() => dataBlock.EndIndex))
                        {
                            gridViewDataBlockRow.Cells[CN_DB_END_INDEX].Value = dataBlock.EndIndex;
                        }
                        else if (e.Property.Name ==
                                 CICSDrvObjectBase.GetPropertyName<int>(() => dataBlock.Length))
                        {
                            gridViewDataBlockRow.Cells[CN_DB_LENGTH].Value = dataBlock.Length;
                        }
                        else if (e.Property.Name ==
                                 CICSDrvObjectBase.GetPropertyName<CICSDrvDataBlock.EDataTypeNum_t>(() => dataBlock.DataTypeNum))
                        {
                            Initialize_DataType_Cell(gridViewDataBlockRow.Cells[CN_DB_DATA_TYPE], dataBlock);
                        }
                        else
                        {
                            // An unmatched property returns false, so callers can tell it was not
                            // shown by this form.
                            retVal = false;
                        }
                    }
                }
            }
            finally
            {
                initialization = (bool) ourStack.Pop();
            }

            return retVal;
        }

        /// <summary>
        /// Writes the display name of the block's memory area into the cell. If the dictionary has
        /// no name for that enum value, the cell keeps its previous value.
        /// </summary>
        protected override void Initialize_MemArea_Cell(GridViewCellInfo cell, CICSDrvDataBlockPhys dataBlock)
        {
            try
            {
                ourStack.Push(initialization);
                initialization = true;

                String text = string.Empty;
                CICSDrvChannel.ECommWayFlags_t commWay = device.Channel.CommWayFlag;
                if (CICSDrvDataBlock.MemArea_Name2EnumDictionary.TryGetKey(dataBlock.MemArea, out text))
                {
                    cell.Value = text;
                }
            }
            catch (Exception ex)
            {
                CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.ERROR, CErrorLogger.GetGenericError(true), ex);
            }
            finally
            {
                initialization = (bool) ourStack.Pop();
            }
        }

        /// <summary>
        /// The cell gets whatever name GetDataTypeNameFromNum returns for the block's current data
        /// type. The flag guards this write like the memory area cell.
        /// </summary>
        protected override void Initialize_DataType_Cell(GridViewCellInfo cell, CICSDrvDataBlockPhys dataBlock)
        {
            try
            {
                ourStack.Push(initialization);
                initialization = true;

                String text = dataBlock.GetDataTypeNameFromNum(dataBlock.DataTypeNum);
                CICSDrvChannel.ECommWayFlags_t commWay = device.Channel.CommWayFlag;
                cell.Value = text;
            }
            catch (Exception ex)
            {
                CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.ERROR, CErrorLogger.GetGenericError(true), ex);
            }
            finally
            {
                initialization = (bool) ourStack.Pop();
            }
        }

        /// <summary>
        /// Runs before a drop-down selection is committed. It validates the candidate item against
        /// the row's block, and setting e.Cancel keeps the old selection after the block's property
        /// errors are shown.
        /// </summary>
        protected override void gridViewDataBlocks_SelectedIndexChanging(object sender, Telerik.WinControls.UI.Data.PositionChangingCancelEventArgs e)
        {
            try
            {
                base.gridViewDataBlocks_SelectedIndexChanging(sender, e);

                // With no current selection in the editor, the change goes through without
                // validation.
                if (((sender as RadDropDownListEditorElement).SelectedItem) != null)
                {
                    CHFBDataBlockPhys dataBlock = gridViewDataBlocks.CurrentRow.Tag as CHFBDataBlockPhys;
                    if (dataBlock != null)
                    {
                        // A negative position, which is an empty selection, is also let through
                        // without validation.
                        if (e.Position >= 0)
                        {
                            switch (gridViewDataBlocks.CurrentCell.ColumnInfo.Name)
                            {
                                case CN_DB_MEM_AREA:
                                    CICSDrvDataBlock.EMemArea_t enumMem;
                                    // The item text is mapped back to the enum through the name
                                    // dictionary. Text with no entry skips validation and the
                                    // change is allowed.
                                    if (CICSDrvDataBlock.MemArea_Name2EnumDictionary.TryGetValue(
                                        (sender as RadDropDownListEditorElement).Items[e.Position].Text,
                                        out enumMem))
                                    {
                                        // This only checks the candidate area. The block's MemArea
                                        // is not assigned in this handler.
                                        if (!dataBlock.ValidatePropertyValue(true,
                                                                             () => dataBlock.MemArea,
                                                                             enumMem))
                                        {
                                            parent.ShowPropertyErrorMessage(dataBlock.PropertiesWithErrors);
                                            e.Cancel = true;
                                        }
                                    }
                                    break;

                                case CN_DB_DATA_TYPE:
                                    CICSDrvDataBlock.EDataTypeNum_t enumDataType =
                                        dataBlock.GetDataTypeEnumValueFromString(
                                            (sender as RadDropDownListEditorElement).Items[e.Position].Text);
                                    // The code treats -1 as a name with no matching data type.
                                    // Such a choice skips validation and is allowed.
                                    if ((int) enumDataType != -1)
                                    {
                                        if (dataBlock.ValidatePropertyValue(true,
                                                                            () => dataBlock.DataTypeNum,
                                                                            enumDataType))
                                        {
                                            // Ermitteln des EndAddress wird benötigt, da dataBlock.EndIndex erst gesetzt wird, nachdem dataBlock.Length gesetzt ist.
                                            String endAddress = dataBlock.GetPropertyValue(() => dataBlock.EndAddress);
                                            // After a valid data type, the row's end index cell is
                                            // refreshed from the block before the value is written
                                            // back through SetPropertyValue.
                                            gridViewDataBlocks.CurrentRow.Cells[CN_DB_END_INDEX].Value =
                                                dataBlock.EndIndex;
                                            dataBlock.SetPropertyValue(() => dataBlock.EndIndex,
                                                                       dataBlock.EndIndex);

                                            // Setzen der Länge muss nach Setzen des MemArea stattfinden, da sich der MemType notwendigerweise auch ändert, sonst hat man vorher exakt eingegebenen Wert für Length reinvalidiert  
                                            int length = dataBlock.GetPropertyValue(() => dataBlock.Length);
                                            // The length cell is refreshed after the end index,
                                            // following the order the comment above requires.
                                            gridViewDataBlocks.CurrentRow.Cells[CN_DB_LENGTH].Value =
                                                dataBlock.Length;
                                            dataBlock.SetPropertyValue(() => dataBlock.Length,
                                                                       dataBlock.Length);
                                        }
                                        else
                                        {
                                            parent.ShowPropertyErrorMessage(dataBlock.PropertiesWithErrors);
                                            e.Cancel = true;
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // With no physical block in the row's Tag, the error goes to both the
                        // error logger and the log viewer. The selection change is not cancelled.
                        String error = CErrorLogger.GetGenericError(true);
                        CErrorLogger.LogError(error);
                        CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.ERROR, error);
                    }
                }
            }
            catch (Exception ex)
            {
                // On any exception the whole grid edit is cancelled, so the editor closes without
                // committing the value.
                gridViewDataBlocks.CancelEdit();
                CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.ERROR, CErrorLogger.GetGenericError(true), ex);
            }
        }

        /// <summary>
        /// Validates numeric edits to start index and length. It does nothing while initialization
        /// is set, so grid writes made during setup or model refreshes are never validated as user
        /// input.
        /// </summary>
        protected override void gridViewDataBlocks_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            try
            {
                if (!initialization)
                {
                    base.gridViewDataBlocks_ValueChanging(sender, e);

                    // The column comes from the sender through the helper, not from e, so the
                    // switch below depends on that helper returning the column Name.
                    String columnName = CGuiUtils.GetGridViewColumnName(sender);
                    if (gridViewDataBlocks.CurrentRow != null)
                    {
                        CICSDrvDataBlockPhys dataBlock = gridViewDataBlocks.CurrentRow.Tag as CICSDrvDataBlockPhys;
                        dataBlock = (CICSDrvDataBlockPhys)CICSFormMain.GetObjectByIDStatic(dataBlock.DrvObjectID); //! Muss sein, weil gridViewDataBlocks.CurrentRow.Tag kann Symboltabllen-DB sein, die eventuell nicht existiert
                        if (dataBlock != null)
                        {
                            switch (columnName)
                            {
                                case CN_DB_START_INDEX:
                                    // Start index is validated only when a real memory area is
                                    // selected. For UNDEFINED or NUMBERS_CONSTANTS, any value in
                                    // the editor's range is accepted as is.
                                    if (dataBlock.MemArea != CICSDrvDataBlock.EMemArea_t.UNDEFINED &&
                                        dataBlock.MemArea != CICSDrvDataBlock.EMemArea_t.NUMBERS_CONSTANTS)
                                    {
                                        // For example, a new value of 12 becomes the string "12",
                                        // which is validated as the block's StartAddress and not
                                        // as StartIndex.
                                        String index = String.Format("{0}", Convert.ToInt32(e.NewValue));
                                        if (!dataBlock.ValidatePropertyValue(true,
                                                                             () => dataBlock.StartAddress,
                                                                             index))
                                        {
                                            parent.ShowPropertyErrorMessage(dataBlock.PropertiesWithErrors);
                                            e.Cancel = true;
                                        }
                                        else
                                        {
                                            // The value written is the block's current StartIndex,
                                            // not e.NewValue. The end index cell is then refreshed
                                            // from the block.
                                            dataBlock.SetPropertyValue(() => dataBlock.StartIndex,
                                                                       dataBlock.StartIndex);
                                            String endAddress = dataBlock.GetPropertyValue(() => dataBlock.EndAddress);
                                            gridViewDataBlocks.CurrentRow.Cells[CN_DB_END_INDEX].Value =
                                                dataBlock.EndIndex;
                                            dataBlock.SetPropertyValue(() => dataBlock.EndIndex,
                                                                       dataBlock.EndIndex);
                                        }
                                    }
                                    break;

                                case CN_DB_LENGTH:
                                    // Length is validated as an int. For example, a new value of 8
                                    // is checked directly, and only if it is accepted is the end
                                    // index cell refreshed from the block.
                                    if (dataBlock.ValidatePropertyValue(true,
                                                                        () => dataBlock.Length,
                                                                        Convert.ToInt32(e.NewValue)))
                                    {
                                        String endAddress = dataBlock.GetPropertyValue(() => dataBlock.EndAddress);
                                        gridViewDataBlocks.CurrentRow.Cells[CN_DB_END_INDEX].Value = dataBlock.EndIndex;
                                        dataBlock.SetPropertyValue(() => dataBlock.EndIndex,
                                                                   dataBlock.EndIndex);
                                    }
                                    else
                                    {
                                        // A rejected length shows the block's property errors and
                                        // cancels the edit, so the cell keeps its old value.
                                        parent.ShowPropertyErrorMessage(dataBlock.PropertiesWithErrors);
                                        e.Cancel = true;
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            // If the ID lookup finds no block, only a log entry is written and the
                            // edit is not cancelled.
                            CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.ERROR,
                                                         CErrorLogger.GetGenericError(false) +
                                                         Strings.DataBlockObjInvalid_Error);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.ERROR, CErrorLogger.GetGenericError(true), ex);
            }
        }

        #endregion

        #region Eventhandler

        /// <summary>
        /// Opens the symbol dialog titled with the device name plus a localized suffix, passing the
        /// symbol table held by the embedded symbols control. It reads device and device.Channel,
        /// so it relies on the form having a device.
        /// </summary>
        private void btnSymbolDocWindow_Click(object sender, EventArgs e)
        {
            parent.ShowDrvSymbolDialog(this,
                                       device.Name + ICSUserinterface.Properties.Strings.DeviceSymbols,
                                       device.Channel.DrvObject,
                                       device,
                                       userControlDrvSymbols.SymbolTable);
        }

        #endregion

        #region Auto generated code

        /// <summary>
        /// Releases the components container only on explicit disposal (disposing true). The base
        /// class then disposes the remaining controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Container for non-visual components. Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Creates the symbol controls and suspends layout on the inherited controls. It then
        /// applies localized resources, places gbSymbols in splitPanel1 with an absolute size, and
        /// resumes layout. Each BeginInit and SuspendLayout must keep its matching EndInit and
        /// ResumeLayout. The symbol panel starts collapsed with animation turned off.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CHFBFormDevCfg_Phys));
            this.collapsiblePanelSymbols = new Telerik.WinControls.UI.RadCollapsiblePanel();
            this.userControlDrvSymbols = new ICSUserinterface.CUserControlDrvSymbols();
            this.gbSymbols = new Telerik.WinControls.UI.RadGroupBox();
            this.btnSymbolDocWindow = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.gbPrimDevSettings)).BeginInit();
            this.gbPrimDevSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbBackDevSettings)).BeginInit();
            this.gbBackDevSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbDataBlockList)).BeginInit();
            this.gbDataBlockList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbStatistics)).BeginInit();
            this.gbStatistics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelDataBlocks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelStatistics)).BeginInit();
            this.collapsiblePanelStatistics.PanelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbBackupEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelBackupDevice)).BeginInit();
            this.collapsiblePanelBackupDevice.PanelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBackDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBackTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorBackRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorPrimRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).BeginInit();
            this.splitPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
            this.splitPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBase)).BeginInit();
            this.pnlBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelSymbols)).BeginInit();
            this.collapsiblePanelSymbols.PanelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbSymbols)).BeginInit();
            this.gbSymbols.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSymbolDocWindow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // collapsiblePanelDataBlocks.PanelContainer
            // 
            resources.ApplyResources(this.collapsiblePanelDataBlocks.PanelContainer, "collapsiblePanelDataBlocks.PanelContainer");
            // 
            // collapsiblePanelStatistics.PanelContainer
            // 
            resources.ApplyResources(this.collapsiblePanelStatistics.PanelContainer, "collapsiblePanelStatistics.PanelContainer");
            // 
            // splitContainer
            // 
            resources.ApplyResources(this.splitContainer, "splitContainer");
            // 
            // collapsiblePanelBackupDevice.PanelContainer
            // 
            resources.ApplyResources(this.collapsiblePanelBackupDevice.PanelContainer, "collapsiblePanelBackupDevice.PanelContainer");
            // 
            // splitPanel1
            // 
            this.splitPanel1.Controls.Add(this.gbSymbols);
            resources.ApplyResources(this.splitPanel1, "splitPanel1");
            this.splitPanel1.SizeInfo.AbsoluteSize = new System.Drawing.Size(914, 400);
            this.splitPanel1.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.07279237F);
            this.splitPanel1.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
            this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -136);
            this.splitPanel1.Controls.SetChildIndex(this.gbPrimDevSettings, 0);
            this.splitPanel1.Controls.SetChildIndex(this.gbBackDevSettings, 0);
            this.splitPanel1.Controls.SetChildIndex(this.gbDataBlockList, 0);
            this.splitPanel1.Controls.SetChildIndex(this.gbSymbols, 0);
            // 
            // splitPanel2
            // 
            resources.ApplyResources(this.splitPanel2, "splitPanel2");
            this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, 0.07279237F);
            this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 136);
            // 
            // pnlBase
            // 
            resources.ApplyResources(this.pnlBase, "pnlBase");
            // 
            // collapsiblePanelSymbols
            // 
            this.collapsiblePanelSymbols.AnimationFrames = 0;
            this.collapsiblePanelSymbols.AnimationInterval = 0;
            this.collapsiblePanelSymbols.IsExpanded = false;
            resources.ApplyResources(this.collapsiblePanelSymbols, "collapsiblePanelSymbols");
            this.collapsiblePanelSymbols.Name = "collapsiblePanelSymbols";
            this.collapsiblePanelSymbols.OwnerBoundsCache = new System.Drawing.Rectangle(13, 18, 780, 150);
            // 
            // collapsiblePanelSymbols.PanelContainer
            // 
            this.collapsiblePanelSymbols.PanelContainer.Controls.Add(this.userControlDrvSymbols);
            resources.ApplyResources(this.collapsiblePanelSymbols.PanelContainer, "collapsiblePanelSymbols.PanelContainer");
            this.collapsiblePanelSymbols.ShowHeaderLine = false;
            ((Telerik.WinControls.UI.RadCollapsiblePanelElement)(this.collapsiblePanelSymbols.GetChildAt(0))).IsExpanded = false;
            ((Telerik.WinControls.UI.RadCollapsiblePanelElement)(this.collapsiblePanelSymbols.GetChildAt(0))).AnimationInterval = 0;
            ((Telerik.WinControls.UI.RadCollapsiblePanelElement)(this.collapsiblePanelSymbols.GetChildAt(0))).AnimationFrames = 0;
            // 
            // userControlDrvSymbols
            // 
            this.userControlDrvSymbols.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.userControlDrvSymbols, "userControlDrvSymbols");
            this.userControlDrvSymbols.Name = "userControlDrvSymbols";
            this.userControlDrvSymbols.SymbolTable = null;
            // 
            // gbSymbols
            // 
            this.gbSymbols.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbSymbols.Controls.Add(this.btnSymbolDocWindow);
            this.gbSymbols.Controls.Add(this.collapsiblePanelSymbols);
            resources.ApplyResources(this.gbSymbols, "gbSymbols");
            this.gbSymbols.Name = "gbSymbols";
            // 
            // btnSymbolDocWindow
            // 
            resources.ApplyResources(this.btnSymbolDocWindow, "btnSymbolDocWindow");
            this.btnSymbolDocWindow.Name = "btnSymbolDocWindow";
            this.btnSymbolDocWindow.Click += new System.EventHandler(this.btnSymbolDocWindow_Click);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CHFBFormDevCfg_Phys";
            this.RootElement.ApplyShapeToControl = true;
            ((System.ComponentModel.ISupportInitialize)(this.gbPrimDevSettings)).EndInit();
            this.gbPrimDevSettings.ResumeLayout(false);
            this.gbPrimDevSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbBackDevSettings)).EndInit();
            this.gbBackDevSettings.ResumeLayout(false);
            this.gbBackDevSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbDataBlockList)).EndInit();
            this.gbDataBlockList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbStatistics)).EndInit();
            this.gbStatistics.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelDataBlocks)).EndInit();
            this.collapsiblePanelStatistics.PanelContainer.ResumeLayout(false);
            this.collapsiblePanelStatistics.PanelContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelStatistics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbBackupEnabled)).EndInit();
            this.collapsiblePanelBackupDevice.PanelContainer.ResumeLayout(false);
            this.collapsiblePanelBackupDevice.PanelContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelBackupDevice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBackDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBackTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorBackRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorPrimRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
            this.splitPanel1.ResumeLayout(false);
            this.splitPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
            this.splitPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlBase)).EndInit();
            this.pnlBase.ResumeLayout(false);
            this.collapsiblePanelSymbols.PanelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelSymbols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbSymbols)).EndInit();
            this.gbSymbols.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnSymbolDocWindow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
