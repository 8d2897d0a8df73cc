/*
 * The main window of a PICkit 3 programmer front end, keeping most of its working state in static
 * members of Program (PK3, DeviceFile, ActiveDevice, DeviceBuffers, Firmwares, ActiveFirmware) and
 * reading and changing them from its handlers. On load it fills the device list, opens the
 * programmer at a path taken from the app settings, brings the firmware up to date unless fast
 * init is on, and starts the status timer. Choosing a device makes it active, sets the Vdd box
 * from the device's default and sends the matching AP. Read, Write, Verify and Blank check all
 * pass through RunTargetOperation, which powers the target and checks its device ID before the
 * work and redraws the buffer view afterwards. Every outcome is reported through ShowMessage.
 */
#region

using System;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Norvador.PICkit3.Firmware;

#endregion

namespace Norvador.PICkit3
{
    /// <summary>
    /// The main window: device selection, the buffers, the target operations, target power, the
    /// programmer's firmware and the other windows.
    /// </summary>
    public partial class FormPICkit3 : Form
    {
        #region Fields

        /// <summary>
        /// The device file the build leaves beside PICkit3.exe.
        /// </summary>
        public const string DeviceFileName = "Devices.gz";

        /// <summary>
        /// Set while the window changes its own check boxes, so their handlers do nothing.
        /// </summary>
        private bool _Updating = false;

        /// <summary>
        /// Text of the most recent ShowMessage call, read back through Message; empty until the
        /// first message.
        /// </summary>
        private string _Message = "";

        #endregion

        #region Constructors

        public FormPICkit3()
        {
            InitializeComponent();
        }

        #endregion

        #region Start

        private void FormPICkit3_Load(object sender, EventArgs e)
        {
            // The window registers itself in OpenForms.Main here, and FormPICkit3_FormClosed
            // clears it again.
            OpenForms.Main = this;
            string Folder = AppDomain.CurrentDomain.BaseDirectory;
            // When the setting is absent the programmer path defaults to "PICkit3.hid".
            // Path.Combine returns an absolute setting unchanged, so only a relative one is
            // resolved against the program folder.
            string DevicePath = ConfigurationManager.AppSettings["DevicePath"] ?? "PICkit3.hid";
            StartUp(Path.Combine(Folder, DeviceFileName), Path.Combine(Folder, DevicePath));
        }

        /// <summary>
        /// Loads the device file, opens the programmer, brings its firmware up to date unless
        /// /fastinit was given, and tells whether programmer-to-go is active.
        /// </summary>
        internal void StartUp(string DeviceFile, string DevicePath)
        {
            // Only the label's visibility is set here; RefreshBuffers fills in its text under the
            // same flag.
            labelChecksum.Visible = Program.ShowChecksum;

            // A failed device-file load is reported but does not end startup, and the programmer
            // is still opened; the device list keeps its earlier contents.
            try
            {
                Program.LoadDeviceFile(DeviceFile);
                comboBoxDevice.Items.Clear();
                // The combo box holds names only, and SelectDevice looks each one up again by name
                // in Program.DeviceFile.
                foreach (DDSInfo Device in Program.DeviceFile.Devices)
                {
                    comboBoxDevice.Items.Add(Device.Name);
                }
            }
            catch (Exception ex)
            {
                ShowMessage("Could not load the device file \"" + DeviceFile + "\": " + ex.Message);
            }

            // Both StatusUpdated handlers are attached before the connection is opened.
            Program.PK3 = new PK3Control(DevicePath);
            Program.PK3.StatusUpdated += Program.PK3_StatusUpdated;
            Program.PK3.StatusUpdated += Program.Programmer_StatusUpdated;
            try
            {
                Program.PK3.Open();
            }
            catch (Exception ex)
            {
                // ShowVersions catches its own failures and shows "unknown". Returning here skips
                // timerStatus.Start, so no status polling runs without a connection.
                ShowMessage("No PICkit 3 found at \"" + DevicePath + "\": " + ex.Message);
                ShowVersions();
                return;
            }

            ShowMessage("PICkit 3 connected at \"" + DevicePath + "\".");
            try
            {
                // With fast init, no firmware is scanned or sent here; ActiveFirmware stays null,
                // so UpdateAp scans the folder the first time a device is selected.
                if (!Program.DoFastInit)
                    UpdateFirmware();

                ShowVersions();
                if (Program.IsProgrammerToGoActive())
                    ShowMessage("Programmer-to-go is active on this PICkit 3.");
            }
            catch (Exception ex)
            {
                ShowMessage("The PICkit 3 does not answer: " + ex.Message);
            }
            // Reached whenever Open succeeded, even if a firmware step above threw, because that
            // catch does not return.
            timerStatus.Start();
        }

        #endregion

        #region Firmware

        /// <summary>
        /// The firmware folder: the one the registry names, else the program's own.
        /// </summary>
        internal static string FirmwareFolder()
        {
            // GetMplabPk3Dir failures are traced and ignored; a null result and an exception both
            // fall back to the program folder.
            string Folder = null;
            try
            {
                Folder = Program.GetMplabPk3Dir();
            }
            catch (Exception ex)
            {
                Trace.WriteLine("No firmware folder in the registry: " + ex.Message, "FormPICkit3");
            }
            return Folder ?? AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// Scans the firmware folder and makes its latest bundle the active one; false, with a
        /// message, when it holds no bundle or no bootloader.
        /// </summary>
        internal bool LoadFirmwares(string Folder)
        {
            // Program.Firmwares is replaced on every call, even when the scan then fails, whereas
            // ActiveFirmware changes only on success and keeps its previous value otherwise.
            Program.Firmwares = new FirmwareSuite(Folder);
            if (Program.Firmwares.LatestVersion == null)
            {
                ShowMessage("No firmware bundle (*.jam) in \"" + Folder + "\".");
                return false;
            }
            // A bundle without a bootloader is refused because DownloadFirmware passes
            // LatestApBootloader to WriteRs.
            if (Program.Firmwares.ApBootloaders.Length == 0)
            {
                ShowMessage("No bootloader (PK3AP_99_xxxxxx.hex) in \"" + Folder + "\".");
                return false;
            }
            Program.ActiveFirmware = Program.Firmwares.LatestVersion;
            return true;
        }

        /// <summary>
        /// Downloads the latest bundle when the programmer's run-time is older.
        /// </summary>
        private void UpdateFirmware()
        {
            if (!LoadFirmwares(FirmwareFolder()))
                return;

            // The run-time version is read fresh from the programmer. Only an older one triggers a
            // download; an equal or newer run-time is left as it is.
            if (Program.PK3.GetSystemVersions().RS < Program.ActiveFirmware.RS.Version)
            {
                ShowMessage("Updating the PICkit 3 firmware to " + Program.ActiveFirmware.JamVersion + "...");
                DownloadFirmware();
                ShowMessage("PICkit 3 firmware updated to " + Program.ActiveFirmware.JamVersion + ".");
            }
        }

        /// <summary>
        /// Sends the active bundle's run-time with the bootloader, then the selected device's AP.
        /// </summary>
        internal void DownloadFirmware()
        {
            // The run-time and bootloader go first and the AP follows. With no active device only
            // the run-time is sent, and UpdateAp sends the AP later, once a device is selected.
            Program.WriteRs(Program.ActiveFirmware, Program.Firmwares.LatestApBootloader);
            if (Program.ActiveDevice != null)
                Program.WriteAp(Program.ActiveFirmware, Program.ActiveDevice.AlgorithmType);
        }

        /// <summary>
        /// Sends the selected device's AP when the programmer holds another one; after
        /// /fastinit the firmware folder is scanned here first.
        /// </summary>
        private void UpdateAp()
        {
            // Precondition: Program.ActiveDevice is already set, which SelectDevice does before
            // calling. With no open programmer nothing is sent, so choosing a device offline only
            // changes the buffers.
            if (Program.PK3 == null || !Program.PK3.IsOpen)
                return;
            if (Program.ActiveFirmware == null && !LoadFirmwares(FirmwareFolder()))
                return;

            RI_VER Ap = Program.PK3.GetSystemVersions().AP;
            // The AP is compared by algorithm type alone, so switching between devices that share
            // an AP sends nothing.
            if (Ap.AlgType != Program.ActiveDevice.AlgorithmType)
            {
                Program.WriteAp(Program.ActiveFirmware, Program.ActiveDevice.AlgorithmType);
                // The firmware label is refreshed only when a new AP was actually written.
                ShowVersions();
            }
        }

        private void ShowVersions()
        {
            try
            {
                SystemVersions Versions = Program.PK3.GetSystemVersions();
                labelFirmware.Text = "Firmware: RS " + Versions.RS + "   AP " + Versions.AP + "   JAM " + Versions.JAM;
            }
            catch (Exception)
            {
                labelFirmware.Text = "Firmware: unknown";
            }
        }

        #endregion

        #region Device and buffers

        /// <summary>
        /// Makes the named device active, with fresh buffers, and sends its AP where needed.
        /// </summary>
        internal bool SelectDevice(string Name)
        {
            // When the device file failed to load, the name is treated as unknown.
            DDSInfo Device = (Program.DeviceFile == null) ? null : Program.DeviceFile.GetDeviceByName(Name);
            if (Device == null)
            {
                ShowMessage("No device named \"" + Name + "\".");
                return false;
            }

            Program.ActiveDevice = Device;
            // Default Vdd is taken as millivolts: 5000 gives "5.0", 3300 gives "3.3" and 3250
            // gives "3.25". The invariant culture writes a dot, which VddMillivolts later parses
            // with the same culture.
            textBoxVdd.Text = (Device.Vdd.Default / 1000.0).ToString("0.0#", CultureInfo.InvariantCulture);
            ShowMessage(Device.Name + " selected.");
            try
            {
                // A failure to send the AP is reported, but the device stays selected, the buffers
                // are redrawn and the method still returns true.
                UpdateAp();
            }
            catch (Exception ex)
            {
                ShowMessage("Could not send the " + Device.Name + " AP: " + ex.Message);
            }
            RefreshBuffers();
            return true;
        }

        internal bool ImportHex(string File)
        {
            if (Program.ActiveDevice == null)
            {
                ShowMessage("Select a device before importing a HEX file.");
                return false;
            }
            try
            {
                // The file is loaded against the active device, which is why a device must be
                // selected first; a parse failure returns false after the message.
                Program.LoadHexFile(File);
            }
            catch (Exception ex)
            {
                ShowMessage("\"" + File + "\" is not a HEX file for " + Program.ActiveDevice.Name + ": " + ex.Message);
                return false;
            }
            ShowMessage("Imported \"" + File + "\".");
            RefreshBuffers();
            return true;
        }

        internal bool ExportHex(string File)
        {
            if (Program.ActiveDevice == null)
            {
                ShowMessage("Select a device before exporting a HEX file.");
                return false;
            }
            try
            {
                // The buffers are turned into records for the active device and then into HEX
                // text. WriteAllText replaces any existing file at that path.
                System.IO.File.WriteAllText(File, HexFileWriter.ExportHexFile(HexFileWriter.ExportMemoryBuffers(Program.ActiveDevice, Program.DeviceBuffers)));
            }
            catch (Exception ex)
            {
                ShowMessage("Could not export \"" + File + "\": " + ex.Message);
                return false;
            }
            ShowMessage("Exported \"" + File + "\".");
            return true;
        }

        /// <summary>
        /// Shows the program memory, EEPROM, config and user ID words in hex, and the checksum
        /// with /debug.
        /// </summary>
        internal void RefreshBuffers()
        {
            DDSInfo Device = Program.ActiveDevice;
            // With no device or no buffers the view is blanked, and the checksum label keeps its
            // old text.
            if (Device == null || Program.DeviceBuffers == null)
            {
                textBoxBuffers.Text = "";
                return;
            }

            StringBuilder Text = new StringBuilder();
            // The sections appear in a fixed order; boot and test memory are read elsewhere but
            // never shown here.
            AppendWords(Text, "Program Memory", Device.ProgramMemory, Program.ProgramMemoryContents);
            AppendWords(Text, "EEPROM", Device.DataEeprom, Program.EepromMemoryContents);
            AppendWords(Text, "Configuration", Device.ConfigMemory, Program.ConfigMemoryContents);
            AppendWords(Text, "User ID", Device.UserId, Program.UserIdContents);
            textBoxBuffers.Text = Text.ToString();

            if (Program.ShowChecksum)
                labelChecksum.Text = "Checksum: 0x" + Checksum.GetChecksum(Device, Program.DeviceBuffers).ToString("X4");
        }

        private static void AppendWords(StringBuilder Text, string Title, DDSInfo.MemoryRange Range, uint[] Words)
        {
            const int WordsPerLine = 8;
            // Two hex digits per byte of a location: a LocationSize of 2 gives "X4" (0x3FFF shows
            // as 3FFF), and 3 gives "X6".
            string Format = "X" + (Range.LocationSize * 2);
            Text.Append(Title).Append("\r\n");
            for (int i = 0; i < Words.Length; i += WordsPerLine)
            {
                // Each line is labeled StartAddress plus the word index, with six hex digits.
                // Starting at 0, the lines read 000000, 000008, 000010 and so on.
                Text.Append((Range.StartAddress + (uint)i).ToString("X6")).Append(":");
                // The last line may be short: 20 words print as lines of 8, 8 and 4. An empty
                // array prints only the title and the blank line.
                for (int j = i; j < Math.Min(i + WordsPerLine, Words.Length); j++)
                {
                    Text.Append(' ').Append(Words[j].ToString(Format));
                }
                Text.Append("\r\n");
            }
            Text.Append("\r\n");
        }

        #endregion

        #region Target operations

        private static bool HasRegion(DDSInfo.MemoryRange Range)
        {
            // A range counts as present only when it spans at least one address; start equal to
            // end-plus-one means the device lacks it.
            return Range.EndAddressPlusOne > Range.StartAddress;
        }

        /// <summary>
        /// Powers the target when nothing else does and checks its device ID; on a mismatch
        /// shows the ID read, and the part that has it, and returns false.
        /// </summary>
        internal bool PrepareTarget()
        {
            // ShowTargetPower then ticks the boxes with _Updating set, so their CheckedChanged
            // handlers do not send power commands back.
            Program.TurnOnTargetPower();
            ShowTargetPower();
            if (Program.VerifyDeviceId())
                return true;

            // DescribeDeviceIdMismatch reads Program.LastDeviceId and LastRevisionId after the
            // VerifyDeviceId check.
            ShowMessage(DescribeDeviceIdMismatch());
            return false;
        }

        internal string DescribeDeviceIdMismatch()
        {
            string Text = "Device ID mismatch: expected " + Program.ActiveDevice.Name + " (0x" + Program.ActiveDevice.DeviceId.Value.ToString("X4")
                + "), read ID 0x" + Program.LastDeviceId.ToString("X4") + " revision 0x" + Program.LastRevisionId.ToString("X2") + ".";
            // The read ID is searched only within the active device's architecture; when nothing
            // matches, only the mismatch sentence is returned.
            DDSInfo Found = Program.DeviceFile.GetDeviceByDeviceId(Program.LastDeviceId, Program.ActiveDevice.Archetecture);
            if (Found != null)
                Text += " The target is a " + Found.Name + ".";
            return Text;
        }

        /// <summary>
        /// The words for an exception of a target operation; for a VerifyException, its region,
        /// address, expected and read values.
        /// </summary>
        internal static string DescribeFailure(Exception Failure)
        {
            VerifyException Verify = Failure as VerifyException;
            // Any exception other than VerifyException is described by its message alone.
            if (Verify == null)
                return Failure.Message;
            if (Verify.Failure.Regions == 0)
                return "the PICkit 3 could not set the target power as asked (status: Vdd not settable or no target Vdd).";

            OPFAILURE Fail = Verify.Failure;
            MEMFAIL Memory;
            // Any Regions value not listed, including program memory itself, reports the
            // ProgramMemory entry.
            switch (Fail.Regions)
            {
                case ProgrammingRegions.DataEeprom: Memory = Fail.DataEEMemory; break;
                case ProgrammingRegions.UserIdMem: Memory = Fail.IdMemory; break;
                case ProgrammingRegions.ConfigMem: Memory = Fail.CfgMemory; break;
                case ProgrammingRegions.TestMem: Memory = Fail.TestMemory; break;
                case ProgrammingRegions.BootConfig: Memory = Fail.BtCfgMemory; break;
                default: Memory = Fail.ProgramMemory; break;
            }
            // For example, a config failure gives "ConfigMem at 0x002007: expected 0x3F72, read
            // 0x3FFF." The region is printed with its enum name.
            return Fail.Regions + " at 0x" + Memory.Address.ToString("X6") + ": expected 0x" + Memory.Expected.ToString("X4")
                + ", read 0x" + Memory.Received.ToString("X4") + ".";
        }

        /// <summary>
        /// Runs one target operation after PrepareTarget, reporting success or failure in the
        /// window.
        /// </summary>
        internal bool RunTargetOperation(string Name, Action Operation)
        {
            if (Program.ActiveDevice == null)
            {
                ShowMessage("Select a device first.");
                return false;
            }

            // Done stays false both when PrepareTarget refuses, having already shown its own
            // message, and when the operation throws.
            bool Done = false;
            Cursor = Cursors.WaitCursor;
            try
            {
                if (PrepareTarget())
                {
                    Operation();
                    ShowMessage(Name + " complete.");
                    Done = true;
                }
            }
            catch (Exception ex)
            {
                ShowMessage(Name + " failed: " + DescribeFailure(ex));
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            // The buffers are redrawn whatever the outcome, so a read that stops part way shows
            // what has arrived so far.
            RefreshBuffers();
            return Done;
        }

        internal bool ReadDevice()
        {
            return RunTargetOperation("Read", delegate
            {
                Program.ReadProgramMemory();
                Program.ReadEepromMemory();
                Program.ReadConfigMemory();
                Program.ReadUserIdMemory();
                // Boot and test memory are read only when the device has those regions.
                if (HasRegion(Program.ActiveDevice.ConfigBoot))
                    Program.ReadBootMemory();
                if (HasRegion(Program.ActiveDevice.TestMemory))
                    Program.ReadTestMemory();
            });
        }

        internal bool WriteDevice()
        {
            // Both options are captured from the check boxes before the run, and the delegate uses
            // these copies.
            bool Verify = checkBoxVerify.Checked;
            bool Erase = checkBoxErase.Checked;
            return RunTargetOperation("Write", delegate
            {
                Program.WriteMemory(Verify, Erase);
                Program.WriteUserIdMemory(Verify, Erase);
                // Unlike Read, Write and Verify never touch test memory.
                if (HasRegion(Program.ActiveDevice.ConfigBoot))
                    Program.WriteBootMemory(Verify, Erase);
            });
        }

        internal bool VerifyDevice()
        {
            return RunTargetOperation("Verify", delegate
            {
                Program.VerifyProgramMemory();
                Program.VerifyEepromMemory();
                Program.VerifyConfigMemory();
                Program.VerifyUserIdMemory();
                if (HasRegion(Program.ActiveDevice.ConfigBoot))
                    Program.VerifyBootMemory();
            });
        }

        internal bool BlankCheckDevice()
        {
            return RunTargetOperation("Blank check", delegate
            {
                Program.BlankCheckMemory();
            });
        }

        #endregion

        #region Target power

        /// <summary>
        /// The Vdd box in mV.
        /// </summary>
        private int VddMillivolts()
        {
            double Volts;
            // Parsed with the invariant culture, so "3,3" is rejected. "3.3" gives 3300 and
            // "3.2996" rounds to 3300.
            if (!double.TryParse(textBoxVdd.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out Volts))
                throw new FormatException("Vdd must be a number of volts.");
            return (int)Math.Round(Volts * 1000);
        }

        private void SetTargetPower()
        {
            // Skips changes the window made itself, such as the revert below and the sync in
            // ShowTargetPower.
            if (_Updating)
                return;

            try
            {
                if (Program.ActiveDevice == null)
                    throw new InvalidOperationException("Select a device first.");

                if (checkBoxTargetPower.Checked)
                    Program.TurnOnTargetPower(VddMillivolts());
                else
                    Program.TurnOffTargetPower();
                ShowMessage("Target power " + (checkBoxTargetPower.Checked ? "on." : "off."));
                ShowTargetPower();
            }
            catch (Exception ex)
            {
                // The box is flipped back under _Updating so the change does not re-enter this
                // method, leaving it showing the state from before the click.
                ShowMessage("Target power: " + DescribeFailure(ex));
                _Updating = true;
                checkBoxTargetPower.Checked = !checkBoxTargetPower.Checked;
                _Updating = false;
            }
        }

        /// <summary>
        /// Ticks the On and Hold in reset boxes as the programmer last reported the target.
        /// </summary>
        private void ShowTargetPower()
        {
            _Updating = true;
            // These ticks reflect the last status the programmer reported, which this method does
            // not refresh.
            checkBoxTargetPower.Checked = Program.PK3.CurrentSystemStatus.IsTargetPowerDetected;
            checkBoxHoldInReset.Checked = Program.PK3.CurrentSystemStatus.ssTargetHeldReset;
            _Updating = false;
        }

        private void SetHoldInReset()
        {
            if (_Updating)
                return;

            try
            {
                // Power and reset are sent together along with the Vdd from the box; text that is
                // not a number aborts with the FormatException message, and no device check is
                // made here.
                Program.SetVdd(checkBoxTargetPower.Checked, checkBoxHoldInReset.Checked, VddMillivolts());
                ShowMessage(checkBoxHoldInReset.Checked ? "Target held in reset." : "Target released from reset.");
            }
            catch (Exception ex)
            {
                ShowMessage("Hold in reset: " + ex.Message);
            }
        }

        private void timerStatus_Tick(object sender, EventArgs e)
        {
            // Polling is skipped while no programmer is open.
            if (Program.PK3 == null || !Program.PK3.IsOpen)
                return;

            try
            {
                Program.PK3.UpdateSystemStatus();
                // Target Vdd is converted from millivolts to volts with one decimal, so 3287 shows
                // as "3.3 V".
                labelTargetVdd.Text = "Target Vdd: " + (Program.GetTargetVdd() / 1000.0).ToString("0.0", CultureInfo.InvariantCulture) + " V";
            }
            catch (Exception ex)
            {
                // While the programmer stays silent, this message repeats on every tick.
                ShowMessage("The PICkit 3 does not answer: " + ex.Message);
            }
        }

        #endregion

        #region Messages

        /// <summary>
        /// Adds a line to the window's messages.
        /// </summary>
        internal void ShowMessage(string Text)
        {
            Trace.WriteLine(Text, "FormPICkit3");
            _Message = Text;
            // Refresh repaints straight away, so messages appear even while a long operation holds
            // the UI thread.
            textBoxStatus.AppendText(Text + "\r\n");
            textBoxStatus.Refresh();
        }

        /// <summary>
        /// The last message the window showed.
        /// </summary>
        internal string Message
        {
            get { return _Message; }
        }

        #endregion

        #region Control events

        private void comboBoxDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when the list has no selection, and then nothing is selected.
            if (comboBoxDevice.SelectedItem != null)
                SelectDevice((string)comboBoxDevice.SelectedItem);
        }

        private void importHexToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openFileDialogHex.ShowDialog(this) == DialogResult.OK)
                ImportHex(openFileDialogHex.FileName);
        }

        private void exportHexToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (saveFileDialogHex.ShowDialog(this) == DialogResult.OK)
                ExportHex(saveFileDialogHex.FileName);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void downloadFirmwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string Folder = FirmwareFolder();
            try
            {
                if (!LoadFirmwares(Folder))
                    return;

                Cursor = Cursors.WaitCursor;
                DownloadFirmware();
                ShowMessage("Downloaded firmware " + Program.ActiveFirmware.JamVersion + " from \"" + Folder + "\".");
            }
            catch (Exception ex)
            {
                ShowMessage("Firmware download failed: " + ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            ShowVersions();
        }

        private void systemStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only one status window is kept: an open one is brought to the front rather than
            // opened twice.
            if (OpenForms.SSS == null)
                new FormSSS().Show(this);
            else
                OpenForms.SSS.Activate();
        }

        private void programmerToGoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shown modally, so this window waits until it closes; when OpenForms.PTG is already
            // set, nothing happens.
            if (OpenForms.PTG == null)
                new DialogProgrammerToGo().ShowDialog(this);
        }

        private void buttonRead_Click(object sender, EventArgs e)
        {
            ReadDevice();
        }

        private void buttonWrite_Click(object sender, EventArgs e)
        {
            WriteDevice();
        }

        private void buttonVerify_Click(object sender, EventArgs e)
        {
            VerifyDevice();
        }

        private void buttonBlankCheck_Click(object sender, EventArgs e)
        {
            BlankCheckDevice();
        }

        private void buttonClearBuffers_Click(object sender, EventArgs e)
        {
            if (Program.ActiveDevice == null)
            {
                ShowMessage("Select a device first.");
                return;
            }
            Program.ClearBuffers();
            ShowMessage("Buffers cleared.");
            RefreshBuffers();
        }

        private void checkBoxTargetPower_CheckedChanged(object sender, EventArgs e)
        {
            SetTargetPower();
        }

        private void checkBoxHoldInReset_CheckedChanged(object sender, EventArgs e)
        {
            SetHoldInReset();
        }

        private void FormPICkit3_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer stops before the connection closes, so no tick polls a closed programmer.
            timerStatus.Stop();
            if (Program.PK3 != null)
                Program.PK3.Close();
            OpenForms.Main = null;
        }

        #endregion
    }
}
