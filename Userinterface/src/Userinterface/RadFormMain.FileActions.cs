/*
 * Connects the form to the VelriRo driver object (`velriRo`) and runs the configuration file
 * actions, wait messages and object-tree clicks on top of it. Every connecting path creates a
 * `CHFBDrv` only when none is held, calls `Initialize`, and registers a `CLogViewerServer` whose
 * cookie is kept in `velriRoMessageServerCookie` for the later `DisconnectLogViewer` call that
 * must come before `Deinitialize`. A nonzero `Last_COM_HResult` counts as a failed connection, and
 * most failure branches set `velriRo` back to null so the next action connects anew. Long actions
 * push the current cursor onto `ourStack` and pop it in `finally`. Wait messages are shown in a
 * `FormWait` running on its own thread and tracked per sender in `waitMessageList`. Tree clicks
 * use `doubleClickTimer` to tell single clicks from double clicks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;

using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;

using IxroTra;

namespace Userinterface
{
    public partial class RadFormMain : RadForm, IFormUpdate
    {
        #region HFBDIDW configuration data handling

        /// <summary>
        /// Connects to the driver, loads the channel tree, shows the driver configuration dialog
        /// and returns to the first ribbon tab. The result is true on every path, including failure
        /// and exceptions, so callers learn whether the connection worked only from `velriRo` being
        /// non-null.
        /// </summary>
        private bool ConnectToVelriRo()
        {
            try
            {
                // The cursor is saved on `ourStack` and restored by the pop in `finally`, so
                // nested actions that push and pop in the same way restore their cursors in
                // reverse order.
                ourStack.Push(this.Cursor);
                this.Cursor = Cursors.WaitCursor;

                // An existing driver is reused as is: `Initialize` is not run again and
                // `Last_COM_HResult` is not reset here, unlike the menu handlers below, which set
                // it to 0.
                if (velriRo == null)
                {
                    velriRo = new CHFBDrv();
                    velriRo.Initialize();
                }

                // `Last_COM_HResult` must still be 0 after `Initialize`; any other value falls
                // through to the error box below.
                if ((velriRo != null) && (velriRo.Last_COM_HResult == 0))
                {       // Has VelriRo.exe been started?

                    // Send a connect message to VelriRo.exe so it can reply with wait
                    // status messages. 
                    velriRoMessageServer = new CLogViewerServer(this);
                    // The cookie returned here is what `DisconnectFromVelriRo` and the Close
                    // action later pass back to `DisconnectLogViewer`, so it must not be
                    // overwritten while a registration is live.
                    velriRo.ConnectLogViewer(velriRoMessageServer, out velriRoMessageServerCookie);
                    // This method creates a new message server each time it runs, even when
                    // `velriRo` already existed, and subscribes the wait-state handler to that new
                    // server.
                    velriRoMessageServer.ServerWaitStateChanged += new ServerWaitStateChangedEventHandler(this.LogViewerServer_ServerWaitStateChanged);

                    // Update UI
                    this.radRibbonBar1.Text = velriRo.FullConfigurationFileName;
                    // Update the tree from SOLNENIAChannel list
                    TreeView_LoadChannelList(velriRo);

                    // Find out which com ways are configured.
                    var query = velriRo.ChannelList.Select(x => x.CommWay).Distinct().ToList();

                    // Walks every data block of every device of every channel back to its
                    // channel's `CommWay`. A `CommWay` therefore appears only if some channel
                    // using it has at least one data block. Example: channel A (way X) with a
                    // block, and channel B (way Y) with no devices, gives X and Y in `query` but
                    // only X here.
                    var query2 = (from dataBlock in velriRo.ChannelList.SelectMany(x => x.DeviceList).SelectMany(x => x.DataBlockList)
                                  select dataBlock.Device.Channel.CommWay).Distinct().ToList();

                    // Property values for "Configuration" are requested just before
                    // `ShowDrvConfigDialog`; the same pair of calls follows a successful connect
                    // in this method, in the New action and in `InitializeTreeViewAndStartDialog`.
                    velriRo.GetPropertyValues("Configuration");
                    ShowDrvConfigDialog(velriRo);

                    // Leaves the backstage (file) view and brings the user back to the first
                    // ribbon tab.
                    this.radRibbonBar1.BackstageControl.Hide();
                    this.ribbonTab1.IsSelected = true;
                }
                else
                {
                    // `{0:X}` prints the result code in hexadecimal, for example -1 becomes
                    // FFFFFFFF; 0 is printed when no driver object exists.
                    RadMessageBox.Show(this, string.Format("Failed to connect to VELRIRO process! Last error = {0:X}", (velriRo == null) ? 0 : velriRo.Last_COM_HResult),
                        "", MessageBoxButtons.OK, RadMessageIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    // A driver object whose Initialize failed is not kept, so the next action connects anew.
                    velriRo = null;
                }
            }
            catch (Exception ex)
            {
                // Full exception details go to `errorLogger`, while the log viewer only gets a
                // short pointer to the log file; the method still returns true.
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:ConnectToVelriRo!\nSee Log File for detailed information");
            }
            finally
            {
                // Runs on success, failure and exception alike, so the wait cursor never stays on
                // after this method.
                this.Cursor = (Cursor)ourStack.Pop();
            }

            return true;
        }

        /// <summary>
        /// Unregisters using the cookie from ConnectLogViewer before Deinitialize, then sets velriRo
        /// to null so the next action builds a new connection.
        /// </summary>
        private void DisconnectFromVelriRo()
        {
            try
            {
                if (velriRo != null)
                {
                    // If `DisconnectLogViewer` throws, `Deinitialize` is skipped and `velriRo`
                    // stays non-null; the exception is only logged.
                    velriRo.DisconnectLogViewer(velriRoMessageServerCookie);
                    velriRo.Deinitialize();
                    velriRo = null;
                }
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:DisconnectFromVelriRo!\nSee Log File for detailed information");
            }
        }
        #endregion

        #region Background Threads

        /// <summary>
        /// Creates the `BackgroundThreads` object for this form; on an exception the property is
        /// reset to null, so other code can test it for null.
        /// </summary>
        void StartBackgroundThreads()
        {
            try
            {
                // Only the constructor is invoked here; nothing else is called on the new object
                // in this method.
                BackgroundThreads = new BackgroundThreads(this);
                if (BackgroundThreads != null)
                {
                }
            }
            catch (Exception ex)
            {
                // Logs through `Logger`, where the driver actions in this file use `errorLogger`.
                Logger.LogException(ex);
                Write2LogViewer(LOG_ENTRY_TYPES.error, "Failed to start Background Threads! See log file for detailed error information");
                BackgroundThreads = null;
            }
        }

        #endregion

        #region MenÃƒÂ¼ handling

        #region Hide/show progress bar
        /// <summary>
        /// Places the bar's top-left corner at the centre of the form rather than centring the bar
        /// itself. Example: an 800×600 form puts the corner at (400, 300), and the bar extends
        /// right and down from there.
        /// </summary>
        private void ShowProgressBar()
        {
            radProgressBar1.Top = this.Height / 2;
            radProgressBar1.Left = this.Width / 2;
            radProgressBar1.Show();
        }

        private void HideProgressBar()
        {
            radProgressBar1.Hide();
        }
        #endregion

        #region Wait Messages

        /// <summary>
        /// Drives the wait dialog from a state code. State 1 opens or updates it, state 2 opens a
        /// confirm-only dialog, and state 3 releases one sender's message. `waitMessageList` holds
        /// at most one entry per sender for states 1 and 3, and its last entry is the text that
        /// stays on display. The dialog is found by name through `Application.OpenForms`, so only
        /// one form named "FormWait" is tracked.
        /// </summary>
        private void DisplayWaitMessageBox(int nWaitState, string sender, string waitMessageText)
        {
            FormWait formWait = null;

            switch (nWaitState)
            {
                // State 1: the driver is busy, so show a progress-style wait dialog or change its
                // text.
                case 1:
                    // velriRo is working Start wait message display or update wait message

                    formWait = (FormWait)Application.OpenForms["FormWait"];

                    if (formWait != null)
                    {
                        // The wait form is already open
                        if (formWait.WaitMessageText != waitMessageText)
                        {
                            // The message has changed
                            formWait.WaitMessageText = waitMessageText;        // Change message text
                            // Remove the entry and add the new message as teh last entry
                            var element = waitMessageList.FirstOrDefault(X => X.Sender == sender);
                            if (element != null)
                                waitMessageList.Remove(element);
                            waitMessageList.Add(new WaitMessageListEntry(sender, waitMessageText));
                        }
                        else
                        {
                            // The message has not changed
                        }
                    }
                    else
                    {
                        // No wait form exists
                        bool showWaitBar = true;
                        bool showButton = false;
                        // The dialog runs `ShowDialog` on its own thread, so its message loop
                        // keeps running while the calling thread waits in the loop below.
                        Thread threadFormWait = new Thread(delegate () { new FormWait(this, waitMessageText, showWaitBar, showButton).ShowDialog(); });
                        threadFormWait.Start();
                        // Polls every 100 ms until the new thread has registered the form in
                        // `OpenForms`.
                        while (Application.OpenForms["FormWait"] == null)
                        {
                            // Wait until form is actually displayed
                            Thread.Sleep(100);
                        }
                        // Ensure form is actually on display
                        Thread.Sleep(1500);
                        // The sender's entry is recorded only after the form has appeared and the
                        // extra 1500 ms pause has passed.
                        waitMessageList.Add(new WaitMessageListEntry(sender, waitMessageText));
                    }
                    break;

                // State 2: the driver waits for a user confirmation, so the dialog shows a button
                // and no progress bar. No entry is added to `waitMessageList`, and no check is
                // made for an already open wait form.
                case 2:
                    // velriRo is waiting for user input - no progress bar but confirm button

                    bool showWaitBar2 = false;
                    bool showButton2 = true;
                    Thread threadFormWait2 = new Thread(delegate () { new FormWait(this, waitMessageText, showWaitBar2, showButton2).ShowDialog(); });
                    threadFormWait2.Start();

                    while (Application.OpenForms["FormWait"] == null)
                    {
                        // Wait until form is actually displayed
                        Thread.Sleep(100);
                    }
                    break;

                // State 3 removes the sender's entry. If others remain, the dialog shows the
                // last-added text; otherwise it closes. Example: A then B start waiting, giving
                // [A, B]; B ends and A's text returns; A ends, the list is empty and the form
                // closes. A sender without an entry changes nothing.
                case 3:

                    // velriRo is no longer waiting for anything - reduce nest counter and delete wait form on expiration

                    formWait = (FormWait)Application.OpenForms["FormWait"];

                    if (formWait != null)
                    {
                        WaitMessageListEntry element = waitMessageList.FirstOrDefault(X => X.Sender == sender);
                        if (element != null)
                        {
                            waitMessageList.Remove(element);

                            if (waitMessageList.Count > 0)
                            {
                                formWait.WaitMessageText = waitMessageList[waitMessageList.Count - 1].MessageText;
                            }
                            else
                            {
                                // `Invoke` runs `Close` on the thread that created the wait form,
                                // as WinForms requires for a form owned by another thread.
                                formWait.Invoke(new Action(formWait.Close));
                            }
                        }
                    }
                    else
                    {
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns true without calling `DisplayWaitMessageBox`, so the state 1 and state 3 calls
        /// from the New action show no wait dialog through this handler.
        /// </summary>
        bool LogViewerServer_ServerWaitStateChanged(object sender, ServerWaitStateChangedEventArgs e)
        {
            return true;
        }
        #endregion

        private void RibbonBarHelpButton_Click(object sender, EventArgs e)
        {
            // Opens the help file named by `SOLNENIA_HELP_FILE_NAME` with an empty topic.
            Help.ShowHelp(this, SOLNENIA_HELP_FILE_NAME, "");
        }

        /// <summary>
        /// Replaces the driver's configuration with a new, empty one. It connects if needed and
        /// offers to save unsaved changes. It then clears the tree, the dock windows, the channel
        /// list and both lookup dictionaries before calling `NewConfigurationOnline`, and finally
        /// shows the configuration dialog for the new configuration.
        /// </summary>
        private void backstageButtonItemNewOnline_Click(object sender, EventArgs e)
        {
            // Create a new configuration in VelriRo.
            try
            {
                ourStack.Push(this.Cursor);
                this.Cursor = Cursors.WaitCursor;

                if (velriRo == null)
                {
                    velriRo = new CHFBDrv();
                    velriRo.Initialize();

                    // Send a connect message to VelriRo.exe so it can reply with wait
                    // status messages. 
                    velriRoMessageServer = new CLogViewerServer(this);
                    velriRo.ConnectLogViewer(velriRoMessageServer, out velriRoMessageServerCookie);
                }
                else
                {
                    // Clears a result code left by an earlier call, so the connected check below
                    // judges only the current connection.
                    velriRo.Last_COM_HResult = 0;
                }

                if ((velriRo != null) && (velriRo.Last_COM_HResult == 0))
                {
                    bool? fileSaved = velriRo.FileSaved;
                    // A null FileSaved means the state is unknown, so no save prompt is shown.
                    // Answering No carries on and discards the changes; Cancel keeps them.
                    if ((fileSaved != null) && (fileSaved == false))
                    {
                        DialogResult result = RadMessageBox.Show(this,
                            "The I/O Driver Configuration has been modified but not saved. \n\rSave changes? (Selecting NO will result in changes being discarded.)",
                            "", MessageBoxButtons.YesNoCancel, RadMessageIcon.Question, MessageBoxDefaultButton.Button1);

                        if (result == DialogResult.Yes)
                        {
                            velriRo.SaveConfigurationOnline();      // Save current configuration if changed
                        }
                        else if (result == DialogResult.Cancel)
                        {
                            // Cancel leaves the old configuration in place; the `finally` block
                            // still restores the cursor on this early return.
                            return;
                        }
                    }

                    // Sent with this form as sender and paired with the state 3 call further down,
                    // so both refer to the same wait entry.
                    LogViewerServer_ServerWaitStateChanged(this, new ServerWaitStateChangedEventArgs(1, "Driver is closing old configuration!\nPlease wait..."));
                    // Clear the TreeView
                    TreeView_ClearAndLoadRootEntry(velriRo);
                    // Close all dock windows in the UI
                    CloseAllDockWindows();
                    // Clear the VelriRo objects
                    velriRo.ClearChannelList();
                    // Both dictionaries are emptied together with the channel list, so name and ID
                    // lookups start empty for the new configuration.
                    velriRo.ObjectNameDictionary.Clear();
                    velriRo.ObjectIdDictionary.Clear();

                    velriRo.NewConfigurationOnline();       // Now create new configuration in VelriRo

                    // Update UI
                    this.radRibbonBar1.Text = velriRo.FullConfigurationFileName;

                    velriRo.GetPropertyValues("Configuration");
                    ShowDrvConfigDialog(velriRo);


                    LogViewerServer_ServerWaitStateChanged(this, new ServerWaitStateChangedEventArgs(3, ""));
                    this.radRibbonBar1.BackstageControl.Hide();
                    this.ribbonTab1.IsSelected = true;
                }
                else
                {
                    RadMessageBox.Show(this, string.Format("Failed to connect to VELRIRO process! Last error = {0:X}", (velriRo == null) ? 0 : velriRo.Last_COM_HResult),
                        "", MessageBoxButtons.OK, RadMessageIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    // The failed driver object is dropped, so the next action creates and
                    // initializes a new one.
                    velriRo = null;
                }
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:backstageButtonItemNewOnline_Click!\nSee Log File for detailed information");
            }
            finally
            {
                this.Cursor = (Cursor)ourStack.Pop();
            }
        }

        /// <summary>
        /// The quick access button runs exactly the same code as the backstage New item.
        /// </summary>
        private void quickAccessToolbarButtonNew_Click(object sender, EventArgs e)
        {
            backstageButtonItemNewOnline_Click(sender, e);
        }

        /// <summary>
        /// Loads the tree and opens the configuration dialog from the driver's current state. When
        /// it is called from another thread, it re-posts itself to the UI thread with `BeginInvoke`
        /// and returns at once, so the caller does not wait for the work. Unlike
        /// `ConnectToVelriRo`, it does not subscribe the wait-state handler or gather the `CommWay`
        /// lists.
        /// </summary>
        private void InitializeTreeViewAndStartDialog()
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new InitializeTreeViewAndStartDialogHelper(InitializeTreeViewAndStartDialog));
                return;
            }

            // Get configuration data from VelriRo and populate TreeView
            try
            {
                ourStack.Push(this.Cursor);
                this.Cursor = Cursors.WaitCursor;

                if (velriRo == null)
                {
                    velriRo = new CHFBDrv();
                    velriRo.Initialize();

                    // Send a connect message to VelriRo.exe so it can reply with wait
                    // status messages. 
                    velriRoMessageServer = new CLogViewerServer(this);
                    velriRo.ConnectLogViewer(velriRoMessageServer, out velriRoMessageServerCookie);
                }
                else
                {
                    // Resets a stale result code from an earlier call, so an existing connection
                    // passes the check below.
                    velriRo.Last_COM_HResult = 0;
                }

                if ((velriRo != null) && (velriRo.Last_COM_HResult == 0))
                {
                    // Update the tree from SOLNENIAChannel list
                    this.radRibbonBar1.Text = velriRo.FullConfigurationFileName;
                    TreeView_LoadChannelList(velriRo);

                    velriRo.GetPropertyValues("Configuration");
                    ShowDrvConfigDialog(velriRo);

                    this.radRibbonBar1.BackstageControl.Hide();
                    this.ribbonTab1.IsSelected = true;
                }
                else
                {
                    RadMessageBox.Show(this, string.Format("Failed to connect to VELRIRO process! Last error = {0:X}", (velriRo == null) ? 0 : velriRo.Last_COM_HResult),
                        "", MessageBoxButtons.OK, RadMessageIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    // The driver is dropped on failure, so the next call builds a new connection.
                    velriRo = null;
                }
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:backstageButtonItemOpenOnline_Click!\nSee Log File for detailed information");
            }
            finally
            {
                this.Cursor = (Cursor)ourStack.Pop();
            }
        }

        /// <summary>
        /// Lets the user pick a configuration file and queues it for loading. The tree and document
        /// windows are cleared at once, while the file itself is opened later by whatever processes
        /// `StatisticsRequestQueue`. Cancelling the file dialog changes nothing.
        /// </summary>
        private void backstageButtonItemOpenFile_Click(object sender, EventArgs e)
        {
            try
            {
                if (velriRo == null)
                {
                    velriRo = new CHFBDrv();
                    velriRo.Initialize();

                    // Send a connect message to VelriRo.exe so it can reply with wait
                    // status messages. 
                    velriRoMessageServer = new CLogViewerServer(this);
                    velriRo.ConnectLogViewer(velriRoMessageServer, out velriRoMessageServerCookie);
                }
                else
                {
                    velriRo.Last_COM_HResult = 0;
                }

                if ((velriRo != null) && (velriRo.Last_COM_HResult == 0))
                {

                    // Create a dummy form so we can pop up the file dialog at some fixed place.
                    using (RadForm dialogPosition = new RadForm())
                    {
                        // A hidden, borderless, zero-sized form is placed at half the form's width
                        // and half its `Top` coordinate, and is disposed once the dialog is done.
                        dialogPosition.StartPosition = FormStartPosition.Manual;
                        dialogPosition.Left = this.Width / 2;
                        dialogPosition.Top = this.Top / 2;
                        dialogPosition.Width = 0;
                        dialogPosition.Height = 0;
                        dialogPosition.FormBorderStyle = FormBorderStyle.None;
                        dialogPosition.Visible = false;
                        dialogPosition.Show();

                        // Open solnenia config file
                        openFileDialog1.Title = "Open SOLNENIA configuration file";
                        // Two filter entries, *.SOLNENIA and *.CSV; the starting file name is the
                        // pattern itself, so the first filter is applied at once.
                        openFileDialog1.Filter = "Config. Files (*.solnenia)|*.SOLNENIA|Text Files (*.CSV)|*.CSV||";
                        openFileDialog1.FileName = "*.SOLNENIA";
                        // The dialog refuses names of files that do not exist, so the queued
                        // request always gets a file that existed when it was chosen.
                        openFileDialog1.CheckFileExists = true;
                        openFileDialog1.CheckPathExists = true;
                        openFileDialog1.InitialDirectory = velriRo.CurrentDefaultConfigFilePath;
                        openFileDialog1.ShowHelp = true;

                        if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                        {
                            try
                            {
                                ourStack.Push(this.Cursor);
                                this.Cursor = Cursors.WaitCursor;

                                // The connection is checked again because the dialog was modal and
                                // the driver state may have changed while it was open.
                                if ((velriRo != null) && (velriRo.Last_COM_HResult == 0))
                                {
                                    // Clear the TreeView
                                    TreeView_ClearAndLoadRootEntry(velriRo);
                                    // Close all dock windows in the UI
                                    DockWindow[] dockWindows = dock.DockWindows.DocumentWindows.ToArray();
                                    foreach (DockWindow dockWindow in dockWindows)
                                    {
                                        // Every document window except the driver configuration
                                        // window is set to close outright. The configuration
                                        // window keeps whatever `CloseAction` it already had when
                                        // `CloseWindow` runs.
                                        if (dockWindow.Name != DOCK_NAME_DRV_CONFIG)
                                        {
                                            dockWindow.CloseAction = DockWindowCloseAction.Close;
                                        }
                                        dock.CloseWindow(dockWindow);
                                    }
                                    // Clear the VelriRo objects
                                    velriRo.ObjectNameDictionary.Clear();
                                    velriRo.ObjectIdDictionary.Clear();

                                    // The request carries the driver, this form and the chosen
                                    // path. Unlike the New action, the channel list is not cleared
                                    // here, only the two dictionaries.
                                    OnlineThreadRequestQueue.OnlineRequest onlineRequest =
                                      new OnlineThreadRequestQueue.OnlineRequest(
                                        OnlineThreadRequestQueue.OnlineRequest.OnlineRequestType.OpenConfigurationFile,
                                        velriRo, this, null, openFileDialog1.FileName);
                                    // Queuing returns at once, so this handler ends before the
                                    // configuration has been read.
                                    StatisticsRequestQueue.Add(onlineRequest);
                                }
                                else
                                {
                                    RadMessageBox.Show(this, string.Format("VelriRo process is not connected!", (velriRo == null) ? 0 : velriRo.Last_COM_HResult),
                                        "", MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
                                }
                            }
                            catch (Exception ex)
                            {
                                errorLogger.LogException(ex, string.Empty);
                                Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:openFileDialog1_FileOk!\nSee Log File for detailed information");
                            }
                            finally
                            {
                                this.Cursor = (Cursor)ourStack.Pop();
                            }
                        }
                        dialogPosition.Close();
                        dialogPosition.Dispose();
                    }
                }
                else
                {
                    RadMessageBox.Show(this, string.Format("Failed to connect to VELRIRO process!", (velriRo == null) ? 0 : velriRo.Last_COM_HResult),
                        "", MessageBoxButtons.OK, RadMessageIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    velriRo = null;
                }
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:backstageButtonItemOpenFile_Click!\nSee Log File for detailed information");
            }
        }

        private void quickAccessToolbarButtonOpen_Click(object sender, EventArgs e)
        {
            backstageButtonItemOpenFile_Click(sender, e);
        }

        private void openFileDialog1_FileOk(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Saves the current configuration under its existing name; with no driver connected it
        /// does nothing, not even switching the ribbon tab.
        /// </summary>
        private void backstageButtonItemSaveOnline_Click(object sender, EventArgs e)
        {
            try
            {
                if (velriRo != null)
                {
                    int retValue = velriRo.SaveConfigurationOnline();

                    // Only this one return code leads to the message box; any other value goes
                    // straight on to the ribbon switch.
                    if (retValue == -2146232828)
                    {
                        RadMessageBox.Show("Failed to save configuration to file! Please check the Log Viewer window for detailed error information and try again!");
                    }

                    this.radRibbonBar1.BackstageControl.Hide();
                    this.ribbonTab1.IsSelected = true;
                }
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:backstageButtonItemSaveOnline_Click!\nSee Log File for detailed information");
            }
        }

        /// <summary>
        /// Shares the Save handler with the backstage item.
        /// </summary>
        private void quickAccessToolbarButtonSave_Click(object sender, EventArgs e)
        {
            backstageButtonItemSaveOnline_Click(sender, e);
        }

        /// <summary>
        /// Connects if needed and shows the Save As dialog. The save itself happens in
        /// `saveFileDialog1_FileOk`, and the dialog's return value is not checked here. Unlike New
        /// and Open, an existing driver's `Last_COM_HResult` is not reset first.
        /// </summary>
        private void backstageButtonItemSaveAsOnline_Click(object sender, EventArgs e)
        {
            try
            {
                if (velriRo == null)
                {
                    velriRo = new CHFBDrv();
                    velriRo.Initialize();

                    // Send a connect message to VelriRo.exe so it can reply with wait
                    // status messages. 
                    velriRoMessageServer = new CLogViewerServer(this);
                    velriRo.ConnectLogViewer(velriRoMessageServer, out velriRoMessageServerCookie);
                }

                if ((velriRo != null) && (velriRo.Last_COM_HResult == 0))
                {
                    // Create a dummy form so we can pop up the file dialog at some fixed place.
                    using (RadForm dialogPosition = new RadForm())
                    {
                        dialogPosition.StartPosition = FormStartPosition.Manual;
                        dialogPosition.Left = this.Width / 2;
                        dialogPosition.Top = this.Top / 2;
                        dialogPosition.Width = 0;
                        dialogPosition.Height = 0;
                        dialogPosition.FormBorderStyle = FormBorderStyle.None;
                        dialogPosition.Visible = false;
                        dialogPosition.Show();

                        // Open solnenia config file
                        saveFileDialog1.Title = "Save SOLNENIA configuration file";
                        saveFileDialog1.Filter = "Config. Files (*.solnenia)|*.SOLNENIA|Text Files (*.CSV)|*.CSV||";
                        saveFileDialog1.FileName = "*.SOLNENIA";
                        // The name may be new, so the file need not exist; only the folder must.
                        saveFileDialog1.CheckFileExists = false;
                        saveFileDialog1.CheckPathExists = true;
                        saveFileDialog1.InitialDirectory = velriRo.CurrentDefaultConfigFilePath;
                        saveFileDialog1.ShowHelp = true;

                        // The ribbon switch below runs whether the user confirmed or cancelled.
                        saveFileDialog1.ShowDialog(this);
                        this.radRibbonBar1.BackstageControl.Hide();
                        this.ribbonTab1.IsSelected = true;

                        dialogPosition.Close();
                        dialogPosition.Dispose();
                    }
                }
                else
                {
                    RadMessageBox.Show(this, string.Format("Failed to connect to VELRIRO process!", (velriRo == null) ? 0 : velriRo.Last_COM_HResult),
                        "", MessageBoxButtons.OK, RadMessageIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:backstageButtonItemSaveAsOnline_Click!\nSee Log File for detailed information");
            }
        }

        /// <summary>
        /// Saves under the name chosen in the Save As dialog while that dialog is confirming.
        /// Success is judged by `Last_COM_HResult` after the call, not by a return value. On
        /// success the ribbon title shows the new full file name. `e.Cancel` is never set, so the
        /// dialog closes even when the save failed.
        /// </summary>
        private void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
        {

            try
            {
                ourStack.Push(this.Cursor);
                this.Cursor = Cursors.WaitCursor;

                if ((velriRo != null) && (velriRo.Last_COM_HResult == 0))
                {
                    velriRo.SaveConfigurationAsOnline(saveFileDialog1.FileName);

                    if (velriRo.Last_COM_HResult == 0)
                    {
                        this.radRibbonBar1.Text = velriRo.FullConfigurationFileName;
                    }
                    else
                    {
                        RadMessageBox.Show(this, string.Format("VELRIRO is unable to save the configuration {0}", saveFileDialog1.FileName),
                            "", MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    RadMessageBox.Show(this, string.Format("VELRIRO process is not connected!", (velriRo == null) ? 0 : velriRo.Last_COM_HResult),
                        "", MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:saveFileDialog1_FileOk!\nSee Log File for detailed information");
            }
            finally
            {
                this.Cursor = (Cursor)ourStack.Pop();
            }
        }

        /// <summary>
        /// Shares the Save As handler with the backstage item.
        /// </summary>
        private void quickAccessToolbarButtonSaveAs_Click(object sender, EventArgs e)
        {
            backstageButtonItemSaveAsOnline_Click(sender, e);
        }

        /// <summary>
        /// Drops the connection the same way DisconnectFromVelriRo does, but leaves the tree and
        /// dock windows untouched.
        /// </summary>
        private void backstageButtonItemCloseOnline_Click(object sender, EventArgs e)
        {
            try
            {
                if (velriRo != null)
                {
                    // Unregister from VelriRo.exe wait status messages
                    velriRo.DisconnectLogViewer(velriRoMessageServerCookie);
                    velriRo.Deinitialize();
                    velriRo = null;
                }
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:backstageButtonItemCloseOnline_Click!\nSee Log File for detailed information");
            }
        }

        /// <summary>
        /// Closing the form runs its normal closing sequence; no driver cleanup happens in this
        /// handler.
        /// </summary>
        private void backstageButtonItemExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void radRibbonBarBackstageView1_Enter(object sender, EventArgs e)
        {

        }
        #endregion

        #region TreeView handling

        /// <summary>
        /// Object-tree actions start disabled when the tree is initialized.
        /// </summary>
        private void treeViewObjects_Initialized(object sender, EventArgs e)
        {
            EnableObjectTreeActions(false);
        }

        private void treeViewObjects_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                RadTreeNode nodeAt = treeViewObjects.GetNodeAt(e.Location);

                if (nodeAt != null)
                {       // The user clicked on something special
                }
            }
        }

        /// <summary>
        /// Defers the single-click action by `DOUBLE_CLICK_TIME`. The timer handler is attached on
        /// each click and detached by both the tick and the double-click handler, so a double-click
        /// inside the interval cancels the pending single click.
        /// </summary>
        private void treeViewObjects_NodeMouseClick(object sender, RadTreeViewEventArgs e)
        {
            // Perform the single click action only if no second click follows inside the defined time
            doubleClickTimer.Interval = DOUBLE_CLICK_TIME;
            doubleClickTimer.Tick += DoubleClickTimer_PerformeSingleClick;
            doubleClickTimer.Start();
        }

        /// <summary>
        /// Fires only if no double-click came in time; stopping and detaching first makes the
        /// single-click action run once per attached handler.
        /// </summary>
        private void DoubleClickTimer_PerformeSingleClick(object sender, EventArgs e)
        {
            // Handle one-click action
            doubleClickTimer.Stop();
            doubleClickTimer.Tick -= DoubleClickTimer_PerformeSingleClick;

            // Acts on the currently selected node and passes true, where the double-click path
            // passes false.
            TreeViewNode_EditSelected(treeViewObjects.SelectedNode, true);

        }

        private void treeViewObjects_NodeMouseDoubleClick(object sender, RadTreeViewEventArgs e)
        {
            // Cancel any pending one-click action
            doubleClickTimer.Stop();
            // Detaching here as well as in the tick handler keeps the timer's subscriptions from
            // building up across clicks.
            doubleClickTimer.Tick -= DoubleClickTimer_PerformeSingleClick;

            // Handle double-click action
            if (e.Node != null)
            {
                TreeViewNode_EditSelected(e.Node, false);
            }
        }

        /// <summary>
        /// Looks up the object by the numeric ID stored in the node's `Tag`. Only a channel whose
        /// `EnabledNum` and `LicensedNum` are both 0 gets the licence tooltip; for any other node
        /// the tooltip text is left unchanged.
        /// </summary>
        private void treeViewObjects_ToolTipTextNeeded(object sender, ToolTipTextNeededEventArgs e)
        {
            CHFBObjectBase solneniaObject;
            var treenode = sender as TreeNodeElement;
            if (treenode != null)
            {
                solneniaObject = GetObjectByID(Convert.ToUInt32(treenode.Data.Tag));
                if (solneniaObject != null)
                {
                    if (solneniaObject is CHFBChannel)
                    {
                        if (((CHFBChannel)solneniaObject).EnabledNum == 0 && ((CHFBChannel)solneniaObject).LicensedNum == 0)
                        {
                            e.ToolTipText = "No appropriate license extension found for channel's communication way!";
                        }
                    }
                }
            }
        }

        private void treeViewObjects_SelectedNodeChanging(object sender, RadTreeViewCancelEventArgs e)
        {

        }

        #endregion
    }
}
