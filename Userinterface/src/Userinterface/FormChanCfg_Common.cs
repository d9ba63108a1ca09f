/*
 * Builds a Telerik WinForms page for one driver channel that shows its common settings, its device
 * grid, its symbol list and live statistics, and sends the user's edits to the driver. Initialize
 * looks the channel up through the parent by ID, then fills the controls with fillingControls set
 * so the Changing and Validating handlers do not send the loaded values back. For a
 * communication-way-specific channel it also rebuilds the device grid columns and subscribes to
 * channel events. User edits go through ValidatePropertyValue on the channel or device, and change
 * events from the driver flow back into the controls, saving and restoring fillingControls through
 * ourStack. Each device row subscribes its device when it is built, and FormClosing releases those
 * subscriptions and the channel's before the form goes away. While the statistics panel is
 * expanded, the timer queues read requests whose results come back through
 * ProcessStatisticsObject.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Globalization;

using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using IxroTra;
using PropertyValueChangedEventArgs = IxroTra.PropertyValueChangedEventArgs;
using PropertyValueChangedEventHandler = IxroTra.PropertyValueChangedEventHandler;

namespace Userinterface
{
    /// <summary>
    /// Configuration form for one channel. A form for a specific communication way derives from it,
    /// creates column groups 1 and 2 before calling AddTimeoutColumsToGridView, and may fill extra
    /// cells in SetSpecificDeviceProperties.
    /// </summary>
    public class FormChanCfg_Common : BaseCfgForm
    {

        /// <summary>
        /// Context menu texts for the device grid, returned unchanged by the
        /// ChildObjectContextMenuItemText_* properties further down. They are plain instance fields
        /// rather than constants, so a derived form could change them before the menu is built.
        /// </summary>
        private string CT_ITEM_TEXT_EDIT_OBJECT = "Edit Device";
        private string CT_ITEM_TEXT_APPEND_OBJECT = "Append Device";
        private string CT_ITEM_TEXT_INSERT_OBJECT_ABOVE = "Insert Device above";
        private string CT_ITEM_TEXT_INSERT_OBJECT_BELOW = "Insert Device below";
        private string CT_ITEM_TEXT_DUPLICATE_OBJECT = "Duplicate Device";
        private string CT_ITEM_TEXT_DELETE_OBJECT = "Delete Device";

        /// <summary>
        /// CN_ names are the keys used to find grid columns and row cells throughout this class,
        /// and HT_ texts are the headers the user sees. The primary and backup sets share the same
        /// header texts, so only the column names and their column groups tell the two sets apart.
        /// </summary>
        private const string CN_DEV_NUMBER = "DevNumber";
        private const string HT_DEV_NUMBER = "#";
        /// <summary>
        /// The ObjectID column gets no header text. Its cells hold each device's DrvObjectID, which
        /// FormChanCfg_Common_FormClosing reads back to release each device's subscriptions.
        /// </summary>
        private const string CN_DEV_ID = "ObjectID";
        private const string CN_DEV_NAME = "DevName";
        private const string HT_DEV_NAME = "Name";
        private const string CN_DEV_DESC = "DevDesc";
        private const string HT_DEV_DESC = "Description";
        private const string CN_DEV_ENABLED = "DevEnabled";
        private const string HT_DEV_ENABLED = "Enab.";
        private const string CN_DEV_PRIM_TIMEOUT = "DevPrimTimeout";
        private const string HT_DEV_PRIM_TIMEOUT = "Time out";
        private const string CN_DEV_PRIM_RETRIES = "DevPrimRetries";
        private const string HT_DEV_PRIM_RETRIES = "Retries";
        private const string CN_DEV_PRIM_DELAY = "DevPrimDelay";
        private const string HT_DEV_PRIM_DELAY = "Delay";
        private const string CN_DEV_BACK_TIMEOUT = "DevBackTimeout";
        private const string HT_DEV_BACK_TIMEOUT = "Time out";
        private const string CN_DEV_BACK_RETRIES = "DevBackRetries";
        private const string HT_DEV_BACK_RETRIES = "Retries";
        private const string CN_DEV_BACK_DELAY = "DevBackDelay";
        private const string HT_DEV_BACK_DELAY = "Delay";

        /// <summary>
        /// The channel this page shows. GetCurrentObject replaces it on every lookup, and
        /// dropDownListCommWay_SelectedIndexChanged replaces it with an instance of the subclass
        /// for the chosen communication way, so it is re-read before most edits rather than cached
        /// across calls.
        /// </summary>
        protected IxroTra.CHFBChannel channel;
        /// <summary>
        /// Driver ID of the shown channel, set by Initialize. While it is 0, GetCurrentObject looks
        /// nothing up and channel keeps whatever value it had.
        /// </summary>
        protected uint channelID = 0;
        /// <summary>
        /// Last known channel name. Initialize seeds it from the tree node,
        /// Channel_PropertyValueChanged compares it with each event's object name, and
        /// txtChannelName_Validating updates it before raising its own rename events.
        /// </summary>
        protected string channelName = string.Empty;
        /// <summary>
        /// Column group layout of the device grid. AddGenericColumsToGridView creates it with group
        /// 0 only. A subclass must add groups 1 and 2, each with one row, before
        /// AddTimeoutColumsToGridView fills them.
        /// </summary>
        protected ColumnGroupsViewDefinition columnGroupsView;
        private GridViewTextBoxColumn gridViewTextBoxColumnDevNumber;
        private GridViewTextBoxColumn gridViewTextBoxColumnDevID;
        private GridViewTextBoxColumn gridViewTextBoxColumnDevName;
        private GridViewTextBoxColumn gridViewTextBoxColumnDevDescription;
        private GridViewCheckBoxColumn gridViewCheckBoxColumnEnabled;
        private GridViewDecimalColumn gridViewDecimalColumnDevPrimTimeout;
        private GridViewDecimalColumn gridViewDecimalColumnDevPrimRetries;
        private GridViewDecimalColumn gridViewDecimalColumnDevPrimDelay;
        private GridViewDecimalColumn gridViewDecimalColumnDevBackTimeout;
        private GridViewDecimalColumn gridViewDecimalColumnDevBackRetries;
        private GridViewDecimalColumn gridViewDecimalColumnDevBackDelay;
        protected object orgValue;
        /// <summary>
        /// Holds saved values of fillingControls, one per running handler. Every push must be matched by a pop.
        /// </summary>
        protected Stack<object> ourStack = new Stack<object>();
        private IxroTra.CHFBChannel.CommWay_t currentCommWay = default(IxroTra.CHFBChannel.CommWay_t);

        /// <summary>
        /// Heights of the device and statistics collapsible panels, read in FormChanCfg_Common_Load
        /// while both panels are still collapsed.
        /// </summary>
        private int collapsedHeightGBDeviceList = 0;
        private int expandedHeightGBDeviceList = 0;
        private int collapsedHeightGBStatistics = 0;
        private int expandedHeightGBStatistics = 0;
        private int distBetweenDeviceGridAndStatisticsPanel = 20;
        private Telerik.WinControls.UI.CollapsiblePanelControlsContainer ControlsContainer;
        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.UI.RadTextBox txtChannelName;
        private Telerik.WinControls.UI.RadLabel radLblChannelName;
        private Telerik.WinControls.UI.RadTextBox txtChannelDesc;
        private Telerik.WinControls.UI.RadLabel radLblChannelDesc;
        private Telerik.WinControls.UI.RadCheckBox checkBoxEnabled;
        private Telerik.WinControls.UI.RadRadioButton radioButtonSyntaxS7NotIEC;
        private Telerik.WinControls.UI.RadRadioButton radioButtonSyntaxS7M;
        private Telerik.WinControls.UI.RadRadioButton radioButtonOffsetElement;
        private Telerik.WinControls.UI.RadRadioButton radioButtonOffsetByte;
        private Telerik.WinControls.UI.RadDropDownList dropDownListCommWay;
        private Telerik.WinControls.UI.RadRadioButton radioButtonSyntaxS7NotGer;
        private Telerik.WinControls.UI.RadLabel lblNumOfDevices;
        private Telerik.WinControls.UI.RadTextBox txtStatNoOfDevices;
        private Telerik.WinControls.UI.RadLabel radLabel6;
        private Telerik.WinControls.UI.RadSeparator radSeparator8;
        private Telerik.WinControls.UI.RadLabel lblTelesPerSec;
        private Telerik.WinControls.UI.RadTextBox txtStatBytesPerSec;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadSeparator radSeparator7;
        private Telerik.WinControls.UI.RadLabel lblSpare;
        private Telerik.WinControls.UI.RadCheckBox cbStatSpare;
        private Telerik.WinControls.UI.RadSeparator radSeparator6;
        private Telerik.WinControls.UI.RadLabel lblMaxPendWriteReqs;
        private Telerik.WinControls.UI.RadTextBox txtStatPendWriteReqMax;
        private Telerik.WinControls.UI.RadLabel lblPendWriteReqs;
        private Telerik.WinControls.UI.RadTextBox txtStatPendWriteReqCur;
        private Telerik.WinControls.UI.RadLabel lblBytesPerSec;
        private Telerik.WinControls.UI.RadTextBox txtStatTelesPerSec;
        private Telerik.WinControls.UI.RadSeparator radSeparator3;
        private Telerik.WinControls.UI.RadLabel lblFragments;
        private Telerik.WinControls.UI.RadTextBox txtStatDemandedFragments;
        private Telerik.WinControls.UI.RadLabel lblDemandedbytes;
        private Telerik.WinControls.UI.RadTextBox txtStatDemandedBytes;
        private Telerik.WinControls.UI.RadSeparator radSeparator4;
        private Telerik.WinControls.UI.RadLabel lblSpare2;
        private Telerik.WinControls.UI.RadTextBox txtStatConnEstablished;
        private Telerik.WinControls.UI.RadLabel lblTotalBytes;
        private Telerik.WinControls.UI.RadLabel lblNumOfDataBlocks;
        private Telerik.WinControls.UI.RadTextBox txtStatNoOfBytes;
        private Telerik.WinControls.UI.RadTextBox txtStatNoOfBlocks;
        private Telerik.WinControls.UI.RadSeparator radSeparator5;
        private Telerik.WinControls.UI.RadLabel lblOverruns;
        private Telerik.WinControls.UI.RadTextBox txtStatOverruns;
        private Telerik.WinControls.UI.RadLabel lblIndications;
        protected Telerik.WinControls.UI.RadTextBox txtStatIndications;
        private Telerik.WinControls.UI.RadLabel lblErrors;
        private Telerik.WinControls.UI.RadTextBox txtStatErrors;
        private Telerik.WinControls.UI.RadLabel lblRetries;
        private Telerik.WinControls.UI.RadTextBox txtStatRetries;
        private Telerik.WinControls.UI.RadLabel lblTimeouts;
        private Telerik.WinControls.UI.RadTextBox txtStatTimeouts;
        private Telerik.WinControls.UI.RadLabel lblResponses;
        private Telerik.WinControls.UI.RadTextBox txtStatResponses;
        private Telerik.WinControls.UI.RadLabel lblRequests;
        private Telerik.WinControls.UI.RadTextBox txtStatRequests;
        /// <summary>
        /// Statistics timer with a 1000 ms interval. Its Tick handler is attached in
        /// FormChanCfg_Common_Load, and the timer is exposed to the base class through
        /// StatisticsTimer.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private Telerik.WinControls.UI.RadGroupBox groupBoxCommonSettings;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private Telerik.WinControls.UI.RadPanel radPanel2;
        protected Telerik.WinControls.UI.RadGroupBox groupBoxDeviceList;
        protected Telerik.WinControls.UI.RadGroupBox groupBoxStatistics;
        private Telerik.WinControls.UI.RadCollapsiblePanel collapsiblePanelDevices;
        /// <summary>
        /// Device grid. Each row's Tag holds the CHFBDevice it was built from, and the base class
        /// reaches the grid through ChildObjectListGridView.
        /// </summary>
        protected Telerik.WinControls.UI.RadGridView radGridViewDevices;
        private Telerik.WinControls.UI.RadCollapsiblePanel collapsiblePanelStatistics;
        protected Telerik.WinControls.UI.RadSplitContainer radSplitContainer1;
        private Telerik.WinControls.UI.RadSpellChecker radSpellChecker1;
        private Telerik.WinControls.UI.RadLabel lblObjectID;
        protected Telerik.WinControls.UI.RadGroupBox groupBoxSymbols;
        private Telerik.WinControls.UI.RadCollapsiblePanel collapsiblePanelSymbols;
        /// <summary>
        /// Embedded symbol list. Initialize passes it the driver object and the channel, and its
        /// grid, height and SymbolTable are exposed through the Symbol* properties and used by
        /// btnSymbolDocWindow_Click.
        /// </summary>
        private UserControlDrvSymbols userControlDrvSymbols;
        private Telerik.WinControls.UI.RadButton btnSymbolDocWindow;
        protected SplitPanel splitPanel1;
        protected SplitPanel splitPanel2;

        /// <summary>
        /// Leaves parent and logger unset. Methods that look up objects or report errors need the
        /// other constructor.
        /// </summary>
        public FormChanCfg_Common()
        {
            // Builds only the controls, so the communication way list stays empty and the text
            // limits keep the values set in InitializeComponent.
            InitializeComponent();
        }

        /// <summary>
        /// Stores the owning RadFormMain and the logger, which nearly every handler below
        /// dereferences, then widens the text limits and fills the communication way list.
        /// </summary>
        public FormChanCfg_Common(Userinterface.RadFormMain parent, CErrorLogger logger)
        {
            InitializeComponent();

            // parent supplies object lookup by ID, the name dictionaries, dialogs and the
            // statistics queue, and logger receives every exception caught in this class.
            this.parent = parent;
            this.logger = logger;

            // The designer limits of 12 and 50 are replaced by the driver constants, which decide
            // the accepted length.
            this.txtChannelName.MaxLength = CHFBDrv.CONST_MAX_NAME_LEN_CHANNEL;
            this.txtChannelDesc.MaxLength = CHFBDrv.CONST_MAX_OBJECT_TEXT_LEN_DESC;

            // Clearing first keeps exactly one item per dictionary entry, in the order the
            // dictionary enumerates its entries.
            this.dropDownListCommWay.Items.Clear();
            // Text is the display name, and Tag holds the enum as an int, read back in
            // dropDownListCommWay_SelectedIndexChanging.
            foreach (KeyValuePair<string, IxroTra.CHFBChannel.CommWay_t> item in IxroTra.CHFBChannel.CommWayName2EnumDictionary)
            {
                Telerik.WinControls.UI.RadListDataItem itemToAdd = new Telerik.WinControls.UI.RadListDataItem();
                itemToAdd.Text = item.Key;
                itemToAdd.Tag = (int)item.Value;
                this.dropDownListCommWay.Items.Add(itemToAdd);
            }
        }

        /// <summary>
        /// Finishes the grid setup and attaches the layout and timer handlers once the form loads,
        /// after InitializeComponent has created every control used here.
        /// </summary>
        private void FormChanCfg_Common_Load(object sender, EventArgs e)
        {
            // Obtain collapsed and expanded size for  groupBoxDeviceList and groupBoxStatistics
            this.collapsedHeightGBDeviceList = this.collapsiblePanelDevices.Height;
            // Read in Load, before any panel is expanded, since all collapsible panels are created
            // collapsed.
            this.collapsedHeightGBStatistics = this.collapsiblePanelStatistics.Height;

            // Full-row single selection matters because EditObject, DuplicateObject and both
            // insert methods act on SelectedRows[0]. Row reordering lets the user move devices by
            // dragging rows. Filtering stays off; radGridViewDevices_SortChanged refuses to send a
            // sort when ChildRows and Rows differ in count.
            this.radGridViewDevices.AllowRowReorder = true;
            this.radGridViewDevices.SelectionMode = GridViewSelectionMode.FullRowSelect;
            this.radGridViewDevices.MultiSelect = false;
            this.radGridViewDevices.AutoScroll = true;
            this.radGridViewDevices.EnableFiltering = false;

            // These size and expand handlers are not defined in this class; they are inherited and
            // attached here, once per Load, for the device grid, its collapsible panel and its
            // group box.
            this.radGridViewDevices.SizeChanged += ChildObjectListGridView_SizeChanged;
            this.collapsiblePanelDevices.Expanding += ChildObjectListCollapsiblePanel_Expanding;
            this.collapsiblePanelDevices.SizeChanged += ChildObjectListCollapsiblePanel_SizeChanged;
            this.groupBoxDeviceList.SizeChanged += ChildObjectListGroupBox_SizeChanged;

            // The same inherited handler set is attached for the symbol panel, which also reacts
            // to Expanded and to moves of its group box.
            this.collapsiblePanelSymbols.Expanding += SymbolListCollapsiblePanel_Expanding;
            this.collapsiblePanelSymbols.Expanded += SymbolListCollapsiblePanel_Expanded;
            this.collapsiblePanelSymbols.SizeChanged += SymbolCollapsiblePanel_SizeChanged;
            this.groupBoxSymbols.LocationChanged += SymbolGroupBox_LocationChanged;
            this.groupBoxSymbols.SizeChanged += SymbolGroupBox_SizeChanged;
            this.userControlDrvSymbols.SizeChanged += UserControlDrvSymbols_SizeChanged;

            // The timer ticks every 1000 ms, as set in InitializeComponent.
            this.timer1.Tick += timer1_Tick;
        }

        /// <summary>
        /// Runs before the form closes so that neither the channel nor any device keeps calling
        /// handlers of a closed form.
        /// </summary>
        private void FormChanCfg_Common_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Device subscriptions are released first, through each row's ObjectID, and then the
            // channel's own.
            foreach (Telerik.WinControls.UI.GridViewRowInfo row in ChildObjectListGridView.Rows)
            {
                // Convert.ToUInt32 turns an empty ObjectID cell into 0, and
                // UnsubsribeForDeviceEvents skips any ID that the parent does not resolve to a
                // device.
                this.UnsubsribeForDeviceEvents(Convert.ToUInt32(row.Cells[CN_DEV_ID].Value));
            }
            this.UnsubscribeEvents();
        }

        #region base class overload methods and properties
        //
        // base class overload methods and properties
        //
        public override CHFBObjectBase GetObject()
        {
            // Returns the current channel, which may be a different instance from the one
            // Initialize loaded if GetCurrentObject or a communication way change has replaced it
            // since.
            return this.channel;
        }

        public override string GetObjectName()
        {
            // Reads the live channel name, not the cached channelName field.
            return this.channel.Name;
        }

        public override uint GetObjectID()
        {
            // The driver object ID of the current channel, the same value Initialize writes into
            // lblObjectID.
            return this.channel.DrvObjectID;
        }

        public override List<CHFBObjectBase> ChildObjectList
        {
            get
            {
                // ToList builds a new list, so adding to or removing from the returned list does
                // not change the channel's DeviceList.
                return this.channel.DeviceList.ToList<CHFBObjectBase>();
            }
        }

        public override RadGridView ChildObjectListGridView
        {
            get
            {
                // The base class works on the device grid only through this property, and
                // InitializeChildObjectRow, Device_NameChanged and FormChanCfg_Common_FormClosing
                // use it as well.
                return this.radGridViewDevices;
            }
        }

        public override int ChildObjectGridViewNameColumnIndex
        {
            get
            {
                // Valid only after Initialize has run AddGenericColumsToGridView. Before that the
                // grid has no column with this name.
                return this.radGridViewDevices.Columns[CN_DEV_NAME].Index;
            }
        }

        public override string ChildObjectContextMenuItemText_Edit
        {
            get
            {
                // Each of these menu text properties returns its field as it is at the time of the
                // call.
                return this.CT_ITEM_TEXT_EDIT_OBJECT;
            }
        }

        public override string ChildObjectContextMenuItemText_Append
        {
            get
            {
                return this.CT_ITEM_TEXT_APPEND_OBJECT;
            }
        }

        public override string ChildObjectContextMenuItemText_InsertAbove
        {
            get
            {
                return this.CT_ITEM_TEXT_INSERT_OBJECT_ABOVE;
            }
        }

        public override string ChildObjectContextMenuItemText_InsertBelow
        {
            get
            {
                return this.CT_ITEM_TEXT_INSERT_OBJECT_BELOW;
            }
        }

        public override string ChildObjectContextMenuItemText_Duplicate
        {
            get
            {
                return this.CT_ITEM_TEXT_DUPLICATE_OBJECT;
            }
        }

        public override string ChildObjectContextMenuItemText_Delete
        {
            get
            {
                return this.CT_ITEM_TEXT_DELETE_OBJECT;
            }
        }

        public override RadCollapsiblePanel ChildObjectListCollapsiblePanel
        {
            get
            {
                return this.collapsiblePanelDevices;
            }
        }

        public override RadGroupBox ChildObjectListGroupBox
        {
            get
            {
                return this.groupBoxDeviceList;
            }
        }

        public override RadGridView SymbolGridView
        {
            get
            {
                // Returns the grid inside the embedded symbol control rather than a grid owned
                // directly by this form.
                return this.userControlDrvSymbols.GridViewSymbols;
            }
        }

        public override System.Windows.Forms.UserControl SymbolUserControl
        {
            get
            {
                return this.userControlDrvSymbols;
            }
        }

        public override int SymbolGridViewHeight
        {
            get
            {
                return this.userControlDrvSymbols.GridViewSymbolsHeight;
            }
        }

        public override RadCollapsiblePanel SymbolCollapsiblePanel
        {
            get
            {
                return this.collapsiblePanelSymbols;
            }
        }

        public override RadGroupBox SymbolGroupBox
        {
            get
            {
                return this.groupBoxSymbols;
            }
        }

        public override RadButton SymbolDockWindowButton
        {
            get
            {
                return this.btnSymbolDocWindow;
            }
        }

        public override RadSplitContainer SplitContainer
        {
            get
            {
                return this.radSplitContainer1;
            }
        }

        public override SplitPanel SplitPanelUpper
        {
            get
            {
                return this.splitPanel1;
            }
        }

        public override SplitPanel SplitPanelLower
        {
            get
            {
                return this.splitPanel2;
            }
        }

        public override RadCollapsiblePanel StatisticsCollapsiblePanel
        {
            get
            {
                return this.collapsiblePanelStatistics;
            }
        }

        public override RadGroupBox StatisticsGroupBox
        {
            get
            {
                return this.groupBoxStatistics;
            }
        }

        /// <summary>
        /// Exposes timer1, whose Tick handler queues statistics requests only while the statistics
        /// panel is expanded.
        /// </summary>
        public override Timer StatisticsTimer
        {
            get
            {
                return this.timer1;
            }
        }

        //
        // base class overload methods
        //
        public override void Initialize(uint channelID, RadTreeNode objectTreeViewNode)
        {
            try
            {
                // channelID must be stored before GetCurrentObject runs, because the lookup reads
                // the field rather than the argument.
                this.channelID = channelID;
                this.ObjectTreeViewNode = objectTreeViewNode;
                // channelName comes from the tree node's Name, not from the channel. If the two
                // differ, the first channel event that carries the channel's own name makes
                // Channel_PropertyValueChanged re-read the channel.
                this.channelName = objectTreeViewNode.Name;

                // fillingControls is set while the controls are filled, so the Changing and Validating handlers
                // of this form do not send the loaded values back to the driver.
                this.fillingControls = true;

                // Runs after channelID is stored, because the lookup uses that ID.
                GetCurrentObject();

                // set the channel id
                this.lblObjectID.Text = this.channel.DrvObjectID.ToString();

                // set common properties
                this.txtChannelName.Text = this.channel.Name;
                this.txtChannelDesc.Text = this.channel.Description;
                // EnabledNum 1 maps to Checked and any other value to Unchecked.
                this.checkBoxEnabled.CheckState = (this.channel.EnabledNum == 1) ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;

                // set the common way drop down list
                string ddlEntry;
                // The enum is looked up in the reverse dictionary to get its display name, the
                // same text the constructor gave each drop-down item.
                if (IxroTra.CHFBChannel.CommWayEnum2NameDictionary.TryGetValue(this.channel.CommWay, out ddlEntry))
                {
                    // Set the new data item
                    this.dropDownListCommWay.SelectedValue = ddlEntry;
                }
                else
                {
                    // A CommWay of -1 has no dictionary entry and is shown as "not yet specified".
                    // Any other value without an entry is shown as "not supported".
                    if ((int)(this.channel.CommWay) == -1)
                    {
                        this.dropDownListCommWay.SelectedText = "not yet specified";
                    }
                    else
                    {
                        this.dropDownListCommWay.SelectedText = "not supported";
                    }
                }

                // set the io address syntax radio buttons
                this.InitializeIOAddrSyntaxButtons();

                // set the register offset translation radio buttons
                this.InitializeRegOffsetButtons();

                // The remaining part only applies if the object is a communication way specific subclass of a channel
                if (this.channel.GetType().IsSubclassOf(typeof(IxroTra.CHFBChannel)))
                {
                    // Erase and (re-)initialize gridview
                    this.radGridViewDevices.Hide();
                    // Grid and symbol control are hidden while the columns are rebuilt, and both
                    // stay hidden for the rest of Initialize.
                    this.userControlDrvSymbols.Hide();

                    // Clearing first keeps a repeated Initialize from adding the generic columns
                    // twice.
                    this.radGridViewDevices.MasterTemplate.Columns.Clear();
                    this.AddGenericColumsToGridView();

                    // Show them!
                    this.groupBoxDeviceList.Visible = true;
                    this.groupBoxStatistics.Visible = true;

                    // initialize the symbol grid view
                    this.userControlDrvSymbols.InitializeData(this.parent, this.channel.DrvObject, this.channel, null);
                }
                else
                {
                    // For a plain CHFBChannel, the device list and statistics boxes stay hidden.
                    this.groupBoxDeviceList.Visible = false;
                    this.groupBoxStatistics.Visible = false;
                }

                // Channel events are attached only after every control is filled, so
                // Channel_PropertyValueChanged is not registered while Initialize writes the
                // controls.
                this.SubscribeEvents();
            }
            catch (Exception err)
            {
                // Any failure, including a null channel after a failed lookup, which throws at the
                // first use of channel, is logged and shown. The finally block below still clears
                // fillingControls.
                this.logger.LogException(err);
                DialogResult dres = RadMessageBox.Show(this, "Runtime error in FormChanCfg_Common::Initialize", "", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            finally
            {
                // Reset to false rather than restored from ourStack.
                this.fillingControls = false;
            }
        }

        private void SubscribeEvents()
        {
            // Removing before adding keeps a single registration when Initialize runs again.
            // Removing a handler that is not registered does nothing.
            this.channel.PropertyValueChanged -= new PropertyValueChangedEventHandler(this.Channel_PropertyValueChanged);
            this.channel.PropertyValueChanged += new PropertyValueChangedEventHandler(this.Channel_PropertyValueChanged);

            // The same remove-then-add pattern applies to list changes.
            // DriverObject_ChildListChanged is inherited, since this class does not define it.
            this.channel.ObjectListChanged -= this.DriverObject_ChildListChanged;
            this.channel.ObjectListChanged += this.DriverObject_ChildListChanged;
        }


        /// <summary>
        /// Virtual so that subclasses can release their own subscriptions as well.
        /// FormChanCfg_Common_FormClosing calls it after the device subscriptions are released.
        /// </summary>
        public virtual void UnsubscribeEvents()
        {
            this.channel.PropertyValueChanged -= new PropertyValueChangedEventHandler(this.Channel_PropertyValueChanged);
            this.channel.ObjectListChanged -= this.DriverObject_ChildListChanged;
        }


        /// <summary>
        /// Attaches the property and name handlers to one device found by ID through parent.
        /// InitializeChildObjectRow calls it once for each row it builds.
        /// </summary>
        protected void SubsribeForDeviceEvents(uint deviceID)
        {
            try
            {
                // GetObjectByID can return any object type, and the as-cast turns anything that is
                // not a CHFBDevice into null.
                CHFBDevice device = this.parent.GetObjectByID(deviceID) as CHFBDevice;

                // An unknown ID or a non-device object is skipped without notice.
                if (device != null)
                {
                    // No removal precedes the add, so each call adds one registration. Each call
                    // must be matched by one UnsubsribeForDeviceEvents.
                    device.PropertyValueChanged += new PropertyValueChangedEventHandler(this.Device_PropertyValueChanged);
                    device.ObjectsNameChanged += new ObjectsNameChangedEventHandler(this.Device_NameChanged);
                }
            }
            catch (Exception err)
            {
                // The failure is logged and shown, and the caller carries on building its row as
                // if the device were subscribed.
                this.logger.LogException(err);
                DialogResult dres = RadMessageBox.Show(this, "Runtime error in FormChanCfg_Common::SubsribeForDeviceEvents", "", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// Mirror of SubsribeForDeviceEvents. Removing a handler that was never added leaves the
        /// event as it was, so calling this for an unsubscribed device does no harm.
        /// </summary>
        protected void UnsubsribeForDeviceEvents(uint deviceID)
        {
            try
            {
                CHFBDevice device = this.parent.GetObjectByID(deviceID) as CHFBDevice;

                if (device != null)
                {
                    // The removal uses new delegate instances, which compare equal to the ones
                    // added, since delegates with the same target and method are equal.
                    device.PropertyValueChanged -= new PropertyValueChangedEventHandler(this.Device_PropertyValueChanged);
                    device.ObjectsNameChanged -= new ObjectsNameChangedEventHandler(this.Device_NameChanged);
                }
            }
            catch (Exception err)
            {
                this.logger.LogException(err);
                DialogResult dres = RadMessageBox.Show(this, "Runtime error in FormChanCfg_Common::SubsribeForDeviceEvents", "", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }
        #endregion


        #region initialization related methods
        //
        // initialization related methods
        //
        private void InitializeIOAddrSyntaxButtons()
        {
            // A syntax outside these three cases leaves the buttons as they were.
            switch (this.channel.IOAddrSyntaxNum)
            {
                case IxroTra.CHFBChannel.IoAddrSyntaxNum_t.IO_ADDR_SYNTAX_NUM_S7_NOTATION_IEC:
                    // Both callers, Initialize and Channel_PropertyValueChanged, set
                    // fillingControls before calling, so a ToggleStateChanging raised by setting
                    // CheckState here skips validation.
                    this.radioButtonSyntaxS7NotIEC.CheckState = CheckState.Checked;
                    break;
                case IxroTra.CHFBChannel.IoAddrSyntaxNum_t.IO_ADDR_SYNTAX_NUM_S7_NOTATION_GERMAN:
                    this.radioButtonSyntaxS7NotGer.CheckState = CheckState.Checked;
                    break;
                case IxroTra.CHFBChannel.IoAddrSyntaxNum_t.IO_ADDR_SYNTAX_NUM_S7M_COMPATIBLE:
                    this.radioButtonSyntaxS7M.CheckState = CheckState.Checked;
                    break;
            }
        }

        private void InitializeRegOffsetButtons()
        {
            // Values other than "B" and "E" leave both buttons as they were.
            switch (this.channel.RegOffsetAsc)
            {
                // Checking the byte button raises radioButtonOffsetByte_ToggleStateChanging with
                // On, and checking the element button turns the byte button Off. With
                // fillingControls set, neither path reaches the driver.
                case "B":
                    this.radioButtonOffsetByte.CheckState = CheckState.Checked;
                    break;
                case "E":
                    this.radioButtonOffsetElement.CheckState = CheckState.Checked;
                    break;
            }
        }

        /// <summary>
        /// Builds one grid row for a device: it fetches the device's configuration, fills the
        /// common cells and any subclass cells, subscribes to the device and stores it in Tag. The
        /// row is returned and not added here; adding it to the grid is left to the caller.
        /// </summary>
        protected override GridViewRowInfo InitializeChildObjectRow(CHFBObjectBase device)
        {
            GridViewRowInfo result = null;
            // Exceptions are swallowed. The caller gets null if NewRow failed, and otherwise the
            // row as far as it was filled.
            try
            {
                result = this.ChildObjectListGridView.Rows.NewRow();
                // Height 25 leaves room for two text lines, matching WrapText on the timeout
                // columns.
                result.Height = 25; // 2 lines

                // The "Configuration" property values are fetched before the cells read them.
                device.GetPropertyValues("Configuration");

                // device as CHFBDevice yields null for an object that is not a device;
                // SetCommonDeviceProperties then fails on its first cell and reports the error
                // through its own catch.
                this.SetCommonDeviceProperties(result, device as CHFBDevice);
                // Subclass hook called with the same row and device, after the common cells are
                // filled, so it can overwrite them or fill its own columns.
                this.SetSpecificDeviceProperties(result, device as CHFBDevice);

                // Each built row subscribes its device. FormChanCfg_Common_FormClosing removes
                // these subscriptions through the ObjectID column, so every row must keep
                // CN_DEV_ID filled.
                this.SubsribeForDeviceEvents(device.DrvObjectID);

                // Tag holds the device instance, which Device_PropertyValueChanged2, the sort
                // handler and the edit handlers read back.
                result.Tag = device;
            }
            catch (Exception)
            {
            }
            return result;
        }

        protected void GetCurrentObject()
        {
            // With channelID 0 nothing is looked up and channel keeps its previous value. The cast
            // throws if the object found is not a CHFBChannel; a failed lookup leaves channel null
            // after the message.
            if (this.channelID != 0)
            {
                this.channel = (CHFBChannel)this.parent.GetObjectByID(this.channelID);
                // txtChannelName_Validating and the other Changing handlers that test channel for
                // null stop at this point, while Initialize does not test it and ends in its catch
                // block.
                if (this.channel == null)
                {
                    RadMessageBox.Show(this, string.Format("Channel wh ID {0} not found!\nPlease capture a screen shot and report this error to galvavan!", this.channelID), "", MessageBoxButtons.OK, RadMessageIcon.Error);
                }
            }
        }
        /// <summary>
        /// Creates the five generic columns, adds them to the grid and places them in column group
        /// 0 of a new ColumnGroupsViewDefinition, which replaces the table view set in
        /// InitializeComponent. Initialize clears the columns first, so each call starts from an
        /// empty grid.
        /// </summary>
        protected void AddGenericColumsToGridView()
        {
            try
            {
                this.gridViewTextBoxColumnDevNumber = new Telerik.WinControls.UI.GridViewTextBoxColumn();
                this.gridViewTextBoxColumnDevNumber.HeaderText = HT_DEV_NUMBER;
                this.gridViewTextBoxColumnDevNumber.Name = CN_DEV_NUMBER;
                this.gridViewTextBoxColumnDevNumber.TextAlignment = ContentAlignment.MiddleCenter;
                this.gridViewTextBoxColumnDevNumber.Width = 40;
                this.gridViewTextBoxColumnDevNumber.ReadOnly = true;
                // Declared as int, but the cell itself stays empty because
                // radGridViewDevices_ViewCellFormatting writes the shown number.
                this.gridViewTextBoxColumnDevNumber.DataType = typeof(int);

                this.gridViewTextBoxColumnDevID = new Telerik.WinControls.UI.GridViewTextBoxColumn();
                // Only a name is given, so the header text and width stay at their defaults.
                this.gridViewTextBoxColumnDevID.Name = CN_DEV_ID;

                this.gridViewTextBoxColumnDevName = new Telerik.WinControls.UI.GridViewTextBoxColumn();
                this.gridViewTextBoxColumnDevName.HeaderText = HT_DEV_NAME;
                this.gridViewTextBoxColumnDevName.Name = CN_DEV_NAME;
                this.gridViewTextBoxColumnDevName.Width = 80;
                // Cell text length follows the driver limit for device names; the description
                // column below uses the same object text limit as the channel description box.
                this.gridViewTextBoxColumnDevName.MaxLength = CHFBDrv.CONST_MAX_NAME_LEN_DEVICE;

                this.gridViewTextBoxColumnDevDescription = new Telerik.WinControls.UI.GridViewTextBoxColumn();
                this.gridViewTextBoxColumnDevDescription.HeaderText = HT_DEV_DESC;
                this.gridViewTextBoxColumnDevDescription.Name = CN_DEV_DESC;
                this.gridViewTextBoxColumnDevDescription.Width = 180;
                this.gridViewTextBoxColumnDevDescription.MaxLength = CHFBDrv.CONST_MAX_OBJECT_TEXT_LEN_DESC;

                this.gridViewCheckBoxColumnEnabled = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
                this.gridViewCheckBoxColumnEnabled.HeaderText = HT_DEV_ENABLED;
                this.gridViewCheckBoxColumnEnabled.Name = CN_DEV_ENABLED;
                this.gridViewCheckBoxColumnEnabled.Width = 40;

                // This order sets the grid's column collection; the visible order comes from the
                // group row below. The ID column has no header text and sits between name and
                // description in both.
                this.ChildObjectListGridView.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
                this.gridViewTextBoxColumnDevNumber,
                this.gridViewTextBoxColumnDevName,
                this.gridViewTextBoxColumnDevID,
                this.gridViewTextBoxColumnDevDescription,
                this.gridViewCheckBoxColumnEnabled});

                // SET THE COLUMN GROUPS VIEW
                this.columnGroupsView = new ColumnGroupsViewDefinition();

                // Group 0 holds the generic columns. The timeout columns go into groups 1 and 2,
                // which must be added after this runs.
                this.columnGroupsView.ColumnGroups.Add(new GridViewColumnGroup("General"));
                this.columnGroupsView.ColumnGroups[0].Rows.Add(new GridViewColumnGroupRow());

                // ADD THE COLUMNS TO THE FIRST GROUP ROW
                this.columnGroupsView.ColumnGroups[0].Rows[0].Columns.Add(this.ChildObjectListGridView.Columns[CN_DEV_NUMBER]);
                this.columnGroupsView.ColumnGroups[0].Rows[0].Columns.Add(this.ChildObjectListGridView.Columns[CN_DEV_NAME]);
                this.columnGroupsView.ColumnGroups[0].Rows[0].Columns.Add(this.ChildObjectListGridView.Columns[CN_DEV_ID]);
                this.columnGroupsView.ColumnGroups[0].Rows[0].Columns.Add(this.ChildObjectListGridView.Columns[CN_DEV_DESC]);
                this.columnGroupsView.ColumnGroups[0].Rows[0].Columns.Add(this.ChildObjectListGridView.Columns[CN_DEV_ENABLED]);

                // SET THE COLUMNGROUPSVIEW TO THE GRID MASTER VIEW
                this.ChildObjectListGridView.ViewDefinition = this.columnGroupsView;

                ((Telerik.WinControls.UI.GridViewDataColumn)(this.ChildObjectListGridView.Columns[0])).RowSpan = 30;
            }
            catch (Exception err)
            {
                // A failure is logged and shown, and the grid keeps whatever columns were added
                // before it.
                this.logger.LogException(err);
                DialogResult dres = RadMessageBox.Show(this, "Runtime error in FormChanCfg_Common::AddGenericColumsToGridView", "", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }
        /// <summary>
        /// With primary true, builds the Timeout, Retries and Delay columns of the primary set into
        /// group 1; with false, builds the backup set into group 2. The flag selects which fields
        /// and names are used, and both branches otherwise set the same column properties.
        /// </summary>
        protected void AddTimeoutColumsToGridView(bool primary)
        {
            try
            {
                if (primary)
                {
                    this.gridViewDecimalColumnDevPrimTimeout = new Telerik.WinControls.UI.GridViewDecimalColumn();
                    this.gridViewDecimalColumnDevPrimTimeout.HeaderText = HT_DEV_PRIM_TIMEOUT;
                    this.gridViewDecimalColumnDevPrimTimeout.Name = CN_DEV_PRIM_TIMEOUT;
                    this.gridViewDecimalColumnDevPrimTimeout.Width = 40;
                    this.gridViewDecimalColumnDevPrimTimeout.TextAlignment = ContentAlignment.MiddleCenter;
                    // Timeout is read-only, while retries and delay stay editable. Primary retries
                    // and delay are validated in radGridViewDevices_ValueChanging.
                    this.gridViewDecimalColumnDevPrimTimeout.ReadOnly = true;
                    // Minimum 0 and zero decimal places limit the spin editors to non-negative
                    // whole numbers, while radGridViewDevices_ValueChanging still sends retries as
                    // an Int32 and delay as text.
                    this.gridViewDecimalColumnDevPrimTimeout.Minimum = 0;
                    this.gridViewDecimalColumnDevPrimTimeout.DecimalPlaces = 0;
                    this.gridViewDecimalColumnDevPrimTimeout.WrapText = true;

                    this.gridViewDecimalColumnDevPrimRetries = new Telerik.WinControls.UI.GridViewDecimalColumn();
                    this.gridViewDecimalColumnDevPrimRetries.HeaderText = HT_DEV_PRIM_RETRIES;
                    this.gridViewDecimalColumnDevPrimRetries.Name = CN_DEV_PRIM_RETRIES;
                    this.gridViewDecimalColumnDevPrimRetries.Width = 40;
                    this.gridViewDecimalColumnDevPrimRetries.TextAlignment = ContentAlignment.MiddleCenter;
                    this.gridViewDecimalColumnDevPrimRetries.Minimum = 0;
                    this.gridViewDecimalColumnDevPrimRetries.DecimalPlaces = 0;

                    this.gridViewDecimalColumnDevPrimDelay = new Telerik.WinControls.UI.GridViewDecimalColumn();
                    this.gridViewDecimalColumnDevPrimDelay.HeaderText = HT_DEV_PRIM_DELAY;
                    this.gridViewDecimalColumnDevPrimDelay.Name = CN_DEV_PRIM_DELAY;
                    this.gridViewDecimalColumnDevPrimDelay.Width = 40;
                    this.gridViewDecimalColumnDevPrimDelay.TextAlignment = ContentAlignment.MiddleCenter;
                    this.gridViewDecimalColumnDevPrimDelay.Minimum = 0;
                    this.gridViewDecimalColumnDevPrimDelay.DecimalPlaces = 0;

                    this.ChildObjectListGridView.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
                    this.gridViewDecimalColumnDevPrimTimeout,
                    this.gridViewDecimalColumnDevPrimRetries,
                    this.gridViewDecimalColumnDevPrimDelay});

                    // AddGenericColumsToGridView creates only group 0, so it does not create group
                    // 1 or group 2 (below). The caller must add both, each with one row, before
                    // calling this; otherwise the index throws and the catch reports it.
                    this.columnGroupsView.ColumnGroups[1].Rows[0].Columns.Add(this.ChildObjectListGridView.Columns[CN_DEV_PRIM_TIMEOUT]);
                    this.columnGroupsView.ColumnGroups[1].Rows[0].Columns.Add(this.ChildObjectListGridView.Columns[CN_DEV_PRIM_RETRIES]);
                    this.columnGroupsView.ColumnGroups[1].Rows[0].Columns.Add(this.ChildObjectListGridView.Columns[CN_DEV_PRIM_DELAY]);
                }
                else
                {
                    this.gridViewDecimalColumnDevBackTimeout = new Telerik.WinControls.UI.GridViewDecimalColumn();
                    this.gridViewDecimalColumnDevBackTimeout.HeaderText = HT_DEV_BACK_TIMEOUT;
                    this.gridViewDecimalColumnDevBackTimeout.Name = CN_DEV_BACK_TIMEOUT;
                    this.gridViewDecimalColumnDevBackTimeout.Width = 40;
                    this.gridViewDecimalColumnDevBackTimeout.TextAlignment = ContentAlignment.MiddleCenter;
                    // The backup timeout is read-only like the primary one. The
                    // radGridViewDevices_ValueChanging in this class has cases only for the
                    // primary retries and delay, so edits to the backup columns fall through its
                    // switch.
                    this.gridViewDecimalColumnDevBackTimeout.ReadOnly = true;
                    this.gridViewDecimalColumnDevBackTimeout.Minimum = 0;
                    this.gridViewDecimalColumnDevBackTimeout.DecimalPlaces = 0;
                    this.gridViewDecimalColumnDevBackTimeout.WrapText = true;

                    this.gridViewDecimalColumnDevBackRetries = new Telerik.WinControls.UI.GridViewDecimalColumn();
                    this.gridViewDecimalColumnDevBackRetries.HeaderText = HT_DEV_BACK_RETRIES;
                    this.gridViewDecimalColumnDevBackRetries.Name = CN_DEV_BACK_RETRIES;
                    this.gridViewDecimalColumnDevBackRetries.Width = 40;
                    this.gridViewDecimalColumnDevBackRetries.TextAlignment = ContentAlignment.MiddleCenter;
                    this.gridViewDecimalColumnDevBackRetries.Minimum = 0;
                    this.gridViewDecimalColumnDevBackRetries.DecimalPlaces = 0;

                    this.gridViewDecimalColumnDevBackDelay = new Telerik.WinControls.UI.GridViewDecimalColumn();
                    this.gridViewDecimalColumnDevBackDelay.HeaderText = HT_DEV_BACK_DELAY;
                    this.gridViewDecimalColumnDevBackDelay.Name = CN_DEV_BACK_DELAY;
                    this.gridViewDecimalColumnDevBackDelay.Width = 40;
                    this.gridViewDecimalColumnDevBackDelay.TextAlignment = ContentAlignment.MiddleCenter;
                    this.gridViewDecimalColumnDevBackDelay.Minimum = 0;
                    this.gridViewDecimalColumnDevBackDelay.DecimalPlaces = 0;

                    this.ChildObjectListGridView.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
                    this.gridViewDecimalColumnDevBackTimeout,
                    this.gridViewDecimalColumnDevBackRetries,
                    this.gridViewDecimalColumnDevBackDelay});

                    this.columnGroupsView.ColumnGroups[2].Rows[0].Columns.Add(this.ChildObjectListGridView.Columns[CN_DEV_BACK_TIMEOUT]);
                    this.columnGroupsView.ColumnGroups[2].Rows[0].Columns.Add(this.ChildObjectListGridView.Columns[CN_DEV_BACK_RETRIES]);
                    this.columnGroupsView.ColumnGroups[2].Rows[0].Columns.Add(this.ChildObjectListGridView.Columns[CN_DEV_BACK_DELAY]);
                }
            }
            catch (Exception err)
            {
                this.logger.LogException(err);
                DialogResult dres = RadMessageBox.Show(this, "Runtime error in FormChanCfg_Common::AddTimeoutColumsToGridView", "", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }
        protected void SetCommonDeviceProperties(GridViewRowInfo deviceRow, CHFBDevice device)
        {
            try
            {
                // The ID cell is written first. FormChanCfg_Common_FormClosing relies on it, and
                // being first it is filled even when a later column lookup fails.
                deviceRow.Cells[CN_DEV_ID].Value = device.DrvObjectID;
                deviceRow.Cells[CN_DEV_NAME].Value = device.Name;
                deviceRow.Cells[CN_DEV_DESC].Value = device.Description;
                deviceRow.Cells[CN_DEV_ENABLED].Value = device.EnabledNum;
                // The primary columns are not part of the generic set.
                // AddTimeoutColumsToGridView(true) must run before rows are built; otherwise this
                // lookup fails, the catch below reports it, and the remaining cells stay empty.
                deviceRow.Cells[CN_DEV_PRIM_TIMEOUT].Value = device.PrimaryReplyTimeout;
                deviceRow.Cells[CN_DEV_PRIM_RETRIES].Value = device.PrimaryRetries;
                deviceRow.Cells[CN_DEV_PRIM_DELAY].Value = device.PrimaryDelay;
                // Backup cells are written only for devices with HasBackupParams. They then need
                // the columns from AddTimeoutColumsToGridView(false).
                if (device.HasBackupParams)
                {
                    deviceRow.Cells[CN_DEV_BACK_TIMEOUT].Value = device.BackupReplyTimeout;
                    deviceRow.Cells[CN_DEV_BACK_RETRIES].Value = device.BackupRetries;
                    deviceRow.Cells[CN_DEV_BACK_DELAY].Value = device.BackupDelay;
                }
            }
            catch (Exception err)
            {
                this.logger.LogException(err);
                DialogResult dres = RadMessageBox.Show(this, "Runtime error in FormChanCfg_Common::SetCommonDeviceProperties", "", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// Empty hook for subclass cells, called right after SetCommonDeviceProperties. The device
        /// may be null when the object was not a CHFBDevice.
        /// </summary>
        protected virtual void SetSpecificDeviceProperties(GridViewRowInfo deviceRow, CHFBDevice device)
        {
        }
        #endregion

        #region solnenia events
        //
        // solnenia events
        //
        protected virtual bool Channel_PropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
        {
            bool result = false;
            string tmp;
            DialogResult dres;

            try
            {
                // The old value of fillingControls is pushed rather than reset to false afterwards. If this
                // handler runs inside another one that already set fillingControls, the outer value comes back
                // in the finally block.
                this.ourStack.Push(this.fillingControls);
                this.fillingControls = true;

                // When the event's object name differs from channelName, the cache is updated and
                // the channel is re-read by channelID.
                if (this.channelName != e.ObjectName)
                {
                    this.channelName = e.ObjectName;
                    this.GetCurrentObject();
                }

                // Each branch compares e.Property.Name with the name GetPropertyName yields for a
                // property expression, so the checks name the property in code rather than as a
                // string literal.
                if (e.Property.Name == IxroTra.CHFBChannel.GetPropertyName(() => this.channel.Name))
                {
                    tmp = this.txtChannelName.Text;
                    // Writing Text here sends nothing back, because fillingControls is true and
                    // txtChannelName_Validating returns early.
                    this.txtChannelName.Text = this.channel.Name;
                    // The tab strip is updated only when the text box held a different name. An
                    // echo of a rename made in this form therefore does not rename the tab again.
                    if (tmp != this.channel.Name)
                    {
                        this.UpdateNameInTabStrip(tmp, this.channel.Name);
                    }
                }
                else if (e.Property.Name == IxroTra.CHFBChannel.GetPropertyName(() => this.channel.Description))
                {
                    // No notification required
                    this.txtChannelDesc.Text = this.channel.Description;
                    result = true;
                }
                else if (e.Property.Name == IxroTra.CHFBChannel.GetPropertyName(() => this.channel.EnabledNum))
                {
                    // No notification required - each device list will pickup this event on its own
                    this.checkBoxEnabled.CheckState = (this.channel.EnabledNum == 1) ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
                    result = true;
                }
                else if (e.Property.Name == IxroTra.CHFBChannel.GetPropertyName(() => this.channel.IOAddrSyntaxNum))
                {
                    // Re-checks the radio button matching the new syntax; a value outside the
                    // three known cases leaves the buttons as they are.
                    this.InitializeIOAddrSyntaxButtons();
                    result = true;
                }
                else if (e.Property.Name == IxroTra.CHFBChannel.GetPropertyName(() => this.channel.RegOffsetAsc))
                {
                    this.InitializeRegOffsetButtons();
                    result = true;
                }
            }
            catch (Exception err)
            {
                this.logger.LogException(err);
                dres = RadMessageBox.Show(this, "Runtime error in FormChanCfg_Common::Channel_PropertyValueChanged", "", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            finally
            {
                // The finally block pops even after a caught exception, which keeps ourStack
                // balanced with the push above.
                this.fillingControls = (bool)this.ourStack.Pop();
            }
            return result;
        }
        protected bool Device_NameChanged(object sender, ObjectsNameChangedEventArgs e)
        {
            // Saves fillingControls on ourStack and sets it while the cell is written, so handlers in this form
            // that test fillingControls do nothing meanwhile. The saved value is restored below.
            this.ourStack.Push(this.fillingControls);
            this.fillingControls = true;

            GridViewRowInfo foundRow = null;
            foreach (GridViewRowInfo row in this.ChildObjectListGridView.Rows)
            {
                // Rows are matched by the old name text. The first row with that name is renamed
                // and the search stops there.
                if (row.Cells[CN_DEV_NAME].Value.ToString() == e.ObjectNameOld)
                {
                    // If writing this cell raises radGridViewDevices_ValueChanging, that handler
                    // skips validation because fillingControls is true.
                    row.Cells[CN_DEV_NAME].Value = e.ObjectNameNew;
                    break;
                }
            }

            this.fillingControls = (bool)this.ourStack.Pop();
            // Returns true whether or not a row matched the old name.
            return true;
        }
        protected virtual bool Device_PropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
        {
            // Passes true, so a backup property change writes to the backup columns, which must
            // then exist in the grid.
            return this.Device_PropertyValueChanged2(sender, e, true);
        }

        protected bool Device_PropertyValueChanged2(object sender, PropertyValueChangedEventArgs e, bool withBackupParams)
        {
            bool result = false;
            GridViewRowInfo foundRow;
            DialogResult dres;

            try
            {
                // Saved here and popped after the catch block, so the restore runs whether or not
                // an exception was caught.
                ourStack.Push(fillingControls);
                fillingControls = true;

                // The device is looked up fresh by the event's ObjectID. If the lookup does not
                // give a CHFBDevice, device is null and the loop below can match only a row whose
                // Tag is null.
                CHFBDevice device = this.parent.GetObjectByID(e.ObjectID) as CHFBDevice;
                foundRow = null;

                foreach (GridViewRowInfo row in this.ChildObjectListGridView.Rows)
                {
                    // Rows are found by reference. The Tag set in InitializeChildObjectRow must be
                    // the same instance that GetObjectByID returns, or no row is updated and
                    // result stays false.
                    if (row.Tag == device)
                    {
                        foundRow = row;
                        break;
                    }
                }

                if (foundRow != null)
                {
                    // Only the cell for the named property is updated, with the value read back
                    // from the device. A property without a case here leaves result false.
                    if (e.Property.Name == IxroTra.CHFBDevice.GetPropertyName(() => device.Name))
                    { foundRow.Cells[CN_DEV_NAME].Value = device.Name; result = true; }
                    else if (e.Property.Name == IxroTra.CHFBDevice.GetPropertyName(() => device.Description))
                    { foundRow.Cells[CN_DEV_DESC].Value = device.Description; result = true; }
                    else if (e.Property.Name == IxroTra.CHFBDevice.GetPropertyName(() => device.EnabledNum))
                    { foundRow.Cells[CN_DEV_ENABLED].Value = device.EnabledNum; result = true; }
                    else if (e.Property.Name == IxroTra.CHFBDevice.GetPropertyName(() => device.PrimaryReplyTimeout))
                    { foundRow.Cells[CN_DEV_PRIM_TIMEOUT].Value = device.PrimaryReplyTimeout; result = true; }
                    else if (e.Property.Name == IxroTra.CHFBDevice.GetPropertyName(() => device.PrimaryRetries))
                    { foundRow.Cells[CN_DEV_PRIM_RETRIES].Value = device.PrimaryRetries; result = true; }
                    else if (e.Property.Name == IxroTra.CHFBDevice.GetPropertyName(() => device.PrimaryDelay))
                    { foundRow.Cells[CN_DEV_PRIM_DELAY].Value = device.PrimaryDelay; result = true; }
                    else if (withBackupParams == true)
                    {
                        // Backup cells are looked up only when withBackupParams is true. A form
                        // whose grid has no backup columns passes false so these lookups are never
                        // made.
                        if (e.Property.Name == IxroTra.CHFBDevice.GetPropertyName(() => device.BackupReplyTimeout))
                        { foundRow.Cells[CN_DEV_BACK_TIMEOUT].Value = device.BackupReplyTimeout; result = true; }
                        else if (e.Property.Name == IxroTra.CHFBDevice.GetPropertyName(() => device.BackupRetries))
                        { foundRow.Cells[CN_DEV_BACK_RETRIES].Value = device.BackupRetries; result = true; }
                        else if (e.Property.Name == IxroTra.CHFBDevice.GetPropertyName(() => device.BackupDelay))
                        { foundRow.Cells[CN_DEV_BACK_DELAY].Value = device.BackupDelay; result = true; }
                    }
                }
            }
            catch (Exception err)
            {
                this.logger.LogException(err);
                dres = RadMessageBox.Show(this, "Runtime error in FormChanCfg_Common::Device_PropertyValueChanged", "", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            this.fillingControls = (bool)this.ourStack.Pop();
            return result;
        }
        #endregion

        #region gridview events
        //
        // gridview events
        //
        protected virtual void radGridViewDevices_CellEditorInitialized(object sender, GridViewCellEventArgs e)
        {
        }
        /// <summary>
        /// Empty hook, like CellEditorInitialized above. Both are attached to the grid in
        /// InitializeComponent, so a subclass override takes effect without any new wiring.
        /// </summary>
        protected virtual void radGridViewDevices_CellBeginEdit(object sender, GridViewCellCancelEventArgs e)
        {
        }
        /// <summary>
        /// Commits name and description edits once the cell editor closes. Other columns are
        /// ignored here; the enable state and the primary retries and delay go through
        /// radGridViewDevices_ValueChanging instead.
        /// </summary>
        protected virtual void radGridViewDevices_CellEndEdit(object sender, GridViewCellEventArgs e)
        {
            try
            {
                // With a null value nothing is validated and no event is raised.
                if (e.Value != null)
                {
                    // CurrentRow.Tag gives the device the row was built for, and its ID is then
                    // resolved again through parent. A device the parent no longer knows yields
                    // null, and the edit is dropped.
                    CHFBDevice device = this.radGridViewDevices.CurrentRow.Tag as CHFBDevice;
                    device = this.parent.GetObjectByID(device.DrvObjectID) as CHFBDevice;

                    if (device != null)
                    {
                        // Captured before validation, because a successful validation leaves the
                        // new name in device.Name. The dictionary update and the name event need
                        // the old one.
                        string objNameOld = device.Name;
                        switch (e.Column.Name)
                        {
                            case CN_DEV_NAME:
                                // Names, here and in txtChannelName_Validating, are validated with
                                // the flag false, while every other property in this class passes
                                // true.
                                if (device.ValidatePropertyValue(false, () => device.Name, e.Value))
                                {
                                    // The cell is set to the name as stored after validation
                                    // rather than the raw edited text.
                                    this.radGridViewDevices.CurrentCell.Value = device.Name;
                                    // The parent's name dictionary is moved from the old name to
                                    // the new one before either event is raised.
                                    this.parent.UpdateDeviceNameInDictionary(objNameOld, device.Name);
                                    // Since driver properties window can be closed at the time an event is distributed to all forms. (i.e., the driver configuration window is not showing the driver device list (driver has no device) and the velriro properties window is closed) we have to pass the device pointer to the common event, because we cannot be sure that the device is still in the parents hfbdevicelist.
                                    this.OnObjectPropertyValueChanged(device, () => device.Name);
                                    // The event carries both names, so a receiver can match rows
                                    // or tabs by the old name, as Device_NameChanged in this class
                                    // does.
                                    this.OnObjectNameChanged(objNameOld, device.Name);

                                }
                                else
                                {
                                    RadMessageBox.Show(this, "Device name is invalid!", "", MessageBoxButtons.OK, RadMessageIcon.Error);
                                    // An invalid name is reverted in the cell to the stored name.
                                    this.radGridViewDevices.CurrentCell.Value = device.Name;
                                }
                                break;
                            case CN_DEV_DESC:
                                if (device.ValidatePropertyValue(true, () => device.Description, e.Value))
                                {
                                    // Unlike the name branch, this one assigns Description
                                    // explicitly after a successful validation and raises no
                                    // event, and the cell keeps the text the user edited.
                                    device.Description = e.Value.ToString();
                                }
                                else
                                {
                                    RadMessageBox.Show(this, "Device descripton is invalid!", "", MessageBoxButtons.OK, RadMessageIcon.Error);
                                    this.radGridViewDevices.CurrentCell.Value = device.Description;
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                this.logger.LogException(err);
                DialogResult dres = RadMessageBox.Show(this, "Runtime error in FormDrvConfig::radGridViewDevices_CellEndEdit", "", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }
        /// <summary>
        /// Validates the enable state and the primary retries and delay while the value is still
        /// changing, so e.Cancel can keep the old value when the driver rejects the new one.
        /// </summary>
        protected virtual void radGridViewDevices_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            try
            {
                string field = string.Empty;
                RadCheckBoxEditor cbEditor = null;

                // While fillingControls is true, for example during Initialize or an event-driven refresh,
                // edits pass without validation.
                if (!this.fillingControls)
                {
                    // The column is taken from whichever editor raised the event. A sender of none
                    // of these types leaves field empty, and the switch below matches nothing.
                    if (sender is RadTextBoxEditor)
                    {
                        RadTextBoxEditor editor = sender as RadTextBoxEditor;
                        GridDataCellElement cell = editor.OwnerElement as GridDataCellElement;
                        field = cell.ColumnInfo.Name;
                    }
                    // GridViewCellInfo is tested with its own if, so it is checked even after a
                    // text box editor matched.
                    if (sender is GridViewCellInfo)
                    {
                        GridViewCellInfo cellInfo = sender as GridViewCellInfo;
                        field = cellInfo.ColumnInfo.Name;
                    }
                    // From here, the check box, drop-down and spin editor checks form one if/else
                    // chain, and each one reads the column name from the editor's owning cell
                    // element.
                    if (sender is RadCheckBoxEditor)
                    {
                        cbEditor = sender as RadCheckBoxEditor;
                        GridCheckBoxCellElement cell = cbEditor.OwnerElement as GridCheckBoxCellElement;
                        field = cell.ColumnInfo.Name;
                    }
                    else if (sender is RadDropDownListEditor)
                    {
                        RadDropDownListEditor editor = sender as RadDropDownListEditor;
                        GridComboBoxCellElement cell = editor.OwnerElement as GridComboBoxCellElement;
                        field = cell.ColumnInfo.Name;
                    }
                    else if (sender is Telerik.WinControls.UI.GridSpinEditor)
                    {
                        GridSpinEditor editor = sender as GridSpinEditor;
                        GridDataCellElement cell = editor.OwnerElement as GridDataCellElement;
                        field = cell.ColumnInfo.Name;
                    }

                    CHFBDevice device = this.radGridViewDevices.CurrentRow.Tag as CHFBDevice;
                    // The Tag's device is re-read by ID from the parent, so validation runs on the
                    // registered instance.
                    device = this.parent.GetObjectByID(device.DrvObjectID) as CHFBDevice;

                    if (device != null)
                    {
                        // Name and description are handled in radGridViewDevices_CellEndEdit, and
                        // the timeout columns are read-only. The remaining columns handled here
                        // are enable state, primary retries and primary delay.
                        switch (field)
                        {
                            case CN_DEV_ENABLED:
                                // The check box value maps to Int16 1 or 0, the same encoding used
                                // for the channel's EnabledNum.
                                if (device.ValidatePropertyValue(true, () => device.EnabledNum, (Convert.ToBoolean(e.NewValue) ? (Int16)1 : (Int16)0)))
                                {
                                    // The event is raised with device.EnabledNum after validation,
                                    // so it carries the value the device holds at that point.
                                    this.OnObjectEnableStateChanged(device.Name, device.EnabledNum); // -> leads to status update
                                    // With Cancel false, the grid goes on to store the new check
                                    // state in the cell.
                                    e.Cancel = false;
                                }
                                else
                                {
                                    RadMessageBox.Show(this, "Enable state is invalid!", "", MessageBoxButtons.OK, RadMessageIcon.Error);
                                    // Cancelling keeps the old cell value when the driver rejects
                                    // the new one.
                                    e.Cancel = true;
                                }
                                break;
                            case CN_DEV_PRIM_RETRIES:
                                // Convert.ToInt32 throws for a value that is not a number. The
                                // outer catch then logs it, and since e.Cancel was never set, the
                                // change is not cancelled.
                                if (device.ValidatePropertyValue(true, () => device.PrimaryRetries, Convert.ToInt32(e.NewValue)))
                                {
                                    // refresh changed properties.
                                    device.SetPropertyValue(() => device.PrimaryRetries, device.PrimaryRetries);
                                    e.Cancel = false;
                                }
                                else
                                {
                                    RadMessageBox.Show(this, "Primary Retries value is invalid!", "", MessageBoxButtons.OK, RadMessageIcon.Error);
                                    e.Cancel = true;
                                }
                                break;
                            case CN_DEV_PRIM_DELAY:
                                // Delay is handed over as text, while retries is handed over as an
                                // Int32.
                                if (device.ValidatePropertyValue(true, () => device.PrimaryDelay, e.NewValue.ToString()))
                                {
                                    //refresh changed properties
                                    device.SetPropertyValue(() => device.PrimaryDelay, device.PrimaryDelay);
                                    e.Cancel = false;
                                }
                                else
                                {
                                    RadMessageBox.Show(this, "Primary Delay value is invalid!", "", MessageBoxButtons.OK, RadMessageIcon.Error);
                                    e.Cancel = true;
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                this.logger.LogException(err);
                DialogResult dres = RadMessageBox.Show(this, "Runtime error in FormDrvConfig::radGridViewDevices_ValueChanging!", "", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }
        /// <summary>
        /// Virtual so subclasses can format their own columns. An override that does not call this
        /// one leaves the number column blank.
        /// </summary>
        protected virtual void radGridViewDevices_ViewCellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (e.Column.Name == CN_DEV_NUMBER)
            {
                // Numbers are produced at display time from the row position and are 1-based: row
                // index 0 shows "1". They follow the current sort and are never stored in the
                // cell.
                e.CellElement.Text = (e.CellElement.RowIndex + 1).ToString();
            }
        }
        /// <summary>
        /// When the user sorts the grid, sends the new device order to the driver and tells other
        /// views about it. It is virtual so a subclass can replace it.
        /// </summary>
        protected virtual void radGridViewDevices_SortChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            GridViewTemplate template = e.GridViewTemplate;
            if (template != null)
            {
                // The log entry is written on every sort change, before any of the checks below.
                this.parent.Write2LogViewer(RadFormMain.LOG_ENTRY_TYPES.information, "Device List has to be re-sorted!");

                // The array is sized from Rows.Count but filled from ChildRows, which is in the
                // newly displayed order, so temp lists the device names top to bottom.
                string[] temp = new string[template.Rows.Count];
                // t indexes temp and ends equal to ChildRows.Count.
                int t = 0;
                // When a filter hides rows, ChildRows is shorter than Rows and the name list would
                // not cover every device. The sort is therefore sent only when nothing is
                // filtered.
                if (template.Rows.Count == template.ChildRows.Count)
                {

                    foreach (GridViewRowInfo row in template.ChildRows)
                    {
                        // Each row's Tag must hold a CHFBObjectBase, and its Name is what the
                        // driver receives as the new position.
                        temp[t++] = (row.Tag as CHFBObjectBase).Name;
                    }
                    // The driver receives the full name order. Other views are told of the new
                    // order only when the driver accepts it.
                    if (this.channel.SortDevices(temp))
                    {
                        // The receivers get a new List built from temp, not the array itself.
                        this.OnChildListOrderChanged(this.channel.Name, new List<string>(temp));
                    }
                    else
                    {
                        // The message includes the channel's Last_COM_HResult, read right after
                        // SortDevices returns false.
                        DialogResult dres = RadMessageBox.Show(this, string.Format("Failed send sort request to VELRIRO! Error code from VELRIRO is {0}", this.channel.Last_COM_HResult), "", MessageBoxButtons.OK, RadMessageIcon.Error);
                    }
                }
                else
                {
                    // Nothing is sent while rows are hidden, and the grid's on-screen sort is not
                    // undone here.
                    DialogResult dres = RadMessageBox.Show(this, "Unable to send sort request to VELRIRO! Please clear all filters an try again!", "", MessageBoxButtons.OK, RadMessageIcon.Error);
                }
            }
        }

        /// <summary>
        /// Forwards the event unchanged to the inherited ChildObjectGridView_ContextMenuOpening.
        /// </summary>
        protected virtual void radGridViewDevices_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            this.ChildObjectGridView_ContextMenuOpening(sender, e);
        }

        /// <summary>
        /// Accepts "xxxx-yyyy" with two hex groups of at most four characters each, or a single hex
        /// group of at most four. It returns false for more than one dash, a group longer than four
        /// characters, or non-hex text. subnetID is set only when both groups have exactly four
        /// digits. "A1-00FF", a lone "1F" and "-" all return true with subnetID still null. An
        /// empty string fails the hex parse and returns false.
        /// </summary>
        protected bool CheckValidSubnetID(string newValue, out uint? subnetID)
        {
            // pattern for iFIX subnetID: xxxx-yyyy
            bool ret = true;
            bool isFirstValid = false;
            bool isSecondValid = false;
            uint tempOne = 0;
            uint tempTwo = 0;
            subnetID = null;

            // Split('-') gives one more part than there are dashes: "12-34" gives two parts,
            // "1234" gives one, and "1-2-3" gives three, which falls through to the final else.
            string[] parts = newValue.Split('-');
            if (parts.GetLength(0) == 2)
            {
                // Lengths are checked before any parse, so "12345-1" fails without parsing either
                // group.
                if ((parts[0].Length > 4) || (parts[1].Length > 4))
                {
                    ret = false;
                }
                else
                {
                    // An empty first group, as in "-00FF", skips the parse. ret stays true and
                    // isFirstValid stays false, so the call returns true with subnetID still null.
                    if (parts[0].Length >= 1)
                    {
                        // check if valid hex value
                        if (!uint.TryParse(parts[0], NumberStyles.HexNumber, null, out tempOne))
                        {
                            ret = false;
                        }
                        else // yes -> check length
                        {
                            // Only a full four-digit group counts toward subnetID; "A1" parses but
                            // leaves isFirstValid false.
                            if (parts[0].Length == 4)
                            {
                                isFirstValid = true;
                            }
                        }
                    }
                    // This block is reached only when the first group parsed or was empty.
                    if (ret)
                    {
                        if (parts[1].Length >= 1)
                        {
                            // check if valid hex value
                            if (!uint.TryParse(parts[1], NumberStyles.HexNumber, null, out tempTwo))
                            {
                                ret = false;
                            }
                            else // yes ->check length
                            {
                                if (parts[1].Length == 4)
                                {
                                    isSecondValid = true;
                                }
                            }
                        }

                        // compute result
                        if ((ret) && (isFirstValid == true) && (isSecondValid == true))
                        {
                            // The first group goes into the upper 16 bits and the second into the
                            // lower: "00A1-00FF" gives (0x00A1 << 16) | 0x00FF = 0x00A100FF. Each
                            // group is at most 0xFFFF, so the result fits in a uint.
                            subnetID = (tempOne << 16) | tempTwo;
                        }
                    }
                    else
                    {
                        ret = false;
                    }

                }
            }
            else if (parts.GetLength(0) == 1) // only a hex twoByteValue can be input
            {
                // check if valid hex value
                if (!uint.TryParse(parts[0], NumberStyles.HexNumber, null, out tempOne))
                {
                    // On the single-group path, "00FF" and "1F" return true, "12345" parses but
                    // then fails on length, and "" or "G1" fail the parse. subnetID stays null on
                    // this path in every case.
                    ret = false;
                }
                else if (parts[0].Length > 4)
                {
                    ret = false;
                }
            }
            else
            {
                // Two or more dashes give three or more parts and fail here.
                ret = false;
            }
            return ret;
        }

        #endregion

        #region common properties handled by all forms
        //
        // common properties handled by all forms
        //
        private void txtChannelName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Runs when the name box loses focus. Nothing is sent while fillingControls is set or
            // when the text already equals the channel's name.
            if (!this.fillingControls)
            {
                // Re-reading the channel by ID first makes the rename go to the instance the
                // parent currently holds.
                this.GetCurrentObject();
                if (this.channel != null)
                {
                    if (this.txtChannelName.Text != this.channel.Name)
                    {
                        // Captured before validation, because a successful validation leaves the
                        // new value in channel.Name. The dictionary, the tab strip and both name
                        // events need the old name.
                        string oldChannelName = this.channel.Name;
                        if (this.channel.ValidatePropertyValue(false, () => this.channel.Name, this.txtChannelName.Text))
                        {
                            // The cached channelName is set before the events below go out.
                            // Channel_PropertyValueChanged compares it with the event's object
                            // name, so it does not re-read the channel for this rename.
                            this.channelName = this.channel.Name;
                            this.parent.UpdateChannelNameInDictionary(oldChannelName, this.channel.Name);
                            this.UpdateNameInTabStrip(oldChannelName, this.channel.Name);
                            // Since driver properties window can be closed at the time an event is distributed to all forms. (i.e., the driver configuration window is not showing the driver device list (driver has no device) and the velriro properties window is closed) we have to pass the device pointer to the common event, because we cannot be sure that the device is still in the parents hfbdevicelist.
                            this.OnObjectPropertyValueChanged(this.channel, () => this.channel.Name);
                            this.OnObjectNameChanged(oldChannelName, this.channel.Name);
                            // The channel's own OnObjectNameChanged is called as well as the
                            // form's, so listeners on the channel object also learn of the rename.
                            this.channel.OnObjectNameChanged(oldChannelName, this.channel.Name);
                            e.Cancel = false;
                        }
                        else
                        {
                            // The first property reported with an error selects the message. With
                            // none reported, a generic text is shown.
                            if (this.channel.PropertiesWithErrors.Count > 0)
                            {
                                this.velriroErrorMsg = this.parent.GetVelriRoErrorMessage(this.channel.PropertiesWithErrors[0]);
                            }
                            else
                            {
                                this.velriroErrorMsg = "Unspecific validation error from VELRIRO received!";
                            }
                            RadMessageBox.Show(this, this.velriroErrorMsg, "VELRIRO reports the following error:", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error);
                            // Cancelling Validating keeps the focus in the name box until a value
                            // the driver accepts is entered.
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        private void txtChannelDesc_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same pattern as the name box, without the dictionary and tab updates. A successful
            // validation needs no further step, and a rejected one shows the error message and
            // keeps focus in the description box.
            if (!this.fillingControls)
            {
                this.GetCurrentObject();
                if (this.channel != null)
                {
                    if (this.txtChannelDesc.Text != this.channel.Description)
                    {
                        if (this.channel.ValidatePropertyValue(true, () => this.channel.Description, this.txtChannelDesc.Text))
                        {
                            // No event required
                            e.Cancel = false;
                        }
                        else
                        {
                            if (this.channel.PropertiesWithErrors.Count > 0)
                            {
                                this.velriroErrorMsg = this.parent.GetVelriRoErrorMessage(this.channel.PropertiesWithErrors[0]);
                            }
                            else
                            {
                                this.velriroErrorMsg = "Unspecific validation error from VELRIRO received!";
                            }
                            RadMessageBox.Show(this, this.velriroErrorMsg, "VELRIRO reports the following error:", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error);
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        private void checkBoxEnabled_CheckStateChanging(object sender, Telerik.WinControls.UI.CheckStateChangingEventArgs e)
        {
            // Validates the channel enable state before the check box changes, and cancelling
            // leaves the box in its old state.
            if (!this.fillingControls)
            {
                this.GetCurrentObject();
                // An indeterminate state maps to 0, like Unchecked.
                Int16 newValue = e.NewValue == System.Windows.Forms.CheckState.Checked ? (Int16)1 : (Int16)0;
                // When the value is unchanged, both validation and the enable-state event are
                // skipped.
                if (newValue != this.channel.EnabledNum)
                {
                    if (this.channel.ValidatePropertyValue(true, () => this.channel.EnabledNum, newValue))
                    {
                        e.Cancel = false;
                        // For performance reasons only trigger an event if needed.
                        OnObjectEnableStateChanged(this.channel.Name, this.channel.EnabledNum); // -> refreshes tabstrip
                    }
                    else
                    {
                        if (this.channel.PropertiesWithErrors.Count > 0)
                        {
                            this.velriroErrorMsg = this.parent.GetVelriRoErrorMessage(this.channel.PropertiesWithErrors[0]);
                        }
                        else
                        {
                            this.velriroErrorMsg = "Unspecific validation error from VELRIRO received!";
                        }
                        RadMessageBox.Show(this, this.velriroErrorMsg, "VELRIRO reports the following error:", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error);
                        e.Cancel = true;
                    }
                }
            }
        }
        private void dropDownListCommWay_SelectedIndexChanging(object sender, Telerik.WinControls.UI.Data.PositionChangingCancelEventArgs e)
        {
            // A negative position means no item is being selected, so nothing is validated.
            if (e.Position >= 0)
            {
                // Tag holds the enum value stored as an int in the constructor and is read back
                // here before the fillingControls test.
                IxroTra.CHFBChannel.CommWay_t NewValue = (IxroTra.CHFBChannel.CommWay_t)this.dropDownListCommWay.Items[e.Position].Tag;

                if (!this.fillingControls)
                {
                    this.GetCurrentObject();
                    if (this.channel != null)
                    {
                        // Set new value
                        if (this.channel.ValidatePropertyValue(true, () => this.channel.CommWay, NewValue))
                        {
                            e.Cancel = false;
                            // We cannot fire a event here, because the internal object type does not match to the specific one. We have to reload it in another method call.
                        }
                        else
                        {
                            if (this.channel.PropertiesWithErrors.Count > 0)
                            {
                                this.velriroErrorMsg = this.parent.GetVelriRoErrorMessage(this.channel.PropertiesWithErrors[0]);
                            }
                            else
                            {
                                this.velriroErrorMsg = "Unspecific validation error from VELRIRO received!";
                            }
                            RadMessageBox.Show(this, this.velriroErrorMsg, "VELRIRO reports the following error:", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error);
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        // With no channel found, the selection change is refused.
                        e.Cancel = true;
                    }
                }
            }
        }

        private void dropDownListCommWay_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // Skipped while fillingControls is true, so setting the selection in Initialize does not rebuild
            // the channel.
            if (!this.fillingControls)
            {
                // The out parameter replaces this.channel with a new instance of the subclass for
                // the chosen communication way. Its configuration and device list are read fresh
                // before the dock window is reloaded.
                this.channel.DrvObject.GetChannelByNameAndCreateCommWaySpecInstance(this.channel.Name, out this.channel);
                // The out argument writes this.channel directly. If the call leaves it null,
                // nothing more happens here.
                if (this.channel != null)
                {
                    this.channel.GetPropertyValues("Configuration");
                    this.channel.GetDeviceList();
                    // The reload is requested by the new instance's ID rather than by the instance
                    // itself.
                    this.OnReloadDockWindow(this.channel.DrvObjectID);
                    // the event has to be triggered (after this code) in the main window since we have to initiate a expensive window exchange.
                }
            }
        }
        private void radioButtonSyntaxS7NotIEC_ToggleStateChanging(object sender, StateChangingEventArgs e)
        {
            if (!this.fillingControls)
            {
                this.GetCurrentObject();
                Telerik.WinControls.Enumerations.ToggleState newValue = e.NewValue;

                // Only the button switching On validates. The Off transition of the previously
                // checked button in radPanel1 is ignored, so each switch is validated once.
                if (newValue == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    // Re-selecting the current syntax sends nothing to the driver.
                    if (this.channel.IOAddrSyntaxNum != IxroTra.CHFBChannel.IoAddrSyntaxNum_t.IO_ADDR_SYNTAX_NUM_S7_NOTATION_IEC)
                    {
                        if (this.channel.ValidatePropertyValue(true, () => this.channel.IOAddrSyntaxNum, CHFBChannel.IoAddrSyntaxNum_t.IO_ADDR_SYNTAX_NUM_S7_NOTATION_IEC))
                        {
                            e.Cancel = false;
                            // No change event required.
                        }
                        else
                        {
                            if (this.channel.PropertiesWithErrors.Count > 0)
                            {
                                this.velriroErrorMsg = this.parent.GetVelriRoErrorMessage(this.channel.PropertiesWithErrors[0]);
                            }
                            else
                            {
                                this.velriroErrorMsg = "Unspecific validation error from VELRIRO received!";
                            }
                            RadMessageBox.Show(this, this.velriroErrorMsg, "VELRIRO reports the following error:", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error);
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        private void radioButtonSyntaxS7NotIEC_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
        }

        private void radioButtonSyntaxS7NotGer_ToggleStateChanging(object sender, StateChangingEventArgs e)
        {
            // Same steps as the IEC button, for IO_ADDR_SYNTAX_NUM_S7_NOTATION_GERMAN: only the On
            // transition validates, and re-selecting the current value sends nothing.
            if (!this.fillingControls)
            {
                this.GetCurrentObject();
                Telerik.WinControls.Enumerations.ToggleState newValue = e.NewValue;

                if (newValue == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    if (this.channel.IOAddrSyntaxNum != IxroTra.CHFBChannel.IoAddrSyntaxNum_t.IO_ADDR_SYNTAX_NUM_S7_NOTATION_GERMAN)
                    {
                        if (this.channel.ValidatePropertyValue(true, () => this.channel.IOAddrSyntaxNum, CHFBChannel.IoAddrSyntaxNum_t.IO_ADDR_SYNTAX_NUM_S7_NOTATION_GERMAN))
                        {
                            e.Cancel = false;
                            // No change event required.
                        }
                        else
                        {
                            if (this.channel.PropertiesWithErrors.Count > 0)
                            {
                                this.velriroErrorMsg = this.parent.GetVelriRoErrorMessage(this.channel.PropertiesWithErrors[0]);
                            }
                            else
                            {
                                this.velriroErrorMsg = "Unspecific validation error from VELRIRO received!";
                            }
                            RadMessageBox.Show(this, this.velriroErrorMsg, "VELRIRO reports the following error:", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error);
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        private void radioButtonSyntaxS7M_ToggleStateChanging(object sender, StateChangingEventArgs e)
        {
            // Same steps as the IEC button, for IO_ADDR_SYNTAX_NUM_S7M_COMPATIBLE.
            if (!this.fillingControls)
            {
                this.GetCurrentObject();
                Telerik.WinControls.Enumerations.ToggleState newValue = e.NewValue;

                if (newValue == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    if (this.channel.IOAddrSyntaxNum != IxroTra.CHFBChannel.IoAddrSyntaxNum_t.IO_ADDR_SYNTAX_NUM_S7M_COMPATIBLE)
                    {
                        if (this.channel.ValidatePropertyValue(true, () => this.channel.IOAddrSyntaxNum, CHFBChannel.IoAddrSyntaxNum_t.IO_ADDR_SYNTAX_NUM_S7M_COMPATIBLE))
                        {
                            e.Cancel = false;
                            // No change event required.
                        }
                        else
                        {
                            if (this.channel.PropertiesWithErrors.Count > 0)
                            {
                                this.velriroErrorMsg = this.parent.GetVelriRoErrorMessage(this.channel.PropertiesWithErrors[0]);
                            }
                            else
                            {
                                this.velriroErrorMsg = "Unspecific validation error from VELRIRO received!";
                            }
                            RadMessageBox.Show(this, this.velriroErrorMsg, "VELRIRO reports the following error:", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error);
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        private void radioButtonOffsetByte_ToggleStateChanging(object sender, StateChangingEventArgs e)
        {
            if (!this.fillingControls)
            {
                this.GetCurrentObject();
                // Only the byte button has a Changing handler, so it covers both choices. Turning
                // it On asks for "B". Selecting the element button turns it Off, which asks for
                // "E". A handler on the element button as well would validate the same change
                // twice.
                string newValue = (e.NewValue == Telerik.WinControls.Enumerations.ToggleState.On) ? "B" : "E";

                // For example, clicking the element button while RegOffsetAsc is "B" turns the
                // byte button Off, so newValue is "E", which differs and is validated; if it is
                // rejected, cancelling keeps the byte button On. Re-clicking the checked button
                // sends nothing.
                if (this.channel.RegOffsetAsc != newValue)
                {
                    if (this.channel.ValidatePropertyValue(true, () => this.channel.RegOffsetAsc, newValue))
                    {
                        e.Cancel = false;
                    }
                    else
                    {
                        if (this.channel.PropertiesWithErrors.Count > 0)
                        {
                            this.velriroErrorMsg = this.parent.GetVelriRoErrorMessage(this.channel.PropertiesWithErrors[0]);
                        }
                        else
                        {
                            this.velriroErrorMsg = "Unspecific validation error from VELRIRO received!";
                        }
                        RadMessageBox.Show(this, this.velriroErrorMsg, "VELRIRO reports the following error:", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error);
                        e.Cancel = true;
                    }
                }
            }
        }

        #endregion

        #region ChildObject methods
        //
        // ChildObjectManagement methods
        //
        protected override bool MoveObjectInVELRIRO(int moveHandle, bool insertBefore, int targetHandle)
        {
            // The handles are passed unchanged, and the result is the driver's success flag.
            return this.channel.MoveDevice(moveHandle, insertBefore, targetHandle);
        }

        /// <summary>
        /// Hands the chosen device to the parent's editor by its DrvObjectID.
        /// </summary>
        protected override void EditObject(uint objectID)
        {
            if (this.radGridViewDevices.SelectedRows != null && this.radGridViewDevices.SelectedRows.Count > 0)
            {
                // The selected row, not the objectID argument, decides which device is edited.
                // With no selection, nothing happens.
                this.parent.EditDevice((this.radGridViewDevices.SelectedRows[0].Tag as CHFBObjectBase).DrvObjectID);
            }
        }
        protected override void DuplicateObject(uint objectID)
        {
            if (this.radGridViewDevices.SelectedRows != null && this.radGridViewDevices.SelectedRows.Count > 0)
            {
                // Yes duplicates the device together with its data blocks, No duplicates the
                // device only, and Cancel does nothing.
                DialogResult dres = RadMessageBox.Show(this, "Do you want to duplicate the device AND the underlying data blocks?\n(When selecting NO only the device will be duplicated)", "", MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);
                switch (dres)
                {
                    case DialogResult.Yes:
                        this.parent.DuplicateDevice((this.radGridViewDevices.SelectedRows[0].Tag as CHFBObjectBase).DrvObjectID, true);
                        break;
                    case DialogResult.No:
                        this.parent.DuplicateDevice((this.radGridViewDevices.SelectedRows[0].Tag as CHFBObjectBase).DrvObjectID, false);
                        break;
                }
            }
        }
        protected override void AppendObject(uint deviceObjectID)
        {
            // Round the device ID down to get the channel ID
            UInt32 channelID = (UInt32)((uint)Math.Floor((decimal)deviceObjectID / 1000000) * 1000000);

            // Decimal division, then Math.Floor: 3004005 / 1000000 = 3.004005, floored to 3, and 3
            // times 1000000 gives 3000000, which goes to AddDevice. Any ID below 1000000 gives 0.
            this.parent.AddDevice(channelID);
        }

        protected override void InsertObjectAbove(uint objectID)
        {
            if (this.radGridViewDevices.SelectedRows != null && this.radGridViewDevices.SelectedRows.Count > 0)
            {
                // Both insert methods pass this form's channelID field, whereas AppendObject
                // derives the channel ID from its argument.
                this.parent.InsertDevice(CHFBObjectBase.Add_Positions.above, this.channelID, (this.radGridViewDevices.SelectedRows[0].Tag as CHFBObjectBase).DrvObjectID);
            }
            else
            {
                // With no selection, 0 is passed as the reference device ID.
                this.parent.InsertDevice(CHFBObjectBase.Add_Positions.above, this.channelID, 0);
            }
        }

        protected override void InsertObjectBelow(uint objectID)
        {
            if (this.radGridViewDevices.SelectedRows != null && this.radGridViewDevices.SelectedRows.Count > 0)
            {
                this.parent.InsertDevice(CHFBObjectBase.Add_Positions.below, this.channelID, (this.radGridViewDevices.SelectedRows[0].Tag as CHFBObjectBase).DrvObjectID);
            }
            else
            {
                this.parent.InsertDevice(CHFBObjectBase.Add_Positions.below, this.channelID, 0);
            }
        }

        protected override bool DeleteObject(uint objectID)
        {
            // The parent deletes by the objectID passed in, independent of the grid selection.
            return this.parent.DeleteDevice(objectID);
        }
        #endregion

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Requests are queued only while the statistics panel is expanded, so a collapsed
            // panel causes no statistics reads from this form. The form is passed as receiver, and
            // results return through ProcessStatisticsObject.
            if (this.collapsiblePanelStatistics.IsExpanded)
            {
                OnlineThreadRequestQueue.OnlineRequest request = new OnlineThreadRequestQueue.OnlineRequest(OnlineThreadRequestQueue.OnlineRequest.OnlineRequestType.ReadStatistics, this.channel, this);
                // Add only queues the request, and this handler does not wait for a result.
                this.parent.StatisticsRequestQueue.Add(request);
            }
        }

        public override void ProcessStatisticsObject(CHFBObjectBase solneniaObject, OnlineThreadRequestQueue.OnlineRequest.OnlineRequestType requestType)
        {
            // Other request types are ignored. solneniaObject must be a CHFBChannel, or the casts
            // throw.
            if (requestType == OnlineThreadRequestQueue.OnlineRequest.OnlineRequestType.ReadStatistics)
            {
                // Each counter is written into its box as its default ToString text. Boxes that
                // InitializeComponent hides, such as demanded bytes and fragments, are still
                // filled.
                txtStatRequests.Text = ((CHFBChannel)solneniaObject).MsgTransmitCount.ToString();
                txtStatResponses.Text = ((CHFBChannel)solneniaObject).MsgReceiveCount.ToString();
                txtStatIndications.Text = ((CHFBChannel)solneniaObject).UnsolCount.ToString();
                txtStatTimeouts.Text = ((CHFBChannel)solneniaObject).MsgTimeoutCount.ToString();
                txtStatRetries.Text = ((CHFBChannel)solneniaObject).MsgRetryCount.ToString();
                txtStatErrors.Text = ((CHFBChannel)solneniaObject).MsgErrorCount.ToString();
                txtStatOverruns.Text = ((CHFBChannel)solneniaObject).PollOverrunCount.ToString();
                txtStatNoOfDevices.Text = ((CHFBChannel)solneniaObject).DeviceCount.ToString();
                txtStatNoOfBlocks.Text = ((CHFBChannel)solneniaObject).DataBlockCount.ToString();
                txtStatNoOfBytes.Text = ((CHFBChannel)solneniaObject).DataBlockLength.ToString();
                txtStatDemandedBytes.Text = ((CHFBChannel)solneniaObject).CurrReqBytes.ToString();
                txtStatDemandedFragments.Text = ((CHFBChannel)solneniaObject).FragmentCount.ToString();
                txtStatTelesPerSec.Text = ((CHFBChannel)solneniaObject).TelesPerSecond.ToString();
                txtStatBytesPerSec.Text = ((CHFBChannel)solneniaObject).BytesPerSecond.ToString();
                txtStatPendWriteReqCur.Text = ((CHFBChannel)solneniaObject).PendingWritesCurr.ToString();
                txtStatPendWriteReqMax.Text = ((CHFBChannel)solneniaObject).PendingWritesMax.ToString();
                txtStatConnEstablished.Text = ((CHFBChannel)solneniaObject).ConnEstablished.ToString();
            }
        }

        private void btnSymbolDocWindow_Click(object sender, EventArgs e)
        {
            // The tab title is the communication way name followed by " Channel Symbols". It
            // receives the embedded control's SymbolTable.
            this.parent.ShowDrvSymbolDialog(this.channel.CommWayName + " Channel Symbols", this.channel.DrvObject, this.channel, this.userControlDrvSymbols.SymbolTable);
        }

        public override void GetAllGroupBoxesOfForm(ref List<RadGroupBox> groupBoxes)
        {
            // Appends in on-screen order and does not clear the list first.
            groupBoxes.Add(this.groupBoxCommonSettings);
            groupBoxes.Add(this.groupBoxDeviceList);
            groupBoxes.Add(this.groupBoxSymbols);
            groupBoxes.Add(this.groupBoxStatistics);
        }

        private void radGridViewDevices_Enter(object sender, EventArgs e)
        {
            // Entering the grid points the ribbon's device actions at this form's child object
            // handlers, replacing the previous ribbon context.
            CommonRibbonActionDelegates actions = new CommonRibbonActionDelegates("Device List Actions");
            actions.RibbonActionButtonDuplicate_Click = this.ChildObjectDuplicate_Click;
            actions.RibbonActionButtonInsertAbove_Click = this.ChildObjectInsertAbove_Click;
            actions.RibbonActionButtonInsertBelow_Click = this.ChildObjectInsertBelow_Click;
            actions.RibbonActionButtonAppend_Click = this.ChildObjectAppend_Click;
            actions.RibbonActionButtonEdit_Click = this.ChildObjectEdit_Click;
            actions.RibbonActionButtonDelete_Click = this.ChildObjectDelete_Click;
            this.parent.ActiveRibbonContext = actions;
        }

        protected override void Dispose(bool disposing)
        {
            // components owns timer1, which was created with this.components, so disposing
            // components also disposes the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs in every case, whether or not components was created.
            base.Dispose(disposing);
        }

        /// <summary>
        /// All three collapsible panels start collapsed here, and the timer interval is 1000 ms.
        /// The name and description MaxLength values set here are replaced in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition3 = new Telerik.WinControls.UI.TableViewDefinition();
            this.ControlsContainer = new Telerik.WinControls.UI.CollapsiblePanelControlsContainer();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.radioButtonOffsetElement = new Telerik.WinControls.UI.RadRadioButton();
            this.radioButtonOffsetByte = new Telerik.WinControls.UI.RadRadioButton();
            this.collapsiblePanelStatistics = new Telerik.WinControls.UI.RadCollapsiblePanel();
            this.lblNumOfDevices = new Telerik.WinControls.UI.RadLabel();
            this.txtStatNoOfDevices = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.radSeparator8 = new Telerik.WinControls.UI.RadSeparator();
            this.lblTelesPerSec = new Telerik.WinControls.UI.RadLabel();
            this.txtStatBytesPerSec = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radSeparator7 = new Telerik.WinControls.UI.RadSeparator();
            this.lblSpare = new Telerik.WinControls.UI.RadLabel();
            this.cbStatSpare = new Telerik.WinControls.UI.RadCheckBox();
            this.lblMaxPendWriteReqs = new Telerik.WinControls.UI.RadLabel();
            this.txtStatPendWriteReqMax = new Telerik.WinControls.UI.RadTextBox();
            this.lblPendWriteReqs = new Telerik.WinControls.UI.RadLabel();
            this.txtStatPendWriteReqCur = new Telerik.WinControls.UI.RadTextBox();
            this.lblBytesPerSec = new Telerik.WinControls.UI.RadLabel();
            this.txtStatTelesPerSec = new Telerik.WinControls.UI.RadTextBox();
            this.radSeparator3 = new Telerik.WinControls.UI.RadSeparator();
            this.lblFragments = new Telerik.WinControls.UI.RadLabel();
            this.txtStatDemandedFragments = new Telerik.WinControls.UI.RadTextBox();
            this.lblDemandedbytes = new Telerik.WinControls.UI.RadLabel();
            this.txtStatDemandedBytes = new Telerik.WinControls.UI.RadTextBox();
            this.radSeparator4 = new Telerik.WinControls.UI.RadSeparator();
            this.lblSpare2 = new Telerik.WinControls.UI.RadLabel();
            this.txtStatConnEstablished = new Telerik.WinControls.UI.RadTextBox();
            this.lblTotalBytes = new Telerik.WinControls.UI.RadLabel();
            this.lblNumOfDataBlocks = new Telerik.WinControls.UI.RadLabel();
            this.txtStatNoOfBytes = new Telerik.WinControls.UI.RadTextBox();
            this.txtStatNoOfBlocks = new Telerik.WinControls.UI.RadTextBox();
            this.radSeparator5 = new Telerik.WinControls.UI.RadSeparator();
            this.lblOverruns = new Telerik.WinControls.UI.RadLabel();
            this.txtStatOverruns = new Telerik.WinControls.UI.RadTextBox();
            this.lblIndications = new Telerik.WinControls.UI.RadLabel();
            this.txtStatIndications = new Telerik.WinControls.UI.RadTextBox();
            this.lblErrors = new Telerik.WinControls.UI.RadLabel();
            this.txtStatErrors = new Telerik.WinControls.UI.RadTextBox();
            this.lblRetries = new Telerik.WinControls.UI.RadLabel();
            this.txtStatRetries = new Telerik.WinControls.UI.RadTextBox();
            this.lblTimeouts = new Telerik.WinControls.UI.RadLabel();
            this.txtStatTimeouts = new Telerik.WinControls.UI.RadTextBox();
            this.lblResponses = new Telerik.WinControls.UI.RadLabel();
            this.txtStatResponses = new Telerik.WinControls.UI.RadTextBox();
            this.lblRequests = new Telerik.WinControls.UI.RadLabel();
            this.txtStatRequests = new Telerik.WinControls.UI.RadTextBox();
            this.radSeparator6 = new Telerik.WinControls.UI.RadSeparator();
            this.dropDownListCommWay = new Telerik.WinControls.UI.RadDropDownList();
            this.radioButtonSyntaxS7NotGer = new Telerik.WinControls.UI.RadRadioButton();
            this.radioButtonSyntaxS7NotIEC = new Telerik.WinControls.UI.RadRadioButton();
            this.radioButtonSyntaxS7M = new Telerik.WinControls.UI.RadRadioButton();
            this.checkBoxEnabled = new Telerik.WinControls.UI.RadCheckBox();
            this.radLblChannelDesc = new Telerik.WinControls.UI.RadLabel();
            this.txtChannelDesc = new Telerik.WinControls.UI.RadTextBox();
            this.radLblChannelName = new Telerik.WinControls.UI.RadLabel();
            this.txtChannelName = new Telerik.WinControls.UI.RadTextBox();
            this.groupBoxCommonSettings = new Telerik.WinControls.UI.RadGroupBox();
            this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.groupBoxDeviceList = new Telerik.WinControls.UI.RadGroupBox();
            this.collapsiblePanelDevices = new Telerik.WinControls.UI.RadCollapsiblePanel();
            this.radGridViewDevices = new Telerik.WinControls.UI.RadGridView();
            this.groupBoxStatistics = new Telerik.WinControls.UI.RadGroupBox();
            this.radSplitContainer1 = new Telerik.WinControls.UI.RadSplitContainer();
            this.splitPanel1 = new Telerik.WinControls.UI.SplitPanel();
            this.groupBoxSymbols = new Telerik.WinControls.UI.RadGroupBox();
            this.btnSymbolDocWindow = new Telerik.WinControls.UI.RadButton();
            this.collapsiblePanelSymbols = new Telerik.WinControls.UI.RadCollapsiblePanel();
            this.userControlDrvSymbols = new Userinterface.UserControlDrvSymbols();
            this.lblObjectID = new Telerik.WinControls.UI.RadLabel();
            this.splitPanel2 = new Telerik.WinControls.UI.SplitPanel();
            this.radSpellChecker1 = new Telerik.WinControls.UI.RadSpellChecker();
            ((System.ComponentModel.ISupportInitialize)(this.BasePanel)).BeginInit();
            this.BasePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ControlsContainer)).BeginInit();
            this.ControlsContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonOffsetElement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonOffsetByte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelStatistics)).BeginInit();
            this.collapsiblePanelStatistics.PanelContainer.SuspendLayout();
            this.collapsiblePanelStatistics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblNumOfDevices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatNoOfDevices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTelesPerSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatBytesPerSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSpare)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatSpare)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaxPendWriteReqs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatPendWriteReqMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPendWriteReqs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatPendWriteReqCur)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBytesPerSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatTelesPerSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFragments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatDemandedFragments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDemandedbytes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatDemandedBytes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSpare2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatConnEstablished)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalBytes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNumOfDataBlocks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatNoOfBytes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatNoOfBlocks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOverruns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatOverruns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIndications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatIndications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTimeouts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatTimeouts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblResponses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatResponses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRequests)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatRequests)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownListCommWay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonSyntaxS7NotGer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonSyntaxS7NotIEC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonSyntaxS7M)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLblChannelDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChannelDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLblChannelName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChannelName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxCommonSettings)).BeginInit();
            this.groupBoxCommonSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).BeginInit();
            this.radPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDeviceList)).BeginInit();
            this.groupBoxDeviceList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelDevices)).BeginInit();
            this.collapsiblePanelDevices.PanelContainer.SuspendLayout();
            this.collapsiblePanelDevices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewDevices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewDevices.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxStatistics)).BeginInit();
            this.groupBoxStatistics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).BeginInit();
            this.radSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).BeginInit();
            this.splitPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxSymbols)).BeginInit();
            this.groupBoxSymbols.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSymbolDocWindow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelSymbols)).BeginInit();
            this.collapsiblePanelSymbols.PanelContainer.SuspendLayout();
            this.collapsiblePanelSymbols.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblObjectID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
            this.splitPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // BasePanel
            // 
            this.BasePanel.Controls.Add(this.radSplitContainer1);
            this.BasePanel.Size = new System.Drawing.Size(946, 790);
            this.BasePanel.Controls.SetChildIndex(this.radSplitContainer1, 0);
            // 
            // ControlsContainer
            // 
            this.ControlsContainer.Location = new System.Drawing.Point(0, 26);
            this.ControlsContainer.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.ControlsContainer.Name = "ControlsContainer";
            this.ControlsContainer.Padding = new System.Windows.Forms.Padding(0);
            this.ControlsContainer.Size = new System.Drawing.Size(782, 144);
            this.ControlsContainer.TabIndex = 0;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            // 
            // radioButtonOffsetElement
            // 
            this.radioButtonOffsetElement.Font = new System.Drawing.Font("Arial", 9F);
            this.radioButtonOffsetElement.Location = new System.Drawing.Point(114, 4);
            this.radioButtonOffsetElement.Name = "radioButtonOffsetElement";
            this.radioButtonOffsetElement.Size = new System.Drawing.Size(125, 17);
            this.radioButtonOffsetElement.TabIndex = 1;
            this.radioButtonOffsetElement.Text = "...is Element Offset";
            // 
            // radioButtonOffsetByte
            // 
            this.radioButtonOffsetByte.Font = new System.Drawing.Font("Arial", 9F);
            this.radioButtonOffsetByte.Location = new System.Drawing.Point(4, 4);
            this.radioButtonOffsetByte.Name = "radioButtonOffsetByte";
            this.radioButtonOffsetByte.Size = new System.Drawing.Size(104, 17);
            this.radioButtonOffsetByte.TabIndex = 0;
            this.radioButtonOffsetByte.Text = "...is Byte Offset";
            this.radioButtonOffsetByte.ToggleStateChanging += new Telerik.WinControls.UI.StateChangingEventHandler(this.radioButtonOffsetByte_ToggleStateChanging);
            // 
            // collapsiblePanelStatistics
            // 
            this.collapsiblePanelStatistics.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.collapsiblePanelStatistics.IsExpanded = false;
            this.collapsiblePanelStatistics.Location = new System.Drawing.Point(13, 21);
            this.collapsiblePanelStatistics.Name = "collapsiblePanelStatistics";
            this.collapsiblePanelStatistics.OwnerBoundsCache = new System.Drawing.Rectangle(13, 21, 768, 246);
            // 
            // collapsiblePanelStatistics.PanelContainer
            // 
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.lblNumOfDevices);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatNoOfDevices);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radLabel6);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radSeparator8);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.lblTelesPerSec);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatBytesPerSec);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radLabel4);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radLabel3);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radSeparator7);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.lblSpare);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.cbStatSpare);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.lblMaxPendWriteReqs);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatPendWriteReqMax);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.lblPendWriteReqs);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatPendWriteReqCur);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.lblBytesPerSec);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatTelesPerSec);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radSeparator3);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.lblFragments);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatDemandedFragments);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.lblDemandedbytes);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatDemandedBytes);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radSeparator4);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.lblSpare2);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatConnEstablished);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.lblTotalBytes);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.lblNumOfDataBlocks);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatNoOfBytes);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatNoOfBlocks);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radSeparator5);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.lblOverruns);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatOverruns);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.lblIndications);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatIndications);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.lblErrors);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatErrors);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.lblRetries);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatRetries);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.lblTimeouts);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatTimeouts);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.lblResponses);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatResponses);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.lblRequests);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatRequests);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radSeparator6);
            this.collapsiblePanelStatistics.PanelContainer.Size = new System.Drawing.Size(0, 0);
            this.collapsiblePanelStatistics.ShowHeaderLine = false;
            this.collapsiblePanelStatistics.Size = new System.Drawing.Size(768, 21);
            this.collapsiblePanelStatistics.TabIndex = 43;
            // 
            // lblNumOfDevices
            // 
            this.lblNumOfDevices.Font = new System.Drawing.Font("Arial", 9F);
            this.lblNumOfDevices.Location = new System.Drawing.Point(261, 38);
            this.lblNumOfDevices.Name = "lblNumOfDevices";
            this.lblNumOfDevices.Size = new System.Drawing.Size(115, 17);
            this.lblNumOfDevices.TabIndex = 59;
            this.lblNumOfDevices.Text = "Number of Devices:";
            // 
            // txtStatNoOfDevices
            // 
            this.txtStatNoOfDevices.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatNoOfDevices.Location = new System.Drawing.Point(376, 37);
            this.txtStatNoOfDevices.Name = "txtStatNoOfDevices";
            this.txtStatNoOfDevices.Size = new System.Drawing.Size(73, 19);
            this.txtStatNoOfDevices.TabIndex = 58;
            // 
            // radLabel6
            // 
            this.radLabel6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.radLabel6.Location = new System.Drawing.Point(10, 5);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(47, 17);
            this.radLabel6.TabIndex = 57;
            this.radLabel6.Text = "Totals:";
            // 
            // radSeparator8
            // 
            this.radSeparator8.Location = new System.Drawing.Point(10, 14);
            this.radSeparator8.Name = "radSeparator8";
            this.radSeparator8.Size = new System.Drawing.Size(212, 22);
            this.radSeparator8.TabIndex = 56;
            // 
            // lblTelesPerSec
            // 
            this.lblTelesPerSec.Font = new System.Drawing.Font("Arial", 9F);
            this.lblTelesPerSec.Location = new System.Drawing.Point(485, 68);
            this.lblTelesPerSec.Name = "lblTelesPerSec";
            this.lblTelesPerSec.Size = new System.Drawing.Size(94, 17);
            this.lblTelesPerSec.TabIndex = 55;
            this.lblTelesPerSec.Text = "Telegrams/sec.:";
            // 
            // txtStatBytesPerSec
            // 
            this.txtStatBytesPerSec.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatBytesPerSec.Location = new System.Drawing.Point(718, 67);
            this.txtStatBytesPerSec.Name = "txtStatBytesPerSec";
            this.txtStatBytesPerSec.Size = new System.Drawing.Size(42, 19);
            this.txtStatBytesPerSec.TabIndex = 54;
            // 
            // radLabel4
            // 
            this.radLabel4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.radLabel4.Location = new System.Drawing.Point(487, 5);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(86, 17);
            this.radLabel4.TabIndex = 53;
            this.radLabel4.Text = "Performance:";
            // 
            // radLabel3
            // 
            this.radLabel3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.radLabel3.Location = new System.Drawing.Point(263, 5);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(92, 17);
            this.radLabel3.TabIndex = 52;
            this.radLabel3.Text = "Configuration:";
            // 
            // radSeparator7
            // 
            this.radSeparator7.Location = new System.Drawing.Point(263, 14);
            this.radSeparator7.Name = "radSeparator7";
            this.radSeparator7.Size = new System.Drawing.Size(185, 22);
            this.radSeparator7.TabIndex = 51;
            // 
            // lblSpare
            // 
            this.lblSpare.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblSpare.Location = new System.Drawing.Point(263, 128);
            this.lblSpare.Name = "lblSpare";
            this.lblSpare.Size = new System.Drawing.Size(85, 17);
            this.lblSpare.TabIndex = 50;
            this.lblSpare.Text = "Connections:";
            // 
            // cbStatSpare
            // 
            this.cbStatSpare.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.cbStatSpare.Font = new System.Drawing.Font("Arial", 9F);
            this.cbStatSpare.Location = new System.Drawing.Point(261, 188);
            this.cbStatSpare.Name = "cbStatSpare";
            this.cbStatSpare.Size = new System.Drawing.Size(53, 17);
            this.cbStatSpare.TabIndex = 49;
            this.cbStatSpare.Text = "Spare";
            this.cbStatSpare.Visible = false;
            // 
            // lblMaxPendWriteReqs
            // 
            this.lblMaxPendWriteReqs.Font = new System.Drawing.Font("Arial", 9F);
            this.lblMaxPendWriteReqs.Location = new System.Drawing.Point(647, 98);
            this.lblMaxPendWriteReqs.Name = "lblMaxPendWriteReqs";
            this.lblMaxPendWriteReqs.Size = new System.Drawing.Size(37, 17);
            this.lblMaxPendWriteReqs.TabIndex = 45;
            this.lblMaxPendWriteReqs.Text = "Max.:";
            // 
            // txtStatPendWriteReqMax
            // 
            this.txtStatPendWriteReqMax.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatPendWriteReqMax.Location = new System.Drawing.Point(718, 97);
            this.txtStatPendWriteReqMax.Name = "txtStatPendWriteReqMax";
            this.txtStatPendWriteReqMax.Size = new System.Drawing.Size(42, 19);
            this.txtStatPendWriteReqMax.TabIndex = 46;
            // 
            // lblPendWriteReqs
            // 
            this.lblPendWriteReqs.Font = new System.Drawing.Font("Arial", 9F);
            this.lblPendWriteReqs.Location = new System.Drawing.Point(485, 98);
            this.lblPendWriteReqs.Name = "lblPendWriteReqs";
            this.lblPendWriteReqs.Size = new System.Drawing.Size(110, 17);
            this.lblPendWriteReqs.TabIndex = 44;
            this.lblPendWriteReqs.Text = "Pend. Write Reqs.:";
            // 
            // txtStatPendWriteReqCur
            // 
            this.txtStatPendWriteReqCur.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatPendWriteReqCur.Location = new System.Drawing.Point(595, 97);
            this.txtStatPendWriteReqCur.Name = "txtStatPendWriteReqCur";
            this.txtStatPendWriteReqCur.Size = new System.Drawing.Size(42, 19);
            this.txtStatPendWriteReqCur.TabIndex = 43;
            // 
            // lblBytesPerSec
            // 
            this.lblBytesPerSec.Font = new System.Drawing.Font("Arial", 9F);
            this.lblBytesPerSec.Location = new System.Drawing.Point(647, 68);
            this.lblBytesPerSec.Name = "lblBytesPerSec";
            this.lblBytesPerSec.Size = new System.Drawing.Size(67, 17);
            this.lblBytesPerSec.TabIndex = 39;
            this.lblBytesPerSec.Text = "Bytes/sec.:";
            // 
            // txtStatTelesPerSec
            // 
            this.txtStatTelesPerSec.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatTelesPerSec.Location = new System.Drawing.Point(595, 67);
            this.txtStatTelesPerSec.Name = "txtStatTelesPerSec";
            this.txtStatTelesPerSec.Size = new System.Drawing.Size(42, 19);
            this.txtStatTelesPerSec.TabIndex = 38;
            // 
            // radSeparator3
            // 
            this.radSeparator3.Location = new System.Drawing.Point(487, 14);
            this.radSeparator3.Name = "radSeparator3";
            this.radSeparator3.Size = new System.Drawing.Size(273, 22);
            this.radSeparator3.TabIndex = 30;
            // 
            // lblFragments
            // 
            this.lblFragments.Font = new System.Drawing.Font("Arial", 9F);
            this.lblFragments.Location = new System.Drawing.Point(647, 158);
            this.lblFragments.Name = "lblFragments";
            this.lblFragments.Size = new System.Drawing.Size(69, 17);
            this.lblFragments.TabIndex = 37;
            this.lblFragments.Text = "Fragments:";
            this.lblFragments.Visible = false;
            // 
            // txtStatDemandedFragments
            // 
            this.txtStatDemandedFragments.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatDemandedFragments.Location = new System.Drawing.Point(718, 157);
            this.txtStatDemandedFragments.Name = "txtStatDemandedFragments";
            this.txtStatDemandedFragments.Size = new System.Drawing.Size(42, 19);
            this.txtStatDemandedFragments.TabIndex = 36;
            this.txtStatDemandedFragments.Visible = false;
            // 
            // lblDemandedbytes
            // 
            this.lblDemandedbytes.Font = new System.Drawing.Font("Arial", 9F);
            this.lblDemandedbytes.Location = new System.Drawing.Point(485, 158);
            this.lblDemandedbytes.Name = "lblDemandedbytes";
            this.lblDemandedbytes.Size = new System.Drawing.Size(105, 17);
            this.lblDemandedbytes.TabIndex = 35;
            this.lblDemandedbytes.Text = "Demanded Bytes:";
            this.lblDemandedbytes.Visible = false;
            // 
            // txtStatDemandedBytes
            // 
            this.txtStatDemandedBytes.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatDemandedBytes.Location = new System.Drawing.Point(595, 157);
            this.txtStatDemandedBytes.Name = "txtStatDemandedBytes";
            this.txtStatDemandedBytes.Size = new System.Drawing.Size(42, 19);
            this.txtStatDemandedBytes.TabIndex = 34;
            this.txtStatDemandedBytes.Visible = false;
            // 
            // radSeparator4
            // 
            this.radSeparator4.Location = new System.Drawing.Point(455, 24);
            this.radSeparator4.Name = "radSeparator4";
            this.radSeparator4.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radSeparator4.Size = new System.Drawing.Size(31, 182);
            this.radSeparator4.TabIndex = 29;
            // 
            // lblSpare2
            // 
            this.lblSpare2.Font = new System.Drawing.Font("Arial", 9F);
            this.lblSpare2.Location = new System.Drawing.Point(261, 158);
            this.lblSpare2.Name = "lblSpare2";
            this.lblSpare2.Size = new System.Drawing.Size(74, 17);
            this.lblSpare2.TabIndex = 23;
            this.lblSpare2.Text = "Established:";
            // 
            // txtStatConnEstablished
            // 
            this.txtStatConnEstablished.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatConnEstablished.Location = new System.Drawing.Point(376, 157);
            this.txtStatConnEstablished.Name = "txtStatConnEstablished";
            this.txtStatConnEstablished.Size = new System.Drawing.Size(73, 19);
            this.txtStatConnEstablished.TabIndex = 22;
            // 
            // lblTotalBytes
            // 
            this.lblTotalBytes.Font = new System.Drawing.Font("Arial", 9F);
            this.lblTotalBytes.Location = new System.Drawing.Point(261, 98);
            this.lblTotalBytes.Name = "lblTotalBytes";
            this.lblTotalBytes.Size = new System.Drawing.Size(101, 17);
            this.lblTotalBytes.TabIndex = 19;
            this.lblTotalBytes.Text = "Total Data Bytes:";
            // 
            // lblNumOfDataBlocks
            // 
            this.lblNumOfDataBlocks.Font = new System.Drawing.Font("Arial", 9F);
            this.lblNumOfDataBlocks.Location = new System.Drawing.Point(261, 68);
            this.lblNumOfDataBlocks.Name = "lblNumOfDataBlocks";
            this.lblNumOfDataBlocks.Size = new System.Drawing.Size(107, 17);
            this.lblNumOfDataBlocks.TabIndex = 17;
            this.lblNumOfDataBlocks.Text = "Number of Blocks:";
            // 
            // txtStatNoOfBytes
            // 
            this.txtStatNoOfBytes.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatNoOfBytes.Location = new System.Drawing.Point(376, 97);
            this.txtStatNoOfBytes.Name = "txtStatNoOfBytes";
            this.txtStatNoOfBytes.Size = new System.Drawing.Size(73, 19);
            this.txtStatNoOfBytes.TabIndex = 18;
            // 
            // txtStatNoOfBlocks
            // 
            this.txtStatNoOfBlocks.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatNoOfBlocks.Location = new System.Drawing.Point(376, 67);
            this.txtStatNoOfBlocks.Name = "txtStatNoOfBlocks";
            this.txtStatNoOfBlocks.Size = new System.Drawing.Size(73, 19);
            this.txtStatNoOfBlocks.TabIndex = 16;
            // 
            // radSeparator5
            // 
            this.radSeparator5.Location = new System.Drawing.Point(223, 24);
            this.radSeparator5.Name = "radSeparator5";
            this.radSeparator5.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radSeparator5.Size = new System.Drawing.Size(31, 182);
            this.radSeparator5.TabIndex = 15;
            // 
            // lblOverruns
            // 
            this.lblOverruns.Font = new System.Drawing.Font("Arial", 9F);
            this.lblOverruns.Location = new System.Drawing.Point(485, 38);
            this.lblOverruns.Name = "lblOverruns";
            this.lblOverruns.Size = new System.Drawing.Size(61, 17);
            this.lblOverruns.TabIndex = 14;
            this.lblOverruns.Text = "Overruns:";
            // 
            // txtStatOverruns
            // 
            this.txtStatOverruns.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatOverruns.Location = new System.Drawing.Point(595, 37);
            this.txtStatOverruns.Name = "txtStatOverruns";
            this.txtStatOverruns.Size = new System.Drawing.Size(106, 19);
            this.txtStatOverruns.TabIndex = 13;
            // 
            // lblIndications
            // 
            this.lblIndications.Font = new System.Drawing.Font("Arial", 9F);
            this.lblIndications.Location = new System.Drawing.Point(8, 98);
            this.lblIndications.Name = "lblIndications";
            this.lblIndications.Size = new System.Drawing.Size(69, 17);
            this.lblIndications.TabIndex = 12;
            this.lblIndications.Text = "Indications:";
            // 
            // txtStatIndications
            // 
            this.txtStatIndications.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatIndications.Location = new System.Drawing.Point(114, 97);
            this.txtStatIndications.Name = "txtStatIndications";
            this.txtStatIndications.Size = new System.Drawing.Size(106, 19);
            this.txtStatIndications.TabIndex = 11;
            // 
            // lblErrors
            // 
            this.lblErrors.Font = new System.Drawing.Font("Arial", 9F);
            this.lblErrors.Location = new System.Drawing.Point(8, 188);
            this.lblErrors.Name = "lblErrors";
            this.lblErrors.Size = new System.Drawing.Size(44, 17);
            this.lblErrors.TabIndex = 10;
            this.lblErrors.Text = "Errors:";
            // 
            // txtStatErrors
            // 
            this.txtStatErrors.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatErrors.Location = new System.Drawing.Point(114, 187);
            this.txtStatErrors.Name = "txtStatErrors";
            this.txtStatErrors.Size = new System.Drawing.Size(106, 19);
            this.txtStatErrors.TabIndex = 9;
            // 
            // lblRetries
            // 
            this.lblRetries.Font = new System.Drawing.Font("Arial", 9F);
            this.lblRetries.Location = new System.Drawing.Point(8, 158);
            this.lblRetries.Name = "lblRetries";
            this.lblRetries.Size = new System.Drawing.Size(49, 17);
            this.lblRetries.TabIndex = 8;
            this.lblRetries.Text = "Retries:";
            // 
            // txtStatRetries
            // 
            this.txtStatRetries.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatRetries.Location = new System.Drawing.Point(114, 157);
            this.txtStatRetries.Name = "txtStatRetries";
            this.txtStatRetries.Size = new System.Drawing.Size(106, 19);
            this.txtStatRetries.TabIndex = 7;
            // 
            // lblTimeouts
            // 
            this.lblTimeouts.Font = new System.Drawing.Font("Arial", 9F);
            this.lblTimeouts.Location = new System.Drawing.Point(8, 128);
            this.lblTimeouts.Name = "lblTimeouts";
            this.lblTimeouts.Size = new System.Drawing.Size(61, 17);
            this.lblTimeouts.TabIndex = 6;
            this.lblTimeouts.Text = "Timeouts:";
            // 
            // txtStatTimeouts
            // 
            this.txtStatTimeouts.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatTimeouts.Location = new System.Drawing.Point(114, 127);
            this.txtStatTimeouts.Name = "txtStatTimeouts";
            this.txtStatTimeouts.Size = new System.Drawing.Size(106, 19);
            this.txtStatTimeouts.TabIndex = 5;
            // 
            // lblResponses
            // 
            this.lblResponses.Font = new System.Drawing.Font("Arial", 9F);
            this.lblResponses.Location = new System.Drawing.Point(8, 68);
            this.lblResponses.Name = "lblResponses";
            this.lblResponses.Size = new System.Drawing.Size(99, 17);
            this.lblResponses.TabIndex = 4;
            this.lblResponses.Text = "R/W Responses:";
            // 
            // txtStatResponses
            // 
            this.txtStatResponses.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatResponses.Location = new System.Drawing.Point(114, 67);
            this.txtStatResponses.Name = "txtStatResponses";
            this.txtStatResponses.Size = new System.Drawing.Size(106, 19);
            this.txtStatResponses.TabIndex = 3;
            // 
            // lblRequests
            // 
            this.lblRequests.Font = new System.Drawing.Font("Arial", 9F);
            this.lblRequests.Location = new System.Drawing.Point(8, 38);
            this.lblRequests.Name = "lblRequests";
            this.lblRequests.Size = new System.Drawing.Size(90, 17);
            this.lblRequests.TabIndex = 2;
            this.lblRequests.Text = "R/W Requests:";
            // 
            // txtStatRequests
            // 
            this.txtStatRequests.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatRequests.Location = new System.Drawing.Point(114, 37);
            this.txtStatRequests.Name = "txtStatRequests";
            this.txtStatRequests.Size = new System.Drawing.Size(106, 19);
            this.txtStatRequests.TabIndex = 0;
            this.txtStatRequests.Text = "0";
            // 
            // radSeparator6
            // 
            this.radSeparator6.Location = new System.Drawing.Point(263, 141);
            this.radSeparator6.Name = "radSeparator6";
            this.radSeparator6.Size = new System.Drawing.Size(186, 22);
            this.radSeparator6.TabIndex = 48;
            // 
            // dropDownListCommWay
            // 
            this.dropDownListCommWay.DropDownAnimationEnabled = false;
            this.dropDownListCommWay.DropDownHeight = 130;
            this.dropDownListCommWay.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.dropDownListCommWay.Font = new System.Drawing.Font("Arial", 9F);
            this.dropDownListCommWay.Location = new System.Drawing.Point(19, 43);
            this.dropDownListCommWay.Name = "dropDownListCommWay";
            this.dropDownListCommWay.Size = new System.Drawing.Size(202, 19);
            this.dropDownListCommWay.TabIndex = 0;
            this.dropDownListCommWay.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.dropDownListCommWay_SelectedIndexChanged);
            this.dropDownListCommWay.SelectedIndexChanging += new Telerik.WinControls.UI.Data.PositionChangingEventHandler(this.dropDownListCommWay_SelectedIndexChanging);
            // 
            // radioButtonSyntaxS7NotGer
            // 
            this.radioButtonSyntaxS7NotGer.Font = new System.Drawing.Font("Arial", 9F);
            this.radioButtonSyntaxS7NotGer.Location = new System.Drawing.Point(92, 3);
            this.radioButtonSyntaxS7NotGer.Name = "radioButtonSyntaxS7NotGer";
            this.radioButtonSyntaxS7NotGer.Size = new System.Drawing.Size(110, 17);
            this.radioButtonSyntaxS7NotGer.TabIndex = 2;
            this.radioButtonSyntaxS7NotGer.Text = "S7 Not. German";
            this.radioButtonSyntaxS7NotGer.ToggleStateChanging += new Telerik.WinControls.UI.StateChangingEventHandler(this.radioButtonSyntaxS7NotGer_ToggleStateChanging);
            // 
            // radioButtonSyntaxS7NotIEC
            // 
            this.radioButtonSyntaxS7NotIEC.Font = new System.Drawing.Font("Arial", 9F);
            this.radioButtonSyntaxS7NotIEC.Location = new System.Drawing.Point(7, 3);
            this.radioButtonSyntaxS7NotIEC.Name = "radioButtonSyntaxS7NotIEC";
            this.radioButtonSyntaxS7NotIEC.Size = new System.Drawing.Size(86, 17);
            this.radioButtonSyntaxS7NotIEC.TabIndex = 1;
            this.radioButtonSyntaxS7NotIEC.Text = "S7 Not. IEC";
            this.radioButtonSyntaxS7NotIEC.ToggleStateChanging += new Telerik.WinControls.UI.StateChangingEventHandler(this.radioButtonSyntaxS7NotIEC_ToggleStateChanging);
            // 
            // radioButtonSyntaxS7M
            // 
            this.radioButtonSyntaxS7M.Font = new System.Drawing.Font("Arial", 9F);
            this.radioButtonSyntaxS7M.Location = new System.Drawing.Point(203, 3);
            this.radioButtonSyntaxS7M.Name = "radioButtonSyntaxS7M";
            this.radioButtonSyntaxS7M.Size = new System.Drawing.Size(83, 17);
            this.radioButtonSyntaxS7M.TabIndex = 0;
            this.radioButtonSyntaxS7M.Text = "S7M comp.";
            this.radioButtonSyntaxS7M.ToggleStateChanging += new Telerik.WinControls.UI.StateChangingEventHandler(this.radioButtonSyntaxS7M_ToggleStateChanging);
            // 
            // checkBoxEnabled
            // 
            this.checkBoxEnabled.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.checkBoxEnabled.Location = new System.Drawing.Point(757, 26);
            this.checkBoxEnabled.Name = "checkBoxEnabled";
            this.checkBoxEnabled.Size = new System.Drawing.Size(82, 21);
            this.checkBoxEnabled.TabIndex = 4;
            this.checkBoxEnabled.Text = "Enabled";
            this.checkBoxEnabled.CheckStateChanging += new Telerik.WinControls.UI.CheckStateChangingEventHandler(this.checkBoxEnabled_CheckStateChanging);
            // 
            // radLblChannelDesc
            // 
            this.radLblChannelDesc.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.radLblChannelDesc.Location = new System.Drawing.Point(286, 23);
            this.radLblChannelDesc.Name = "radLblChannelDesc";
            this.radLblChannelDesc.Size = new System.Drawing.Size(98, 21);
            this.radLblChannelDesc.TabIndex = 3;
            this.radLblChannelDesc.Text = "Description:";
            // 
            // txtChannelDesc
            // 
            this.txtChannelDesc.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtChannelDesc.Location = new System.Drawing.Point(396, 22);
            this.txtChannelDesc.MaxLength = 50;
            this.txtChannelDesc.Name = "txtChannelDesc";
            this.txtChannelDesc.Size = new System.Drawing.Size(319, 23);
            this.txtChannelDesc.TabIndex = 2;
            this.txtChannelDesc.Validating += new System.ComponentModel.CancelEventHandler(this.txtChannelDesc_Validating);
            // 
            // radLblChannelName
            // 
            this.radLblChannelName.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.radLblChannelName.Location = new System.Drawing.Point(34, 23);
            this.radLblChannelName.Name = "radLblChannelName";
            this.radLblChannelName.Size = new System.Drawing.Size(55, 21);
            this.radLblChannelName.TabIndex = 1;
            this.radLblChannelName.Text = "Name:";
            // 
            // txtChannelName
            // 
            this.txtChannelName.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtChannelName.Location = new System.Drawing.Point(135, 22);
            this.txtChannelName.MaxLength = 12;
            this.txtChannelName.Name = "txtChannelName";
            this.txtChannelName.Size = new System.Drawing.Size(121, 23);
            this.txtChannelName.TabIndex = 0;
            this.txtChannelName.Validating += new System.ComponentModel.CancelEventHandler(this.txtChannelName_Validating);
            // 
            // groupBoxCommonSettings
            // 
            this.groupBoxCommonSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBoxCommonSettings.Controls.Add(this.radPanel2);
            this.groupBoxCommonSettings.Controls.Add(this.radPanel1);
            this.groupBoxCommonSettings.Controls.Add(this.radLabel5);
            this.groupBoxCommonSettings.Controls.Add(this.radLabel2);
            this.groupBoxCommonSettings.Controls.Add(this.radLabel1);
            this.groupBoxCommonSettings.Controls.Add(this.dropDownListCommWay);
            this.groupBoxCommonSettings.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBoxCommonSettings.HeaderText = "Generic Channel Settings";
            this.groupBoxCommonSettings.Location = new System.Drawing.Point(33, 61);
            this.groupBoxCommonSettings.Name = "groupBoxCommonSettings";
            this.groupBoxCommonSettings.Size = new System.Drawing.Size(804, 74);
            this.groupBoxCommonSettings.TabIndex = 45;
            this.groupBoxCommonSettings.Text = "Generic Channel Settings";
            // 
            // radPanel2
            // 
            this.radPanel2.Controls.Add(this.radioButtonOffsetElement);
            this.radPanel2.Controls.Add(this.radioButtonOffsetByte);
            this.radPanel2.Location = new System.Drawing.Point(543, 40);
            this.radPanel2.Name = "radPanel2";
            this.radPanel2.Size = new System.Drawing.Size(240, 25);
            this.radPanel2.TabIndex = 7;
            // 
            // radPanel1
            // 
            this.radPanel1.Controls.Add(this.radioButtonSyntaxS7NotGer);
            this.radPanel1.Controls.Add(this.radioButtonSyntaxS7M);
            this.radPanel1.Controls.Add(this.radioButtonSyntaxS7NotIEC);
            this.radPanel1.Location = new System.Drawing.Point(239, 40);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(290, 25);
            this.radPanel1.TabIndex = 6;
            // 
            // radLabel5
            // 
            this.radLabel5.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel5.Location = new System.Drawing.Point(546, 22);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(114, 17);
            this.radLabel5.TabIndex = 5;
            this.radLabel5.Text = "iFIX Register Offset";
            // 
            // radLabel2
            // 
            this.radLabel2.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel2.Location = new System.Drawing.Point(247, 22);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(113, 17);
            this.radLabel2.TabIndex = 4;
            this.radLabel2.Text = "I/O Address Syntax";
            // 
            // radLabel1
            // 
            this.radLabel1.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel1.Location = new System.Drawing.Point(21, 22);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(121, 17);
            this.radLabel1.TabIndex = 3;
            this.radLabel1.Text = "Communication Way";
            // 
            // groupBoxDeviceList
            // 
            this.groupBoxDeviceList.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBoxDeviceList.Controls.Add(this.collapsiblePanelDevices);
            this.groupBoxDeviceList.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBoxDeviceList.HeaderText = "Device list";
            this.groupBoxDeviceList.Location = new System.Drawing.Point(33, 223);
            this.groupBoxDeviceList.Name = "groupBoxDeviceList";
            this.groupBoxDeviceList.Size = new System.Drawing.Size(805, 53);
            this.groupBoxDeviceList.TabIndex = 45;
            this.groupBoxDeviceList.Text = "Device list";
            // 
            // collapsiblePanelDevices
            // 
            this.collapsiblePanelDevices.IsExpanded = false;
            this.collapsiblePanelDevices.Location = new System.Drawing.Point(13, 18);
            this.collapsiblePanelDevices.Name = "collapsiblePanelDevices";
            this.collapsiblePanelDevices.OwnerBoundsCache = new System.Drawing.Rectangle(13, 18, 769, 200);
            // 
            // collapsiblePanelDevices.PanelContainer
            // 
            this.collapsiblePanelDevices.PanelContainer.Controls.Add(this.radGridViewDevices);
            this.collapsiblePanelDevices.PanelContainer.Size = new System.Drawing.Size(0, 0);
            this.collapsiblePanelDevices.ShowHeaderLine = false;
            this.collapsiblePanelDevices.Size = new System.Drawing.Size(769, 21);
            this.collapsiblePanelDevices.TabIndex = 0;
            // 
            // radGridViewDevices
            // 
            this.radGridViewDevices.AutoScroll = true;
            this.radGridViewDevices.AutoSize = true;
            this.radGridViewDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGridViewDevices.Location = new System.Drawing.Point(0, 0);
            // 
            // radGridViewDevices.MasterTemplate
            // 
            this.radGridViewDevices.MasterTemplate.AddNewRowPosition = Telerik.WinControls.UI.SystemRowPosition.Bottom;
            this.radGridViewDevices.MasterTemplate.AllowAddNewRow = false;
            this.radGridViewDevices.MasterTemplate.AllowDeleteRow = false;
            this.radGridViewDevices.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            this.radGridViewDevices.MasterTemplate.EnableGrouping = false;
            this.radGridViewDevices.MasterTemplate.ViewDefinition = tableViewDefinition3;
            this.radGridViewDevices.MaximumSize = new System.Drawing.Size(2400, 250);
            this.radGridViewDevices.MinimumSize = new System.Drawing.Size(770, 100);
            this.radGridViewDevices.Name = "radGridViewDevices";
            this.radGridViewDevices.RootElement.MaxSize = new System.Drawing.Size(2400, 250);
            this.radGridViewDevices.RootElement.MinSize = new System.Drawing.Size(770, 100);
            this.radGridViewDevices.Size = new System.Drawing.Size(770, 100);
            this.radGridViewDevices.TabIndex = 13;
            this.radGridViewDevices.ViewCellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.radGridViewDevices_ViewCellFormatting);
            this.radGridViewDevices.CellBeginEdit += new Telerik.WinControls.UI.GridViewCellCancelEventHandler(this.radGridViewDevices_CellBeginEdit);
            this.radGridViewDevices.CellEditorInitialized += new Telerik.WinControls.UI.GridViewCellEventHandler(this.radGridViewDevices_CellEditorInitialized);
            this.radGridViewDevices.CellEndEdit += new Telerik.WinControls.UI.GridViewCellEventHandler(this.radGridViewDevices_CellEndEdit);
            this.radGridViewDevices.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler(this.radGridViewDevices_ValueChanging);
            this.radGridViewDevices.ContextMenuOpening += new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(this.radGridViewDevices_ContextMenuOpening);
            this.radGridViewDevices.SortChanged += new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler(this.radGridViewDevices_SortChanged);
            this.radGridViewDevices.Enter += new System.EventHandler(this.radGridViewDevices_Enter);
            // 
            // groupBoxStatistics
            // 
            this.groupBoxStatistics.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBoxStatistics.Controls.Add(this.collapsiblePanelStatistics);
            this.groupBoxStatistics.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBoxStatistics.HeaderText = "Statistics and Diagnostics";
            this.groupBoxStatistics.Location = new System.Drawing.Point(34, 13);
            this.groupBoxStatistics.Name = "groupBoxStatistics";
            this.groupBoxStatistics.Size = new System.Drawing.Size(805, 53);
            this.groupBoxStatistics.TabIndex = 46;
            this.groupBoxStatistics.Text = "Statistics and Diagnostics";
            // 
            // radSplitContainer1
            // 
            this.radSplitContainer1.Controls.Add(this.splitPanel1);
            this.radSplitContainer1.Controls.Add(this.splitPanel2);
            this.radSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.radSplitContainer1.Name = "radSplitContainer1";
            this.radSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // 
            // 
            this.radSplitContainer1.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.radSplitContainer1.Size = new System.Drawing.Size(946, 790);
            this.radSplitContainer1.TabIndex = 47;
            this.radSplitContainer1.TabStop = false;
            // 
            // splitPanel1
            // 
            this.splitPanel1.Controls.Add(this.groupBoxSymbols);
            this.splitPanel1.Controls.Add(this.lblObjectID);
            this.splitPanel1.Controls.Add(this.groupBoxDeviceList);
            this.splitPanel1.Controls.Add(this.checkBoxEnabled);
            this.splitPanel1.Controls.Add(this.groupBoxCommonSettings);
            this.splitPanel1.Controls.Add(this.radLblChannelDesc);
            this.splitPanel1.Controls.Add(this.radLblChannelName);
            this.splitPanel1.Controls.Add(this.txtChannelDesc);
            this.splitPanel1.Controls.Add(this.txtChannelName);
            this.splitPanel1.Location = new System.Drawing.Point(0, 0);
            this.splitPanel1.Name = "splitPanel1";
            // 
            // 
            // 
            this.splitPanel1.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.splitPanel1.Size = new System.Drawing.Size(946, 496);
            this.splitPanel1.SizeInfo.AbsoluteSize = new System.Drawing.Size(200, 496);
            this.splitPanel1.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
            this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 96);
            this.splitPanel1.TabIndex = 0;
            this.splitPanel1.TabStop = false;
            this.splitPanel1.Text = "splitPanel1";
            // 
            // groupBoxSymbols
            // 
            this.groupBoxSymbols.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBoxSymbols.Controls.Add(this.btnSymbolDocWindow);
            this.groupBoxSymbols.Controls.Add(this.collapsiblePanelSymbols);
            this.groupBoxSymbols.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBoxSymbols.HeaderText = "Symbol List";
            this.groupBoxSymbols.Location = new System.Drawing.Point(33, 285);
            this.groupBoxSymbols.Name = "groupBoxSymbols";
            this.groupBoxSymbols.Size = new System.Drawing.Size(805, 53);
            this.groupBoxSymbols.TabIndex = 48;
            this.groupBoxSymbols.Text = "Symbol List";
            // 
            // btnSymbolDocWindow
            // 
            this.btnSymbolDocWindow.Location = new System.Drawing.Point(655, 16);
            this.btnSymbolDocWindow.Name = "btnSymbolDocWindow";
            this.btnSymbolDocWindow.Size = new System.Drawing.Size(138, 26);
            this.btnSymbolDocWindow.TabIndex = 17;
            this.btnSymbolDocWindow.Text = "Open in separate Tab.";
            this.btnSymbolDocWindow.Click += new System.EventHandler(this.btnSymbolDocWindow_Click);
            // 
            // collapsiblePanelSymbols
            // 
            this.collapsiblePanelSymbols.IsExpanded = false;
            this.collapsiblePanelSymbols.Location = new System.Drawing.Point(13, 18);
            this.collapsiblePanelSymbols.Name = "collapsiblePanelSymbols";
            this.collapsiblePanelSymbols.OwnerBoundsCache = new System.Drawing.Rectangle(13, 18, 780, 103);
            // 
            // collapsiblePanelSymbols.PanelContainer
            // 
            this.collapsiblePanelSymbols.PanelContainer.Controls.Add(this.userControlDrvSymbols);
            this.collapsiblePanelSymbols.PanelContainer.Size = new System.Drawing.Size(0, 0);
            this.collapsiblePanelSymbols.ShowHeaderLine = false;
            this.collapsiblePanelSymbols.Size = new System.Drawing.Size(780, 21);
            this.collapsiblePanelSymbols.TabIndex = 0;
            ((Telerik.WinControls.UI.RadCollapsiblePanelElement)(this.collapsiblePanelSymbols.GetChildAt(0))).IsExpanded = false;
            // 
            // userControlDrvSymbols
            // 
            this.userControlDrvSymbols.Location = new System.Drawing.Point(0, 0);
            this.userControlDrvSymbols.Name = "userControlDrvSymbols";
            this.userControlDrvSymbols.Size = new System.Drawing.Size(778, 76);
            this.userControlDrvSymbols.TabIndex = 0;
            // 
            // lblObjectID
            // 
            this.lblObjectID.Location = new System.Drawing.Point(37, 4);
            this.lblObjectID.Name = "lblObjectID";
            this.lblObjectID.Size = new System.Drawing.Size(62, 18);
            this.lblObjectID.TabIndex = 46;
            this.lblObjectID.Text = "lblObjectID";
            this.lblObjectID.Visible = false;
            // 
            // splitPanel2
            // 
            this.splitPanel2.Controls.Add(this.groupBoxStatistics);
            this.splitPanel2.Location = new System.Drawing.Point(0, 500);
            this.splitPanel2.Name = "splitPanel2";
            // 
            // 
            // 
            this.splitPanel2.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.splitPanel2.Size = new System.Drawing.Size(946, 290);
            this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.2564103F);
            this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -96);
            this.splitPanel2.TabIndex = 1;
            this.splitPanel2.TabStop = false;
            this.splitPanel2.Text = "splitPanel2";
            // 
            // FormChanCfg_Common
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(946, 790);
            this.Name = "FormChanCfg_Common";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "FormChanCfg_Common";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormChanCfg_Common_FormClosing);
            this.Load += new System.EventHandler(this.FormChanCfg_Common_Load);
            ((System.ComponentModel.ISupportInitialize)(this.BasePanel)).EndInit();
            this.BasePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ControlsContainer)).EndInit();
            this.ControlsContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonOffsetElement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonOffsetByte)).EndInit();
            this.collapsiblePanelStatistics.PanelContainer.ResumeLayout(false);
            this.collapsiblePanelStatistics.PanelContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelStatistics)).EndInit();
            this.collapsiblePanelStatistics.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblNumOfDevices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatNoOfDevices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTelesPerSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatBytesPerSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSpare)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatSpare)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaxPendWriteReqs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatPendWriteReqMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPendWriteReqs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatPendWriteReqCur)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBytesPerSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatTelesPerSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFragments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatDemandedFragments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDemandedbytes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatDemandedBytes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSpare2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatConnEstablished)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalBytes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNumOfDataBlocks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatNoOfBytes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatNoOfBlocks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOverruns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatOverruns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIndications)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatIndications)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTimeouts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatTimeouts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblResponses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatResponses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRequests)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatRequests)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownListCommWay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonSyntaxS7NotGer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonSyntaxS7NotIEC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonSyntaxS7M)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLblChannelDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChannelDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLblChannelName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChannelName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxCommonSettings)).EndInit();
            this.groupBoxCommonSettings.ResumeLayout(false);
            this.groupBoxCommonSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).EndInit();
            this.radPanel2.ResumeLayout(false);
            this.radPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            this.radPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDeviceList)).EndInit();
            this.groupBoxDeviceList.ResumeLayout(false);
            this.collapsiblePanelDevices.PanelContainer.ResumeLayout(false);
            this.collapsiblePanelDevices.PanelContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelDevices)).EndInit();
            this.collapsiblePanelDevices.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewDevices.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewDevices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxStatistics)).EndInit();
            this.groupBoxStatistics.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).EndInit();
            this.radSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
            this.splitPanel1.ResumeLayout(false);
            this.splitPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxSymbols)).EndInit();
            this.groupBoxSymbols.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnSymbolDocWindow)).EndInit();
            this.collapsiblePanelSymbols.PanelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelSymbols)).EndInit();
            this.collapsiblePanelSymbols.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblObjectID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
            this.splitPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
