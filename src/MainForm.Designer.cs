namespace WriteProtectedSSD
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        private void InitializeComponent()
        {
            this.labelDisk = new System.Windows.Forms.Label();
            this.comboBoxDisk = new System.Windows.Forms.ComboBox();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelWriteProtected = new System.Windows.Forms.Label();
            this.slideButtonWriteProtected = new CustomControl.SlideButton();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.labelNewPassword = new System.Windows.Forms.Label();
            this.textBoxNewPassword = new System.Windows.Forms.TextBox();
            this.roundButtonSetupPassword = new CustomControl.RoundButton_SP1();
            this.roundButtonSwitchPassword = new CustomControl.RoundButton_SP1();
            this.SuspendLayout();
            // 
            // labelDisk
            // 
            this.labelDisk.AutoSize = true;
            this.labelDisk.Location = new System.Drawing.Point(12, 15);
            this.labelDisk.Name = "labelDisk";
            this.labelDisk.Text = "Disk:";
            // 
            // comboBoxDisk
            // 
            this.comboBoxDisk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDisk.Location = new System.Drawing.Point(120, 12);
            this.comboBoxDisk.Name = "comboBoxDisk";
            this.comboBoxDisk.Size = new System.Drawing.Size(250, 21);
            this.comboBoxDisk.SelectedIndexChanged += new System.EventHandler(this.comboBoxDisk_SelectedIndexChanged);
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new System.Drawing.Point(12, 45);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Text = "SDK version:";
            // 
            // labelWriteProtected
            // 
            this.labelWriteProtected.AutoSize = true;
            this.labelWriteProtected.Location = new System.Drawing.Point(12, 85);
            this.labelWriteProtected.Name = "labelWriteProtected";
            this.labelWriteProtected.Text = "Write protection:";
            // 
            // slideButtonWriteProtected
            // 
            this.slideButtonWriteProtected.ButtonImage = new System.Drawing.Bitmap(1, 1);
            this.slideButtonWriteProtected.Location = new System.Drawing.Point(120, 72);
            this.slideButtonWriteProtected.Name = "slideButtonWriteProtected";
            this.slideButtonWriteProtected.Size = new System.Drawing.Size(100, 40);
            this.slideButtonWriteProtected.Click += new System.EventHandler(this.slideButtonWriteProtected_Click);
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new System.Drawing.Point(12, 133);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Text = "Password:";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(120, 130);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(250, 20);
            this.textBoxPassword.UseSystemPasswordChar = true;
            // 
            // labelNewPassword
            // 
            this.labelNewPassword.AutoSize = true;
            this.labelNewPassword.Location = new System.Drawing.Point(12, 163);
            this.labelNewPassword.Name = "labelNewPassword";
            this.labelNewPassword.Text = "New password:";
            // 
            // textBoxNewPassword
            // 
            this.textBoxNewPassword.Location = new System.Drawing.Point(120, 160);
            this.textBoxNewPassword.Name = "textBoxNewPassword";
            this.textBoxNewPassword.Size = new System.Drawing.Size(250, 20);
            this.textBoxNewPassword.UseSystemPasswordChar = true;
            // 
            // roundButtonSetupPassword
            // 
            this.roundButtonSetupPassword.ForeColor = System.Drawing.Color.White;
            this.roundButtonSetupPassword.Location = new System.Drawing.Point(12, 200);
            this.roundButtonSetupPassword.Mode = CustomControl.RoundButton_SP1.RoundButtonStyle.CustomLocation;
            this.roundButtonSetupPassword.Name = "roundButtonSetupPassword";
            this.roundButtonSetupPassword.Size = new System.Drawing.Size(170, 40);
            this.roundButtonSetupPassword.Text = "Set up password";
            this.roundButtonSetupPassword.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.roundButtonSetupPassword.TextLocation = new System.Drawing.Point(85, 20);
            this.roundButtonSetupPassword.Click += new System.EventHandler(this.roundButtonSetupPassword_Click);
            // 
            // roundButtonSwitchPassword
            // 
            this.roundButtonSwitchPassword.ForeColor = System.Drawing.Color.White;
            this.roundButtonSwitchPassword.Location = new System.Drawing.Point(200, 200);
            this.roundButtonSwitchPassword.Mode = CustomControl.RoundButton_SP1.RoundButtonStyle.CustomLocation;
            this.roundButtonSwitchPassword.Name = "roundButtonSwitchPassword";
            this.roundButtonSwitchPassword.Size = new System.Drawing.Size(170, 40);
            this.roundButtonSwitchPassword.Text = "Switch password";
            this.roundButtonSwitchPassword.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.roundButtonSwitchPassword.TextLocation = new System.Drawing.Point(85, 20);
            this.roundButtonSwitchPassword.Click += new System.EventHandler(this.roundButtonSwitchPassword_Click);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(384, 256);
            this.Controls.Add(this.labelDisk);
            this.Controls.Add(this.comboBoxDisk);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelWriteProtected);
            this.Controls.Add(this.slideButtonWriteProtected);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.labelNewPassword);
            this.Controls.Add(this.textBoxNewPassword);
            this.Controls.Add(this.roundButtonSetupPassword);
            this.Controls.Add(this.roundButtonSwitchPassword);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "SSD Write Protection";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelDisk;
        private System.Windows.Forms.ComboBox comboBoxDisk;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label labelWriteProtected;
        private CustomControl.SlideButton slideButtonWriteProtected;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.Label labelNewPassword;
        private System.Windows.Forms.TextBox textBoxNewPassword;
        private CustomControl.RoundButton_SP1 roundButtonSetupPassword;
        private CustomControl.RoundButton_SP1 roundButtonSwitchPassword;
    }
}
