/*
 * Wraps the user32 SendMessageA call so that callers get a bool instead of the raw int the call
 * returns.
 */
namespace Microsoft.Win32
{
    // ---------- ----------
    // Description:
    // APIs
    public class Apis
    {
        // ---------- ----------
        // Description:
        // Message of system APIs
        [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "SendMessageA")]
        private static extern int sendMessage(int hwnd, int wMsg,
                                    int wParam, int lParam);
        // ---------- ----------
        // Description:
        // System APIs
        public static bool SendMessage(int hwnd, int wMsg,
                                    int wParam, int lParam)
        {
            // Only a raw result of exactly 4370 counts as true; any other value, including zero,
            // yields false.
            if (sendMessage(hwnd, wMsg, wParam, lParam) == 4370)
                return true;
            else
                return false;
        }
    }
}
