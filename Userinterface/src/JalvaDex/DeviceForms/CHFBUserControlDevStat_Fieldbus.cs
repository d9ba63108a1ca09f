/*
 * Shows device statistics for a fieldbus device with the inherited physical device statistics
 * layout. It adds no controls and no help mappings of its own, and its statistics method only
 * delegates to the base. InitializeComponent re-applies localized resources to the control and to
 * three inherited controls, between BeginInit and EndInit calls on the inherited ones.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using ICSForms;

using ICSDrvClassLibrary;

using ICSUserinterface.DeviceForms;
using ICSUserinterface.CICSDrvThreadMsgQueueRequests;

using IxroTra;

namespace JalvaDex.DeviceForms
{
	public class CHFBUserControlDevStat_Fieldbus : CUserControlDevStat_Phys
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		///  Konstruktor
		/// </summary>

		public CHFBUserControlDevStat_Fieldbus()
		  : base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Add HelpProvider and assign File and Topic Postfix
		/// </summary>
		/// <param name="topicPostfix"></param>
		public override void AddHelpControls(string topicPostfix)
		{
			base.AddHelpControls(topicPostfix);

			string strTopic = "Device_Statistics_" + topicPostfix;
            // No control of this class is mapped here; the control mappings come from the base
            // call above.
            Dictionary<Control, string> dictHlp = new Dictionary<Control, string>();
			CHelpHandler.AddHelpControls(strTopic, dictHlp);
		}

		/// <summary>								
		/// Die zentrale Funktion zum Anzeigen der Statistikdaten
		/// </summary> 
		public override void ProcessStatisticsObject(CICSDrvObjectBase solneniaDevObject, COnlineRequest.EOnlineRequestType requestType)
		{
			// The base fills all statistics fields for every request type.
			base.ProcessStatisticsObject(solneniaDevObject, requestType);
		}
		/// <summary>
		///    Die Methode Dispose() muss überschrieben werden, um
		///    explizit die Designervariablen freizugeben
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung -- 
		/// der Inhalt der Methode darf nicht mit dem Code-Editor bearbeitet werden
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CHFBUserControlDevStat_Fieldbus));
			((System.ComponentModel.ISupportInitialize)(this.txtStatErrors)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStatRetries)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStatTimeouts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStatErrors)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStatRetries)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStatTimeouts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStatPendWriteReqCur)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStatPendWriteReqMax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStatPendWriteReqMax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStatPendWriteReqCur)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStatTelesPerSec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStatBytesPerSec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStatBytesPerSec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStatTelesPerSec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStatNoOfBlocks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStatConnStateNum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStatConnStateText)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStatDeviceInUse)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStatConnStateClass)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStatConnStateNum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStatConnStateClass)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStatConnStateText)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbStatSwitchedDueToCommError)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStatDeviceInUse)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStatNoOfBlocks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStatConnectionError)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.separatorConnectionError)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.separatorStatVertLeft)).BeginInit();
			this.SuspendLayout();
			// 
			// txtStatDeviceInUse
			// 
			resources.ApplyResources(this.txtStatDeviceInUse, "txtStatDeviceInUse");
			// 
			// cbStatSwitchedDueToCommError
			// 
			resources.ApplyResources(this.cbStatSwitchedDueToCommError, "cbStatSwitchedDueToCommError");
			// 
			// lblStatDeviceInUse
			// 
			resources.ApplyResources(this.lblStatDeviceInUse, "lblStatDeviceInUse");
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "CHFBUserControlDevStat_Fieldbus";
			((System.ComponentModel.ISupportInitialize)(this.txtStatErrors)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStatRetries)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStatTimeouts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStatErrors)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStatRetries)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStatTimeouts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStatPendWriteReqCur)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStatPendWriteReqMax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStatPendWriteReqMax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStatPendWriteReqCur)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStatTelesPerSec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStatBytesPerSec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStatBytesPerSec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStatTelesPerSec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStatNoOfBlocks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStatConnStateNum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStatConnStateText)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStatDeviceInUse)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStatConnStateClass)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStatConnStateNum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStatConnStateClass)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStatConnStateText)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbStatSwitchedDueToCommError)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStatDeviceInUse)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStatNoOfBlocks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStatConnectionError)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.separatorConnectionError)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.separatorStatVertLeft)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
