/*
 * Parses Intel HEX text into a map from byte address to byte, then offers two views of that map.
 * One is a contiguous byte buffer padded with 0xFF; the other is a DeviceData whose region arrays
 * are filled from the map. ImportHexFile does all the parsing, and the other two methods call it
 * or take its result, so its byte-address keys are the shared format. ImportMemoryBuffers scales
 * each region's word addresses by a per-region multiple to get byte ranges. It gathers the bytes
 * into per-region locations and writes them over the blank or default buffers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;

namespace Norvador.PICkit3
{
    public static class HexFileReader
    {
        #region public methods
        /// <summary>
        /// Keeps a running base address from type 2 and type 4 records and adds it to each record's
        /// 16-bit offset; a repeated data address makes Dictionary.Add throw ArgumentException.
        /// </summary>
        public static Dictionary<uint, byte> ImportHexFile(string filePath)
        {
            Dictionary<uint, byte> hexFileData = new Dictionary<uint, byte>();
            FileInfo fileToImport = new FileInfo(filePath);
            // OpenText is called outside the try, so a missing file throws before there is a
            // reader to close.
            TextReader hexFile = fileToImport.OpenText();
            int BaseAddress = 0x00000000;

            try
            {
                string hexFileLine = "";
                while ((hexFileLine = hexFile.ReadLine()) != null)
                {
                    // Lines shorter than 11 characters (colon, count, address, type and checksum)
                    // or not starting with ':' are skipped silently.
                    if (hexFileLine.Length >= 11 && hexFileLine[0] == ':')
                    {
                        int RowByteCount = int.Parse(hexFileLine.Substring(1, 2), NumberStyles.HexNumber);
                        // Computed for every record type from the base in force, though only data
                        // records use it.
                        int OffsetAddress = BaseAddress + int.Parse(hexFileLine.Substring(3, 4), NumberStyles.HexNumber);
                        int RecordType = int.Parse(hexFileLine.Substring(7, 2), NumberStyles.HexNumber);

                        switch (RecordType)
                        {
                            case 0:
                                // A data record too short for its declared byte count is skipped
                                // entirely.
                                if (hexFileLine.Length < (11 + (RowByteCount * 2)))
                                {
                                    continue;
                                }
                                for (int byteIndex = 0; byteIndex < RowByteCount; byteIndex++)
                                {
                                    int address = OffsetAddress + byteIndex;
                                    string byteString = hexFileLine.Substring(9 + (byteIndex * 2), 2);
                                    byte dataByte = Convert.ToByte(byteString, 16);
                                    hexFileData.Add((uint)address, dataByte);
                                }
                                break;
                            case 2:
                            case 4:
                                // Both record types carry a 16-bit value, e.g. ':020000040001F9'
                                // sets the base to 0x0001 << 16 = 0x10000, so a later data offset
                                // of 0x0100 lands at 0x10100.
                                BaseAddress = int.Parse(hexFileLine.Substring(9, 4), NumberStyles.HexNumber);

                                if (RecordType == 2)
                                {
                                    // Type 2 scales by 16, so a value of 0x1000 gives a base of
                                    // 0x10000.
                                    BaseAddress = BaseAddress << 4;
                                }
                                else
                                {
                                    BaseAddress = BaseAddress << 16;
                                }
                                break;
                            case 1:
                                // The end-of-file record returns at once; the finally block still
                                // closes the reader, and any later lines are never read.
                                return hexFileData;
                            default:
                                // All other record types are ignored.
                                break;
                        }
                    }
                }
            }
            finally
            {
                hexFile.Close();
            }
            return hexFileData;
        }

        /// <summary>
        /// Returns the size of the span from the lowest to the highest address. For example, data
        /// at 0x100–0x103 and 0x110 gives 17 bytes with StartAddr 0x100, and the gap bytes stay
        /// 0xFF.
        /// </summary>
        public static int ImportHexFileAsBytes(out Byte[] Buf, string filePath, out UInt32 StartAddr)
        {
            Dictionary<uint, byte> rawData = ImportHexFile(filePath);
            StartAddr = uint.MaxValue;
            UInt32 EndAddr = 0;
            int ActualSize = 0;

            //Figure out how big a buffer is needed for the file data
            foreach (KeyValuePair<uint, byte> item in rawData)
            {
                if (item.Key < StartAddr)
                    StartAddr = item.Key;
                if (item.Key > EndAddr)
                    EndAddr = item.Key;
            }
            // With an empty map, StartAddr stays uint.MaxValue and the unsigned subtraction wraps,
            // so the size is 2 and Buf holds two 0xFF bytes.
            ActualSize = (int)(EndAddr - StartAddr + 1);
            Buf = new byte[ActualSize];

            //Now move the data from rawData into Buf
            for (int i = 0; i < Buf.Length; i++) Buf[i] = 0xFF;
            foreach (KeyValuePair<uint, byte> item in rawData)
            {
                // Each byte lands at its offset from StartAddr, which the first pass guarantees is
                // within Buf.
                Buf[item.Key - StartAddr] = item.Value;
            }

            return ActualSize;
        }

        /// <summary>
        /// Locations with no bytes in the hex data keep the blank or default values set by
        /// ClearBuffers.
        /// </summary>
        public static DeviceData ImportMemoryBuffers(DDSInfo Device, Dictionary<uint, byte> HexFileData)
        {
            if (Device == null)
            {
                throw new ArgumentNullException("Device", "Argument Device cannot be null.");
            }

            if (HexFileData == null)
            {
                throw new ArgumentNullException("HexFileData", "Argument HexFileData cannot be null.");
            }

            // Initialize the data buffers.
            DeviceData DataBuffers = new DeviceData(Device);
            DataBuffers.ClearBuffers();

            // Create the MemoryBuffer Dictionaries.
            Dictionary<uint, uint> programMemoryDictionary = new Dictionary<uint, uint>();
            Dictionary<uint, uint> bootMemoryDictionary = new Dictionary<uint, uint>();
            Dictionary<uint, uint> configMemoryDictionary = new Dictionary<uint, uint>();
            Dictionary<uint, uint> dataEepromMemoryDictionary = new Dictionary<uint, uint>();
            Dictionary<uint, uint> idMemoryDictionary = new Dictionary<uint, uint>();
            // Determine the program memory range.
            // Note, at the moment, the hex file always uses 8 bit addressing.
            int PMLocSize = (int)Device.ProgramMemory.LocationSize;
            // Hex keys are byte addresses, so the word range is scaled, e.g. LocationSize 2 and
            // EndAddressPlusOne 0x2000 give a byte end of 0x4000.
            uint programMemoryStartAddress = Device.ProgramMemory.StartAddress * (uint)PMLocSize;
            uint programMemoryEndAddress = Device.ProgramMemory.EndAddressPlusOne * (uint)PMLocSize;

            // Determine the boot memory range.
            uint bootMemoryStartAddress = Device.ConfigBoot.StartAddress * (uint)PMLocSize;
            // Boot memory is scaled by the program memory LocationSize, not by a size of its own.
            uint bootMemoryEndAddress = Device.ConfigBoot.EndAddressPlusOne * (uint)PMLocSize;
            
            // Determine the EEPROM range.
            uint addressMultipleEeprom;  // hex address multiple = Max data bits / 8; Max bits = 16 inside "if"
            if (Device.Archetecture == "18xxxx") { addressMultipleEeprom = 1; }
            else { addressMultipleEeprom = 2; }

            uint magicOffsetEeprom = Device.DataEeprom.MagicOffset;  // Adjustment for Start/End Addr
            // MagicOffset is added before scaling, e.g. start 0, offset 0x100 and multiple 2 give
            // a byte start of 0x200.
            uint EepromMemoryStartAddress = ((Device.DataEeprom.StartAddress + magicOffsetEeprom) * addressMultipleEeprom);
            uint EepromMemoryEndAddress = ((magicOffsetEeprom + Device.DataEeprom.EndAddressPlusOne) * addressMultipleEeprom);

            // Determine the Config Mem range
            // Note, at the moment, the hex file always uses 8 bit addressing.
            uint configMemoryStartAddress = Device.ConfigMemory.StartAddress * Device.ConfigMemory.LocationSize;
            uint configMemoryEndAddress = Device.ConfigMemory.EndAddressPlusOne * Device.ConfigMemory.LocationSize;

            // Determine the ID mem range
            // Note, at the moment, the hex file always uses 8 bit addressing.
            uint idMemoryStartAddress = Device.UserId.StartAddress * Device.UserId.LocationSize;
            uint idMemoryEndAddress = Device.UserId.EndAddressPlusOne * Device.UserId.LocationSize;

            // Ranges are tried in the order program, boot, config, EEPROM, ID, so a byte inside
            // overlapping ranges goes to the first match, and a byte in no range is dropped.
            foreach (KeyValuePair<uint, byte> hexRecord in HexFileData)
            {
                if ((hexRecord.Key >= programMemoryStartAddress)
                    && (hexRecord.Key < programMemoryEndAddress))
                {
                    // The key is the location number and the shift is the byte's position within
                    // it; since the start is a multiple of PMLocSize, Key % PMLocSize equals the
                    // offset's remainder. For example, size 2 and address 0x0003 give key 1 and a
                    // shift of 8, the high byte.
                    uint key = (uint)((hexRecord.Key - programMemoryStartAddress) / (PMLocSize));
                    // ORing into a zero start lets the bytes of one location arrive in any order.
                    if (!programMemoryDictionary.ContainsKey(key)) { programMemoryDictionary.Add(key, 0); }
                    programMemoryDictionary[key] |= ((uint)hexRecord.Value << (8 * (int)(hexRecord.Key % (PMLocSize))));
                }
                else if ((hexRecord.Key >= bootMemoryStartAddress)
                   && (hexRecord.Key < bootMemoryEndAddress))
                {
                    uint key = (uint)((hexRecord.Key - bootMemoryStartAddress) / (PMLocSize));
                    if (!bootMemoryDictionary.ContainsKey(key)) { bootMemoryDictionary.Add(key, 0); }
                    bootMemoryDictionary[key] |= ((uint)hexRecord.Value << (8 * (int)(hexRecord.Key % (PMLocSize))));
                }
                else if ((hexRecord.Key >= configMemoryStartAddress)
                    && (hexRecord.Key < configMemoryEndAddress))
                {
                    // The config index and shift use the config LocationSize, as the range does.
                    uint key = (hexRecord.Key - configMemoryStartAddress) / Device.ConfigMemory.LocationSize;
                    if (!configMemoryDictionary.ContainsKey(key)) { configMemoryDictionary.Add(key, 0); }
                    configMemoryDictionary[key] |= ((uint)hexRecord.Value << (8 * (int)(hexRecord.Key % Device.ConfigMemory.LocationSize)));
                }
                else if ((hexRecord.Key >= EepromMemoryStartAddress)
                    && (hexRecord.Key < EepromMemoryEndAddress))
                {
                    // The EEPROM index and byte shift both use the EEPROM multiple.
                    uint key = (hexRecord.Key - EepromMemoryStartAddress) / addressMultipleEeprom;
                    if (!dataEepromMemoryDictionary.ContainsKey(key)) { dataEepromMemoryDictionary.Add(key, 0); }
                    dataEepromMemoryDictionary[key] |= ((uint)hexRecord.Value << (8 *(int) (hexRecord.Key % addressMultipleEeprom)));
                }
                else if ((hexRecord.Key >= idMemoryStartAddress)
                    && (hexRecord.Key < idMemoryEndAddress))
                {
                    uint key = (hexRecord.Key - idMemoryStartAddress) / Device.UserId.LocationSize;
                    if (!idMemoryDictionary.ContainsKey(key)) { idMemoryDictionary.Add(key, 0); }
                    idMemoryDictionary[key] |= ((uint)hexRecord.Value << (8 * (int)(hexRecord.Key % Device.UserId.LocationSize)));
                }
            }

            // Keys index the arrays directly and replace the blank values; a key past the array
            // length throws IndexOutOfRangeException.
            foreach (KeyValuePair<uint, uint> programMemoryItem in programMemoryDictionary)
            {
                DataBuffers.ProgramMemoryContents[programMemoryItem.Key] = programMemoryItem.Value;
            }

            foreach (KeyValuePair<uint, uint> bootMemoryItem in bootMemoryDictionary)
            {
                DataBuffers.BootMemoryContents[bootMemoryItem.Key] = bootMemoryItem.Value;
            }

            foreach (KeyValuePair<uint, uint> configMemoryItem in configMemoryDictionary)
            {
                DataBuffers.ConfigMemoryContents[configMemoryItem.Key] = configMemoryItem.Value;
            }

            // Load any EEprom data from hex file into buffer

            foreach (KeyValuePair<uint, uint> dataEepromMemoryItem in dataEepromMemoryDictionary)
            {
                DataBuffers.EepromMemoryContents[dataEepromMemoryItem.Key] = dataEepromMemoryItem.Value;

            }

            foreach (KeyValuePair<uint, uint> idMemoryItem in idMemoryDictionary)
            {
                DataBuffers.UserIdContents[idMemoryItem.Key] = idMemoryItem.Value;
            }

            return DataBuffers;
        }
        #endregion
    }
}
