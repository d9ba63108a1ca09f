/*
 * Runs the main form's log viewer buttons, error-text lookup, configuration and error-logger
 * setup, and the periodic status poll. The filter toggle buttons add or remove grid filter
 * descriptors and pass each choice to the message server. On every tick the status timer reads the
 * server's filter word back into those buttons and keeps the start/stop ribbon buttons in step
 * with the driver. The same tick queues online-state read requests for the tree nodes currently
 * shown and updates their icons through the TreeViewHandling methods. When the driver reports that
 * it cannot be reached, the tick tears the session down and offers a reconnect. ReadAppConfig must
 * run before InitErrorlogger, which reads its log path from appConfig.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telerik.Collections.Generic;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.SpellChecker;
using IxroTra;


namespace Userinterface
{
     public partial class RadFormMain : RadForm, IFormUpdate
     {
          #region LogViewer

          /// <summary>
          /// Shared handler for the four message-type toggle buttons. Switching a type off adds a
          /// grid filter that hides rows of that type and keeps that descriptor in the button's
          /// Tag. Switching it back on removes that same descriptor instance. For example, turning
          /// Errors off adds "columnMsgType != 1", and turning it on again removes exactly that
          /// filter. The message server is told about each change in both directions.
          /// </summary>
          private void LogViewerFilterToggleButtons_ToggleStateChanging(object sender, Telerik.WinControls.UI.StateChangingEventArgs args)
          {
               try
               {
                    RadToggleButton radToggleButton = sender as RadToggleButton;

                    // The Tag holds the descriptor added when this button was last switched off;
                    // removing it makes rows of that type visible again. Clearing the Tag
                    // afterwards keeps the next On from trying to remove the same descriptor
                    // twice.
                    if (args.NewValue == Telerik.WinControls.Enumerations.ToggleState.On)
                    {
                         if (radToggleButton.Tag != null)
                         {
                              FilterDescriptor fd = (radToggleButton.Tag as FilterDescriptor);
                              if (fd != null)
                              {
                                   radGridViewMessageList.FilterDescriptors.BeginUpdate();
                                   radGridViewMessageList.FilterDescriptors.Remove(fd);
                                   radGridViewMessageList.FilterDescriptors.EndUpdate();
                                   radToggleButton.Tag = null;
                              }
                         } 

                         // Buttons are matched with Contains rather than equality because their
                         // captions carry a count in front of the label, as in "3 Errors" from
                         // logViewerButtonClear_Click.
                         if (radToggleButton.Text.Contains(SC_ERRORS_TEXT))
                         {
                              velriRoMessageServer?.SetFilterErrors(true);
                         }
                         if (radToggleButton.Text.Contains(SC_WARNINGS_TEXT))
                         {
                              velriRoMessageServer?.SetFilterWarnings(true); ;
                         }
                         if (radToggleButton.Text.Contains(SC_INFOS_TEXT))
                         {
                              velriRoMessageServer?.SetFilterInfos(true);
                         }
                         if (radToggleButton.Text.Contains(SC_DEBUG1_TEXT))
                         {
                              velriRoMessageServer?.SetFilterDebug1(true);
                         }
                    }
                    // Builds an exclusion filter on the message-type column, then runs the same
                    // caption checks to pick the type code. Errors map to 1, warnings to 2, infos
                    // to 3 and debug1 to 5. BeginUpdate/EndUpdate make the grid apply the new
                    // filter in a single pass.
                    if (args.NewValue == Telerik.WinControls.Enumerations.ToggleState.Off)
                    {
                         radGridViewMessageList.FilterDescriptors.BeginUpdate();
                         FilterDescriptor descriptor = new FilterDescriptor();
                         descriptor.PropertyName = "columnMsgType";
                         descriptor.Operator = FilterOperator.IsNotEqualTo;

                         if (radToggleButton.Text.Contains(SC_ERRORS_TEXT) == true)
                         {
                              descriptor.Value = 1;
                              velriRoMessageServer?.SetFilterErrors(false);
                         }
                         if (radToggleButton.Text.Contains(SC_WARNINGS_TEXT) == true)
                         {
                              descriptor.Value = 2;
                              velriRoMessageServer?.SetFilterWarnings(false);
                         }
                         if (radToggleButton.Text.Contains(SC_INFOS_TEXT) == true)
                         {
                              descriptor.Value = 3;
                              velriRoMessageServer?.SetFilterInfos(false);
                         }
                         if (radToggleButton.Text.Contains(SC_DEBUG1_TEXT) == true)
                         {
                              descriptor.Value = 5;
                              velriRoMessageServer?.SetFilterDebug1(false);
                         }

                         radGridViewMessageList.FilterDescriptors.Add(descriptor);
                         radGridViewMessageList.FilterDescriptors.EndUpdate();
                         // Stored so the On branch can later remove this exact descriptor object
                         // from the grid's collection.
                         radToggleButton.Tag = descriptor;
                    }
               }
               catch (Exception ex)
               {
                    // The error logger may not exist yet if InitErrorlogger failed or has not run,
                    // so it is checked before use. The message box is shown either way.
                    if (errorLogger != null)
                         errorLogger.LogException(ex, string.Empty);
                    RadMessageBox.Show(this, string.Format("Runtime error in Method logViewerButtonError_ToggleStateChanging()!\nFehlertext:{0}", ex.Message), "", MessageBoxButtons.OK, RadMessageIcon.Exclamation, MessageBoxDefaultButton.Button1);
               }
          }
          /// <summary>
          /// Empties the grid and resets all counters. The line counter goes back to 1, while the
          /// per-type counts go back to 0.
          /// </summary>
          private void logViewerButtonClear_Click(object sender, EventArgs e)
          {
               radGridViewMessageList.Rows.Clear();

               logLineCount = 1;
               logErrorLines = 0;
               logWarningLines = 0;
               logInfoLines = 0;
               logDebug1Lines = 0;

               // Captions are rebuilt as "<count> <label>". The label must stay in the text
               // because the filter toggle handler identifies each button by searching its caption
               // for the SC_*_TEXT constants.
               logViewerButtonInformation.Text = string.Format("{0} {1}", logInfoLines, SC_INFOS_TEXT);
               logViewerButtonWarning.Text = string.Format("{0} {1}", logWarningLines, SC_WARNINGS_TEXT);
               logViewerButtonError.Text = string.Format("{0} {1}", logErrorLines, SC_ERRORS_TEXT);
               logViewerButtonDebug1.Text = string.Format("{0} {1}", logErrorLines, SC_DEBUG1_TEXT);
          }
          /// <summary>
          /// The On state means the viewer is paused: the button then shows image 5 and the caption
          /// "Display", which offers to resume. Going back to Off restores the "Pause" caption and
          /// image 4.
          /// </summary>
          private void logViewerButtonPausePlay_ToggleStateChanged(object sender, StateChangedEventArgs args)
          {
               if (logViewerButtonPausePlay.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
               {
                    // gui to show write mode is off
                    logViewerButtonPausePlay.ImageIndex = 5;
                    logViewerButtonPausePlay.Text = "Display";
               }
               else
               {
                    // gui to show write mode is on
                    logViewerButtonPausePlay.ImageIndex = 4;
                    logViewerButtonPausePlay.Text = "Pause";
                    // force write trace to show
                    Write2LogViewer(LOG_ENTRY_TYPES.dummy, string.Empty);
               }
          }
          #endregion LogViewer

          #region ErrorHandling
          /// <summary>
          /// Returns true only when CAppConfig.ReadAppConfig succeeds. appConfig is assigned before
          /// the read, so it is set even when reading fails. Only the ERR_EXCEPTION error code is
          /// written to the log viewer; any other failure code just returns false. An exception
          /// thrown here is logged and also gives false.
          /// </summary>
          private bool ReadAppConfig()
          {
               bool result = false;
               try
               {
                    appConfig = new CAppConfig();
                    CAppConfig.errorCodes errorCode;
                    if (appConfig.ReadAppConfig(out errorCode))
                    {
                         result = true;
                    }
                    else
                    {
                         if (errorCode == CAppConfig.errorCodes.ERR_EXCEPTION)
                              Write2LogViewer(LOG_ENTRY_TYPES.error, string.Format("Exception in Method AppConfig::ReadAppConfig!\n{0}", appConfig.LastException.Message));
                    }
               }
               catch (Exception ex)
               {
                    Write2LogViewer(LOG_ENTRY_TYPES.error, string.Format("Exeption in Method ReadAppConfig!\nError text:{0}", ex.Message));
               }
               return result;
          }

          /// <summary>
          /// Depends on appConfig from ReadAppConfig for the log file path. If appConfig is null or
          /// the constructor throws, errorLogger stays unset, and later code checks it for null
          /// before logging.
          /// </summary>
          private void InitErrorlogger()
          {
               try
               {
                    errorLogger = new CErrorLogger(this, appConfig.Gp_Logfile_Path);
               }
               catch (Exception)
               {
                    Write2LogViewer(LOG_ENTRY_TYPES.error, " Runtime error during initialization of error logger!");
               }
          }

          /// <summary>
          /// A failure here leaves velriRoErrors unset, and both GetVelriRoErrorMessage overloads
          /// then throw when they try to use it.
          /// </summary>
          private void InitSOLNENIAErrorMsgDll()
          {
               try
               {
                    velriRoErrors = new CHFBDrv_Errors();
               }
               catch (System.Exception)
               {
                    Write2LogViewer(LOG_ENTRY_TYPES.error, " Runtime error during initialization of SOLNENIA Driver error dll!");
               }
          }

          /// <summary>
          /// Looks up the error text, then fills in its placeholders from error.ParameterString.
          /// With "{0}" and "{1}", the parameters are split on ';' and used only when there are
          /// exactly two. For example, "a;b" fills both, while "a" leaves the text unformatted.
          /// With only "{0}", the whole parameter string is inserted. Text without "{0}" is
          /// returned unchanged, even if it contains "{1}".
          /// </summary>
          public string GetVelriRoErrorMessage(CHFBObjectBase.CHFBPropertyError error)
          {
               string errorText = "";

               velriRoErrors.GetTextFromErrorId(error.Error, ref errorText);
               // If the error dll failed to initialise, velriRoErrors is null and this call throws
               // to the caller.
               if (errorText.Contains("{0}"))
               {
                    if (errorText.Contains("{1}"))
                    {
                         string[] parameterList = error.ParameterString.Split(';');
                         if (parameterList.Count() == 2)
                              errorText = string.Format(errorText, parameterList[0], parameterList[1]);
                    }
                    else
                         errorText = string.Format(errorText, error.ParameterString);
               }
               return errorText;
          }
          
          /// <summary>
          /// Plain lookup with no placeholder substitution: any "{0}" in the text is returned as
          /// is.
          /// </summary>
          public string GetVelriRoErrorMessage(int error)
          {
               string errorText = "";

               velriRoErrors.GetTextFromErrorId(error, ref errorText);
               return errorText;
          }
          #endregion ErrorHandling

          #region MainFormHandling
          /// <summary>
          /// Exposes the form's progress bar so code outside the form can drive it.
          /// </summary>
          public RadProgressBar ProgressBar
          {
               get { return radProgressBar1; }
          }

          /// <summary>
          /// The log viewer flag is cleared and the timer stopped before the threads and the
          /// connection go down. This keeps timerStatusUpdate_Tick from polling a driver connection
          /// that is being dismantled.
          /// </summary>
          void StopAndDisconnect()
          {
               logViewerActive = false;
               timerStatusUpdate.Stop();

               //stop the threads       
               if (this.BackgroundThreads != null)
               {
                    this.BackgroundThreads.Stop();
               }

               DisconnectFromVelriRo();
          }
          #endregion MainFormHandling

          #region TimerHandling
          /// <summary>
          /// Each call adds one more subscription of timerStatusUpdate_Tick to the Tick event
          /// before starting the timer. The reconnect path in timerStatusUpdate_Tick calls this
          /// method again.
          /// </summary>
          private void InitStatusUpdate()
          {
               try
               {
                    this.timerStatusUpdate.Tick += new System.EventHandler(this.timerStatusUpdate_Tick);
                    timerStatusUpdate.Start();

               }
               catch (System.Exception)
               {
                    Write2LogViewer(LOG_ENTRY_TYPES.error, " Runtime error during initialization of SOLNENIA Driver error dll!");
               }
          }

          /// <summary>
          /// Periodic poll. When IsStarted has a value, the tick syncs the ribbon and filter
          /// buttons, refreshes licence info, and queues status reads for the tree nodes on screen.
          /// When IsStarted is null, it checks the last COM HRESULT for a lost connection. Any
          /// exception is logged and shown in the log viewer, and the timer keeps running.
          /// </summary>
          private void timerStatusUpdate_Tick(object sender, EventArgs e)
          {
               try
               {
                    if (velriRo != null)
                    {
                         if (velriRo.IsStarted != null)
                         {
                              if (velriRo.IsStarted == true)
                              {
                                   // The start and stop ribbon buttons are always set to opposite
                                   // states, so exactly one of them appears pressed.
                                   ribbonActionToggleButtonDriverStart.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                                   ribbonActionToggleButtonDriverStop.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                              }
                              else
                              {
                                   ribbonActionToggleButtonDriverStart.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                                   ribbonActionToggleButtonDriverStop.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                              }

                              // The server's filter word is a bit set: 1 is infos, 2 is warnings,
                              // 4 is errors and 16 is debug1. For example, a word of 5 turns Info
                              // and Error on and Warning and Debug1 off. Without a message server
                              // the word stays 0, so all four buttons go off.
                              int filterFlags = 0;
                              if (velriRoMessageServer != null)
                                   velriRoMessageServer.GetFilterWord(out filterFlags);

                              // The view* fields mirror the button states so other code can read
                              // them without touching the controls. If the ToggleStateChanging
                              // handler above is attached to these buttons, a state change made
                              // here also runs it and adjusts the grid filter.
                              if ((filterFlags & 1) == 1)
                              {
                                   logViewerButtonInformation.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                                   viewInfo = true;
                              }
                              else
                              {
                                   logViewerButtonInformation.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                                   viewInfo = false;
                              }

                              if ((filterFlags & 2) == 2)
                              {
                                   logViewerButtonWarning.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                                   viewWarn = true;
                              }
                              else
                              {
                                   logViewerButtonWarning.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                                   viewWarn = false;
                              }

                              if ((filterFlags & 4) == 4)
                              {
                                   logViewerButtonError.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                                   viewError = true;
                              }
                              else
                              {
                                   logViewerButtonError.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                                   viewError = false;
                              }

                              if ((filterFlags & 16) == 16)
                              {
                                   logViewerButtonDebug1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                                   viewDebug1 = true;
                              }
                              else
                              {
                                   logViewerButtonDebug1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                                   viewDebug1 = false;
                              }

                              // Licence and runtime details are fetched only while the driver
                              // configuration form exists. Each GetPropertyValue call refreshes
                              // one property before the values are passed to that form.
                              if (formDrvConfig != null)
                              {
                                   velriRo.GetPropertyValue(() => velriRo.LicenseInfo);
                                   velriRo.GetPropertyValue(() => velriRo.LicenseOptionsStr);
                                   velriRo.GetPropertyValue(() => velriRo.RuntimeModeCur);
                                   formDrvConfig.UpdateLicenseAndRuntimeInfo(velriRo.LicenseInfo, velriRo.LicenseOptionsStr, velriRo.RuntimeModeCur);
                              }

                              // Only nodes whose elements are currently created in the tree view
                              // are polled, so the request count grows with what is on screen
                              // rather than with the whole object tree.
                              List<UInt32> objectIDsOfVisibleNodes = new List<uint>();
                              GetObjectIDsOfVisibleNodes(treeViewObjects, ref objectIDsOfVisibleNodes);

                              if (objectIDsOfVisibleNodes.Count > 0)
                              {
                                   // BeginUpdate/EndUpdate group all icon changes made by this
                                   // loop into a single tree refresh.
                                   treeViewObjects.BeginUpdate();

                                   foreach (UInt32 objectId in objectIDsOfVisibleNodes)
                                   {
                                        // Option resets to None for every node. Only a request
                                        // added while the queue is empty gets BeginUpdate. For
                                        // example, with an empty queue and three channels shown,
                                        // the first request carries BeginUpdate and the other two
                                        // carry None.
                                        OnlineThreadRequestQueue.OnlineRequest.OnlineRequestOption requestOption = OnlineThreadRequestQueue.OnlineRequest.OnlineRequestOption.None;
                                        CHFBObjectBase driverObject = GetObjectByID(objectId);
                                        if (driverObject != null)
                                        {
                                             // Driver objects get no icon update and no request;
                                             // only channels, devices and data blocks are polled.
                                             if (driverObject is CHFBDrv)
                                             {
                                             }
                                             else if (driverObject is CHFBChannel)
                                             {
                                                  UpdateTreeNodeWithObjectStatus(driverObject);
                                                  if (this.StatisticsRequestQueue.Count == 0)
                                                       requestOption = OnlineThreadRequestQueue.OnlineRequest.OnlineRequestOption.BeginUpdate;
                                                  OnlineThreadRequestQueue.OnlineRequest request = new OnlineThreadRequestQueue.OnlineRequest(
                                                       OnlineThreadRequestQueue.OnlineRequest.OnlineRequestType.ReadOnlineStateProperties,
                                                       driverObject as CHFBObjectBase,
                                                       this,
                                                       requestOption);
                                                  this.StatisticsRequestQueue.Add(request);
                                             }
                                             else if (driverObject is CHFBDevice)
                                             {
                                                  UpdateTreeNodeWithObjectStatus(driverObject);
                                                  if (this.StatisticsRequestQueue.Count == 0)
                                                       requestOption = OnlineThreadRequestQueue.OnlineRequest.OnlineRequestOption.BeginUpdate;
                                                  OnlineThreadRequestQueue.OnlineRequest request = new OnlineThreadRequestQueue.OnlineRequest(
                                                       OnlineThreadRequestQueue.OnlineRequest.OnlineRequestType.ReadOnlineStateProperties,
                                                       driverObject as CHFBObjectBase,
                                                       this,
                                                       requestOption);

                                                  this.StatisticsRequestQueue.Add(request);
                                             }
                                             else if (driverObject is CHFBDataBlock)
                                             {
                                                  UpdateTreeNodeWithObjectStatus(driverObject);
                                                  if (this.StatisticsRequestQueue.Count == 0)
                                                       requestOption = OnlineThreadRequestQueue.OnlineRequest.OnlineRequestOption.BeginUpdate;
                                                  OnlineThreadRequestQueue.OnlineRequest request = new OnlineThreadRequestQueue.OnlineRequest(
                                                       OnlineThreadRequestQueue.OnlineRequest.OnlineRequestType.ReadOnlineStateProperties,
                                                       driverObject as CHFBObjectBase,
                                                       this,
                                                       requestOption);

                                                  this.StatisticsRequestQueue.Add(request);
                                             }
                                        }
                                   }
                                   treeViewObjects.EndUpdate();
                              }
                         }
                         else
                         {
                              // On this HRESULT the tree is reset to its root entry, docked
                              // windows are closed and the channel list and name/ID dictionaries
                              // are cleared. All of this runs before StopAndDisconnect, so nothing
                              // refers to stale objects by the time the user is asked.
                              if (velriRo.Last_COM_HResult == -2147023174) // RPC Fehler: RPC server is unavailable (HRESULT -2147023174) z.B. Server heruntergefahren
                              {
                                   TreeView_ClearAndLoadRootEntry(velriRo);
                                   CloseAllDockWindows();
                                   velriRo.ClearChannelList();

                                   velriRo.ObjectNameDictionary.Clear();
                                   velriRo.ObjectIdDictionary.Clear();

                                   StopAndDisconnect();

                                   DialogResult drConnectAgain = RadMessageBox.Show(this, "The Power Tool has lost the connection to the SOLNENIA Driver background process! \n\rClick 'Yes' if you want to reconnect to the background process?\nClick 'No' if yiou want to close the program.", "", MessageBoxButtons.YesNo, RadMessageIcon.Question, MessageBoxDefaultButton.Button1);
                                   // Yes reconnects and restarts the background threads and the
                                   // status timer; No closes the main form.
                                   if (drConnectAgain == DialogResult.Yes)
                                   {
                                        ConnectToVelriRo();
                                        // (re)start the background threads   
                                        this.StartBackgroundThreads();

                                        // start the status update timer                    
                                        InitStatusUpdate();
                                   }
                                   else
                                   {
                                        this.Close();
                                   }
                              }
                         }
                    }

               }
               catch (System.Exception ex)
               {
                    if (errorLogger != null)
                         errorLogger.LogException(ex, string.Empty);
                    Write2LogViewer(LOG_ENTRY_TYPES.error, " Runtime Error in Online Update Timer Routine!");
               }
          }
          #endregion TimerHandling

          #region TreeViewHandling
          /// <summary>
          /// Walks the node elements under the tree view's first child element and collects the
          /// object ID stored in each node's Tag. Convert.ToUInt32 turns a null Tag into 0, and a
          /// non-numeric Tag throws into the timer's catch block.
          /// </summary>
          private void GetObjectIDsOfVisibleNodes(RadTreeView treeView, ref List<uint> objectIDsOfVisibleNodes)
          {
               foreach (var element in treeView.TreeViewElement.Children[0].Children)
               {
                    TreeNodeElement nodeElement = (TreeNodeElement)element;
                    objectIDsOfVisibleNodes.Add(Convert.ToUInt32(nodeElement.Data.Tag));
               }
          }

          /// <summary>
          /// Nodes are found by object name, so the tree's node text must match driverObject.Name;
          /// if no node matches, nothing changes. A device is updated only while both its channel
          /// and itself have EnabledNum 1; otherwise its current icon is left as it is.
          /// </summary>
          private void UpdateTreeNodeWithObjectStatus(CHFBObjectBase driverObject)
          {
               RadTreeNode treeViewNode = treeViewObjects.Find(driverObject.Name);
               if (treeViewNode != null)
               {
                    if (driverObject is CHFBDataBlock)
                         UpdateTreeNodeWithDataBlockStatus(driverObject as CHFBDataBlock, treeViewNode);
                    else if ((driverObject is CHFBDevice) &&
                             ((driverObject as CHFBDevice).Channel.EnabledNum == 1) &&
                             ((driverObject as CHFBDevice).EnabledNum == 1))
                         UpdateTreeNodeWithDeviceStatus(driverObject as CHFBDevice, treeViewNode);
                    else if (driverObject is CHFBChannel)
                         UpdateTreeNodeWithChannelStatus(driverObject as CHFBChannel, treeViewNode);
               }
          }

          /// <summary>
          /// Picks an icon from the data block's quality text. An enabled block gets 4 for "Good"
          /// and 6 for the two named "Bad" states. It gets 5 for "Bad, Comm failure", but only when
          /// LastErrorNum is nonzero. Anything else, or a disabled block, gets 3.
          /// </summary>
          private void UpdateTreeNodeWithDataBlockStatus(CHFBDataBlock dataBlockObject, RadTreeNode node)
          {
               if (dataBlockObject.EnabledNum == 1)
               {
                    if (dataBlockObject.QualityString == "Good")
                    {
                         // The icon is set only when it differs, which avoids needless redraws.
                         // When called off the UI thread, BeginInvoke queues the change without
                         // waiting, so the icon updates after this method returns.
                         if (node.ImageIndex != 4)
                         {
                              if (InvokeRequired)
                                   BeginInvoke(new TreeViewNodeUpdateHelper(this.SetNodeImageIndexAndUpdate), new object[] { node, 4 });
                              else
                                   this.SetNodeImageIndexAndUpdate(node, 4);
                         }
                    }
                    else if ((dataBlockObject.QualityString == "Bad, Out of service") ||
                             (dataBlockObject.QualityString == "Bad, Input not connected"))
                    {
                         if (node.ImageIndex != 6)
                         {
                              if (InvokeRequired)
                                   BeginInvoke(new TreeViewNodeUpdateHelper(this.SetNodeImageIndexAndUpdate), new object[] { node, 6 });
                              else
                                   this.SetNodeImageIndexAndUpdate(node, 6);
                         }
                    }
                    else if ((dataBlockObject.QualityString == "Bad, Comm failure") &&
                             (dataBlockObject.LastErrorNum != 0))
                    {
                         if (node.ImageIndex != 5)
                         {
                              if (InvokeRequired)
                                   BeginInvoke(new TreeViewNodeUpdateHelper(this.SetNodeImageIndexAndUpdate), new object[] { node, 5 });
                              else
                                   this.SetNodeImageIndexAndUpdate(node, 5);
                         }
                    }
                    else
                    {
                         if (node.ImageIndex != 3)
                         {
                              if (InvokeRequired)
                                   BeginInvoke(new TreeViewNodeUpdateHelper(this.SetNodeImageIndexAndUpdate), new object[] { node, 3 });
                              else
                                   this.SetNodeImageIndexAndUpdate(node, 3);
                         }
                    }
               }
               else
               {
                    if (node.ImageIndex != 3)
                    {
                         if (InvokeRequired)
                              BeginInvoke(new TreeViewNodeUpdateHelper(this.SetNodeImageIndexAndUpdate), new object[] { node, 3 });
                         else
                              this.SetNodeImageIndexAndUpdate(node, 3);
                    }
               }
          }

          /// <summary>
          /// An enabled device in an enabled channel gets icon 7 when ConnStateClass and
          /// ConnStateNum are both nonzero, or when DataBlockSumAlm is set. Otherwise it normally
          /// gets 2. A device that is disabled, or whose channel is disabled, also gets 2.
          /// </summary>
          private void UpdateTreeNodeWithDeviceStatus(CHFBDevice deviceObject, RadTreeNode node)
          {
               if ((deviceObject.Channel.EnabledNum == 1) && (deviceObject.EnabledNum == 1))
               {
                    if (((deviceObject.ConnStateClass != 0) &&
                         (deviceObject.ConnStateNum != 0)) ||
                         deviceObject.DataBlockSumAlm)
                    {
                         if (node.ImageIndex != 7)
                         {
                              if (InvokeRequired)
                                   BeginInvoke(new TreeViewNodeUpdateHelper(this.SetNodeImageIndexAndUpdate), new object[] { node, 7 });
                              else
                                   this.SetNodeImageIndexAndUpdate(node, 7);
                         }
                    }
                    else
                    {
                         if (deviceObject.DataBlockSumAlm)
                         {
                              if (node.ImageIndex != 8)
                              {
                                   if (InvokeRequired)
                                        BeginInvoke(new TreeViewNodeUpdateHelper(this.SetNodeImageIndexAndUpdate), new object[] { node, 8 });
                                   else
                                        this.SetNodeImageIndexAndUpdate(node, 8);
                              }
                         }
                         else
                         {
                              if (node.ImageIndex != 2)
                              {
                                   if (InvokeRequired)
                                        BeginInvoke(new TreeViewNodeUpdateHelper(this.SetNodeImageIndexAndUpdate), new object[] { node, 2 });
                                   else
                                        this.SetNodeImageIndexAndUpdate(node, 2);
                              }
                         }
                    }
               }
               else
               {
                    if (node.ImageIndex != 2)
                    {
                         if (InvokeRequired)
                              BeginInvoke(new TreeViewNodeUpdateHelper(this.SetNodeImageIndexAndUpdate), new object[] { node, 2 });
                         else
                              this.SetNodeImageIndexAndUpdate(node, 2);
                    }
               }
          }

          /// <summary>
          /// An enabled channel gets icon 9 while DevSumAlarm is true and 1 otherwise. A disabled
          /// channel gets 10 when LicensedNum is 0 and 1 otherwise.
          /// </summary>
          private void UpdateTreeNodeWithChannelStatus(CHFBChannel channelObject, RadTreeNode node)
          {
               if (channelObject.EnabledNum == 1)
               {
                    if (channelObject.DevSumAlarm == true)
                    {
                         if (node.ImageIndex != 9)
                         {
                              if (InvokeRequired)
                                   BeginInvoke(new TreeViewNodeUpdateHelper(this.SetNodeImageIndexAndUpdate), new object[] { node, 9 });
                              else
                                   this.SetNodeImageIndexAndUpdate(node, 9);
                         }
                    }
                    else
                    {
                         if (node.ImageIndex != 1)
                         {
                              if (InvokeRequired)
                                   BeginInvoke(new TreeViewNodeUpdateHelper(this.SetNodeImageIndexAndUpdate), new object[] { node, 1 });
                              else
                                   this.SetNodeImageIndexAndUpdate(node, 1);
                         }
                    }
               }
               else
               {
                    if (channelObject.LicensedNum == 0)
                    {
                         if (node.ImageIndex != 10)
                         {
                              if (InvokeRequired)
                                   BeginInvoke(new TreeViewNodeUpdateHelper(this.SetNodeImageIndexAndUpdate), new object[] { node, 10 });
                              else
                                   this.SetNodeImageIndexAndUpdate(node, 10);
                         }
                    }
                    else
                    {
                         if (node.ImageIndex != 1)
                         {
                              if (InvokeRequired)
                                   BeginInvoke(new TreeViewNodeUpdateHelper(this.SetNodeImageIndexAndUpdate), new object[] { node, 1 });
                              else
                                   this.SetNodeImageIndexAndUpdate(node, 1);
                         }
                    }
               }
          }

          /// <summary>
          /// Must run on the UI thread, which is why the status methods marshal through BeginInvoke
          /// when InvokeRequired. Raising ExpandedChanged on the tree view element makes it refresh
          /// its node elements, so the new image appears.
          /// </summary>
          private void SetNodeImageIndexAndUpdate(RadTreeNode node, int imageIndex)
          {
               node.ImageIndex = imageIndex;
               node.TreeViewElement.Update(RadTreeViewElement.UpdateActions.ExpandedChanged);
          }
          #endregion TreeViewHandling
     }
}
