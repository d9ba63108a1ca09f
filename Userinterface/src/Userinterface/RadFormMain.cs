namespace Userinterface
{
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using Telerik.WinControls.UI.Docking;

using IxroTra;
using Telerik.WinControls.Data;
using Telerik.WinControls.Primitives;
using System.Linq;
    /// <summary>
    /// Main dialog of the online configuration.
    /// </summary>
    public partial class RadFormMain : Telerik.WinControls.UI.RadForm, IFormUpdate
    {
        /// <summary>
        /// Member to hold the delegates to be evoked by clicking the ribbon action buttons: Append, Edit,...
        /// The delegates are assigned by context of TreeView.
        /// </summary>
        private CommonRibbonActionDelegates activeRibbonContext;
        private CAppConfig appConfig;
        /// <summary>
        /// Internal flag set when clicking the "Error" button in LogViewer, in the same way as the
        /// flags for the other severities.
        /// </summary>
        private bool viewError;
        /// <summary>
        /// Internal flag set when clicking "Warning" button in LogViewer.
        /// </summary>
        private bool viewWarn;
        /// <summary>
        /// Internal flag set when clicking "Information" button in LogViewer.
        /// </summary>
        private bool viewInfo;
        /// <summary>
        /// Internal flag set when clicking "Debug1" button in LogViewer.
        /// </summary>
        private bool viewDebug1;
        /// <summary>
        /// Internal flag set when clicking "Debug2" button in LogViewer.
        /// Currently not used in LogViewer.
        /// </summary>
        private bool viewDebug2;
        /// <summary>
        /// Internal flag set when clicking "Debug3" button in LogViewer.
        /// Currently not used in LogViewer.
        /// </summary>
        private bool viewDebug3;
        /// <summary>
        /// Running totals for the log viewer, with one counter per severity next to the overall
        /// line count.
        /// </summary>
        private int logLineCount;
        private int logErrorLines;
        private int logWarningLines;
        private int logInfoLines;
        private int logDebug1Lines;
        /// <summary>
        /// Lines that arrive while the log viewer is paused are kept here. It is bounded by
        /// LOG_PAUSE_BUFFER_MAX_COUNT, with the oldest entries dropped first.
        /// </summary>
        private List<LOG_LINE_ENTRY_TYPE> logPauseBuffer;
        /// <summary>
        /// Flag telling whether the log viewer is active.
        /// </summary>
        private bool logViewerActive;
        /// <summary>
        /// Name of the compiled help file used by the help actions.
        /// </summary>
        private const string SOLNENIA_HELP_FILE_NAME = "SOLNENIA.CHM";
        /// <summary>
        /// When entering the paused mode, lines from logfile are added to a list,
        /// called logPauseBuffer. If more than LOG_PAUSE_BUFFER_MAX_COUNT lines will accumulate, the
        /// oldest entries will be discarded.
        /// </summary>
        private const int LOG_PAUSE_BUFFER_MAX_COUNT = 5000;
        /// <summary>
        /// Labels used for the per-severity entries, one for each log viewer filter button that has
        /// a counter.
        /// </summary>
        private const string SC_ERRORS_TEXT = "Errors";
        private const string SC_WARNINGS_TEXT = "Warnings";
        private const string SC_INFOS_TEXT = "Info Messages";
        private const string SC_DEBUG1_TEXT = "Debug Messages";
        // Overwrite node view height
        private const int TREE_VIEW_ITEM_HEIGHT = 18;
        /// <summary>
        /// Node depth in treeViewObjects. The root is 0, channels hang below it at 1, devices at 2
        /// and data blocks at 3, so a node's Level tells which kind of object it holds.
        /// </summary>
        private const int TREE_VIEW_ROOT_LEVEL = 0;
        private const int TREE_VIEW_CHANNEL_LEVEL = 1;
        private const int TREE_VIEW_DEVICE_LEVEL = 2;
        private const int TREE_VIEW_DATABLOCK_LEVEL = 3;
        /// <summary>
        /// To avoid triple clicking, use the Timer object to prevent the third click from registering as anything.
        /// The second click passes through to DoubleClick, then a timer is started. On a triple click, the mouse is moving or a long time elapsed, the timer
        /// will elapse and notify the app that double click is OK.
        /// </summary>
        private const int DOUBLE_CLICK_TIME = 500;

        private Stack<object> ourStack;
        private CErrorLogger errorLogger;
        private List<WaitMessageListEntry> waitMessageList;
        private CHFBDrv velriRo;
        private CHFBDrv_Errors velriRoErrors;
        private CLogViewerServer velriRoMessageServer;
        private uint velriRoMessageServerCookie;
        private BackgroundThreads BackgroundThreads;
        public OnlineThreadRequestQueue StatisticsRequestQueue;
        private FormWait WaitForm;
        DocumentWindow DockWindowDrvConfig;
        /// <summary>
        /// Title of the document window that hosts formDrvConfig.
        /// </summary>
        private const string DOCK_NAME_DRV_CONFIG = "Driver Configuration";
        private FormDrvConfig formDrvConfig;
        /// <summary>
        /// Text of the single root node, which all channel nodes hang under.
        /// </summary>
        private const string TREE_VIEW_ROOT_NODE_NAME = "SOLNENIA (Online)";
        /// <summary>
        /// One context menu for each tree level, matching the four TREE_VIEW_*_LEVEL constants.
        /// </summary>
        RadContextMenu ctMenuRoot;
        RadContextMenu ctMenuChannel;
        RadContextMenu ctMenuDevice;
        RadContextMenu ctMenuDataBlock;
        /// <summary>
        /// The node being dragged in the tree view.
        /// </summary>
        RadTreeNode treeViewDragNode;
        private DocumentWindow previewTab;
        /// <summary>
        /// Configuration windows cached per communication way. Because CommWay_t is the dictionary
        /// key, each of these maps holds at most one form for each value.
        /// </summary>
        Dictionary<CHFBChannel.CommWay_t, FormChanCfg_Common> tempChannelWindows;
        Dictionary<CHFBChannel.CommWay_t, FormDevCfg_Common> tempDeviceWindows;
        Dictionary<CHFBChannel.CommWay_t, FormDataBlockCfg_Common> tempDataBlockWindows;

        /// <summary>
        /// Specialized ContextMenu for Docking windows. The specific ContextMenus for channels, devices and datablocks will be added to this
        /// ContextMenuService. When clicking at the docking window label, the context menu will be displayed.
        /// </summary>
        private ContextMenuService dockWindowContectMenuService;
        /// <summary>
        /// Callback function for telerik's "Find" function in Tree View.
        /// </summary>
        Predicate<RadTreeNode> matchVisibleNodes;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ImageList imageListLogViewer;
        private Telerik.WinControls.UI.RadRibbonBar radRibbonBar1;
        private Telerik.WinControls.UI.RadRibbonFormBehavior radRibbonFormBehavior1;
        private Telerik.WinControls.UI.Docking.RadDock dock;
        private Telerik.WinControls.UI.Docking.DocumentContainer documentContainer1;
        private Telerik.WinControls.UI.Docking.ToolWindow toolWindowMessageList;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private Telerik.WinControls.UI.RadGridView radGridViewMessageList;
        private Telerik.WinControls.UI.Docking.ToolTabStrip toolTabStrip3;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainer1;
        private Telerik.WinControls.UI.Docking.ToolTabStrip toolTabStrip2;
        private Telerik.WinControls.UI.Docking.ToolWindow toolWindowTreeView;
        private Telerik.WinControls.UI.Docking.ToolTabStrip toolTabStripLists;
        private Telerik.WinControls.UI.RadRibbonBarBackstageView radRibbonBarBackstageView1;
        private Telerik.WinControls.UI.BackstageButtonItem backstageButtonItemNewOnline;
        private Telerik.WinControls.UI.BackstageButtonItem backstageButtonItemExit;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem1;
        private System.Windows.Forms.ImageList imageListRibbon_32_64;
        private Telerik.WinControls.UI.RibbonTab ribbonTab1;
        private Telerik.WinControls.UI.RadRibbonBarGroup ribbonBarGroupClipboard;
        private Telerik.WinControls.UI.RadDropDownButtonElement radDropDownButtonElement1;
        private Telerik.WinControls.UI.RadRibbonBarButtonGroup radRibbonBarButtonGroupClipboard;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementClipboardCut;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementClipboardCopy;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementClipboardPaste;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroupInsert;
        private Telerik.WinControls.UI.RadDropDownButtonElement radDropDownButtonElement2;
        private Telerik.WinControls.UI.RadMenuHeaderItem radMenuHeaderItem3;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem2;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem3;
        private Telerik.WinControls.UI.RadMenuHeaderItem radMenuHeaderItem4;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem8;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem9;
        private Telerik.WinControls.UI.RadMenuHeaderItem radMenuHeaderItem5;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem11;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem12;
        private Telerik.WinControls.UI.RadMenuHeaderItem radMenuHeaderItem6;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem13;
        private Telerik.WinControls.UI.BackstageButtonItem backstageButtonItemOpenOnline;
        private Telerik.WinControls.UI.BackstageButtonItem backstageButtonItemCloseOnline;
        private Telerik.WinControls.UI.RadTreeView treeViewObjects;
        private System.Windows.Forms.ImageList imageListRibbon_16_16;
        private System.Windows.Forms.ImageList imageListTreeView_16_16;
        private Telerik.WinControls.UI.BackstageButtonItem backstageButtonItemSaveOnline;
        private Telerik.WinControls.UI.RadProgressBar radProgressBar1;
        private Telerik.WinControls.UI.RadCommandBar radCommandBar1;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
        private Telerik.WinControls.UI.CommandBarDropDownList treeViewCommandBarDropDownListObjects;
        private Telerik.WinControls.UI.CommandBarDropDownList treeViewCommandBarDropDownListView;
        private Telerik.WinControls.UI.RadRibbonBarGroup ribbonBarGroupAction;
        private Telerik.WinControls.UI.RadButtonElement ribbonActionButtonAppend;
        private Telerik.WinControls.UI.RadButtonElement ribbonActionButtonEdit;
        private Telerik.WinControls.UI.RadButtonElement ribbonActionButtonDuplicate;
        private Telerik.WinControls.UI.RadButtonElement ribbonActionButtonDelete;
        private Telerik.WinControls.UI.RadButtonElement ribbonActionButtonInsertAbove;
        private Telerik.WinControls.UI.RadButtonElement ribbonActionButtonInsertBelow;
        private System.Windows.Forms.ImageList imageListTreeViewContextMenu;
        private Telerik.WinControls.UI.RadButtonElement ribbonActionButtonDeviceAdd;
        private Telerik.WinControls.UI.RadButtonElement ribbonActionButtonDataBlockAdd;
        private Telerik.WinControls.UI.RadButtonElement ribbonActionButtonChannelAdd;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroup1;
        private Telerik.WinControls.UI.RadButtonElement ribbonActionButtonCounterReset;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroup2;
        private Telerik.WinControls.UI.BackstageViewPage backstageViewPage1;
        private Telerik.WinControls.UI.BackstageTabItem backstageTabItemOptions;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainer2;
        private Telerik.WinControls.UI.SplitPanel splitPanelOptionsLeft;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadButton BtnOptionsSetupPaths;
        private Telerik.WinControls.UI.SplitPanel splitPanelOptionsRight;
        private Telerik.WinControls.UI.RadSpellChecker radSpellChecker1;
        private System.Windows.Forms.Timer timerStatusUpdate;
        private Telerik.WinControls.UI.RadToggleButtonElement ribbonActionToggleButtonDriverStart;
        private Telerik.WinControls.UI.RadToggleButtonElement ribbonActionToggleButtonDriverStop;
        private Telerik.WinControls.UI.BackstageButtonItem backstageButtonItemSaveAsOnline;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private Telerik.WinControls.UI.RadToggleButton logViewerButtonInformation;
        private Telerik.WinControls.UI.RadToggleButton logViewerButtonWarning;
        private Telerik.WinControls.UI.RadToggleButton logViewerButtonError;
        private Telerik.WinControls.UI.RadButton logViewerButtonClear;
        private Telerik.WinControls.UI.RadToggleButton logViewerButtonPausePlay;
        private Telerik.WinControls.UI.RadButton BtnOptionsSetupLogging;
        private Telerik.WinControls.UI.RadButton BtnOptionsSetupAdvanced;
        private Telerik.WinControls.UI.RadSpellChecker radSpellChecker2;
        private Telerik.WinControls.UI.RadSpellChecker radSpellChecker3;
        private Telerik.WinControls.UI.BackstageViewPage backstageViewPage2;
        private Telerik.WinControls.UI.BackstageTabItem backstageTabItemHelp;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainer3;
        private Telerik.WinControls.UI.SplitPanel splitPanelHelpLeft;
        private Telerik.WinControls.UI.RadButton buttonHelpSupport;
        private Telerik.WinControls.UI.RadLabel radLabelSupport;
        private Telerik.WinControls.UI.SplitPanel splitPanelHelpRight;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadButton buttonHelpAbout;
        private Telerik.WinControls.UI.RadSeparator radSeparator1;
        private Telerik.WinControls.UI.RadButtonElement quickAccessToolbarButtonOpen;
        private Telerik.WinControls.UI.RadButtonElement quickAccessToolbarButtonSave;
        private Telerik.WinControls.UI.RadButtonElement quickAccessToolbarButtonSaveAs;
        private Telerik.WinControls.UI.RadButtonElement quickAccessToolbarButtonNew;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private Telerik.WinControls.UI.RibbonTab ribbonTab2;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroup3;
        private Telerik.WinControls.UI.RadButtonElement ribbonHelpBtnLANTAVIAHomepage;
        private Telerik.WinControls.UI.RadButtonElement ribbonHelpBtnCustomerSupport;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroup4;
        private Telerik.WinControls.UI.RadButtonElement ribbonBtnOnlineHelp;
        private Telerik.WinControls.UI.RadButtonElement ribbonBtnHelpAbout;
        private Telerik.WinControls.UI.RadToggleButton logViewerButtonDebug1;
        private System.Windows.Forms.Timer doubleClickTimer;

        /// <summary>
        /// Remember the tree view context and update the ribbon with its delegates.
        /// Enable / disable the ribbon items according to the non-null fields in the delegate (maybe not too elegant)
        /// </summary>
        public CommonRibbonActionDelegates ActiveRibbonContext
        {
            get { return this.activeRibbonContext; }
            set
            {
                // The setter first disables all object tree actions and then turns on each action
                // button only when the new context supplies a delegate for it. The value must not
                // be null, because every line below reads a member of it and would throw a
                // NullReferenceException. The field is assigned last, so if a read throws, the
                // previous context stays stored while the buttons have already been disabled.
                this.EnableObjectTreeActions(false);
                // A button ends up enabled exactly when the matching click delegate of the context
                // is non-null. A context that leaves a delegate null therefore leaves that button
                // greyed out.
                this.ribbonActionButtonAppend.Enabled = value.RibbonActionButtonAppend_Click != null ? true : false;
                this.ribbonActionButtonEdit.Enabled = value.RibbonActionButtonEdit_Click != null ? true : false;
                this.ribbonActionButtonDuplicate.Enabled = value.RibbonActionButtonDuplicate_Click != null ? true : false;
                this.ribbonActionButtonInsertAbove.Enabled = value.RibbonActionButtonInsertAbove_Click != null ? true : false;
                this.ribbonActionButtonInsertBelow.Enabled = value.RibbonActionButtonInsertBelow_Click != null ? true : false;
                this.ribbonActionButtonDelete.Enabled = value.RibbonActionButtonDelete_Click != null ? true : false;
                // The caption of the action group follows the context, so it names the kind of
                // object the ribbon actions currently apply to.
                this.ribbonBarGroupAction.Text = value.RibbonBarName;
                // Stored after the buttons are updated, so the getter returns the context that the
                // ribbon state was built from.
                this.activeRibbonContext = value;
            }
        }

        /// <summary>
        /// Called back with the result of an online request. Only the request type is used here;
        /// solneniaObject and option are not read by this method.
        /// </summary>
        public void UpdateFormWithData(CHFBObjectBase solneniaObject, OnlineThreadRequestQueue.OnlineRequest.OnlineRequestType requestType,
            OnlineThreadRequestQueue.OnlineRequest.OnlineRequestOption? option)
        {
            // Only OpenConfigurationFile is acted upon. Every other request type falls to the
            // default branch and leaves the form unchanged.
            switch (requestType)
            {
                case OnlineThreadRequestQueue.OnlineRequest.OnlineRequestType.OpenConfigurationFile:
                    // An HRESULT of 0 (S_OK) is the only value treated as success. Any other
                    // value, including a non-zero success code, shows the error box instead of
                    // building the tree view.
                    if (this.velriRo.Last_COM_HResult == 0) //S_OK
                        this.InitializeTreeViewAndStartDialog();
                    else
                        Telerik.WinControls.RadMessageBox.Show(this, string.Format("VELRIRO is unable to open the configuration {0}", openFileDialog1.FileName),
                            "", MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
                    break;
                default:
                    break;
            }
        }
    }
}
