/*
 * Tests the shipped device file's device list and ID lookup, that a file holding something other
 * than a device list is refused, the checksum rules, and a HEX image's trip into the device
 * buffers and back out. Every test works on static state under Program (the device file, active
 * device and memory buffers), so each one reloads the device file and, where needed, selects a
 * device before touching buffers. HEX images are built as address-to-byte dictionaries, written to
 * a temporary file and read back through the same importer the program uses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

namespace Norvador.PICkit3.Tests
{
    /// <summary>
    /// The shipped device file, and HEX images imported into and exported from its devices'
    /// buffers.
    /// </summary>
    public class DeviceFileTests
    {
        [Fact]
        public void ShippedFileListsTheDevicesByNameAndId()
        {
            Program.LoadDeviceFile(StandIn.DeviceFile);

            // The names are sorted so the check does not depend on the order the devices are
            // stored in.
            Assert.Equal(new[] { "PIC16F876A", "PIC16F877A", "PIC18F2550", "PIC18F4550" }, Program.DeviceFile.Devices.Select(d => d.Name).OrderBy(n => n).ToArray());
            Assert.Equal("18xxxx", Program.DeviceFile.GetDeviceByName("PIC18F2550").Archetecture);
            Assert.Equal("PIC16F877A", Program.DeviceFile.GetDeviceByDeviceId(0x0E24, "16xxxx").Name);
            Assert.Equal("PIC18F2550", Program.DeviceFile.GetDeviceByDeviceId(0x1243, "18xxxx").Name);
            // Lookup by ID also matches the architecture, so 16F877A's ID asked for under 18xxxx
            // finds nothing.
            Assert.Null(Program.DeviceFile.GetDeviceByDeviceId(0x0E24, "18xxxx"));

            // A file that holds something other than a device list is refused before any of it is made.
            string File = Path.GetTempFileName();
            using (Stream s = System.IO.File.Create(File))
                new BinaryFormatter().Serialize(s, new List<string> { "PIC16F877A" });
            Assert.Throws<SerializationException>(() => Program.LoadDeviceFile(File));
            System.IO.File.Delete(File);
        }

        [Fact]
        public void ChecksumLeavesProtectedProgramMemoryOutAndAddsTheIds()
        {
            Program.LoadDeviceFile(StandIn.DeviceFile);
            StandIn.Select("PIC16F877A");
            // 8192 words of 0x3FFF plus (0x3FFF & ChecksumMask 0x2FCF), low 16 bits.
            Assert.Equal(0x0FCFu, Checksum.GetChecksum(Program.ActiveDevice, Program.DeviceBuffers));

            // CP (bit 13) clear: (0x1FFF & 0x2FCF) plus the ID nibbles 0x1234, program memory left out.
            Program.ConfigMemoryContents[0] = 0x1FFF;
            // Writing 1 to 4 into the four ID words gives the nibbles 0x1234; 0x0FCF plus 0x1234
            // is 0x2203.
            for (uint i = 0; i < 4; i++)
                Program.UserIdContents[i] = i + 1;
            Assert.Equal(0x2203u, Checksum.GetChecksum(Program.ActiveDevice, Program.DeviceBuffers));
            // With CP clear, a changed program word leaves the checksum at 0x2203.
            Program.ProgramMemoryContents[0x10] = 0x1234;
            Assert.Equal(0x2203u, Checksum.GetChecksum(Program.ActiveDevice, Program.DeviceBuffers));
        }

        [Theory]
        [InlineData("PIC16F877A", false, 0x0002u, 0x3FABu, 0x4200u, 0x400Eu, 0x3F3Au)]
        [InlineData("PIC18F4550", false, 0x0001u, 0xABu, 0xF00000u, 0x300001u, 0x0Eu)]
        // Two-byte program locations beside one-byte EEPROM, config and ID locations.
        [InlineData("PIC18F4550", true, 0x0002u, 0xABCDu, 0xF00000u, 0x300001u, 0x0Eu)]
        public void HexImageLandsInTheBuffersAndExportsBack(string Name, bool WordProgramLocations, uint ProgramAddress, uint ProgramWord, uint EepromAddress, uint ConfigAddress, uint ConfigWord)
        {
            Program.LoadDeviceFile(StandIn.DeviceFile);
            DDSInfo Device = StandIn.Select(Name);
            if (WordProgramLocations)
            {
                // Program locations become two bytes wide, and the end address is halved so the
                // region still spans the same bytes.
                Device.ProgramMemory.LocationSize = 2;
                Device.ProgramMemory.EndAddressPlusOne /= 2;
            }
            Dictionary<uint, byte> Image = new Dictionary<uint, byte>();
            Image[ProgramAddress] = (byte)ProgramWord;
            if (Device.ProgramMemory.LocationSize == 2)
                Image[ProgramAddress + 1] = (byte)(ProgramWord >> 8);
            // On 18xxxx consecutive EEPROM bytes are one image address apart, otherwise two; both
            // cases must land in EEPROM slots 0 and 1.
            uint EepromStep = (Device.Archetecture == "18xxxx") ? 1u : 2u;
            Image[EepromAddress] = 0x12;
            Image[EepromAddress + EepromStep] = 0x34;
            // This is the byte address of user ID slot 1, so it checks UserIdContents[1].
            Image[(Device.UserId.StartAddress + 1) * Device.UserId.LocationSize] = 0x07;
            Image[ConfigAddress] = (byte)ConfigWord;
            if (Device.ConfigMemory.LocationSize == 2)
                Image[ConfigAddress + 1] = (byte)(ConfigWord >> 8);
            string File = Path.GetTempFileName();
            System.IO.File.WriteAllText(File, HexFileWriter.ExportHexFile(Image));

            Program.LoadHexFile(File);
            // A byte address becomes a buffer index by dividing by the location size; with
            // two-byte locations, address 0x0002 gives index 1.
            uint ProgramIndex = ProgramAddress / Device.ProgramMemory.LocationSize;
            Assert.Equal(ProgramWord, Program.ProgramMemoryContents[ProgramIndex]);
            Assert.Equal(0x12u, Program.EepromMemoryContents[0]);
            Assert.Equal(0x34u, Program.EepromMemoryContents[1]);
            Assert.Equal(0x07u, Program.UserIdContents[1]);
            // Config slots are counted from the region's start, so the start address is taken off
            // the location index.
            Assert.Equal(ConfigWord, Program.ConfigMemoryContents[ConfigAddress / Device.ConfigMemory.LocationSize - Device.ConfigMemory.StartAddress]);

            System.IO.File.WriteAllText(File, HexFileWriter.ExportHexFile(HexFileWriter.ExportMemoryBuffers(Device, Program.DeviceBuffers)));
            Dictionary<uint, byte> Exported = HexFileReader.ImportHexFile(File);
            System.IO.File.Delete(File);
            // Only the addresses the image set are compared, so other bytes present in the export
            // are not checked.
            foreach (KeyValuePair<uint, byte> Record in Image)
            {
                Assert.Equal(Record.Value, Exported[Record.Key]);
            }
        }
    }
}
