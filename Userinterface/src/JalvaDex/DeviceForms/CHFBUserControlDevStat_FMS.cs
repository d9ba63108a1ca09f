/*
 * Extends the inherited device-statistics panel with an FMS-specific label and read-only text box
 * pair for byte count and for indications. The constructor builds these controls beside the
 * inherited ones and applies localized resources. AddHelpControls registers context help under a
 * topic built from the caller's postfix. ProcessStatisticsObject lets the base update the shared
 * fields and then, on cyclic data requests, shows the device's message indication count.
 */
using ICSForms;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JalvaDex.DeviceForms
{
    /// <summary>
    /// UserControl for FMS protocol pecific device status (device needs to be initialized for access)
    /// </summary>
    public class CHFBUserControlDevStat_FMS : ICSUserinterface.DeviceForms.CUserControlDevStat_Phys
    {
        Telerik.WinControls.UI.RadLabel lblStatNoOfBytes;
        Telerik.WinControls.UI.RadTextBox txtStatNoOfBytes;
        Telerik.WinControls.UI.RadLabel lblStatIndications;
        /// <summary>
        /// Refreshed by ProcessStatisticsObject with the device's indication count.
        /// </summary>
        Telerik.WinControls.UI.RadTextBox txtStatIndications;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public CHFBUserControlDevStat_FMS()
        {
            // Creates the added controls; the other methods use these fields, so this must run
            // first.
            InitializeComponent();
        }

        /// <summary>
        /// Adds help controls to topic postfix
        /// </summary>
        public override void AddHelpControls(string topicPostfix)
        {
            base.AddHelpControls(topicPostfix);
            // For example, a postfix of "Abc" gives the topic "Device_Statistics_Abc".
            string topic = "Device_Statistics_" + topicPostfix;
            Dictionary<Control, string> dicHelpControls = new Dictionary<Control, string>
            {
                { txtStatNoOfBytes, "FMS_INDICATIONS" },
                { lblStatNoOfBytes, "FMS_INDICATIONS" },
            };

            CHelpHandler.AddHelpControls(topic, dicHelpControls);
        }

        /// <summary>
        /// Processes the statistics data of a specific device object
        /// </summary>
        /// <param name="solneniaDevObject">Device object. Has to be of the corresponding type of the called derived class.</param>
        /// <param name="requestType">Specifies type of request that has been called.</param>
        public override void ProcessStatisticsObject(ICSDrvClassLibrary.CICSDrvObjectBase solneniaDevObject, ICSUserinterface.CICSDrvThreadMsgQueueRequests.COnlineRequest.EOnlineRequestType requestType)
        {
			// The base runs first, so the inherited fields update for every request type.
			base.ProcessStatisticsObject(solneniaDevObject, requestType);

			// Other request types leave the indications box showing its last value.
			if (requestType == ICSUserinterface.CICSDrvThreadMsgQueueRequests.COnlineRequest.EOnlineRequestType.CyclicGetData)
			{
                // The object must be a CHFBDevice_FMS_CIF50; otherwise the as-cast yields null and
                // the member access throws.
                txtStatIndications.Text = (solneniaDevObject as IxroTra.CHFBDevice_FMS_CIF50).MsgIndicationCount.ToString();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on explicit disposal, not from a finalizer.
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CHFBUserControlDevStat_FMS));
            this.lblStatNoOfBytes = new Telerik.WinControls.UI.RadLabel();
            this.txtStatNoOfBytes = new Telerik.WinControls.UI.RadTextBox();
            this.lblStatIndications = new Telerik.WinControls.UI.RadLabel();
            this.txtStatIndications = new Telerik.WinControls.UI.RadTextBox();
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
            ((System.ComponentModel.ISupportInitialize)(this.lblStatNoOfBytes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatNoOfBytes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatIndications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatIndications)).BeginInit();
            this.SuspendLayout();
            // 
            // txtStatErrors
            // 
            resources.ApplyResources(this.txtStatErrors, "txtStatErrors");
            // 
            // txtStatRetries
            // 
            resources.ApplyResources(this.txtStatRetries, "txtStatRetries");
            // 
            // txtStatTimeouts
            // 
            resources.ApplyResources(this.txtStatTimeouts, "txtStatTimeouts");
            // 
            // lblStatErrors
            // 
            resources.ApplyResources(this.lblStatErrors, "lblStatErrors");
            // 
            // lblStatRetries
            // 
            resources.ApplyResources(this.lblStatRetries, "lblStatRetries");
            // 
            // lblStatTimeouts
            // 
            resources.ApplyResources(this.lblStatTimeouts, "lblStatTimeouts");
            // 
            // lblStatNoOfBytes
            // 
            resources.ApplyResources(this.lblStatNoOfBytes, "lblStatNoOfBytes");
            this.lblStatNoOfBytes.Name = "lblStatNoOfBytes";
            // 
            // txtStatNoOfBytes
            // 
            resources.ApplyResources(this.txtStatNoOfBytes, "txtStatNoOfBytes");
            this.txtStatNoOfBytes.Name = "txtStatNoOfBytes";
            this.txtStatNoOfBytes.ReadOnly = true;
            // 
            // lblStatIndications
            // 
            resources.ApplyResources(this.lblStatIndications, "lblStatIndications");
            this.lblStatIndications.Name = "lblStatIndications";
            // 
            // txtStatIndications
            // 
            resources.ApplyResources(this.txtStatIndications, "txtStatIndications");
            this.txtStatIndications.Name = "txtStatIndications";
            this.txtStatIndications.ReadOnly = true;
            //
            // CHFBUserControlDevStat_FMS
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtStatIndications);
            this.Controls.Add(this.lblStatIndications);
            this.Controls.Add(this.txtStatNoOfBytes);
            this.Controls.Add(this.lblStatNoOfBytes);
            this.Name = "CHFBUserControlDevStat_FMS";
            this.Controls.SetChildIndex(this.separatorConnectionError, 0);
            this.Controls.SetChildIndex(this.lblStatConnectionError, 0);
            this.Controls.SetChildIndex(this.separatorStatVertLeft, 0);
            this.Controls.SetChildIndex(this.txtStatTelesPerSec, 0);
            this.Controls.SetChildIndex(this.lblStatBytesPerSec, 0);
            this.Controls.SetChildIndex(this.txtStatBytesPerSec, 0);
            this.Controls.SetChildIndex(this.lblStatTelesPerSec, 0);
            this.Controls.SetChildIndex(this.lblStatTimeouts, 0);
            this.Controls.SetChildIndex(this.lblStatRetries, 0);
            this.Controls.SetChildIndex(this.lblStatErrors, 0);
            this.Controls.SetChildIndex(this.txtStatTimeouts, 0);
            this.Controls.SetChildIndex(this.txtStatRetries, 0);
            this.Controls.SetChildIndex(this.txtStatErrors, 0);
            this.Controls.SetChildIndex(this.lblStatPendWriteReqCur, 0);
            this.Controls.SetChildIndex(this.txtStatPendWriteReqMax, 0);
            this.Controls.SetChildIndex(this.lblStatPendWriteReqMax, 0);
            this.Controls.SetChildIndex(this.txtStatPendWriteReqCur, 0);
            this.Controls.SetChildIndex(this.lblStatNoOfBlocks, 0);
            this.Controls.SetChildIndex(this.lblStatDeviceInUse, 0);
            this.Controls.SetChildIndex(this.cbStatSwitchedDueToCommError, 0);
            this.Controls.SetChildIndex(this.lblStatConnStateText, 0);
            this.Controls.SetChildIndex(this.lblStatConnStateNum, 0);
            this.Controls.SetChildIndex(this.txtStatConnStateClass, 0);
            this.Controls.SetChildIndex(this.txtStatDeviceInUse, 0);
            this.Controls.SetChildIndex(this.txtStatConnStateText, 0);
            this.Controls.SetChildIndex(this.txtStatConnStateNum, 0);
            this.Controls.SetChildIndex(this.txtStatNoOfBlocks, 0);
            this.Controls.SetChildIndex(this.lblStatNoOfBytes, 0);
            this.Controls.SetChildIndex(this.txtStatNoOfBytes, 0);
            this.Controls.SetChildIndex(this.lblStatConnStateClass, 0);
            this.Controls.SetChildIndex(this.lblStatIndications, 0);
            this.Controls.SetChildIndex(this.txtStatIndications, 0);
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
            ((System.ComponentModel.ISupportInitialize)(this.lblStatNoOfBytes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatNoOfBytes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatIndications)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatIndications)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
