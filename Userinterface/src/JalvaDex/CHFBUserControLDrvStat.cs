/*
 * Statistics control that adds a read-only indications counter to the base statistics view. It
 * links that counter's text box and label to a help topic, and fills the counter from the driver
 * object whenever a statistics request is processed.
 */
using IxroTra;
using ICSDrvClassLibrary;
using ICSForms;
using ICSUserinterface;
using ICSUserinterface.CICSDrvThreadMsgQueueRequests;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JalvaDex
{
    public partial class CHFBUserControlDrvStat : UserControlDrvStat
    {
        #region construction / destruction

        public CHFBUserControlDrvStat()
        {
            InitializeComponent();
        }

        #endregion construction / destruction

        #region Pubic Methods

        public override void AddHelpControls(string topicPostfix)
        {
            base.AddHelpControls(topicPostfix);

            // The topic id is built from the postfix, so "FMS" gives "Channel_Statistics_FMS".
            // Both indication controls map to the FMS_INDICATIONS entry within that topic.
            string topicID = "Channel_Statistics_" + topicPostfix;

            CHelpHandler.AddHelpControls(topicID, new Dictionary<Control, string>()
            {
                {txtStatIndications, "FMS_INDICATIONS"},
                {lblStatIndications, "FMS_INDICATIONS"},

            });
        }

        public override void ProcessStatisticsObject(CICSDrvObjectBase icsDrvObject, CICSDrvThreadMsgQueueRequests.COnlineRequest.EOnlineRequestType requestType)
        {
            // The base fields are updated first; the indication counter is extra data added on top
            // of them.
            base.ProcessStatisticsObject(icsDrvObject, requestType);

            if (requestType == CICSDrvThreadMsgQueueRequests.COnlineRequest.EOnlineRequestType.Statistics)
            {
                // The object is cast to CHFBDrv. Any other object type makes the cast null, and
                // reading MsgIndicationCount then throws.
                txtStatIndications.Text = (icsDrvObject as CHFBDrv).MsgIndicationCount.ToString();
            }
        }

        #endregion Pubic Methods
    }
}
