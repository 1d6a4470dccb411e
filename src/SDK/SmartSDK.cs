using System;

namespace SDK
{
    /// <summary>
    /// Signatures of the exports of WriteProtectedSDK_SSD_Win32.dll, which the workers look up
    /// with WinAPI.GetProcAddress.
    /// </summary>
    class SmartSDK
    {
        // Each returns a pointer to an ANSI string owned by the library.
        public delegate IntPtr pGetLibraryVersion();
        public delegate IntPtr pGetModelName();
        public delegate IntPtr pGetErrorMessage();

        // Fills the PHYSICAL_DISK behind the pointer; 0 is success.
        public delegate int pScanPhysicalDisk(IntPtr physicalDisk);
        // Selects the disk that GetModelName then describes; 0 is success.
        public delegate int pGetSmartInfo(ushort physicalNumber);

        // 1 is failure.
        public delegate int pEnableWriteProtected(ushort physicalNumber);
        public delegate int pDisableWriteProtected(ushort physicalNumber);
        // 177 means that write protection is on.
        public delegate uint pGetWriteProtectedStatus(ushort physicalNumber);

        // True is failure.
        public delegate bool pSetupPassword(ushort physicalNumber, string password, string newPassword);
        public delegate bool pSwitchPassword(ushort physicalNumber, string password);
    }
}
