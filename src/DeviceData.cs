/*
 * Holds one memory image per region of a target device as arrays of location values, and turns
 * those arrays into byte arrays on request. DeviceData sizes each array from the matching DDSInfo
 * memory range and fills it with a blank value chosen by the device's Archetecture string. The
 * config region instead gets each config item's default value, masked. The AsByteArray properties
 * call ConvertLocationsToBytes on every read. For 24xxxx/30xxxx/33xxxx parts it packs 16-bit pairs
 * or packs two locations into three bytes; for other architectures it writes each location as
 * little-endian bytes. The constructor must receive the device, because every clear method reads
 * its architecture and range sizes.
 */
using System;

namespace Norvador.PICkit3
{
    /// <summary>
    /// Groups an address with an expected value and a received value, all 32-bit.
    /// </summary>
    public struct MEMFAIL
    {
        public UInt32 Address;
        public UInt32 Expected;
        public UInt32 Received;
    }

    /// <summary>
    /// Holds an operation kind, a region value, one MEMFAIL slot per memory region and a
    /// special-cases value.
    /// </summary>
    public struct OPFAILURE
    {
        public OpFailureOperations Operation;
        public ProgrammingRegions Regions;
        public MEMFAIL ProgramMemory;
        public MEMFAIL DataEEMemory;
        public MEMFAIL IdMemory;
        public MEMFAIL CfgMemory;
        public MEMFAIL TestMemory;
        public MEMFAIL OscCalMemory;
        public MEMFAIL BtCfgMemory;
        public OpFailureSpecialCases SpecialCases;
    }

    public enum OpFailureOperations
    {
        /// <summary>
        /// NoFailure is zero, so a default-initialised OPFAILURE reports NoFailure.
        /// </summary>
        NoFailure = 0,
        BlankOperation,
        EraseOperation,
        ProgramOperation,
        VerifyOperation,
        DeviceConOperation
    }

    /// <summary>
    /// The arrays are public and can be replaced through the setters, and each byte-array view is
    /// rebuilt from whichever arrays are current at the moment it is read.
    /// </summary>
    public class DeviceData
    {
        #region Fields

        protected uint[] _ProgramMemoryContents;
        protected uint[] _BootMemoryContents;
        protected uint[] _EepromMemoryContents;
        protected uint[] _ConfigMemoryContents;
        protected uint[] _UserIdContents;
        protected uint[] _TestMemoryContents;
        /// <summary>
        /// Supplies the architecture, range sizes, location sizes and config defaults that every
        /// clear and conversion method reads; the constructor sets it.
        /// </summary>
        protected DDSInfo ActiveDevice;

        #endregion

        #region Properties
        public UInt32[] ProgramMemoryContents
        {
            get
            {
                return this._ProgramMemoryContents;
            }
            set
            {
                this._ProgramMemoryContents = value;
            }
        }

        /// <summary>
        /// Built afresh on each read, so a change to ProgramMemoryContents shows up at the next
        /// access, and the cost of a read grows with program memory size.
        /// </summary>
        public byte[] ProgramMemoryContentsAsByteArray
        {
            get
            {
                return ConvertLocationsToBytes(this.ProgramMemoryContents, ProgrammingRegions.ProgramMemory, ActiveDevice.ProgramMemory);
            }
        }

        public UInt32[] BootMemoryContents
        {
            get
            {
                return this._BootMemoryContents;
            }
            set
            {
                this._BootMemoryContents = value;
            }
        }

        public byte[] BootMemoryContentsAsByteArray
        {
            get
            {
                // On 24xxxx/30xxxx/33xxxx parts boot memory is not ConfigMem or DataEeprom, so it
                // takes the AdjustForPic24 path just as program memory does.
                return ConvertLocationsToBytes(this.BootMemoryContents, ProgrammingRegions.BootConfig, ActiveDevice.ConfigBoot);
            }
        }

        public UInt32[] EepromMemoryContents
        {
            get
            {
                return this._EepromMemoryContents;
            }
            set
            {
                this._EepromMemoryContents = value;
            }
        }

        public byte[] EepromMemoryContentsAsByteArray
        {
            get
            {
                // On 24xxxx/30xxxx/33xxxx parts only the even-indexed EEPROM entries reach the
                // result, two bytes each.
                return ConvertLocationsToBytes(this.EepromMemoryContents, ProgrammingRegions.DataEeprom, ActiveDevice.DataEeprom);
            }
        }


        public UInt32[] ConfigMemoryContents
        {
            get
            {
                return this._ConfigMemoryContents;
            }
            set
            {
                this._ConfigMemoryContents = value;
            }
        }

        public byte[] ConfigMemoryContentsAsByteArray
        {
            get
            {
                return ConvertLocationsToBytes(this.ConfigMemoryContents, ProgrammingRegions.ConfigMem, ActiveDevice.ConfigMemory);
            }
        }

        
        public UInt32[] UserIdContents
        {
            get
            {
                return this._UserIdContents;
            }
            set
            {
                this._UserIdContents = value;
            }
        }

        public byte[] UserIdContentsAsByteArray
        {
            get
            {
                return ConvertLocationsToBytes(this.UserIdContents, ProgrammingRegions.UserIdMem, ActiveDevice.UserId);
            }
        }
        

        /// <summary>
        /// Stays null until ClearTestMemoryBuffer or the setter assigns it, because neither the
        /// constructor nor ClearBuffers resets test memory.
        /// </summary>
        public UInt32[] TestMemoryContents
        {
            get
            {
                return this._TestMemoryContents;
            }
            set
            {
                this._TestMemoryContents = value;
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// With a null Device, the first clear method throws InvalidOperationException and
        /// construction fails.
        /// </summary>
        public DeviceData(DDSInfo Device)
        {
            ActiveDevice = Device;
            ClearBuffers();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Each call allocates new arrays, so a reference taken earlier from a getter keeps the old
        /// contents.
        /// </summary>
        public void ClearBuffers()
        {
            ClearProgramMemoryBuffer();
            ClearBootMemoryBuffer();
            ClearConfigMemoryBuffer();
            ClearEepromMemoryBuffer();
            ClearUserIdMemoryBuffer();
        }

        public void ClearProgramMemoryBuffer()
        {
            if (ActiveDevice == null)
            {
                throw new InvalidOperationException("ActiveDevice cannot be null.");
            }

            // One array entry per location, with the count taken from the device's program range.
            uint arraySize = ActiveDevice.ProgramMemory.Size;
            ProgramMemoryContents = new uint[arraySize];

            // Architecture strings are compared exactly and case-sensitively; each fill value has
            // every bit of the word set, e.g. 0x3FFF sets the low 14 bits.
            if (ActiveDevice.Archetecture == "16c5x")
            {
                for (int i = 0; i < ProgramMemoryContents.Length; i++) { ProgramMemoryContents[i] = 0x0FFF; }
            }
            else if (ActiveDevice.Archetecture == "16xxxx" || ActiveDevice.Archetecture == "16Exxx")
            {
                for (int i = 0; i < ProgramMemoryContents.Length; i++) { ProgramMemoryContents[i] = 0x3FFF; }
            }
            else if (ActiveDevice.Archetecture == "18xxxx")
            {
                for (int i = 0; i < ProgramMemoryContents.Length; i++) { ProgramMemoryContents[i] = 0x00FF; }
            }
            else if (ActiveDevice.Archetecture == "24xxxx" || ActiveDevice.Archetecture == "30xxxx" || ActiveDevice.Archetecture == "33xxxx")
            {
                // Two entries per instruction: the even index holds 0xFFFF and the odd index
                // 0x00FF, and AdjustForPic24 packs each such pair into three bytes.
                for (int i = 0; i < ProgramMemoryContents.Length; i++)
                {
                    if (i % 2 == 0) { ProgramMemoryContents[i] = 0xFFFF; }
                    else  { ProgramMemoryContents[i] = 0x00FF; }
                }
            }
            else if (ActiveDevice.Archetecture == "32xxxx")
            {
                for (int i = 0; i < ProgramMemoryContents.Length; i++) { ProgramMemoryContents[i] = 0x00FF; }
            }
            else
            {
                // The exception is thrown after the new zero-filled array has already replaced the
                // old one.
                throw new InvalidOperationException("Unknown architecture type \"" +
                    ActiveDevice.Archetecture + "\"");
            }
        }

        public void ClearBootMemoryBuffer()
        {
            if (ActiveDevice == null)
            {
                throw new InvalidOperationException("ActiveDevice cannot be null.");
            }

            uint arraySize = ActiveDevice.ConfigBoot.Size;
            BootMemoryContents = new uint[arraySize];

            // Only 32xxxx fills boot memory with 0xFF; other architectures keep zeros, and unknown
            // architectures raise no error here.
            if (ActiveDevice.Archetecture == "32xxxx")
            {
                for (int i = 0; i < BootMemoryContents.Length; i++) { BootMemoryContents[i] = 0xFF; }
            }
        }

        public void ClearEepromMemoryBuffer()
        {
            if (ActiveDevice == null)
            {
                throw new InvalidOperationException("ActiveDevice cannot be null.");
            }

            uint arraySize = ActiveDevice.DataEeprom.Size;
            EepromMemoryContents = new uint[arraySize];

            if (ActiveDevice.Archetecture == "16c5x")
            {
                for (int i = 0; i < EepromMemoryContents.Length; i++) { EepromMemoryContents[i] = 0x0FFF; }
            }
            else if (ActiveDevice.Archetecture == "16xxxx" || ActiveDevice.Archetecture == "16Exxx" || ActiveDevice.Archetecture == "18xxxx")
            {
                for (int i = 0; i < EepromMemoryContents.Length; i++) { EepromMemoryContents[i] = 0xFF; }
            }
            else if (ActiveDevice.Archetecture == "24xxxx" || ActiveDevice.Archetecture == "30xxxx" || ActiveDevice.Archetecture == "33xxxx")
            {
                // Odd entries are 0 rather than 0x00FF, and ConvertLocationsToBytes reads only the
                // even entries for this region.
                for (int i = 0; i < EepromMemoryContents.Length; i++)
                {
                    if (i % 2 == 0) { EepromMemoryContents[i] = 0xFFFF; }
                    else { EepromMemoryContents[i] = 0x0000; } 
                }
            }
            else if (ActiveDevice.Archetecture == "32xxxx")
            {
                for (int i = 0; i < EepromMemoryContents.Length; i++) { EepromMemoryContents[i] = 0xFF; }
            }
            else
            {
                throw new InvalidOperationException("Unknown architecture type \"" +
                    ActiveDevice.Archetecture + "\"");
            }
        }

        public void ClearConfigMemoryBuffer()
        {
            if (ActiveDevice == null)
            {
                throw new InvalidOperationException("ActiveDevice cannot be null.");
            }

            uint arraySize = ActiveDevice.ConfigMemory.Size;
            ConfigMemoryContents = new uint[arraySize];

            // The blank fill runs first so that addresses without a config item keep the blank
            // value after the default pass.
            ClearConfigMemoryToBlank();

            // Set Config bits to defaults
            uint CMCurrAddr = ActiveDevice.ConfigMemory.StartAddress;
            uint CMArrayIndex = 0;
            // CMArrayIndex always equals CMCurrAddr minus StartAddress, so entry n belongs to
            // address StartAddress + n.
            while (CMCurrAddr < ActiveDevice.ConfigMemory.EndAddressPlusOne)
            {
                if (ActiveDevice.GetConfigByAddress(CMCurrAddr) != null) 
                {
                    // Only the bits in the item's mask keep their default, e.g. default 0xFFFF
                    // with mask 0x3FFF stores 0x3FFF.
                    uint ConfigItemDefVal = (uint)(ActiveDevice.GetConfigByAddress(CMCurrAddr).DefaultValue);
                    uint ConfigItemMask = (uint)(ActiveDevice.GetConfigByAddress(CMCurrAddr).Mask);
                    ConfigMemoryContents[CMArrayIndex] = ConfigItemDefVal & ConfigItemMask;
                }
                CMCurrAddr++;
                CMArrayIndex++;
            }

            // The name prefixes are matched case-sensitively, and the array needs at least 15
            // entries because index 0x0E is written; clearing bit 5 turns 0xFFFF into 0xFFDF.
            if (ActiveDevice.Name.StartsWith("dsPIC33") || ActiveDevice.Name.StartsWith("PIC24H"))
            {
                ConfigMemoryContents[0x0E] &= 0xFFDF;  // FWDT
            }
        }

        public void ClearUserIdMemoryBuffer()
        {
            if (ActiveDevice == null)
            {
                throw new InvalidOperationException("ActiveDevice cannot be null.");
            }

            uint arraySize = ActiveDevice.UserId.Size;
            UserIdContents = new uint[arraySize];

            if (ActiveDevice.Archetecture == "16c5x")
            {
                for (int i = 0; i < UserIdContents.Length; i++) { UserIdContents[i] = 0x0FFF; }
            }
            else if (ActiveDevice.Archetecture == "16xxxx" || ActiveDevice.Archetecture == "16Exxx")
            {
                for (int i = 0; i < UserIdContents.Length; i++) { UserIdContents[i] = 0x3FFF; }
            }
            else if (ActiveDevice.Archetecture == "18xxxx")
            {
                for (int i = 0; i < UserIdContents.Length; i++) { UserIdContents[i] = 0x00FF; }
            }
            else if (ActiveDevice.Archetecture == "24xxxx" || ActiveDevice.Archetecture == "30xxxx" || ActiveDevice.Archetecture == "33xxxx")
            {
                for (int i = 0; i < UserIdContents.Length; i++)
                {
                    if (i % 2 == 0) { UserIdContents[i] = 0xFFFF; }
                    else { UserIdContents[i] = 0x00FF; }
                }

            }
            else if (ActiveDevice.Archetecture == "32xxxx")
            {
                for (int i = 0; i < UserIdContents.Length; i++) { UserIdContents[i] = 0x00FF; }
            }
            else
            {
                throw new InvalidOperationException("Unknown architecture type \"" +
                    ActiveDevice.Archetecture + "\"");
            }
        }


        
        /// <summary>
        /// Uses the same fills as program memory for the same architecture strings, sized from the
        /// test memory range.
        /// </summary>
        public void ClearTestMemoryBuffer()
        {
            if (ActiveDevice == null)
            {
                throw new InvalidOperationException("ActiveDevice cannot be null.");
            }

            uint arraySize = ActiveDevice.TestMemory.Size;
            TestMemoryContents = new uint[arraySize];

            if (ActiveDevice.Archetecture == "16c5x")
            {
                for (int i = 0; i < TestMemoryContents.Length; i++) { TestMemoryContents[i] = 0x0FFF; }
            }
            else if (ActiveDevice.Archetecture == "16xxxx" || ActiveDevice.Archetecture == "16Exxx")
            {
                for (int i = 0; i < TestMemoryContents.Length; i++) { TestMemoryContents[i] = 0x3FFF; }
            }
            else if (ActiveDevice.Archetecture == "18xxxx")
            {
                for (int i = 0; i < TestMemoryContents.Length; i++) { TestMemoryContents[i] = 0x00FF; }
            }
            else if (ActiveDevice.Archetecture == "24xxxx" || ActiveDevice.Archetecture == "30xxxx" || ActiveDevice.Archetecture == "33xxxx")
            {
                for (int i = 0; i < TestMemoryContents.Length; i++)
                {
                    if (i % 2 == 0) { TestMemoryContents[i] = 0xFFFF; }
                    else { TestMemoryContents[i] = 0x00FF; }
                }
            }
            else if (ActiveDevice.Archetecture == "32xxxx")
            {
                for (int i = 0; i < TestMemoryContents.Length; i++) { TestMemoryContents[i] = 0x00FF; }
            }
            else
            {
                throw new InvalidOperationException("Unknown architecture type \"" +
                    ActiveDevice.Archetecture + "\"");
            }
        }
        
        /// <summary>
        /// Callers must already have allocated ConfigMemoryContents and checked ActiveDevice,
        /// because this helper does neither.
        /// </summary>
        private void ClearConfigMemoryToBlank()
        {
            if (ActiveDevice.Archetecture == "16c5x")
            {
                for (int i = 0; i < ConfigMemoryContents.Length; i++) { ConfigMemoryContents[i] = 0x0FFF; }
            }
            else if (ActiveDevice.Archetecture == "16xxxx" || ActiveDevice.Archetecture == "16Exxx")
            {
                for (int i = 0; i < ConfigMemoryContents.Length; i++) { ConfigMemoryContents[i] = 0x3FFF; }
            }
            else if (ActiveDevice.Archetecture == "18xxxx")
            {
                for (int i = 0; i < ConfigMemoryContents.Length; i++) { ConfigMemoryContents[i] = 0x00FF; }
            }
            else if (ActiveDevice.Archetecture == "24xxxx" || ActiveDevice.Archetecture == "30xxxx" || ActiveDevice.Archetecture == "33xxxx")
            {
                for (int i = 0; i < ConfigMemoryContents.Length; i++)
                {
                    if (i % 2 == 0) { ConfigMemoryContents[i] = 0xFFFF; }  // NOTE:  this is a 16-bit value
                    else { ConfigMemoryContents[i] = 0x0000; }  // high byte blank
                }
            }
            else if (ActiveDevice.Archetecture == "32xxxx")
            {
                for (int i = 0; i < ConfigMemoryContents.Length; i++) { ConfigMemoryContents[i] = 0x00FF; }
            }
            else
            {
                throw new InvalidOperationException("Unknown architecture type \"" +
                    ActiveDevice.Archetecture + "\"");
            }
        }


        /// <summary>
        /// Chooses the byte layout from the architecture and the region; MemoryRange is read only
        /// on the plain path, for its LocationSize.
        /// </summary>
        protected byte[] ConvertLocationsToBytes(uint[] MemoryBuffer, ProgrammingRegions Region, DDSInfo.MemoryRange MemoryRange)
        {
            byte[] ReturnArray;
            if (ActiveDevice.Archetecture == "24xxxx" || ActiveDevice.Archetecture == "30xxxx" || ActiveDevice.Archetecture == "33xxxx")
            {
                if (Region == ProgrammingRegions.ConfigMem || Region == ProgrammingRegions.DataEeprom)
                {
                    // Each even-indexed location becomes two little-endian bytes and odd entries
                    // are skipped, e.g. {0x1234, 0, 0xABCD, 0} gives 34 12 CD AB.
                    ReturnArray = new byte[(MemoryBuffer.Length / 2) * 2];
                    int locationIndex = 0; int arrayIndex = 0;
                    while (locationIndex < MemoryBuffer.Length)
                    {
                        ReturnArray[arrayIndex] = Convert.ToByte(MemoryBuffer[locationIndex] & 0xFF);
                        ReturnArray[arrayIndex + 1] = Convert.ToByte(MemoryBuffer[locationIndex] >> 8 & 0xFF);
                        locationIndex += 2; arrayIndex += 2;
                    }
                }
                else
                {
                    ReturnArray = AdjustForPic24(MemoryBuffer);
                }
            }
            else
            {
                // Each location expands to LocationSize little-endian bytes, e.g. LocationSize 2
                // and 0x3FFF give FF 3F; the 0xFF mask keeps Convert.ToByte in range.
                ReturnArray = new byte[MemoryRange.LocationSize * MemoryBuffer.Length];
                for (int i = 0; i < MemoryBuffer.Length; i++)
                {
                    for (int j = 0; j < MemoryRange.LocationSize; j++)
                    {
                        ReturnArray[i * (int)MemoryRange.LocationSize + j] =
                            Convert.ToByte((MemoryBuffer[i] >> (8 * j)) & 0x00ff);
                    }
                }
            }

            return ReturnArray;
        }

        /// <summary>
        /// Packs each pair of entries into three bytes (the low word's two bytes plus the second
        /// entry's low byte), and the byte order alternates from one pair to the next.
        /// </summary>
        protected static byte[] AdjustForPic24(uint[] Buffer)
        {
            // Assumes Buffer is an array of 16-bit values of valid program data.
            int newSize = ((Buffer.Length * 2 + 3) / 4) * 3;
            // Three output bytes per pair of entries, e.g. 4 entries give (8+3)/4 = 2, then 2 * 3
            // = 6 bytes.
            byte[] byteData = new byte[newSize];

            int locationIndex = 0;
            int arrayIndex = 0;

            while (locationIndex < Buffer.Length)
            {
                // arrayIndex grows by 3 per pair, so it is a multiple of 6 on every other pair:
                // those pairs write low, high, upper, and the rest write upper, low, high. For
                // example, {0x5678, 0x12, 0xABCD, 0xEF} gives 78 56 12 EF CD AB.
                if (arrayIndex % 6 == 0)
                {
                    byteData[arrayIndex] = Convert.ToByte(Buffer[locationIndex] & 0xFF);
                    // There is no mask on the shifted value, so an entry above 0xFFFF makes
                    // Convert.ToByte throw OverflowException.
                    byteData[arrayIndex + 1] = Convert.ToByte(Buffer[locationIndex] >> 8);
                    byteData[arrayIndex + 2] = Convert.ToByte(Buffer[locationIndex + 1] & 0xFF);
                }
                else
                {
                    byteData[arrayIndex + 1] = Convert.ToByte(Buffer[locationIndex] & 0xFF);
                    byteData[arrayIndex + 2] = Convert.ToByte(Buffer[locationIndex] >> 8);
                    byteData[arrayIndex] = Convert.ToByte(Buffer[locationIndex + 1] & 0xFF);
                }

                locationIndex += 2;
                arrayIndex += 3;
            }

            return byteData;
        }
        #endregion
    }
}
