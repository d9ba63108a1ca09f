/*
 * Provides the shared configuration form for one device and its data blocks. Initialize stores the
 * device ID, loads the device, copies its name, description, enabled flags and primary timeout,
 * retries and delay into the controls, clears the data block grid, hands the device to the symbol
 * control and then subscribes to device events. The base form builds each data block row through
 * InitializeChildObjectRow, which fills common cells, lets subclasses add their own cells,
 * subscribes to that block's events and keeps the block in the row's Tag. Size and position
 * handlers pass layout changes down from the backup panel to the backup group box and then to the
 * data block list. On closing, the form unsubscribes from the block in every grid row and then
 * from the device.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.Data;
using IxroTra;
using PropertyValueChangedEventHandler = IxroTra.PropertyValueChangedEventHandler;


namespace Userinterface
{
    public partial class FormDevCfg_Common : BaseCfgForm
    {

        /// <summary>
        /// The CN_ constants name grid columns, and lookups such as Cells[CN_DB_ID] and
        /// Columns[CN_DB_NAME] find columns by these strings, so the names must match the columns
        /// defined for the grid. Each HT_ constant is the header text of the column named by its
        /// CN_ partner.
        /// </summary>
        private const string CN_DB_NUMBER = "BlockNumber";
        private const string HT_DB_NUMBER = "#";

        /// <summary>
        /// This column has no header text partner. Its cell holds the block's driver object ID,
        /// which FormClosing converts to uint to unsubscribe from that block.
        /// </summary>
        private const string CN_DB_ID = "ObjectID";

        private const string CN_DB_HANDLE = "Handle";
        private const string HT_DB_HANDLE = "Handle";

        private const string CN_DB_NAME = "BlockName";
        private const string HT_DB_NAME = "Name";

        private const string CN_DB_DESC = "BlockDesc";
        private const string HT_DB_DESC = "Description";

        private const string CN_DB_ENABLED = "BlockEnabled";
        private const string HT_DB_ENABLED = "Enab.";

        /// <summary>
        /// Several enable check box columns share the header "Enab.", so header texts are not
        /// unique. The lookups in this class always use the column name, never the header.
        /// </summary>
        private const string CN_DB_PRIMARY_RATE_ENAB = "PrimRateEnab";
        private const string HT_DB_PRIMARY_RATE_ENAB = "Enab.";

        private const string CN_DB_PRIMARY_RATE = "PrimRate";
        private const string HT_DB_PRIMARY_RATE = "Primary Rate";

        private const string CN_DB_SECONDARY_RATE_ENAB = "SecRateEnab";
        private const string HT_DB_SECONDARY_RATE_ENAB = "Enab.";

        private const string CN_DB_SECONDARY_RATE = "SecRate";
        private const string HT_DB_SECONDARY_RATE = "Secondary Rate";

        private const string CN_DB_ACCESS_TIME_ENAB = "AccessTimeEnab";
        private const string HT_DB_ACCESS_TIME_ENAB = "Enab.";

        private const string CN_DB_ACCESS_TIME = "AccessTime";
        private const string HT_DB_ACCESS_TIME = "Access Time";

        private const string CN_DB_DEAD_BAND = "DeadBand";
        private const string HT_DB_DEAD_BAND = "Dead Band";

        private const string CN_DB_BW_MODE = "BlockWriteMode";
        private const string HT_DB_BW_MODE = "Block Write Mode";

        private const string CN_DB_LATCH_DATA = "LatchData";
        private const string HT_DB_LATCH_DATA = "Latch Data";

        private const string CN_DB_DIS_OUTPUT = "DisableOutputs";
        private const string HT_DB_DIS_OUTPUT = "Disable Outputs";

        private const string CN_DB_SUPP_COMM_ALM = "SuppressCOMMAlarms";
        private const string HT_SUPP_COMM_ALM = "Suppr. COMM Alarms";

        /// <summary>
        /// The device object that GetCurrentObject loads during Initialize, and null until then.
        /// GetObjectName, GetObjectID, SubscribeEvents, UnsubscribeEvents and ChildObjectList use
        /// it without a null check, so they need Initialize to have found a device first.
        /// </summary>
        protected CHFBDevice device = null;

        protected ColumnGroupsViewDefinition columnGroupsView;
        private GridViewTextBoxColumn gridViewTextBoxColumnBlockNumber;
        private GridViewTextBoxColumn gridViewTextBoxColumnBlockID;
        private GridViewTextBoxColumn gridViewTextBoxColumnBlockHandle;
        private GridViewTextBoxColumn gridViewTextBoxColumnBlockName;
        private GridViewTextBoxColumn gridViewTextBoxColumnBlockDescription;
        private GridViewCheckBoxColumn gridViewCheckBoxColumnEnabled;
        private GridViewCheckBoxColumn gridViewCheckBoxColumnPrimaryRateEnabled;
        private GridViewDecimalColumn gridViewDecimalColumnPrimaryRate;
        private GridViewCheckBoxColumn gridViewCheckBoxColumnSecondaryRateEnabled;
        private GridViewDecimalColumn gridViewDecimalColumnSecondaryRate;
        private GridViewCheckBoxColumn gridViewCheckBoxColumnAccessTimeEnabled;
        private GridViewDecimalColumn gridViewDecimalColumnAccessTime;
        private GridViewDecimalColumn gridViewDecimalColumnDeadBand;
        private GridViewComboBoxColumn gridViewComboBoxColumnBlockWriteMode;
        private GridViewCheckBoxColumn gridViewCheckBoxColumnLatchData;
        private GridViewCheckBoxColumn gridViewCheckBoxColumnDisableOutputs;
        private GridViewCheckBoxColumn gridViewCheckBoxColumnSuppressCOMMAlarms;
        private RadTextBox txtDeviceName;
        private RadLabel lblDeviceName;
        private RadTextBox txtDeviceDesc;
        private RadLabel lblDeviceDesc;
        private RadCheckBox checkBoxEnabled;
        private RadLabel lblPrimRetries;
        private RadLabel lblPrimTimeout;
        private RadLabel lblPrimDelay;
        private RadSpinEditor spinEditorRetries;
        private CollapsiblePanelControlsContainer ControlsContainer;
        private RadTextBox textBoxTimeout;
        private RadTextBox textBoxDelay;
        private RadLabel lblStatHeaderPerformance;
        private RadLabel lblStatHeaderConfiguration;
        private RadSeparator radSepHdrStatConfiguration;
        private RadLabel lblStatHeaderRedundancy;
        private RadCheckBox cbStatSwitchedDueToCommError;
        private RadSeparator radSepHdrStatRedundancy;
        private RadLabel radLabelMaxPendWriteReqs;
        private RadTextBox txtStatPendWriteReqMax;
        private RadLabel radLabelPendWriteReqs;
        private RadTextBox txtStatPendWriteReqCur;
        private RadLabel radLabelBytesPerSec;
        private RadTextBox txtStatTelesPerSec;
        private RadSeparator radSepHdrStatPerformance;
        private RadLabel radLabelFragments;
        private RadTextBox txtStatDemandedFragments;
        private RadLabel radLabelDemandesBytes;
        private RadTextBox txtStatDemandedBytes;
        private RadSeparator radSepStatVertRight;
        private RadLabel radLabelDeviceInUse;
        private RadTextBox txtStatDeviceInUse;
        private RadLabel radLabelTotalDataBytes;
        private RadLabel radLabelNoOfBlocks;
        private RadTextBox txtStatNoOfBytes;
        private RadTextBox txtStatNoOfBlocks;
        private RadSeparator radSepStatVertLeft;
        private RadLabel radLabelOverruns;
        private RadTextBox txtStatOverruns;
        private RadLabel radLabelIndications;
        private RadLabel radLabelErrors;
        private RadTextBox txtStatErrors;
        private RadLabel radLabelRetries;
        private RadTextBox txtStatRetries;
        private RadLabel radLabelTimeouts;
        private RadTextBox txtStatTimeouts;
        private RadLabel radLabelResponses;
        private RadTextBox txtStatResponses;
        private RadLabel radLabelRequests;
        private RadTextBox txtStatRequests;
        private RadLabel lblStatHeaderTotals;
        private RadSeparator radSepHdrStatTotals;
        private RadLabel radLabelTelesPerSec;
        private RadTextBox txtStatBytesPerSec;
        /// <summary>
        /// Exposed to the base form as StatisticsTimer. Its Tick event is only connected to
        /// timer1_Tick in the Load handler.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        protected RadGroupBox groupBoxPrimDevSettings;
        protected RadGroupBox groupBoxBackDevSettings;
        protected RadGroupBox groupBoxDataBlockList;
        protected RadGroupBox groupBoxStatistics;
        private RadCollapsiblePanel collapsiblePanelDataBlocks;
        protected RadGridView radGridViewDataBlocks;
        private RadCollapsiblePanel collapsiblePanelStatistics;
        protected RadSplitContainer radSplitContainer1;
        protected RadCheckBox checkBoxBackupEnabled;
        private RadTextBox txtStatConnStateClass;
        private RadLabel radLabel1;
        private RadLabel radLabel20;
        private RadLabel radLabel35;
        private RadLabel radLabel34;
        private RadSeparator radSeparator5;
        private RadTextBox txtStatConnStateText;
        private RadTextBox txtStatConnStateNum;
        private RadLabel lblObjectID;
        protected RadGroupBox groupBoxSymbols;
        private RadCollapsiblePanel collapsiblePanelSymbols;
        private UserControlDrvSymbols userControlDrvSymbols;
        private RadButton btnSymbolDocWindow;
        protected RadTextBox txtStatIndications;
        protected SplitPanel splitPanel1;
        protected SplitPanel splitPanel2;

        /// <summary>
        /// The base form reads these data block context menu texts through the
        /// ChildObjectContextMenuItemText_ properties further down.
        /// </summary>
        private string CT_ITEM_TEXT_EDIT_OBJECT = "Edit Data Block";
        private string CT_ITEM_TEXT_APPEND_OBJECT = "Append Data Block";
        private string CT_ITEM_TEXT_INSERT_OBJECT_ABOVE = "Insert Data Block above";
        private string CT_ITEM_TEXT_INSERT_OBJECT_BELOW = "Insert Data below";
        private string CT_ITEM_TEXT_DUPLICATE_OBJECT = "Duplicate Data Block";
        private string CT_ITEM_TEXT_DELETE_OBJECT = "Delete Data Block";

        protected uint deviceID = 0;  // Id of device the form will represent
        protected CHFBChannel channel = null;
        protected string channelName = string.Empty;
        protected string deviceName = string.Empty;

        #region Definements concerning Rollback

        protected Stack<object> ourStack = new Stack<object>();

        #endregion Definements concerning Rollback



        #region Definements concerning layout of subordinated (child) objects of the device (i.e. data blocks)

        /// <summary>
        /// Initialize sets this from its backupPanel argument with an "as" cast, so it stays null
        /// when the control passed in is not a RadCollapsiblePanel.
        /// </summary>
        protected RadCollapsiblePanel backupPanel = null;
        /// <summary>
        /// The collapsed heights are read once in the Load handler, before any layout handler is
        /// connected that could resize the panels.
        /// </summary>
        private int collapsedHeightGBDataBlockList = 0;
        private int expandedHeightGBDataBlockList = 0;
        private int collapsedHeightGBStatistics = 0;
        private int expandedHeightGBStatistics = 0;
        private int distBetweenDataBlockGridAndStatisticsPanel = 20;

        #endregion Definements concerning layout of subordinated (child) objects of the device (i.e. data blocks)

        private System.ComponentModel.IContainer components = null;


        #region Constructors

        public FormDevCfg_Common()
            : base()
        {
            InitializeComponent();
        }


        /// <summary>
        /// InitializeComponent must run first because it creates the text boxes whose maximum
        /// lengths are then limited by the driver constants.
        /// </summary>
        public FormDevCfg_Common(RadFormMain parent, CErrorLogger logger)
            : base(parent, logger)
        {
            InitializeComponent();

            // Setup max lengths for text controls                                           
            txtDeviceName.MaxLength = IxroTra.CHFBDrv.CONST_MAX_NAME_LEN_DEVICE;
            txtDeviceDesc.MaxLength = IxroTra.CHFBDrv.CONST_MAX_OBJECT_TEXT_LEN_DESC;
        }

        #endregion Constructors


        /// <summary>
        /// Connects the layout handlers only at load time, so the data block, symbol and backup
        /// panels react to size and position changes only after the first load. It also sets up the
        /// data block grid for single full row selection, with row reordering allowed and filtering
        /// turned off.
        /// </summary>
        private void FormDevCfg_Common_Load(object sender, EventArgs e)
        {
            // Save collapsed dimensions of the data block list
            collapsedHeightGBDataBlockList = collapsiblePanelDataBlocks.Height;
            // These heights come from the designer sizes that are in effect before any handler
            // below can change them.
            collapsedHeightGBStatistics = collapsiblePanelStatistics.Height;


            #region Definement concerning the brand new grid for devices (must be the same in the two forms

            radGridViewDataBlocks.AllowRowReorder = true;
            radGridViewDataBlocks.SelectionMode = GridViewSelectionMode.FullRowSelect;
            radGridViewDataBlocks.MultiSelect = false;
            radGridViewDataBlocks.AutoScroll = true;
            radGridViewDataBlocks.EnableFiltering = false;

            // Event that handle the activation of object list collapsible panel
            radGridViewDataBlocks.SizeChanged += new EventHandler(ChildObjectListGridView_SizeChanged);

            // Event that handle expanding of the data block collapsible panel
            collapsiblePanelDataBlocks.Expanding += new CancelEventHandler(ChildObjectListCollapsiblePanel_Expanding);

            // Event that handle the activation of object list collapsible panel
            collapsiblePanelDataBlocks.SizeChanged += new EventHandler(ChildObjectListCollapsiblePanel_SizeChanged);

            // Event on changing the x or y position of the device group box
            groupBoxDataBlockList.SizeChanged += new EventHandler(ChildObjectListGroupBox_SizeChanged);
            #endregion Definement concerning the brand new grid for devices (must be the same in the two forms) 


            #region Symbol collapsible panel

            // The symbol panel gets handlers both before and after it expands, plus size handlers
            // on the panel, its group box and the symbol user control, so a resize at any of these
            // levels reaches the layout code.
            collapsiblePanelSymbols.Expanding += new CancelEventHandler(SymbolListCollapsiblePanel_Expanding);
            collapsiblePanelSymbols.Expanded += new EventHandler(SymbolListCollapsiblePanel_Expanded);

            // Event that handle the activation of symbol collapsible panel
            collapsiblePanelSymbols.SizeChanged += new EventHandler(SymbolCollapsiblePanel_SizeChanged);

            // Event on changing the x or y position of the symbol group box
            groupBoxSymbols.LocationChanged += new EventHandler(SymbolGroupBox_LocationChanged);

            // Event that handle the activation of symbol groupbox
            groupBoxSymbols.SizeChanged += new EventHandler(SymbolGroupBox_SizeChanged);

            // Event on changing the dimensions of driver symbols panel
            userControlDrvSymbols.SizeChanged += new EventHandler(UserControlDrvSymbols_SizeChanged);

            #endregion Symbol collapsible panel


            #region Things related to backup device collapsible panel

            // CollapsiblePanelBackupDevice returns null in this class, so only a subclass that
            // overrides it gets the backup panel handlers. The two group box handlers below are
            // connected in both cases.
            if (CollapsiblePanelBackupDevice != null)
            {
                // Setup events handling for layout
                CollapsiblePanelBackupDevice.Enabled = true;
                CollapsiblePanelBackupDevice.Expanding += new CancelEventHandler(CollapsiblePanelBackupDevice_Expanding);
                CollapsiblePanelBackupDevice.SizeChanged += new EventHandler(CollapsiblePanelBackupDevice_SizeChanged);
            } else
            {
                // should never happen
            }

            // Event on changing the dimensions(height) of the backup settings groupbox
            groupBoxBackDevSettings.SizeChanged += new EventHandler(groupBoxBackDevSettings_SizeChanged);

            // Event on changing the x or y position of the device group box
            groupBoxDataBlockList.LocationChanged += new EventHandler(groupBoxDataBlockList_LocationChanged);
            #endregion Things related to backup device collapsible panel



            // Initialize Statistics update mechanism
            timer1.Tick += new EventHandler(timer1_Tick);
        }


        /// <summary>
        /// Each row's ObjectID cell must hold the ID of the block it shows, because that ID is the
        /// only link back to the block whose handlers are removed here. The ID conversion runs
        /// outside the try block of UnsubsribeForDataBlockEvents.
        /// </summary>
        private void FormDevCfg_Common_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Unsubsribe events for data block objects
            foreach (GridViewRowInfo dataBlockRow in ChildObjectListGridView.Rows)
            {
                this.UnsubsribeForDataBlockEvents(Convert.ToUInt32(dataBlockRow.Cells[CN_DB_ID].Value));
            }


            // The device handlers are removed last, after all block handlers. This call
            // dereferences device, so it depends on Initialize having loaded one.
            this.UnsubscribeEvents();
        }




    

        /// <summary>
        /// Places the given panel inside its container at a fixed offset of 13 pixels from the left
        /// and 18 pixels from the top.
        /// </summary>
        protected void SetPosOfCollapsiblePanelBackupDevice(RadCollapsiblePanel panel)
        {
            panel.Left = 13;
            panel.Top = 18;
        }

        /// <summary>
        /// Returns null if this is called before Initialize has loaded a device.
        /// </summary>
        public override IxroTra.CHFBObjectBase GetObject()
        {
            return device;
        }


        public override string GetObjectName()
        {
            return device.Name;
        }


        public override uint GetObjectID()
        {
            return device.DrvObjectID;
        }


        /// <summary>
        /// The Load handler tests this for null to decide whether to connect the backup panel
        /// handlers. Subclasses that have a backup device panel override it to return that panel.
        /// </summary>
        public virtual RadCollapsiblePanel CollapsiblePanelBackupDevice
        {
            get { return null; }
        }


        /// <summary>
        /// The "as" cast yields null if the panel's controls container is not a RadScrollablePanel.
        /// The border is hidden on every expand and never shown again by this handler.
        /// </summary>
        private void CollapsiblePanelBackupDevice_Expanding(object sender, CancelEventArgs e)
        {
            // Make right side border invisible to improve view
            (CollapsiblePanelBackupDevice.ControlsContainer as RadScrollablePanel).PanelElement.Border.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
        }




        /// <summary>
        /// The group box height is the panel height plus 30 pixels, which leaves room around the
        /// panel. For example, a 120 pixel panel gives a 150 pixel group box, and that change in
        /// turn fires groupBoxBackDevSettings_SizeChanged.
        /// </summary>
        protected void CollapsiblePanelBackupDevice_SizeChanged(object sender, EventArgs e)
        {
            // Make wider the backup settings groupbox by the amount that backup device collapsible panel has changed 
            groupBoxBackDevSettings.Height = (sender as RadCollapsiblePanel).Height + 30;
        }


        /// <summary>
        /// Places the data block list 10 pixels below the bottom edge of the backup group box. For
        /// example, Top 200 and Height 150 put the list at Top 360, and that move fires
        /// groupBoxDataBlockList_LocationChanged.
        /// </summary>
        protected void groupBoxBackDevSettings_SizeChanged(object sender, EventArgs e)
        {
            // Adjust y position of the datablock list groupbox (it appears below backup devices groupbox) 
            groupBoxDataBlockList.Top = (sender as RadGroupBox).Top + (sender as RadGroupBox).Height + 10;
        }


        /// <summary>
        /// Sends a position change to the same handler that handles size changes, so the child list
        /// layout is worked out again whether the box moves or resizes.
        /// </summary>
        private void groupBoxDataBlockList_LocationChanged(object sender, EventArgs e)
        {
            // Inform the child list on required layout change 
            this.ChildObjectListGroupBox_SizeChanged(sender, e);
        }


        /// <summary>
        /// ToList builds a new list on each call, so adding to or removing from the returned list
        /// does not change device.DataBlockList.
        /// </summary>
        public override List<CHFBObjectBase> ChildObjectList
        {
            get
            {
                // List of DataBlocks
                return device.DataBlockList.ToList<CHFBObjectBase>();
            }
        }


        public override RadGridView ChildObjectListGridView 
        {
            get
            {
                return radGridViewDataBlocks;
            }
        }


        // The column that contains data block names (used for inline editing)
        public override int ChildObjectGridViewNameColumnIndex
        {
            get
            {
                // The index is looked up by column name on every call, not stored, so it always
                // matches the column's current position in the Columns collection.
                return this.radGridViewDataBlocks.Columns[CN_DB_NAME].Index;
            }
        }


        /// <summary>
        /// This property and the five after it only return the menu text fields declared above, so
        /// changing those fields changes what the base form shows.
        /// </summary>
        public override string ChildObjectContextMenuItemText_Edit
        {
            get { return CT_ITEM_TEXT_EDIT_OBJECT; }
        }


        public override string ChildObjectContextMenuItemText_Append
        {
            get { return CT_ITEM_TEXT_APPEND_OBJECT; }
        }


        public override string ChildObjectContextMenuItemText_InsertAbove
        {
            get { return CT_ITEM_TEXT_INSERT_OBJECT_ABOVE; }
        }


        public override string ChildObjectContextMenuItemText_InsertBelow
        {
            get { return CT_ITEM_TEXT_INSERT_OBJECT_BELOW; }
        }


        public override string ChildObjectContextMenuItemText_Duplicate
        {
            get { return CT_ITEM_TEXT_DUPLICATE_OBJECT; }
        }


        public override string ChildObjectContextMenuItemText_Delete
        {
            get { return CT_ITEM_TEXT_DELETE_OBJECT; }
        }


        /// <summary>
        /// D: Property give acces to object list collapsible panel  
        /// </summary>
        public override RadCollapsiblePanel ChildObjectListCollapsiblePanel
        {
            get
            {
                return collapsiblePanelDataBlocks;
            }
        }

        /// <summary>
        /// Property give acces to object list groupbox  
        /// </summary>
        public override RadGroupBox ChildObjectListGroupBox
        {
            get
            {
                return groupBoxDataBlockList;
            }
        }


        /// <summary>
        /// The symbol properties pass through to userControlDrvSymbols, so the base form works with
        /// the symbol grid, its height and the panel that holds it without knowing that control's
        /// type.
        /// </summary>
        public override RadGridView SymbolGridView
        {
            get
            {
                return this.userControlDrvSymbols.GridViewSymbols;
            }
        }

        public override UserControl SymbolUserControl
        {
            get
            {
                return userControlDrvSymbols;
            }
        }

        public override int SymbolGridViewHeight
        {
            get
            {
                return userControlDrvSymbols.GridViewSymbolsHeight;
            }
        }

      
        public override RadCollapsiblePanel SymbolCollapsiblePanel
        {
            get
            {
                return collapsiblePanelSymbols;
            }
        }


        public override RadGroupBox SymbolGroupBox
        {
            get
            {
                return groupBoxSymbols;
            }
        }

        public override RadButton SymbolDockWindowButton
        {
            get
            {
                return this.btnSymbolDocWindow;
            }
        }


        /// <summary>
        /// These three properties give the base form access to the split container and its upper
        /// and lower panels.
        /// </summary>
        public override Telerik.WinControls.UI.RadSplitContainer SplitContainer
        {
            get
            {
                return this.radSplitContainer1;
            }
        }


        public override Telerik.WinControls.UI.SplitPanel SplitPanelUpper
        {
            get
            {
                return this.splitPanel1;
            }
        }


        public override Telerik.WinControls.UI.SplitPanel SplitPanelLower
        {
            get
            {
                return this.splitPanel2;
            }
        }

        /// <summary>
        /// The statistics panel, group box and timer are exposed so that the base form can lay them
        /// out and control how statistics are updated.
        /// </summary>
        public override RadCollapsiblePanel StatisticsCollapsiblePanel
        {
            get
            {
                return collapsiblePanelStatistics;
            }
        }


        public override RadGroupBox StatisticsGroupBox
        {
            get
            {
                return groupBoxStatistics;
            }
        }


        public override Timer StatisticsTimer
        {
            get
            {
                return timer1;
            }
        }


        /// <summary>
        /// Called to initialize the form of device configuration after it was created.
        /// </summary>
        /// <param name="deviceID">id of device to initialize the form with</param>
        /// <param name="objectTreeViewNode">Node of the tree view related to this form</param>
        /// <param name="backupPanel">Backup device configuration panel
        /// Controls in this panel will be initilized here if form is opened to configure device</param>
        public override void Initialize(uint deviceID, RadTreeNode objectTreeViewNode, RadControl backupPanel)
        {
            try
            {
                // The ID is stored before GetCurrentObject runs.
                this.deviceID = deviceID;

                ObjectTreeViewNode = objectTreeViewNode;
                channelName = channelName;
                deviceName = deviceName;
                this.backupPanel = backupPanel as RadCollapsiblePanel;

                // This flag stays set while the controls are filled from the device. The finally
                // block clears it even when loading throws.
                this.fillingControls = true;

                // GetCurrentObject is expected to set device from deviceID. If device is still
                // null afterwards, no controls are filled, but SubscribeEvents below still runs.
                GetCurrentObject();

                if (device != null)
                {
                    // The data block grid and the symbol control are hidden while the form is
                    // being filled. Nothing in this method shows them again.
                    radGridViewDataBlocks.Hide();
                    userControlDrvSymbols.Hide();

                    lblObjectID.Text = device.DrvObjectID.ToString();

                    txtDeviceName.Text = device.Name;
                    txtDeviceDesc.Text = device.Description;
                    // Only the value 1 gives Checked. Any other number, 0 included, gives
                    // Unchecked, and the same rule applies to the backup flag on the next line.
                    checkBoxEnabled.CheckState = device.EnabledNum == 1 ? CheckState.Checked : CheckState.Unchecked;
                    checkBoxBackupEnabled.CheckState = device.BackupEnabledNum == 1 ? CheckState.Checked : CheckState.Unchecked;
                    // Called after the backup check box has been set from the device.
                    SetBackupPanelEnableState();

                    // The timeout and delay are shown as plain text, while the retry count goes
                    // into a spin editor.
                    textBoxTimeout.Text = device.PrimaryReplyTimeout;
                    spinEditorRetries.Value = device.PrimaryRetries;
                    textBoxDelay.Text = device.PrimaryDelay;

                    // Re-initialize data block grid  
                    radGridViewDataBlocks.BeginUpdate();
                    radGridViewDataBlocks.Rows.Clear();
                    radGridViewDataBlocks.EndUpdate();

                    // Passes the parent form, the driver object of the device's channel and the
                    // device itself, with null as the last argument.
                    userControlDrvSymbols.InitializeData(parent, device.Channel.DrvObject, device, null);
                }

                // This call is outside the device null check, so it runs whether or not a device
                // was found.
                SubscribeEvents();

            }
            catch (Exception ex)
            {
                // Any exception is logged and then shown in an error box. Controls filled before
                // the failure keep their values.
                logger.LogException(ex);
                DialogResult mbRes = RadMessageBox.Show(this, "Runtime error in FormDevCfg_Common::Initialize", "", MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                this.fillingControls = false;
            }
        }


        /// <summary>
        /// Subscribe events if form is used to configure an object.
        /// </summary>
        private void SubscribeEvents()
        {
            #region 2013-12-03: Added in order to enable proper layout update whenever data item name is changed by common name editor

            // Removing before adding makes sure the handler is attached only once, even when
            // Initialize runs more than once. Removing a handler that is not attached does
            // nothing, and a new delegate instance still matches because delegates compare equal
            // by target and method.
            device.PropertyValueChanged -= new PropertyValueChangedEventHandler(Device_PropertyValueChanged);
            device.PropertyValueChanged += new PropertyValueChangedEventHandler(Device_PropertyValueChanged);
            #endregion 2013-12-03: Added

            device.ObjectListChanged -= new ObjectListChangedEventHandler(DriverObject_ChildListChanged);
            device.ObjectListChanged += new ObjectListChangedEventHandler(DriverObject_ChildListChanged);
        }


        /// <summary>
        /// Unsubscribe events if form was used to config an device.
        /// </summary>
        public virtual void UnsubscribeEvents()
        {
            #region 2013-12-03: Added in order to enable proper layout update whenever data item name is changed by common name editor

            // A new delegate instance removes the handler that SubscribeEvents added, because
            // delegates with the same target and method compare equal.
            device.PropertyValueChanged -= new PropertyValueChangedEventHandler(Device_PropertyValueChanged);

            #endregion 2013-12-03: Added

            device.ObjectListChanged -= new ObjectListChangedEventHandler(DriverObject_ChildListChanged);
        }

        #region Handling of events related to data block list

        /// <summary>
        /// Subscribes form event handling methods to events run by given data block objects.
        /// </summary>
        protected void SubsribeForDataBlockEvents(uint dbID)
        {
            try
            {
                // The direct cast throws if the ID belongs to an object that is not a
                // CHFBDataBlock, and the catch below reports that. An unknown ID that returns null
                // subscribes nothing. Unlike SubscribeEvents, this method adds handlers without
                // removing them first, so calling it twice for one ID attaches each handler twice.
                CHFBDataBlock dataBlock = (CHFBDataBlock)parent.GetObjectByID(dbID);
                if (dataBlock != null)
                {
                    dataBlock.PropertyValueChanged += new PropertyValueChangedEventHandler(DataBlock_PropertyValueChanged);
                    dataBlock.ObjectsNameChanged += new ObjectsNameChangedEventHandler(DataBlock_NameChanged);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult mbRes = RadMessageBox.Show(this, "Runtime error in FormDevCfg_Common::SubsribeForDataBlockEvents", "", MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Unsubscribes form event handling methods from events run by given data block objects.
        /// </summary>
        protected void UnsubsribeForDataBlockEvents(uint dbID)
        {
            try
            {
                // Each call removes one attached copy of each handler, so every call to
                // SubsribeForDataBlockEvents needs its own matching call here.
                CHFBDataBlock dataBlock = (CHFBDataBlock)parent.GetObjectByID(dbID);
                if (dataBlock != null)
                {
                    dataBlock.PropertyValueChanged -= new PropertyValueChangedEventHandler(DataBlock_PropertyValueChanged);
                    dataBlock.ObjectsNameChanged -= new ObjectsNameChangedEventHandler(DataBlock_NameChanged);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult mbRes = RadMessageBox.Show(this, "Runtime error in FormDevCfg_Common::SubsribeForDataBlockEvents", "", MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }


        #endregion Handling of events related to data block list

        /// <summary>
        /// A null poll time means the rate is turned off: the enable cell is unchecked and the
        /// value cell is made read only, and it still receives the null. For example, a value of
        /// 0.5 checks the enable cell and leaves 0.5 editable.
        /// </summary>
        protected void InitializePrimRateCell(GridViewCellInfo enableCell, GridViewCellInfo valueCell, CHFBDataBlock dataBlock)
        {
            // Initialize value field
            valueCell.Value = dataBlock.PrimaryPollTimeInSeconds;

            if (dataBlock.PrimaryPollTimeInSeconds == null)
            {
                enableCell.Value = false;
                valueCell.ReadOnly = true;
            }
            else
            {
                enableCell.Value = true;
                valueCell.ReadOnly = false;
            }
        }


        /// <summary>
        /// Follows the same rule as the primary rate, using the secondary poll time.
        /// </summary>
        protected void InitializeSecRateCell(GridViewCellInfo enableCell, GridViewCellInfo valueCell, CHFBDataBlock dataBlock)
        {
            // Initialize value field
            valueCell.Value = dataBlock.SecondaryPollTimeInSeconds;

            if (dataBlock.SecondaryPollTimeInSeconds == null)
            {
                enableCell.Value = false;
                valueCell.ReadOnly = true;
            }
            else
            {
                enableCell.Value = true;
                valueCell.ReadOnly = false;
            }
        }


        /// <summary>
        /// The test is written the other way round, but the outcome is the same as for the two rate
        /// cells: a non-null time enables the cell and a null time disables it.
        /// </summary>
        protected void InitializeAccessTimeCell(GridViewCellInfo enableCell, GridViewCellInfo valueCell, CHFBDataBlock dataBlock)
        {
            // Initialize value field
            valueCell.Value = dataBlock.AccessTimeInSeconds;

            if (dataBlock.AccessTimeInSeconds != null)
            {
                enableCell.Value = true;
                valueCell.ReadOnly = false;
            }
            else
            {
                enableCell.Value = false;
                valueCell.ReadOnly = true;
            }
        }


        /// <summary>
        /// TryGetKey looks up the name for the block's write mode flag. If no name matches the
        /// flag, the cell keeps whatever value it already had.
        /// </summary>
        protected void InitializeBlockWriteModeCell(GridViewCellInfo bwModeCell, CHFBDataBlock dataBlock)
        {
            string name = string.Empty;
            if (CHFBDataBlock.BlockWriteMode_Name2FlagDictionary.TryGetKey(dataBlock.BlockWriteModeFlag, out name))
            {
                bwModeCell.Value = name;
            }
        }


        /// <summary>
        /// Decides how data block objects are initialized in the grid view of data blocks
        /// </summary>
        protected override GridViewRowInfo InitializeChildObjectRow(CHFBObjectBase dataBlock)
        {
            // If NewRow itself throws, null is returned. A failure later in the method returns the
            // partly filled row after the error box is shown.
            GridViewRowInfo dataBlockRow = null;
            try
            {
                // Add dummy new row
                dataBlockRow = ChildObjectListGridView.Rows.NewRow();
                dataBlockRow.Height = 25;


                // Set common cell properties
                SetCommonDataBlockProperties(dataBlockRow, (CHFBDataBlock)dataBlock);

                // Set specific cell properties for respective driver
                SetSpecificDataBlockProperties(dataBlockRow, (CHFBDataBlock)dataBlock);

                // Subsribe for events
                this.SubsribeForDataBlockEvents(dataBlock.DrvObjectID);

                // Loaded for convenience
                dataBlockRow.Tag = dataBlock;
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult mbRes = RadMessageBox.Show(this, "Runtime error in FormDevCfg_Common::InitializeChieldObjectRow", "", MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }

            return dataBlockRow;
        }

        /// <summary>
        ///  This is a virtual method for use of derived instances for the case when derived instances need to have their
        ///  own specific columns.
        /// </summary>
        /// <param name="dataBlockRow">The new row for a data block that the derived instances need to extand if specific 
        /// properties to display are found</param>
        /// <param name="dataBlock">The data block that the derived instances examine for specific properties</param>
        protected virtual void SetSpecificDataBlockProperties(GridViewRowInfo dataBlockRow, IxroTra.CHFBObjectBase dataBlock)
        {
        }
    }
}
