/*
 * Runs two worker threads that the constructor starts at once. One takes requests from the main
 * form's StatisticsRequestQueue, calls the requested driver object and passes that object to the
 * requesting form through IFormUpdate. The other takes raw messages from a queue it creates itself
 * and writes them into the form's log viewer. Each thread loops over its own enum of states, runs
 * one state per pass, polls its queue's event handle every 100 ms while idle and then works
 * through the queue. Stop ends the online thread first and then the message thread, by creating
 * each thread's ManualResetEvent and waiting for the thread to set it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Userinterface
{
	public class BackgroundThreads
	{
		const int CONST_UPDATE_TIMEOUT = 15;

		private RadFormMain parent = null;

		private Thread oleServerMessageThread = null;
		private Thread onlineThread = null;

		/// <summary>
		/// Created by OLEServerMessage_Thread at its start, not by the constructor, so the property
		/// can return null until that thread has run its first line.
		/// </summary>
		private COLEServerMessageIndicationQueue oleServerMessageIndicationQueue;
		public COLEServerMessageIndicationQueue OleServerMessageIndicationQueue
		{
			get
			{
				return this.oleServerMessageIndicationQueue;
			}

		}

		private CErrorLogger logger = null;

		/// <summary>
		/// Managed Event set by the thread to signal
		/// that it has stopped execution and is now
		/// ready to end the thread.
		/// </summary>
		ManualResetEvent stoppedOLEServerMessageThreadEvent = null;

		/// <summary>
		/// A non-null value is itself the stop request: OLEClientThread leaves its loop when it
		/// sees this field assigned, and then sets the same event as its reply.
		/// </summary>
		ManualResetEvent stoppedOnlineThreadEvent = null;

		/// <summary>
		/// Both threads start here with IsBackground left at its default of false, so they are
		/// foreground threads and keep the process alive until their loops end; Stop is what ends
		/// them here.
		/// </summary>
		public BackgroundThreads(RadFormMain pForm)
		{
			this.parent = pForm;
			this.logger = pForm.Logger;

			this.oleServerMessageThread = new Thread(this.OLEServerMessage_Thread);
			// Start the background thread.
			this.oleServerMessageThread.Start();

			this.onlineThread = new Thread(this.OLEClientThread);
			// Start the background thread.
			this.onlineThread.Start();
		}
		/// <summary>
		/// Blocks the caller for up to 6 s per thread, about 12 s at most. Each worker checks for
		/// its event only after finishing its current state, so a long driver call in the online
		/// thread uses up that thread's share of the wait.
		/// </summary>
		public void Stop()
		{

			// Assigning the field is the stop request: the worker sees the non-null field after
			// its current state and sets this same event as it leaves.
			this.stoppedOnlineThreadEvent = new ManualResetEvent(false);
			// Waits at most 6000 ms; if the worker does not answer in time, Stop goes on and the
			// event stays assigned so the worker still sees the stop once it is free.
			if (this.stoppedOnlineThreadEvent.WaitOne(6000, true))
			{
				this.stoppedOnlineThreadEvent.Close();
				this.stoppedOnlineThreadEvent = null;
			}

			this.stoppedOLEServerMessageThreadEvent = new ManualResetEvent(false);

			System.Diagnostics.Debug.WriteLine("stoppedOLEServerMessageThreadEvent created");
			if (this.stoppedOLEServerMessageThreadEvent.WaitOne(6000, true))
			{
				this.stoppedOLEServerMessageThreadEvent.Close();
				this.stoppedOLEServerMessageThreadEvent = null;
				System.Diagnostics.Debug.WriteLine("stoppedOLEServerMessageThreadEvent destroyed");
			}
		}



		/// <summary>
		/// States of OLEClientThread; OS_Ende is reached only through the stop check after each
		/// pass.
		/// </summary>
		enum OnlineThreadStates
		{
			OS_WarteAufNaechstenRequest = 0,
			OS_HoleRequestAusQueue,
			OS_OpenConfiguration,
			OS_HoleOnlineStateWerte, 
			OS_HoleStatisticsWerte, 
			OS_HoleAccessBitmap,
			OS_HoleCurrentQueueLoad, 
			OS_LöscheStatisticsWerte, 
			OS_SendeWerteAnForm,
            OS_Fehler,
            OS_Ende
        }

		/// <summary>
		/// Worker loop for driver requests. The fetch state copies a request into the locals
		/// onlineRequest, drvObject, objectForm and parameter, the matching state calls the driver
		/// object, and OS_SendeWerteAnForm hands the object to the form before the next request is
		/// fetched. These locals keep their values from one request to the next.
		/// </summary>
		private void OLEClientThread()
		{
			// ----------------------------------
			// Initialization
			// ----------------------------------
			BackgroundThreads.OnlineThreadStates state = BackgroundThreads.OnlineThreadStates.OS_WarteAufNaechstenRequest;

			DateTime DebugTimer1 = System.DateTime.Now;
			TimeSpan DebugTimeSpan1;
			DebugTimeSpan1 = new TimeSpan();
			DebugTimeSpan1 = new TimeSpan(0, 0, 1);

			int weiter = 0;
			string msgText = string.Empty;
            OnlineThreadRequestQueue.OnlineRequest onlineRequest = null;
			IxroTra.CHFBObjectBase drvObject = null;
			Telerik.WinControls.UI.RadForm objectForm = null;
			string parameter = "";
			bool doIt = true;
			System.TimeSpan updateTimeout = new TimeSpan(0, 0, CONST_UPDATE_TIMEOUT);
			DateTime lastSendUpdateTime = System.DateTime.MinValue;
			List<IxroTra.CHFBObjectBase> doneObjects = new List<IxroTra.CHFBObjectBase>();


			try
			{
				// One state runs per pass, followed by the stop check.
				while (state != BackgroundThreads.OnlineThreadStates.OS_Ende)
				{
					try
					{
						switch (state)
						{
							case OnlineThreadStates.OS_WarteAufNaechstenRequest:

								// When the queue exists, WaitOne(100) limits each idle pass to
								// about 100 ms, so a stop request is seen within that time; while
								// the property is null the state stays here.
								if (this.parent.StatisticsRequestQueue != null && this.parent.StatisticsRequestQueue.EventHandle.WaitOne(100))
								{
									// Reset comes before the drain, so a signal raised while the
									// drain runs is kept for the next wait instead of being
									// cleared.
									this.parent.StatisticsRequestQueue.EventHandle.Reset();
									state = BackgroundThreads.OnlineThreadStates.OS_HoleRequestAusQueue;
								}
								else
								{
								}
								break;

							case OnlineThreadStates.OS_HoleRequestAusQueue:

								// Fetching repeats after each finished request until Count reaches
								// 0, and then the thread goes back to waiting.
								if (this.parent.StatisticsRequestQueue.Count > 0)
								{
                                    // onlineRequest stays referenced until the next fetch, because
                                    // OS_SendeWerteAnForm reads its type and option.
                                    onlineRequest = parent.StatisticsRequestQueue.Remove();
                                    switch (onlineRequest.type)
                                    {
                                        // Only this request type fills parameter, which
                                        // OS_OpenConfiguration passes to OpenConfigurationFile.
                                        case OnlineThreadRequestQueue.OnlineRequest.OnlineRequestType.OpenConfigurationFile:
                                            drvObject = onlineRequest.backgroundObject;
                                            objectForm = onlineRequest.objectForm;
                                            parameter = onlineRequest.parameter;
                                            state = BackgroundThreads.OnlineThreadStates.OS_OpenConfiguration;
                                            break;
                                        case OnlineThreadRequestQueue.OnlineRequest.OnlineRequestType.ReadOnlineStateProperties:
                                            drvObject = onlineRequest.backgroundObject;
                                            objectForm = onlineRequest.objectForm;
                                            state = BackgroundThreads.OnlineThreadStates.OS_HoleOnlineStateWerte;
                                            break;
                                        case OnlineThreadRequestQueue.OnlineRequest.OnlineRequestType.ReadStatistics:
                                            drvObject = onlineRequest.backgroundObject;
                                            objectForm = onlineRequest.objectForm;
                                            state = BackgroundThreads.OnlineThreadStates.OS_HoleStatisticsWerte;
                                            break;
                                        case OnlineThreadRequestQueue.OnlineRequest.OnlineRequestType.ReadAccessBitmap:
                                            drvObject = onlineRequest.backgroundObject;
                                            objectForm = onlineRequest.objectForm;
                                            state = BackgroundThreads.OnlineThreadStates.OS_HoleAccessBitmap;
                                            break;
                                        case OnlineThreadRequestQueue.OnlineRequest.OnlineRequestType.ReadQueueLoad:
                                            drvObject = onlineRequest.backgroundObject;
                                            objectForm = onlineRequest.objectForm;
                                            state = BackgroundThreads.OnlineThreadStates.OS_HoleCurrentQueueLoad;
                                            break;
                                        // objectForm is not assigned for this type;
                                        // OS_LöscheStatisticsWerte goes straight back to fetching,
                                        // so no form is updated.
                                        case OnlineThreadRequestQueue.OnlineRequest.OnlineRequestType.ResetStatistics:
                                            drvObject = onlineRequest.backgroundObject;
                                            state = BackgroundThreads.OnlineThreadStates.OS_LöscheStatisticsWerte;
                                            break;
                                        // An unknown type drops the request and returns to waiting
                                        // rather than fetching, so requests still queued behind it
                                        // wait for the next event signal.
                                        default:
                                            state = OnlineThreadStates.OS_WarteAufNaechstenRequest;
                                            break;
                                    }
                                }
								else
								{
									state = OnlineThreadStates.OS_WarteAufNaechstenRequest;
								}

								break;

                            case OnlineThreadStates.OS_OpenConfiguration:
                                try
                                {
                                    // Only objects of type IxroTra.CHFBDrv can open a
                                    // configuration file; any other object, or null, ends in
                                    // OS_Fehler.
                                    if (drvObject != null && drvObject is IxroTra.CHFBDrv)
                                    {
                                        (drvObject as IxroTra.CHFBDrv).OpenConfigurationFile(parameter);
                                        state = BackgroundThreads.OnlineThreadStates.OS_SendeWerteAnForm;
                                    }
                                    else
                                    {
                                        state = BackgroundThreads.OnlineThreadStates.OS_Fehler;
                                    }
                                }
                                catch (Exception exc)
                                {
                                    this.parent.Logger.LogException(exc);
                                    this.parent.Write2LogViewer(RadFormMain.LOG_ENTRY_TYPES.error, "Online Thread: Exception! See Log File for detailed information");
                                    state = BackgroundThreads.OnlineThreadStates.OS_Fehler;
                                }
                                break;
                            
							case OnlineThreadStates.OS_HoleOnlineStateWerte:
								try
								{
									if (drvObject != null)
									{
										// Unlike the other read states, this one also checks that
										// the main form still finds an object with this
										// DrvObjectID, and it treats a missing object as an error.
										if (this.parent.GetObjectByID(drvObject.DrvObjectID) != null)
										{
											drvObject.GetPropertyValues("OnlineState");
											state = BackgroundThreads.OnlineThreadStates.OS_SendeWerteAnForm;
										}
										else
										{
											state = BackgroundThreads.OnlineThreadStates.OS_Fehler;
										}
									}
									else
									{
										state = BackgroundThreads.OnlineThreadStates.OS_Fehler;
									}
								}
								catch (Exception exc)
								{
									this.parent.Logger.LogException(exc);
									this.parent.Write2LogViewer(RadFormMain.LOG_ENTRY_TYPES.error, "Online Thread: Exception! See Log File for detailed information");
									state = BackgroundThreads.OnlineThreadStates.OS_Fehler;
								}
								break;


							case OnlineThreadStates.OS_HoleStatisticsWerte:
								try
								{
									if (drvObject != null)
									{
										// The form gets drvObject itself in OS_SendeWerteAnForm,
										// not a value returned here.
										drvObject.GetPropertyValues("Statistics");


										state = BackgroundThreads.OnlineThreadStates.OS_SendeWerteAnForm;
									}
									else
									{
										state = BackgroundThreads.OnlineThreadStates.OS_Fehler;
									}
								}
								catch (Exception exc)
								{
									this.parent.Logger.LogException(exc);
									this.parent.Write2LogViewer(RadFormMain.LOG_ENTRY_TYPES.error, "Online Thread: Exception! See Log File for detailed information");
									state = BackgroundThreads.OnlineThreadStates.OS_Fehler;
								}
								break;
							case OnlineThreadStates.OS_HoleAccessBitmap:
								try
								{
									if (drvObject != null)
									{
                                        drvObject.GetPropertyValues("AccessBitmap");
										state = BackgroundThreads.OnlineThreadStates.OS_SendeWerteAnForm;
									}
									else
									{
										state = BackgroundThreads.OnlineThreadStates.OS_Fehler;
									}
								}
								catch (Exception exc)
								{
									this.parent.Logger.LogException(exc);
									this.parent.Write2LogViewer(RadFormMain.LOG_ENTRY_TYPES.error, "Online Thread: Exception! See Log File for detailed information");
									state = BackgroundThreads.OnlineThreadStates.OS_Fehler;
								}
								break;
							case OnlineThreadStates.OS_HoleCurrentQueueLoad:
								try
								{
									if (drvObject != null)
									{
										drvObject.GetPropertyValues("QueueLoad");
										state = BackgroundThreads.OnlineThreadStates.OS_SendeWerteAnForm;
									}
									else
									{
										state = BackgroundThreads.OnlineThreadStates.OS_Fehler;
									}
								}
								catch (Exception exc)
								{
									this.parent.Logger.LogException(exc);
									this.parent.Write2LogViewer(RadFormMain.LOG_ENTRY_TYPES.error, "Online Thread: Exception! See Log File for detailed information");
									state = BackgroundThreads.OnlineThreadStates.OS_Fehler;
								}
								break;
							// Calls the form on this worker thread. A form that does not implement
							// IFormUpdate throws InvalidCastException, and a null objectForm
							// throws NullReferenceException; neither is caught in this case, so
							// the per-pass handler logs it and returns to waiting.
							case OnlineThreadStates.OS_SendeWerteAnForm:
                                    ((IFormUpdate)objectForm).UpdateFormWithData(drvObject, onlineRequest.type, onlineRequest.option);

								// Goes back to fetching, not waiting, so the rest of the queue is
								// handled without a new signal.
								state = BackgroundThreads.OnlineThreadStates.OS_HoleRequestAusQueue;
								break;

							case OnlineThreadStates.OS_LöscheStatisticsWerte:
								try
								{
									// With a null object the request is treated as failed.
									if (drvObject != null)
									{
										drvObject.ResetPropertyValues("Statistics");
										// A successful reset sends nothing to a form and fetches
										// the next request.
										state = BackgroundThreads.OnlineThreadStates.OS_HoleRequestAusQueue;
									}
									else
									{
										state = BackgroundThreads.OnlineThreadStates.OS_Fehler;
									}
								}
								catch (Exception exc)
								{
									this.parent.Logger.LogException(exc);
									this.parent.Write2LogViewer(RadFormMain.LOG_ENTRY_TYPES.error, "Online Thread: Exception! See Log File for detailed information");
									state = BackgroundThreads.OnlineThreadStates.OS_Fehler;
								}
								break;

							// After any failure the thread returns to waiting, not fetching, so
							// requests still queued are handled only once the queue's event is
							// signaled again.
							case OnlineThreadStates.OS_Fehler:
								msgText = "Online Thread: Statistics request failed! See Log File for detailed information";
								this.parent.Write2LogViewer(RadFormMain.LOG_ENTRY_TYPES.error, msgText);
								state = BackgroundThreads.OnlineThreadStates.OS_WarteAufNaechstenRequest;
								break;
						}

						// Checked after every state, so stopping can leave requests in the queue
						// unprocessed.
						if (this.stoppedOnlineThreadEvent != null)
						{
							state = BackgroundThreads.OnlineThreadStates.OS_Ende;
						}
					}

					catch (Exception exc)
					{
						// Catches what the states do not, such as a failing queue access or form
						// update; the thread logs it and continues from the waiting state.
						this.parent.Logger.LogException(exc);
						this.parent.Write2LogViewer(RadFormMain.LOG_ENTRY_TYPES.error, "Online Thread: Exception! See Log File for detailed information");
						state = BackgroundThreads.OnlineThreadStates.OS_WarteAufNaechstenRequest;
					}
				}

				// Tells Stop that the loop has ended. The field is still non-null here, because
				// reaching OS_Ende required it.
				this.stoppedOnlineThreadEvent.Set();
				this.parent.Write2LogViewer(RadFormMain.LOG_ENTRY_TYPES.information, "Online Thread terminated");
			}
			catch (Exception exc)
			{
				// Reached only if logging inside the loop or the Set above throws. The thread then
				// ends without setting the event, and Stop's wait runs to its 6 s limit.
				this.parent.Logger.LogException(exc);
				this.parent.Write2LogViewer(RadFormMain.LOG_ENTRY_TYPES.error, "Online Thread: Exception! See Log File for detailed information");
			}
		}

		/// <summary>
		/// States of OLEServerMessage_Thread; OSMTS_End is reached only through the stop check
		/// after each pass.
		/// </summary>
		enum OLEServerMessageThreadStates
		{
			OSMTS_Wait = 0,
			OSMTS_HoleMessageAusQueue,
			OSMTS_Error,
			OSMTS_End
		}

		/// <summary>
		/// Worker loop for server messages. It creates oleServerMessageIndicationQueue before
		/// looping and waits for the queue's event. It then removes one entry per pass until the
		/// queue is empty, and parses each non-empty raw message into a log type and a text for
		/// Write2LogViewer.
		/// </summary>
		private void OLEServerMessage_Thread()
		{
			// ----------------------------------
			// Initialization
			// ----------------------------------
			this.oleServerMessageIndicationQueue = new COLEServerMessageIndicationQueue();
			COLEServerMessageIndicationQueue.COLEServerMessageIndication ind;
			string msgText;
			int cntr = 0;
			BackgroundThreads.OLEServerMessageThreadStates state = BackgroundThreads.OLEServerMessageThreadStates.OSMTS_Wait;

			try
			{
				while(state != BackgroundThreads.OLEServerMessageThreadStates.OSMTS_End)
				{
					try
					{
						switch (state)
						{
							case OLEServerMessageThreadStates.OSMTS_Wait:
								// Uses the same polling and reset-before-drain order as the online
								// thread's wait state.
								if (this.oleServerMessageIndicationQueue != null && this.oleServerMessageIndicationQueue.EventHandle.WaitOne(100))
								{
									this.oleServerMessageIndicationQueue.EventHandle.Reset();
									state = BackgroundThreads.OLEServerMessageThreadStates.OSMTS_HoleMessageAusQueue;
								}
								else
								{
								}
								break;
							case OLEServerMessageThreadStates.OSMTS_HoleMessageAusQueue:
								// Stays in this state while entries remain, handling one entry per
								// pass so that the stop check runs between messages.
								if (this.oleServerMessageIndicationQueue.Count > 0)
								{

									ind = this.oleServerMessageIndicationQueue.Remove();
									// Null entries and empty messages are removed without writing
									// anything, but they still count toward cntr.
									if (ind != null && !string.IsNullOrEmpty(ind.rawMessage))
									{
										RadFormMain.LOG_ENTRY_TYPES type = RadFormMain.LOG_ENTRY_TYPES.information;
										string str = "";
										string[] strArr = ind.rawMessage.Split(new char[] {';'}, 3);
									
										// Anything other than exactly three fields is written as
										// information with an empty text; a text holding ';'
										// stays whole in the third field.
										if (strArr.GetLength(0) == 3)
										{

											// The first field picks the level: "0" to "6" map to
											// information through debug3, and any other value
											// keeps information. The second field is ignored.
											// Example: "1;x;Disk full" gives a warning with the
											// text "Disk full".
											switch (strArr[0])
											{
												case "0":
													type = RadFormMain.LOG_ENTRY_TYPES.information;
													break;
												case "1":
													type = RadFormMain.LOG_ENTRY_TYPES.warning;
													break;
												case "2":
													type = RadFormMain.LOG_ENTRY_TYPES.error;
													break;
												case "3":
													type = RadFormMain.LOG_ENTRY_TYPES.fatal;
													break;
												case "4":
													type = RadFormMain.LOG_ENTRY_TYPES.debug1;
													break;
												case "5":
													type = RadFormMain.LOG_ENTRY_TYPES.debug2;
													break;
												case "6":
													type = RadFormMain.LOG_ENTRY_TYPES.debug3;
													break;
												default:
													break;
											}
											str = strArr[2];

										}

										System.Diagnostics.Debug.WriteLine(string.Format( "Write2LogViewer called", state));

										this.parent.Write2LogViewer(type, str);
										System.Diagnostics.Debug.WriteLine(string.Format("Write2LogViewer returned", state));

									}
									// Pauses 20 ms after every 20th removed entry, so a burst of
									// 100 entries gets 5 pauses, 100 ms in total, on top of the
									// per-message work.
									cntr++;

									if (cntr % 20 == 0)
									{
										Thread.Sleep(20);
									}
								}
								else
								{
									state = BackgroundThreads.OLEServerMessageThreadStates.OSMTS_Wait;
								}
								break;
							case OLEServerMessageThreadStates.OSMTS_Error:
								msgText = "OLE Server Message Thread: Failed! See Log File for detailed information";
								this.parent.Write2LogViewer(RadFormMain.LOG_ENTRY_TYPES.error, msgText);
								state = BackgroundThreads.OLEServerMessageThreadStates.OSMTS_Wait;
								break;
						}

						// Checked after every pass, so entries still queued when stopping are not
						// written.
						if (this.stoppedOLEServerMessageThreadEvent != null)
						{
							System.Diagnostics.Debug.WriteLine("stoppedOLEServerMessageThreadEvent detected");
							state = BackgroundThreads.OLEServerMessageThreadStates.OSMTS_End;
						}
					}
					catch (Exception exc)
					{
						// As in the online thread, anything a state does not catch is logged and
						// the loop continues from waiting.
						this.parent.Logger.LogException(exc);
						this.parent.Write2LogViewer(RadFormMain.LOG_ENTRY_TYPES.error, "OLE Server Message Thread: Exception! See Log File for detailed information");
						state = BackgroundThreads.OLEServerMessageThreadStates.OSMTS_Wait;
					}
				}

				// Tells Stop the loop has ended; the field is non-null because reaching OSMTS_End
				// required it.
				this.stoppedOLEServerMessageThreadEvent.Set();
				this.parent.Write2LogViewer(RadFormMain.LOG_ENTRY_TYPES.information, "OLE Server Message Thread terminated");
			}
			catch (Exception exc)
			{
				this.parent.Logger.LogException(exc);
				this.parent.Write2LogViewer(RadFormMain.LOG_ENTRY_TYPES.error, "OLE Server Message Thread: Exception! See Log File for detailed information");
			}
		}

	}
}
