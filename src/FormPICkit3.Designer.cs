namespace Norvador.PICkit3
{
    partial class FormPICkit3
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importHexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportHexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadFirmwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.programmerToGoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelDevice = new System.Windows.Forms.Label();
            this.comboBoxDevice = new System.Windows.Forms.ComboBox();
            this.labelFirmware = new System.Windows.Forms.Label();
            this.groupBoxPower = new System.Windows.Forms.GroupBox();
            this.checkBoxTargetPower = new System.Windows.Forms.CheckBox();
            this.labelVdd = new System.Windows.Forms.Label();
            this.textBoxVdd = new System.Windows.Forms.TextBox();
            this.checkBoxHoldInReset = new System.Windows.Forms.CheckBox();
            this.labelTargetVdd = new System.Windows.Forms.Label();
            this.buttonRead = new System.Windows.Forms.Button();
            this.buttonWrite = new System.Windows.Forms.Button();
            this.buttonVerify = new System.Windows.Forms.Button();
            this.buttonBlankCheck = new System.Windows.Forms.Button();
            this.buttonClearBuffers = new System.Windows.Forms.Button();
            this.checkBoxVerify = new System.Windows.Forms.CheckBox();
            this.checkBoxErase = new System.Windows.Forms.CheckBox();
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.labelChecksum = new System.Windows.Forms.Label();
            this.textBoxBuffers = new System.Windows.Forms.TextBox();
            this.timerStatus = new System.Windows.Forms.Timer(this.components);
            this.openFileDialogHex = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialogHex = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1.SuspendLayout();
            this.groupBoxPower.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(760, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importHexToolStripMenuItem,
            this.exportHexToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // importHexToolStripMenuItem
            // 
            this.importHexToolStripMenuItem.Name = "importHexToolStripMenuItem";
            this.importHexToolStripMenuItem.Text = "&Import HEX...";
            this.importHexToolStripMenuItem.Click += new System.EventHandler(this.importHexToolStripMenuItem_Click);
            // 
            // exportHexToolStripMenuItem
            // 
            this.exportHexToolStripMenuItem.Name = "exportHexToolStripMenuItem";
            this.exportHexToolStripMenuItem.Text = "&Export HEX...";
            this.exportHexToolStripMenuItem.Click += new System.EventHandler(this.exportHexToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.downloadFirmwareToolStripMenuItem,
            this.systemStatusToolStripMenuItem,
            this.programmerToGoToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // downloadFirmwareToolStripMenuItem
            // 
            this.downloadFirmwareToolStripMenuItem.Name = "downloadFirmwareToolStripMenuItem";
            this.downloadFirmwareToolStripMenuItem.Text = "&Download Firmware";
            this.downloadFirmwareToolStripMenuItem.Click += new System.EventHandler(this.downloadFirmwareToolStripMenuItem_Click);
            // 
            // systemStatusToolStripMenuItem
            // 
            this.systemStatusToolStripMenuItem.Name = "systemStatusToolStripMenuItem";
            this.systemStatusToolStripMenuItem.Text = "&System Status";
            this.systemStatusToolStripMenuItem.Click += new System.EventHandler(this.systemStatusToolStripMenuItem_Click);
            // 
            // programmerToGoToolStripMenuItem
            // 
            this.programmerToGoToolStripMenuItem.Name = "programmerToGoToolStripMenuItem";
            this.programmerToGoToolStripMenuItem.Text = "&Programmer-To-Go";
            this.programmerToGoToolStripMenuItem.Click += new System.EventHandler(this.programmerToGoToolStripMenuItem_Click);
            // 
            // labelDevice
            // 
            this.labelDevice.AutoSize = true;
            this.labelDevice.Location = new System.Drawing.Point(12, 36);
            this.labelDevice.Name = "labelDevice";
            this.labelDevice.TabIndex = 1;
            this.labelDevice.Text = "Device:";
            // 
            // comboBoxDevice
            // 
            this.comboBoxDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDevice.Location = new System.Drawing.Point(70, 32);
            this.comboBoxDevice.Name = "comboBoxDevice";
            this.comboBoxDevice.Size = new System.Drawing.Size(180, 21);
            this.comboBoxDevice.TabIndex = 2;
            this.comboBoxDevice.SelectedIndexChanged += new System.EventHandler(this.comboBoxDevice_SelectedIndexChanged);
            // 
            // labelFirmware
            // 
            this.labelFirmware.AutoSize = true;
            this.labelFirmware.Location = new System.Drawing.Point(270, 36);
            this.labelFirmware.Name = "labelFirmware";
            this.labelFirmware.TabIndex = 3;
            this.labelFirmware.Text = "Firmware:";
            // 
            // groupBoxPower
            // 
            this.groupBoxPower.Controls.Add(this.checkBoxTargetPower);
            this.groupBoxPower.Controls.Add(this.labelVdd);
            this.groupBoxPower.Controls.Add(this.textBoxVdd);
            this.groupBoxPower.Controls.Add(this.checkBoxHoldInReset);
            this.groupBoxPower.Controls.Add(this.labelTargetVdd);
            this.groupBoxPower.Location = new System.Drawing.Point(12, 62);
            this.groupBoxPower.Name = "groupBoxPower";
            this.groupBoxPower.Size = new System.Drawing.Size(736, 50);
            this.groupBoxPower.TabIndex = 4;
            this.groupBoxPower.TabStop = false;
            this.groupBoxPower.Text = "Target Power";
            // 
            // checkBoxTargetPower
            // 
            this.checkBoxTargetPower.AutoSize = true;
            this.checkBoxTargetPower.Location = new System.Drawing.Point(10, 20);
            this.checkBoxTargetPower.Name = "checkBoxTargetPower";
            this.checkBoxTargetPower.TabIndex = 0;
            this.checkBoxTargetPower.Text = "On";
            this.checkBoxTargetPower.CheckedChanged += new System.EventHandler(this.checkBoxTargetPower_CheckedChanged);
            // 
            // labelVdd
            // 
            this.labelVdd.AutoSize = true;
            this.labelVdd.Location = new System.Drawing.Point(90, 22);
            this.labelVdd.Name = "labelVdd";
            this.labelVdd.TabIndex = 1;
            this.labelVdd.Text = "Vdd (V):";
            // 
            // textBoxVdd
            // 
            this.textBoxVdd.Location = new System.Drawing.Point(150, 18);
            this.textBoxVdd.Name = "textBoxVdd";
            this.textBoxVdd.Size = new System.Drawing.Size(50, 20);
            this.textBoxVdd.TabIndex = 2;
            this.textBoxVdd.Text = "5.0";
            // 
            // checkBoxHoldInReset
            // 
            this.checkBoxHoldInReset.AutoSize = true;
            this.checkBoxHoldInReset.Location = new System.Drawing.Point(230, 20);
            this.checkBoxHoldInReset.Name = "checkBoxHoldInReset";
            this.checkBoxHoldInReset.TabIndex = 3;
            this.checkBoxHoldInReset.Text = "Hold in reset";
            this.checkBoxHoldInReset.CheckedChanged += new System.EventHandler(this.checkBoxHoldInReset_CheckedChanged);
            // 
            // labelTargetVdd
            // 
            this.labelTargetVdd.AutoSize = true;
            this.labelTargetVdd.Location = new System.Drawing.Point(380, 22);
            this.labelTargetVdd.Name = "labelTargetVdd";
            this.labelTargetVdd.TabIndex = 4;
            this.labelTargetVdd.Text = "Target Vdd: 0.0 V";
            // 
            // buttonRead
            // 
            this.buttonRead.Location = new System.Drawing.Point(12, 122);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Size = new System.Drawing.Size(82, 26);
            this.buttonRead.TabIndex = 5;
            this.buttonRead.Text = "Read";
            this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
            // 
            // buttonWrite
            // 
            this.buttonWrite.Location = new System.Drawing.Point(100, 122);
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.Size = new System.Drawing.Size(82, 26);
            this.buttonWrite.TabIndex = 6;
            this.buttonWrite.Text = "Write";
            this.buttonWrite.Click += new System.EventHandler(this.buttonWrite_Click);
            // 
            // buttonVerify
            // 
            this.buttonVerify.Location = new System.Drawing.Point(188, 122);
            this.buttonVerify.Name = "buttonVerify";
            this.buttonVerify.Size = new System.Drawing.Size(82, 26);
            this.buttonVerify.TabIndex = 7;
            this.buttonVerify.Text = "Verify";
            this.buttonVerify.Click += new System.EventHandler(this.buttonVerify_Click);
            // 
            // buttonBlankCheck
            // 
            this.buttonBlankCheck.Location = new System.Drawing.Point(276, 122);
            this.buttonBlankCheck.Name = "buttonBlankCheck";
            this.buttonBlankCheck.Size = new System.Drawing.Size(82, 26);
            this.buttonBlankCheck.TabIndex = 8;
            this.buttonBlankCheck.Text = "Blank Check";
            this.buttonBlankCheck.Click += new System.EventHandler(this.buttonBlankCheck_Click);
            // 
            // buttonClearBuffers
            // 
            this.buttonClearBuffers.Location = new System.Drawing.Point(364, 122);
            this.buttonClearBuffers.Name = "buttonClearBuffers";
            this.buttonClearBuffers.Size = new System.Drawing.Size(90, 26);
            this.buttonClearBuffers.TabIndex = 9;
            this.buttonClearBuffers.Text = "Clear Buffers";
            this.buttonClearBuffers.Click += new System.EventHandler(this.buttonClearBuffers_Click);
            // 
            // checkBoxVerify
            // 
            this.checkBoxVerify.AutoSize = true;
            this.checkBoxVerify.Checked = true;
            this.checkBoxVerify.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxVerify.Location = new System.Drawing.Point(470, 127);
            this.checkBoxVerify.Name = "checkBoxVerify";
            this.checkBoxVerify.TabIndex = 10;
            this.checkBoxVerify.Text = "Verify after write";
            // 
            // checkBoxErase
            // 
            this.checkBoxErase.AutoSize = true;
            this.checkBoxErase.Checked = true;
            this.checkBoxErase.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxErase.Location = new System.Drawing.Point(600, 127);
            this.checkBoxErase.Name = "checkBoxErase";
            this.checkBoxErase.TabIndex = 11;
            this.checkBoxErase.Text = "Erase before write";
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxStatus.Location = new System.Drawing.Point(12, 156);
            this.textBoxStatus.Multiline = true;
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.ReadOnly = true;
            this.textBoxStatus.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxStatus.Size = new System.Drawing.Size(736, 60);
            this.textBoxStatus.TabIndex = 12;
            // 
            // labelChecksum
            // 
            this.labelChecksum.AutoSize = true;
            this.labelChecksum.Location = new System.Drawing.Point(12, 222);
            this.labelChecksum.Name = "labelChecksum";
            this.labelChecksum.TabIndex = 13;
            this.labelChecksum.Text = "Checksum:";
            this.labelChecksum.Visible = false;
            // 
            // textBoxBuffers
            // 
            this.textBoxBuffers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxBuffers.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxBuffers.Location = new System.Drawing.Point(12, 242);
            this.textBoxBuffers.Multiline = true;
            this.textBoxBuffers.Name = "textBoxBuffers";
            this.textBoxBuffers.ReadOnly = true;
            this.textBoxBuffers.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxBuffers.Size = new System.Drawing.Size(736, 346);
            this.textBoxBuffers.TabIndex = 14;
            this.textBoxBuffers.WordWrap = false;
            // 
            // timerStatus
            // 
            this.timerStatus.Interval = 1000;
            this.timerStatus.Tick += new System.EventHandler(this.timerStatus_Tick);
            // 
            // openFileDialogHex
            // 
            this.openFileDialogHex.Filter = "HEX files (*.hex)|*.hex|All files (*.*)|*.*";
            this.openFileDialogHex.Title = "Import HEX";
            // 
            // saveFileDialogHex
            // 
            this.saveFileDialogHex.DefaultExt = "hex";
            this.saveFileDialogHex.Filter = "HEX files (*.hex)|*.hex|All files (*.*)|*.*";
            this.saveFileDialogHex.Title = "Export HEX";
            // 
            // FormPICkit3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 600);
            this.Controls.Add(this.textBoxBuffers);
            this.Controls.Add(this.labelChecksum);
            this.Controls.Add(this.textBoxStatus);
            this.Controls.Add(this.checkBoxErase);
            this.Controls.Add(this.checkBoxVerify);
            this.Controls.Add(this.buttonClearBuffers);
            this.Controls.Add(this.buttonBlankCheck);
            this.Controls.Add(this.buttonVerify);
            this.Controls.Add(this.buttonWrite);
            this.Controls.Add(this.buttonRead);
            this.Controls.Add(this.groupBoxPower);
            this.Controls.Add(this.labelFirmware);
            this.Controls.Add(this.comboBoxDevice);
            this.Controls.Add(this.labelDevice);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormPICkit3";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PICkit 3";
            this.Load += new System.EventHandler(this.FormPICkit3_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormPICkit3_FormClosed);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBoxPower.ResumeLayout(false);
            this.groupBoxPower.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importHexToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportHexToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadFirmwareToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem systemStatusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programmerToGoToolStripMenuItem;
        private System.Windows.Forms.Label labelDevice;
        private System.Windows.Forms.ComboBox comboBoxDevice;
        private System.Windows.Forms.Label labelFirmware;
        private System.Windows.Forms.GroupBox groupBoxPower;
        private System.Windows.Forms.CheckBox checkBoxTargetPower;
        private System.Windows.Forms.Label labelVdd;
        private System.Windows.Forms.TextBox textBoxVdd;
        private System.Windows.Forms.CheckBox checkBoxHoldInReset;
        private System.Windows.Forms.Label labelTargetVdd;
        private System.Windows.Forms.Button buttonRead;
        private System.Windows.Forms.Button buttonWrite;
        private System.Windows.Forms.Button buttonVerify;
        private System.Windows.Forms.Button buttonBlankCheck;
        private System.Windows.Forms.Button buttonClearBuffers;
        private System.Windows.Forms.CheckBox checkBoxVerify;
        private System.Windows.Forms.CheckBox checkBoxErase;
        private System.Windows.Forms.TextBox textBoxStatus;
        private System.Windows.Forms.Label labelChecksum;
        private System.Windows.Forms.TextBox textBoxBuffers;
        private System.Windows.Forms.Timer timerStatus;
        private System.Windows.Forms.OpenFileDialog openFileDialogHex;
        private System.Windows.Forms.SaveFileDialog saveFileDialogHex;
    }
}
