/*
 * Main window for this driver. It sets up help, icons and window size, connects a CHFBDrv, and
 * builds the configuration forms for the driver, channels, devices and data blocks. Channel,
 * device and data block forms are chosen by the channel's communication way. Each chosen form
 * becomes a borderless child form that fills its host. The window also closes the splash form
 * shared through CProgram and reads the configuration into a CHFBAppConfig.
 */
using ICSDrvClassLibrary;
using ICSErrorLogger;
using IxroTra;
using ICSUserinterface;
using ICSUserinterface.TelerikWRAP;
using ICSForms;

using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace JalvaDex
{
    public partial class CHFBFormMain : CICSFormMain
    {
        public CHFBFormMain()
        {   
            InitializeComponent();

            // init Help
            String topId = this.ProductVersion;
            topId = topId.Replace(".", "");
            CHelpHandler.Initialize(Properties.Strings.HelpFileName, topId);

            ribbonBar.StartButtonImage = IconsFormMain.Driver_SOLNENIA_40x21;
            buttonElementRibbonActionDriverConnected.Image = IconsFormMain.VelriRo_Icon_40x40;


            // Size and fullscreen state come from the application configuration only outside
            // design mode. When StartFullscreen is true, Maximized overrides the configured width
            // and height.
            if (!DesignMode)
            {
                Width = AppConfig.MainWindowWidth;
                Height = AppConfig.MainWindowHeight;
                if (AppConfig.StartFullscreen == true)
                    WindowState = FormWindowState.Maximized;
            }

            // String.Format puts the driver acronym in place of a {0} placeholder in the current
            // group text, so "{0} Background Process" gets the acronym at the front.
            RibbonBarGroupDrvBackgroundProc.Text = String.Format(RibbonBarGroupDrvBackgroundProc.Text, CICSDrv.DrvAcronym);

            drvIcon = IconsFormMain.Driver_SOLNENIA_16x16;
        }

        /// <summary>
        /// Makes CHFBDrv's static constructor run when this form type is initialized, before any
        /// instance of this form exists.
        /// </summary>
        static CHFBFormMain()
        {
            RuntimeHelpers.RunClassConstructor(typeof(CHFBDrv).TypeHandle);
        }

        #region Properties

        /// <summary>
        /// Returns the driver cast to CHFBDrv, or null if no driver has been created yet or the
        /// driver is of another type.
        /// </summary>
        public CHFBDrv VelriRo
        {
            get
            {
                return this.icsDrv as CHFBDrv;
            }
        }

        #endregion

        #region Methodes

        /// <summary>
        /// Only the first call creates the CHFBDrv and lets the base class connect it; later calls
        /// return true without reconnecting. Exceptions are logged and the method returns false.
        /// </summary>
        public override bool ConnectToDriverBackground()
        {
            bool retVal = false;

            try
            {
                if (this.icsDrv == null)
                {
                    this.icsDrv = new CHFBDrv();
                    retVal = base.ConnectToDriverBackground();
                }
                else
                    retVal = true;
            }
            catch (Exception excep)
            {
                Write2LogViewer(LOG_ENTRY_TYPES.ERR, CErrorLogger.GetGenericError(), excep);
            }
            return retVal;
        }

        /// <summary>
        /// Every driver gets a CHFBFormDrvConfig with this main form as its parent.
        /// </summary>
        protected override void BuildNewDriverForm(CICSDrv drv, out CICSFormDrvConfig newDriverCfgForm)
        {
            newDriverCfgForm = new CHFBFormDrvConfig(this);
        }

        protected override void BuildNewChannelForm(CICSDrvChannel channel, out CBaseCfgForm newChannelCfgForm)
        {
            newChannelCfgForm = null;

            try
            {
                // ConfigurationOnlyChannel and Configured share the common channel form, and PB_DP
                // and PB_PA_ASY share the PB_DP form. Any way not listed, for example FDL_DP or
                // Modbus_TCP, leaves the result null.
                switch (channel.CommWay)
                {
                    case CICSDrvChannel.ECommWay_t.ConfigurationOnlyChannel:
                        newChannelCfgForm = new CICSFormChanCfg_Common(this);

                        break;
                    case CICSDrvChannel.ECommWay_t.Configured:
                        newChannelCfgForm = new CICSFormChanCfg_Common(this);

                        break;
                    case CICSDrvChannel.ECommWay_t.PB_DP:
                        newChannelCfgForm = new CHFBFormChanCfg_PB_DP(this);

                        break;
                    case CICSDrvChannel.ECommWay_t.PROFINET:
                        newChannelCfgForm = new CHFBFormChanCfg_RE(this);

                        break;
                    case CICSDrvChannel.ECommWay_t.CC:
                        newChannelCfgForm = new CHFBFormChanCfg_CC(this);

                        break;
                    case CICSDrvChannel.ECommWay_t.DN:
                        newChannelCfgForm = new CHFBFormChanCfg_DN(this);

                        break;
                    case CICSDrvChannel.ECommWay_t.FMS:
                        newChannelCfgForm = new CHFBFormChanCfg_FMS(this);

                        break;
                    case CICSDrvChannel.ECommWay_t.FDL:
                        newChannelCfgForm = new CHFBFormChanCfg_FDL(this);

                        break;
                    case CICSDrvChannel.ECommWay_t.PB_PA_ASY:
                        newChannelCfgForm = new CHFBFormChanCfg_PB_DP(this);

                        break;
                }

                // TopLevel false together with no border and fill docking lets the form sit inside
                // another control instead of opening as its own window.
                if (newChannelCfgForm != null)
                {
                    newChannelCfgForm.FormBorderStyle = FormBorderStyle.None;
                    newChannelCfgForm.Dock = DockStyle.Fill;
                    newChannelCfgForm.TopLevel = false;
                }
            }
            catch (Exception excep)
            {
                // Errors are logged rather than rethrown, so callers must be prepared for a null
                // form.
                Write2LogViewer(LOG_ENTRY_TYPES.ERR, CErrorLogger.GetGenericError(), excep);
            }
        }
        
        protected override void BuildNewDeviceForm(CICSDrvDevice device, out CBaseCfgForm newDeviceCfgForm)
        {
            newDeviceCfgForm = null;
            // If the device's channel is not a CHFBChannel, the cast gives null; the switch then
            // throws, and the catch below logs the exception.
            CHFBChannel channel = device.Channel as CHFBChannel;                

            try
            {
                // FMS gets its own form, and FDL and FDL_DP share one. PB_DP, PB_PA_ASY, PROFINET,
                // Modbus_RTU and Modbus_TCP all share the fieldbus device form, and any other way
                // leaves the result null.
                switch (channel.CommWay)
                {
                    case CICSDrvChannel.ECommWay_t.FMS:
                        newDeviceCfgForm = new CHFBFormDevCfg_FMS(this);
                        break;
                    case CICSDrvChannel.ECommWay_t.FDL_DP:
                    case CICSDrvChannel.ECommWay_t.FDL:
                        newDeviceCfgForm = new CHFBFormDevCfg_FDL(this);
                        break;

                    case CICSDrvChannel.ECommWay_t.PB_PA_ASY:
                    case CICSDrvChannel.ECommWay_t.PB_DP:
                        newDeviceCfgForm = new CHFBFormDevCfg_Fieldbus(this);
                        break;
                    case CICSDrvChannel.ECommWay_t.PROFINET:
                        newDeviceCfgForm = new CHFBFormDevCfg_Fieldbus(this);
                        break;
                    case CICSDrvChannel.ECommWay_t.Modbus_RTU:
                        newDeviceCfgForm = new CHFBFormDevCfg_Fieldbus(this);
                        break;
                    case CICSDrvChannel.ECommWay_t.Modbus_TCP:
                        newDeviceCfgForm = new CHFBFormDevCfg_Fieldbus(this);
                        break;

                }
                if (newDeviceCfgForm != null)
                {
                    newDeviceCfgForm.FormBorderStyle = FormBorderStyle.None;
                    newDeviceCfgForm.Dock = DockStyle.Fill;
                    newDeviceCfgForm.TopLevel = false;
                }
            }
            catch (Exception excep)
            {
                Write2LogViewer(LOG_ENTRY_TYPES.ERR, CErrorLogger.GetGenericError(), excep);
            }
        }

        protected override void BuildNewDataBlockForm(CICSDrvChannel channel, out CBaseCfgForm newDataBlockCfgForm)
        {
            newDataBlockCfgForm = null;
            CHFBChannel theChannel = channel as CHFBChannel;
            try
            {
                // Uses the same grouping as the device forms, but switches on the CommWay of the
                // channel passed in.
                switch (channel.CommWay)
                {
                    case CICSDrvChannel.ECommWay_t.FMS:
                        newDataBlockCfgForm = new CHFBFormDataBlockCfg_FMS(this);
                        break;

                    case CICSDrvChannel.ECommWay_t.FDL_DP:
                    case CICSDrvChannel.ECommWay_t.FDL:
                        newDataBlockCfgForm = new CHFBFormDataBlockCfg_FDL(this);
                        break;

                    case CICSDrvChannel.ECommWay_t.PB_PA_ASY:
                    case CICSDrvChannel.ECommWay_t.PB_DP:
                    case CICSDrvChannel.ECommWay_t.PROFINET:
                    case CICSDrvChannel.ECommWay_t.Modbus_RTU:
                    case CICSDrvChannel.ECommWay_t.Modbus_TCP:
                        newDataBlockCfgForm = new CHFBFormDataBlockCfg_FieldBus(this);
                        break;
                }
                // Embeds the form the same way as the channel and device forms: borderless,
                // filling its host, and not a top-level window.
                if (newDataBlockCfgForm != null)
                {
                    newDataBlockCfgForm.FormBorderStyle = FormBorderStyle.None;
                    newDataBlockCfgForm.Dock = DockStyle.Fill;
                    newDataBlockCfgForm.TopLevel = false;
                }
            }
            catch (Exception excep)
            {
                Write2LogViewer(LOG_ENTRY_TYPES.ERR, CErrorLogger.GetGenericError(), excep);
            }
        }
        /// <summary>
        /// Close goes through Invoke so it runs on the thread that owns the splash window's handle.
        /// The form is then disposed and the shared reference cleared, so a second call does
        /// nothing.
        /// </summary>
        protected override void CloseSplashScreen()
        {
            if (CProgram.splashForm != null) 
            {
                CProgram.splashForm.Invoke((Action)CProgram.splashForm.Close);
                CProgram.splashForm.Dispose();
                CProgram.splashForm = null;
            }
        }

        /// <summary>
        /// Replaces appConfig with a new CHFBAppConfig and returns its read result. If construction
        /// or reading throws, the exception is logged and true is still returned.
        /// </summary>
        protected override bool ReadAppConfig()
        {
            bool retVal = true;            
            try
            {
                appConfig = new CHFBAppConfig();
                retVal = appConfig.ReadAppConfig();                
            }
            catch (Exception excep)
            {
                CErrorLogger.LogException(excep);
            }
            return retVal;
        }

        /// <summary>
        /// Gives the base form this product's about dialog.
        /// </summary>
        protected override CICSFormHelpAbout CreateFormHelpAbout()
        {
            return new CHFBFormHelpAbout();
        }

        #endregion

    }
}
