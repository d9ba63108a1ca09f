/*
 * Shows one driver's configuration and keeps its channel grid in step with the driver's object
 * tree. InitializeData fills the header boxes from a CHFBDrv, builds the channel columns once, and
 * adds one row per channel, with the channel stored in row.Tag. It also subscribes to driver and
 * channel events so that later list and property changes reach the grid. Every grid edit looks up
 * the live object again through parent.GetObjectByID and passes the new value through
 * ValidatePropertyValue. The shared initialization flag keeps ValueChanging from treating the
 * code's own cell writes as user edits. Once per second the timer queues a ReadStatistics request
 * while the statistics panel is expanded, and ProcessStatisticsObject writes the results.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using IxroTra;
using PropertyValueChangedEventArgs = IxroTra.PropertyValueChangedEventArgs;
using PropertyValueChangedEventHandler = IxroTra.PropertyValueChangedEventHandler;

namespace Userinterface
{
    public partial class FormDrvConfig : BaseCfgForm
    {
        /// <summary>
        /// Each CN_ constant is used both as a column Name and as the key in row.Cells[...]
        /// throughout this class, so renaming one changes every lookup together. Each HT_ constant
        /// is only the visible header text.
        /// </summary>
        private const string CN_CHAN_NUMBER = "ChanNumber";
        private const string HT_CHAN_NUMBER = "#";
        /// <summary>
        /// The ID column has no HT_ partner; AddGenericColumsToGridView sets only its Name. Its
        /// cells hold DrvObjectID, which every handler reads back with Convert.ToUInt32 to find a
        /// row.
        /// </summary>
        private const string CN_CHAN_ID = "ObjectID";
        private const string CN_CHAN_NAME = "ChanName";
        private const string HT_CHAN_NAME = "Name";
        private const string CN_CHAN_DESC = "ChanDesc";
        private const string HT_CHAN_DESC = "Description";
        private const string CN_CHAN_ENABLED = "ChanEnabled";
        private const string HT_CHAN_ENABLED = "Enab.";
        private const string CN_CHAN_COMM_WAY = "ChanCommWay";
        private const string HT_CHAN_COMM_WAY = "Communication Way";
        private const string CN_CHAN_ADDR_SYNTAX = "ChanAddressSyntax";
        /// <summary>
        /// Combo-box column for the I/O address syntax. The grid shows the syntax name, while the
        /// channel stores the numeric IOAddrSyntaxNum.
        /// </summary>
        private const string HT_CHAN_ADDR_SYNTAX = "I/O Addr. Syntax";     
        private const string CN_CHAN_REG_OFFSET_TYPE = "ChanRegOffsetType";
        /// <summary>
        /// Combo-box column for the register offset type. The grid shows RegOffsetName, while the
        /// channel stores the string code RegOffsetAsc.
        /// </summary>
        private const string HT_CHAN_REG_OFFSET_TYPE = "iFIX Reg. Offset";

        /// <summary>
        /// Menu texts for the child-object context menu. The ChildObjectContextMenuItemText_*
        /// overrides below hand them to the base form.
        /// </summary>
        private string CT_ITEM_TEXT_EDIT_OBJECT = "Edit Channel";
        private string CT_ITEM_TEXT_APPEND_OBJECT = "Append Channel";
        private string CT_ITEM_TEXT_INSERT_OBJECT_ABOVE = "Insert Channel above";
        private string CT_ITEM_TEXT_INSERT_OBJECT_BELOW = "Insert Channel below";
        private string CT_ITEM_TEXT_DUPLICATE_OBJECT = "Duplicate Channel";
        private string CT_ITEM_TEXT_DELETE_OBJECT = "Delete Channel";

        /// <summary>
        /// AddGenericColumsToGridView assigns this to the channel grid's ViewDefinition once the
        /// columns have been added.
        /// </summary>
        protected ColumnGroupsViewDefinition columnGroupsView;

        // Channel GridView columns
        private GridViewTextBoxColumn gridViewTextBoxColumnNumber;
        /// <summary>
        /// Each column is created only once, inside AddGenericColumsToGridView, on the first call
        /// while the grid has no columns. Later calls leave these fields and the grid columns
        /// untouched.
        /// </summary>
        private GridViewTextBoxColumn gridViewTextBoxColumnID;
        private GridViewTextBoxColumn gridViewTextBoxColumnName;
        private GridViewTextBoxColumn gridViewTextBoxColumnDescription;
        private GridViewCheckBoxColumn gridViewCheckBoxColumnEnabled;
        /// <summary>
        /// The combo columns get no data source. CellBeginEdit refills the shared drop-down editor
        /// with items for whichever combo column is being edited.
        /// </summary>
        private GridViewComboBoxColumn gridViewComboBoxColumnCommWay;
        private GridViewComboBoxColumn gridViewComboBoxColumnAddressSyntax;
        private GridViewComboBoxColumn gridViewComboBoxColumnRegOffsetType;

        /// <summary>
        /// Stays null until InitializeData runs. timer1_Tick, radGridViewChannels_SortChanged,
        /// MoveObjectInVELRIRO, btnSymbolDocWindow_Click and the Resort branch of
        /// DriverObject_ChannelListChanged all use it, so they depend on InitializeData having been
        /// called first.
        /// </summary>
        private CHFBDrv driverObject = null;
        
        private int collapsedHeight = 0;
        private int distBetweenDeviceGridAndStatisticsPanel = 20;

        #region Standard Constructor...
        
        /// <summary>
        /// parent and logger are stored before InitializeComponent and before any handler can run.
        /// The Load handler, error paths and grid handlers all use both fields.
        /// </summary>
        public FormDrvConfig(RadFormMain parent, CErrorLogger logger) 
            : base()
        {
            this.parent = parent;
            this.logger = logger;
            InitializeComponent();
        }
        #endregion Standard Constructor...

        
        #region FormDrvConfig_Load()...

        /// <summary>
        /// Wires the handlers the designer does not attach. The base form's child-list handlers go
        /// on the channel grid, its collapsible panel and its group box, the symbol-list handlers
        /// go on the symbol panel, group box and user control, and the statistics tick handler goes
        /// on the timer. It also sets help topics for the form and for individual fields.
        /// </summary>
        private void FormDrvConfig_Load(object sender, EventArgs e)
        {
            // The grid is reached through the ChildObjectListGridView override, which returns
            // radGridViewChannels. The base handler therefore reacts to the channel grid being
            // resized.
            ChildObjectListGridView.SizeChanged += new EventHandler(ChildObjectListGridView_SizeChanged);
            collapsiblePanelChannels.Expanding += new CancelEventHandler(ChildObjectListCollapsiblePanel_Expanding);
            collapsiblePanelChannels.SizeChanged += new EventHandler(ChildObjectListCollapsiblePanel_SizeChanged);
            groupBoxChannelList.SizeChanged += new EventHandler(ChildObjectListGroupBox_SizeChanged);

            // Symbol List
            collapsiblePanelSymbols.Expanded += new EventHandler(SymbolListCollapsiblePanel_Expanded);
            // The symbol collapsible panel, its group box and the embedded user control each
            // report size and location changes to the base form's symbol-list handlers.
            collapsiblePanelSymbols.SizeChanged += new EventHandler(SymbolCollapsiblePanel_SizeChanged);
            groupBoxSymbols.LocationChanged += new EventHandler(SymbolGroupBox_LocationChanged);
            groupBoxSymbols.SizeChanged += new EventHandler(SymbolGroupBox_SizeChanged);
            this.userControlDrvSymbols.SizeChanged += new EventHandler(UserControlDrvSymbols_SizeChanged);

            // Timer for statistics update...
            this.timer1.Tick += new EventHandler(timer1_Tick);

            // Help...
            parent.HelpProv.SetHelpNavigator(this, HelpNavigator.Topic);
            // The HelpProvider uses Topic navigation, so pressing help opens the named page. The
            // per-field keywords below add an anchor after '#' to jump to that field's section.
            parent.HelpProv.SetHelpKeyword(this, "Server_Properties.html");

            parent.HelpProv.SetHelpNavigator(this.txtConfigName, HelpNavigator.Topic);
            parent.HelpProv.SetHelpKeyword(this.txtConfigName, "Server_Properties.html#CONFIG_NAME_FIELD");

            parent.HelpProv.SetHelpNavigator(this.txtApplicationName, HelpNavigator.Topic);
            parent.HelpProv.SetHelpKeyword(this.txtApplicationName, "Server_Properties.html#NAME_FIELD");

            parent.HelpProv.SetHelpNavigator(this.txtProgramPathAndName, HelpNavigator.Topic);
            parent.HelpProv.SetHelpKeyword(this.txtProgramPathAndName, "Server_Properties.html#PATH_FIELD");

            parent.HelpProv.SetHelpNavigator(this.txtIsRunningAs, HelpNavigator.Topic);
            parent.HelpProv.SetHelpKeyword(this.txtIsRunningAs, "Server_Properties.html#RUN_AS_FIELD");

            parent.HelpProv.SetHelpNavigator(this.txtLicenseInfo, HelpNavigator.Topic);
            parent.HelpProv.SetHelpKeyword(this.txtLicenseInfo, "Server_Properties.html#LICENSE_FIELD");

            parent.HelpProv.SetHelpNavigator(this.txtRuntimeInfo, HelpNavigator.Topic);
            parent.HelpProv.SetHelpKeyword(this.txtRuntimeInfo, "Server_Properties.html#LICENSE_OPTIONS_FIELD");

        }

        #endregion FormDrvConfig_Load()...

        #region GetObjectName()...  
        /// <summary>
        /// The form has no object name of its own. radGridViewChannels_SortChanged passes this
        /// empty string as the first argument to OnChildListOrderChanged.
        /// </summary>
        public override string GetObjectName()
        {
            return string.Empty;
        }
        #endregion GetObjectName()...  

        #region Properties for context menu text... Total command cmVelriRo...

        /// <summary>
        /// Exposes the channel grid to the base form, which uses it for the context menu and the
        /// child-list sizing logic.
        /// </summary>
        public override RadGridView ChildObjectListGridView
        {
            get
            {
                return this.radGridViewChannels;
            }
        }

        /// <summary>
        /// Text for the base form's "edit" context-menu entry. The base builds the menu and calls
        /// EditObject when the entry is chosen.
        /// </summary>
        public override string ChildObjectContextMenuItemText_Edit
        {
            get
            {
                return this.CT_ITEM_TEXT_EDIT_OBJECT;
            }
        }

        /// <summary>
        /// Text for the base form's "append" entry, which leads to AppendObject.
        /// </summary>
        public override string ChildObjectContextMenuItemText_Append
        {
            get
            {
                return this.CT_ITEM_TEXT_APPEND_OBJECT;
            }
        }

        /// <summary>
        /// Text for the "insert above" entry, which leads to InsertObjectAbove.
        /// </summary>
        public override string ChildObjectContextMenuItemText_InsertAbove
        {
            get
            {
                return this.CT_ITEM_TEXT_INSERT_OBJECT_ABOVE;
            }
        }

        /// <summary>
        /// Text for the "insert below" entry, which leads to InsertObjectBelow.
        /// </summary>
        public override string ChildObjectContextMenuItemText_InsertBelow
        {
            get
            {
                return this.CT_ITEM_TEXT_INSERT_OBJECT_BELOW;
            }
        }

        /// <summary>
        /// Text for the "duplicate" entry, which leads to DuplicateObject.
        /// </summary>
        public override string ChildObjectContextMenuItemText_Duplicate
        {
            get
            {
                return this.CT_ITEM_TEXT_DUPLICATE_OBJECT;
            }
        }

        /// <summary>
        /// Text for the "delete" entry, which leads to DeleteObject.
        /// </summary>
        public override string ChildObjectContextMenuItemText_Delete
        {
            get
            {
                return this.CT_ITEM_TEXT_DELETE_OBJECT;
            }
        }
        /// <summary>
        /// The panel that collapses the channel grid. The Load handler attaches the base Expanding
        /// and SizeChanged handlers to it.
        /// </summary>
        public override RadCollapsiblePanel ChildObjectListCollapsiblePanel
        {
            get
            {
                return this.collapsiblePanelChannels;
            }
        }

        /// <summary>
        /// The group box that holds the channel list. The Load handler attaches the base
        /// SizeChanged handler to it.
        /// </summary>
        public override RadGroupBox ChildObjectListGroupBox
        {
            get
            {
                return this.groupBoxChannelList;
            }
        }

        #endregion Properties for context menu text... Total command cmVelriRo...

        #region Properties for symbol list and non-modal docking window...

        /// <summary>
        /// The symbol grid lives inside userControlDrvSymbols. The base form reaches it through
        /// this property rather than directly.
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
                return this.userControlDrvSymbols;
            }
        }

        /// <summary>
        /// Taken from the user control, so the base form can size the symbol panel to the grid's
        /// current height.
        /// </summary>
        public override Int32 SymbolGridViewHeight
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

        /// <summary>
        /// The button that opens the symbols in a separate window. Its Click is handled by
        /// btnSymbolDocWindow_Click below.
        /// </summary>
        public override RadButton SymbolDockWindowButton
        {
            get
            {
                return this.btnSymbolDocWindow;
            }
        }

        /// <summary>
        /// The split container, together with the upper and lower panels below, lets the base form
        /// adjust the splitter when panels expand or collapse.
        /// </summary>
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

        #endregion Properties for symbol list and non-modal docking window...

        #region Properties for statistics list...

        /// <summary>
        /// The base form uses this panel, its group box and the timer below to manage the
        /// statistics area. timer1_Tick only queues a request while this panel is expanded.
        /// </summary>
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

        public override System.Windows.Forms.Timer StatisticsTimer
        {
            get
            {
                // Designer-configured with a 1000 ms interval. Its Tick handler is attached in
                // FormDrvConfig_Load.
                return this.timer1;
            }
        }

        #endregion Properties for statistics...

        #region Updating info contents of driver...

        /// <summary>
        /// Overwrites only the three license/runtime text boxes. InitializeData never writes
        /// txtLicenseOptions, so this method is the only code here that sets it.
        /// </summary>
        public void UpdateLicenseAndRuntimeInfo(String licenseInfo, String licenseOptions, String runtimeInfo)
        {
            this.txtLicenseInfo.Text = licenseInfo;
            this.txtLicenseOptions.Text = licenseOptions;
            this.txtRuntimeInfo.Text = runtimeInfo;
        }

        #endregion Updating info contents of driver...

        #region InitializeData()...  
        
        /// <summary>
        /// Binds the form to a driver and rebuilds all content. The initialization flag stays true
        /// for the whole body, so cell writes do not reach ValueChanging. The finally block sets it
        /// back to false even when an exception is caught, rather than restoring any earlier value.
        /// </summary>
        public void InitializeData(
                CHFBDrv driverObject, 
                RadTreeNode objectTreeViewNode
                )
        {
            try
            {
                initialization = true;
                
                #region Remember parameters...
                
                this.driverObject = driverObject;
                

                // Stored in a base-class property so the base form knows which tree node this form
                // represents.
                ObjectTreeViewNode = objectTreeViewNode;
                #endregion Remember parameters...

                #region Configuration...
                
                // Fill edit elements...
                txtConfigName.Text = driverObject.FullConfigurationFileName;
                // The header fields are copied once. Later changes on the driver object are not
                // pushed into these boxes by this class, except through
                // UpdateLicenseAndRuntimeInfo.
                txtApplicationName.Text = driverObject.Name;
                txtProgramPathAndName.Text = driverObject.ProgramPathAndName;
                txtIsRunningAs.Text = driverObject.IsRunningAs;
                txtLicenseInfo.Text = driverObject.LicenseInfo;
                // The current runtime mode goes into txtRuntimeInfo. It is replaced later if
                // UpdateLicenseAndRuntimeInfo is called.
                txtRuntimeInfo.Text = driverObject.RuntimeModeCur;
                #endregion Configuration...

                #region Channel list...

                // Add generic column definition without update of channel info...
                AddGenericColumsToGridView();

                // Clearing first means a repeated InitializeData call rebuilds the rows rather
                // than appending duplicates. The columns survive because
                // AddGenericColumsToGridView only adds them when there are none.
                radGridViewChannels.Rows.Clear();

                // The channel list is fetched from the driver only when the cached list is empty.
                // A driver with no channels is therefore queried again on every call.
                if (driverObject.ChannelList.Count == 0)
                {
                    driverObject.GetChannelList();
                }

                // Each channel first has its "Configuration" properties refreshed, so the row
                // shows current values. Rows are then added in the driver's list order, which also
                // gives the displayed counter.
                foreach (CHFBChannel channel in driverObject.ChannelList)
                {
                    // Update properties in CHFBDrv object...
                    channel.GetPropertyValues("Configuration");

                    // AddNew adds the row to the grid immediately. The cells are filled
                    // afterwards, which is why the initialization flag must already be set here.
                    GridViewRowInfo row = radGridViewChannels.Rows.AddNew();
                    row.Height = 25;
                    row.Cells[CN_CHAN_ID].Value = channel.DrvObjectID;
                    row.Cells[CN_CHAN_NAME].Value = channel.Name;
                    row.Cells[CN_CHAN_DESC].Value = channel.Description;
                    // EnabledNum is a 0/1 short (see ValueChanging) shown in a checkbox column.
                    row.Cells[CN_CHAN_ENABLED].Value = channel.EnabledNum;
                    row.Cells[CN_CHAN_COMM_WAY].Value = channel.CommWayName;
                    row.Cells[CN_CHAN_ADDR_SYNTAX].Value = channel.IOAddrSyntaxName;
                    row.Cells[CN_CHAN_REG_OFFSET_TYPE].Value = channel.RegOffsetName;

                    // get a reference to the original channel object in tree...
                    CHFBChannel myChannel 
                        = (CHFBChannel)parent.GetObjectByID(channel.DrvObjectID);

                    // Events are attached to the object returned by the parent's registry, which
                    // may not be the same instance as the list entry put in row.Tag. Every handler
                    // therefore looks up the live object by ID again. If the lookup finds nothing,
                    // the row shows its values but receives no later updates.
                    if (myChannel != null)
                    {
                        // Subscribe for events...
                        myChannel.PropertyValueChanged
                            +=new PropertyValueChangedEventHandler(
                                Channel_PropertyValueChanged);

                        myChannel.ObjectsNameChanged
                            +=new ObjectsNameChangedEventHandler(
                                Channel_NameChanged);
                    }
                    // Tag is what CellFormatting, the edit handlers, SortChanged and the
                    // context-menu actions read to find the row's channel.
                    row.Tag = channel;
                }

               // Subscribe for driver list event...
                driverObject.ObjectListChanged -= DriverObject_ChannelListChanged;
                // Removing before adding keeps exactly one subscription when InitializeData runs
                // more than once for the same driver.
                driverObject.ObjectListChanged += DriverObject_ChannelListChanged;
                
                #endregion Channel list...
               
                // Create user control for data type editor...
                dataTypeEditor = new UserControlDataTypeEditor();
                dataTypeEditor.Visible = false;

                #region Symbol list...

                // Create symbol table... and initialize user control...
                userControlDrvSymbols.InitializeData(
                    parent, 
                    this.driverObject, 
                    driverObject, // Driver node acts as parent object...
                    null); // We store information at the driver only...

                #endregion Symbol list...
            }
            catch (Exception ex)
            {
                // The error is logged and shown. The form may then be partly filled, and the
                // finally block still clears the initialization flag.
                logger.LogException(ex);
                    
                DialogResult dr = RadMessageBox.Show(this
                        , "Runtime error in FormDrvConfig::Initialize"
                        , ""
                        , MessageBoxButtons.OK
                        , RadMessageIcon.Error
                        , MessageBoxDefaultButton.Button1);

            }
            finally
            {
                initialization = false; 
            }

        }
        /// <summary>
        /// Builds the eight channel columns in a fixed order: number, ID, name, description,
        /// enabled, communication way, address syntax, register offset. The Count == 0 guard makes
        /// later calls do nothing, so widths and settings here apply only to the first build.
        /// </summary>
        protected void AddGenericColumsToGridView()
        {
            // Add channel grid columns...
            try
            {
                if (radGridViewChannels.MasterTemplate.Columns.Count == 0)
                {
                    // COLUMN: Counter...
                    gridViewTextBoxColumnNumber = new GridViewTextBoxColumn();

                    // The counter column is read-only and typed Int32, but no code writes its
                    // value. radGridViewChannels_ViewCellFormatting paints the number for each
                    // row.
                    gridViewTextBoxColumnNumber.HeaderText = HT_CHAN_NUMBER;
                    gridViewTextBoxColumnNumber.Name = CN_CHAN_NUMBER;
                    gridViewTextBoxColumnNumber.Width = 40;
                    gridViewTextBoxColumnNumber.TextAlignment = ContentAlignment.MiddleCenter;
                    gridViewTextBoxColumnNumber.ReadOnly = true;
                    gridViewTextBoxColumnNumber.DataType = typeof(Int32);

                    // COLUMN: ID...
                    gridViewTextBoxColumnID = new GridViewTextBoxColumn();

                    // Only the Name is set. Rows store the channel's DrvObjectID here, and the
                    // Remove, Add and property-change paths search this cell to find a channel's
                    // row.
                    gridViewTextBoxColumnID.Name = CN_CHAN_ID;

                    // COLUMN: Channel name...
                    gridViewTextBoxColumnName = new GridViewTextBoxColumn();

                    gridViewTextBoxColumnName.HeaderText = HT_CHAN_NAME;
                    // MaxLength limits what the text editor accepts to the driver's channel-name
                    // limit. ValidatePropertyValue in CellEndEdit still decides whether the value
                    // is accepted.
                    gridViewTextBoxColumnName.Name = CN_CHAN_NAME;
                    // Set RadTextBoxEditor properties...
                    gridViewTextBoxColumnName.MaxLength = CHFBDrv.CONST_MAX_NAME_LEN_CHANNEL;
                    gridViewTextBoxColumnName.Width = 80;

                    // COLUMN: Channel description...
                    gridViewTextBoxColumnDescription = new GridViewTextBoxColumn();

                    gridViewTextBoxColumnDescription.HeaderText = HT_CHAN_DESC;
                    gridViewTextBoxColumnDescription.Name = CN_CHAN_DESC;
                    // Set RadTextBoxEditor properties...
                    gridViewTextBoxColumnDescription.MaxLength = CHFBDrv.CONST_MAX_OBJECT_TEXT_LEN_DESC;
                    // The description editor is limited in the same way by the driver's
                    // description-length constant.
                    gridViewTextBoxColumnDescription.Width = 230;

                    // COLUMN: Channel enabled...
                    gridViewCheckBoxColumnEnabled = new GridViewCheckBoxColumn();

                    gridViewCheckBoxColumnEnabled.HeaderText = HT_CHAN_ENABLED;
                    gridViewCheckBoxColumnEnabled.Name = CN_CHAN_ENABLED;
                    // Checkbox edits are handled in radGridViewChannels_ValueChanging, not in
                    // CellEndEdit.
                    gridViewCheckBoxColumnEnabled.Width = 40;

                    // COLUMN: Communication Way...
                    gridViewComboBoxColumnCommWay = new GridViewComboBoxColumn();

                    gridViewComboBoxColumnCommWay.HeaderText = HT_CHAN_COMM_WAY;
                    gridViewComboBoxColumnCommWay.Name = CN_CHAN_COMM_WAY;
                    // The three combo columns share the grid's drop-down editor.
                    // CellEditorInitialized and CellBeginEdit prepare it each time one of them is
                    // edited.
                    gridViewComboBoxColumnCommWay.Width = 160;

                    // COLUMN: I/O Address Syntax  with Type..
                    gridViewComboBoxColumnAddressSyntax = new GridViewComboBoxColumn();

                    gridViewComboBoxColumnAddressSyntax.HeaderText = HT_CHAN_ADDR_SYNTAX;
                    gridViewComboBoxColumnAddressSyntax.Name = CN_CHAN_ADDR_SYNTAX;
                    gridViewComboBoxColumnAddressSyntax.Width = 110;

                    // COLUMN: iFIX Register Offset with Type..
                    gridViewComboBoxColumnRegOffsetType = new GridViewComboBoxColumn();

                    gridViewComboBoxColumnRegOffsetType.HeaderText = HT_CHAN_REG_OFFSET_TYPE;
                    gridViewComboBoxColumnRegOffsetType.Name = CN_CHAN_REG_OFFSET_TYPE;
                    gridViewComboBoxColumnRegOffsetType.Width = 95;

                    // Add columns to grid...
                    this.radGridViewChannels.MasterTemplate.Columns.AddRange(
                                                                    new GridViewDataColumn[] 
                                                                { 
                                                                 this.gridViewTextBoxColumnNumber
                                                                , this.gridViewTextBoxColumnID
                                                                , this.gridViewTextBoxColumnName
                                                                , this.gridViewTextBoxColumnDescription
                                                                , this.gridViewCheckBoxColumnEnabled
                                                                , this.gridViewComboBoxColumnCommWay 
                                                                , this.gridViewComboBoxColumnAddressSyntax
                                                                , this.gridViewComboBoxColumnRegOffsetType
                                                                }
                                                            );

                    // Set ViewDefinition to column groups...
                    this.radGridViewChannels.ViewDefinition = this.columnGroupsView;

                }
            }
            catch (Exception ex)
            {
                // Column-building errors are logged and shown, and the grid keeps whatever columns
                // were added before the failure.
                logger.LogException(ex);

                DialogResult dr = RadMessageBox.Show(this
                        , "Runtime error in FormDrvConfig::AddGenericColumsToGridView"
                        , ""
                        , MessageBoxButtons.OK
                        , RadMessageIcon.Error
                        , MessageBoxDefaultButton.Button1);
            }

        }
        #endregion InitializeData()...  

        

        #region DriverObject_ChannelListChanged()...

        /// <summary>
        /// Keeps the grid in step with the driver's channel list. Clear and Remove drop rows, Add
        /// inserts one row at the matching position, and Resort rebuilds all rows in the driver's
        /// current order. Any other operation leaves the grid unchanged. The bool result is always
        /// true.
        /// </summary>
        bool DriverObject_ChannelListChanged(object sender, ObjectListChangedEventArgs e)
        {
            switch (e.ListOperation)
            {
                // All rows go. Tags are nulled first, so the channel objects are no longer held by
                // the rows.
                case ObjectListChangedEventArgs.Action.Clear:
                    // Note that we listen for events of individual channels at the
                    // grid view ...
                    foreach (GridViewRowInfo row in radGridViewChannels.Rows)
                    {
                        row.Tag = null;
                    }
                    radGridViewChannels.Rows.Clear();
                    break;

                // Linear search by ID. When no row carries the removed ID, the grid is left
                // unchanged.
                case ObjectListChangedEventArgs.Action.Remove:
                    GridViewRowInfo delRow = null;

                    foreach (GridViewRowInfo row in radGridViewChannels.Rows)
                    {
                        // The cell value is converted to uint so it compares numerically with the
                        // event's ObjectID.
                        if (Convert.ToUInt32(row.Cells[CN_CHAN_ID].Value) == e.ObjectID)
                        {
                            // Found it...
                            delRow = row;
                            break;
                        }
                    }
                    if (delRow != null)
                    {
                        radGridViewChannels.Rows.Remove(delRow);
                    }
                    break;

                // The new row's position comes from its neighbours. With a previous and no next it
                // is appended. With neither it goes in at index 0. With a next it is inserted at
                // that row's index, just above it. Example: rows 10, 20, 30 and a new 25 with
                // previous 20 and next 30 gives pos 2 and the order 10, 20, 25, 30.
                case ObjectListChangedEventArgs.Action.Add: // Insert
                    
                     CHFBChannel channel
                        = (CHFBChannel)parent.GetObjectByID(e.ObjectID);

                    // The event carries only an ID. The channel is looked up in the parent's
                    // registry, and nothing is added if it is not found.
                    if (channel != null)
                    {
                        // Update properties in CHFBChannel object...
                        channel.GetPropertyValues("Configuration");

                        // Use ID's of siblings to determine index into radGridView...
                        CHFBChannel prevChannel = null;
                        CHFBChannel nextChannel = null;
                        
                        // An ID of 0 means there is no neighbour on that side.
                        if (e.PreviousObjectID != 0)
                        {
                            prevChannel = (CHFBChannel)parent.GetObjectByID(e.PreviousObjectID);
                        }
                        if (e.NextObjectID != 0)
                        {
                            nextChannel = (CHFBChannel)parent.GetObjectByID(e.NextObjectID);
                        }
                        Int32 pos = 0;
                        bool append = false;

                        if (prevChannel != null && nextChannel == null)
                        {
                            append = true;
                        }
                        else if (prevChannel == null && nextChannel == null)
                        {
                            // First object at all...
                        }
                        else if (nextChannel != null)
                        {
                            // SingleOrDefault throws if more than one row carries the same ID, so
                            // IDs in the grid must be unique. If no row matches, pos stays 0.
                            GridViewRowInfo next
                                  = radGridViewChannels.Rows.SingleOrDefault(X => Convert.ToUInt32(X.Cells[CN_CHAN_ID].Value)
                                        == nextChannel.DrvObjectID);

                            if (next != null)
                            {
                                pos = next.Index;
                            }
                        }
                        
                        // Set around the cell writes so ValueChanging ignores them. It is set back
                        // to false afterwards rather than to any earlier value.
                        initialization = true;
                        // The row is built detached against the master view and fully filled
                        // before insertion, unlike InitializeData, which adds the row first.
                        GridViewDataRowInfo row 
                            = new GridViewDataRowInfo(radGridViewChannels.MasterView);

                        row.Height = 25;
                        row.Cells[CN_CHAN_ID].Value = channel.DrvObjectID;
                        row.Cells[CN_CHAN_NAME].Value = channel.Name;
                        row.Cells[CN_CHAN_DESC].Value = channel.Description;
                        row.Cells[CN_CHAN_ENABLED].Value = channel.EnabledNum;
                        row.Cells[CN_CHAN_COMM_WAY].Value = channel.CommWayName;
                        row.Cells[CN_CHAN_ADDR_SYNTAX].Value = channel.IOAddrSyntaxName;
                        row.Cells[CN_CHAN_REG_OFFSET_TYPE].Value = channel.RegOffsetName;

                        // Insert at pos covers both the "first object" case (pos 0) and the
                        // "before the next sibling" case.
                        if (!append)
                            radGridViewChannels.Rows.Insert(pos, row);
                        else
                            radGridViewChannels.Rows.Add(row);

                        initialization = false;

                        // get a reference to the original channel object in tree...
                        CHFBChannel myChannel = (CHFBChannel)parent.GetObjectByID(channel.DrvObjectID);

                        // Unlike InitializeData, only PropertyValueChanged is attached for rows
                        // added here, not ObjectsNameChanged.
                        if (myChannel != null)
                        {
                            // Subscribe for events...
                            myChannel.PropertyValueChanged
                                += new PropertyValueChangedEventHandler(
                                    Channel_PropertyValueChanged);
                        }
                        row.Tag = channel;

                    }
                    break;

                // Rebuilds every row from driverObject.ChannelList in its current order. Property
                // values are not refreshed and no channel events are attached in this branch.
                case ObjectListChangedEventArgs.Action.Resort:
                    radGridViewChannels.Rows.Clear();

                    // Requery channel list from driver object in tree...
                    foreach (CHFBChannel channel1 in driverObject.ChannelList)
                    {
                        GridViewRowInfo row = radGridViewChannels.Rows.AddNew();
                        row.Height = 25;
                        row.Cells[CN_CHAN_ID].Value = channel1.DrvObjectID;
                        row.Cells[CN_CHAN_NAME].Value = channel1.Name;
                        row.Cells[CN_CHAN_DESC].Value = channel1.Description;
                        row.Cells[CN_CHAN_ENABLED].Value = channel1.EnabledNum;
                        row.Cells[CN_CHAN_COMM_WAY].Value = channel1.CommWayName;
                        row.Cells[CN_CHAN_ADDR_SYNTAX].Value = channel1.IOAddrSyntaxName;
                        row.Cells[CN_CHAN_REG_OFFSET_TYPE].Value = channel1.RegOffsetName;
                        row.Tag = channel1;
                    }
                    break;
            }
            
            // Always return true, nobody checks...
            return true;
        }

        #endregion DriverObject_ChannelListChanged()...

        #region Channel_NameChanged(), Channel_PropertyValueChanged()...

        /*
         * Called AFTER a change of the channel name took place, only to update
         * the visual representation of the channel name in the grid view...
         */
        private bool Channel_NameChanged(object sender, ObjectsNameChangedEventArgs e)
        {
            // Save status...
            ourStack.Push(initialization);

            // ...and update internal state...
            initialization = true;

            // Search the row showing the old name...
            foreach (GridViewRowInfo gvRow in radGridViewChannels.Rows)
            {
                // The row is found by its displayed name, not by ID, and only the first row
                // showing the old name is renamed. The push/pop of initialization around this lets
                // the handler run inside another flagged operation and then restore that
                // operation's value.
                if (gvRow.Cells[CN_CHAN_NAME].Value.ToString() == e.ObjectNameOld)
                {
                    // Found it...
                    gvRow.Cells[CN_CHAN_NAME].Value = e.ObjectNameNew;
                    break;
                }
            }

            // Reset internal state...
            initialization = (bool)ourStack.Pop();

            // The boolean result carries no information; it is always true.
            return true;
        }


        /// <summary>
        /// Updates only the cell that belongs to the changed property. The property name is
        /// compared with names taken from lambdas via GetPropertyName, so the match follows member
        /// renames. The flag is saved on ourStack and restored afterwards rather than forced to
        /// false, so nesting inside InitializeData or another flagged path keeps the outer value.
        /// </summary>
        private bool Channel_PropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
        {
            // Save status...
            ourStack.Push(initialization);

            // ...and update internal state...
            initialization = true;



            // The event's ObjectID is looked up again so the cells get the live values of the tree
            // object.
            CHFBChannel channel = parent.GetObjectByID(e.ObjectID) as CHFBChannel;

            GridViewRowInfo foundRow = null;

            foreach (GridViewRowInfo gridRow in radGridViewChannels.Rows)
            {
                // Rows are matched by the ID cell, so a rename does not break the lookup.
                if (Convert.ToUInt32(gridRow.Cells[CN_CHAN_ID].Value) == channel.DrvObjectID)
                {
                    foundRow = gridRow;
                    break;
                }
            }

            if (foundRow != null)
            {
                // Channel names have no dependencies...
                if (e.Property.Name == CHFBObjectBase.GetPropertyName(() => channel.Name))
                {
                    // Channel names have no dependent cells, so only the name cell is rewritten.
                    foundRow.Cells[CN_CHAN_NAME].Value = channel.Name;
                }
                else if (e.Property.Name == CHFBObjectBase.GetPropertyName(() => channel.Description))
                {
                    foundRow.Cells[CN_CHAN_DESC].Value = channel.Description;
                }
                else if (e.Property.Name == CHFBObjectBase.GetPropertyName(() => channel.EnabledNum))
                {
                    // The 0/1 value goes straight back into the checkbox cell.
                    foundRow.Cells[CN_CHAN_ENABLED].Value = channel.EnabledNum;
                }
                else if (e.Property.Name == CHFBObjectBase.GetPropertyName(() => channel.CommWay))
                {
                    // The cell shows the way's name, and the Tag is replaced with the live object.
                    // radGridViewChannels_CellFormatting reads CommWaySupported from the Tag, so
                    // this decides whether the row's cells are enabled.
                    foundRow.Cells[CN_CHAN_COMM_WAY].Value = channel.CommWayName;
                    foundRow.Tag = channel;
                }
                else if (e.Property.Name == CHFBObjectBase.GetPropertyName(() => channel.IOAddrSyntaxNum))
                {
                    // The channel stores the syntax as a number, but the cell shows its name.
                    foundRow.Cells[CN_CHAN_ADDR_SYNTAX].Value = channel.IOAddrSyntaxName;
                    
                }
                else if (e.Property.Name == CHFBObjectBase.GetPropertyName(() => channel.RegOffsetAsc))
                {
                    // The channel stores the register offset as a code string, but the cell shows
                    // its name.
                    foundRow.Cells[CN_CHAN_REG_OFFSET_TYPE].Value = channel.RegOffsetName;
                }
            }
             // Reset internal state...
            initialization = (bool)ourStack.Pop();
            
            // Always return true, nobody checks...
            return true;
        }

        #endregion Channel_NameChanged(), Channel_PropertyValueChanged()...

        #region Channel GridView events...

        /// <summary>
        /// Enables or disables each cell of a channel row according to the tagged channel's
        /// CommWaySupported. Rows without a CHFBChannel tag are left as they are. Both branches
        /// assign Enabled explicitly, because the grid reuses cell elements and a reused element
        /// would otherwise keep the state of the row it showed before.
        /// </summary>
        private void radGridViewChannels_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Disable individual column editors...
            if (e.Row.Tag != null && e.Row.Tag is CHFBChannel)
            {
                if ((e.Row.Tag as CHFBChannel).CommWaySupported == true)
                {
                    e.CellElement.Enabled = true;
                }
                else
                {
                    e.CellElement.Enabled = false;
                }
            }
        }

        /// <summary>
        /// The counter is never stored. Each time a cell is painted it shows the cell's row index
        /// plus one, so the third visible row reads 3. Inserts, removals and re-sorts renumber
        /// automatically.
        /// </summary>
        private void radGridViewChannels_ViewCellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Display channel counter...
            if (e.Column.Name == CN_CHAN_NUMBER)
            {
                e.CellElement.Text = (e.CellElement.RowIndex + 1).ToString();
            }
        }
        /// <summary>
        /// Prepares the shared drop-down editor for the three combo columns. On the filter row it
        /// only drops the data source. Otherwise it re-attaches the SelectedIndexChanging validator
        /// and clears the selection. Other columns are left alone.
        /// </summary>
        private void radGridViewChannels_CellEditorInitialized(object sender, GridViewCellEventArgs e)
        {
            try
            {
                switch (e.Column.Name)
                {
                    case CN_CHAN_COMM_WAY:
                    case CN_CHAN_ADDR_SYNTAX:
                    case CN_CHAN_REG_OFFSET_TYPE:
                        RadDropDownListEditor editor
                            = e.ActiveEditor as RadDropDownListEditor;
                       
                        // Reset ComboBox column... Filter row has its own ComboBox column?
                        if (e.Row is GridViewFilteringRowInfo)
                        {
                            (editor.EditorElement as RadDropDownListEditorElement).DataSource = null;
                             // Filter-row editing stops here, so picking a filter value never runs
                             // the channel validator.
                             break;
                        }

                        (editor.EditorElement as RadDropDownListEditorElement).SelectedIndexChanging
                            -= radGridViewChannels_DropDownList_SelectedIndexChanging;

                        (editor.EditorElement as RadDropDownListEditorElement).SelectedIndexChanging
                            += radGridViewChannels_DropDownList_SelectedIndexChanging;

                        (editor.EditorElement as RadDropDownListEditorElement).SelectedValue = null;

                        // Removing the handler before adding it keeps one subscription, even
                        // though the same editor element is initialized again for every edit.
                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure while preparing the editor is logged and reported, and editing goes
                // on with the editor as it is.
                logger.LogException(ex);

                DialogResult dr = RadMessageBox.Show(this
                        , "Runtime error in FormDrvConfig::radGridViewDevices_CellEditorInitialized"
                        , ""
                        , MessageBoxButtons.OK
                        , RadMessageIcon.Error
                        , MessageBoxDefaultButton.Button1);
            }
                        
        }

        /// <summary>
        /// For drop-down edits it fills the editor with every allowed name for the column and
        /// preselects the live channel's current value. Non-drop-down columns do nothing here,
        /// because the text and checkbox columns have no editor yet at this point.
        /// </summary>
        private void radGridViewChannels_CellBeginEdit(object sender, GridViewCellCancelEventArgs e)
        {
            try
            {
                // If we can determine an editor at this time put the list items
                // according to the column name...
                if (radGridViewChannels.ActiveEditor is RadDropDownListEditor)
                {
                    // Get the relevent channel object...
                    CHFBChannel channel  = radGridViewChannels.CurrentRow.Tag as CHFBChannel;

                    // Get device object tracking changes in low-level driver object...
                    if (channel != null)
                    {
                        // The row's Tag may be the instance from the driver's list. Looking it up
                        // again by ID gives the tree object whose values are current.
                        channel = (CHFBChannel)parent.GetObjectByID(channel.DrvObjectID);

                        if (channel != null)
                        {
                            RadDropDownListEditor editor
                                        = radGridViewChannels.ActiveEditor as RadDropDownListEditor;

                            RadDropDownListEditorElement editorElement
                                = editor.EditorElement as RadDropDownListEditorElement;

                            // The shared editor keeps items from earlier edits, possibly of
                            // another combo column, so they are cleared before refilling.
                            editorElement.Items.Clear();

                            switch (e.Column.Name)
                            {
                                case CN_CHAN_COMM_WAY:
                                    // Take the name and the value...
                                    foreach (KeyValuePair<string, CHFBChannel.CommWay_t> pair in CHFBChannel.CommWayName2EnumDictionary)
                                    {
                                        RadListDataItem data = new RadListDataItem();
                                        data.Text = pair.Key;
                                        // The display text is the dictionary key and the Tag holds
                                        // the numeric enum value. SelectedIndexChanging maps back
                                        // using the text, not this Tag.
                                        data.Tag = (int)pair.Value;
                                        editorElement.Items.Add(data);
                                    }

                                    string commWayName;

                                    // If the current enum has no name, commWayName stays null and
                                    // the editor opens with nothing selected.
                                    CHFBChannel.CommWayEnum2NameDictionary.TryGetValue(channel.CommWay, out commWayName);

                                    editorElement.SelectedValue = commWayName;
                                    break;

                                case CN_CHAN_ADDR_SYNTAX:
                                    foreach (KeyValuePair<string, CHFBChannel.IoAddrSyntaxNum_t> pair in CHFBChannel.IoAddrSyntaxName2EnumDictionary)
                                    {
                                        RadListDataItem data = new RadListDataItem();
                                        data.Text = pair.Key;
                                        data.Tag = (int)pair.Value;
                                        editorElement.Items.Add(data);
                                    }

                                    string ioAddrSyntaxName;

                                    // Same reverse lookup for the address syntax, from the stored
                                    // number to its display name.
                                    CHFBChannel.IoAddrSyntaxEnum2NameDictionary.TryGetValue(channel.IOAddrSyntaxNum, out ioAddrSyntaxName);

                                    editorElement.SelectedValue = ioAddrSyntaxName;
                                    break;

                                case CN_CHAN_REG_OFFSET_TYPE:
                                     // For register offsets both key and value are strings: the
                                     // display name and the code stored in RegOffsetAsc.
                                     foreach (KeyValuePair<string, string> pair in CHFBChannel.RegOffsetName2AscDictionary)
                                    {
                                        RadListDataItem data = new RadListDataItem();
                                        data.Text = pair.Key;
                                        data.Tag = pair.Value;
                                        editorElement.Items.Add(data);
                                    }

                                    string regOffsetName;

                                    // An unknown code leaves regOffsetName null, so nothing is
                                    // preselected.
                                    CHFBChannel.RegOffsetAsc2NameDictionary.TryGetValue(channel.RegOffsetAsc, out regOffsetName);

                                    editorElement.SelectedValue = regOffsetName;; 
                                    break;

                                default:
                                    break;
                            }
                        }
                        else
                        {
                            // Reached when the Tag names a channel that is no longer in the
                            // parent's registry.
                            string msg = String.Format("Runtime error in FormDrvConfig::" +
                            "radGridViewChannels_CellBeginEdit! Channel object is null!");

                            logger.LogError(msg);

                            DialogResult dr = RadMessageBox.Show(this
                                , msg
                                , ""
                                , MessageBoxButtons.OK
                                , RadMessageIcon.Error
                                , MessageBoxDefaultButton.Button1);
                        }
                    }
                }

                // Note that the editor will not be created for some columns, 
                // because the column types text box (column name) and checkbox
                // (column enabled) do not support an editor at this time...
                else
                {
                    switch (e.Column.Name)
                    {
                        case CN_CHAN_ENABLED:
                            CHFBChannel runChannel = radGridViewChannels.CurrentRow.Tag as CHFBChannel;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Unexpected exceptions during editor setup are logged and shown, and the edit
                // itself is not cancelled here.
                logger.LogException(ex);

                DialogResult dr = RadMessageBox.Show(this
                    , "Runtime error in FormDrvConfig::radGridViewDevices_CellBeginEdit!"
                    , ""
                    , MessageBoxButtons.OK
                    , RadMessageIcon.Error
                    , MessageBoxDefaultButton.Button1);
            }
            
        }

        /// <summary>
        /// Commits text edits for name and description. A null value skips everything. Other
        /// columns reach the default case, because enabled changes are handled in ValueChanging and
        /// combo changes in SelectedIndexChanging.
        /// </summary>
        private void radGridViewChannels_CellEndEdit(object sender, GridViewCellEventArgs e)
        {
            if (e.Value != null)
            {
                try
                {
                    // Get the relevent channel object...
                    CHFBChannel channel  = radGridViewChannels.CurrentRow.Tag as CHFBChannel;

                    // Get device object tracking changes in low-level driver object...
                    if (channel != null)
                    {
                        // Validation and updates go to the live tree object found by ID, not to
                        // the instance stored in the row.
                        channel = (CHFBChannel)parent.GetObjectByID(channel.DrvObjectID);

                        if (channel != null)
                        {
                            // Read before validation, because the calls after a successful
                            // validation use it as the old name next to channel.Name as the new
                            // one.
                            String oldName = channel.Name;

                            switch (e.Column.Name)
                            {
                                case CN_CHAN_NAME:
                                    // When the name is accepted, the cell gets channel.Name, the
                                    // parent's name dictionary is re-keyed, the base form is told
                                    // the property changed, and OnObjectNameChanged tells the tree
                                    // and other views. When it is rejected, the cell is reset to
                                    // the channel's current name.
                                    if (channel.ValidatePropertyValue(false, () => channel.Name, e.Value))
                                    {
                                        (radGridViewChannels.CurrentCell as GridCellElement).Value = channel.Name;

                                        // Update brushes connections dictionary...
                                        parent.UpdateChannelNameInDictionary(oldName, channel.Name);

                                        // Update object tree here...
                                        base.OnObjectPropertyValueChanged(channel, () => channel.Name);

                                        // Inform treeview and other views...
                                        OnObjectNameChanged(oldName, channel.Name);
                                    }
                                    else
                                    {
                                        // The edited text is discarded by writing the unchanged
                                        // name back into the cell.
                                        RadMessageBox.Show(this, "Channel name is invalid!", ""
                                                             , MessageBoxButtons.OK
                                                             , RadMessageIcon.Error
                                                             , MessageBoxDefaultButton.Button1);

                                        // Reconstruct current name in cell...
                                        (radGridViewChannels.CurrentCell as GridCellElement).Value = channel.Name;
                                    }
                                    break;

                                case CN_CHAN_DESC:
                                    // Unlike the name branch, the accepted description is
                                    // explicitly written to channel.Description, and a rejected
                                    // one is replaced in the cell by the current value.
                                    if (channel.ValidatePropertyValue(true, () => channel.Description, e.Value))
                                    {
                                        channel.Description = e.Value.ToString();
                                    }
                                    else
                                    {
                                        RadMessageBox.Show(this, "Channel descripton is invalid!", ""
                                                             , MessageBoxButtons.OK
                                                             , RadMessageIcon.Error
                                                             , MessageBoxDefaultButton.Button1);

                                        // Reconstruct current name in cell...
                                        (radGridViewChannels.CurrentCell as GridCellElement).Value = channel.Description;
                                    }
                                    // Other columns fall through, because their changes are
                                    // committed elsewhere.
                                    break;

                                default:
                                    break;
                            }
                        }
                        else
                        {
                            string msg = String.Format("Runtime error in FormDrvConfig::" +
                            "radGridViewChannels_CellEndEdit! Channel object is null!");

                            logger.LogError(msg);

                            DialogResult dr = RadMessageBox.Show(this
                                , msg
                                , ""
                                , MessageBoxButtons.OK
                                , RadMessageIcon.Error
                                , MessageBoxDefaultButton.Button1);
                        }
                    }
                    else
                    {

                        // Reached when the current row's Tag is not a CHFBChannel.
                        string msg = String.Format("Runtime error in FormDrvConfig::" +
                            "radGridViewChannels_CellEndEdit! Channel object is null!");

                        logger.LogError(msg);

                        DialogResult dr = RadMessageBox.Show(this
                            , msg
                            , ""
                            , MessageBoxButtons.OK
                            , RadMessageIcon.Error
                            , MessageBoxDefaultButton.Button1);
                    }

                }
                catch (Exception ex)
                {
                    logger.LogException(ex);

                    DialogResult dr = RadMessageBox.Show(this
                        , "Runtime error in FormDrvConfig::radGridViewChannels_CellEndEdit"
                        , ""
                        , MessageBoxButtons.OK
                        , RadMessageIcon.Error
                        , MessageBoxDefaultButton.Button1);
                }

            }

        }

        /// <summary>
        /// Validates checkbox changes before the grid stores them. It does nothing while
        /// initialization is set, which is what keeps the code's own cell writes from triggering
        /// it. The column is found from whichever editor or cell info raised the event.
        /// </summary>
        private void radGridViewChannels_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            try
            {
                string tagString = String.Empty;

                // Get column name for Tag of GridViewRowInfo (see AddRow method)...
                if (!initialization)
                {
                    RadCheckBoxEditor checkBoxEditor = null;

                    // The column name is taken from the owning cell element; which branch applies
                    // depends on the editor type that raised the event.
                    if (sender is RadTextBoxEditor)
                    {
                        RadTextBoxEditor editor = sender as RadTextBoxEditor;
                        GridDataCellElement el = editor.OwnerElement as GridDataCellElement;
                        tagString = el.ColumnInfo.Name;
                    }

                    if (sender is GridViewCellInfo)
                    {
                        GridViewCellInfo info = sender as GridViewCellInfo;
                        tagString = info.ColumnInfo.Name;
                    }

                    // Two cells share the RadCheckBoxEditor (column enabled)
                    // and RadDropDownListEditor (column..) and the GridSpinEditor (column...)...
                    if (sender is RadCheckBoxEditor)
                    {
                        // The checkbox editor is the sender for the enabled column, so this branch
                        // sets the name that the switch below acts on.
                        checkBoxEditor = sender as RadCheckBoxEditor;
                        GridCheckBoxCellElement cel = checkBoxEditor.OwnerElement as GridCheckBoxCellElement;
                        tagString = cel.ColumnInfo.Name;
                    }
                    else if (sender is RadDropDownListEditor)
                    {
                        RadDropDownListEditor ddEditor = sender as RadDropDownListEditor;
                        GridComboBoxCellElement cel = ddEditor.OwnerElement as GridComboBoxCellElement;
                        tagString = cel.ColumnInfo.Name;
                    }
                    else if (sender is GridSpinEditor)
                    {
                        GridSpinEditor spinEditor = sender as GridSpinEditor;
                        GridDataCellElement cel = spinEditor.OwnerElement as GridDataCellElement;
                        tagString = cel.ColumnInfo.Name;
                    }

                    // With no current row there is nothing to validate, and the change goes
                    // through.
                    if (radGridViewChannels.CurrentRow != null)
                    {
                        // Get the relevent channel object...
                        CHFBChannel channel = radGridViewChannels.CurrentRow.Tag as CHFBChannel;

                        // Get device object tracking changes in low-level driver object...
                        if (channel != null)
                        {
                            channel = (CHFBChannel)parent.GetObjectByID(channel.DrvObjectID);

                            if (channel != null)
                            {
                                switch (tagString)
                                {
                                    case CN_CHAN_ENABLED:
                                        // The new checkbox value becomes a short: checked gives 1
                                        // and unchecked gives 0. When it is accepted,
                                        // OnObjectEnableStateChanged passes the channel's name and
                                        // EnabledNum to the rest of the UI.
                                        if (channel.ValidatePropertyValue(true, () => channel.EnabledNum
                                                                        , Convert.ToBoolean(e.NewValue) == true ? (short)1 : (short)0))
                                        {
                                            // Update object tree here...
                                            OnObjectEnableStateChanged(channel.Name, channel.EnabledNum);
                                        }
                                        else
                                        {
                                            // Setting e.Cancel keeps the checkbox at its previous
                                            // value.
                                            RadMessageBox.Show(this, "Enable state is invalid!", ""
                                                                 , MessageBoxButtons.OK
                                                                 , RadMessageIcon.Error
                                                                 , MessageBoxDefaultButton.Button1);

                                            // Prevent GUI from update...
                                            e.Cancel = true;
                                        }
                                        break;

                                    // Text and drop-down changes pass here unchanged; CellEndEdit
                                    // and SelectedIndexChanging commit them.
                                    default:
                                        break;
                                }
                            }
                            else
                            {
                                // Reached when the tagged channel is no longer in the parent's
                                // registry; the change itself is not cancelled.
                                string msg = String.Format("Runtime error in FormDrvConfig::" +
                                "radGridViewChannels_ValueChanging! Channel object is null!");

                                logger.LogError(msg);

                                DialogResult dr = RadMessageBox.Show(this
                                    , msg
                                    , ""
                                    , MessageBoxButtons.OK
                                    , RadMessageIcon.Error
                                    , MessageBoxDefaultButton.Button1);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);

                DialogResult dr = RadMessageBox.Show(this
                    , "Runtime error in FormDrvConfig::radGridViewChannels_ValueChanging!"
                    , ""
                    , MessageBoxButtons.OK
                    , RadMessageIcon.Error
                    , MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Validates a drop-down choice before it takes effect. It acts only when the editor
        /// already has a selected item and the new position is 0 or more. The chosen item's text is
        /// mapped through the column's name dictionary and validated on the live channel, and a
        /// rejected value cancels the change.
        /// </summary>
        private void radGridViewChannels_DropDownList_SelectedIndexChanging(object sender, Telerik.WinControls.UI.Data.PositionChangingCancelEventArgs e)
        {
            // Check current content of control...
            try
            {
                // With no current selection, as after CellEditorInitialized clears it, the change
                // is allowed without validation.
                if ((sender as RadDropDownListEditorElement).SelectedItem != null)
                {
                    // Get the relevent device object...
                    CHFBChannel channel = radGridViewChannels.CurrentRow.Tag as CHFBChannel;

                    // Get device object tracking changes in low-level driver object...
                    if (channel != null)
                    {
                        channel = (CHFBChannel)parent.GetObjectByID(channel.DrvObjectID);

                        if (channel != null)
                        {
                            // A negative position, meaning no item, is never validated.
                            if (e.Position >= 0)
                            {
                                // The column comes from the grid's current cell, because the
                                // editor element is shared by all three combo columns.
                                switch ((radGridViewChannels.CurrentCell as GridCellElement).ColumnInfo.Name)
                                {
                                    case CN_CHAN_COMM_WAY:
                                        CHFBChannel.CommWay_t commWay;

                                        // Item text that is not in the dictionary skips validation
                                        // and lets the selection change.
                                        if (CHFBChannel.CommWayName2EnumDictionary.TryGetValue(((sender as RadDropDownListEditorElement).Items[e.Position].Text), out commWay))
                                        {
                                            // An accepted communication way reloads the driver's
                                            // channel list and looks the channel up again, because
                                            // the earlier object is replaced. The new object then
                                            // has its "Configuration" values refreshed and the
                                            // dock window is reloaded for its ID.
                                            if (channel.ValidatePropertyValue(true, () => channel.CommWay, commWay))
                                            {
                                                // DDE device-specific...
                                                channel.DrvObject.GetChannelList();

                                                // Requery new channel object as old one is history...
                                                channel = (CHFBChannel)parent.GetObjectByID(channel.DrvObjectID);

                                                // If the reload no longer contains this ID, the
                                                // refresh and dock-window reload are skipped.
                                                if (channel != null)
                                                {
                                                    // Update private properties in CHFBDrv object...
                                                    channel.GetPropertyValues("Configuration");
                                                    // Due to bad reorganized properties...
                                                    OnReloadDockWindow(channel.DrvObjectID);
                                                }
                                            }
                                            else
                                            {
                                                // A rejected way writes the channel's current value
                                                // back into the cell and cancels the selection
                                                // change.
                                                RadMessageBox.Show(this, "Communication way is invalid!", ""
                                                , MessageBoxButtons.OK
                                                , RadMessageIcon.Error
                                                , MessageBoxDefaultButton.Button1);

                                                // Prevent GUI from update...
                                                (radGridViewChannels.CurrentCell as GridCellElement).Value = channel.CommWay;
                                                e.Cancel = true;
                                            }
                                        }
                                        break;

                                    case CN_CHAN_ADDR_SYNTAX:
                                        CHFBChannel.IoAddrSyntaxNum_t addressSyntax;

                                        if (CHFBChannel.IoAddrSyntaxName2EnumDictionary.TryGetValue(((sender as RadDropDownListEditorElement).Items[e.Position].Text), out addressSyntax))
                                        {
                                            // An accepted syntax needs no follow-up here; the
                                            // channel's own PropertyValueChanged event updates the
                                            // cell.
                                            if (channel.ValidatePropertyValue(true, () => channel.IOAddrSyntaxNum, addressSyntax))
                                            {
                                                // Nothing corresponding...
                                            }
                                            else
                                            {
                                                // A rejected syntax puts the current syntax name
                                                // back and cancels the change.
                                                RadMessageBox.Show(this, "I/O Address Syntax is invalid!", ""
                                                , MessageBoxButtons.OK
                                                , RadMessageIcon.Error
                                                , MessageBoxDefaultButton.Button1);

                                                // Prevent GUI from update...
                                                (radGridViewChannels.CurrentCell as GridCellElement).Value = channel.IOAddrSyntaxName;
                                                e.Cancel = true;
                                            }
                                        }
                                        break;

                                    case CN_CHAN_REG_OFFSET_TYPE:
                                        string regOffset;

                                        if (CHFBChannel.RegOffsetName2AscDictionary.TryGetValue(((sender as RadDropDownListEditorElement).Items[e.Position].Text), out regOffset))
                                        {
                                            // An accepted register offset likewise needs no
                                            // follow-up here.
                                            if (channel.ValidatePropertyValue(true, () => channel.RegOffsetAsc, regOffset))
                                            {
                                                // Nothing corresponding...
                                            }
                                            else
                                            {
                                                // A rejected offset writes the channel's current
                                                // code back and cancels the change.
                                                RadMessageBox.Show(this, "Register Offset Type is invalid!", ""
                                                , MessageBoxButtons.OK
                                                , RadMessageIcon.Error
                                                , MessageBoxDefaultButton.Button1);

                                                // Prevent GUI from update...
                                                (radGridViewChannels.CurrentCell as GridCellElement).Value = channel.RegOffsetAsc;
                                                e.Cancel = true;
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
                            // Reached when the row's channel is no longer in the parent's
                            // registry.
                            string msg = String.Format("Runtime error in FormDrvConfig::" +
                            "radGridViewChannels_DropDownList_SelectedIndexChanged! Channel object is null!");

                            logger.LogError(msg);

                            DialogResult dr = RadMessageBox.Show(this
                                , msg
                                , ""
                                , MessageBoxButtons.OK
                                , RadMessageIcon.Error
                                , MessageBoxDefaultButton.Button1);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Prevent GUI from update...
                radGridViewChannels.CancelEdit();

                // The edit is cancelled before the exception is logged, so the cell keeps its
                // previous value.
                logger.LogException(ex);

                DialogResult dr = RadMessageBox.Show(this
                        , "Runtime error in FormDrvConfig::radGridViewChannels_DropDownList_SelectedIndexChanging!"
                        , ""
                        , MessageBoxButtons.OK
                        , RadMessageIcon.Error
                        , MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Sends a user sort of the grid to the driver as a list of channel names in the new
        /// visible order. It only sends when no rows are filtered out, checked by Rows.Count ==
        /// ChildRows.Count. On success OnChildListOrderChanged spreads the new order; on failure
        /// the driver's last HRESULT is shown.
        /// </summary>
        private void radGridViewChannels_SortChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            GridViewTemplate template = e.GridViewTemplate;

            if (template != null)
            {
                // A debug log entry is written for every sort change, including ones that are then
                // refused.
                parent.Write2LogViewer(RadFormMain.LOG_ENTRY_TYPES.debug1, "Channel List has been re-sorted!");

                // copy in sort order to pass them to low-level dll...
                String[] sortedChannels = new String[template.Rows.Count];

                Int32 index = 0;

                // Example: five rows with a filter showing three gives counts 5 and 3, so nothing
                // is sent and the user is asked to clear the filters.
                if (template.Rows.Count == template.ChildRows.Count)
                {
                    foreach (GridViewRowInfo row in template.ChildRows)
                    {
                        // ChildRows is in the displayed, sorted order. Names are read from each
                        // row's Tag, so every row must carry a channel object.
                        sortedChannels[index++] = (row.Tag as CHFBObjectBase).Name;
                    }

                    if (driverObject.SortChannels(sortedChannels))
                    {
                        OnChildListOrderChanged(
                            GetObjectName()
                            , new List<String>(sortedChannels));
                    }
                    else
                    {
                        // {0:x} formats the HRESULT in lowercase hexadecimal.
                        DialogResult dialogResult = RadMessageBox.Show(this
                , String.Format("Failed send sort request to VELRIRO! Error code from VELRIRO is {0:x}", driverObject.Last_COM_HResult)
                , ""
                , MessageBoxButtons.OK
                , RadMessageIcon.Error
                , MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    DialogResult dialogResult = RadMessageBox.Show(this
                , "Unable to send sort request to VELRIRO! Please clear all filters an try again!"
                , ""
                , MessageBoxButtons.OK
                , RadMessageIcon.Error
                , MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// The context menu is built by the base form using the ChildObjectContextMenuItemText_*
        /// overrides.
        /// </summary>
        private void radGridViewChannels_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            ChildObjectGridView_ContextMenuOpening(sender, e);
        }

        #endregion Channel GridView events...

        #region Channel GridView menu context...

        /// <summary>
        /// Moves a channel within the driver by handle. Both handles and the before/after flag go
        /// to driverObject.MoveChannel, whose result is returned unchanged.
        /// </summary>
        protected override bool MoveObjectInVELRIRO(int moveHandle, bool insertBefore, int targetHandle)
        {
            bool res = driverObject.MoveChannel(moveHandle , insertBefore , targetHandle);
            
            return res;
        }

        /// <summary>
        /// Edits the channel of the first selected row through the parent form. With no selection
        /// nothing happens.
        /// </summary>
        protected override void EditObject(uint objectID)
        {
            
            if (radGridViewChannels.SelectedRows != null && radGridViewChannels.SelectedRows.Count > 0)
            {
                parent.EditChannel(
                    (radGridViewChannels.SelectedRows[0].Tag as CHFBObjectBase).DrvObjectID);
            }
        }

        /// <summary>
        /// Yes duplicates the channel together with the objects below it, No duplicates only the
        /// channel, and Cancel does nothing. With no selected row, a new channel is added with
        /// reference 0 instead.
        /// </summary>
        protected override void DuplicateObject(uint objectID)
        {
            if (radGridViewChannels.SelectedRows != null && radGridViewChannels.SelectedRows.Count > 0)
            {
                // Ask user whether he wants to duplicate device and blocks...
                DialogResult dialogResult = RadMessageBox.Show(this
                    , "Do you want to duplicate the device AND the underlying device and data blocks?\n(When selecting NO only the channel will be duplicated)"
                    , ""
                    , MessageBoxButtons.YesNoCancel
                    , RadMessageIcon.Question
                    , MessageBoxDefaultButton.Button1);

                switch (dialogResult)
                {
                    case DialogResult.Yes:
                        parent.DuplicateChannel(
                            (radGridViewChannels.SelectedRows[0].Tag as CHFBObjectBase).DrvObjectID, true);
                        break;

                    case DialogResult.No:
                        parent.DuplicateChannel(
                            (radGridViewChannels.SelectedRows[0].Tag as CHFBObjectBase).DrvObjectID, false);
                        break;

                    case DialogResult.Cancel:
                        break;
                }
            }
            else
            {
                parent.AddChannel(0);
            }
            
        }

        /// <summary>
        /// Appends a new channel through the parent, using the first selected row's ID as the
        /// reference, or 0 when nothing is selected.
        /// </summary>
        protected override void AppendObject(uint objectID)
        {
            // Ok, cascade the call to client and look for parent of
            // the currently selected object first...
            if (radGridViewChannels.SelectedRows != null && radGridViewChannels.SelectedRows.Count > 0)
            {
                parent.AddChannel(
                      (radGridViewChannels.SelectedRows[0].Tag as CHFBObjectBase).DrvObjectID);
            }
            else
            {
                // Take no reference...
                parent.AddChannel(0);
            }
            
        }

        /// <summary>
        /// Inserts a new channel above the first selected row. With no selection, 0 is passed as
        /// the reference.
        /// </summary>
        protected override void InsertObjectAbove(uint objectID) 
        {
            if (radGridViewChannels.SelectedRows != null && radGridViewChannels.SelectedRows.Count > 0)
            {
                parent.InsertChannel(
                        CHFBChannel.Add_Positions.above
                    , (radGridViewChannels.SelectedRows[0].Tag as CHFBObjectBase).DrvObjectID);
            }
            else
            {
                // Take no relative reference...
                parent.InsertChannel(CHFBChannel.Add_Positions.above, 0);
            }
        }

        /// <summary>
        /// The same as InsertObjectAbove, but the position flag is below.
        /// </summary>
        protected override void InsertObjectBelow(uint objectID)
        {
            if (radGridViewChannels.SelectedRows != null && radGridViewChannels.SelectedRows.Count > 0)
            {
                parent.InsertChannel(
                            CHFBChannel.Add_Positions.below
                        , (radGridViewChannels.SelectedRows[0].Tag as CHFBObjectBase).DrvObjectID);
            }
            else
            {
                // Take no relative reference...
                parent.InsertChannel(CHFBChannel.Add_Positions.below, 0);
            }
        }

        /// <summary>
        /// Unlike the other actions, it uses the objectID argument directly and returns the
        /// parent's result.
        /// </summary>
        protected override bool DeleteObject(uint objectID)
        {
            return parent.DeleteChannel(objectID);
        }

        #endregion Channel GridView menu context...

        #region Get statistics value with timer & setting refresh rate...

        /// <summary>
        /// Runs every second given the designer's 1000 ms interval. It queues a ReadStatistics
        /// request for the driver, naming this form as receiver, only while the statistics panel is
        /// expanded, so a collapsed panel causes no statistics traffic.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // When the groupbox ist not expanded, don`t perform an update for statistics
            //at the low level career...
            if (collapsiblePanelStatistics.IsExpanded == true)
            {
                OnlineThreadRequestQueue.OnlineRequest ordNLC
                    = new OnlineThreadRequestQueue.OnlineRequest(
                                        OnlineThreadRequestQueue.OnlineRequest.OnlineRequestType.ReadStatistics,
                                        driverObject,   // Pass dll object as event source...
                                        this,
                                        OnlineThreadRequestQueue.OnlineRequest.OnlineRequestOption.None
                                        );

                // The request is only queued here; ProcessStatisticsObject displays the result
                // later.
                parent.StatisticsRequestQueue.Add(ordNLC);
            }
        }

        /// <summary>
        /// Copies the driver's counters into the read-only statistics boxes. Request types other
        /// than ReadStatistics are ignored, and each value is cast from the passed object to
        /// CHFBDrv.
        /// </summary>
        public override void ProcessStatisticsObject(CHFBObjectBase solneniaObject, OnlineThreadRequestQueue.OnlineRequest.OnlineRequestType requestType)
        {
            if (requestType == OnlineThreadRequestQueue.OnlineRequest.OnlineRequestType.ReadStatistics)
            {
                this.txtStatRequests.Text = (solneniaObject as CHFBDrv).MsgTransmitCount.ToString();
                txtStatResponses.Text = (solneniaObject as CHFBDrv).MsgReceiveCount.ToString();
                txtStatIndications.Text = (solneniaObject as CHFBDrv).MsgIndicationCount.ToString();
                txtStatTimeouts.Text = (solneniaObject as CHFBDrv).MsgTimeoutCount.ToString();
                txtStatRetries.Text = (solneniaObject as CHFBDrv).MsgRetryCount.ToString();
                txtStatErrors.Text = (solneniaObject as CHFBDrv).MsgErrorCount.ToString();
                txtStatOverruns.Text = (solneniaObject as CHFBDrv).PollOverrunCount.ToString();
                txtStatNoOfChannels.Text = (solneniaObject as CHFBDrv).ChannelCount.ToString();
                txtStatNoOfDevices.Text = (solneniaObject as CHFBDrv).DeviceCount.ToString();
                txtStatNoOfBlocks.Text = (solneniaObject as CHFBDrv).DataBlockCount.ToString();
                txtStatNoOfBytes.Text = (solneniaObject as CHFBDrv).DataBlockLength.ToString();
                // The demanded-bytes and fragment boxes and their labels are set invisible in
                // InitializeComponent, so these two values are written but not shown.
                txtStatDemandedBytes.Text = (solneniaObject as CHFBDrv).CurrReqBytes.ToString();
                txtStatDemandedFragments.Text = (solneniaObject as CHFBDrv).FragmentCount.ToString();
                txtStatTelesPerSec.Text = (solneniaObject as CHFBDrv).TelesPerSecond.ToString();
                txtStatBytesPerSec.Text = (solneniaObject as CHFBDrv).BytesPerSecond.ToString();
                txtStatSerialNo.Text = (solneniaObject as CHFBDrv).SerialNoStr.ToString();
                txtStatLicense.Text = (solneniaObject as CHFBDrv).LicenseInfo.ToString();
                // References...
                txtStatRefNIO.Text = (solneniaObject as CHFBDrv).RefsNIO.ToString();
                txtStatRefOPC.Text = (solneniaObject as CHFBDrv).RefsOPC.ToString();
                txtStatRefPollStub.Text = (solneniaObject as CHFBDrv).RefsPoll.ToString();
                txtStatRefWsactask.Text = (solneniaObject as CHFBDrv).RefsFIXSAC.ToString();
                txtStatRefCimplicity.Text = (solneniaObject as CHFBDrv).RefsCIMDev.ToString();
                // Pools...
                txtStatWriteReqPool.Text = (solneniaObject as CHFBDrv).WriteQueuePoolCurr.ToString();
                txtStatWriteReqQueue.Text = (solneniaObject as CHFBDrv).WriteQueueQueueNumCurr.ToString();
                txtStatWriteReqTotal.Text = (solneniaObject as CHFBDrv).TotalWriteRequests.ToString();
            }
        }

        #endregion Get statistics value with timer & setting refresh rate...

        #region Diverse events...

        private void radPageView1_SelectedPageChanged(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Opens the symbol list in a separate window titled "Global Symbols". The driver is passed
        /// as both the object and its parent, together with the embedded control's SymbolTable.
        /// </summary>
        private void btnSymbolDocWindow_Click(object sender, EventArgs e)
        {
            parent.ShowDrvSymbolDialog("Global Symbols" , driverObject , driverObject , userControlDrvSymbols.SymbolTable);
        }

        #endregion Diverse events...

        #region Groupbox registration for IOParent color managment...
        
        /// <summary>
        /// Appends this form's four group boxes to the caller's list, in fixed order, for color
        /// management. Existing entries in the list are kept.
        /// </summary>
        public override void GetAllGroupBoxesOfForm(ref List<RadGroupBox> groupBoxes)
        {
            groupBoxes.Add(this.groupBoxGlobalInfo);
            groupBoxes.Add(this.groupBoxChannelList);
            groupBoxes.Add(this.groupBoxSymbols);
            groupBoxes.Add(this.groupBoxStatistics);
        }
        #endregion Groupbox registration for IOParent color managment...

        #region Channel grid view events...

        /// <summary>
        /// Each time the channel grid gains focus, a new action set is built that binds the six
        /// ribbon buttons to the base form's child-object handlers. It is then made the parent's
        /// active ribbon context, so the ribbon acts on channels.
        /// </summary>
        private void radGridViewChannels_Enter(object sender, EventArgs e)
        {
            // Create custom set of event delegates..
            CommonRibbonActionDelegates ribAct = new CommonRibbonActionDelegates("Channel List Actions");
                
            // Duplicate channel...
            ribAct.RibbonActionButtonDuplicate_Click = ChildObjectDuplicate_Click;

            // Insert channel above...
            ribAct.RibbonActionButtonInsertAbove_Click = ChildObjectInsertAbove_Click;

            // Insert channel below...
            ribAct.RibbonActionButtonInsertBelow_Click = ChildObjectInsertBelow_Click;
            
            // Append channel...
            ribAct.RibbonActionButtonAppend_Click = ChildObjectAppend_Click;
            
            // Edit channel...
            ribAct.RibbonActionButtonEdit_Click = ChildObjectEdit_Click;
            
            // Delete channel...
            ribAct.RibbonActionButtonDelete_Click = ChildObjectDelete_Click;

            // Declare them as active...
            parent.ActiveRibbonContext = ribAct;
        }

        #endregion Channel grid view events...

    }
}
