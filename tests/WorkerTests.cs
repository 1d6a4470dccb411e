/*
 * Runs each worker directly on the test thread against the disk records, then checks both the
 * worker's properties and the resulting record text. Each record line holds the disk number, model
 * name, status, password and an on or off switch, so a test can tell exactly which field a worker
 * changed.
 */
using System;
using Xunit;

namespace WriteProtectedSSD.Tests
{
    public class WorkerTests : DiskFileTest
    {
        [Fact]
        public void DiskListMapsEachDiskToItsModelName()
        {
            var worker = new Thread.PhysicalDiskListThread();
            worker.Run();

            Assert.Equal(new[] { 3, 7 }, worker.DiskList);
            Assert.Equal("SSD Model A", worker.DeviceModelNameMap[3]);
            Assert.Equal("SSD Model B", worker.DeviceModelNameMap[7]);
            Assert.Equal("1.0.0 (stand-in)", worker.LibraryVersion);
            Assert.False(worker.Error);
        }

        [Fact]
        public void FailedScanSetsErrorAndThrowsTheSdkMessage()
        {
            // Points the scan at a file that doesn't exist, so it fails. Run then sets Error,
            // rethrows the message and leaves DiskList empty.
            Environment.SetEnvironmentVariable("SSD_DISK_FILE", DiskFile + ".missing");
            var worker = new Thread.PhysicalDiskListThread();

            var error = Assert.Throws<Exception>(worker.Run);

            Assert.Equal("The disk file \"" + DiskFile + ".missing\" can't be read.", error.Message);
            Assert.True(worker.Error);
            Assert.Empty(worker.DiskList);
        }

        [Fact]
        public void ReadingTheStatusChangesNothing()
        {
            // Function 0 only reads, so the record keeps its status field of 177.
            var worker = new Thread.VendorWriteProtectedThread(3, false, 0);
            worker.Run();

            Assert.Equal(177u, worker.WriteProtectedStatus);
            Assert.Equal("3;SSD Model A;177;0000;off", Disks[0]);
        }

        [Fact]
        public void SwitchingProtectionOnAndOffReadsTheNewStatusBack()
        {
            // Without a function argument the worker switches protection and then reads it back.
            // The status field becomes 177 on enable and 0 on disable.
            var enable = new Thread.VendorWriteProtectedThread(7, true);
            enable.Run();
            Assert.Equal(177u, enable.WriteProtectedStatus);
            Assert.Equal("7;SSD Model B;177;1234;on", Disks[1]);

            var disable = new Thread.VendorWriteProtectedThread(7, false);
            disable.Run();
            Assert.Equal(0u, disable.WriteProtectedStatus);
            Assert.Equal("7;SSD Model B;0;1234;on", Disks[1]);
        }

        [Fact]
        public void SwitchingAnUnknownDiskThrowsItsMessageAfterReadingTheStatus()
        {
            // Disk 5 is not in the records, so the read gives 0 before the switch fails and sets
            // Error.
            var worker = new Thread.VendorWriteProtectedThread(5, true);

            var error = Assert.Throws<Exception>(worker.Run);

            Assert.Equal("Physical disk 5 is not found.", error.Message);
            Assert.Equal(0u, worker.WriteProtectedStatus);
            Assert.True(worker.Error);
        }

        [Fact]
        public void SetupPasswordLiftsProtectionAndRestoresIt()
        {
            // The old password 0000 matches disk 3, so the new one is stored and the status ends
            // at 177, as it was before.
            var worker = new Thread.SetupPasswordThread(3, "0000", "4321");
            worker.Run();

            Assert.Equal(177u, worker._WriteProtectedStatus);
            Assert.Equal("3;SSD Model A;177;4321;off", Disks[0]);
        }

        [Fact]
        public void WrongPasswordFailsAndLeavesTheDiskAsItWas()
        {
            // 1234 is not disk 3's password and 0000 is not disk 7's, so both workers throw and
            // each record stays unchanged.
            var setup = new Thread.SetupPasswordThread(3, "1234", "4321");
            Assert.Equal("The password of physical disk 3 is wrong.", Assert.Throws<Exception>(setup.Run).Message);
            Assert.True(setup.Error);
            Assert.Equal("3;SSD Model A;177;0000;off", Disks[0]);

            var switchPassword = new Thread.SwitchPasswordThread(7, "0000");
            Assert.Equal("The password of physical disk 7 is wrong.", Assert.Throws<Exception>(switchPassword.Run).Message);
            Assert.True(switchPassword.Error);
            Assert.Equal("7;SSD Model B;0;1234;on", Disks[1]);
        }

        [Fact]
        public void SwitchPasswordTurnsTheDisksPasswordSwitch()
        {
            // With disk 7's correct password the last field flips from on to off, and nothing else
            // changes.
            var worker = new Thread.SwitchPasswordThread(7, "1234");
            worker.Run();

            Assert.Equal("7;SSD Model B;0;1234;off", Disks[1]);
            Assert.False(worker.Error);
        }
    }
}
