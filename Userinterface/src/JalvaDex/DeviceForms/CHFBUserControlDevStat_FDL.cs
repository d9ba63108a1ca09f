/*
 * A statistics user control that adds no controls of its own. It reuses the inherited statistics
 * fields, forwards statistics processing to its base class, and registers help under a topic built
 * from a caller-supplied postfix.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

using ICSForms;
using ICSDrvClassLibrary;
using ICSUserinterface;
using ICSUserinterface.DeviceForms;
using JalvaDex.Properties;

namespace JalvaDex.DeviceForms
{
    public class CHFBUserControlDevStat_FDL : CUserControlDevStat_Phys
    {
        private System.ComponentModel.IContainer components = null;

        public CHFBUserControlDevStat_FDL()
        {
            InitializeComponent();
        }

        public override void AddHelpControls(string topicPostfix)
        {
            base.AddHelpControls(topicPostfix);
            // The base call runs first with the same postfix. A postfix of "FDL", for example,
            // yields the topic "Device_Statistics_FDL".
            string helpTopic = "Device_Statistics_" + topicPostfix;
            Dictionary<Control,string> controlsToAdd =
                new Dictionary<Control, string>();
            // The dictionary is passed empty, so no control of this class is mapped to the topic
            // here.
            CHelpHandler.AddHelpControls(helpTopic,
                                         controlsToAdd);
        }

        public override void ProcessStatisticsObject(
            CICSDrvObjectBase solneniaDevObject,
            CICSDrvThreadMsgQueueRequests.
                COnlineRequest.EOnlineRequestType requestType)
        {
            base.ProcessStatisticsObject(solneniaDevObject, requestType);
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JalvaDex.DeviceForms.CHFBUserControlDevStat_FDL));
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
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CHFBUserControlDevStat_FDL";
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
