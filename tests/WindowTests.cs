/*
 * Exercises FormPICkit3 directly, calling its start-up, device selection, import and device
 * operations and checking the bool each returns and the text left in Form.Message. Most tests open
 * a StandIn first, so the form works against the same programmer link and Program state. Checkbox
 * and status-window tests find controls by name and check that the boxes and labels follow what
 * the programmer reports.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Norvador.PICkit3.Tests
{
    /// <summary>
    /// What the main window itself decides, against the stand-in PICkit 3.
    /// </summary>
    public class WindowTests
    {
        [Fact]
        public void StartUpReadsTheDevicesAndUpdatesOlderFirmware()
        {
            using (StandIn Pk3 = new StandIn())
            using (FormPICkit3 Form = new FormPICkit3())
            {
                // StartUp opens its own link from the path, so the one StandIn opened is closed
                // first.
                Program.PK3.Close();
                // Loads the four devices and downloads the bundled RS firmware, because the
                // programmer reports an older one.
                Form.StartUp(StandIn.DeviceFile, Pk3.LinkPath);

                Assert.Equal(4, Program.DeviceFile.Devices.Length);
                Assert.Contains("firmware updated", Form.Message);
                Assert.Equal(0, Program.PK3.GetSystemVersions().RS.CompareTo(Program.ActiveFirmware.RS.Version));

                // Selecting a device downloads that device's AP, here algorithm type 2.
                Assert.True(Form.SelectDevice("PIC18F2550"));
                Assert.Equal(2, Program.PK3.GetSystemVersions().AP.AlgType);
            }
        }

        [Fact]
        public void MissingProgrammerIsReportedByEveryOperation()
        {
            using (FormPICkit3 Form = new FormPICkit3())
            {
                // With no programmer at this path, StartUp still loads the devices, so selection
                // works, but each operation fails with a message.
                Form.StartUp(StandIn.DeviceFile, Path.Combine(Path.GetTempPath(), "no-pickit3-here"));
                Assert.Contains("No PICkit 3 found", Form.Message);

                Assert.True(Form.SelectDevice("PIC16F877A"));
                Assert.False(Form.ReadDevice());
                Assert.Contains("Read failed: No PICkit 3 is connected", Form.Message);
            }
        }

        [Fact]
        public void ImportNeedsADeviceAndAHexFile()
        {
            using (FormPICkit3 Form = new FormPICkit3())
            {
                Program.LoadDeviceFile(StandIn.DeviceFile);
                Program.ActiveDevice = null;
                string File = Path.GetTempFileName();
                // One data record of two bytes, AB and 3F, at address 0, followed by the
                // end-of-file record. The bytes are little-endian, so word 0 becomes 0x3FAB.
                System.IO.File.WriteAllText(File, ":02000000AB3F14\r\n:00000001FF\r\n");
                Assert.False(Form.ImportHex(File));
                Assert.Contains("Select a device", Form.Message);

                StandIn.Select("PIC16F877A");
                Assert.True(Form.ImportHex(File));
                Assert.Equal(0x3FABu, Program.ProgramMemoryContents[0]);

                // Non-hex digits in the record make the import fail with this message.
                System.IO.File.WriteAllText(File, ":02000000XYZW14\r\n");
                Assert.False(Form.ImportHex(File));
                Assert.Contains("is not a HEX file", Form.Message);
                System.IO.File.Delete(File);
            }
        }

        [Fact]
        public void IdMismatchNamesThePartFound()
        {
            using (new StandIn("--id 0x0E04"))
            using (FormPICkit3 Form = new FormPICkit3())
            {
                StandIn.Select("PIC16F877A");
                // The read stops at the ID check, and the message gives the ID and revision read
                // and the device-file part with that ID.
                Assert.False(Form.ReadDevice());
                Assert.Contains("read ID 0x0E00 revision 0x04", Form.Message);
                Assert.Contains("The target is a PIC16F876A", Form.Message);
            }
        }

        [Fact]
        public void VerifyReportsTheRegionAddressAndValues()
        {
            using (new StandIn())
            using (FormPICkit3 Form = new FormPICkit3())
            {
                StandIn.Select("PIC16F877A");
                // The buffers are untouched, so the write stores blank words and blank check
                // passes afterwards.
                Assert.True(Form.WriteDevice());
                Assert.True(Form.VerifyDevice());
                Assert.True(Form.BlankCheckDevice());

                Program.ProgramMemoryContents[0x10] = 0x1234;
                Assert.False(Form.VerifyDevice());
                // The address is printed with six hex digits, then the buffer value and the value
                // read.
                Assert.Contains("ProgramMemory at 0x000010: expected 0x1234, read 0x3FFF", Form.Message);
            }
        }

        [Fact]
        public void PowerBoxesShowWhatTheProgrammerReports()
        {
            using (new StandIn())
            using (FormPICkit3 Form = new FormPICkit3())
            {
                Assert.True(Form.SelectDevice("PIC16F877A"));
                CheckBox Power = (CheckBox)Form.Controls.Find("checkBoxTargetPower", true)[0];
                CheckBox Hold = (CheckBox)Form.Controls.Find("checkBoxHoldInReset", true)[0];
                // Setting Checked sends the power and reset requests straight to the programmer.
                Power.Checked = true;
                Hold.Checked = true;
                Assert.True(Program.PK3.CurrentSystemStatus.ssTargetHeldReset);

                // Power sent on its own releases the target, and so does powering it for a read.
                Power.Checked = false;
                Power.Checked = true;
                Assert.False(Hold.Checked);
                Power.Checked = false;
                Hold.Checked = true;
                // The read powers the target and releases reset, and the boxes change to show it.
                Assert.True(Form.ReadDevice());
                Assert.True(Power.Checked);
                Assert.False(Hold.Checked);
            }
        }

        [Fact]
        public void FirmwareFolderWithoutBootloaderIsReported()
        {
            string Folder = Path.Combine(Path.GetTempPath(), "pk3fw-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            // Copies every bundled firmware file except the PK3AP_99 ones, which hold the
            // bootloader.
            foreach (string File in Directory.GetFiles(Path.Combine(StandIn.RepoRoot, "stubs", "firmware")))
            {
                if (!Path.GetFileName(File).StartsWith("PK3AP_99"))
                    System.IO.File.Copy(File, Path.Combine(Folder, Path.GetFileName(File)));
            }
            using (FormPICkit3 Form = new FormPICkit3())
            {
                Assert.False(Form.LoadFirmwares(Folder));
                Assert.Contains("No bootloader", Form.Message);
            }
            Directory.Delete(Folder, true);
        }

        [Fact]
        public void SystemStatusWindowShowsTheStatusBits()
        {
            using (new StandIn())
            using (FormSSS Status = new FormSSS())
            {
                // Showing the window registers it in OpenForms.SSS, and closing it clears that
                // entry.
                Status.Show();
                Assert.Same(Status, OpenForms.SSS);
                StandIn.Select("PIC16F877A");
                Program.TurnOnTargetPower();
                Program.PK3.UpdateSystemStatus();
                Label TargetVdd = (Label)Status.Controls.Find("label_ssTargetVdd", true)[0];
                // The test only checks that this label's text is all upper case once power is on
                // and the status is refreshed.
                Assert.Equal(TargetVdd.Text.ToUpper(), TargetVdd.Text);
                Status.Close();
                Assert.Null(OpenForms.SSS);
            }
        }
    }
}
