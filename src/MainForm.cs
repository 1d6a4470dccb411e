/*
 * Lets the user pick a physical disk, read and toggle its write protection, and set up or switch
 * its password. Load runs the disk scan and fills the combo box, and selecting an entry starts a
 * status read. Every action that can change the disk ends with another read, so the slide button
 * is set from what the worker reads back. PhysicalNumber maps the combo box index back to the
 * scanned disk number, so the items must stay in DiskList order.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WriteProtectedSSD
{
    /// <summary>
    /// Lists the disks, shows and switches the chosen disk's write protection, and sets up or
    /// switches its password. Every worker runs off the UI thread.
    /// </summary>
    public partial class MainForm : Form
    {
        Thread.PhysicalDiskListThread PhysicalDiskList;

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Needs a selection: with SelectedIndex at -1 the list lookup throws, which is why the
        /// click handlers return early when nothing is chosen.
        /// </summary>
        uint PhysicalNumber => (uint)PhysicalDiskList.DiskList[comboBoxDisk.SelectedIndex];

        /// <summary>
        /// A worker's exception is shown with its message, and the window goes on.
        /// </summary>
        private async Task RunWorker(Action run)
        {
            try
            {
                await Task.Run(run);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows the status that the worker read back, even when it failed.
        /// </summary>
        private async Task RunWriteProtected(Thread.VendorWriteProtectedThread worker)
        {
            await RunWorker(worker.Run);
            slideButtonWriteProtected.Checked = worker.WriteProtectedStatus == 177;
        }

        private async void MainForm_Load(object sender, EventArgs e)
        {
            PhysicalDiskList = new Thread.PhysicalDiskListThread();
            // A failed scan shows its message here and leaves DiskList empty, so no items are
            // added and no disk gets selected.
            await RunWorker(PhysicalDiskList.Run);
            labelVersion.Text = "SDK version: " + PhysicalDiskList.LibraryVersion;
            foreach (var number in PhysicalDiskList.DiskList)
            {
                comboBoxDisk.Items.Add(PhysicalDiskList.DeviceModelNameMap.TryGetValue(number, out var modelName) ? number + ": " + modelName : number.ToString());
            }
            // Selecting index 0 fires SelectedIndexChanged, and that handler reads the first
            // disk's status and sets the slide button.
            if (comboBoxDisk.Items.Count > 0)
                comboBoxDisk.SelectedIndex = 0;
        }

        private async void comboBoxDisk_SelectedIndexChanged(object sender, EventArgs e)
        {
            await RunWriteProtected(new Thread.VendorWriteProtectedThread(PhysicalNumber, function: 0));
        }

        private async void slideButtonWriteProtected_Click(object sender, EventArgs e)
        {
            if (comboBoxDisk.SelectedIndex < 0)
                return;
            // Asks for the opposite of the shown state with function 1. The button then shows the
            // status read back, not the state that was requested.
            await RunWriteProtected(new Thread.VendorWriteProtectedThread(PhysicalNumber, !slideButtonWriteProtected.Checked, 1));
        }

        private async void roundButtonSetupPassword_Click(object sender, EventArgs e)
        {
            if (comboBoxDisk.SelectedIndex < 0)
                return;
            await RunWorker(new Thread.SetupPasswordThread(PhysicalNumber, textBoxPassword.Text, textBoxNewPassword.Text).Run);
            // Runs even when setup failed, because RunWorker has already reported the error and
            // returned normally.
            await RunWriteProtected(new Thread.VendorWriteProtectedThread(PhysicalNumber, function: 0));
        }

        private async void roundButtonSwitchPassword_Click(object sender, EventArgs e)
        {
            if (comboBoxDisk.SelectedIndex < 0)
                return;
            await RunWorker(new Thread.SwitchPasswordThread(PhysicalNumber, textBoxPassword.Text).Run);
            await RunWriteProtected(new Thread.VendorWriteProtectedThread(PhysicalNumber, function: 0));
        }
    }
}
