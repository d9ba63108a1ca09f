/*
 * Shows a channel's statistics by extending the physical-channel statistics view with one
 * read-only indications counter and its label. Help registration and statistics handling each call
 * the base version first and then handle the added field. The counter text is refreshed only on
 * periodic polls, from the MsgIndicationCount of the driver object read as a
 * CHFBChannel_FMS_CIF_50.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using ICSDrvClassLibrary;
using ICSForms;
using ICSUserinterface;
using IxroTra;
using ICSUserinterface.ChannelForms;
using ICSUserinterface.CICSDrvThreadMsgQueueRequests;

namespace JalvaDex.ChannelForms
{
    public class CHFBUserControlChanStat_FMS :
        CUserControlChanStat_Phys
    {
        #region Initialise / Uninitialise.
        public CHFBUserControlChanStat_FMS()
        {
            InitializeComponent();
        }
        public override void AddHelpControls(string topicPostfix)
        {
            base.AddHelpControls(topicPostfix);

            // A postfix of "X" gives the topic "Channel_Statistics_X"; the text box and the label
            // map to the same help key.
            var topicName = "Channel_Statistics_" + topicPostfix;

            CHelpHandler.AddHelpControls(topicName, new Dictionary<Control, string>
            {
                { txtStatIndications, "FMS_INDICATIONS" },
                { lblStatIndications, "FMS_INDICATIONS" },
            });
        }
        public override void ProcessStatisticsObject(CICSDrvObjectBase icsDrvObject, COnlineRequest.EOnlineRequestType requestType)
        {
            base.ProcessStatisticsObject(icsDrvObject, requestType);

            // Other request types leave the indications text as it was, so it keeps the last
            // polled value.
            if (requestType == COnlineRequest.EOnlineRequestType.PERIODIC_POLL)
            {
                txtStatIndications.Text = (icsDrvObject as CHFBChannel_FMS_CIF_50).MsgIndicationCount.ToString();
            }
        }
        #endregion Initialise / Uninitialise.

        /// <summary> Clean up any resources being used. </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not during
            // finalisation.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> Required method for Designer support - do not modify 
        /// the contents of this method with the code editor. </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CHFBUserControlChanStat_FMS));
            this.txtStatIndications = new Telerik.WinControls.UI.RadTextBox();
            this.lblStatIndications = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatNoOfBytes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatNoOfBytes)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.txtStatConnEstablished)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatNoOfBlocks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatNoOfDevices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatNoOfDevices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatConnEstablished)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatNoOfBlocks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separator4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separator5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatIndications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatIndications)).BeginInit();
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
            // txtStatIndications
            // 
            resources.ApplyResources(this.txtStatIndications, "txtStatIndications");
            this.txtStatIndications.Name = "txtStatIndications";
            this.txtStatIndications.ReadOnly = true;
            // 
            // lblStatIndications
            // 
            resources.ApplyResources(this.lblStatIndications, "lblStatIndications");
            this.lblStatIndications.Name = "lblStatIndications";
            // 
            // CHFBUserControlChanStat_FMS
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtStatIndications);
            this.Controls.Add(this.lblStatIndications);
            this.Name = "CHFBUserControlChanStat_FMS";
            this.Controls.SetChildIndex(this.txtStatTelesPerSec, 0);
            this.Controls.SetChildIndex(this.lblStatBytesPerSec, 0);
            this.Controls.SetChildIndex(this.txtStatBytesPerSec, 0);
            this.Controls.SetChildIndex(this.lblStatTelesPerSec, 0);
            this.Controls.SetChildIndex(this.separator4, 0);
            this.Controls.SetChildIndex(this.lblStatNoOfBlocks, 0);
            this.Controls.SetChildIndex(this.lblStatNoOfBytes, 0);
            this.Controls.SetChildIndex(this.lblStatConnEstablished, 0);
            this.Controls.SetChildIndex(this.lblStatPendWriteReqCur, 0);
            this.Controls.SetChildIndex(this.txtStatPendWriteReqMax, 0);
            this.Controls.SetChildIndex(this.lblStatPendWriteReqMax, 0);
            this.Controls.SetChildIndex(this.txtStatNoOfDevices, 0);
            this.Controls.SetChildIndex(this.lblStatNoOfDevices, 0);
            this.Controls.SetChildIndex(this.txtStatPendWriteReqCur, 0);
            this.Controls.SetChildIndex(this.txtStatNoOfBytes, 0);
            this.Controls.SetChildIndex(this.txtStatNoOfBlocks, 0);
            this.Controls.SetChildIndex(this.txtStatConnEstablished, 0);
            this.Controls.SetChildIndex(this.separator5, 0);
            this.Controls.SetChildIndex(this.lblStatTimeouts, 0);
            this.Controls.SetChildIndex(this.lblStatRetries, 0);
            this.Controls.SetChildIndex(this.lblStatErrors, 0);
            this.Controls.SetChildIndex(this.txtStatTimeouts, 0);
            this.Controls.SetChildIndex(this.txtStatRetries, 0);
            this.Controls.SetChildIndex(this.txtStatErrors, 0);
            this.Controls.SetChildIndex(this.lblStatIndications, 0);
            this.Controls.SetChildIndex(this.txtStatIndications, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtStatNoOfBytes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatNoOfBytes)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.txtStatConnEstablished)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatNoOfBlocks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatNoOfDevices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatNoOfDevices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatConnEstablished)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatNoOfBlocks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separator4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separator5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatIndications)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatIndications)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private Telerik.WinControls.UI.RadTextBox txtStatIndications;
        private Telerik.WinControls.UI.RadLabel lblStatIndications;
        private IContainer components = null;
    }
}
