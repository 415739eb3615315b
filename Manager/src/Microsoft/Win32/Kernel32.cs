/*
 * Declares the Win32 Beep function from kernel32 so managed code can sound a tone.
 */
using System;
using System.Runtime.InteropServices;
namespace Microsoft.Win32
{
    class Kernel32
    {
        [DllImport("kernel32", EntryPoint = "Beep", CharSet = CharSet.Ansi, ExactSpelling = false)]
        public static extern bool Beep(UInt32 iFreq, UInt32 iDuration);
        public Kernel32() { }
    }
}
