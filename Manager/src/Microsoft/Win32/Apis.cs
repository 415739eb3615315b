// The following code is a class file used to encapsulate the
// necessary win32 API calls, it also provides a managed interface
// to these APIs so they can be easily implemented in a Windows
// Forms application.

using System.Runtime.InteropServices; 

namespace Microsoft.Win32 
{ 
	public class Apis 
	{ 
        /// <summary>
        /// Calls the ANSI SendMessage with int handles and parameters; wParam and lParam are 32-bit
        /// here.
        /// </summary>
        [DllImport("user32", EntryPoint="SendMessageA")] private static extern int sendMessage(int hwnd,int wMsg,int wParam,int lParam); 
		static public bool SendMessage(int hwnd,int wMsg,int wParam,int lParam)
        {
            // Reply 4370 (WM_SENDINFO + 1) is the acknowledgement; any other reply counts as
            // failure.
            if (sendMessage(hwnd,wMsg,wParam,lParam)==4370)
			{
                return true;
			}
			return false;
        }
	} 
}
