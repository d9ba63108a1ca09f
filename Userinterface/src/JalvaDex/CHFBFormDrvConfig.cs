/*
 * Driver configuration form that hosts a CHFBUserControlDrvStat on its statistics page. Statistics
 * objects are handled by the base form first, and only then passed on to that control.
 */
using ICSDrvClassLibrary;
using ICSErrorLogger;
using IxroTra;
using ICSUserinterface;
using ICSUserinterface.BaseForms;
using ICSForms;
using ICSUserinterface.CICSDrvThreadMsgQueueRequests;
using System.Windows.Forms;
using ICSUserinterface.CICSDrvThreadMsgQueueRequests.DrvThread;

using Telerik.WinControls.UI;



namespace JalvaDex
{
    public partial class CHFBFormDrvConfig : CICSFormDrvConfig
    {
        #region Construction and Destruction

        public CHFBFormDrvConfig()
        {
            InitializeComponent();
        }

        public CHFBFormDrvConfig(CICSFormMain parent)
            : base(parent)
        {   
            InitializeComponent();
        }

        #endregion Construction and Destruction


        /// <summary>
        /// The base call runs first so the shared statistics fields are updated before the extra
        /// indication counter.
        /// </summary>
        public override void ProcessStatisticsObject(CICSDrvObjectBase velriRoObject, COnlineRequest.EOnlineRequestType requestType)
        {
            base.ProcessStatisticsObject(velriRoObject, requestType);

            // Only Statistics requests reach the embedded control; every other request type is
            // handled by the base class alone.
            if (requestType == COnlineRequest.EOnlineRequestType.Statistics)
            {
                userControlDrvStat.ProcessStatisticsObject(velriRoObject, requestType);
            }
        }
    }
}
