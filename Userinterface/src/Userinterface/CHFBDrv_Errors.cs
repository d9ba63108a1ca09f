/*
 * Loads SOLNENIAErr.dll as a data file once, in the constructor, and uses FormatMessage to turn an
 * error ID into its text, with the system message table searched as well. Callers get a bool for
 * success and the text through a ref parameter.
 */
using System;
using System.Runtime.InteropServices;

namespace Userinterface
{
	/// <summary>
	/// Looks up error texts in the message table of SOLNENIAErr.dll.
	/// </summary>
	class CHFBDrv_Errors
	{
		public const string MsgBoxCaptionText_VELRIRO_Error = "VELRIRO reports the following error:";
		[DllImport("kernel32.dll", SetLastError = true)]
		static extern IntPtr LoadLibraryEx(string lpFileName, IntPtr hFile,
			int dwFlags);

		[DllImport("kernel32.dll", SetLastError = true)]
		static extern uint FormatMessage(uint dwFlags,
						   IntPtr lpSource, Int32 dwMessageId, uint dwLanguageId,
						   ref IntPtr lpBuffer, UInt32 nSize, IntPtr Arguments);
		/// <summary>
		/// Win32 FormatMessage flag values; only ALLOCATE_BUFFER, IGNORE_INSERTS, FROM_SYSTEM and
		/// FROM_HMODULE are combined below.
		/// </summary>
		const uint FORMAT_MESSAGE_ALLOCATE_BUFFER = 256;
		const uint FORMAT_MESSAGE_IGNORE_INSERTS = 512;
		const uint FORMAT_MESSAGE_FROM_STRING = 1024;
		const uint FORMAT_MESSAGE_FROM_HMODULE = 2048;
		const uint FORMAT_MESSAGE_FROM_SYSTEM = 4096;
		const uint FORMAT_MESSAGE_ARGUMENT_ARRAY = 8192;

		const uint FORMAT_MESSAGE_MAX_WIDTH_MASK = 255;
		private IntPtr m_hErrorDll;
		const uint LANG_NEUTRAL = 0;
		/// <summary>
		/// LoadLibraryEx flag that maps the module as a data file, so its resources can be read
		/// without running its code.
		/// </summary>
		private const int DATAFILE = 2;

		private int lastWin32Error = 0;

		public CHFBDrv_Errors()
		{
			// The handle is kept for the object's lifetime; if loading fails, it is IntPtr.Zero.
			m_hErrorDll = LoadLibraryEx("SOLNENIAErr.dll", IntPtr.Zero, DATAFILE);

		}

		public bool GetTextFromErrorId(int errorID, ref string msgText)
		{
			bool retVal = true;
			uint ret1 = 0;
			IntPtr lpBuffer = new IntPtr();
			lpBuffer = IntPtr.Zero;
			string[] insertString = { "aa" };

			// FormatMessage allocates the buffer itself and stores its address in lpBuffer.
			// IGNORE_INSERTS leaves any %n placeholders in the text as they are, and because the
			// max-width flag is not passed, line breaks in the table entry stay in the result.
			ret1 = FormatMessage(FORMAT_MESSAGE_ALLOCATE_BUFFER | FORMAT_MESSAGE_IGNORE_INSERTS | FORMAT_MESSAGE_FROM_SYSTEM | FORMAT_MESSAGE_FROM_HMODULE,
				m_hErrorDll, errorID, LANG_NEUTRAL, ref lpBuffer, 0, IntPtr.Zero);


			// Zero means no text was found or the call failed; the Win32 error is saved in a
			// private field and msgText is set to an empty string.
			if (ret1 == 0)
			{
				this.lastWin32Error = Marshal.GetLastWin32Error();
				retVal = false;
				msgText = "";
			}
			else
			{
				// The DllImport uses the default ANSI character set, so the text is read as ANSI
				// before the buffer is released.
				msgText = Marshal.PtrToStringAnsi(lpBuffer);
				Marshal.FreeHGlobal(lpBuffer);
				retVal = true;
			}

			return retVal;
		}

	};
}
