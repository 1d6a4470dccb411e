using System;
using System.IO;
using Xunit;

// The stand-in SDK reads its disk file from the process environment, which all tests share.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WriteProtectedSSD.Tests
{
    /// <summary>
    /// Points the stand-in SDK at a disk file of its own: disk 3 protected, disk 7 not.
    /// </summary>
    public abstract class DiskFileTest : IDisposable
    {
        protected readonly string DiskFile = Path.GetTempFileName();

        protected DiskFileTest()
        {
            File.WriteAllLines(DiskFile, new[] { "3;SSD Model A;177;0000;off", "7;SSD Model B;0;1234;on" });
            Environment.SetEnvironmentVariable("SSD_DISK_FILE", DiskFile);
        }

        protected string[] Disks => File.ReadAllLines(DiskFile);

        public void Dispose() => File.Delete(DiskFile);
    }
}
