/*
 * Appends text lines to one log file per day, and offers level-prefixed shortcuts that all go
 * through Log. Each entry is written as date, time and message. A file held by another writer is
 * retried every 100 ms until the write succeeds or fails with a different error. Other failures
 * show a message box only when Log is called on the form's own thread.
 */
using IxroTra;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Userinterface
{
    public class CErrorLogger
    {
        private RadFormMain parentForm;
        private string basePathAndNamePrefix;
        private const int ERROR_SHARING_VIOLATION = 32;
        private const int ERROR_LOCK_VIOLATION = 33;

        public CErrorLogger(RadFormMain parent, string basePathAndNamePrefix)
        {
            parentForm = parent;
            this.basePathAndNamePrefix = basePathAndNamePrefix;
        }

        /// <summary>
        /// Each attempt opens, appends to and closes the file, so no handle is held between
        /// entries.
        /// </summary>
        public void Log(string logMessage)
        {
            int errorValue = 0;
            do
            {
                try
                {
                    DateTime systemTime = System.DateTime.Now;
                    string fileDateFormat = "yyyy_MM_dd";
                    string displayDateFormat = "dd.MM.yyyy";
                    string timeFormat = "HH:mm:ss";

                    string fileDate = systemTime.ToString(fileDateFormat);
                    string displayDate = systemTime.ToString(displayDateFormat);
                    string displayTime = systemTime.ToString(timeFormat);

                    // The name changes with the day: prefix + "HFBDIDW_" + year_month_day +
                    // ".log", so entries after midnight go to a new file.
                    string logFileName = this.basePathAndNamePrefix + "HFBDIDW_" + fileDate + ".log";

                    // This text is always added, making the file longer over time
                    // if it is not deleted.
                    try
                    {
                        using (System.IO.StreamWriter sw = System.IO.File.AppendText(logFileName))
                        {
                            sw.WriteLine("{0} {1} {2}", displayDate, displayTime, logMessage);
                            sw.Flush();
                            sw.Close();
                        }
                        errorValue = 0;
                    }
                    catch (System.IO.IOException exIO)
                    {
                        // The low 16 bits of the HRESULT are the Win32 error code, 32 for a
                        // sharing violation and 33 for a lock violation. Any other I/O error ends
                        // the loop, and the entry is not written.
                        errorValue = Marshal.GetHRForException(exIO) & 0xffff;

                        if (errorValue == ERROR_LOCK_VIOLATION || errorValue == ERROR_SHARING_VIOLATION)
                        {
                            Thread.Sleep(100);
                        }
                    }
                }
                catch (Exception exc)
                {
                    // errorValue is not changed here, so after an earlier sharing or lock
                    // violation this failure is retried as well. From any other thread the failure
                    // is not reported.
                    if (!parentForm.InvokeRequired)
                    {
                        RadMessageBox.Show(parentForm,
                        string.Format(	"Laufzeitfehler beim schreiben in die Log-Datei!\n{0}", exc.Message),
                        "",
                        MessageBoxButtons.OK,
                        RadMessageIcon.Error,
                        MessageBoxDefaultButton.Button1);
                    }
                }
            } while ((errorValue == ERROR_SHARING_VIOLATION) || (errorValue == ERROR_LOCK_VIOLATION));
        }

        /// <summary>
        /// The shortcuts differ only in the prefix placed before the text: I, W, E, D1, D2, D3 and,
        /// further down, L.
        /// </summary>
        public void LogInformation(string logText)
        {
            Log("I  " + logText);
        }
        public void LogWarning(string logText)
        {
            Log("W  " + logText);
        }
        public void LogError(string logText)
        {
            Log("E  " + logText);
        }
        public void LogDebug1(string logText)
        {
            Log("D1  " + logText);
        }
        public void LogDebug2(string logText)
        {
            Log("D2  " + logText);
        }
        public void LogDebug3(string logText)
        {
            Log("D3  " + logText);
        }
        /// <summary>
        /// Writes the exception's full ToString, which includes its type, message and stack trace.
        /// </summary>
        public void LogException(Exception exc)
        {
            this.Log(string.Format("Exc {0}", exc.ToString()));
        }

        public void LogException(Exception exc, string tableName)
        {
            Log(string.Format("Exc {0}", exc.ToString()));
        }

        /// <summary>
        /// For a SqlException argument, C# picks this overload over the Exception one; the entry
        /// written is the same.
        /// </summary>
        public void LogException(System.Data.SqlClient.SqlException sqlExc, string tableName)
        {
            Log(string.Format("Exc {0}", sqlExc.ToString()));
        }

        public void LogLogin(string logText)
        {
            Log("L  " + logText);
        }
    }
}
