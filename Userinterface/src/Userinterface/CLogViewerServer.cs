/*
 * Receives log, property-change and wait-state callbacks as a LogViewerSink and forwards them into
 * the application. Log messages go to the main form's log viewer with a level parsed from the
 * text. Property and wait notifications are raised as .NET events with their own EventArgs
 * classes, and exceptions thrown by their handlers are logged instead of being passed back to the
 * caller.
 */
using static IxroTra.HFBOLEWrapper;
using System;

namespace Userinterface
{
	#region Event definitions
	/// <summary>
	/// Carries a wait state, a progress value and a text; a handler can set Handled.
	/// </summary>
	public class ServerWaitStateChangedEventArgs : EventArgs
	{
		private int waitState;
		private int percentProgress;
		private string waitText;

		public ServerWaitStateChangedEventArgs(int _waitState, int _percentProgress, string _waitText)
		{
			this.waitState = _waitState;
			this.percentProgress = _percentProgress;
			this.waitText = _waitText;
		}

		public ServerWaitStateChangedEventArgs(int _waitState, string _waitText)
		{
			this.waitState = _waitState;
			this.percentProgress = 0;
			this.waitText = _waitText;
		}
		public bool Handled
		{
			get;
			set;
		}

		public int WaitState
		{
			get
			{
				return this.waitState;
			}
		}
		public int Progress
		{
			get
			{
				return this.percentProgress;
			}
		}
		public string WaitText
		{
			get
			{
				return this.waitText;
			}
		}


	}

	public class ServerObjectPropertyChangedEventArgs : EventArgs
	{
		private string objectName;
		private string propertyName;

		public ServerObjectPropertyChangedEventArgs( string _objectName, string _propertyName)
		{
			this.objectName	 = _objectName;
			this.propertyName = _propertyName;
		}
		public bool Handled
		{
			get;
			set;
		}

		public string ObjectName
		{
			get
			{
				return this.objectName;
			}
		}

		public string PropertyName
		{
			get
			{
				return this.propertyName;
			}
		}
	}



	#endregion

	public class CLogViewerServer 
		: LogViewerSink
	{
		private RadFormMain parentForm;
		public event ServerWaitStateChangedEventHandler ServerWaitStateChanged;
		public event ServerObjectPropertyChangedEventHandler ServerObjectPropertyChanged;

		private int cookie = -1;

		public CLogViewerServer(RadFormMain parent)
			: base()
		{
			parentForm = parent;
		}

	
		/// <summary>
		/// A null message throws NullReferenceException at Split, which this method does not catch.
		/// </summary>
		public override void SendLogMessage(string message)
		{
			RadFormMain.LOG_ENTRY_TYPES type = RadFormMain.LOG_ENTRY_TYPES.information;
			// Same "level;x;text" format as the message thread, but a message with fewer than three
			// fields is shown whole as information instead of being blanked. A ';' in the text stays
			// in the third field.
			string[] strArr = message.Split(new char[] { ';' }, 3);

			if (strArr.GetLength(0) == 3)
			{

				// Levels map as in the message thread: "0" to "6" become information through
				// debug3, any other first field keeps information, and the second field is
				// dropped. Example: "2;x;Timeout" gives an error entry "Timeout".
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
				message = strArr[2];

			}

			parentForm.Write2LogViewer(type, message);
		}


		/// <summary>
		/// Forwards on the calling thread to the method that raises ServerObjectPropertyChanged.
		/// </summary>
		public override void SendPropValueChangedMessage(string objectName, string propertyName)
		{
			this.OnObjectPropertyChanged(objectName, propertyName);
		}

		/// <summary>
		/// Handlers run on the calling thread. If one handler throws, the exception is logged, and
		/// any handlers after it in the invocation list do not run.
		/// </summary>
		public void OnWaitStateChanged(int waitState, int progress, string waitText)
		{
			try
			{
				if (this.ServerWaitStateChanged != null)
				{
					this.ServerWaitStateChanged(this, new ServerWaitStateChangedEventArgs(waitState, progress, waitText));
				}
			}
			catch (Exception exc)
			{
				this.parentForm.Logger.LogException(exc);
			}
		}

		/// <summary>
		/// Only the exact empty string maps to wait state 3 with no text; any other value,
		/// including null, raises wait state 1 carrying the message. Progress is always 0 here.
		/// </summary>
		public override void SendWaitMessage(string message)
		{
			if (message != string.Empty)
			{
				
				this.OnWaitStateChanged(1, 0, message);
				
			}
			else
			{
				
				this.OnWaitStateChanged(3, 0, "");
				
			}
		}


		/// <summary>
		/// Follows the same pattern as OnWaitStateChanged: handler exceptions are logged and not
		/// passed on, and later handlers are skipped.
		/// </summary>
		public void OnObjectPropertyChanged(string _objectName, string _propertyName)
		{
			try
			{
				if (this.ServerObjectPropertyChanged != null)
				{
					this.ServerObjectPropertyChanged(this, new ServerObjectPropertyChangedEventArgs(_objectName, _propertyName));
				}
			}
			catch (Exception exc)
			{
				this.parentForm.Logger.LogException(exc);
			}
		}


	}
}
