namespace Userinterface
{
    partial class RadFormMain
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ourStack = new System.Collections.Generic.Stack<object>();
            this.waitMessageList = new System.Collections.Generic.List<WaitMessageListEntry>();
            this.logPauseBuffer = new System.Collections.Generic.List<LOG_LINE_ENTRY_TYPE>();
            this.StatisticsRequestQueue = new OnlineThreadRequestQueue();
            this.imageListLogViewer = new System.Windows.Forms.ImageList(this.components);
            this.imageListTreeView_16_16 = new System.Windows.Forms.ImageList(this.components);
            this.imageListTreeViewContextMenu = new System.Windows.Forms.ImageList(this.components);
            this.timerStatusUpdate = new System.Windows.Forms.Timer(this.components);
            this.doubleClickTimer = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.radProgressBar1 = new Telerik.WinControls.UI.RadProgressBar();
            this.radRibbonFormBehavior1 = new Telerik.WinControls.UI.RadRibbonFormBehavior();
            this.radRibbonBar1 = new Telerik.WinControls.UI.RadRibbonBar();
            this.quickAccessToolbarButtonNew = new Telerik.WinControls.UI.RadButtonElement();
            this.quickAccessToolbarButtonOpen = new Telerik.WinControls.UI.RadButtonElement();
            this.quickAccessToolbarButtonSave = new Telerik.WinControls.UI.RadButtonElement();
            this.quickAccessToolbarButtonSaveAs = new Telerik.WinControls.UI.RadButtonElement();
            this.ribbonTab1 = new Telerik.WinControls.UI.RibbonTab();
            this.ribbonBarGroupAction = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.ribbonActionButtonEdit = new Telerik.WinControls.UI.RadButtonElement();
            this.ribbonActionButtonAppend = new Telerik.WinControls.UI.RadButtonElement();
            this.ribbonActionButtonInsertAbove = new Telerik.WinControls.UI.RadButtonElement();
            this.ribbonActionButtonInsertBelow = new Telerik.WinControls.UI.RadButtonElement();
            this.ribbonActionButtonDuplicate = new Telerik.WinControls.UI.RadButtonElement();
            this.ribbonActionButtonDelete = new Telerik.WinControls.UI.RadButtonElement();
            this.ribbonActionButtonChannelAdd = new Telerik.WinControls.UI.RadButtonElement();
            this.ribbonActionButtonDeviceAdd = new Telerik.WinControls.UI.RadButtonElement();
            this.ribbonActionButtonDataBlockAdd = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarGroup1 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.ribbonActionButtonCounterReset = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarGroup2 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.ribbonActionToggleButtonDriverStart = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.ribbonActionToggleButtonDriverStop = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.ribbonTab2 = new Telerik.WinControls.UI.RibbonTab();
            this.radRibbonBarGroup3 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.ribbonHelpBtnLANTAVIAHomepage = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarGroup4 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.ribbonBtnOnlineHelp = new Telerik.WinControls.UI.RadButtonElement();
            this.ribbonBtnHelpAbout = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarBackstageView1 = new Telerik.WinControls.UI.RadRibbonBarBackstageView();
            this.backstageButtonItemNewOnline = new Telerik.WinControls.UI.BackstageButtonItem();
            this.backstageButtonItemOpenOnline = new Telerik.WinControls.UI.BackstageButtonItem();
            this.backstageButtonItemSaveOnline = new Telerik.WinControls.UI.BackstageButtonItem();
            this.backstageButtonItemSaveAsOnline = new Telerik.WinControls.UI.BackstageButtonItem();
            this.backstageButtonItemCloseOnline = new Telerik.WinControls.UI.BackstageButtonItem();
            this.backstageTabItemOptions = new Telerik.WinControls.UI.BackstageTabItem();
            this.backstageTabItemHelp = new Telerik.WinControls.UI.BackstageTabItem();
            this.backstageButtonItemExit = new Telerik.WinControls.UI.BackstageButtonItem();
            this.backstageViewPage1 = new Telerik.WinControls.UI.BackstageViewPage();
            this.radSplitContainer2 = new Telerik.WinControls.UI.RadSplitContainer();
            this.splitPanelOptionsLeft = new Telerik.WinControls.UI.SplitPanel();
            this.BtnOptionsSetupPaths = new Telerik.WinControls.UI.RadButton();
            this.BtnOptionsSetupLogging = new Telerik.WinControls.UI.RadButton();
            this.BtnOptionsSetupAdvanced = new Telerik.WinControls.UI.RadButton();
            this.splitPanelOptionsRight = new Telerik.WinControls.UI.SplitPanel();
            this.backstageViewPage2 = new Telerik.WinControls.UI.BackstageViewPage();
            this.radSplitContainer3 = new Telerik.WinControls.UI.RadSplitContainer();
            this.splitPanelHelpLeft = new Telerik.WinControls.UI.SplitPanel();
            this.buttonHelpAbout = new Telerik.WinControls.UI.RadButton();
            this.splitPanelHelpRight = new Telerik.WinControls.UI.SplitPanel();
            this.dock = new Telerik.WinControls.UI.Docking.RadDock();
            this.documentContainer1 = new Telerik.WinControls.UI.Docking.DocumentContainer();
            this.toolWindowTreeView = new Telerik.WinControls.UI.Docking.ToolWindow();
            this.radCommandBar1 = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.treeViewCommandBarDropDownListObjects = new Telerik.WinControls.UI.CommandBarDropDownList();
            this.treeViewCommandBarDropDownListView = new Telerik.WinControls.UI.CommandBarDropDownList();
            this.treeViewObjects = new Telerik.WinControls.UI.RadTreeView();
            this.toolWindowMessageList = new Telerik.WinControls.UI.Docking.ToolWindow();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.logViewerButtonError = new Telerik.WinControls.UI.RadToggleButton();
            this.logViewerButtonWarning = new Telerik.WinControls.UI.RadToggleButton();
            this.logViewerButtonInformation = new Telerik.WinControls.UI.RadToggleButton();
            this.logViewerButtonDebug1 = new Telerik.WinControls.UI.RadToggleButton();
            this.logViewerButtonClear = new Telerik.WinControls.UI.RadButton();
            this.logViewerButtonPausePlay = new Telerik.WinControls.UI.RadToggleButton();
            this.radGridViewMessageList = new Telerik.WinControls.UI.RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this.treeViewObjects)).BeginInit();
            this.SuspendLayout();
            // 
            // image lists: 0 error, 1 information, 2 warning, 3 debug, 4 pause, 5 play
            // 
            for (int i = 0; i < 6; i++) this.imageListLogViewer.Images.Add(new System.Drawing.Bitmap(16, 16));
            for (int i = 0; i < 11; i++) this.imageListTreeView_16_16.Images.Add(new System.Drawing.Bitmap(16, 16));
            // 0 insert above, 1 insert below, 2 append, 3 delete, 4 edit, 5 duplicate, 6-8 add channel, device, data block
            for (int i = 0; i < 4; i++) this.imageListTreeViewContextMenu.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageListTreeViewContextMenu.Images.Add(Properties.Resources.ObjectEdit_32x32);
            this.imageListTreeViewContextMenu.Images.Add(Properties.Resources.ObjectDuplicate_32x32);
            this.imageListTreeViewContextMenu.Images.Add(Properties.Resources.Channel_Add_24x24);
            this.imageListTreeViewContextMenu.Images.Add(Properties.Resources.Device_add_24x24);
            this.imageListTreeViewContextMenu.Images.Add(Properties.Resources.DataBlock_add_24x24);
            // 
            // timers and dialogs
            // 
            this.timerStatusUpdate.Interval = 1000;
            this.openFileDialog1.FileOk += this.openFileDialog1_FileOk;
            this.saveFileDialog1.FileOk += this.saveFileDialog1_FileOk;
            // 
            // radProgressBar1
            // 
            this.radProgressBar1.Size = new System.Drawing.Size(300, 24);
            this.radProgressBar1.Visible = false;
            // 
            // radRibbonBar1
            // 
            this.radRibbonBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radRibbonBar1.BackstageControl = this.radRibbonBarBackstageView1;
            this.radRibbonBar1.QuickAccessToolBarItems.AddRange(new Telerik.WinControls.RadItem[] {
            this.quickAccessToolbarButtonNew,
            this.quickAccessToolbarButtonOpen,
            this.quickAccessToolbarButtonSave,
            this.quickAccessToolbarButtonSaveAs});
            this.radRibbonBar1.CommandTabs.AddRange(new Telerik.WinControls.RadItem[] {
            this.ribbonTab1,
            this.ribbonTab2});
            this.quickAccessToolbarButtonNew.Text = "New";
            this.quickAccessToolbarButtonNew.Image = Properties.Resources.icons8_Neue_Datei_16;
            this.quickAccessToolbarButtonNew.Click += this.quickAccessToolbarButtonNew_Click;
            this.quickAccessToolbarButtonOpen.Text = "Open";
            this.quickAccessToolbarButtonOpen.Image = Properties.Resources.icons8_Ordner_öffnen_16;
            this.quickAccessToolbarButtonOpen.Click += this.quickAccessToolbarButtonOpen_Click;
            this.quickAccessToolbarButtonSave.Text = "Save";
            this.quickAccessToolbarButtonSave.Image = Properties.Resources.icons8_Speichern_16;
            this.quickAccessToolbarButtonSave.Click += this.quickAccessToolbarButtonSave_Click;
            this.quickAccessToolbarButtonSaveAs.Text = "Save As";
            this.quickAccessToolbarButtonSaveAs.Image = Properties.Resources.icons8_Speichern_als_16;
            this.quickAccessToolbarButtonSaveAs.Click += this.quickAccessToolbarButtonSaveAs_Click;
            // 
            // ribbonTab1: object actions, statistics, driver
            // 
            this.ribbonTab1.Text = "Configuration";
            this.ribbonTab1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.ribbonBarGroupAction,
            this.radRibbonBarGroup1,
            this.radRibbonBarGroup2});
            this.ribbonBarGroupAction.Text = "Object Tree Actions";
            this.ribbonBarGroupAction.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.ribbonActionButtonEdit,
            this.ribbonActionButtonAppend,
            this.ribbonActionButtonInsertAbove,
            this.ribbonActionButtonInsertBelow,
            this.ribbonActionButtonDuplicate,
            this.ribbonActionButtonDelete,
            this.ribbonActionButtonChannelAdd,
            this.ribbonActionButtonDeviceAdd,
            this.ribbonActionButtonDataBlockAdd});
            this.ribbonActionButtonEdit.Text = "Edit";
            this.ribbonActionButtonEdit.Image = Properties.Resources.ObjectEdit_32x32;
            this.ribbonActionButtonEdit.Click += this.ribbonActionButtonEdit_Click;
            this.ribbonActionButtonAppend.Text = "Append";
            this.ribbonActionButtonAppend.Click += this.ribbonActionButtonAppend_Click;
            this.ribbonActionButtonInsertAbove.Text = "Insert Above";
            this.ribbonActionButtonInsertAbove.Click += this.ribbonActionButtonInsertAbove_Click;
            this.ribbonActionButtonInsertBelow.Text = "Insert Below";
            this.ribbonActionButtonInsertBelow.Click += this.ribbonActionButtonInsertBelow_Click;
            this.ribbonActionButtonDuplicate.Text = "Duplicate";
            this.ribbonActionButtonDuplicate.Image = Properties.Resources.ObjectDuplicate_32x32;
            this.ribbonActionButtonDuplicate.Click += this.ribbonActionButtonDuplicate_Click;
            this.ribbonActionButtonDelete.Text = "Delete";
            this.ribbonActionButtonDelete.Click += this.ribbonActionButtonDelete_Click;
            this.ribbonActionButtonChannelAdd.Text = "Add Channel";
            this.ribbonActionButtonChannelAdd.Image = Properties.Resources.Channel__Add_32x32;
            this.ribbonActionButtonChannelAdd.Click += this.ribbonActionButtonChannelAdd_Click;
            this.ribbonActionButtonDeviceAdd.Text = "Add Device";
            this.ribbonActionButtonDeviceAdd.Image = Properties.Resources.Device_add_32x32;
            this.ribbonActionButtonDeviceAdd.Click += this.ribbonActionButtonDeviceAdd_Click;
            this.ribbonActionButtonDataBlockAdd.Text = "Add Data Block";
            this.ribbonActionButtonDataBlockAdd.Image = Properties.Resources.DataBlock_add_32x32;
            this.ribbonActionButtonDataBlockAdd.Click += this.ribbonActionButtonDataBlockAdd_Click;
            this.radRibbonBarGroup1.Text = "Statistics";
            this.radRibbonBarGroup1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.ribbonActionButtonCounterReset});
            this.ribbonActionButtonCounterReset.Text = "Reset Counters";
            this.ribbonActionButtonCounterReset.Click += this.ribbonActionButtonCounterReset_Click;
            this.radRibbonBarGroup2.Text = "Driver";
            this.radRibbonBarGroup2.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.ribbonActionToggleButtonDriverStart,
            this.ribbonActionToggleButtonDriverStop});
            this.ribbonActionToggleButtonDriverStart.Text = "Start Driver";
            this.ribbonActionToggleButtonDriverStart.Image = Properties.Resources.Driver_40x40;
            this.ribbonActionToggleButtonDriverStart.Click += this.ribbonActionToggleButtonDriverStart_Click;
            this.ribbonActionToggleButtonDriverStop.Text = "Stop Driver";
            this.ribbonActionToggleButtonDriverStop.Image = Properties.Resources.Stop_red_icon;
            this.ribbonActionToggleButtonDriverStop.Click += this.ribbonActionToggleButtonDriverStop_Click;
            // 
            // ribbonTab2: help
            // 
            this.ribbonTab2.Text = "Help";
            this.ribbonTab2.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarGroup3,
            this.radRibbonBarGroup4});
            this.radRibbonBarGroup3.Text = "Internet";
            this.radRibbonBarGroup3.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.ribbonHelpBtnLANTAVIAHomepage});
            this.ribbonHelpBtnLANTAVIAHomepage.Text = "Homepage";
            this.ribbonHelpBtnLANTAVIAHomepage.Image = Properties.Resources.WebHelp;
            this.ribbonHelpBtnLANTAVIAHomepage.Click += this.ribbonHelpBtnICSHomepage_Click;
            this.radRibbonBarGroup4.Text = "Help";
            this.radRibbonBarGroup4.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.ribbonBtnOnlineHelp,
            this.ribbonBtnHelpAbout});
            this.ribbonBtnOnlineHelp.Text = "Online Help";
            this.ribbonBtnOnlineHelp.Image = Properties.Resources.OnlineHelp;
            this.ribbonBtnOnlineHelp.Click += this.ribbonBtnOnlineHelp_Click;
            this.ribbonBtnHelpAbout.Text = "About";
            this.ribbonBtnHelpAbout.Image = Properties.Resources.HelpAbout;
            this.ribbonBtnHelpAbout.Click += this.ribbonBtnHelpAbout_Click;
            // 
            // radRibbonBarBackstageView1: the file menu
            // 
            this.radRibbonBarBackstageView1.Controls.Add(this.backstageViewPage1);
            this.radRibbonBarBackstageView1.Controls.Add(this.backstageViewPage2);
            this.radRibbonBarBackstageView1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.backstageButtonItemNewOnline,
            this.backstageButtonItemOpenOnline,
            this.backstageButtonItemSaveOnline,
            this.backstageButtonItemSaveAsOnline,
            this.backstageButtonItemCloseOnline,
            this.backstageTabItemOptions,
            this.backstageTabItemHelp,
            this.backstageButtonItemExit});
            this.radRibbonBarBackstageView1.Enter += this.radRibbonBarBackstageView1_Enter;
            this.backstageButtonItemNewOnline.Text = "New";
            this.backstageButtonItemNewOnline.Click += this.backstageButtonItemNewOnline_Click;
            this.backstageButtonItemOpenOnline.Text = "Open";
            this.backstageButtonItemOpenOnline.Click += this.backstageButtonItemOpenFile_Click;
            this.backstageButtonItemSaveOnline.Text = "Save";
            this.backstageButtonItemSaveOnline.Click += this.backstageButtonItemSaveOnline_Click;
            this.backstageButtonItemSaveAsOnline.Text = "Save As";
            this.backstageButtonItemSaveAsOnline.Click += this.backstageButtonItemSaveAsOnline_Click;
            this.backstageButtonItemCloseOnline.Text = "Close";
            this.backstageButtonItemCloseOnline.Click += this.backstageButtonItemCloseOnline_Click;
            this.backstageButtonItemExit.Text = "Exit";
            this.backstageButtonItemExit.Click += this.backstageButtonItemExit_Click;
            this.backstageTabItemOptions.Text = "Options";
            this.backstageTabItemOptions.Page = this.backstageViewPage1;
            this.backstageTabItemHelp.Text = "Help";
            this.backstageTabItemHelp.Page = this.backstageViewPage2;
            // 
            // backstageViewPage1: options
            // 
            this.backstageViewPage1.Controls.Add(this.radSplitContainer2);
            this.radSplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radSplitContainer2.Controls.Add(this.splitPanelOptionsLeft);
            this.radSplitContainer2.Controls.Add(this.splitPanelOptionsRight);
            this.splitPanelOptionsLeft.Controls.Add(this.BtnOptionsSetupPaths);
            this.splitPanelOptionsLeft.Controls.Add(this.BtnOptionsSetupLogging);
            this.splitPanelOptionsLeft.Controls.Add(this.BtnOptionsSetupAdvanced);
            this.BtnOptionsSetupPaths.Text = "Paths";
            this.BtnOptionsSetupPaths.Bounds = new System.Drawing.Rectangle(10, 10, 160, 32);
            this.BtnOptionsSetupPaths.Click += this.BtnOptionsSetupPaths_Click;
            this.BtnOptionsSetupLogging.Text = "Logging";
            this.BtnOptionsSetupLogging.Bounds = new System.Drawing.Rectangle(10, 50, 160, 32);
            this.BtnOptionsSetupLogging.Click += this.BtnOptionsSetupLogging_Click;
            this.BtnOptionsSetupAdvanced.Text = "Advanced";
            this.BtnOptionsSetupAdvanced.Bounds = new System.Drawing.Rectangle(10, 90, 160, 32);
            this.BtnOptionsSetupAdvanced.Click += this.BtnOptionsSetupAdvanced_Click;
            // 
            // backstageViewPage2: help
            // 
            this.backstageViewPage2.Controls.Add(this.radSplitContainer3);
            this.radSplitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radSplitContainer3.Controls.Add(this.splitPanelHelpLeft);
            this.radSplitContainer3.Controls.Add(this.splitPanelHelpRight);
            this.splitPanelHelpLeft.Controls.Add(this.buttonHelpAbout);
            this.buttonHelpAbout.Text = "About";
            this.buttonHelpAbout.Bounds = new System.Drawing.Rectangle(10, 10, 160, 32);
            this.buttonHelpAbout.Click += this.buttonHelpAbout_Click;
            // 
            // dock: object tree on the left, log viewer at the bottom, configuration documents in the middle
            // 
            this.dock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dock.MainDocumentContainer = this.documentContainer1;
            this.dock.DockWindow(this.toolWindowTreeView, Telerik.WinControls.UI.Docking.DockPosition.Left);
            this.dock.DockWindow(this.toolWindowMessageList, Telerik.WinControls.UI.Docking.DockPosition.Bottom);
            this.dock.DockWindowAdded += this.dock_DockWindowAdded;
            this.dock.DockWindowClosing += this.dock_DockWindowClosing;
            this.dock.ActiveWindowChanged += this.dock_ActiveWindowChanged;
            // 
            // toolWindowTreeView
            // 
            this.toolWindowTreeView.Text = "Objects";
            this.toolWindowTreeView.Controls.Add(this.treeViewObjects);
            this.toolWindowTreeView.Controls.Add(this.radCommandBar1);
            this.radCommandBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radCommandBar1.Rows.Add(this.commandBarRowElement1);
            this.commandBarRowElement1.Strips.Add(this.commandBarStripElement1);
            this.commandBarStripElement1.Items.Add(this.treeViewCommandBarDropDownListObjects);
            this.commandBarStripElement1.Items.Add(this.treeViewCommandBarDropDownListView);
            this.treeViewCommandBarDropDownListObjects.Text = "Objects";
            this.treeViewCommandBarDropDownListView.Text = "View";
            this.treeViewCommandBarDropDownListView.Items.Add(new Telerik.WinControls.UI.RadListDataItem("Collapse All"));
            this.treeViewCommandBarDropDownListView.Items.Add(new Telerik.WinControls.UI.RadListDataItem("Expand Channels"));
            this.treeViewCommandBarDropDownListView.Items.Add(new Telerik.WinControls.UI.RadListDataItem("Unchanged"));
            this.treeViewCommandBarDropDownListView.SelectedIndexChanging += this.treeViewCommandBarDropDownListView_SelectedIndexChanging;
            // 
            // treeViewObjects
            // 
            this.treeViewObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewObjects.ImageList = this.imageListTreeView_16_16;
            this.treeViewObjects.AllowDragDrop = true;
            this.treeViewObjects.Initialized += this.treeViewObjects_Initialized;
            this.treeViewObjects.Enter += this.treeViewObjects_Enter;
            this.treeViewObjects.MouseDown += this.treeViewObjects_MouseDown;
            this.treeViewObjects.NodeMouseClick += this.treeViewObjects_NodeMouseClick;
            this.treeViewObjects.NodeMouseDoubleClick += this.treeViewObjects_NodeMouseDoubleClick;
            this.treeViewObjects.ToolTipTextNeeded += this.treeViewObjects_ToolTipTextNeeded;
            this.treeViewObjects.SelectedNodeChanging += this.treeViewObjects_SelectedNodeChanging;
            this.treeViewObjects.SelectedNodesChanged += this.treeViewObjects_SelectedNodesChanged;
            this.treeViewObjects.NodeExpandedChanging += this.treeViewObjects_NodeExpandedChanging;
            this.treeViewObjects.NodeFormatting += this.treeViewObjects_NodeFormatting;
            this.treeViewObjects.ItemDrag += this.treeViewObjects_ItemDrag;
            this.treeViewObjects.DragEnded += this.treeViewObjects_DragEnded;
            // 
            // toolWindowMessageList: log viewer
            // 
            this.toolWindowMessageList.Text = "Log Viewer";
            this.toolWindowMessageList.Controls.Add(this.radGridViewMessageList);
            this.toolWindowMessageList.Controls.Add(this.radPanel1);
            this.radPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radPanel1.Height = 30;
            this.radPanel1.Controls.Add(this.logViewerButtonError);
            this.radPanel1.Controls.Add(this.logViewerButtonWarning);
            this.radPanel1.Controls.Add(this.logViewerButtonInformation);
            this.radPanel1.Controls.Add(this.logViewerButtonDebug1);
            this.radPanel1.Controls.Add(this.logViewerButtonClear);
            this.radPanel1.Controls.Add(this.logViewerButtonPausePlay);
            this.logViewerButtonError.Text = "0 Errors";
            this.logViewerButtonError.Bounds = new System.Drawing.Rectangle(3, 3, 130, 24);
            this.logViewerButtonError.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.logViewerButtonError.ToggleStateChanging += this.LogViewerFilterToggleButtons_ToggleStateChanging;
            this.logViewerButtonWarning.Text = "0 Warnings";
            this.logViewerButtonWarning.Bounds = new System.Drawing.Rectangle(136, 3, 130, 24);
            this.logViewerButtonWarning.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.logViewerButtonWarning.ToggleStateChanging += this.LogViewerFilterToggleButtons_ToggleStateChanging;
            this.logViewerButtonInformation.Text = "0 Info Messages";
            this.logViewerButtonInformation.Bounds = new System.Drawing.Rectangle(269, 3, 130, 24);
            this.logViewerButtonInformation.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.logViewerButtonInformation.ToggleStateChanging += this.LogViewerFilterToggleButtons_ToggleStateChanging;
            this.logViewerButtonDebug1.Text = "0 Debug Messages";
            this.logViewerButtonDebug1.Bounds = new System.Drawing.Rectangle(402, 3, 130, 24);
            this.logViewerButtonDebug1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.logViewerButtonDebug1.ToggleStateChanging += this.LogViewerFilterToggleButtons_ToggleStateChanging;
            this.logViewerButtonClear.Text = "Clear";
            this.logViewerButtonClear.Bounds = new System.Drawing.Rectangle(545, 3, 80, 24);
            this.logViewerButtonClear.Click += this.logViewerButtonClear_Click;
            this.logViewerButtonPausePlay.Text = "Pause";
            this.logViewerButtonPausePlay.Bounds = new System.Drawing.Rectangle(628, 3, 80, 24);
            this.logViewerButtonPausePlay.ImageList = this.imageListLogViewer;
            this.logViewerButtonPausePlay.ImageIndex = 4;
            this.logViewerButtonPausePlay.ToggleStateChanged += this.logViewerButtonPausePlay_ToggleStateChanged;
            // 
            // radGridViewMessageList: columns in the order Write2LogViewer fills them
            // 
            this.radGridViewMessageList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGridViewMessageList.ReadOnly = true;
            this.radGridViewMessageList.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            new Telerik.WinControls.UI.GridViewTextBoxColumn { Name = "columnMsgType", DataType = typeof(int), IsVisible = false },
            new Telerik.WinControls.UI.GridViewImageColumn { Name = "columnImage", HeaderText = "", Width = 24 },
            new Telerik.WinControls.UI.GridViewTextBoxColumn { Name = "columnLineNo", HeaderText = "No.", Width = 50 },
            new Telerik.WinControls.UI.GridViewTextBoxColumn { Name = "columnTimeStamp", HeaderText = "Time", Width = 150 },
            new Telerik.WinControls.UI.GridViewTextBoxColumn { Name = "columnMessage", HeaderText = "Message", Width = 600 }});
            // 
            // RadFormMain
            // 
            this.ClientSize = new System.Drawing.Size(1200, 800);
            this.Controls.Add(this.radProgressBar1);
            this.Controls.Add(this.dock);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.radRibbonBar1);
            this.Name = "RadFormMain";
            this.Text = "SOLNENIA";
            this.Load += this.RadFormMain_Load;
            this.Shown += this.RadFormMain_Shown;
            this.FormClosing += this.RadFormMain_FormClosing;
            this.FormClosed += this.RadFormMain_FormClosed;
            ((System.ComponentModel.ISupportInitialize)(this.treeViewObjects)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
