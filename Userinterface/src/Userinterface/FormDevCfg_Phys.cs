/*
 * Builds and maintains the data block grid for a device whose blocks are CHFBDataBlockPhys
 * objects. It adds address columns for memory area, DB/OB number, start and end index, length,
 * data type and byte order after the common columns, then fills one row per block. Column
 * visibility, headers and read-only state follow the channel's CommWayFlag and IOAddrSyntaxFlag,
 * and drop-down choices are filtered from the static name-to-enum dictionaries of
 * CHFBDataBlockPhys by the same flags. Numeric edits are checked in ValueChanging and drop-down
 * edits in SelectedIndexChanging with the block's ValidatePropertyValue; a failed check cancels
 * the edit and shows a message box. DataBlock_PropertyValueChanged writes block-side changes back
 * into the matching row, and the fillingControls flag, saved and restored on ourStack by the cell
 * writers, keeps these programmatic writes out of validation.
 */
using System;
using IxroTra;
using PropertyValueChangedEventArgs = IxroTra.PropertyValueChangedEventArgs;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static Userinterface.CErrorLogger;

namespace Userinterface
{
    /// <summary>
    /// Grid page for a device's physical data blocks. It adds the memory area, block number, index,
    /// length, data type and byte order columns to the common data block grid, and checks each user
    /// edit against the block before accepting it. The field fillingControls is true while the code itself
    /// writes cells, so the ValueChanging handler skips validation during those writes.
    /// </summary>
    public class FormDevCfg_Phys : FormDevCfg_Common
    {
        // Column/property naming start
        const string CN_DB_MEM_AREA = "BlockMemArea";
        const string HT_DB_MEM_AREA = "Memory Area";
        /// <summary>
        /// This single column has one of two header texts: AddPhysSpecificColumnsToGridView uses
        /// HT_DB_DB_NUMBER or HT_DB_OB_NUMBER, depending on which memory area the channel supports.
        /// </summary>
        const string CN_DB_DB_OB_NUMBER = "DB_OB_Number";
        const string HT_DB_DB_NUMBER = "DB";
        const string HT_DB_OB_NUMBER = "Object";
        const string CN_DB_START_INDEX = "StartIndex";
        const string HT_DB_START_INDEX = "Start Index";
        const string CN_DB_END_INDEX = "EndIndex";
        const string HT_DB_END_INDEX = "End Index";
        const string CN_DB_LENGTH = "Length";
        const string HT_DB_LENGTH = "Length";
        const string CN_DB_DATA_TYPE = "DataType";
        const string HT_DB_DATA_TYPE = "Data Type";
        const string CN_DB_BYTE_ORDER = "ByteOrder";
        const string HT_DB_BYTE_ORDER = "Byte Order";
        const string CN_DB_TRANSFER_DB = "TransferDB";
        const string HT_DB_TRANSFER_DB = "Transfer DB";
        // Column/property naming end

        // GridViewColumns start
        GridViewComboBoxColumn gridViewComboBoxColumnMemArea;
        /// <summary>
        /// These column fields get new instances on every call of AddPhysSpecificColumnsToGridView.
        /// That call happens on each Initialize after the grid's columns are cleared, so the fields
        /// always refer to the columns of the latest rebuild.
        /// </summary>
        GridViewDecimalColumn gridViewDecimalColumnDB_or_OB_Number;
        GridViewDecimalColumn gridViewDecimalColumnStartIndex;
        GridViewDecimalColumn gridViewDecimalColumnEndIndex;
        GridViewDecimalColumn gridViewDecimalColumnLength;
        GridViewComboBoxColumn gridViewComboBoxColumnDataType;
        GridViewComboBoxColumn gridViewComboBoxColumnByteOrder;
        // GridViewColumns end

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Passes no parent or logger to the base. Initialize and every error handler in this class
        /// use both of them through the base.
        /// </summary>
        public FormDevCfg_Phys()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hands parent and logger to the base. Parent supplies the progress bar and the
        /// GetObjectByID lookups used here, and logger receives every caught exception and error
        /// message.
        /// </summary>
        public FormDevCfg_Phys(
            RadFormMain parent,
            CErrorLogger logger)
            : base(parent, logger)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the whole grid for deviceID. It clears all columns and adds the general,
        /// physical and polling column sets in that order. It then adds one row per entry of
        /// device.DataBlockList, moving the parent's progress bar forward for each one. Any
        /// exception is logged and shown in a message box instead of reaching the caller. The
        /// finally block lowers fillingControls whether or not the rebuild finished, so validation
        /// of user edits is on again afterwards.
        /// </summary>
        public override void Initialize(uint deviceID,
            RadTreeNode objectTreeViewNode, RadControl backupPanel)
        {
            try
            {
                // Raised before the base call so that cell writes done inside base.Initialize are
                // not validated by ValueChanging either.
                fillingControls = true;

                base.Initialize(deviceID, objectTreeViewNode, backupPanel);
                // The base lowers the flag when it is done, and the cell writes below still follow,
                // so it is raised again.
                fillingControls = true;

                int i = 0;

                // The bar runs from 0 to Count. Value1 is set before each row is added, so the
                // last value shown is Count - 1. An empty list sets Maximum to 0 and adds no rows.
                parent.ProgressBar.Maximum = device.DataBlockList.Count;

                // Suspends grid layout and repaint until EndUpdate, so adding columns and many
                // rows does not redraw the grid after each step.
                radGridViewDataBlocks.BeginUpdate();

                // Clearing first lets Initialize run again, for example for another device,
                // without the new columns being added beside the old ones.
                radGridViewDataBlocks.MasterTemplate.Columns.Clear();

                // Add Columns
                AddGeneralColumsToGridView();
                // The order of these calls matters. The physical columns follow the general ones,
                // and AddPhysSpecificColumnsToGridView adds its column group and then reads it
                // back at index 1. That index is its own group only if exactly one group exists
                // before it.
                AddPhysSpecificColumnsToGridView();
                AddPollingSetupColumsToGridView();
                AddPhysSpecificPollingSetupColumnsToGridView();

                // Add Rows
                foreach (CHFBDataBlock item in device.DataBlockList)
                {
                    // Layout update and Refresh repaint the bar immediately for each row, because
                    // no message processing takes place inside this loop.
                    parent.ProgressBar.Value1 = i;
                    parent.ProgressBar.RootElement.UpdateLayout();
                    parent.ProgressBar.Refresh();

                    // Fill object properties before telling that we have update finished
                    item.GetPropertyValues("Configuration");

                    // The base builds the row from the block. Later handlers find a row's block
                    // through row.Tag, which SetSpecificDataBlockProperties sets.
                    GridViewRowInfo row = InitializeChildObjectRow(item);

                    radGridViewDataBlocks.Rows.Add(row);

                    // Subscribes by object ID only after the row has been added, so a change
                    // notification for this block can find its row.
                    SubsribeForDataBlockEvents(item.DrvObjectID);

                    i++;
                }

                radGridViewDataBlocks.EndUpdate();
                // Resets the vertical scrollbar so its range matches the new row count after the
                // batch update.
                radGridViewDataBlocks.TableElement.VScrollBar.ResetLayout(true);

                radGridViewDataBlocks.MasterTemplate.Refresh();
            }
            catch (Exception ex)
            {
                // Any failure, including one thrown by base.Initialize, ends here. It is logged
                // and shown to the user instead of propagating, so rows added before the failure
                // stay in the grid.
                logger.LogException(ex);

                DialogResult result = RadMessageBox.Show(
                    this, "Runtime error in FormDevCfg_Phys::Initialize", "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                // Runs on both the normal and the exception path, so the flag never stays raised
                // after Initialize.
                fillingControls = false;
            }
        }

        /// <summary>
        /// Creates the seven address columns, sets their ranges, and chooses which are visible or
        /// read-only from the device channel's flags. It then appends them to the grid and places
        /// them under a new "I/O Address Setup" column group. It reads device.Channel, so it only
        /// works once base.Initialize has set device.
        /// </summary>
        private void AddPhysSpecificColumnsToGridView()
        {
            // Memory Area
            gridViewComboBoxColumnMemArea = new GridViewComboBoxColumn();
            gridViewComboBoxColumnMemArea.HeaderText = HT_DB_MEM_AREA;
            gridViewComboBoxColumnMemArea.Name = CN_DB_MEM_AREA;
            gridViewComboBoxColumnMemArea.Width = 100;

            // DB or OB Number
            gridViewDecimalColumnDB_or_OB_Number = new GridViewDecimalColumn();
            // Hidden by default. It is shown below only if the channel supports DB or, failing
            // that, OB, and its header says which one. If neither is supported the column stays
            // hidden and has no header text.
            gridViewDecimalColumnDB_or_OB_Number.IsVisible = false;
            gridViewDecimalColumnDB_or_OB_Number.Name = CN_DB_DB_OB_NUMBER;
            gridViewDecimalColumnDB_or_OB_Number.Width = 60;
            gridViewDecimalColumnDB_or_OB_Number.TextAlignment = ContentAlignment.MiddleRight;
            gridViewDecimalColumnDB_or_OB_Number.Minimum = 0;
            // Range 0..65535 with no decimal places, the same as the start and end index columns
            // below.
            gridViewDecimalColumnDB_or_OB_Number.Maximum = UInt16.MaxValue;
            gridViewDecimalColumnDB_or_OB_Number.DecimalPlaces = 0;

            // Determine if DB or OB related number
            CHFBChannel.CommWayFlags_t commWayFlag = CHFBChannel.CommWayFlags_t.UNDEFINED;
            // This one flag decides the number column's header and visibility, the read-only state
            // of start index and data type, and whether byte order is shown.
            commWayFlag = device.Channel.CommWayFlag;

            // Builds the pair (DB, channel flag) and looks it up by value in the name dictionary.
            // Only the success of the reverse lookup is used; the returned name is not.
            CHFBDataBlockPhys.CMap_MemArae_CommWay_PLCType memAreCommWayPLCType =
                new CHFBDataBlockPhys.CMap_MemArae_CommWay_PLCType(
                    CHFBDataBlockPhys.MemArea_t.DB, commWayFlag);
            string memAreaName;

            // DB related number
            if (CHFBDataBlockPhys.MemArea_Name2EnumDictionary.TryGetKey(
                memAreCommWayPLCType, out memAreaName))
            {
                gridViewDecimalColumnDB_or_OB_Number.HeaderText = HT_DB_DB_NUMBER;
                gridViewDecimalColumnDB_or_OB_Number.IsVisible = true;
            }
            else
            {
                // Now OB related number?
                memAreCommWayPLCType = new CHFBDataBlockPhys.CMap_MemArae_CommWay_PLCType(
                    CHFBDataBlockPhys.MemArea_t.OB,
                    commWayFlag);

                // Tried only when the DB pair was not found. If neither pair exists, the column
                // keeps IsVisible false from above.
                if (CHFBDataBlockPhys.MemArea_Name2EnumDictionary.TryGetKey(
                    memAreCommWayPLCType, out memAreaName))
                {
                    gridViewDecimalColumnDB_or_OB_Number.HeaderText = HT_DB_OB_NUMBER;
                    gridViewDecimalColumnDB_or_OB_Number.IsVisible = true;
                }
            }

            // Start Index
            gridViewDecimalColumnStartIndex = new GridViewDecimalColumn();
            gridViewDecimalColumnStartIndex.Name = CN_DB_START_INDEX;
            gridViewDecimalColumnStartIndex.HeaderText = HT_DB_START_INDEX;
            gridViewDecimalColumnStartIndex.Width = 50;
            gridViewDecimalColumnStartIndex.TextAlignment = ContentAlignment.MiddleRight;
            gridViewDecimalColumnStartIndex.Minimum = 0;
            gridViewDecimalColumnStartIndex.Maximum = UInt16.MaxValue;
            gridViewDecimalColumnStartIndex.DecimalPlaces = 0;
            // For Mitsui_ASCII channels the start index cannot be edited in the grid; for every
            // other channel type it can.
            if (commWayFlag == CHFBChannel.CommWayFlags_t.Mitsui_ASCII)
            {
                gridViewDecimalColumnStartIndex.ReadOnly = true;
            }
            else
            {
                gridViewDecimalColumnStartIndex.ReadOnly = false;
            }

            // End index index
            gridViewDecimalColumnEndIndex = new GridViewDecimalColumn();
            gridViewDecimalColumnEndIndex.Name = CN_DB_END_INDEX;
            gridViewDecimalColumnEndIndex.HeaderText = HT_DB_END_INDEX;
            gridViewDecimalColumnEndIndex.Width = 50;
            gridViewDecimalColumnEndIndex.TextAlignment = ContentAlignment.MiddleRight;
            gridViewDecimalColumnEndIndex.Minimum = 0;
            gridViewDecimalColumnEndIndex.Maximum = UInt16.MaxValue;
            gridViewDecimalColumnEndIndex.DecimalPlaces = 0;
            // Always read-only for the user. The handlers write it after a start index, length or
            // data type change, taking the block's EndIndex once the block has recalculated it on
            // reading EndAddress.
            gridViewDecimalColumnEndIndex.ReadOnly = true;

            // Length
            gridViewDecimalColumnLength = new GridViewDecimalColumn();
            gridViewDecimalColumnLength.Name = CN_DB_LENGTH;
            gridViewDecimalColumnLength.HeaderText = HT_DB_LENGTH;
            gridViewDecimalColumnLength.Width = 50;
            gridViewDecimalColumnLength.TextAlignment = ContentAlignment.MiddleRight;
            gridViewDecimalColumnLength.Minimum = 0;
            // The spin range 0..1024 limits what the editor accepts. ValueChanging still checks
            // each new length against the block before keeping it.
            gridViewDecimalColumnLength.Maximum = 1024;
            gridViewDecimalColumnLength.DecimalPlaces = 0;

            // Type (System.Byte, Word, Double, etc.)
            gridViewComboBoxColumnDataType = new GridViewComboBoxColumn();
            gridViewComboBoxColumnDataType.HeaderText = HT_DB_DATA_TYPE;
            gridViewComboBoxColumnDataType.Name = CN_DB_DATA_TYPE;
            gridViewComboBoxColumnDataType.Width = 60;
            // Data type is fixed when the address syntax is byte_bit or OMRON_FINS, unless the
            // channel is Mitsui_ASCII. Example: byte_bit on a non-Mitsui_ASCII channel makes the
            // column read-only, while byte_bit on Mitsui_ASCII leaves it editable, as does any
            // other syntax.
            if ((device.Channel.IOAddrSyntaxFlag ==
                CHFBChannel.IoAddrSyntaxFlags_t.byte_bit ||
                device.Channel.IOAddrSyntaxFlag ==
                CHFBChannel.IoAddrSyntaxFlags_t.OMRON_FINS)
                && commWayFlag != CHFBChannel.CommWayFlags_t.Mitsui_ASCII)
            {
                gridViewComboBoxColumnDataType.ReadOnly = true;
            }
            else
            {
                gridViewComboBoxColumnDataType.ReadOnly = false;
            }

            // Byte order (Intel (-LittleEndian) / Motorola (-BigEndian) notation)
            gridViewComboBoxColumnByteOrder = new GridViewComboBoxColumn();
            gridViewComboBoxColumnByteOrder.HeaderText = HT_DB_BYTE_ORDER;
            gridViewComboBoxColumnByteOrder.Name = CN_DB_BYTE_ORDER;
            gridViewComboBoxColumnByteOrder.Width = 60;
            // Byte order is shown only for Mitsui_ASCII channels and hidden for every other
            // channel type.
            if (commWayFlag == CHFBChannel.CommWayFlags_t.Mitsui_ASCII)
            {
                gridViewComboBoxColumnByteOrder.IsVisible = true;
            }
            else
            {
                gridViewComboBoxColumnByteOrder.IsVisible = false;
            }

            // The AddRange order is the display order in the grid, and the group below lists the
            // columns in the same order.
            radGridViewDataBlocks.MasterTemplate.Columns.AddRange(
                new GridViewDataColumn[] {
                    gridViewComboBoxColumnMemArea,
                    gridViewDecimalColumnDB_or_OB_Number,
                    gridViewDecimalColumnStartIndex,
                    gridViewDecimalColumnEndIndex,
                    gridViewDecimalColumnLength,
                    gridViewComboBoxColumnDataType,
                    gridViewComboBoxColumnByteOrder
                });

            // Add column group /w its columns
            columnGroupsView.ColumnGroups.Add(new GridViewColumnGroup("I/O Address Setup"));

            // Index 1 addresses the group added just above only when exactly one group precedes
            // it.
            columnGroupsView.ColumnGroups[1].Rows.Add(new GridViewColumnGroupRow());

            // The columns are fetched back from the grid by name, so the Name values set above
            // must match these CN_ constants.
            ColumnCollection cc = columnGroupsView.ColumnGroups[1].Rows[0].Columns;

            cc.Add(radGridViewDataBlocks.Columns[CN_DB_MEM_AREA]);
            cc.Add(radGridViewDataBlocks.Columns[CN_DB_DB_OB_NUMBER]);
            cc.Add(radGridViewDataBlocks.Columns[CN_DB_START_INDEX]);
            cc.Add(radGridViewDataBlocks.Columns[CN_DB_END_INDEX]);
            cc.Add(radGridViewDataBlocks.Columns[CN_DB_LENGTH]);
            cc.Add(radGridViewDataBlocks.Columns[CN_DB_DATA_TYPE]);
            cc.Add(radGridViewDataBlocks.Columns[CN_DB_BYTE_ORDER]);

            // Lets headers such as "Memory Area" and "Start Index" wrap inside the narrow columns,
            // which are 50 to 100 wide.
            foreach (var item in cc)
            {
                item.WrapText = true;
            }
        }

        private void AddPhysSpecificPollingSetupColumnsToGridView()
        {
        }

        /// <summary>
        /// Fills this class's cells in one row from a block: memory area name, DB/OB number, start
        /// and end index, length, data type name and byte order name. Blocks of another type get
        /// none of these cells but are still subscribed and tagged. It attaches
        /// DataBlock_PropertyValueChanged to the instance that parent.GetObjectByID returns for the
        /// block's ID. It stores the block in row.Tag, which every later handler uses to find the
        /// row's block.
        /// </summary>
        protected override void SetSpecificDataBlockProperties(GridViewRowInfo dataBlockRow, CHFBObjectBase dataBlock)
        {
            try
            {
                // The previous fillingControls is saved and restored, not reset to false, because this runs
                // inside Initialize and must not turn validation back on early.
                ourStack.Push(fillingControls);
                fillingControls = true;

                // Every address cell is written only for CHFBDataBlockPhys. The checks on the
                // block's type, the handler subscription and the Tag below apply to any
                // CHFBObjectBase.
                if (dataBlock is CHFBDataBlockPhys)
                {
                    Initialize_MemArea_Cell(
                        dataBlockRow.Cells[CN_DB_MEM_AREA],
                        (dataBlock as CHFBDataBlockPhys));

                    Initialize_DB_OB_DS_Cell(
                        dataBlockRow.Cells[CN_DB_DB_OB_NUMBER],
                        (dataBlock as CHFBDataBlockPhys));

                    dataBlockRow.Cells[CN_DB_START_INDEX].Value = (dataBlock as CHFBDataBlockPhys).StartIndex;
                    dataBlockRow.Cells[CN_DB_END_INDEX].Value = (dataBlock as CHFBDataBlockPhys).EndIndex;
                    dataBlockRow.Cells[CN_DB_LENGTH].Value = (dataBlock as CHFBDataBlockPhys).Length;

                    Initialize_DataType_Cell(dataBlockRow.Cells[CN_DB_DATA_TYPE], (dataBlock as CHFBDataBlockPhys));

                    var byteOrderName = string.Empty;
                    // If the block's ByteOrderFlag has no name in the dictionary, the cell keeps
                    // whatever value it had before.
                    if (CHFBDataBlockPhys.ByteOrder_Name2FlagDictionary.TryGetKey(
                        (dataBlock as CHFBDataBlockPhys).ByteOrderFlag,
                        out byteOrderName))
                    {
                        dataBlockRow.Cells[CN_DB_BYTE_ORDER].Value = byteOrderName;
                    }
                }

                // Looks the block up again through parent by DrvObjectID. A null result attaches
                // no handler. An object that is not a CHFBDataBlock makes the cast throw, which
                // the catch below logs and reports.
                CHFBDataBlock subscribedDataBlock = (CHFBDataBlock)parent.GetObjectByID(dataBlock.DrvObjectID);
                if(subscribedDataBlock != null)
                {
                    subscribedDataBlock.PropertyValueChanged += DataBlock_PropertyValueChanged;
                }

                // Tag links the row to its block. DataBlock_PropertyValueChanged matches rows by
                // reference equality on Tag, and the edit handlers read CurrentRow.Tag.
                dataBlockRow.Tag = dataBlock;

                // Pops the value pushed at the start. The catch path pops as well, so either path
                // pops exactly once for the single Push.
                fillingControls = (bool)ourStack.Pop();
            }
            catch (Exception ex)
            {
                logger.LogException(ex);

                DialogResult result = RadMessageBox.Show(
                    this,
                    "Runtime error in FormDevCfg_Phys::SetSpecificDataBlockProperties",
                    "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);

                // Restores the caller's flag on failure too, so the stack stays balanced with the
                // Push at the top of the try.
                fillingControls = (bool)ourStack.Pop();
            }
        }

        /// <summary>
        /// Shows the block's memory area as the name registered for the pair (MemArea, channel
        /// CommWayFlag). The name comes from a reverse lookup by value in
        /// MemArea_Name2EnumDictionary. If no entry matches, the cell keeps its old value.
        /// </summary>
        private void Initialize_MemArea_Cell(
            GridViewCellInfo cell, CHFBDataBlockPhys dataBlock)
        {
            try
            {
                // Saves the caller's flag instead of forcing false at the end. Calls nested inside
                // Initialize or SetSpecificDataBlockProperties therefore leave the flag raised for
                // the rest of the caller's work. The other Initialize_ helpers follow the same
                // pattern.
                ourStack.Push(fillingControls);
                fillingControls = true;

                string memAreaName = string.Empty;
                CHFBChannel.CommWayFlags_t
                    commWayFlag = device.Channel.CommWayFlag;

                CHFBDataBlockPhys.CMap_MemArae_CommWay_PLCType
                    memArea2EnumMapping =
                    new CHFBDataBlockPhys.CMap_MemArae_CommWay_PLCType(
                        dataBlock.MemArea, commWayFlag);

                if (CHFBDataBlockPhys.MemArea_Name2EnumDictionary.TryGetKey(
                    memArea2EnumMapping,
                    out memAreaName))
                {
                    cell.Value = memAreaName;
                }

                fillingControls = (bool)ourStack.Pop();
            }
            catch (Exception ex)
            {
                logger.LogException(ex);

                DialogResult result = RadMessageBox.Show(
                    this,
                    "Runtime error in FormDevCfg_Common::Initialize_MemArea_Cell",
                    "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);

                fillingControls = (bool)ourStack.Pop();
            }
        }

        /// <summary>
        /// Makes the DB/OB number cell editable for the DB, OB and BLOCKS_FB areas, and empties and
        /// locks it for every other area. Only DB and OB copy DB_or_OB_Number into the cell; for
        /// BLOCKS_FB the cell can be edited but its value is left as it was. Example: when a block
        /// moves from DB to another area, the cell is emptied, and CellFormatting then paints it
        /// WhiteSmoke outside the current row.
        /// </summary>
        private void Initialize_DB_OB_DS_Cell(
            GridViewCellInfo cell, CHFBDataBlockPhys dataBlock)
        {
            try
            {
                ourStack.Push(fillingControls);
                fillingControls = true;

                if (dataBlock.MemArea == CHFBDataBlockPhys.MemArea_t.DB ||
                    dataBlock.MemArea == CHFBDataBlockPhys.MemArea_t.OB ||
                    dataBlock.MemArea == CHFBDataBlockPhys.MemArea_t.BLOCKS_FB)
                {
                    // Active cell
                    cell.ReadOnly = false;

                    if (dataBlock.MemArea == CHFBDataBlockPhys.MemArea_t.DB ||
                        dataBlock.MemArea == CHFBDataBlockPhys.MemArea_t.OB)
                    {
                        cell.Value = dataBlock.DB_or_OB_Number;
                    }
                }
                else
                {
                    // Inactive cell
                    cell.Value = null;
                    cell.ReadOnly = true;
                }

                fillingControls = (bool)ourStack.Pop();
            }
            catch (Exception ex)
            {
                logger.LogException(ex);

                DialogResult result = RadMessageBox.Show(
                    this,
                    "Runtime error in FormDevCfg_Common::Initialize_DB_OB_DS_Cell",
                    "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);

                fillingControls = (bool)ourStack.Pop();
            }
        }

        /// <summary>
        /// Shows the name registered for the triple (DataTypeNum, channel CommWayFlag, channel
        /// IOAddrSyntaxFlag), found by a reverse lookup in DataType_Name2EnumDictionary. It also
        /// sets the cell's read-only state from the channel type alone. If no triple matches, the
        /// value stays unchanged, but read-only is still set.
        /// </summary>
        private void Initialize_DataType_Cell(
                GridViewCellInfo cell, CHFBDataBlockPhys dataBlock)
        {
            try
            {
                ourStack.Push(fillingControls);
                fillingControls = true;

                string dataType_Name = string.Empty;

                CHFBChannel.CommWayFlags_t commWay = device.Channel.CommWayFlag;
                CHFBChannel.IoAddrSyntaxFlags_t ioAddrSyntax = device.Channel.IOAddrSyntaxFlag;

                CHFBDataBlockPhys.CMap_DataType_CommWay_IOAddrSyntax dataTypeMapping =
                    new CHFBDataBlockPhys.CMap_DataType_CommWay_IOAddrSyntax(
                        dataBlock.DataTypeNum, commWay, ioAddrSyntax);

                if (CHFBDataBlockPhys.DataType_Name2EnumDictionary.TryGetKey(
                    dataTypeMapping,
                    out dataType_Name))
                {
                    cell.Value = dataType_Name;
                }

                // Only Mitsui_ASCII channels get an editable data type cell; every other channel
                // type locks it.
                if (commWay == CHFBChannel.CommWayFlags_t.Mitsui_ASCII)
                {
                    cell.ReadOnly = false;
                }
                else
                {
                    cell.ReadOnly = true;
                }

                fillingControls = (bool)ourStack.Pop();
            }
            catch (Exception ex)
            {
                logger.LogException(ex);

                DialogResult result = RadMessageBox.Show(
                    this,
                    "Runtime error in FormDevCfg_Common::Initialize_DataType_Cell",
                    "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);

                fillingControls = (bool)ourStack.Pop();
            }
        }

        /// <summary>
        /// Keeps a row in step with its block when a property changes outside the grid. It resolves
        /// the block by e.ObjectID and finds the row whose Tag is that same instance. The base
        /// handles common properties first; only when the base returns false is the one cell
        /// matching e.Property.Name rewritten. It returns false only when the row was found, the
        /// base did not handle the change and the property is none of the six listed. A missing
        /// row, or a change the base handled, returns true.
        /// </summary>
        private bool DataBlock_PropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
        {
            bool retVal = true;

            // Raised for the cell writes below. The finally sets it to false rather than restoring
            // an earlier value.
            fillingControls = true;
            try
            {
                CHFBDataBlockPhys dataBlock = parent.GetObjectByID(e.ObjectID) as CHFBDataBlockPhys;

                GridViewRowInfo row = null;
                // A linear scan over all rows that compares Tag by reference and stops at the
                // first match.
                foreach (GridViewRowInfo r in radGridViewDataBlocks.Rows)
                {
                    if (r.Tag == dataBlock)
                    {
                        row = r;
                        break;
                    }
                }

                if (row != null)
                {
                    // The base gets the first chance. A true result means it handled a common
                    // property, and no cell of this class is touched.
                    if (!base.DataBlock_PropertyValueChanged(sender, e))
                    {
                        // Property names are taken from the lambdas through GetPropertyName rather
                        // than written as string literals.
                        if (e.Property.Name == CHFBObjectBase.GetPropertyName<CHFBDataBlockPhys.MemArea_t>(() => dataBlock.MemArea))
                        {
                            // A memory area change also refreshes the number cell, because the
                            // area decides whether that cell is active and what it shows.
                            Initialize_MemArea_Cell(row.Cells[CN_DB_MEM_AREA], dataBlock);
                            Initialize_DB_OB_DS_Cell(row.Cells[CN_DB_DB_OB_NUMBER], dataBlock);
                        }
                        else if (e.Property.Name == CHFBObjectBase.GetPropertyName<int?>(() => dataBlock.DB_or_OB_Number))
                        {
                            Initialize_DB_OB_DS_Cell(row.Cells[CN_DB_DB_OB_NUMBER], dataBlock);
                        }
                        else if (e.Property.Name == CHFBObjectBase.GetPropertyName<int>(() => dataBlock.StartIndex))
                        {
                            row.Cells[CN_DB_START_INDEX].Value = dataBlock.StartIndex;
                        }
                        else if (e.Property.Name == CHFBObjectBase.GetPropertyName<int>(() => dataBlock.EndIndex))
                        {
                            row.Cells[CN_DB_END_INDEX].Value = dataBlock.EndIndex;
                        }
                        else if (e.Property.Name == CHFBObjectBase.GetPropertyName<int>(() => dataBlock.Length))
                        {
                            row.Cells[CN_DB_LENGTH].Value = dataBlock.Length;
                        }
                        else if (e.Property.Name == CHFBObjectBase.GetPropertyName<CHFBDataBlockPhys.dataTypeNum_t>(() => dataBlock.DataTypeNum))
                        {
                            Initialize_DataType_Cell(row.Cells[CN_DB_DATA_TYPE], dataBlock);
                        }
                        else
                        {
                            // A property this class does not show is reported to the caller as not
                            // handled.
                            retVal = false;
                        }
                    }
                }
            }
            finally
            {
                fillingControls = false;
            }

            return retVal;
        }

        /// <summary>
        /// After the base runs, this acts only on the three combo columns. In the filter row it
        /// clears the editor's data source. In data rows it detaches and then re-attaches
        /// SelectedIndexChanging, so the element keeps exactly one subscription however often it is
        /// initialized, and it clears the selection.
        /// </summary>
        protected override void radGridViewDataBlocks_CellEditorInitialized(
                object sender, GridViewCellEventArgs e)
        {
            try
            {
                base.radGridViewDataBlocks_CellEditorInitialized(sender, e);

                switch (e.Column.Name)
                {
                    case CN_DB_MEM_AREA:
                    case CN_DB_DATA_TYPE:
                    case CN_DB_BYTE_ORDER:
                        var comboBoxColumn =
                            e.Column as GridViewComboBoxColumn;

                        var radDropDownListEditor =
                            e.ActiveEditor as RadDropDownListEditor;

                        // Filter row editors are left without a data source and get no validation
                        // handler.
                        if (e.Row is GridViewFilteringRowInfo)
                        {
                            // Remove existing data-source
                            (radDropDownListEditor.EditorElement as RadDropDownListEditorElement).DataSource = null;
                        }
                        else
                        {
                            // remove any existing event handler
                            (radDropDownListEditor.EditorElement as RadDropDownListEditorElement).SelectedIndexChanging -= radGridViewDataBlocks_SelectedIndexChanging;

                            // add the event handler
                            (radDropDownListEditor.EditorElement as RadDropDownListEditorElement).SelectedIndexChanging += radGridViewDataBlocks_SelectedIndexChanging;

                            (radDropDownListEditor.EditorElement as RadDropDownListEditorElement).SelectedValue = null;
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);

                DialogResult result = RadMessageBox.Show(
                    this,
                    "Runtime error in FormDevCfg_Phys::radGridViewDevices_CellEditorInitialized",
                    "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Applies only when the active editor is a drop-down and the current row holds a phys
        /// block. It rebuilds the item list for the edited column from the static dictionaries and
        /// preselects the entry that matches the block's current value. Memory area and data type
        /// entries are kept only if their flags contain the channel's flags. Each item carries its
        /// enum value as an int in Tag. Without a Device or Channel the list stays empty and the
        /// selection is set to the empty string.
        /// </summary>
        protected override void radGridViewDataBlocks_CellBeginEdit(
                                    object sender, GridViewCellCancelEventArgs e)
        {
            try
            {
                base.radGridViewDataBlocks_CellBeginEdit(sender, e);

                if (radGridViewDataBlocks.ActiveEditor is RadDropDownListEditor)
                {
                    CHFBDataBlockPhys dataBlock = radGridViewDataBlocks.CurrentRow.Tag as CHFBDataBlockPhys;
                    if (dataBlock != null)
                    {
                        RadDropDownListEditor editor =
                            radGridViewDataBlocks.ActiveEditor as RadDropDownListEditor;
                        RadDropDownListEditorElement editorElement =
                            editor.EditorElement as RadDropDownListEditorElement;

                        switch (e.Column.Name)
                        {
                            case CN_DB_MEM_AREA:
                                var commWayFlag =
                                    CHFBChannel.CommWayFlags_t.UNDEFINED;
                                var selectedAreaText =
                                    string.Empty;
                                // Clearing before refilling drops the items of the previous edit.
                                // While the list is empty, SelectedItem is null, so the
                                // preselection below passes SelectedIndexChanging without being
                                // validated.
                                editorElement.Items.Clear();
                                if (dataBlock.Device != null &&
                                    dataBlock.Device.Channel != null)
                                {
                                    commWayFlag = dataBlock.Device.Channel.CommWayFlag;

                                    foreach (var x in CHFBDataBlockPhys.MemArea_Name2EnumDictionary)
                                    {
                                        // HasFlag keeps entries whose flag set contains the
                                        // channel's flag. Example: an entry whose commWayFlag
                                        // combines two channel types is listed for a channel of
                                        // either type.
                                        if (x.Value.commWayFlag.HasFlag(commWayFlag))
                                        {
                                            RadListDataItem item =
                                                new RadListDataItem();

                                            item.Text = x.Key;
                                            item.Tag = (int)x.Value.memArea;

                                            editorElement.Items.Add(item);

                                            // If several listed entries share the block's area,
                                            // the last one in dictionary order becomes the
                                            // preselected text.
                                            if (dataBlock.MemArea == x.Value.memArea)
                                            {
                                                selectedAreaText = x.Key;
                                            }
                                        }
                                    }
                                }

                                // Selects the entry by the text found above. The selection stays
                                // empty when the block's value has no listed entry.
                                editorElement.SelectedValue = selectedAreaText;
                                break;
                            case CN_DB_DATA_TYPE:
                                var ioAddrSyntaxFlags =
                                    CHFBChannel.IoAddrSyntaxFlags_t.UNDEFINED;
                                var selectedDataTypeText =
                                    string.Empty;
                                editorElement.Items.Clear();
                                if (dataBlock.Device != null &&
                                    dataBlock.Device.Channel != null)
                                {
                                    // This is the commWayFlag declared in the memory area case. In
                                    // C#, the sections of one switch share a single scope, so the
                                    // variable is reused here.
                                    commWayFlag = dataBlock.Device.Channel.CommWayFlag;
                                    ioAddrSyntaxFlags = dataBlock.Device.Channel.IOAddrSyntaxFlag;

                                    foreach (var x in CHFBDataBlockPhys.DataType_Name2EnumDictionary)
                                    {
                                        // Both flags must be contained: an entry is listed only if
                                        // it supports this channel type and this address syntax.
                                        if (x.Value.commWayFlag.HasFlag(commWayFlag) &&
                                            x.Value.ioAddrSyntaxFlags.HasFlag(ioAddrSyntaxFlags))
                                        {
                                            RadListDataItem item =
                                                new RadListDataItem();

                                            item.Text = x.Key;
                                            item.Tag = (int)x.Value.dataType;

                                            editorElement.Items.Add(item);

                                            if (dataBlock.DataTypeNum == x.Value.dataType)
                                            {
                                                selectedDataTypeText = x.Key;
                                            }
                                        }
                                    }
                                }

                                editorElement.SelectedValue = selectedDataTypeText;
                                break;
                            case CN_DB_BYTE_ORDER:
                                var selectedByteOrderText =
                                    string.Empty;
                                editorElement.Items.Clear();

                                if (dataBlock.Device != null &&
                                    dataBlock.Device.Channel != null)
                                {
                                    // Byte order names are not filtered by channel flags. All of
                                    // them are listed, but only when the block has a Device and a
                                    // Channel.
                                    foreach (var x in CHFBDataBlockPhys.ByteOrder_Name2FlagDictionary)
                                    {
                                        RadListDataItem item =
                                            new RadListDataItem();

                                        item.Text = x.Key;
                                        item.Tag = (int)x.Value;

                                        editorElement.Items.Add(item);

                                        if (dataBlock.ByteOrderFlag == x.Value)
                                        {
                                            selectedByteOrderText = x.Key;
                                        }
                                    }
                                }
                                editorElement.SelectedValue = selectedByteOrderText;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);

                DialogResult result = RadMessageBox.Show(
                    this,
                    "Runtime error in FormDevCfg_Phys::radGridViewDevices_CellBeginEdit!",
                    "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// After the base handler, its only effect is to log and show an error when the current
        /// row's Tag is not a CHFBDataBlockPhys.
        /// </summary>
        protected override void radGridViewDataBlocks_CellEndEdit(
                                    object sender, GridViewCellEventArgs e)
        {
            try
            {
                base.radGridViewDataBlocks_CellEndEdit(sender, e);

                CHFBDataBlockPhys dataBlock =
                    radGridViewDataBlocks.CurrentRow.Tag as CHFBDataBlockPhys;

                if (dataBlock != null)
                {
                    switch (e.Column.Name)
                    {
                        default:
                            break;
                    }
                }
                else
                {
                    string msg = string.Format(
                        "Runtime error in FormDevCfg_Phys::radGridViewDataBlocks_CellEndEdit! Device object is null!");

                    logger.LogError(msg);

                    DialogResult result = RadMessageBox.Show(this, msg, "",
                        MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);

                DialogResult result = RadMessageBox.Show(
                    this,
                    "Runtime error in FormDevCfg_Phys::radGridViewDataBlocks_CellEndEdit",
                    "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Greys read-only DB/OB number cells in rows other than the current one, and resets the
        /// local fill values on every cell of the current row. Telerik reuses cell elements while
        /// scrolling, so local values must be reset explicitly. Otherwise a grey fill set for one
        /// row can show up on another.
        /// </summary>
        protected override void radGridViewDataBlocks_CellFormatting(
            object sender, CellFormattingEventArgs e)
        {
            try
            {
                base.radGridViewDataBlocks_CellFormatting(sender, e);

                GridViewDataColumn radGridViewDataColumn =
                    e.CellElement.ColumnInfo as GridViewDataColumn;

                // The current row is never greyed, so its normal selection styling shows through.
                if (!e.CellElement.RowElement.IsCurrent)
                {
                    switch (radGridViewDataColumn.Name)
                    {
                        case CN_DB_DB_OB_NUMBER:
                            if (e.CellElement.RowInfo.Cells[CN_DB_DB_OB_NUMBER].ReadOnly)
                            {
                                var x = Color.FromArgb(
                                    Color.WhiteSmoke.A,
                                    Color.WhiteSmoke.R,
                                    Color.WhiteSmoke.G,
                                    Color.WhiteSmoke.B);

                                e.CellElement.BackColor = x;
                                // One colour with DrawFill set makes the element paint a solid
                                // fill instead of a gradient.
                                e.CellElement.NumberOfColors = 1;
                                e.CellElement.DrawFill = true;
                            }
                            else
                            {
                                // Resetting with the Local flag removes only the values this
                                // handler set, so the theme's styling applies again.
                                e.CellElement.ResetValue(
                                    LightVisualElement.BackColorProperty,
                                    ValueResetFlags.Local);
                                e.CellElement.ResetValue(
                                    LightVisualElement.NumberOfColorsProperty,
                                    ValueResetFlags.Local);
                                e.CellElement.ResetValue(
                                    LightVisualElement.DrawFillProperty,
                                    ValueResetFlags.Local);
                            }
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    e.CellElement.ResetValue(
                        LightVisualElement.BackColorProperty,
                        ValueResetFlags.Local);
                    e.CellElement.ResetValue(
                        LightVisualElement.NumberOfColorsProperty,
                        ValueResetFlags.Local);
                    e.CellElement.ResetValue(
                        LightVisualElement.DrawFillProperty,
                        ValueResetFlags.Local);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);

                DialogResult result = RadMessageBox.Show(
                    this,
                    "Runtime error in FormDevCfg_Phys::radGridViewDataBlocks_CellFormatting!",
                    "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Checks a typed value for the DB/OB number, start index and length cells before the grid
        /// accepts it. It first works out the edited column's name from the sender, whose type
        /// depends on the editor. It then builds the candidate start address or length and asks the
        /// block's ValidatePropertyValue. On failure it shows a message and sets e.Cancel, so the
        /// old value stays. On success for start index or length, the block recalculates its end
        /// address and EndIndex is copied into the read-only End Index cell.
        /// </summary>
        protected override void radGridViewDataBlocks_ValueChanging(
            object sender, ValueChangingEventArgs e)
        {
            try
            {
                base.radGridViewDataBlocks_ValueChanging(sender, e);

                var columnName = string.Empty;
                // Skipped while fillingControls is true, so programmatic fills and refreshes are not validated
                // or answered with message boxes.
                if (!fillingControls)
                {
                    // NOTE:
                    // As the Telerik UI cell editor callbacks
                    // provide non-unique parameter types which
                    // could be the type of the editor or the
                    // type of the cell element depending on the
                    // GridViewCell* callback, we need to use
                    // this ugly nested if statement...

                    // Cell element(!) callback of the visual editor
                    if (sender is RadTextBoxEditor)
                    {
                        var x = sender as RadTextBoxEditor;

                        GridDataCellElement cell =
                            (x.OwnerElement as GridDataCellElement);

                        columnName = cell.ColumnInfo.Name;
                    }

                    // Cell callback of the visual editor
                    if (sender is GridViewCellInfo)
                    {
                        var x = sender as GridViewCellInfo;

                        GridViewColumn column =
                            (x.ColumnInfo as GridViewColumn);

                        columnName = column.Name;
                    }

                    // This if/else chain is separate from the two checks above. If no branch
                    // matches, columnName stays empty and the switch below falls to default and
                    // does nothing.
                    if (sender is RadCheckBoxEditor)
                    {
                        // Cell element(!) callback of
                        // the (check) box editor

                        var x = sender as RadCheckBoxEditor;

                        GridCheckBoxCellElement cell =
                            (x.OwnerElement as GridCheckBoxCellElement);

                        columnName = cell.ColumnInfo.Name;
                    }
                    else if (sender is RadDropDownListEditor)
                    {
                        // Cell element(!) callback of
                        // the drop-down editor

                        var x = sender as RadDropDownListEditor;

                        GridComboBoxCellElement cell =
                            (x.OwnerElement as GridComboBoxCellElement);

                        columnName = cell.ColumnInfo.Name;
                    }
                    else if (sender is GridSpinEditor)
                    {
                        // Cell element(!) callback
                        // of the spin editor

                        var x = sender as GridSpinEditor;

                        GridDataCellElement cell =
                            (x.OwnerElement as GridDataCellElement);

                        columnName = cell.ColumnInfo.Name;
                    }

                    // The block comes from the current row, so validation assumes the edited cell
                    // lies in the current row.
                    var dataBlock =
                        radGridViewDataBlocks.CurrentRow.Tag as CHFBDataBlockPhys;

                    if (dataBlock != null)
                    {
                        switch (columnName)
                        {
                            case CN_DB_DB_OB_NUMBER:
                                var startAddress = string.Empty;

                                // Only DB and OB areas combine the number into the address. For
                                // other areas an edit of this cell passes without any check.
                                if (dataBlock.MemArea == CHFBDataBlockPhys.MemArea_t.DB ||
                                    dataBlock.MemArea == CHFBDataBlockPhys.MemArea_t.OB)
                                {
                                    // The address text is "number.index". Example: a new DB number
                                    // 5 with StartIndex 12 gives "5.12", which is checked as a
                                    // StartAddress.
                                    startAddress =
                                        string.Format("{0}.{1}",
                                        Convert.ToInt32(e.NewValue),
                                        dataBlock.StartIndex);

                                    if (!dataBlock.ValidatePropertyValue<string>(
                                        true,
                                        () => dataBlock.StartAddress,
                                        startAddress))
                                    {
                                        DialogResult result = RadMessageBox.Show(
                                            this, "Start address is invalid!", "",
                                            MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);

                                        e.Cancel = true;
                                    }
                                    else
                                    {
                                        dataBlock.SetPropertyValue<int?>(
                                            () => dataBlock.DB_or_OB_Number,
                                            dataBlock.DB_or_OB_Number);
                                    }
                                }
                                break;
                            case CN_DB_START_INDEX:
                                if (dataBlock.MemArea == CHFBDataBlockPhys.MemArea_t.DB ||
                                    dataBlock.MemArea == CHFBDataBlockPhys.MemArea_t.OB)
                                {
                                    // Uses the startAddress declared in the DB/OB case, since
                                    // switch sections share one scope. Example: DB number 5 and a
                                    // new index 20 give "5.20"; in any other area the text is just
                                    // "20".
                                    startAddress =
                                        string.Format("{0}.{1}", dataBlock.DB_or_OB_Number,
                                        Convert.ToInt32(e.NewValue));
                                }
                                else
                                {
                                    startAddress =
                                        string.Format("{0}", Convert.ToInt32(e.NewValue));
                                }

                                if (!dataBlock.ValidatePropertyValue<string>(
                                    true,
                                    () => dataBlock.StartAddress,
                                    startAddress))
                                {
                                    DialogResult result = RadMessageBox.Show(
                                        this, "Start address is invalid!", "",
                                        MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);

                                    e.Cancel = true;
                                }
                                else
                                {
                                    dataBlock.SetPropertyValue<int>(
                                        () => dataBlock.StartIndex,
                                        dataBlock.StartIndex);

                                    // The returned string is discarded. What matters is the
                                    // recalculated EndIndex that is copied into the cell next.
                                    dataBlock.GetPropertyValue<string>(
                                        () => dataBlock.EndAddress);

                                    radGridViewDataBlocks.CurrentRow.
                                        Cells[CN_DB_END_INDEX].Value =
                                        dataBlock.EndIndex;

                                    dataBlock.SetPropertyValue<int>(
                                        () => dataBlock.EndIndex,
                                        dataBlock.EndIndex);
                                }
                                break;
                            case CN_DB_LENGTH:
                                var endAddress = string.Empty;

                                // Length is checked on its own as an int, whatever the area or
                                // start index.
                                if (!dataBlock.ValidatePropertyValue<int>(
                                    true,
                                    () => dataBlock.Length,
                                    Convert.ToInt32(e.NewValue)))
                                {
                                    DialogResult result = RadMessageBox.Show(
                                        this, "Length is invalid!", "",
                                        MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);

                                    e.Cancel = true;
                                }
                                else
                                {
                                    // Calling getter for calculation internally
                                    dataBlock.GetPropertyValue<string>(
                                        () => dataBlock.EndAddress);

                                    radGridViewDataBlocks.CurrentRow.
                                        Cells[CN_DB_END_INDEX].Value = dataBlock.EndIndex;

                                    dataBlock.SetPropertyValue<int>(
                                        () => dataBlock.EndIndex, dataBlock.EndIndex);
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        string msg = string.Format(
                            "Runtime error in FormDevCfg_Phys::radGridViewDataBlocks_ValueChanging! Data Block object is null!");

                        logger.LogError(msg);

                        DialogResult result = RadMessageBox.Show(this, msg, "",
                            MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);

                DialogResult result = RadMessageBox.Show(
                    this,
                    "Runtime error in FormDevCfg_Phys::radGridViewDevices_ValueChanging!",
                    "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Checks a new drop-down choice before the selection moves. It maps the chosen item's text
        /// back through the name dictionary with TryGetValue, checks the result with the block's
        /// ValidatePropertyValue, and cancels the selection with a message on failure. An accepted
        /// memory area refreshes the DB/OB cell. An accepted data type refreshes End Index and
        /// Length from the block. A text that is not in the dictionary is accepted without any
        /// check.
        /// </summary>
        private void radGridViewDataBlocks_SelectedIndexChanging(
            object sender, Telerik.WinControls.UI.Data.PositionChangingCancelEventArgs e)
        {
            try
            {
                // Determine if a cell-update is guaranteed
                if ((sender as RadDropDownListEditorElement).SelectedItem != null)
                {
                    // Reached only while an item is already selected. The first selection after a
                    // cleared list, as in CellBeginEdit, skips every check.
                    CHFBDataBlockPhys dataBlock =
                        radGridViewDataBlocks.CurrentRow.Tag as CHFBDataBlockPhys;

                    if (dataBlock != null)
                    {
                        // e.Position is the index of the new choice in Items, and a negative
                        // position means no item is being chosen.
                        if (!(e.Position < 0))
                        {
                            switch (radGridViewDataBlocks.CurrentCell.ColumnInfo.Name)
                            {
                                case CN_DB_MEM_AREA:
                                    CHFBDataBlockPhys.CMap_MemArae_CommWay_PLCType
                                        memArea2EnumMapping;

                                    // Memory Area cell
                                    if (CHFBDataBlockPhys.MemArea_Name2EnumDictionary.TryGetValue(
                                        (sender as RadDropDownListEditorElement).Items[e.Position].Text,
                                        out memArea2EnumMapping))
                                    {
                                        // NOTE:
                                        // Textual membership check in string-name to enum mapping
                                        // finished - now test if the chosen memory area (DB, OB, ...)
                                        // is valid for any configured communication protocol (MPI, PPI, ...)

                                        if (!dataBlock.ValidatePropertyValue<CHFBDataBlockPhys.MemArea_t>(
                                            true,
                                            () => dataBlock.MemArea,
                                            memArea2EnumMapping.memArea))
                                        {
                                            DialogResult result = RadMessageBox.Show(
                                                this, "Memory Area is invalid!", "",
                                                MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);

                                            // Cancelling keeps the previous item selected, so the
                                            // cell value does not change.
                                            e.Cancel = true;
                                        }
                                        else
                                        {
                                            // NOTE:
                                            // Changing memory-area from 'DB' to 'B' or 'OB'
                                            // would mandate updating DB/OB column UI cell
                                            Initialize_DB_OB_DS_Cell(
                                                radGridViewDataBlocks.CurrentRow.Cells[CN_DB_DB_OB_NUMBER],
                                                dataBlock);

                                            // Repaints the row so CellFormatting applies or
                                            // removes the grey on the number cell.
                                            radGridViewDataBlocks.CurrentRow.InvalidateRow();
                                        }
                                    }
                                    break;
                                case CN_DB_DATA_TYPE:
                                    CHFBDataBlockPhys.CMap_DataType_CommWay_IOAddrSyntax
                                        dataType2EnumMapping;

                                    // Data Type cell
                                    if (CHFBDataBlockPhys.DataType_Name2EnumDictionary.TryGetValue(
                                        (sender as RadDropDownListEditorElement).Items[e.Position].Text,
                                        out dataType2EnumMapping))
                                    {
                                        // Textual membership check in string-name to enum mapping
                                        // finished - now test if the chosen data type (System.Boolean, 
                                        // System.Byte, ...) is valid for any configured communication protocol
                                        // (MPI, PPI, ...) + I/O address syntax (byte/bit, word. etc.) available

                                        if (!dataBlock.ValidatePropertyValue<CHFBDataBlockPhys.dataTypeNum_t>(
                                            true,
                                            () => dataBlock.DataTypeNum,
                                            dataType2EnumMapping.dataType))
                                        {
                                            DialogResult result = RadMessageBox.Show(
                                                this, "Data Type is invalid!", "",
                                                MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);

                                            e.Cancel = true;
                                        }
                                        else
                                        {
                                            // NOTE:
                                            // Calling getters to refresh CurrentAddress - 
                                            // which is needed as end address is calculated
                                            // on the fly so existing address cells (start / end)
                                            // need to be updated.

                                            // Update - as it changes at least the end-address
                                            dataBlock.GetPropertyValue<string>(
                                                () => dataBlock.EndAddress);

                                            radGridViewDataBlocks.CurrentRow.
                                                Cells[CN_DB_END_INDEX].Value =
                                                dataBlock.EndIndex;

                                            dataBlock.SetPropertyValue<int>(
                                                () => dataBlock.EndIndex,
                                                dataBlock.EndIndex);

                                            // update length
                                            dataBlock.GetPropertyValue<int>(
                                                () => dataBlock.Length);

                                            radGridViewDataBlocks.CurrentRow.
                                                Cells[CN_DB_LENGTH].Value =
                                                dataBlock.Length;

                                            dataBlock.SetPropertyValue<int>(
                                                () => dataBlock.Length,
                                                dataBlock.Length);
                                        }
                                    }
                                    break;
                                case CN_DB_BYTE_ORDER:
                                    CHFBDataBlockPhys.ByteOrderFlags_t byteOrderFlags;

                                    // Byte order cell (Intel (-LittleEndian) 
                                    // / Motorola (-BigEndian) notation)
                                    if (CHFBDataBlockPhys.ByteOrder_Name2FlagDictionary.TryGetValue(
                                        (sender as RadDropDownListEditorElement).Items[e.Position].Text,
                                        out byteOrderFlags))
                                    {
                                        // Textual membership check in string-name to enum mapping
                                        // finished - now alter the cell-values accordingly
                                        CHFBDataBlockPhys.ByteOrderNum_t byteOrderNum;
                                        // Byte order needs two lookups: name to flag, then flag to
                                        // the ByteOrderNum value that is validated. If the second
                                        // lookup finds nothing, the choice is accepted without
                                        // validation.
                                        if (CHFBDataBlockPhys.ByteOrder_Num2FlagDictionary.TryGetKey(byteOrderFlags, out byteOrderNum))
                                        {
                                            if (!dataBlock.ValidatePropertyValue<CHFBDataBlockPhys.ByteOrderNum_t>(
                                                true,
                                                () => dataBlock.ByteOrderNum,
                                                byteOrderNum))
                                            {
                                                DialogResult result = RadMessageBox.Show(
                                                    this, "Byte order is invalid!", "",
                                                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);

                                                e.Cancel = true;
                                            }
                                        }
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // Reached when the current row's Tag is not a phys block while an item is
                        // selected.
                        string msg = string.Format(
                            "Runtime error in FormDevCfg_Phys::radGridViewDataBlocks_SelectedIndexChanging! Channel object is null!");

                        logger.LogError(msg);

                        DialogResult result = RadMessageBox.Show(this, msg, "",
                            MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception cancels the cell edit, so the editor closes and the cell keeps its
                // previous value.
                radGridViewDataBlocks.CancelEdit();

                logger.LogException(ex);

                DialogResult result = RadMessageBox.Show(
                    this,
                    "Runtime error in FormDevCfg_Phys::radGridViewDataBlocks_SelectedIndexChanging!",
                    "",
                    MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxPrimDevSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxBackDevSettings)).BeginInit();
            this.groupBoxBackDevSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDataBlockList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxStatistics)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).BeginInit();
            this.radSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxBackupEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).BeginInit();
            this.splitPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
            this.splitPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BasePanel)).BeginInit();
            this.BasePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radSplitContainer1
            // 
            this.radSplitContainer1.Size = new System.Drawing.Size(928, 834);
            // 
            // splitPanel1
            // 
            this.splitPanel1.Size = new System.Drawing.Size(928, 400);
            this.splitPanel1.SizeInfo.AbsoluteSize = new System.Drawing.Size(914, 400);
            this.splitPanel1.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.07279237F);
            this.splitPanel1.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
            this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -136);
            // 
            // splitPanel2
            // 
            this.splitPanel2.Location = new System.Drawing.Point(0, 404);
            this.splitPanel2.Size = new System.Drawing.Size(928, 430);
            this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, 0.07279237F);
            this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 136);
            // 
            // BasePanel
            // 
            this.BasePanel.Size = new System.Drawing.Size(928, 834);
            // 
            // FormDevCfg_Phys
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(928, 834);
            this.Name = "FormDevCfg_Phys";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "FormDevCfg_Phys";
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxPrimDevSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxBackDevSettings)).EndInit();
            this.groupBoxBackDevSettings.ResumeLayout(false);
            this.groupBoxBackDevSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDataBlockList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxStatistics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).EndInit();
            this.radSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxBackupEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
            this.splitPanel1.ResumeLayout(false);
            this.splitPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
            this.splitPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BasePanel)).EndInit();
            this.BasePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
