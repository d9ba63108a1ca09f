/*
 * Starts the application. It installs message-box handlers for unhandled exceptions, allows one
 * instance through a named global mutex, shows a splash form on its own thread, and then runs the
 * main form on the main thread, keeping the mutex until that loop ends.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Userinterface
{
	static class Program
	{
		public static JalvaDex.CFormSplash splashForm;
		public static RadFormMain      g_mainForm;

		/// <summary>
		///  The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			ManualResetEvent splashShown = new ManualResetEvent(false);
			Application.EnableVisualStyles ();
			Application.SetCompatibleTextRenderingDefault(false);

			Application.ThreadException += Application_ThreadException;
			AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

			//prevent multiple instance
			using (Mutex mutex = new Mutex (false, @"Global\" + "SOLNENIADidw"))
			{
				//Exit current if the mutex exist and was signalled
				if (!mutex.WaitOne (0, false))
				{
					// WaitOne with a zero timeout fails at once when another process holds the
					// mutex, so this instance warns and exits before creating any form.
					MessageBox.Show(JalvaDex.Properties.Strings.ErrorMsgSecondInstanceDeniedLauch,
		                            JalvaDex.Properties.Strings.CaptionProgrmStart,
		                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				// The splash gets its own STA thread and message loop, so it keeps running while
				// the main form is built here.
				Thread splashThread = new Thread(new ThreadStart(() =>
				    {
				        splashForm = new JalvaDex.CFormSplash();
				        splashForm.Shown += delegate { splashShown.Set(); };
				        Application.Run(splashForm);
				    }));
				splashThread.SetApartmentState(ApartmentState.STA);
				splashThread.Start();
				// RadFormMain_Load closes the splash through splashForm, so it must be shown first.
				splashShown.WaitOne();

				g_mainForm = new RadFormMain();
				// The main message loop starts only if the form was not disposed during
				// construction.
				if (!g_mainForm.IsDisposed)
				{
				    Application.Run(g_mainForm);
				}
			}
		}

		static void Application_ThreadException(object sender, ThreadExceptionEventArgs exc)
		{
			MessageBox.Show(exc.Exception.Message, string.Format("Unhandled Thread Exception in {0}!", AppDomain.CurrentDomain.FriendlyName));
		}

		static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs exc)
		{
			MessageBox.Show((exc.ExceptionObject as Exception).Message, string.Format("Unhandled UI Exception in {0}", AppDomain.CurrentDomain.FriendlyName));
		}
	}
}
