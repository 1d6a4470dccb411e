/*
 * Changes a disk's password through the native SDK and lifts write protection around the change
 * when the disk reports status 177. Run loads the library, binds the needed exports, and records
 * the library version and the disk's current protection status. With status 177 it disables
 * protection, calls SetupPassword, then re-enables protection; otherwise it only calls
 * SetupPassword. Failures set Error and rethrow, and the library is freed on every path.
 */
using System;
using System.Runtime.InteropServices;

namespace Thread
{
    class SetupPasswordThread
    {
        public uint _WriteProtectedStatus { get; private set; }
        public string _LibraryVersion { get; private set; }
        public bool Error { get; private set; } = false;

        uint _PhysicalNumberIndex;
        string _Password;
        string _NewPassword;

        SDK.SmartSDK.pGetLibraryVersion SDKGetLibraryVersion;
        SDK.SmartSDK.pGetErrorMessage SDKGetErrorMessage;
        SDK.SmartSDK.pEnableWriteProtected SDKEnableWriteProtected;
        SDK.SmartSDK.pDisableWriteProtected SDKDisableWriteProtected;
        SDK.SmartSDK.pGetWriteProtectedStatus SDKGetWriteProtectedStatus;
        SDK.SmartSDK.pSetupPassword SDKSetupPassword;

        /// <summary>
        /// The index is cast to ushort at each SDK call, which keeps only its low 16 bits.
        /// </summary>
        public SetupPasswordThread(uint physicalNumberIndex, string Password, string NewPassword)
        {
            _PhysicalNumberIndex = physicalNumberIndex;
            _Password = Password;
            _NewPassword = NewPassword;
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
                SDKSetupPassword = (SDK.SmartSDK.pSetupPassword)Marshal.GetDelegateForFunctionPointer(SDK.WinAPI.GetProcAddress(libPtr, "SetupPassword"), typeof(SDK.SmartSDK.pSetupPassword));

                string error_message = "";

                _LibraryVersion = Marshal.PtrToStringAnsi(SDKGetLibraryVersion());

                // The status is read once, before any change, and both the disable and re-enable
                // steps key off this same stored value.
                _WriteProtectedStatus = SDKGetWriteProtectedStatus((ushort)_PhysicalNumberIndex);

                if (_WriteProtectedStatus == 177)
                {
                    // A result of 1 from DisableWriteProtected counts as failure and aborts before
                    // the password is touched.
                    if (SDKDisableWriteProtected((ushort)_PhysicalNumberIndex) == 1)
                    {
                        error_message = Marshal.PtrToStringAnsi(SDKGetErrorMessage());
                        throw new Exception(error_message);
                    }
                }

                // A true result leads to the error text being stored rather than thrown, so the
                // re-enable step below still runs and protection is restored before the failure is
                // reported.
                if (SDKSetupPassword((ushort)_PhysicalNumberIndex, _Password, _NewPassword))
                {
                    error_message = Marshal.PtrToStringAnsi(SDKGetErrorMessage());
                }

                if (_WriteProtectedStatus == 177)
                {
                    // If re-enabling fails, its message replaces any stored password error and is
                    // thrown at once.
                    if (SDKEnableWriteProtected((ushort)_PhysicalNumberIndex) == 1)
                    {
                        error_message = Marshal.PtrToStringAnsi(SDKGetErrorMessage());
                        throw new Exception(error_message);
                    }
                }

                // An empty message means no step recorded an error; otherwise the deferred
                // password error is raised here.
                if (error_message != "")
                    throw new Exception(error_message);

            }
            catch (Exception)
            {
                // Error is set before rethrowing so it can be checked after the exception is
                // caught.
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
