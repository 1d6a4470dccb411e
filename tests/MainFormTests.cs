/*
 * Shows the main form, finds its controls by type, and checks both the combo box contents and the
 * disk record after the slide button is clicked.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using CustomControl;
using Xunit;

namespace WriteProtectedSSD.Tests
{
    public class MainFormTests : DiskFileTest
    {
        // The workers run off the UI thread; their results come back through the message loop.
        static void WaitFor(Func<bool> condition)
        {
            var stopwatch = Stopwatch.StartNew();
            // Polls every 10 ms for at most 10 seconds. The final assert makes a timeout fail
            // instead of passing silently.
            while (!condition() && stopwatch.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Assert.True(condition());
        }

        [Fact]
        public void LoadListsTheDisksAndTheSlideButtonSwitchesProtection()
        {
            using (var form = new MainForm())
            {
                form.Show();
                var comboBox = form.Controls.OfType<ComboBox>().Single();
                var slideButton = form.Controls.OfType<SlideButton>().Single();

                // The button turns checked only after load has scanned the disks, selected disk 3
                // and read back its status of 177.
                WaitFor(() => slideButton.Checked);
                Assert.Equal(new object[] { "3: SSD Model A", "7: SSD Model B" }, comboBox.Items.Cast<object>());
                Assert.Equal(0, comboBox.SelectedIndex);

                slideButton.PerformClick();
                WaitFor(() => !slideButton.Checked);
                Assert.Equal("3;SSD Model A;0;0000;off", Disks[0]);
            }
        }
    }
}
