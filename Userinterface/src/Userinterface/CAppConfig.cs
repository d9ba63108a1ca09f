/*
 * Holds the application's settings in memory and moves them between its fields and the appSettings
 * section of the executable's configuration file. ReadAppConfig fills the fields from
 * ConfigurationManager.AppSettings. When a numeric value is missing or cannot be parsed, it falls
 * back to a fixed default. WriteAppConfig opens the exe configuration, overwrites a subset of
 * existing keys, saves, and refreshes the section so later reads see the new values. Properties
 * give plain get/set access to each field, the copy constructor duplicates an instance, and
 * SetAllValuesZero blanks one; both I/O methods report failure through an errorCodes out value and
 * LastException instead of throwing.
 */
using IxroTra;
using System;
using System.Configuration;

namespace Userinterface
{
    /// <summary>
    /// Read and write only the shown fields; nothing here validates values, so a property setter
    /// accepts any value, such as a negative width or line count.
    /// </summary>
    public class CAppConfig
    {
        /// <summary>
        /// Set by the catch blocks of ReadAppConfig and WriteAppConfig and never cleared by a later
        /// successful call, so check the returned error code before relying on it.
        /// </summary>
        private System.Exception lastException = null;
        private RadFormMain parentForm;

        /// <summary>
        /// ApplicationParameters
        /// </summary>

        private const string PN_PandF_StartupConfigPath = "PandF_StarupConfigPath";
        /// <summary>
        /// Each PN_ constant is an appSettings key looked up by exact string, so changing one stops
        /// existing entries in the config file from being found and, in WriteAppConfig, makes the
        /// write fail.
        /// </summary>
        private const string PN_PandF_StartupConfigFile = "PandF_StarupConfigFile";

        private string pandf_startupConfigPath;
        private string pandf_startupConfigFile;


        /// <summary>
        /// Parameters for Forms!
        /// </summary>
        private const string PN_FP_MainWindowWidth = "WindowWidth";
        private const string PN_FP_MainWindowHeight = "WindowHeight";
        private const string PN_FP_Debug = "FP_Debug";
        private const string PN_FP_DebugOPC = "FP_DebugOPC";
        private const string PN_FP_Fehler = "FP_Error";
        private const string PN_FP_Information = "FP_Information";
        private const string PN_FP_Warnung = "FP_Warning";

        /// <summary>
        /// Fallbacks that ReadAppConfig uses when WindowWidth or WindowHeight is missing or is not
        /// a valid Int32.
        /// </summary>
        private const int FP_MAIN_WINDOW_WIDTH_DEFAULT = 1100;
        private const int FP_MAIN_WINDOW_HEIGHT_DEFAULT = 1300;

        private int fp_mainWindowWidth;
        private int fp_mainWindowHeight;
        private string fp_debug;
        private string fp_debupOPC;
        private string fp_fehler;
        private string fp_information;
        private string fp_warnung;

        /// <summary>
        /// Prameters for GP-Window
        /// </summary>
        private const string PN_GP_View_MaxLines = "GP_View_MaxLines";
        private const string PN_GP_LogPath = "GP_LogPath";
        private const string PN_GP_Log = "GP_Log";
        private const string PN_GP_DebugMode = "GP_DebugMode";
        private const string PN_GP_Options_PW = "GP_Options_PW";
        private const string PN_GP_AutoLogoutSekunden = "GP_AutoLogoutSekunden";
        private const string PN_GP_Res_2 = "GP_Res_2";
        private const string PN_GP_Res_3 = "GP_Res_3";
        private const string PN_GP_Res_4 = "GP_Res_4";
        private const string PN_GP_Res_5 = "GP_Res_5";
        private const string PN_GP_Res_6 = "GP_Res_6";

        /// <summary>
        /// Fallback for GP_View_MaxLines when the key is missing or does not parse.
        /// </summary>
        private const int GP_VIEW_MAX_LINES_DEFAULT = 1000;
        private int gp_view_maxlines;
        private string gp_logpath;
        private string gp_log;
        private string gp_debugmode;
        private string gp_options_pw;
        /// <summary>
        /// Has no default constant: it starts at 0 as an unassigned int field and changes only when
        /// ReadAppConfig finds a parsable GP_AutoLogoutSekunden.
        /// </summary>
        private int gp_auto_logout_sekunden;
        private string gp_res_2;
        private string gp_res_3;
        private string gp_res_4;
        private string gp_res_5;
        private string gp_res_6;

        /// <summary>
        /// ERR_EXCEPTION means the outer catch of ReadAppConfig or WriteAppConfig ran, and the
        /// caught exception is then in LastException.
        /// </summary>
        public enum errorCodes
        {
            ERR_OK = 0,
            ERR_EXCEPTION,
        };

        /// <summary>
        /// Starts strings as empty and numbers at their defaults before any read, except that
        /// height starts at 1200 while ReadAppConfig's fallback is 1300, and the auto-logout
        /// seconds stay 0.
        /// </summary>
        public CAppConfig()
        {
            pandf_startupConfigPath = "";
            pandf_startupConfigFile = "";
            fp_mainWindowWidth = FP_MAIN_WINDOW_WIDTH_DEFAULT;
            fp_mainWindowHeight = 1200;
            fp_debug = "";
            fp_debupOPC = "";
            fp_fehler = "";
            fp_information = "";
            fp_warnung = "";
            gp_view_maxlines = GP_VIEW_MAX_LINES_DEFAULT;
            gp_logpath = "";
            gp_log = "";
            gp_debugmode = "";
            gp_options_pw = "";
            gp_res_2 = "";
            gp_res_3 = "";
            gp_res_4 = "";
            gp_res_5 = "";
            gp_res_6 = "";
        }

        /// <summary>
        /// Copies every setting field from srcConfig, which must not be null; lastException is not
        /// copied, so the new instance's LastException starts null.
        /// </summary>
        public CAppConfig(CAppConfig srcConfig)
        {
            this.pandf_startupConfigPath = srcConfig.pandf_startupConfigPath;
            this.pandf_startupConfigFile = srcConfig.pandf_startupConfigFile;
            this.fp_mainWindowWidth = srcConfig.fp_mainWindowWidth;
            this.fp_mainWindowHeight = srcConfig.fp_mainWindowHeight;
            this.fp_debug = srcConfig.fp_debug;
            this.fp_debupOPC = srcConfig.fp_debupOPC;
            this.fp_fehler = srcConfig.fp_fehler;
            this.fp_information = srcConfig.fp_information;
            this.fp_warnung = srcConfig.fp_warnung;
            this.gp_view_maxlines = srcConfig.gp_view_maxlines;
            this.gp_logpath = srcConfig.gp_logpath;
            this.gp_log = srcConfig.gp_log;
            this.gp_debugmode = srcConfig.gp_debugmode;
            this.gp_options_pw = srcConfig.gp_options_pw;
            this.gp_auto_logout_sekunden = srcConfig.gp_auto_logout_sekunden;
            this.gp_res_2 = srcConfig.gp_res_2;
            this.gp_res_3 = srcConfig.gp_res_3;
            this.gp_res_4 = srcConfig.gp_res_4;
            this.gp_res_5 = srcConfig.gp_res_5;
            this.gp_res_6 = srcConfig.gp_res_6;
        }

        /// <summary>
        /// Unlike the parameterless constructor, this sets the numbers to 0 instead of their
        /// defaults, so width, height and max lines stay 0 until they are set or read again.
        /// </summary>
        public void SetAllValuesZero()
        {
            this.pandf_startupConfigPath = "";
            this.pandf_startupConfigFile = "";
            this.fp_mainWindowWidth = 0;
            this.fp_mainWindowHeight = 0;
            this.fp_debug = "";
            this.fp_debupOPC = "";
            this.fp_fehler = "";
            this.fp_information = "";
            this.fp_warnung = "";
            this.gp_view_maxlines = 0;
            this.gp_logpath = "";
            this.gp_log = "";
            this.gp_debugmode = "";
            this.gp_options_pw = "";
            this.gp_auto_logout_sekunden = 0;
            this.gp_res_2 = "";
            this.gp_res_3 = "";
            this.gp_res_4 = "";
            this.gp_res_5 = "";
            this.gp_res_6 = "";
        }

        public System.Exception LastException
        {
            get
            {
                return lastException;
            }
        }

        public string PandF_StartupConfigPath
        {
            get
            {
                return pandf_startupConfigPath;
            }
            set
            {
                pandf_startupConfigPath = value;
            }
        }

        public string PandF_StartupConfigFile
        {
            get
            {
                return pandf_startupConfigFile;
            }
            set
            {
                pandf_startupConfigFile = value;
            }
        }

        /// <summary>
        /// Changes made through these setters reach the config file only for the keys
        /// WriteAppConfig writes; width and height are among those it leaves out.
        /// </summary>
        public int Fp_MainWindowWidth
        {
            get
            {
                return fp_mainWindowWidth;
            }
            set
            {
                fp_mainWindowWidth = value;
            }
        }

        public int Fp_MainWindowHeight
        {
            get
            {
                return fp_mainWindowHeight;
            }
            set
            {
                fp_mainWindowHeight = value;
            }
        }

        public string Fp_debug
        {
            get
            {
                return fp_debug;
            }
            set
            {
                fp_debug = value;
            }
        }

        public string Fp_debupOPC
        {
            get
            {
                return fp_debupOPC;
            }
            set
            {
                fp_debupOPC = value;
            }
        }

        public string Fp_fehler
        {
            get
            {
                return fp_fehler;
            }
            set
            {
                fp_fehler = value;
            }
        }

        public string Fp_information
        {
            get
            {
                return fp_information;
            }
            set
            {
                fp_information = value;
            }
        }

        public string Fp_warnung
        {
            get
            {
                return fp_warnung;
            }
            set
            {
                fp_warnung = value;
            }
        }

        public int Gp_View_Max_Lines
        {
            get
            {
                return gp_view_maxlines;
            }
            set
            {
                gp_view_maxlines = value;
            }
        }

        public string Gp_Logfile_Path
        {
            get
            {
                return gp_logpath;
            }
            set
            {
                gp_logpath = value;
            }
        }

        public string Gp_Log
        {
            get
            {
                return gp_log;
            }
            set
            {
                gp_log = value;
            }


        }

        public string Gp_Debug_Mode
        {
            get
            {
                return gp_debugmode;
            }
            set
            {
                gp_debugmode = value;
            }
        }

        public string Gp_Options_Password
        {
            get
            {
                return gp_options_pw;
            }
            set
            {
                gp_options_pw = value;
            }
        }

        /// <summary>
        /// Read from GP_AutoLogoutSekunden but not written back by WriteAppConfig, like Gp_Res_2 to
        /// Gp_Res_6.
        /// </summary>
        public int Gp_Auto_Logout_Sekunden
        {
            get
            {
                return gp_auto_logout_sekunden;
            }
            set
            {
                gp_auto_logout_sekunden = value;
            }
        }

        public string Gp_Res_2
        {
            get
            {
                return gp_res_2;
            }
            set
            {
                gp_res_2 = value;
            }
        }
        public string Gp_Res_3
        {
            get
            {
                return gp_res_3;
            }
            set
            {
                gp_res_3 = value;
            }
        }
        public string Gp_Res_4
        {
            get
            {
                return gp_res_4;
            }
            set
            {
                gp_res_4 = value;
            }
        }
        public string Gp_Res_5
        {
            get
            {
                return gp_res_5;
            }
            set
            {
                gp_res_5 = value;
            }
        }
        public string Gp_Res_6
        {
            get
            {
                return gp_res_6;
            }
            set
            {
                gp_res_6 = value;
            }
        }
        

        /// <summary>
        /// Returns true in every case; the outcome is in error and LastException. Each numeric
        /// setting has its own try block, so one bad number falls back without stopping the rest.
        /// An exception elsewhere, for example ConfigurationManager failing on a malformed config
        /// file, jumps to the outer catch: fields assigned before it keep their new values and the
        /// rest keep their old ones.
        /// </summary>
        public bool ReadAppConfig(out errorCodes error)
        {
            bool retVal = true;
            error = errorCodes.ERR_OK;

            try
            {
                // AppSettings yields null for a missing key, so each string setting can become
                // null here, replacing the empty string the constructor set.
                pandf_startupConfigPath = ConfigurationManager.AppSettings[PN_PandF_StartupConfigPath];
                pandf_startupConfigFile = ConfigurationManager.AppSettings[PN_PandF_StartupConfigFile];

                try
                {
                    // Example: a missing key gives 1100 through the null check; "1920" gives 1920;
                    // "abc" or "" throws FormatException and "99999999999" throws
                    // OverflowException, and both are caught below to give 1100.
                    fp_mainWindowWidth = (ConfigurationManager.AppSettings[PN_FP_MainWindowWidth] == null) ? FP_MAIN_WINDOW_WIDTH_DEFAULT : Convert.ToInt32(ConfigurationManager.AppSettings[PN_FP_MainWindowWidth]);
                }
                catch (System.Exception)
                {
                    fp_mainWindowWidth = FP_MAIN_WINDOW_WIDTH_DEFAULT;
                }

                try
                {
                    fp_mainWindowHeight = (ConfigurationManager.AppSettings[PN_FP_MainWindowHeight] == null) ? FP_MAIN_WINDOW_HEIGHT_DEFAULT : Convert.ToInt32(ConfigurationManager.AppSettings[PN_FP_MainWindowHeight]);
                }
                catch (System.Exception)
                {
                    fp_mainWindowHeight = FP_MAIN_WINDOW_HEIGHT_DEFAULT;
                }

                fp_debug = ConfigurationManager.AppSettings[PN_FP_Debug];
                fp_debupOPC = ConfigurationManager.AppSettings[PN_FP_DebugOPC];
                fp_fehler = ConfigurationManager.AppSettings[PN_FP_Fehler];
                fp_information = ConfigurationManager.AppSettings[PN_FP_Information];
                fp_warnung = ConfigurationManager.AppSettings[PN_FP_Warnung];
                
                try
                {
                    // Same pattern as width: a missing, empty, non-numeric or out-of-range value
                    // gives 1000, while "500" gives 500.
                    gp_view_maxlines = (ConfigurationManager.AppSettings[PN_GP_View_MaxLines] == null) ? GP_VIEW_MAX_LINES_DEFAULT : Convert.ToInt32(ConfigurationManager.AppSettings[PN_GP_View_MaxLines]);
                }
                catch (System.Exception)
                {
                    gp_view_maxlines = GP_VIEW_MAX_LINES_DEFAULT;
                }

                // A missing or non-numeric GP_AutoLogoutSekunden leaves gp_auto_logout_sekunden
                // at whatever value the object already had.
                try
                {
                    gp_auto_logout_sekunden = (ConfigurationManager.AppSettings[PN_GP_AutoLogoutSekunden] == null) ? gp_auto_logout_sekunden : Convert.ToInt32(ConfigurationManager.AppSettings[PN_GP_AutoLogoutSekunden]);
                }
                catch (System.Exception)
                {
                }

                gp_logpath = ConfigurationManager.AppSettings[PN_GP_LogPath];
                gp_log = ConfigurationManager.AppSettings[PN_GP_Log];
                gp_debugmode = ConfigurationManager.AppSettings[PN_GP_DebugMode];
                gp_options_pw = ConfigurationManager.AppSettings[PN_GP_Options_PW];
                gp_res_2 = ConfigurationManager.AppSettings[PN_GP_Res_2];
                gp_res_3 = ConfigurationManager.AppSettings[PN_GP_Res_3];
                gp_res_4 = ConfigurationManager.AppSettings[PN_GP_Res_4];
                gp_res_5 = ConfigurationManager.AppSettings[PN_GP_Res_5];
                gp_res_6 = ConfigurationManager.AppSettings[PN_GP_Res_6];
            }
            catch (System.Exception e)
            {
                // Reached only for failures outside the per-number try blocks, so a bad number
                // alone never produces ERR_EXCEPTION.
                error = errorCodes.ERR_EXCEPTION;
                lastException = e;
            }

            return retVal;
        }


        /// <summary>
        /// Writes back only the PandF path and file, the FP string keys and the GP view, log,
        /// debug-mode and password keys. Each of those keys must already exist: Settings[key]
        /// yields null for an absent key, the .Value assignment then throws, and the catch records
        /// ERR_EXCEPTION before Save runs, so nothing is saved. Returns true in every case.
        /// </summary>
        public bool WriteAppConfig(out errorCodes error)
        {
            bool retVal = true;
            error = errorCodes.ERR_OK;

            try
            {
                // ConfigurationUserLevel.None opens the executable's own .config file rather than
                // a per-user file, so the process needs write access to that file.
                System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

                config.AppSettings.Settings[PN_PandF_StartupConfigPath].Value = pandf_startupConfigPath;
                config.AppSettings.Settings[PN_PandF_StartupConfigFile].Value = pandf_startupConfigFile;
                
                config.AppSettings.Settings[PN_FP_Debug].Value = fp_debug;
                config.AppSettings.Settings[PN_FP_DebugOPC].Value = fp_debupOPC;
                config.AppSettings.Settings[PN_FP_Fehler].Value = fp_fehler;
                config.AppSettings.Settings[PN_FP_Information].Value = fp_information;
                config.AppSettings.Settings[PN_FP_Warnung].Value = fp_warnung;


                // Stored as ToString text so that ReadAppConfig's Convert.ToInt32 can parse it
                // back, for example 1000 becomes "1000".
                config.AppSettings.Settings[PN_GP_View_MaxLines].Value = gp_view_maxlines.ToString();
                config.AppSettings.Settings[PN_GP_LogPath].Value = gp_logpath;
                config.AppSettings.Settings[PN_GP_Log].Value = gp_log;
                config.AppSettings.Settings[PN_GP_DebugMode].Value = gp_debugmode;
                config.AppSettings.Settings[PN_GP_Options_PW].Value = gp_options_pw;

                // Modified mode saves only the changed settings. RefreshSection drops the cached
                // appSettings so the next ConfigurationManager.AppSettings read, as in
                // ReadAppConfig, sees the saved values instead of those loaded earlier.
                config.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }
            catch (System.Exception e)
            {
                error = errorCodes.ERR_EXCEPTION;
                lastException = e;
            }
            return retVal;
        }
    }
}
