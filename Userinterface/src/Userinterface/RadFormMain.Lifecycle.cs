using System.Windows.Forms;
using System;
using System.Drawing;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI.Docking;
using Telerik.WinControls.UI.Localization;
using IxroTra;
using System.IO;
using System.Text.RegularExpressions;

namespace Userinterface
{
    public partial class RadFormMain : Telerik.WinControls.UI.RadForm, IFormUpdate
    {
        //--------------------------------------------------------------------------------------
        // public definitions
        //........................................................
        #region public definitions

        //........................................................
        #region logview message types definition

        #endregion logview message tyoes definitions
        #endregion

        //--------------------------------------------------------------------------------------
        // private definitions
        //........................................................
        #region private application settings

        //
        // pause display support
        //
        private struct LOG_LINE_ENTRY_TYPE
        {
            /// <summary>
            /// This is the type from LOG_ENTRY_TYPES stored as an int, written unchanged into the
            /// grid's first column when the buffer is flushed.
            /// </summary>
            public int type;
            /// <summary>
            /// This is an index into imageListLogViewer, chosen when the line is logged.
            /// </summary>
            public int imageIndex;
            public string timeStamp;
            public string text;
        }

        #endregion

        //-----------------------------------------------------------------
        // Root contructor
        //

        #region Konstruktor
        /// <summary>
        ///   The root contructor
        /// </summary>
        public RadFormMain()
        {
            //..............................................................
            // Windowsform automatic initialization
            //
            // The theme package is loaded before InitializeComponent, so the theme resources are
            // registered by the time the controls are created.
            Telerik.WinControls.ThemeResolutionService.LoadPackageResource("Userinterface.SOLNENIAAppTheme.tssp");
            this.InitializeComponent();

            //
            // WinFormClass initialization for Telerik
            //
            this.radGridViewMessageList.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            this.radRibbonFormBehavior1.AllowTheming = false;

            //
            // load theme configuration file for formatting
            //
            string strFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GalvaVanThemeDefault.tssp");
            // The theme is applied only when the package loads. Otherwise the default Telerik
            // theme remains, with no error.
            if (ThemeResolutionService.LoadPackageFile(strFile))
            {
                ThemeResolutionService.ApplicationThemeName = "GalvaVanThemeDefault";
            }

            // These are settings on the shared RadMessageBox singleton, so they apply to every
            // message box in the process.
            RadMessageBox.Instance.BackColor = ColorTranslator.FromHtml("#F1F0C2");
            RadMessageBox.Instance.ForeColor = ColorTranslator.FromHtml("#FFFFFF");
            // Depends on the child control order inside RadMessageBox. Index 1 is assumed to be
            // the message text label.
            RadMessageBox.Instance.Controls[1].ForeColor = ColorTranslator.FromHtml("#336699");
            RadMessageBox.Instance.Controls[1].Font = new Font("Arial", 9f, FontStyle.Bold);

            //
            // event handler for initializing the always outher form and ake it TOP_MOST
            //
            RadMessageBox.Instance.Shown += new EventHandler(RadMessageBox_Instance_Shown);


            // 
            // context menu of a treeview node
            //

            // ROOT contextMenu
            this.ctMenuRoot = new Telerik.WinControls.UI.RadContextMenu();

            RadMenuItem menuitem = new RadMenuItem("Add Channel");
            // The Root, Channel and Device menus share one handler per action, such as Add, Edit
            // or Delete. The handler must work out the target from the selected tree node, not
            // from the menu item.
            menuitem.Click += new System.EventHandler(this.radContextMenuTreeView_ObjectAdd_Click);
            // Image indices refer to imageListTreeViewContextMenu: 0 above, 1 below, 3 delete, 4
            // edit, 5 duplicate, 6 to 8 add channel, device and data block. Reordering that list
            // changes every menu.
            menuitem.Image = this.imageListTreeViewContextMenu.Images[6];
            menuitem.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.ctMenuRoot.Items.Add(menuitem);


            // CHANNEL context Menu
            this.ctMenuChannel = new Telerik.WinControls.UI.RadContextMenu();

            menuitem = new RadMenuItem("Edit Channel");
            menuitem.Click += new System.EventHandler(this.radContextMenuTreeView_ObjectEdit_Click);
            menuitem.Image = this.imageListTreeViewContextMenu.Images[4];
            menuitem.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.ctMenuChannel.Items.Add(menuitem);

            menuitem = new RadMenuItem("Duplicate Channel");
            menuitem.Click += new System.EventHandler(this.radContextMenuTreeView_ObjectDuplicate_Click);
            menuitem.Image = this.imageListTreeViewContextMenu.Images[5];
            menuitem.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.ctMenuChannel.Items.Add(menuitem);

            menuitem = new RadMenuItem("Insert Channel above");
            menuitem.Click += new System.EventHandler(this.radContextMenuTreeView_ObjectInsertAbove_Click);
            menuitem.Image = this.imageListTreeViewContextMenu.Images[0];
            menuitem.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.ctMenuChannel.Items.Add(menuitem);

            menuitem = new RadMenuItem("Insert Channel below");
            menuitem.Click += new System.EventHandler(this.radContextMenuTreeView_ObjectInsertBelow_Click);
            menuitem.Image = this.imageListTreeViewContextMenu.Images[1];
            menuitem.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.ctMenuChannel.Items.Add(menuitem);

            this.ctMenuChannel.Items.Add(new RadMenuSeparatorItem());

            menuitem = new RadMenuItem("Delete Channel");
            menuitem.Click += new System.EventHandler(this.radContextMenuTreeView_ObjectDelete_Click);
            menuitem.Image = this.imageListTreeViewContextMenu.Images[3];
            menuitem.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.ctMenuChannel.Items.Add(menuitem);

            this.ctMenuChannel.Items.Add(new RadMenuSeparatorItem());
            menuitem = new RadMenuItem("Add Device");
            menuitem.Click += new System.EventHandler(this.radContextMenuTreeView_ObjectAdd_Click);
            menuitem.Image = this.imageListTreeViewContextMenu.Images[7];
            menuitem.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.ctMenuChannel.Items.Add(menuitem);

            // DEVICE context Menu
            this.ctMenuDevice = new Telerik.WinControls.UI.RadContextMenu();

            menuitem = new RadMenuItem("Edit Device");
            menuitem.Click += new System.EventHandler(this.radContextMenuTreeView_ObjectEdit_Click);
            menuitem.Image = this.imageListTreeViewContextMenu.Images[4];
            menuitem.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.ctMenuDevice.Items.Add(menuitem);

            menuitem = new RadMenuItem("Duplicate Device");
            menuitem.Click += new System.EventHandler(this.radContextMenuTreeView_ObjectDuplicate_Click);
            menuitem.Image = this.imageListTreeViewContextMenu.Images[5];
            menuitem.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.ctMenuDevice.Items.Add(menuitem);

            menuitem = new RadMenuItem("Insert Device above");
            menuitem.Click += new System.EventHandler(this.radContextMenuTreeView_ObjectInsertAbove_Click);
            menuitem.Image = this.imageListTreeViewContextMenu.Images[0];
            menuitem.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.ctMenuDevice.Items.Add(menuitem);

            menuitem = new RadMenuItem("Insert Device below");
            menuitem.Click += new System.EventHandler(this.radContextMenuTreeView_ObjectInsertBelow_Click);
            menuitem.Image = this.imageListTreeViewContextMenu.Images[1];
            menuitem.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.ctMenuDevice.Items.Add(menuitem);

            this.ctMenuDevice.Items.Add(new RadMenuSeparatorItem());

            menuitem = new RadMenuItem("Delete Device");
            menuitem.Click += new System.EventHandler(this.radContextMenuTreeView_ObjectDelete_Click);
            menuitem.Image = this.imageListTreeViewContextMenu.Images[3];
            menuitem.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.ctMenuDevice.Items.Add(menuitem);

            this.ctMenuDevice.Items.Add(new RadMenuSeparatorItem());
            menuitem = new RadMenuItem("Add Data Block");
            menuitem.Click += new System.EventHandler(this.radContextMenuTreeView_ObjectAdd_Click);
            menuitem.Image = this.imageListTreeViewContextMenu.Images[8];
            menuitem.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.ctMenuDevice.Items.Add(menuitem);


            // Data Block context Menu

            this.ctMenuDataBlock = new Telerik.WinControls.UI.RadContextMenu();

            menuitem = new RadMenuItem("Edit Data Block");
            menuitem.Click += new System.EventHandler(this.radContextMenuTreeView_ObjectEdit_Click);
            menuitem.Image = this.imageListTreeViewContextMenu.Images[4];
            menuitem.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.ctMenuDataBlock.Items.Add(menuitem);

            menuitem = new RadMenuItem("Duplicate  Data Block");
            menuitem.Click += new System.EventHandler(this.radContextMenuTreeView_ObjectDuplicate_Click);
            menuitem.Image = this.imageListTreeViewContextMenu.Images[5];
            menuitem.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.ctMenuDataBlock.Items.Add(menuitem);

            menuitem = new RadMenuItem("Insert  Data Block above");
            menuitem.Click += new System.EventHandler(this.radContextMenuTreeView_ObjectInsertAbove_Click);
            menuitem.Image = this.imageListTreeViewContextMenu.Images[0];
            menuitem.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.ctMenuDataBlock.Items.Add(menuitem);

            menuitem = new RadMenuItem("Insert  Data Block below");
            menuitem.Click += new System.EventHandler(this.radContextMenuTreeView_ObjectInsertBelow_Click);
            menuitem.Image = this.imageListTreeViewContextMenu.Images[1];
            menuitem.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.ctMenuDataBlock.Items.Add(menuitem);

            this.ctMenuDataBlock.Items.Add(new RadMenuSeparatorItem());

            menuitem = new RadMenuItem("Delete Data Block");
            menuitem.Click += new System.EventHandler(this.radContextMenuTreeView_ObjectDelete_Click);
            menuitem.Image = this.imageListTreeViewContextMenu.Images[3];
            menuitem.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.ctMenuDataBlock.Items.Add(menuitem);


            //
            // get a pointer to the docking manager
            //
            this.dockWindowContectMenuService = this.dock.GetService<ContextMenuService>();

            //
            // add event handler when a tab header is displayed
            //
            this.dockWindowContectMenuService.ContextMenuDisplaying += new ContextMenuDisplayingEventHandler(this.dock_ContectMenuService_ContextMenuDisplaying);


            //
            // initialize event handler and message boxes
            //
            TreeViewDragDropService TreeViewDDService = (this.treeViewObjects.TreeViewElement.DragDropService as TreeViewDragDropService);
            // PreviewDragOver lets drops in the object tree be vetoed before they happen.
            TreeViewDDService.PreviewDragOver += new EventHandler<RadDragOverEventArgs>(this.TreeViewDragDropService_PreviewDragOver);

            //
            // ribbonbar help button
            //
            this.radRibbonBar1.HelpButton.Click += new EventHandler(this.RibbonBarHelpButton_Click);
            // F1 on these controls opens the named topics inside SOLNENIA_HELP_FILE_NAME.
            this.helpProvider1.HelpNamespace = SOLNENIA_HELP_FILE_NAME;
            this.helpProvider1.SetHelpNavigator(this.radRibbonBarBackstageView1, HelpNavigator.Topic);
            this.helpProvider1.SetHelpKeyword(this.radRibbonBarBackstageView1, "the-file-menu.html");
            this.helpProvider1.SetHelpNavigator(this.radRibbonBar1, HelpNavigator.Topic);
            this.helpProvider1.SetHelpKeyword(this.radRibbonBar1, "the-ribbon-toolbar.html");
            this.helpProvider1.SetHelpNavigator(this.treeViewObjects, HelpNavigator.Topic);
            this.helpProvider1.SetHelpKeyword(this.treeViewObjects, "the-driver-objects-explorer.html");
        }   // Root contructor
        #endregion


        //-----------------------------------------------------------------

        #region welcome window messages
        /// <summary>
        ///   put the welcome window always in the foreground
        /// </summary>
        /// <param name = "sender"></param>
        /// <param name = "e"></param>
        private void RadMessageBox_Instance_Shown(object sender, EventArgs e)
        {
            RadMessageBoxForm form = sender as RadMessageBoxForm;
            // Every RadMessageBox the application shows becomes TopMost through this shared
            // singleton handler, so boxes raised from background threads are not hidden behind the
            // main window.
            form.TopMost = true;
        }   // welcome window messages
        #endregion


        //-----------------------------------------------------------------
        // Actions Before Form is shown
        //

        #region  Call Form Load (thread immideately bofore form is shown)
        /// <summary>
        ///   This is called after for constructor and before finall paint
        /// </summary>
        /// <param name = "sender"></param>
        /// <param name = "e"></param>
        private void RadFormMain_Load(object sender, EventArgs e)
        {
            string strMsg = "The program has been closed due to a serious error!\nSee log files for detailed error information";

            try
            {
                //
                // close the previous splash screen if it exits
                //
                if (Program.splashForm != null)
                {
                    // The splash form runs on a different thread, so Close is marshalled to that
                    // thread with Invoke, which blocks until the close completes. Dispose and the
                    // null reset then stop a second Load from touching it again.
                    Program.splashForm.Invoke(new Action(Program.splashForm.Close));
                    Program.splashForm.Dispose();
                    Program.splashForm = null;
                }

                //
                // initializations and reading of application configuration
                //
                if (ReadAppConfig())
                {
                    //
                    //	Reload window placement and sizes
                    //
                    this.Width = AppConfig.Fp_MainWindowWidth;
                    this.Height = AppConfig.Fp_MainWindowHeight;

                    //
                    // now we can have a look at the logfile
                    //
                    InitErrorlogger();

                    //
                    // and log syste display ui for VelriRo messages
                    //
                    InitSOLNENIAErrorMsgDll();

                    //
                    // date and time display
                    //
                    InitStatusUpdate();

                    //
                    // Done
                    //														
                    Write2LogViewer(LOG_ENTRY_TYPES.information, "Initialization completed!");
                }
                else
                {
                    RadMessageBox.Show(this,
                                         "Unable to read the application configuration!\n" +
                                         "The program will be terminated.",
                                         "Initialization",
                                         MessageBoxButtons.OK,
                                         RadMessageIcon.Error,
                                         MessageBoxDefaultButton.Button1);
                    //
                    // now we can terminate the program
                    //
                    this.Close();
                }   // got  application configiugration
            }
            catch (Exception)
            {
                RadMessageBox.Show(this,
                                     strMsg,
                                     "Exception during program initialization!\nSee log files for detailed error information",
                                     MessageBoxButtons.OK,
                                     RadMessageIcon.Error,
                                     MessageBoxDefaultButton.Button1);
                // now we can terminate the program
                //
                this.Close();
            }   

        }   // call Form Load (thread immideately bofore form is shown)
        #endregion


        //-----------------------------------------------------------------
        // action after form is shown
        //

        #region  call Form Shown (thread immideately after form is shown)
        /// <summary>
        ///   This is called after when form ist shown the first time
        /// </summary>
        /// <param name = "sender"></param>
        /// <param name = "e"></param>
        private void RadFormMain_Shown(object sender, EventArgs e)
        {
            string strMsg = "The program has been closed due to a serious error!\nSee log files for detailed error information";

            try
            {
                //Bring the form also in the foreground at the first startup
                //Note: To be able to set the focus, the window must be set temporary to the TopMost 
                this.TopMost = true; // prepare for bringing into foreground 
                this.Activate();     // bring into foreground
                this.TopMost = false; // back to normal mode 

                this.DockWindowDrvConfig = new Telerik.WinControls.UI.Docking.DocumentWindow();
                this.DockWindowDrvConfig.Text = DOCK_NAME_DRV_CONFIG;
                this.DockWindowDrvConfig.Name = DOCK_NAME_DRV_CONFIG;
                // Hide keeps the document window instance alive when the user closes it, so it can
                // be shown again without being rebuilt.
                this.DockWindowDrvConfig.CloseAction = Telerik.WinControls.UI.Docking.DockWindowCloseAction.Hide;
                this.DockWindowDrvConfig.DocumentButtons = Telerik.WinControls.UI.Docking.DocumentStripButtons.None;

                //
                // grid configuration options and edit access for column
                //
                this.radGridViewMessageList.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
                radGridViewMessageList.EnableFiltering = true;
                // Filtering stays enabled, but the filter row is hidden until the user turns it
                // on.
                radGridViewMessageList.ShowFilteringRow = false;    // disable initial filter display in the header
                radGridViewMessageList.MasterTemplate.EnableFiltering = true;


                // 
                // connect to the SOLNENIA driver
                //
                ConnectToVelriRo();

                //
                // start the background thread for initial statistics and status updates
                //
                StartBackgroundThreads();
            }
            catch (Exception)
            {
                RadMessageBox.Show(this,
                                     strMsg,
                                     "Exception during program initialization!\nSee log files for detailed error information",
                                     MessageBoxButtons.OK,
                                     RadMessageIcon.Error,
                                     MessageBoxDefaultButton.Button1);
                // now we can terminate the program
                //
                this.Close();
            }
        }   // call Form Shown (thread immideately after form is shown)

        #endregion


        //-----------------------------------------------------------------
        // Actions On Closing down
        //

        #region Form Closing
        private void RadFormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            //
            // close the wait notification window
            //

            DisplayWaitMessageBox(1, "Main Form", "Program is terminating...");

            //
            // shut down Background threads, VelriRo interface and logviewer messaging first
            //
            StopAndDisconnect();

        }
        #endregion


        //-----------------------------------------------------------------
        // Action After Form Close
        //

        #region Form Closed
        private void RadFormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Mode 3 is issued only after the form has closed. It pairs with the mode 1 call made
            // in FormClosing.
            DisplayWaitMessageBox(3, "Main Form", "");
        }
        #endregion


        //-----------------------------------------------------------------
        // Actions On Form Loaded
        //

        #region Form Loaded
        private void OnLoaded(object sender, EventArgs e)
        {
            //
            // closed the welcom message box as the event loop is idle now
            // 
            Application.Idle -= new EventHandler(this.OnLoaded);
            // Closes the wait form once the event loop is idle.
            this.WaitForm.Close();
        }
        #endregion

        public CAppConfig AppConfig
        {
            get
            {
                return this.appConfig;
            }
        }

        public HelpProvider HelpProv
        {
            get
            {
                return this.helpProvider1;
            }
        }

        public CErrorLogger Logger
        {
            get
            {
                return this.errorLogger;
            }
        }

        public CLogViewerServer LogViewerServer
        {
            get
            {
                return this.velriRoMessageServer;
            }
        }

        public RadDock MainDock
        {
            get
            {
                return this.dock;
            }
        }

        //-----------------------------------------------------------------
        // Write to Log viwer
        //
        #region Write2LogViewer

        /// <summary>
        ///   define an interface for writing messages to the log file and to 
        ///   the Logviewer. This function is the same as for the VelriRo.
        /// </summary>
        /// <param name = "type"></param>
        /// <param name = "logText"></param>
        public void Write2LogViewer(LOG_ENTRY_TYPES type, string logText)
        {
            int imageIndex = 0;

            try
            {
                //
                // get time stamp
                //
                DateTime rightNow = DateTime.Now;
                string longTimePattern = System.Globalization.DateTimeFormatInfo.CurrentInfo.LongTimePattern;
                string dateTimePattern = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern;

                // Appends milliseconds to the seconds field of the culture's long time pattern, so
                // "HH:mm:ss" becomes "HH:mm:ss.fff". Patterns without a seconds field are left
                // unchanged and get no milliseconds.
                longTimePattern = Regex.Replace(longTimePattern, "(:ss|:s)", "$1.fff");
                string logTimeStamp = rightNow.ToString(dateTimePattern + " " + longTimePattern);

                //
                // write to log file but only if debug mode
                //
                if (AppConfig.Gp_Debug_Mode.ToUpper() == "TRUE")
                {
                    // Messages written before InitErrorlogger has run are never written to the log
                    // file, not even later.
                    if (errorLogger != null)        // ignore if logviewer is not yet initialized
                    {
                        switch (type)
                        {
                            case LOG_ENTRY_TYPES.information:
                                errorLogger.LogInformation(logText);
                                break;

                            case LOG_ENTRY_TYPES.warning:
                                errorLogger.LogWarning(logText);
                                break;

                            case LOG_ENTRY_TYPES.error:
                                errorLogger.LogError(logText);
                                break;

                            case LOG_ENTRY_TYPES.debug1:
                                errorLogger.LogDebug1(logText);
                                break;
                            case LOG_ENTRY_TYPES.debug2:
                                errorLogger.LogDebug2(logText);
                                break;
                            case LOG_ENTRY_TYPES.debug3:
                                errorLogger.LogDebug3(logText);
                                break;
                        }
                    }
                }

                //
                // make sure that windows form is still existing. Otherwise exit without messages
                //
                if (this.IsDisposed == false)
                {
                    //
                    // thred affinity test
                    //
                    if (this.InvokeRequired)
                    {
                        // Calls from a worker thread are re-posted to the UI thread and return at
                        // once. The file logging above has then already run on the calling thread,
                        // so it is not repeated on the second pass.
                        this.BeginInvoke(new Write2LogViewerHelper(this.Write2LogViewer), type, logText);
                        return;
                    }

                    //
                    //  display limitiation
                    //
                    if (radGridViewMessageList.Rows.Count > AppConfig.Gp_View_Max_Lines)
                    {
                        radGridViewMessageList.Rows.RemoveAt(0);    // remove first (=top) line
                    }

                    //
                    // count lines by type
                    //
                    switch (type)
                    {
                        case LOG_ENTRY_TYPES.information:
                            logInfoLines++;
                            imageIndex = 1;
                            break;
                        case LOG_ENTRY_TYPES.warning:
                            logWarningLines++;
                            imageIndex = 2;
                            break;
                        case LOG_ENTRY_TYPES.error:
                            logErrorLines++;
                            imageIndex = 0;
                            break;
                        case LOG_ENTRY_TYPES.debug1:
                            logDebug1Lines++;
                            imageIndex = 3;
                            break;
                        // debug2 and debug3 are not counted and borrow image index 0, the error
                        // image.
                        case LOG_ENTRY_TYPES.debug2:
                            imageIndex = 0;
                            break;
                        case LOG_ENTRY_TYPES.debug3:
                            imageIndex = 0;
                            break;
                    }

                    //
                    //  update counters if visible
                    //
                    if (type != LOG_ENTRY_TYPES.dummy)
                    {
                        logViewerButtonInformation.Text = string.Format("{0} {1}", logInfoLines, SC_INFOS_TEXT);
                        logViewerButtonWarning.Text = string.Format("{0} {1}", logWarningLines, SC_WARNINGS_TEXT);
                        logViewerButtonError.Text = string.Format("{0} {1}", logErrorLines, SC_ERRORS_TEXT);
                        logViewerButtonDebug1.Text = string.Format("{0} {1}", logDebug1Lines, SC_DEBUG1_TEXT);
                    }


                    //
                    //  message lines to be displayed in log view window
                    //      Log view window paint seems slow for higher traffic
                    //      This observation is taken fromtrupc protocol driver, but expected also for other drivers.
                    //      Potantial cause: 128 channels with transiently changes each second
                    //      Solution: Allow a "PAUSE" of logviewer updates which collects the last 5000 message lines in
                    //              a buffer. Each time logview core is invoked, the bufer is checked and the log lines are posted
                    //              at first and then the new one. 
                    //
                    if (logViewerButtonPausePlay.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                    {
                        LOG_LINE_ENTRY_TYPE entry;

                        entry.type = (int)type;
                        entry.imageIndex = imageIndex;
                        entry.timeStamp = logTimeStamp;
                        entry.text = logText;
                        // RemoveAt(0) on a list shifts every element, so each insert into a full
                        // buffer costs time in proportion to the buffer size.
                        if (logPauseBuffer.Count >= LOG_PAUSE_BUFFER_MAX_COUNT)
                        {
                            logPauseBuffer.RemoveAt(0);
                        }
                        logPauseBuffer.Add(entry);
                    }
                    else  // view direct on logviewer
                    {
                        // post pendings

                        while (logPauseBuffer.Count > 0)
                        {
                            LOG_LINE_ENTRY_TYPE entry = logPauseBuffer[0];
                            // The buffer keeps the image index, not the image, and the row number
                            // is assigned at flush time rather than when the line was buffered.
                            radGridViewMessageList.Rows.Add(entry.type, this.imageListLogViewer.Images[entry.imageIndex], logLineCount.ToString(), entry.timeStamp, entry.text);
                            logLineCount++;
                            logPauseBuffer.RemoveAt(0);
                        }

                        // post new one

                        if (type != LOG_ENTRY_TYPES.dummy)
                        {
                            radGridViewMessageList.Rows.Add((int)type, this.imageListLogViewer.Images[imageIndex], logLineCount.ToString(), logTimeStamp, logText);
                            logLineCount++;
                        }
                    }
                }   // windows form still exists
            }
            catch (Exception ex)
            {
                if (errorLogger != null)        // ignore if logviewer is not yet initialized
                {
                    errorLogger.LogException(ex, string.Empty);
                }
                RadMessageBox.Show(this,
                                     string.Format("Failed to write message '{0}' to log viewer!\nSee log file for detailed error information", logText),
                                     string.Empty,
                                     MessageBoxButtons.OK,
                                     RadMessageIcon.Error,
                                     MessageBoxDefaultButton.Button1);
            }
        }   //  Write2LogViewer
        #endregion


        //-----------------------------------------------------------------
        // Write wait message window
        //

        #region Write WaitMessage

        /// <summary>
        /// Write wait message into windows following this convention for Driver access:
        /// wait display window is closed if last message is "SOLNENIA drv" is send by this program.
        /// Think of multi threaded implementations:
        /// 
        /// wait text                   closes if
        /// -------------------------------------
        /// driver init                 txt_drv
        /// driver start                operational
        /// load                        txt_drv
        /// unload                      no window here
        /// 
        /// </summary>
        /// <param name = "waitText"></param>
        public void WriteWaitMessage(string waitText)
        {
            try
            {
                //
                // make sure that windows form is still existing. Otherwise exit without messages
                //
                if (this.IsDisposed == false)
                {
                    //
                    // thred affinity test
                    //
                    if (this.InvokeRequired)
                    {
                        this.BeginInvoke(new WriteWaitHelper(this.WriteWaitMessage), waitText);
                        return;
                    }

                    // The wait text is shown with an error icon in a modal box. When called from a
                    // worker thread it is posted, so the caller does not wait for the user.
                    RadMessageBox.Show(this,
                                         string.Format("{0}", waitText),
                                         string.Empty,
                                         MessageBoxButtons.OK,
                                         RadMessageIcon.Error,
                                         MessageBoxDefaultButton.Button1);
                }
            }
            catch (Exception ex)
            {
                if (errorLogger != null)        // ignore if logviewer is not yet initialized
                {
                    errorLogger.LogException(ex, string.Empty);
                }

                // The exception text is prefixed by the German word "Fehlertext", meaning "error
                // text".
                RadMessageBox.Show(this,
                                     string.Format("Runtime error in Method WriteWaitMessage()!\nFehlertext:{0}", ex.Message),
                                     string.Empty,
                                     MessageBoxButtons.OK,
                                     RadMessageIcon.Error,
                                     MessageBoxDefaultButton.Button1);
            }
        }
        #endregion


        //-----------------------------------------------------------------
        // menu: exit
        //

        #region Menu:Exit
        private void radMenuItem1_Click(object sender, System.EventArgs e)
        {
        }

        //-----------------------------------------------------------------
        // menu file about
        //

        private void radMenuItem2_Click(object sender, System.EventArgs e)
        {
        }   // radMenuItem2_Click
        #endregion

    } // class: RadFormMain
}   // namespace: Userinterface
