/*
 * Switches the password of one disk through the native SDK, which is loaded only for the duration
 * of a single Run call. Run binds the library exports and records the library version. It then
 * calls SwitchPassword with the stored index and password and turns a failing result into an
 * exception that carries the SDK's error text. Any failure sets Error and rethrows, and the
 * library is freed in the finally block.
 */
using System;
using System.Runtime.InteropServices;

namespace Thread
{
    class SwitchPasswordThread
    {
        public uint _WriteProtectedStatus { get; private set; }
        public string _LibraryVersion { get; private set; }
        public bool Error { get; private set; } = false;

        uint _PhysicalNumberIndex;
        string _Password;

        SDK.SmartSDK.pGetLibraryVersion SDKGetLibraryVersion;
        SDK.SmartSDK.pGetErrorMessage SDKGetErrorMessage;
        SDK.SmartSDK.pEnableWriteProtected SDKEnableWriteProtected;
        SDK.SmartSDK.pDisableWriteProtected SDKDisableWriteProtected;
        SDK.SmartSDK.pGetWriteProtectedStatus SDKGetWriteProtectedStatus;
        SDK.SmartSDK.pSwitchPassword SDKFunctionSwitchPassword;
        SDK.SmartSDK.pSetupPassword SDKSetupPassword;

        public SwitchPasswordThread(uint physicalNumberIndex, string Password)
        {
            _PhysicalNumberIndex = physicalNumberIndex;
            _Password = Password;
        }

        public void Run()
        {
            var libPtr = SDK.WinAPI.LoadLibrary("WriteProtectedSDK_SSD_Win32.dll");
            try
            {
                // A zero handle means the library could not be loaded; the exception passes
                // through the catch block, so Error is still set.
                if (libPtr == 0)
                {
                    throw new Exception("Load WriteProtectedSDK_SSD_Win32.dll have failed.");
                }

                SDKGetLibraryVersion = (SDK.SmartSDK.pGetLibraryVersion)Marshal.GetDelegateForFunctionPointer(SDK.WinAPI.GetProcAddress(libPtr, "GetLibraryVersion"), typeof(SDK.SmartSDK.pGetLibraryVersion));
                SDKGetErrorMessage = (SDK.SmartSDK.pGetErrorMessage)Marshal.GetDelegateForFunctionPointer(SDK.WinAPI.GetProcAddress(libPtr, "GetErrorMessage"), typeof(SDK.SmartSDK.pGetErrorMessage));
                SDKEnableWriteProtected = (SDK.SmartSDK.pEnableWriteProtected)Marshal.GetDelegateForFunctionPointer(SDK.WinAPI.GetProcAddress(libPtr, "EnableWriteProtected"), typeof(SDK.SmartSDK.pEnableWriteProtected));
                SDKDisableWriteProtected = (SDK.SmartSDK.pDisableWriteProtected)Marshal.GetDelegateForFunctionPointer(SDK.WinAPI.GetProcAddress(libPtr, "DisableWriteProtected"), typeof(SDK.SmartSDK.pDisableWriteProtected));
                SDKGetWriteProtectedStatus = (SDK.SmartSDK.pGetWriteProtectedStatus)Marshal.GetDelegateForFunctionPointer(SDK.WinAPI.GetProcAddress(libPtr, "GetWriteProtectedStatus"), typeof(SDK.SmartSDK.pGetWriteProtectedStatus));
                SDKSetupPassword = (SDK.SmartSDK.pSetupPassword)Marshal.GetDelegateForFunctionPointer(SDK.WinAPI.GetProcAddress(libPtr, "SetupPassword"), typeof(SDK.SmartSDK.pSetupPassword));
                SDKFunctionSwitchPassword = (SDK.SmartSDK.pSwitchPassword)Marshal.GetDelegateForFunctionPointer(SDK.WinAPI.GetProcAddress(libPtr, "SwitchPassword"), typeof(SDK.SmartSDK.pSwitchPassword));

                string error_message = "";

                // PtrToStringAnsi copies the native version string into a managed string before
                // the library is released.
                _LibraryVersion = Marshal.PtrToStringAnsi(SDKGetLibraryVersion());

                // A true result from SwitchPassword is read as failure, and the SDK's error
                // message is fetched right away while the library is still loaded.
                if (SDKFunctionSwitchPassword((ushort)_PhysicalNumberIndex, _Password))
                {
                    error_message = Marshal.PtrToStringAnsi(SDKGetErrorMessage());
                }

                // If the fetched error text is empty, the call counts as successful even after a
                // true result.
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
                // Runs after both success and failure, so each Run loads and unloads the library
                // once.
                SDK.WinAPI.FreeLibrary(libPtr);
            }

        }
    }
}
