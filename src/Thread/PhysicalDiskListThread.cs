/*
 * Lists physical disks through a native SDK loaded at run time and records each disk's model name.
 * Run loads the library and binds its exports to delegates. It then reads the library version, has
 * the SDK fill an unmanaged disk-number buffer, copies the numbers into DiskList and calls
 * GetAllDeviceModelName. Any failure sets Error and rethrows. The buffer and library are released
 * on every path, so the delegate fields should not be called after Run returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Thread
{
    /// <summary>
    /// Sequential layout with Pack = 1 gives the native image the SDK writes into: one int count
    /// followed by 32 inline ints, 132 bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct PHYSICAL_DISK
    {
        public int LengthOfPhysicalDiskNumber;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public int[] PhysicalDiskNumber;

        /// <summary>
        /// Sets the count and all 32 slots to Value, so Run's -1 marks every entry as unset before
        /// the scan.
        /// </summary>
        public PHYSICAL_DISK(int Value)
        {
            LengthOfPhysicalDiskNumber = Value;
            PhysicalDiskNumber = Enumerable.Repeat(Value, 32).ToArray();
        }
    }

    class PhysicalDiskListThread
    {
        public string LibraryVersion { get; private set; }
        public bool Error { get; private set; } = false;
        public List<int> DiskList { get; private set; } = new List<int>();
        public Dictionary<int, string> DeviceModelNameMap { get; private set; } = new Dictionary<int, string>();

        SDK.SmartSDK.pGetSmartInfo SDKGetSmartInfo;
        SDK.SmartSDK.pScanPhysicalDisk SDKScanPhysicalDisk;
        SDK.SmartSDK.pGetLibraryVersion SDKGetLibraryVersion;
        SDK.SmartSDK.pGetModelName SDKGetModelName;
        SDK.SmartSDK.pGetErrorMessage SDKGetErrorMessage;

        public PhysicalDiskListThread()
        {

        }

        public void Run()
        {
            var _PhysicalDisk = new PHYSICAL_DISK(-1);
            // The struct is copied into unmanaged memory because the SDK takes a pointer; the
            // finally block frees this buffer.
            var _PhysicalDiskPtr = Marshal.AllocHGlobal(Marshal.SizeOf(_PhysicalDisk));
            Marshal.StructureToPtr(_PhysicalDisk, _PhysicalDiskPtr, false);

            var libPtr = SDK.WinAPI.LoadLibrary("WriteProtectedSDK_SSD_Win32.dll");
            try
            {
                if (libPtr == 0)
                {
                    throw new Exception("Load WriteProtectedSDK_SSD_Win32.dll have failed.");
                }

                SDKGetSmartInfo = (SDK.SmartSDK.pGetSmartInfo)Marshal.GetDelegateForFunctionPointer(SDK.WinAPI.GetProcAddress(libPtr, "GetSmartInfo"), typeof(SDK.SmartSDK.pGetSmartInfo));
                SDKScanPhysicalDisk = (SDK.SmartSDK.pScanPhysicalDisk)Marshal.GetDelegateForFunctionPointer(SDK.WinAPI.GetProcAddress(libPtr, "ScanPhysicalDisk"), typeof(SDK.SmartSDK.pScanPhysicalDisk));
                SDKGetLibraryVersion = (SDK.SmartSDK.pGetLibraryVersion)Marshal.GetDelegateForFunctionPointer(SDK.WinAPI.GetProcAddress(libPtr, "GetLibraryVersion"), typeof(SDK.SmartSDK.pGetLibraryVersion));
                SDKGetModelName = (SDK.SmartSDK.pGetModelName)Marshal.GetDelegateForFunctionPointer(SDK.WinAPI.GetProcAddress(libPtr, "GetModelName"), typeof(SDK.SmartSDK.pGetModelName));
                SDKGetErrorMessage = (SDK.SmartSDK.pGetErrorMessage)Marshal.GetDelegateForFunctionPointer(SDK.WinAPI.GetProcAddress(libPtr, "GetErrorMessage"), typeof(SDK.SmartSDK.pGetErrorMessage));

                LibraryVersion = Marshal.PtrToStringAnsi(SDKGetLibraryVersion());

                // Zero means the scan succeeded and the buffer is copied back into a managed
                // struct; any other result turns the SDK's error text into the exception.
                if (SDKScanPhysicalDisk(_PhysicalDiskPtr) == 0)
                {
                    _PhysicalDisk = Marshal.PtrToStructure<PHYSICAL_DISK>(_PhysicalDiskPtr);

                    // Only the first LengthOfPhysicalDiskNumber entries are disk numbers; a count
                    // of 0 leaves DiskList empty.
                    for (uint i = 0; i < _PhysicalDisk.LengthOfPhysicalDiskNumber; i++)
                    {
                        DiskList.Add(_PhysicalDisk.PhysicalDiskNumber[i]);
                    }
                }
                else
                {
                    throw new Exception(Marshal.PtrToStringAnsi(SDKGetErrorMessage()));
                }

                // Must run after DiskList is filled and before the library is freed, since it uses
                // both.
                GetAllDeviceModelName();
            }
            catch (Exception)
            {
                Error = true;
                throw;
            }
            finally
            {
                Marshal.FreeHGlobal(_PhysicalDiskPtr);
                SDK.WinAPI.FreeLibrary(libPtr);
            }
        }

        private void GetAllDeviceModelName()
        {
            int count = DiskList.Count();
            for (int i = 0; i < count; i++)
            {
                // SMART info is fetched for the disk first, and GetModelName then reports that
                // disk's model; disks whose query returns nonzero get no map entry.
                if (SDKGetSmartInfo((ushort)DiskList[i]) == 0)
                {
                    // Dictionary.Add throws on a disk number already present, so a duplicate in
                    // DiskList ends Run with Error set.
                    DeviceModelNameMap.Add(DiskList[i], Marshal.PtrToStringAnsi(SDKGetModelName()));
                }
            }
        }

    }
}
