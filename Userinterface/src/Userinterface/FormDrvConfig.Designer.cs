namespace Userinterface
{
    partial class FormDrvConfig
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition5 = new Telerik.WinControls.UI.TableViewDefinition();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.radSplitContainer1 = new Telerik.WinControls.UI.RadSplitContainer();
            this.splitPanel1 = new Telerik.WinControls.UI.SplitPanel();
            this.groupBoxSymbols = new Telerik.WinControls.UI.RadGroupBox();
            this.btnSymbolDocWindow = new Telerik.WinControls.UI.RadButton();
            this.collapsiblePanelSymbols = new Telerik.WinControls.UI.RadCollapsiblePanel();
            this.userControlDrvSymbols = new UserControlDrvSymbols();
            this.groupBoxChannelList = new Telerik.WinControls.UI.RadGroupBox();
            this.collapsiblePanelChannels = new Telerik.WinControls.UI.RadCollapsiblePanel();
            this.radGridViewChannels = new Telerik.WinControls.UI.RadGridView();
            this.groupBoxGlobalInfo = new Telerik.WinControls.UI.RadGroupBox();
            this.txtLicenseOptions = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel39 = new Telerik.WinControls.UI.RadLabel();
            this.txtRuntimeInfo = new Telerik.WinControls.UI.RadTextBox();
            this.txtLicenseInfo = new Telerik.WinControls.UI.RadTextBox();
            this.txtIsRunningAs = new Telerik.WinControls.UI.RadTextBox();
            this.txtProgramPathAndName = new Telerik.WinControls.UI.RadTextBox();
            this.txtApplicationName = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.txtConfigName = new Telerik.WinControls.UI.RadTextBox();
            this.lblConfigName = new Telerik.WinControls.UI.RadLabel();
            this.splitPanel2 = new Telerik.WinControls.UI.SplitPanel();
            this.groupBoxStatistics = new Telerik.WinControls.UI.RadGroupBox();
            this.collapsiblePanelStatistics = new Telerik.WinControls.UI.RadCollapsiblePanel();
            this.radPageView1 = new Telerik.WinControls.UI.RadPageView();
            this.radPageViewPage1 = new Telerik.WinControls.UI.RadPageViewPage();
            this.radSeparator12 = new Telerik.WinControls.UI.RadSeparator();
            this.txtStatNoOfBytes = new Telerik.WinControls.UI.RadTextBox();
            this.txtStatLicense = new Telerik.WinControls.UI.RadTextBox();
            this.txtStatRequests = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel26 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel21 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel22 = new Telerik.WinControls.UI.RadLabel();
            this.txtStatResponses = new Telerik.WinControls.UI.RadTextBox();
            this.txtStatNoOfChannels = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel20 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.txtStatTimeouts = new Telerik.WinControls.UI.RadTextBox();
            this.txtStatNoOfDevices = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel19 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.txtStatRetries = new Telerik.WinControls.UI.RadTextBox();
            this.radSeparator8 = new Telerik.WinControls.UI.RadSeparator();
            this.radLabel17 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.txtStatErrors = new Telerik.WinControls.UI.RadTextBox();
            this.txtStatBytesPerSec = new Telerik.WinControls.UI.RadTextBox();
            this.lblStatGrpErrors = new Telerik.WinControls.UI.RadLabel();
            this.lblStatGrpPerformance = new Telerik.WinControls.UI.RadLabel();
            this.txtStatIndications = new Telerik.WinControls.UI.RadTextBox();
            this.lblStatGrpConfiguration = new Telerik.WinControls.UI.RadLabel();
            this.lblStatIndications = new Telerik.WinControls.UI.RadLabel();
            this.radSeparator7 = new Telerik.WinControls.UI.RadSeparator();
            this.txtStatOverruns = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel11 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel14 = new Telerik.WinControls.UI.RadLabel();
            this.radSeparator5 = new Telerik.WinControls.UI.RadSeparator();
            this.radLabel28 = new Telerik.WinControls.UI.RadLabel();
            this.txtStatNoOfBlocks = new Telerik.WinControls.UI.RadTextBox();
            this.txtStatPendWriteReqMax = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel15 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel29 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel16 = new Telerik.WinControls.UI.RadLabel();
            this.txtStatPendWriteReqCur = new Telerik.WinControls.UI.RadTextBox();
            this.txtStatSerialNo = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel25 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel18 = new Telerik.WinControls.UI.RadLabel();
            this.txtStatTelesPerSec = new Telerik.WinControls.UI.RadTextBox();
            this.txtStatDemandedBytes = new Telerik.WinControls.UI.RadTextBox();
            this.radSeparator3 = new Telerik.WinControls.UI.RadSeparator();
            this.radLabel24 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel23 = new Telerik.WinControls.UI.RadLabel();
            this.txtStatDemandedFragments = new Telerik.WinControls.UI.RadTextBox();
            this.radSeparator6 = new Telerik.WinControls.UI.RadSeparator();
            this.radSeparator13 = new Telerik.WinControls.UI.RadSeparator();
            this.radPageViewPage2 = new Telerik.WinControls.UI.RadPageViewPage();
            this.radLabel38 = new Telerik.WinControls.UI.RadLabel();
            this.txtStatRefCimplicity = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel37 = new Telerik.WinControls.UI.RadLabel();
            this.txtStatRefWsactask = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel36 = new Telerik.WinControls.UI.RadLabel();
            this.txtStatRefPollStub = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel35 = new Telerik.WinControls.UI.RadLabel();
            this.txtStatRefOPC = new Telerik.WinControls.UI.RadTextBox();
            this.radSeparator11 = new Telerik.WinControls.UI.RadSeparator();
            this.txtStatWriteReqTotal = new Telerik.WinControls.UI.RadTextBox();
            this.txtStatWriteReqQueue = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel34 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel33 = new Telerik.WinControls.UI.RadLabel();
            this.txtStatWriteReqPool = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel27 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel30 = new Telerik.WinControls.UI.RadLabel();
            this.txtStatRefNIO = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel31 = new Telerik.WinControls.UI.RadLabel();
            this.radSeparator9 = new Telerik.WinControls.UI.RadSeparator();
            this.radLabel32 = new Telerik.WinControls.UI.RadLabel();
            this.radSeparator10 = new Telerik.WinControls.UI.RadSeparator();
            this.radSeparator4 = new Telerik.WinControls.UI.RadSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.BasePanel)).BeginInit();
            this.BasePanel.SuspendLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxChannelList)).BeginInit();
            this.groupBoxChannelList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelChannels)).BeginInit();
            this.collapsiblePanelChannels.PanelContainer.SuspendLayout();
            this.collapsiblePanelChannels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewChannels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewChannels.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxGlobalInfo)).BeginInit();
            this.groupBoxGlobalInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLicenseOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRuntimeInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLicenseInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsRunningAs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProgramPathAndName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApplicationName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConfigName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblConfigName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
            this.splitPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxStatistics)).BeginInit();
            this.groupBoxStatistics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelStatistics)).BeginInit();
            this.collapsiblePanelStatistics.PanelContainer.SuspendLayout();
            this.collapsiblePanelStatistics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView1)).BeginInit();
            this.radPageView1.SuspendLayout();
            this.radPageViewPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatNoOfBytes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatLicense)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatRequests)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatResponses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatNoOfChannels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatTimeouts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatNoOfDevices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatBytesPerSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatGrpErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatGrpPerformance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatIndications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatGrpConfiguration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatIndications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatOverruns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatNoOfBlocks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatPendWriteReqMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatPendWriteReqCur)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatSerialNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatTelesPerSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatDemandedBytes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatDemandedFragments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator13)).BeginInit();
            this.radPageViewPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatRefCimplicity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatRefWsactask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatRefPollStub)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatRefOPC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatWriteReqTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatWriteReqQueue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatWriteReqPool)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatRefNIO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();            
            // 
            // BasePanel
            // 
            this.BasePanel.Controls.Add(this.radSplitContainer1);            
            this.BasePanel.Size = new System.Drawing.Size(1026, 790);
            this.BasePanel.Controls.SetChildIndex(this.radSplitContainer1, 0);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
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
            this.radSplitContainer1.Size = new System.Drawing.Size(1000, 790);
            this.radSplitContainer1.TabIndex = 48;
            this.radSplitContainer1.TabStop = false;
            // 
            // splitPanel1
            // 
            this.splitPanel1.Controls.Add(this.groupBoxSymbols);
            this.splitPanel1.Controls.Add(this.groupBoxChannelList);
            this.splitPanel1.Controls.Add(this.groupBoxGlobalInfo);
            this.splitPanel1.Controls.Add(this.txtConfigName);
            this.splitPanel1.Controls.Add(this.lblConfigName);
            this.splitPanel1.Location = new System.Drawing.Point(0, 0);
            this.splitPanel1.Name = "splitPanel1";
            // 
            // 
            // 
            this.splitPanel1.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.splitPanel1.Size = new System.Drawing.Size(1000, 512);
            this.splitPanel1.SizeInfo.AbsoluteSize = new System.Drawing.Size(1026, 512);
            this.splitPanel1.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.129771F);
            this.splitPanel1.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
            this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 112);
            this.splitPanel1.TabIndex = 0;
            this.splitPanel1.TabStop = false;
            this.splitPanel1.Text = "splitPanel1";
            // 
            // groupBoxSymbols
            // 
            this.groupBoxSymbols.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBoxSymbols.Controls.Add(this.btnSymbolDocWindow);
            this.groupBoxSymbols.Controls.Add(this.collapsiblePanelSymbols);
            this.groupBoxSymbols.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxSymbols.HeaderText = "Global Symbol List";
            this.groupBoxSymbols.Location = new System.Drawing.Point(33, 289);
            this.groupBoxSymbols.Name = "groupBoxSymbols";
            this.groupBoxSymbols.Size = new System.Drawing.Size(805, 53);
            this.groupBoxSymbols.TabIndex = 47;
            this.groupBoxSymbols.Text = "Global Symbol List";
            // 
            // btnSymbolDocWindow
            // 
            this.btnSymbolDocWindow.Location = new System.Drawing.Point(655, 16);
            this.btnSymbolDocWindow.Name = "btnSymbolDocWindow";
            this.btnSymbolDocWindow.Size = new System.Drawing.Size(138, 26);
            this.btnSymbolDocWindow.TabIndex = 16;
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
            // groupBoxChannelList
            // 
            this.groupBoxChannelList.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBoxChannelList.Controls.Add(this.collapsiblePanelChannels);
            this.groupBoxChannelList.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxChannelList.HeaderText = "Channel List";
            this.groupBoxChannelList.Location = new System.Drawing.Point(33, 230);
            this.groupBoxChannelList.Name = "groupBoxChannelList";
            this.groupBoxChannelList.Size = new System.Drawing.Size(805, 53);
            this.groupBoxChannelList.TabIndex = 46;
            this.groupBoxChannelList.Text = "Channel List";
            // 
            // collapsiblePanelChannels
            // 
            this.collapsiblePanelChannels.IsExpanded = false;
            this.collapsiblePanelChannels.Location = new System.Drawing.Point(13, 18);
            this.collapsiblePanelChannels.Name = "collapsiblePanelChannels";
            this.collapsiblePanelChannels.OwnerBoundsCache = new System.Drawing.Rectangle(13, 18, 780, 150);
            // 
            // collapsiblePanelChannels.PanelContainer
            // 
            this.collapsiblePanelChannels.PanelContainer.Controls.Add(this.radGridViewChannels);
            this.collapsiblePanelChannels.PanelContainer.Size = new System.Drawing.Size(0, 0);
            this.collapsiblePanelChannels.ShowHeaderLine = false;
            this.collapsiblePanelChannels.Size = new System.Drawing.Size(780, 21);
            this.collapsiblePanelChannels.TabIndex = 0;
            // 
            // radGridViewChannels
            // 
            this.radGridViewChannels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGridViewChannels.Location = new System.Drawing.Point(0, 0);
            // 
            // 
            // 
            this.radGridViewChannels.MasterTemplate.AllowAddNewRow = false;
            this.radGridViewChannels.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            this.radGridViewChannels.MasterTemplate.EnableGrouping = false;
            this.radGridViewChannels.MasterTemplate.ViewDefinition = tableViewDefinition5;
            this.radGridViewChannels.MaximumSize = new System.Drawing.Size(2400, 250);
            this.radGridViewChannels.MinimumSize = new System.Drawing.Size(770, 100);
            this.radGridViewChannels.Name = "radGridViewChannels";
            // 
            // 
            // 
            this.radGridViewChannels.RootElement.MaxSize = new System.Drawing.Size(2400, 250);
            this.radGridViewChannels.RootElement.MinSize = new System.Drawing.Size(770, 100);
            this.radGridViewChannels.ShowGroupPanel = false;
            this.radGridViewChannels.Size = new System.Drawing.Size(770, 100);
            this.radGridViewChannels.TabIndex = 15;
            this.radGridViewChannels.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.radGridViewChannels_CellFormatting);
            this.radGridViewChannels.ViewCellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.radGridViewChannels_ViewCellFormatting);
            this.radGridViewChannels.CellBeginEdit += new Telerik.WinControls.UI.GridViewCellCancelEventHandler(this.radGridViewChannels_CellBeginEdit);
            this.radGridViewChannels.CellEditorInitialized += new Telerik.WinControls.UI.GridViewCellEventHandler(this.radGridViewChannels_CellEditorInitialized);
            this.radGridViewChannels.CellEndEdit += new Telerik.WinControls.UI.GridViewCellEventHandler(this.radGridViewChannels_CellEndEdit);
            this.radGridViewChannels.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler(this.radGridViewChannels_ValueChanging);
            this.radGridViewChannels.ContextMenuOpening += new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(this.radGridViewChannels_ContextMenuOpening);
            this.radGridViewChannels.SortChanged += new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler(this.radGridViewChannels_SortChanged);
            this.radGridViewChannels.Enter += new System.EventHandler(this.radGridViewChannels_Enter);
            // 
            // groupBoxGlobalInfo
            // 
            this.groupBoxGlobalInfo.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBoxGlobalInfo.Controls.Add(this.txtLicenseOptions);
            this.groupBoxGlobalInfo.Controls.Add(this.radLabel39);
            this.groupBoxGlobalInfo.Controls.Add(this.txtRuntimeInfo);
            this.groupBoxGlobalInfo.Controls.Add(this.txtLicenseInfo);
            this.groupBoxGlobalInfo.Controls.Add(this.txtIsRunningAs);
            this.groupBoxGlobalInfo.Controls.Add(this.txtProgramPathAndName);
            this.groupBoxGlobalInfo.Controls.Add(this.txtApplicationName);
            this.groupBoxGlobalInfo.Controls.Add(this.radLabel5);
            this.groupBoxGlobalInfo.Controls.Add(this.radLabel4);
            this.groupBoxGlobalInfo.Controls.Add(this.radLabel3);
            this.groupBoxGlobalInfo.Controls.Add(this.radLabel2);
            this.groupBoxGlobalInfo.Controls.Add(this.radLabel1);
            this.groupBoxGlobalInfo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxGlobalInfo.HeaderText = "S7A Configurator...";
            this.groupBoxGlobalInfo.Location = new System.Drawing.Point(34, 90);
            this.groupBoxGlobalInfo.Name = "groupBoxGlobalInfo";
            this.groupBoxGlobalInfo.Size = new System.Drawing.Size(804, 135);
            this.groupBoxGlobalInfo.TabIndex = 0;
            this.groupBoxGlobalInfo.Text = "S7A Configurator...";
            
            // 
            // txtLicenseOptions
            // 
            this.txtLicenseOptions.Font = new System.Drawing.Font("Arial", 9F);
            this.txtLicenseOptions.Location = new System.Drawing.Point(653, 103);
            this.txtLicenseOptions.Name = "txtLicenseOptions";
            this.txtLicenseOptions.Size = new System.Drawing.Size(130, 19);
            this.txtLicenseOptions.TabIndex = 15;
            // 
            // radLabel39
            // 
            this.radLabel39.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel39.Location = new System.Drawing.Point(594, 105);
            this.radLabel39.Name = "radLabel39";
            this.radLabel39.Size = new System.Drawing.Size(53, 17);
            this.radLabel39.TabIndex = 14;
            this.radLabel39.Text = "Options:";
            // 
            // txtRuntimeInfo
            // 
            this.txtRuntimeInfo.Font = new System.Drawing.Font("Arial", 9F);
            this.txtRuntimeInfo.Location = new System.Drawing.Point(458, 103);
            this.txtRuntimeInfo.Name = "txtRuntimeInfo";
            this.txtRuntimeInfo.Size = new System.Drawing.Size(117, 19);
            this.txtRuntimeInfo.TabIndex = 13;
            // 
            // txtLicenseInfo
            // 
            this.txtLicenseInfo.Font = new System.Drawing.Font("Arial", 9F);
            this.txtLicenseInfo.Location = new System.Drawing.Point(119, 103);
            this.txtLicenseInfo.Name = "txtLicenseInfo";
            this.txtLicenseInfo.Size = new System.Drawing.Size(333, 19);
            this.txtLicenseInfo.TabIndex = 12;
            // 
            // txtIsRunningAs
            // 
            this.txtIsRunningAs.Font = new System.Drawing.Font("Arial", 9F);
            this.txtIsRunningAs.Location = new System.Drawing.Point(681, 42);
            this.txtIsRunningAs.Name = "txtIsRunningAs";
            this.txtIsRunningAs.Size = new System.Drawing.Size(102, 19);
            this.txtIsRunningAs.TabIndex = 11;
            // 
            // txtProgramPathAndName
            // 
            this.txtProgramPathAndName.Font = new System.Drawing.Font("Arial", 9F);
            this.txtProgramPathAndName.Location = new System.Drawing.Point(119, 73);
            this.txtProgramPathAndName.Name = "txtProgramPathAndName";
            this.txtProgramPathAndName.Size = new System.Drawing.Size(456, 19);
            this.txtProgramPathAndName.TabIndex = 10;
            // 
            // txtApplicationName
            // 
            this.txtApplicationName.Font = new System.Drawing.Font("Arial", 9F);
            this.txtApplicationName.Location = new System.Drawing.Point(119, 43);
            this.txtApplicationName.Name = "txtApplicationName";
            this.txtApplicationName.Size = new System.Drawing.Size(456, 19);
            this.txtApplicationName.TabIndex = 9;
            // 
            // radLabel5
            // 
            this.radLabel5.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel5.Location = new System.Drawing.Point(20, 105);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(53, 17);
            this.radLabel5.TabIndex = 4;
            this.radLabel5.Text = "License:";
            // 
            // radLabel4
            // 
            this.radLabel4.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel4.Location = new System.Drawing.Point(594, 45);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(72, 17);
            this.radLabel4.TabIndex = 3;
            this.radLabel4.Text = "Running as:";
            // 
            // radLabel3
            // 
            this.radLabel3.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel3.Location = new System.Drawing.Point(20, 75);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(86, 17);
            this.radLabel3.TabIndex = 2;
            this.radLabel3.Text = "Program Path:";
            // 
            // radLabel2
            // 
            this.radLabel2.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel2.Location = new System.Drawing.Point(20, 45);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(43, 17);
            this.radLabel2.TabIndex = 1;
            this.radLabel2.Text = "Name:";
            // 
            // radLabel1
            // 
            this.radLabel1.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel1.Location = new System.Drawing.Point(23, 21);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(264, 17);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "...is connected to Driver Background Process...";
            // 
            // txtConfigName
            // 
            this.txtConfigName.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.txtConfigName.Location = new System.Drawing.Point(146, 32);
            this.txtConfigName.MaxLength = 30;
            this.txtConfigName.Name = "txtConfigName";
            this.txtConfigName.ReadOnly = true;
            this.txtConfigName.Size = new System.Drawing.Size(670, 21);
            this.txtConfigName.TabIndex = 2;
            // 
            // lblConfigName
            // 
            this.lblConfigName.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblConfigName.Location = new System.Drawing.Point(33, 34);
            this.lblConfigName.Name = "lblConfigName";
            this.lblConfigName.Size = new System.Drawing.Size(100, 19);
            this.lblConfigName.TabIndex = 1;
            this.lblConfigName.Text = "Config. Name:";
            this.lblConfigName.ThemeName = "GalvaVanThemeDefault";
            // 
            // splitPanel2
            // 
            this.splitPanel2.Controls.Add(this.groupBoxStatistics);
            this.splitPanel2.Location = new System.Drawing.Point(0, 516);
            this.splitPanel2.Name = "splitPanel2";
            // 
            // 
            // 
            this.splitPanel2.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.splitPanel2.Size = new System.Drawing.Size(1000, 274);
            this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.3613054F);
            this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -89);
            this.splitPanel2.TabIndex = 1;
            this.splitPanel2.TabStop = false;
            this.splitPanel2.Text = "splitPanel2";
            // 
            // groupBoxStatistics
            // 
            this.groupBoxStatistics.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBoxStatistics.Controls.Add(this.collapsiblePanelStatistics);
            this.groupBoxStatistics.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxStatistics.HeaderText = "Statistics, Performance & Diagnostics";
            this.groupBoxStatistics.Location = new System.Drawing.Point(33, 13);
            this.groupBoxStatistics.Name = "groupBoxStatistics";
            this.groupBoxStatistics.Size = new System.Drawing.Size(805, 53);
            this.groupBoxStatistics.TabIndex = 47;
            this.groupBoxStatistics.Text = "Statistics, Performance & Diagnostics";
            
            // 
            // collapsiblePanelStatistics
            // 
            this.collapsiblePanelStatistics.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.collapsiblePanelStatistics.IsExpanded = false;
            this.collapsiblePanelStatistics.Location = new System.Drawing.Point(13, 18);
            this.collapsiblePanelStatistics.Name = "collapsiblePanelStatistics";
            this.collapsiblePanelStatistics.OwnerBoundsCache = new System.Drawing.Rectangle(13, 18, 782, 292);
            // 
            // collapsiblePanelStatistics.PanelContainer
            // 
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radPageView1);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radSeparator4);
            this.collapsiblePanelStatistics.PanelContainer.Size = new System.Drawing.Size(0, 0);
            this.collapsiblePanelStatistics.ShowHeaderLine = false;
            this.collapsiblePanelStatistics.Size = new System.Drawing.Size(782, 21);
            this.collapsiblePanelStatistics.TabIndex = 45;
            
    
            // 
            // radPageView1
            // 
            this.radPageView1.Controls.Add(this.radPageViewPage1);
            this.radPageView1.Controls.Add(this.radPageViewPage2);
            this.radPageView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPageView1.Font = new System.Drawing.Font("Arial", 9F);
            this.radPageView1.Location = new System.Drawing.Point(0, 0);
            this.radPageView1.Name = "radPageView1";
            this.radPageView1.SelectedPage = this.radPageViewPage1;
            this.radPageView1.Size = new System.Drawing.Size(507, 156);
            this.radPageView1.TabIndex = 64;
            this.radPageView1.SelectedPageChanged += new System.EventHandler(this.radPageView1_SelectedPageChanged);
            // 
            // radPageViewPage1
            // 
            this.radPageViewPage1.Controls.Add(this.radSeparator12);
            this.radPageViewPage1.Controls.Add(this.txtStatNoOfBytes);
            this.radPageViewPage1.Controls.Add(this.txtStatLicense);
            this.radPageViewPage1.Controls.Add(this.txtStatRequests);
            this.radPageViewPage1.Controls.Add(this.radLabel26);
            this.radPageViewPage1.Controls.Add(this.radLabel21);
            this.radPageViewPage1.Controls.Add(this.radLabel22);
            this.radPageViewPage1.Controls.Add(this.txtStatResponses);
            this.radPageViewPage1.Controls.Add(this.txtStatNoOfChannels);
            this.radPageViewPage1.Controls.Add(this.radLabel20);
            this.radPageViewPage1.Controls.Add(this.radLabel6);
            this.radPageViewPage1.Controls.Add(this.txtStatTimeouts);
            this.radPageViewPage1.Controls.Add(this.txtStatNoOfDevices);
            this.radPageViewPage1.Controls.Add(this.radLabel19);
            this.radPageViewPage1.Controls.Add(this.radLabel7);
            this.radPageViewPage1.Controls.Add(this.txtStatRetries);
            this.radPageViewPage1.Controls.Add(this.radSeparator8);
            this.radPageViewPage1.Controls.Add(this.radLabel17);
            this.radPageViewPage1.Controls.Add(this.radLabel8);
            this.radPageViewPage1.Controls.Add(this.txtStatErrors);
            this.radPageViewPage1.Controls.Add(this.txtStatBytesPerSec);
            this.radPageViewPage1.Controls.Add(this.lblStatGrpErrors);
            this.radPageViewPage1.Controls.Add(this.lblStatGrpPerformance);
            this.radPageViewPage1.Controls.Add(this.txtStatIndications);
            this.radPageViewPage1.Controls.Add(this.lblStatGrpConfiguration);
            this.radPageViewPage1.Controls.Add(this.lblStatIndications);
            this.radPageViewPage1.Controls.Add(this.radSeparator7);
            this.radPageViewPage1.Controls.Add(this.txtStatOverruns);
            this.radPageViewPage1.Controls.Add(this.radLabel11);
            this.radPageViewPage1.Controls.Add(this.radLabel14);
            this.radPageViewPage1.Controls.Add(this.radSeparator5);
            this.radPageViewPage1.Controls.Add(this.radLabel28);
            this.radPageViewPage1.Controls.Add(this.txtStatNoOfBlocks);
            this.radPageViewPage1.Controls.Add(this.txtStatPendWriteReqMax);
            this.radPageViewPage1.Controls.Add(this.radLabel15);
            this.radPageViewPage1.Controls.Add(this.radLabel29);
            this.radPageViewPage1.Controls.Add(this.radLabel16);
            this.radPageViewPage1.Controls.Add(this.txtStatPendWriteReqCur);
            this.radPageViewPage1.Controls.Add(this.txtStatSerialNo);
            this.radPageViewPage1.Controls.Add(this.radLabel25);
            this.radPageViewPage1.Controls.Add(this.radLabel18);
            this.radPageViewPage1.Controls.Add(this.txtStatTelesPerSec);
            this.radPageViewPage1.Controls.Add(this.txtStatDemandedBytes);
            this.radPageViewPage1.Controls.Add(this.radSeparator3);
            this.radPageViewPage1.Controls.Add(this.radLabel24);
            this.radPageViewPage1.Controls.Add(this.radLabel23);
            this.radPageViewPage1.Controls.Add(this.txtStatDemandedFragments);
            this.radPageViewPage1.Controls.Add(this.radSeparator6);
            this.radPageViewPage1.Controls.Add(this.radSeparator13);
            this.radPageViewPage1.ItemSize = new System.Drawing.SizeF(152F, 27F);
            this.radPageViewPage1.Location = new System.Drawing.Point(10, 36);
            this.radPageViewPage1.Name = "radPageViewPage1";
            this.radPageViewPage1.Size = new System.Drawing.Size(486, 109);
            this.radPageViewPage1.Text = "Statistics & Performance";
            // 
            // radSeparator12
            // 
            this.radSeparator12.Location = new System.Drawing.Point(448, 24);
            this.radSeparator12.Name = "radSeparator12";
            this.radSeparator12.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radSeparator12.Size = new System.Drawing.Size(31, 152);
            this.radSeparator12.TabIndex = 64;
            // 
            // txtStatNoOfBytes
            // 
            this.txtStatNoOfBytes.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatNoOfBytes.Location = new System.Drawing.Point(385, 127);
            this.txtStatNoOfBytes.Name = "txtStatNoOfBytes";
            this.txtStatNoOfBytes.ReadOnly = true;
            this.txtStatNoOfBytes.Size = new System.Drawing.Size(58, 19);
            this.txtStatNoOfBytes.TabIndex = 18;
            // 
            // txtStatLicense
            // 
            this.txtStatLicense.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatLicense.Location = new System.Drawing.Point(512, 187);
            this.txtStatLicense.Name = "txtStatLicense";
            this.txtStatLicense.ReadOnly = true;
            this.txtStatLicense.Size = new System.Drawing.Size(243, 19);
            this.txtStatLicense.TabIndex = 63;
            // 
            // txtStatRequests
            // 
            this.txtStatRequests.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatRequests.Location = new System.Drawing.Point(96, 37);
            this.txtStatRequests.Name = "txtStatRequests";
            this.txtStatRequests.ReadOnly = true;
            this.txtStatRequests.Size = new System.Drawing.Size(119, 19);
            this.txtStatRequests.TabIndex = 0;
            this.txtStatRequests.Text = "0";
            // 
            // radLabel26
            // 
            this.radLabel26.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.radLabel26.Location = new System.Drawing.Point(449, 188);
            this.radLabel26.Name = "radLabel26";
            this.radLabel26.Size = new System.Drawing.Size(57, 17);
            this.radLabel26.TabIndex = 62;
            this.radLabel26.Text = "License:";
            // 
            // radLabel21
            // 
            this.radLabel21.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel21.Location = new System.Drawing.Point(3, 38);
            this.radLabel21.Name = "radLabel21";
            this.radLabel21.Size = new System.Drawing.Size(90, 17);
            this.radLabel21.TabIndex = 2;
            this.radLabel21.Text = "R/W Requests:";
            // 
            // radLabel22
            // 
            this.radLabel22.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel22.Location = new System.Drawing.Point(256, 38);
            this.radLabel22.Name = "radLabel22";
            this.radLabel22.Size = new System.Drawing.Size(123, 17);
            this.radLabel22.TabIndex = 61;
            this.radLabel22.Text = "Number of Channels:";
            // 
            // txtStatResponses
            // 
            this.txtStatResponses.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatResponses.Location = new System.Drawing.Point(96, 67);
            this.txtStatResponses.Name = "txtStatResponses";
            this.txtStatResponses.ReadOnly = true;
            this.txtStatResponses.Size = new System.Drawing.Size(119, 19);
            this.txtStatResponses.TabIndex = 3;
            // 
            // txtStatNoOfChannels
            // 
            this.txtStatNoOfChannels.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatNoOfChannels.Location = new System.Drawing.Point(385, 37);
            this.txtStatNoOfChannels.Name = "txtStatNoOfChannels";
            this.txtStatNoOfChannels.ReadOnly = true;
            this.txtStatNoOfChannels.Size = new System.Drawing.Size(58, 19);
            this.txtStatNoOfChannels.TabIndex = 60;
            // 
            // radLabel20
            // 
            this.radLabel20.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel20.Location = new System.Drawing.Point(3, 68);
            this.radLabel20.Name = "radLabel20";
            this.radLabel20.Size = new System.Drawing.Size(99, 17);
            this.radLabel20.TabIndex = 4;
            this.radLabel20.Text = "R/W Responses:";
            // 
            // radLabel6
            // 
            this.radLabel6.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel6.Location = new System.Drawing.Point(256, 68);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(115, 17);
            this.radLabel6.TabIndex = 59;
            this.radLabel6.Text = "Number of Devices:";
            // 
            // txtStatTimeouts
            // 
            this.txtStatTimeouts.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatTimeouts.Location = new System.Drawing.Point(96, 127);
            this.txtStatTimeouts.Name = "txtStatTimeouts";
            this.txtStatTimeouts.ReadOnly = true;
            this.txtStatTimeouts.Size = new System.Drawing.Size(119, 19);
            this.txtStatTimeouts.TabIndex = 5;
            // 
            // txtStatNoOfDevices
            // 
            this.txtStatNoOfDevices.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatNoOfDevices.Location = new System.Drawing.Point(385, 67);
            this.txtStatNoOfDevices.Name = "txtStatNoOfDevices";
            this.txtStatNoOfDevices.ReadOnly = true;
            this.txtStatNoOfDevices.Size = new System.Drawing.Size(58, 19);
            this.txtStatNoOfDevices.TabIndex = 58;
            // 
            // radLabel19
            // 
            this.radLabel19.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel19.Location = new System.Drawing.Point(3, 128);
            this.radLabel19.Name = "radLabel19";
            this.radLabel19.Size = new System.Drawing.Size(61, 17);
            this.radLabel19.TabIndex = 6;
            this.radLabel19.Text = "Timeouts:";
            // 
            // radLabel7
            // 
            this.radLabel7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.radLabel7.Location = new System.Drawing.Point(5, 4);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(47, 17);
            this.radLabel7.TabIndex = 57;
            this.radLabel7.Text = "Totals:";
            // 
            // txtStatRetries
            // 
            this.txtStatRetries.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatRetries.Location = new System.Drawing.Point(96, 157);
            this.txtStatRetries.Name = "txtStatRetries";
            this.txtStatRetries.ReadOnly = true;
            this.txtStatRetries.Size = new System.Drawing.Size(119, 19);
            this.txtStatRetries.TabIndex = 7;
            // 
            // radSeparator8
            // 
            this.radSeparator8.Location = new System.Drawing.Point(5, 13);
            this.radSeparator8.Name = "radSeparator8";
            this.radSeparator8.Size = new System.Drawing.Size(212, 22);
            this.radSeparator8.TabIndex = 56;
            // 
            // radLabel17
            // 
            this.radLabel17.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel17.Location = new System.Drawing.Point(3, 158);
            this.radLabel17.Name = "radLabel17";
            this.radLabel17.Size = new System.Drawing.Size(49, 17);
            this.radLabel17.TabIndex = 8;
            this.radLabel17.Text = "Retries:";
            // 
            // radLabel8
            // 
            this.radLabel8.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel8.Location = new System.Drawing.Point(483, 68);
            this.radLabel8.Name = "radLabel8";
            this.radLabel8.Size = new System.Drawing.Size(94, 17);
            this.radLabel8.TabIndex = 55;
            this.radLabel8.Text = "Telegrams/sec.:";
            // 
            // txtStatErrors
            // 
            this.txtStatErrors.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatErrors.Location = new System.Drawing.Point(96, 187);
            this.txtStatErrors.Name = "txtStatErrors";
            this.txtStatErrors.ReadOnly = true;
            this.txtStatErrors.Size = new System.Drawing.Size(119, 19);
            this.txtStatErrors.TabIndex = 9;
            // 
            // txtStatBytesPerSec
            // 
            this.txtStatBytesPerSec.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatBytesPerSec.Location = new System.Drawing.Point(713, 67);
            this.txtStatBytesPerSec.Name = "txtStatBytesPerSec";
            this.txtStatBytesPerSec.ReadOnly = true;
            this.txtStatBytesPerSec.Size = new System.Drawing.Size(42, 19);
            this.txtStatBytesPerSec.TabIndex = 54;
            // 
            // lblStatGrpErrors
            // 
            this.lblStatGrpErrors.Font = new System.Drawing.Font("Arial", 9F);
            this.lblStatGrpErrors.Location = new System.Drawing.Point(3, 188);
            this.lblStatGrpErrors.Name = "lblStatGrpErrors";
            this.lblStatGrpErrors.Size = new System.Drawing.Size(44, 17);
            this.lblStatGrpErrors.TabIndex = 10;
            this.lblStatGrpErrors.Text = "Errors:";
            // 
            // lblStatGrpPerformance
            // 
            this.lblStatGrpPerformance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblStatGrpPerformance.Location = new System.Drawing.Point(483, 4);
            this.lblStatGrpPerformance.Name = "lblStatGrpPerformance";
            this.lblStatGrpPerformance.Size = new System.Drawing.Size(86, 17);
            this.lblStatGrpPerformance.TabIndex = 53;
            this.lblStatGrpPerformance.Text = "Performance:";
            // 
            // txtStatIndications
            // 
            this.txtStatIndications.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatIndications.Location = new System.Drawing.Point(96, 97);
            this.txtStatIndications.Name = "txtStatIndications";
            this.txtStatIndications.ReadOnly = true;
            this.txtStatIndications.Size = new System.Drawing.Size(119, 19);
            this.txtStatIndications.TabIndex = 11;
            // 
            // lblStatGrpConfiguration
            // 
            this.lblStatGrpConfiguration.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblStatGrpConfiguration.Location = new System.Drawing.Point(258, 4);
            this.lblStatGrpConfiguration.Name = "lblStatGrpConfiguration";
            this.lblStatGrpConfiguration.Size = new System.Drawing.Size(92, 17);
            this.lblStatGrpConfiguration.TabIndex = 52;
            this.lblStatGrpConfiguration.Text = "Configuration:";
            // 
            // lblStatIndications
            // 
            this.lblStatIndications.Font = new System.Drawing.Font("Arial", 9F);
            this.lblStatIndications.Location = new System.Drawing.Point(3, 98);
            this.lblStatIndications.Name = "lblStatIndications";
            this.lblStatIndications.Size = new System.Drawing.Size(69, 17);
            this.lblStatIndications.TabIndex = 12;
            this.lblStatIndications.Text = "Indications:";
            // 
            // radSeparator7
            // 
            this.radSeparator7.Location = new System.Drawing.Point(258, 13);
            this.radSeparator7.Name = "radSeparator7";
            this.radSeparator7.Size = new System.Drawing.Size(185, 22);
            this.radSeparator7.TabIndex = 51;
            // 
            // txtStatOverruns
            // 
            this.txtStatOverruns.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatOverruns.Location = new System.Drawing.Point(594, 37);
            this.txtStatOverruns.Name = "txtStatOverruns";
            this.txtStatOverruns.ReadOnly = true;
            this.txtStatOverruns.Size = new System.Drawing.Size(86, 19);
            this.txtStatOverruns.TabIndex = 13;
            // 
            // radLabel11
            // 
            this.radLabel11.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel11.Location = new System.Drawing.Point(258, 158);
            this.radLabel11.Name = "radLabel11";
            this.radLabel11.Size = new System.Drawing.Size(53, 17);
            this.radLabel11.TabIndex = 50;
            this.radLabel11.Text = "License:";
            // 
            // radLabel14
            // 
            this.radLabel14.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel14.Location = new System.Drawing.Point(483, 38);
            this.radLabel14.Name = "radLabel14";
            this.radLabel14.Size = new System.Drawing.Size(61, 17);
            this.radLabel14.TabIndex = 14;
            this.radLabel14.Text = "Overruns:";
            // 
            // radSeparator5
            // 
            this.radSeparator5.Location = new System.Drawing.Point(220, 24);
            this.radSeparator5.Name = "radSeparator5";
            this.radSeparator5.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radSeparator5.Size = new System.Drawing.Size(31, 182);
            this.radSeparator5.TabIndex = 15;
            // 
            // radLabel28
            // 
            this.radLabel28.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel28.Location = new System.Drawing.Point(643, 98);
            this.radLabel28.Name = "radLabel28";
            this.radLabel28.Size = new System.Drawing.Size(37, 17);
            this.radLabel28.TabIndex = 45;
            this.radLabel28.Text = "Max.:";
            // 
            // txtStatNoOfBlocks
            // 
            this.txtStatNoOfBlocks.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatNoOfBlocks.Location = new System.Drawing.Point(385, 97);
            this.txtStatNoOfBlocks.Name = "txtStatNoOfBlocks";
            this.txtStatNoOfBlocks.ReadOnly = true;
            this.txtStatNoOfBlocks.Size = new System.Drawing.Size(58, 19);
            this.txtStatNoOfBlocks.TabIndex = 16;
            // 
            // txtStatPendWriteReqMax
            // 
            this.txtStatPendWriteReqMax.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatPendWriteReqMax.Location = new System.Drawing.Point(713, 97);
            this.txtStatPendWriteReqMax.Name = "txtStatPendWriteReqMax";
            this.txtStatPendWriteReqMax.ReadOnly = true;
            this.txtStatPendWriteReqMax.Size = new System.Drawing.Size(42, 19);
            this.txtStatPendWriteReqMax.TabIndex = 46;
            // 
            // radLabel15
            // 
            this.radLabel15.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel15.Location = new System.Drawing.Point(256, 98);
            this.radLabel15.Name = "radLabel15";
            this.radLabel15.Size = new System.Drawing.Size(107, 17);
            this.radLabel15.TabIndex = 17;
            this.radLabel15.Text = "Number of Blocks:";
            // 
            // radLabel29
            // 
            this.radLabel29.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel29.Location = new System.Drawing.Point(483, 98);
            this.radLabel29.Name = "radLabel29";
            this.radLabel29.Size = new System.Drawing.Size(110, 17);
            this.radLabel29.TabIndex = 44;
            this.radLabel29.Text = "Pend. Write Reqs.:";
            // 
            // radLabel16
            // 
            this.radLabel16.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel16.Location = new System.Drawing.Point(256, 128);
            this.radLabel16.Name = "radLabel16";
            this.radLabel16.Size = new System.Drawing.Size(101, 17);
            this.radLabel16.TabIndex = 19;
            this.radLabel16.Text = "Total Data Bytes:";
            // 
            // txtStatPendWriteReqCur
            // 
            this.txtStatPendWriteReqCur.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatPendWriteReqCur.Location = new System.Drawing.Point(594, 97);
            this.txtStatPendWriteReqCur.Name = "txtStatPendWriteReqCur";
            this.txtStatPendWriteReqCur.ReadOnly = true;
            this.txtStatPendWriteReqCur.Size = new System.Drawing.Size(42, 19);
            this.txtStatPendWriteReqCur.TabIndex = 43;
            // 
            // txtStatSerialNo
            // 
            this.txtStatSerialNo.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatSerialNo.Location = new System.Drawing.Point(351, 187);
            this.txtStatSerialNo.Name = "txtStatSerialNo";
            this.txtStatSerialNo.ReadOnly = true;
            this.txtStatSerialNo.Size = new System.Drawing.Size(92, 19);
            this.txtStatSerialNo.TabIndex = 22;
            // 
            // radLabel25
            // 
            this.radLabel25.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel25.Location = new System.Drawing.Point(643, 68);
            this.radLabel25.Name = "radLabel25";
            this.radLabel25.Size = new System.Drawing.Size(67, 17);
            this.radLabel25.TabIndex = 39;
            this.radLabel25.Text = "Bytes/sec.:";
            // 
            // radLabel18
            // 
            this.radLabel18.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.radLabel18.Location = new System.Drawing.Point(256, 188);
            this.radLabel18.Name = "radLabel18";
            this.radLabel18.Size = new System.Drawing.Size(94, 17);
            this.radLabel18.TabIndex = 23;
            this.radLabel18.Text = "Serial Number:";
            // 
            // txtStatTelesPerSec
            // 
            this.txtStatTelesPerSec.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatTelesPerSec.Location = new System.Drawing.Point(594, 67);
            this.txtStatTelesPerSec.Name = "txtStatTelesPerSec";
            this.txtStatTelesPerSec.ReadOnly = true;
            this.txtStatTelesPerSec.Size = new System.Drawing.Size(42, 19);
            this.txtStatTelesPerSec.TabIndex = 38;
            // 
            // txtStatDemandedBytes
            // 
            this.txtStatDemandedBytes.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatDemandedBytes.Location = new System.Drawing.Point(594, 156);
            this.txtStatDemandedBytes.Name = "txtStatDemandedBytes";
            this.txtStatDemandedBytes.ReadOnly = true;
            this.txtStatDemandedBytes.Size = new System.Drawing.Size(42, 19);
            this.txtStatDemandedBytes.TabIndex = 34;
            this.txtStatDemandedBytes.Visible = false;
            // 
            // radSeparator3
            // 
            this.radSeparator3.Location = new System.Drawing.Point(485, 13);
            this.radSeparator3.Name = "radSeparator3";
            this.radSeparator3.Size = new System.Drawing.Size(270, 22);
            this.radSeparator3.TabIndex = 30;
            // 
            // radLabel24
            // 
            this.radLabel24.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel24.Location = new System.Drawing.Point(483, 157);
            this.radLabel24.Name = "radLabel24";
            this.radLabel24.Size = new System.Drawing.Size(105, 17);
            this.radLabel24.TabIndex = 35;
            this.radLabel24.Text = "Demanded Bytes:";
            this.radLabel24.Visible = false;
            // 
            // radLabel23
            // 
            this.radLabel23.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel23.Location = new System.Drawing.Point(643, 157);
            this.radLabel23.Name = "radLabel23";
            this.radLabel23.Size = new System.Drawing.Size(69, 17);
            this.radLabel23.TabIndex = 37;
            this.radLabel23.Text = "Fragments:";
            this.radLabel23.Visible = false;
            // 
            // txtStatDemandedFragments
            // 
            this.txtStatDemandedFragments.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatDemandedFragments.Location = new System.Drawing.Point(713, 156);
            this.txtStatDemandedFragments.Name = "txtStatDemandedFragments";
            this.txtStatDemandedFragments.ReadOnly = true;
            this.txtStatDemandedFragments.Size = new System.Drawing.Size(42, 19);
            this.txtStatDemandedFragments.TabIndex = 36;
            this.txtStatDemandedFragments.Visible = false;
            // 
            // radSeparator6
            // 
            this.radSeparator6.Location = new System.Drawing.Point(258, 169);
            this.radSeparator6.Name = "radSeparator6";
            this.radSeparator6.Size = new System.Drawing.Size(185, 22);
            this.radSeparator6.TabIndex = 48;
            // 
            // radSeparator13
            // 
            this.radSeparator13.Location = new System.Drawing.Point(487, 169);
            this.radSeparator13.Name = "radSeparator13";
            this.radSeparator13.Size = new System.Drawing.Size(268, 22);
            this.radSeparator13.TabIndex = 65;
            // 
            // radPageViewPage2
            // 
            this.radPageViewPage2.Controls.Add(this.radLabel38);
            this.radPageViewPage2.Controls.Add(this.txtStatRefCimplicity);
            this.radPageViewPage2.Controls.Add(this.radLabel37);
            this.radPageViewPage2.Controls.Add(this.txtStatRefWsactask);
            this.radPageViewPage2.Controls.Add(this.radLabel36);
            this.radPageViewPage2.Controls.Add(this.txtStatRefPollStub);
            this.radPageViewPage2.Controls.Add(this.radLabel35);
            this.radPageViewPage2.Controls.Add(this.txtStatRefOPC);
            this.radPageViewPage2.Controls.Add(this.radSeparator11);
            this.radPageViewPage2.Controls.Add(this.txtStatWriteReqTotal);
            this.radPageViewPage2.Controls.Add(this.txtStatWriteReqQueue);
            this.radPageViewPage2.Controls.Add(this.radLabel34);
            this.radPageViewPage2.Controls.Add(this.radLabel33);
            this.radPageViewPage2.Controls.Add(this.txtStatWriteReqPool);
            this.radPageViewPage2.Controls.Add(this.radLabel27);
            this.radPageViewPage2.Controls.Add(this.radLabel30);
            this.radPageViewPage2.Controls.Add(this.txtStatRefNIO);
            this.radPageViewPage2.Controls.Add(this.radLabel31);
            this.radPageViewPage2.Controls.Add(this.radSeparator9);
            this.radPageViewPage2.Controls.Add(this.radLabel32);
            this.radPageViewPage2.Controls.Add(this.radSeparator10);
            this.radPageViewPage2.ItemSize = new System.Drawing.SizeF(80F, 27F);
            this.radPageViewPage2.Location = new System.Drawing.Point(10, 36);
            this.radPageViewPage2.Name = "radPageViewPage2";
            this.radPageViewPage2.Size = new System.Drawing.Size(759, 217);
            this.radPageViewPage2.Text = "Diagnostics";
            // 
            // radLabel38
            // 
            this.radLabel38.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel38.Location = new System.Drawing.Point(4, 158);
            this.radLabel38.Name = "radLabel38";
            this.radLabel38.Size = new System.Drawing.Size(89, 17);
            this.radLabel38.TabIndex = 80;
            this.radLabel38.Text = "Cimplicity HMI:";
            // 
            // txtStatRefCimplicity
            // 
            this.txtStatRefCimplicity.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatRefCimplicity.Location = new System.Drawing.Point(118, 157);
            this.txtStatRefCimplicity.Name = "txtStatRefCimplicity";
            this.txtStatRefCimplicity.ReadOnly = true;
            this.txtStatRefCimplicity.Size = new System.Drawing.Size(97, 19);
            this.txtStatRefCimplicity.TabIndex = 79;
            // 
            // radLabel37
            // 
            this.radLabel37.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel37.Location = new System.Drawing.Point(3, 128);
            this.radLabel37.Name = "radLabel37";
            this.radLabel37.Size = new System.Drawing.Size(105, 17);
            this.radLabel37.TabIndex = 78;
            this.radLabel37.Text = "iFIX WSACTASK:";
            // 
            // txtStatRefWsactask
            // 
            this.txtStatRefWsactask.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatRefWsactask.Location = new System.Drawing.Point(117, 127);
            this.txtStatRefWsactask.Name = "txtStatRefWsactask";
            this.txtStatRefWsactask.ReadOnly = true;
            this.txtStatRefWsactask.Size = new System.Drawing.Size(97, 19);
            this.txtStatRefWsactask.TabIndex = 77;
            // 
            // radLabel36
            // 
            this.radLabel36.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel36.Location = new System.Drawing.Point(3, 98);
            this.radLabel36.Name = "radLabel36";
            this.radLabel36.Size = new System.Drawing.Size(59, 17);
            this.radLabel36.TabIndex = 76;
            this.radLabel36.Text = "Poll Stub:";
            // 
            // txtStatRefPollStub
            // 
            this.txtStatRefPollStub.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatRefPollStub.Location = new System.Drawing.Point(117, 97);
            this.txtStatRefPollStub.Name = "txtStatRefPollStub";
            this.txtStatRefPollStub.ReadOnly = true;
            this.txtStatRefPollStub.Size = new System.Drawing.Size(97, 19);
            this.txtStatRefPollStub.TabIndex = 75;
            // 
            // radLabel35
            // 
            this.radLabel35.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel35.Location = new System.Drawing.Point(3, 68);
            this.radLabel35.Name = "radLabel35";
            this.radLabel35.Size = new System.Drawing.Size(78, 17);
            this.radLabel35.TabIndex = 74;
            this.radLabel35.Text = "OPC Clients:";
            // 
            // txtStatRefOPC
            // 
            this.txtStatRefOPC.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatRefOPC.Location = new System.Drawing.Point(117, 67);
            this.txtStatRefOPC.Name = "txtStatRefOPC";
            this.txtStatRefOPC.ReadOnly = true;
            this.txtStatRefOPC.Size = new System.Drawing.Size(97, 19);
            this.txtStatRefOPC.TabIndex = 73;
            // 
            // radSeparator11
            // 
            this.radSeparator11.Location = new System.Drawing.Point(220, 24);
            this.radSeparator11.Name = "radSeparator11";
            this.radSeparator11.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radSeparator11.Size = new System.Drawing.Size(31, 152);
            this.radSeparator11.TabIndex = 72;
            // 
            // txtStatWriteReqTotal
            // 
            this.txtStatWriteReqTotal.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatWriteReqTotal.Location = new System.Drawing.Point(385, 97);
            this.txtStatWriteReqTotal.Name = "txtStatWriteReqTotal";
            this.txtStatWriteReqTotal.ReadOnly = true;
            this.txtStatWriteReqTotal.Size = new System.Drawing.Size(94, 19);
            this.txtStatWriteReqTotal.TabIndex = 64;
            this.txtStatWriteReqTotal.Text = "0";
            // 
            // txtStatWriteReqQueue
            // 
            this.txtStatWriteReqQueue.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatWriteReqQueue.Location = new System.Drawing.Point(385, 67);
            this.txtStatWriteReqQueue.Name = "txtStatWriteReqQueue";
            this.txtStatWriteReqQueue.ReadOnly = true;
            this.txtStatWriteReqQueue.Size = new System.Drawing.Size(94, 19);
            this.txtStatWriteReqQueue.TabIndex = 70;
            this.txtStatWriteReqQueue.Text = "0";
            // 
            // radLabel34
            // 
            this.radLabel34.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel34.Location = new System.Drawing.Point(255, 98);
            this.radLabel34.Name = "radLabel34";
            this.radLabel34.Size = new System.Drawing.Size(125, 17);
            this.radLabel34.TabIndex = 65;
            this.radLabel34.Text = "Total Write Requests:";
            // 
            // radLabel33
            // 
            this.radLabel33.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel33.Location = new System.Drawing.Point(255, 68);
            this.radLabel33.Name = "radLabel33";
            this.radLabel33.Size = new System.Drawing.Size(79, 17);
            this.radLabel33.TabIndex = 71;
            this.radLabel33.Text = "Write Queue:";
            // 
            // txtStatWriteReqPool
            // 
            this.txtStatWriteReqPool.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatWriteReqPool.Location = new System.Drawing.Point(385, 37);
            this.txtStatWriteReqPool.Name = "txtStatWriteReqPool";
            this.txtStatWriteReqPool.ReadOnly = true;
            this.txtStatWriteReqPool.Size = new System.Drawing.Size(94, 19);
            this.txtStatWriteReqPool.TabIndex = 62;
            this.txtStatWriteReqPool.Text = "0";
            // 
            // radLabel27
            // 
            this.radLabel27.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel27.Location = new System.Drawing.Point(255, 38);
            this.radLabel27.Name = "radLabel27";
            this.radLabel27.Size = new System.Drawing.Size(84, 17);
            this.radLabel27.TabIndex = 63;
            this.radLabel27.Text = "Request Pool:";
            // 
            // radLabel30
            // 
            this.radLabel30.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel30.Location = new System.Drawing.Point(3, 38);
            this.radLabel30.Name = "radLabel30";
            this.radLabel30.Size = new System.Drawing.Size(57, 17);
            this.radLabel30.TabIndex = 69;
            this.radLabel30.Text = "iFIX NIO:";
            // 
            // txtStatRefNIO
            // 
            this.txtStatRefNIO.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatRefNIO.Location = new System.Drawing.Point(117, 37);
            this.txtStatRefNIO.Name = "txtStatRefNIO";
            this.txtStatRefNIO.ReadOnly = true;
            this.txtStatRefNIO.Size = new System.Drawing.Size(97, 19);
            this.txtStatRefNIO.TabIndex = 68;
            // 
            // radLabel31
            // 
            this.radLabel31.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.radLabel31.Location = new System.Drawing.Point(257, 4);
            this.radLabel31.Name = "radLabel31";
            this.radLabel31.Size = new System.Drawing.Size(142, 17);
            this.radLabel31.TabIndex = 67;
            this.radLabel31.Text = "Write Queue/Pool load:";
            // 
            // radSeparator9
            // 
            this.radSeparator9.Location = new System.Drawing.Point(257, 13);
            this.radSeparator9.Name = "radSeparator9";
            this.radSeparator9.Size = new System.Drawing.Size(212, 22);
            this.radSeparator9.TabIndex = 66;
            // 
            // radLabel32
            // 
            this.radLabel32.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.radLabel32.Location = new System.Drawing.Point(5, 4);
            this.radLabel32.Name = "radLabel32";
            this.radLabel32.Size = new System.Drawing.Size(115, 17);
            this.radLabel32.TabIndex = 65;
            this.radLabel32.Text = "Client References:";
            // 
            // radSeparator10
            // 
            this.radSeparator10.Location = new System.Drawing.Point(4, 13);
            this.radSeparator10.Name = "radSeparator10";
            this.radSeparator10.Size = new System.Drawing.Size(212, 22);
            this.radSeparator10.TabIndex = 64;
            // 
            // radSeparator4
            // 
            this.radSeparator4.Location = new System.Drawing.Point(476, 24);
            this.radSeparator4.Name = "radSeparator4";
            this.radSeparator4.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radSeparator4.Size = new System.Drawing.Size(31, 132);
            this.radSeparator4.TabIndex = 29;
            // 
            // FormDrvConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1026, 790);
            this.ControlBox = false;
            this.Name = "FormDrvConfig";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "FormDrvConfig";
            this.ThemeName = "GalvaVanThemeDefault";
            this.Load += new System.EventHandler(this.FormDrvConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.BasePanel)).EndInit();
            this.BasePanel.ResumeLayout(false);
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
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxChannelList)).EndInit();
            this.groupBoxChannelList.ResumeLayout(false);
            this.collapsiblePanelChannels.PanelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelChannels)).EndInit();
            this.collapsiblePanelChannels.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewChannels.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewChannels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxGlobalInfo)).EndInit();
            this.groupBoxGlobalInfo.ResumeLayout(false);
            this.groupBoxGlobalInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLicenseOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRuntimeInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLicenseInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsRunningAs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProgramPathAndName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApplicationName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConfigName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblConfigName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
            this.splitPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxStatistics)).EndInit();
            this.groupBoxStatistics.ResumeLayout(false);
            this.collapsiblePanelStatistics.PanelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelStatistics)).EndInit();
            this.collapsiblePanelStatistics.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPageView1)).EndInit();
            this.radPageView1.ResumeLayout(false);
            this.radPageViewPage1.ResumeLayout(false);
            this.radPageViewPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatNoOfBytes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatLicense)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatRequests)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatResponses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatNoOfChannels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatTimeouts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatNoOfDevices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatBytesPerSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatGrpErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatGrpPerformance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatIndications)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatGrpConfiguration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatIndications)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatOverruns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatNoOfBlocks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatPendWriteReqMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatPendWriteReqCur)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatSerialNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatTelesPerSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatDemandedBytes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatDemandedFragments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator13)).EndInit();
            this.radPageViewPage2.ResumeLayout(false);
            this.radPageViewPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatRefCimplicity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatRefWsactask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatRefPollStub)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatRefOPC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatWriteReqTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatWriteReqQueue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatWriteReqPool)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatRefNIO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumnDataType;
        private UserControlDataTypeEditor dataTypeEditor;
        private bool initialization = false;
        private System.ComponentModel.BindingList<IxroTra.CSymTableEntry> symbolTable;

        private System.Collections.Generic.Stack<object> ourStack = new System.Collections.Generic.Stack<object>();
        private Telerik.WinControls.UI.RadGroupBox groupBoxGlobalInfo;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadTextBox txtLicenseInfo;
        private Telerik.WinControls.UI.RadTextBox txtIsRunningAs;
        private Telerik.WinControls.UI.RadTextBox txtProgramPathAndName;
        private Telerik.WinControls.UI.RadTextBox txtApplicationName;
        private Telerik.WinControls.UI.RadLabel lblConfigName;
        private Telerik.WinControls.UI.RadTextBox txtConfigName;
        private Telerik.WinControls.UI.RadGridView radGridViewChannels;
        private Telerik.WinControls.UI.RadTextBox txtRuntimeInfo;
        protected Telerik.WinControls.UI.RadCollapsiblePanel collapsiblePanelStatistics;
        private Telerik.WinControls.UI.RadLabel radLabel6;
        private Telerik.WinControls.UI.RadTextBox txtStatNoOfDevices;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        private Telerik.WinControls.UI.RadSeparator radSeparator8;
        private Telerik.WinControls.UI.RadLabel radLabel8;
        private Telerik.WinControls.UI.RadTextBox txtStatBytesPerSec;
        private Telerik.WinControls.UI.RadLabel lblStatGrpPerformance;
        private Telerik.WinControls.UI.RadLabel lblStatGrpConfiguration;
        private Telerik.WinControls.UI.RadSeparator radSeparator7;
        private Telerik.WinControls.UI.RadLabel radLabel11;
        private Telerik.WinControls.UI.RadSeparator radSeparator6;
        private Telerik.WinControls.UI.RadLabel radLabel28;
        private Telerik.WinControls.UI.RadTextBox txtStatPendWriteReqMax;
        private Telerik.WinControls.UI.RadLabel radLabel29;
        private Telerik.WinControls.UI.RadTextBox txtStatPendWriteReqCur;
        private Telerik.WinControls.UI.RadLabel radLabel25;
        private Telerik.WinControls.UI.RadTextBox txtStatTelesPerSec;
        private Telerik.WinControls.UI.RadSeparator radSeparator3;
        private Telerik.WinControls.UI.RadLabel radLabel23;
        private Telerik.WinControls.UI.RadTextBox txtStatDemandedFragments;
        private Telerik.WinControls.UI.RadLabel radLabel24;
        private Telerik.WinControls.UI.RadTextBox txtStatDemandedBytes;
        private Telerik.WinControls.UI.RadSeparator radSeparator4;
        private Telerik.WinControls.UI.RadLabel radLabel18;
        private Telerik.WinControls.UI.RadTextBox txtStatSerialNo;
        private Telerik.WinControls.UI.RadLabel radLabel16;
        private Telerik.WinControls.UI.RadLabel radLabel15;
        private Telerik.WinControls.UI.RadTextBox txtStatNoOfBytes;
        private Telerik.WinControls.UI.RadTextBox txtStatNoOfBlocks;
        private Telerik.WinControls.UI.RadSeparator radSeparator5;
        private Telerik.WinControls.UI.RadLabel radLabel14;
        private Telerik.WinControls.UI.RadTextBox txtStatOverruns;
        private Telerik.WinControls.UI.RadLabel lblStatIndications;
        private Telerik.WinControls.UI.RadTextBox txtStatIndications;
        private Telerik.WinControls.UI.RadLabel lblStatGrpErrors;
        private Telerik.WinControls.UI.RadTextBox txtStatErrors;
        private Telerik.WinControls.UI.RadLabel radLabel17;
        private Telerik.WinControls.UI.RadTextBox txtStatRetries;
        private Telerik.WinControls.UI.RadLabel radLabel19;
        private Telerik.WinControls.UI.RadTextBox txtStatTimeouts;
        private Telerik.WinControls.UI.RadTextBox txtStatResponses;
        private Telerik.WinControls.UI.RadLabel radLabel21;
        private Telerik.WinControls.UI.RadTextBox txtStatRequests;
        private Telerik.WinControls.UI.RadLabel radLabel22;
        private Telerik.WinControls.UI.RadTextBox txtStatNoOfChannels;
        private Telerik.WinControls.UI.RadTextBox txtStatLicense;
        private Telerik.WinControls.UI.RadLabel radLabel26;
        private System.Windows.Forms.Timer timer1;

        private Telerik.WinControls.UI.RadPageView radPageView1;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage1;
        private Telerik.WinControls.UI.RadSeparator radSeparator12;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage2;
        private Telerik.WinControls.UI.RadLabel radLabel38;
        private Telerik.WinControls.UI.RadTextBox txtStatRefCimplicity;
        private Telerik.WinControls.UI.RadLabel radLabel37;
        private Telerik.WinControls.UI.RadTextBox txtStatRefWsactask;
        private Telerik.WinControls.UI.RadLabel radLabel36;
        private Telerik.WinControls.UI.RadTextBox txtStatRefPollStub;
        private Telerik.WinControls.UI.RadLabel radLabel35;
        private Telerik.WinControls.UI.RadTextBox txtStatRefOPC;
        private Telerik.WinControls.UI.RadSeparator radSeparator11;
        private Telerik.WinControls.UI.RadTextBox txtStatWriteReqTotal;
        private Telerik.WinControls.UI.RadTextBox txtStatWriteReqQueue;
        private Telerik.WinControls.UI.RadLabel radLabel34;
        private Telerik.WinControls.UI.RadLabel radLabel33;
        private Telerik.WinControls.UI.RadTextBox txtStatWriteReqPool;
        private Telerik.WinControls.UI.RadLabel radLabel27;
        private Telerik.WinControls.UI.RadLabel radLabel30;
        private Telerik.WinControls.UI.RadTextBox txtStatRefNIO;
        private Telerik.WinControls.UI.RadLabel radLabel31;
        private Telerik.WinControls.UI.RadSeparator radSeparator9;
        private Telerik.WinControls.UI.RadLabel radLabel32;
        private Telerik.WinControls.UI.RadSeparator radSeparator10;
        private Telerik.WinControls.UI.RadSeparator radSeparator13;

 
        private Telerik.WinControls.UI.RadGroupBox groupBoxChannelList;
        private Telerik.WinControls.UI.RadCollapsiblePanel collapsiblePanelChannels;

      
        private Telerik.WinControls.UI.RadGroupBox groupBoxStatistics;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainer1;
        private Telerik.WinControls.UI.SplitPanel splitPanel1;
        private Telerik.WinControls.UI.SplitPanel splitPanel2;
        private Telerik.WinControls.UI.RadLabel radLabel20;
        private Telerik.WinControls.UI.RadTextBox txtLicenseOptions;
        private Telerik.WinControls.UI.RadLabel radLabel39;
        
        private Telerik.WinControls.UI.RadGroupBox groupBoxSymbols;
        private Telerik.WinControls.UI.RadButton btnSymbolDocWindow;
        private Telerik.WinControls.UI.RadCollapsiblePanel collapsiblePanelSymbols;
  
        private UserControlDrvSymbols userControlDrvSymbols;
    }
}
