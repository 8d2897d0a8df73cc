/*
 * Turns memory into Intel HEX text in two steps. ExportMemoryBuffers flattens the program, EEPROM,
 * config and user-ID arrays of a DeviceData into a byte-address map, using the same address
 * scaling as HexFileReader.ImportMemoryBuffers. ExportHexFile then writes such a map as records of
 * types 00, 04 and 01, which HexFileReader.ImportHexFile reads. It walks the addresses in sorted
 * order, emits an extended linear address record whenever the upper 16 bits change, and groups
 * consecutive bytes into data records of up to MaximumRowByteCount.
 */
using System.Collections.Generic;
using System.Text;

namespace Norvador.PICkit3
{
    public static class HexFileWriter
    {
        /// <summary>
        /// The largest number of bytes per data record, written as a two-digit hex count.
        /// </summary>
        static int MaximumRowByteCount = 16;

        /// <summary>
        /// bytesInRow is always one more than the number of bytes buffered in rowData, so 1 means
        /// empty, and each flush decrements it before writing the count; rowChecksum sums the data
        /// bytes, and the count and address bytes are added at flush.
        /// </summary>
        public static string ExportHexFile(Dictionary<uint, byte> Data)
        {
            SortedDictionary<uint, byte> sortedData = new SortedDictionary<uint, byte>(Data);
            uint lastKey = 0;
            uint bytesInRow = 1;
            uint rowChecksum = 0;
            uint currentBaseAddress = 0;
            uint rowStartAddress = 0;

            StringBuilder rowData = new StringBuilder();
            StringBuilder row = new StringBuilder();
            StringBuilder fileData = new StringBuilder();

            foreach (KeyValuePair<uint, byte> record in sortedData)
            {
                // The first 04 record appears only once an address reaches 0x10000 or above,
                // because currentBaseAddress starts at 0.
                if ((record.Key >> 16) != (currentBaseAddress))
                {
                    // write the current row out
                    if (bytesInRow > 1)
                    {
                        bytesInRow--;
                        row = new StringBuilder();
                        row.Append(":");
                        row.Append(bytesInRow.ToString("X2"));
                        row.Append(rowStartAddress.ToString("X4"));
                        row.Append("00");
                        row.Append(rowData.ToString());
                        rowChecksum += bytesInRow;
                        rowChecksum += (rowStartAddress >> 8) & 0xFF;
                        rowChecksum += (rowStartAddress & 0xFF);
                        // Two's complement of the byte sum; the type byte 00 adds nothing.
                        rowChecksum = (~rowChecksum + 1) & 0xff;
                        row.Append(rowChecksum.ToString("X2"));
                        fileData.AppendLine(row.ToString());
                        rowData = new StringBuilder();
                        bytesInRow = 1;
                        rowChecksum = 0;
                    }
                    byte upperHigh = (byte)((record.Key >> 24) & 0xFF);
                    byte upperLow = (byte)((record.Key >> 16) & 0xFF);
                    currentBaseAddress = (record.Key >> 16);

                    // Sum of count 2, type 4 and the two address bytes, e.g. 0x0001 gives 7,
                    // checksum 0xF9 and the record ':020000040001F9'.
                    rowChecksum = 6u + upperHigh + upperLow;
                    rowChecksum = (~rowChecksum + 1) & 0xff;

                    row = new StringBuilder();
                    row.Append(":02");
                    row.Append("0000");
                    row.Append("04");
                    row.Append(upperHigh.ToString("X2"));
                    row.Append(upperLow.ToString("X2"));
                    row.Append(rowChecksum.ToString("X2"));
                    fileData.AppendLine(row.ToString());
                    rowData = new StringBuilder();
                    bytesInRow = 1;
                    rowChecksum = 0;
                }

                // A gap in the addresses ends the current row; the starting lastKey of 0 does no
                // harm because an empty row skips this check.
                if (((lastKey + 1) != record.Key)
                    && (bytesInRow != 1))
                {
                    // write the current row out
                    bytesInRow--;
                    row = new StringBuilder();
                    row.Append(":");
                    row.Append(bytesInRow.ToString("X2"));
                    row.Append(rowStartAddress.ToString("X4"));
                    row.Append("00");
                    row.Append(rowData.ToString());
                    rowChecksum += bytesInRow;
                    rowChecksum += (rowStartAddress >> 8) & 0xFF;
                    rowChecksum += (rowStartAddress & 0xFF);
                    rowChecksum = (~rowChecksum + 1) & 0xff;
                    row.Append(rowChecksum.ToString("X2"));
                    fileData.AppendLine(row.ToString());
                    rowData = new StringBuilder();
                    bytesInRow = 1;
                    rowChecksum = 0;
                }

                if (bytesInRow == 1)
                {
                    // Data records carry only the low 16 bits, and the upper bits come from the
                    // last 04 record written.
                    rowStartAddress = record.Key & 0xFFFF;
                }

                rowData.Append(record.Value.ToString("X2"));
                rowChecksum += record.Value;
                bytesInRow++;

                // Flushes a full row, e.g. 16 bytes from 0x0100 give ':100100', then '00', then 32
                // hex digits and the checksum.
                if (bytesInRow - 1 == MaximumRowByteCount)
                {
                    // write the current row out
                    bytesInRow--;
                    row = new StringBuilder();
                    row.Append(":");
                    row.Append(bytesInRow.ToString("X2"));
                    row.Append(rowStartAddress.ToString("X4"));
                    row.Append("00");
                    row.Append(rowData.ToString());
                    rowChecksum += bytesInRow;
                    rowChecksum += (rowStartAddress >> 8) & 0xFF;
                    rowChecksum += (rowStartAddress & 0xFF);
                    rowChecksum = (~rowChecksum + 1) & 0xff;
                    row.Append(rowChecksum.ToString("X2"));
                    fileData.AppendLine(row.ToString());
                    rowData = new StringBuilder();
                    bytesInRow = 1;
                    rowChecksum = 0;
                }

                lastKey = record.Key;
            }

            // Writes any partial final row before the end-of-file record.
            if (bytesInRow != 1)
            {
                // write the current row out
                bytesInRow--;
                row = new StringBuilder();
                row.Append(":");
                row.Append(bytesInRow.ToString("X2"));
                row.Append(rowStartAddress.ToString("X4"));
                row.Append("00");
                row.Append(rowData.ToString());
                rowChecksum += bytesInRow;
                rowChecksum += (rowStartAddress >> 8) & 0xFF;
                rowChecksum += (rowStartAddress & 0xFF);
                rowChecksum = (~rowChecksum + 1) & 0xff;
                row.Append(rowChecksum.ToString("X2"));
                fileData.AppendLine(row.ToString());
            }

            fileData.AppendLine(":00000001FF");

            return fileData.ToString();
        }

        /// <summary>
        /// Emits every location, blank or not, little-endian within each location; if two regions
        /// map to the same byte address, Dictionary.Add throws ArgumentException.
        /// </summary>
        public static Dictionary<uint, byte> ExportMemoryBuffers(DDSInfo Device, DeviceData Buffers)
        {
            Dictionary<uint, byte> memoryContents = new Dictionary<uint, byte>();

            int pmLocationSize = (int)Device.ProgramMemory.LocationSize;
            uint programMemoryByteAddress = Device.ProgramMemory.StartAddress * (uint)pmLocationSize;
            uint index;
            for (index = 0; index < Buffers.ProgramMemoryContents.Length; index++)
            {
                for (int currentByte = pmLocationSize; currentByte > 0; currentByte--)
                {
                    uint address = programMemoryByteAddress;
                    // currentByte counts down, so the shift runs 0, 8 and so on upward; e.g. size
                    // 2 with 0x3FFF at start 0 gives 0x0000: FF and 0x0001: 3F.
                    byte thisByte = (byte)((Buffers.ProgramMemoryContents[index] >> (8 * (pmLocationSize - currentByte)) & 0x00ff));
                    memoryContents.Add(address, thisByte);
                    programMemoryByteAddress++;
                }
            }

            // Search all of the buffers for contents and add them to the data to export.
            uint magicOffset = Device.DataEeprom.MagicOffset;
            int addressMultiple;
            if (Device.Archetecture == "18xxxx") { addressMultiple = 1; }
            else { addressMultiple = 2; }
            // EEPROM addresses use multiple 1 for 18xxxx and 2 otherwise, with MagicOffset added
            // before scaling, as the reader does.
            uint dataEepromByteAddress = (Device.DataEeprom.StartAddress + magicOffset) * (uint)addressMultiple;
            for (index = 0; index < Buffers.EepromMemoryContents.Length; index++)
            {
                for (int currentByte = addressMultiple; currentByte > 0; currentByte--)
                {
                    uint address = dataEepromByteAddress;
                    byte thisByte = (byte)((Buffers.EepromMemoryContents[index] >> (8 * (addressMultiple - currentByte)) & 0x00ff));


                    memoryContents.Add(address, thisByte);
                    dataEepromByteAddress++;
                }
            }

            // Config and user-ID addresses use each region's own LocationSize, matching the
            // reader's ranges.
            uint configMemoryByteAddress = Device.ConfigMemory.StartAddress * Device.ConfigMemory.LocationSize;
            int configLocationSize = (int)Device.ConfigMemory.LocationSize;
            for (index = 0; index < Buffers.ConfigMemoryContents.Length; index++)
            {
                for (int currentByte = configLocationSize; currentByte > 0; currentByte--)
                {
                    uint address = configMemoryByteAddress;
                    byte thisByte = (byte)((Buffers.ConfigMemoryContents[index] >> (8 * (configLocationSize - currentByte)) & 0x00ff));
                    memoryContents.Add(address, thisByte);
                    configMemoryByteAddress++;
                }
            }

            uint idMemoryByteAddress = Device.UserId.StartAddress * Device.UserId.LocationSize;
            int idLocationSize = (int)Device.UserId.LocationSize;
            for (index = 0; index < Buffers.UserIdContents.Length; index++)
            {
                for (int currentByte = idLocationSize; currentByte > 0; currentByte--)
                {
                    uint address = idMemoryByteAddress;
                    byte thisByte = (byte)((Buffers.UserIdContents[index] >> (8 * (idLocationSize - currentByte)) & 0x00ff));
                    memoryContents.Add(address, thisByte);
                    idMemoryByteAddress++;
                }
            }

            return memoryContents;
        }
    }
}
