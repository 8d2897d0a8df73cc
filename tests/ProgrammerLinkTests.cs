/*
 * Drives the Program operations against the PICkit 3 that StandIn starts, checking what each one
 * leaves in the memory buffers, the status snapshot, the version queries and the exceptions. Each
 * test opens a StandIn, whose options are passed on to the stub script, and selects a device. It
 * then powers the target before any memory or ID operation. Because Program keeps its state
 * statically, each StandIn block replaces Program.PK3 and reloads the device file, so the tests
 * share nothing but the shipped files.
 */
using System;
using System.IO;
using Norvador.PICkit3.Firmware;
using Xunit;

namespace Norvador.PICkit3.Tests
{
    /// <summary>
    /// The target jobs through Program, against the stand-in PICkit 3.
    /// </summary>
    public class ProgrammerLinkTests
    {
        [Fact]
        public void WrittenMemoryReadsBack()
        {
            using (new StandIn())
            {
                StandIn.Select("PIC16F877A");
                Program.TurnOnTargetPower();
                Program.ProgramMemoryContents[0] = 0x2805;
                Program.ProgramMemoryContents[0x1FFF] = 0x0123;
                Program.EepromMemoryContents[3] = 0x5A;
                Program.ConfigMemoryContents[0] = 0x2F4A;
                Program.UserIdContents[1] = 0x0007;
                // Writes the buffers with both flags set, which is the erasing form used in the
                // EEPROM test below.
                Program.WriteMemory(true, true);
                Program.WriteUserIdMemory(true, true);

                // Clearing first means every assert below can only pass on values read back from
                // the programmer, not on values left in the buffers.
                Program.ClearBuffers();
                Program.ReadProgramMemory();
                Program.ReadEepromMemory();
                Program.ReadConfigMemory();
                Program.ReadUserIdMemory();

                Assert.Equal(0x2805u, Program.ProgramMemoryContents[0]);
                // Word 1 was never set, so it reads back as this part's blank value, 0x3FFF.
                Assert.Equal(0x3FFFu, Program.ProgramMemoryContents[1]);
                Assert.Equal(0x0123u, Program.ProgramMemoryContents[0x1FFF]);
                Assert.Equal(0x5Au, Program.EepromMemoryContents[3]);
                Assert.Equal(0x2F4Au, Program.ConfigMemoryContents[0]);
                Assert.Equal(0x0007u, Program.UserIdContents[1]);
            }
        }

        [Fact]
        public void VerifyAndBlankCheckReportTheFirstDifferingAddress()
        {
            using (new StandIn("--id 0x1200"))
            {
                StandIn.Select("PIC18F4550");
                Program.TurnOnTargetPower();
                // A fresh programmer starts blank, so this blank check passes before anything is
                // written.
                Program.BlankCheckMemory();

                Program.ProgramMemoryContents[0x123] = 0x12;
                Program.WriteProgramMemory(false, true);
                Program.VerifyProgramMemory();

                Program.ProgramMemoryContents[0x123] = 0x55;
                // The buffer now holds 0x55 where the device holds 0x12, so the failure reports
                // address 0x123 with Expected from the buffer and Received from the device.
                VerifyException Verify = Assert.Throws<VerifyException>(() => Program.VerifyProgramMemory());
                Assert.Equal(OpFailureOperations.VerifyOperation, Verify.Failure.Operation);
                Assert.Equal(ProgrammingRegions.ProgramMemory, Verify.Failure.Regions);
                Assert.Equal(0x123u, Verify.Failure.ProgramMemory.Address);
                Assert.Equal(0x55u, Verify.Failure.ProgramMemory.Expected);
                Assert.Equal(0x12u, Verify.Failure.ProgramMemory.Received);

                // The blank check fails at the same address, and its expected value is this part's
                // blank word, 0xFF rather than the 0x3FFF of the PIC16F877A.
                VerifyException Blank = Assert.Throws<VerifyException>(() => Program.BlankCheckMemory());
                Assert.Equal(OpFailureOperations.BlankOperation, Blank.Failure.Operation);
                Assert.Equal(0x123u, Blank.Failure.ProgramMemory.Address);
                Assert.Equal(0xFFu, Blank.Failure.ProgramMemory.Expected);
            }
        }

        [Fact]
        public void WriteWithoutEraseKeepsTheOtherWordsAndEraseClearsThem()
        {
            using (new StandIn())
            {
                StandIn.Select("PIC16F877A");
                Program.TurnOnTargetPower();
                Program.EepromMemoryContents[0] = 0x11;
                // Both flags false is the write that keeps the other words, and word 0 reads back
                // as 0x11.
                Program.WriteEepromMemory(false, false);
                Program.ReadEepromMemory();
                Assert.Equal(0x11u, Program.EepromMemoryContents[0]);

                Program.ClearEepromMemoryBuffer();
                Program.EepromMemoryContents[1] = 0x22;
                // Only word 1 holds data after the clear, and the erasing write leaves word 0 at
                // the blank 0xFF instead of the 0x11 written before.
                Program.WriteEepromMemory(true, true);
                Program.ReadEepromMemory();
                Assert.Equal(0xFFu, Program.EepromMemoryContents[0]);
                Assert.Equal(0x22u, Program.EepromMemoryContents[1]);
            }
        }

        [Fact]
        public void DeviceIdMatchesOnlyTheSelectedPart()
        {
            using (new StandIn())
            {
                StandIn.Select("PIC16F877A");
                // The ID cannot be read until target power is on.
                Assert.Throws<InvalidOperationException>(() => Program.VerifyDeviceId());
                Program.TurnOnTargetPower();
                Assert.True(Program.VerifyDeviceId());
                Assert.Equal(0x0E20u, Program.LastDeviceId);
                Assert.Equal(0x04u, Program.LastRevisionId);
            }
            using (new StandIn("--id 0x0E07"))
            {
                StandIn.Select("PIC16F877A");
                Program.TurnOnTargetPower();
                Assert.False(Program.VerifyDeviceId());
                // The reported word is split into ID and revision, so 0x0E07 gives ID 0x0E00 and
                // revision 0x07. That ID is not the selected part's, so the check returns false.
                Assert.Equal(0x0E00u, Program.LastDeviceId);
                Assert.Equal(0x07u, Program.LastRevisionId);
            }
        }

        [Fact]
        public void TargetPowerFollowsTheRequestsAndStatusShowsIt()
        {
            using (new StandIn())
            {
                StandIn.Select("PIC16F877A");
                // CurrentSystemStatus is a snapshot, so it is refreshed before it is read here.
                // The power calls below leave it current on their own.
                Program.PK3.UpdateSystemStatus();
                Assert.False(Program.PK3.CurrentSystemStatus.IsTargetPowerDetected);
                Assert.True(Program.PK3.CurrentSystemStatus.ssNoDDS);

                Program.TurnOnTargetPower();
                Assert.True(Program.PK3.CurrentSystemStatus.IsTargetPowerDetected);
                // Voltages are in millivolts, and plain power-on gives 5000.
                Assert.Equal(5000, Program.GetTargetVdd());

                Program.SetVdd(true, true, 3000);
                Assert.True(Program.PK3.CurrentSystemStatus.ssTargetHeldReset);
                Assert.Equal(3000, Program.GetTargetVdd());

                // 6000 mV cannot be set. The status marks this and target power drops, and a
                // direct SetPower with the same value throws VerifyException.
                Program.SetVdd(true, false, 6000);
                Assert.True(Program.PK3.CurrentSystemStatus.ssVDDNotSetable);
                Assert.False(Program.PK3.CurrentSystemStatus.IsTargetPowerDetected);
                Assert.Throws<VerifyException>(() => Program.PK3.SetPower(PK3Control.PowerOptions.PowerTarget, 6000));

                Program.TurnOnTargetPower();
                // Running a memory operation is what clears ssNoDDS, which is asserted false after
                // power-off.
                Program.ReadConfigMemory();
                Program.TurnOffTargetPower();
                Assert.False(Program.PK3.CurrentSystemStatus.IsTargetPowerDetected);
                Assert.False(Program.PK3.CurrentSystemStatus.ssNoDDS);
                Assert.Equal(0, Program.GetTargetVdd());
            }
        }

        [Fact]
        public void BoardPoweredFromOutsideIsLeftAlone()
        {
            // The board supplies 3000 mV itself, so the programmer's own Vdd stays 0. GetTargetVdd
            // still reads 3000, and the ID check works.
            using (new StandIn("--external 3000"))
            {
                StandIn.Select("PIC16F877A");
                Program.TurnOnTargetPower();
                Assert.True(Program.PK3.CurrentSystemStatus.IsTargetPowerDetected);
                Assert.Equal(0u, Program.PK3.GetVoltages().Vdd);
                Assert.Equal(3000, Program.GetTargetVdd());
                Assert.True(Program.VerifyDeviceId());
            }
        }

        [Fact]
        public void ProgrammerToGoIsActiveOnlyWithAStoredConfiguration()
        {
            using (new StandIn())
            {
                Assert.False(Program.IsProgrammerToGoActive());
            }
            // Only with a stored configuration is Programmer-To-Go active, and the query returns
            // its bytes, starting with 'b'.
            using (new StandIn("--ptg blink"))
            {
                Assert.True(Program.IsProgrammerToGoActive());
                Assert.Equal((byte)'b', Program.PK3.QueryProgrammerToGo().ToByteArray()[0]);
            }
        }

        [Fact]
        public void FirmwareDownloadLeavesTheBundleVersions()
        {
            using (new StandIn())
            {
                FirmwareSuite Firmwares = new FirmwareSuite(Path.Combine(StandIn.RepoRoot, "stubs", "firmware"));
                // Writing RS with the bootloader AP leaves the bundle's RS version and AP
                // algorithm type 99.
                Program.WriteRs(Firmwares.LatestVersion, Firmwares.LatestApBootloader);
                SystemVersions Versions = Program.PK3.GetSystemVersions();
                Assert.Equal(0, Versions.RS.CompareTo(Firmwares.LatestVersion.RS.Version));
                Assert.Equal(99, Versions.AP.AlgType);

                // Index 1 picks an entry of APs, and afterwards the programmer reports that AP's
                // version.
                Program.WriteAp(Firmwares.LatestVersion, 1);
                Versions = Program.PK3.GetSystemVersions();
                Assert.Equal(0, Versions.AP.CompareTo(Firmwares.LatestVersion.APs[1].Version));
            }
        }
    }
}
