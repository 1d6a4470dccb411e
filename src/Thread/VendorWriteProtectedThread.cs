/*
 * Enables, disables or reads write protection for one disk through the native SDK. The constructor
 * fixes the disk index, the desired state and a function code. Run loads the library, binds the
 * exports and records the library version. For function 1 it applies the requested state and then
 * reads the resulting status; any other function code only reads the status. Failures set Error
 * and rethrow, and the library is freed on every path.
 */
using System;
using System.Runtime.InteropServices;

namespace Thread
{
    class VendorWriteProtectedThread
    {
        public uint WriteProtectedStatus { get; private set; }
        public string LibraryVersion { get; private set; }
        public bool Error { get; private set; } = false;

        bool IsEnable;
        uint PhysicalNumberIndex;
        uint Function;

        SDK.SmartSDK.pGetLibraryVersion SDKGetLibraryVersion;
        SDK.SmartSDK.pGetErrorMessage SDKGetErrorMessage;
        SDK.SmartSDK.pEnableWriteProtected SDKEnableWriteProtected;
        SDK.SmartSDK.pDisableWriteProtected SDKDisableWriteProtected;
        SDK.SmartSDK.pGetWriteProtectedStatus SDKGetWriteProtectedStatus;

        /// <summary>
        /// With the defaults, function is 1 and enable is false, so a caller that passes only an
        /// index disables protection.
        /// </summary>
        public VendorWriteProtectedThread(uint physicalNumberIndex, bool enable = false, uint function = 1)
        {
            PhysicalNumberIndex = physicalNumberIndex;
            IsEnable = enable;
            Function = function;
        }

        public void Run()
        {
            var libPtr = SDK.WinAPI.LoadLibrary("WriteProtectedSDK_SSD_Win32.dll");
            try
            {
                if (libPtr == 0)
                {
                    throw new Exception("Load WriteProtectedSDK_SSD_Win32.dll have failed.");
                }

                SDKGetLibraryVersion = (SDK.SmartSDK.pGetLibraryVersion)Marshal.GetDelegateForFunctionPointer(SDK.WinAPI.GetProcAddress(libPtr, "GetLibraryVersion"), typeof(SDK.SmartSDK.pGetLibraryVersion));
                SDKGetErrorMessage = (SDK.SmartSDK.pGetErrorMessage)Marshal.GetDelegateForFunctionPointer(SDK.WinAPI.GetProcAddress(libPtr, "GetErrorMessage"), typeof(SDK.SmartSDK.pGetErrorMessage));
                SDKEnableWriteProtected = (SDK.SmartSDK.pEnableWriteProtected)Marshal.GetDelegateForFunctionPointer(SDK.WinAPI.GetProcAddress(libPtr, "EnableWriteProtected"), typeof(SDK.SmartSDK.pEnableWriteProtected));
                SDKDisableWriteProtected = (SDK.SmartSDK.pDisableWriteProtected)Marshal.GetDelegateForFunctionPointer(SDK.WinAPI.GetProcAddress(libPtr, "DisableWriteProtected"), typeof(SDK.SmartSDK.pDisableWriteProtected));
                SDKGetWriteProtectedStatus = (SDK.SmartSDK.pGetWriteProtectedStatus)Marshal.GetDelegateForFunctionPointer(SDK.WinAPI.GetProcAddress(libPtr, "GetWriteProtectedStatus"), typeof(SDK.SmartSDK.pGetWriteProtectedStatus));

                string error_message = "";

                LibraryVersion = Marshal.PtrToStringAnsi(SDKGetLibraryVersion());

                // For example, new VendorWriteProtectedThread(2, true) enables protection on disk
                // 2 and then stores its status; passing function 0 leaves the disk unchanged and
                // only stores the status.
                switch (Function)
                {
                    case 1:
                        if (IsEnable)
                        {
                            // A result of 1 counts as failure; the message is kept rather than
                            // thrown so the status is still read afterwards.
                            if (SDKEnableWriteProtected((ushort)PhysicalNumberIndex) == 1)
                            {
                                error_message = Marshal.PtrToStringAnsi(SDKGetErrorMessage());
                            }
                        }
                        else
                        {
                            if (SDKDisableWriteProtected((ushort)PhysicalNumberIndex) == 1)
                            {
                                error_message = Marshal.PtrToStringAnsi(SDKGetErrorMessage());
                            }
                        }

                        // Refreshed even when the change failed, so it holds the status the SDK
                        // reports after the attempt when the exception is thrown.
                        WriteProtectedStatus = SDKGetWriteProtectedStatus((ushort)PhysicalNumberIndex);
                        break;

                    default:
                        WriteProtectedStatus = SDKGetWriteProtectedStatus((ushort)PhysicalNumberIndex);
                        break;

                }

                // The stored SDK message is raised only after the status has been captured.
                if (error_message != "")
                    throw new Exception(error_message);

            }
            catch (Exception)
            {
                Error = true;
                throw;
            }
            finally
            {
                SDK.WinAPI.FreeLibrary(libPtr);
            }

        }
    }
}
