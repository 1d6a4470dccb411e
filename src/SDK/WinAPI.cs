using System.Runtime.InteropServices;

namespace SDK
{
    /// <summary>
    /// kernel32's loader, with which the workers load the SDK at run time. nint holds a whole
    /// handle in a 64-bit process.
    /// </summary>
    class WinAPI
    {
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern nint LoadLibrary(string lpFileName);

        [DllImport("kernel32.dll")]
        public static extern nint GetProcAddress(nint hModule, string lpProcName);

        [DllImport("kernel32.dll")]
        public static extern bool FreeLibrary(nint hModule);
    }
}
