/*
 * Builds and parses a fixed 64-byte descriptor that tells the programmer which memory regions and
 * options an operation covers. The packet holds sixteen 32-bit little-endian words in this order:
 * Regions, Options, then a start/end address pair for each of seven regions (program memory, data
 * EEPROM, user ID, config, test, boot config, aux). The byte-array constructor decodes that layout
 * and GetUsbByteArray encodes it in the same order. A descriptor built from one region plus
 * StartAddress/EndAddress has its per-region pairs filled by ConfigureOpMembers just before
 * encoding. That step first zeroes every pair, so only the selected region carries an address.
 */
using System;

namespace Norvador.PICkit3
{
    /// <summary>
    /// A class for containing and generating an operations descriptor
    /// </summary>
    public class OperationDescriptor
    {
        #region Member Definitions:
        /// <summary>
        /// Defines the major programming regions
        /// </summary>
        public ProgrammingRegions Regions;
        /// <summary>
        /// Describes the various programming options
        /// </summary>
        [Flags]
        public enum ProgrammingOptions
        {
            /// <summary>
            /// Each option has its own bit, so options are combined with bitwise OR. All of these
            /// values fit in the low 11 bits, so only the two low bytes of the encoded Options word
            /// can be nonzero when only these flags are set.
            /// </summary>
            EraseBeforeProgram = 0x0001,
            PreserveDataEeprom = 0x0002,
            BlankCheckBeforeProgramming = 0x0004,
            OverwriteOscCalValue = 0x0008,
            EraseProgramBootSegment = 0x0010,
            EraseProgramSecureSegment = 0x0020,
            EraseProgramGeneralSegment = 0x0040,
            EraseEedataBootSegment = 0x0080,
            EraseEedataSecureSegment = 0x0100,
            EraseEedataGeneralSegment = 0x0200,
            DoNotVerify = 0x0400,
        }
        /// <summary>
        /// Defines the programming options (like erase before programming  etc)
        /// </summary>
        public ProgrammingOptions Options;
        /// <summary>
        /// A structure defining the start and end address of a memory region
        /// </summary>
        public struct OpMember
        {
            /// <summary>
            /// Because OpMember is a struct held in fields, code such as ProgramMemory.StartAddress
            /// = x assigns to the descriptor's own copy in place. Each address is packed as 4
            /// little-endian bytes.
            /// </summary>
            public uint StartAddress;
            public uint EndAddress;
        }
        /// <summary>
        /// The start and end address of the Program Memory region
        /// </summary>
        public OpMember ProgramMemory;
        /// <summary>
        /// The start and end address of the Data Eeprom memory region
        /// </summary>
        protected OpMember DataEeprom;
        /// <summary>
        /// The start and end address of the User ID memory region
        /// </summary>
        protected OpMember UserId;
        /// <summary>
        /// The start and end address of the config bits memory region
        /// </summary>
        protected OpMember ConfigMemory;
        /// <summary>
        /// The start and end address of the test memory word(s) region
        /// </summary>
        protected OpMember TestMemory;
        /// <summary>
        /// The start and end address of the Boot Config memory region
        /// </summary>
        protected OpMember BootConfigMemory;
        /// <summary>
        /// The start and end address of the aux region
        /// </summary>
        protected OpMember AuxMemory;
        /// <summary>
        /// Start address of the region given by Regions
        /// </summary>
        public uint StartAddress;
        /// <summary>
        /// End address of the region given by Regions
        /// </summary>
        public uint EndAddress;
        #endregion

        #region Constructors:
        /// <summary>
        /// A constructor that creates an empty descriptor.  The address space
        /// will be initialized to 0x00000000-0x00000000
        /// </summary>
        public OperationDescriptor()
        {
        }
        /// <summary>
        /// A constructor that defines the start and end address of each
        /// memory region
        /// </summary>
        /// <param name="Data">The 64 byte array</param>
        public OperationDescriptor(byte[] Data)
        {
            // The length must be exactly 64, because the decoding below reads sixteen 4-byte words
            // and ends with Index at 64. A null array fails here with a NullReferenceException
            // when Length is read.
            if (Data.Length != OperationDescriptor.PacketLength)
            {
                throw new ArgumentOutOfRangeException("Data", "Data must be " + OperationDescriptor.PacketLength.ToString() + " bytes in length.");
            }
            // Index only moves forward. Within each word the byte at the lower index is least
            // significant, so bytes 0x00, 0x10, 0x00, 0x00 decode to 0x00001000.
            int Index = 0;
            // Load the Regions
            Regions = (ProgrammingRegions)Data[Index++];
            // Each further byte is shifted 8 bits higher and ORed in. The value goes through uint
            // because bitwise OR and shifts are not defined directly on the enum.
            Regions = (ProgrammingRegions)((uint)Regions | ((uint)Data[Index++] << 8));
            Regions = (ProgrammingRegions)((uint)Regions | ((uint)Data[Index++] << 16));
            Regions = (ProgrammingRegions)((uint)Regions | ((uint)Data[Index++] << 24));
            // Load the Options
            Options = (ProgrammingOptions)Data[Index++];
            // Options occupy bytes 4-7. Bit patterns that match no named ProgrammingOptions member
            // are kept as they are, because an enum cast does not check the value.
            Options = (ProgrammingOptions)((uint)Options | ((uint)Data[Index++] << 8));
            Options = (ProgrammingOptions)((uint)Options | ((uint)Data[Index++] << 16));
            Options = (ProgrammingOptions)((uint)Options | ((uint)Data[Index++] << 24));
            // Load the program memory start/end addresses
            ProgramMemory.StartAddress = (uint)Data[Index++];
            // Program memory start occupies bytes 8-11 and its end bytes 12-15. The remaining
            // pairs follow in 8-byte steps in the order they are read below.
            ProgramMemory.StartAddress |= (uint)Data[Index++] << 8;
            ProgramMemory.StartAddress |= (uint)Data[Index++] << 16;
            ProgramMemory.StartAddress |= (uint)Data[Index++] << 24;
            ProgramMemory.EndAddress = (uint)Data[Index++];
            ProgramMemory.EndAddress |= (uint)Data[Index++] << 8;
            ProgramMemory.EndAddress |= (uint)Data[Index++] << 16;
            ProgramMemory.EndAddress |= (uint)Data[Index++] << 24;
            // Load the data memory start/end addresses
            DataEeprom.StartAddress = (uint)Data[Index++];
            // Data EEPROM occupies bytes 16-23, user ID 24-31 and config 32-39.
            DataEeprom.StartAddress |= (uint)Data[Index++] << 8;
            DataEeprom.StartAddress |= (uint)Data[Index++] << 16;
            DataEeprom.StartAddress |= (uint)Data[Index++] << 24;
            DataEeprom.EndAddress = (uint)Data[Index++];
            DataEeprom.EndAddress |= (uint)Data[Index++] << 8;
            DataEeprom.EndAddress |= (uint)Data[Index++] << 16;
            DataEeprom.EndAddress |= (uint)Data[Index++] << 24;
            // Load the user id start/end addresses
            UserId.StartAddress = (uint)Data[Index++];
            UserId.StartAddress |= (uint)Data[Index++] << 8;
            UserId.StartAddress |= (uint)Data[Index++] << 16;
            UserId.StartAddress |= (uint)Data[Index++] << 24;
            UserId.EndAddress = (uint)Data[Index++];
            UserId.EndAddress |= (uint)Data[Index++] << 8;
            UserId.EndAddress |= (uint)Data[Index++] << 16;
            UserId.EndAddress |= (uint)Data[Index++] << 24;
            // Load the config memory start/end addresses
            ConfigMemory.StartAddress = (uint)Data[Index++];
            ConfigMemory.StartAddress |= (uint)Data[Index++] << 8;
            ConfigMemory.StartAddress |= (uint)Data[Index++] << 16;
            ConfigMemory.StartAddress |= (uint)Data[Index++] << 24;
            ConfigMemory.EndAddress = (uint)Data[Index++];
            ConfigMemory.EndAddress |= (uint)Data[Index++] << 8;
            ConfigMemory.EndAddress |= (uint)Data[Index++] << 16;
            ConfigMemory.EndAddress |= (uint)Data[Index++] << 24;
            // Load the test memory start/end addresses
            TestMemory.StartAddress = (uint)Data[Index++];
            // Test memory occupies bytes 40-47, boot config 48-55 and aux 56-63, the last byte of
            // the packet.
            TestMemory.StartAddress |= (uint)Data[Index++] << 8;
            TestMemory.StartAddress |= (uint)Data[Index++] << 16;
            TestMemory.StartAddress |= (uint)Data[Index++] << 24;
            TestMemory.EndAddress = (uint)Data[Index++];
            TestMemory.EndAddress |= (uint)Data[Index++] << 8;
            TestMemory.EndAddress |= (uint)Data[Index++] << 16;
            TestMemory.EndAddress |= (uint)Data[Index++] << 24;
            // Load the boot config memory start/end addresses
            BootConfigMemory.StartAddress = (uint)Data[Index++];
            BootConfigMemory.StartAddress |= (uint)Data[Index++] << 8;
            BootConfigMemory.StartAddress |= (uint)Data[Index++] << 16;
            BootConfigMemory.StartAddress |= (uint)Data[Index++] << 24;
            BootConfigMemory.EndAddress = (uint)Data[Index++];
            BootConfigMemory.EndAddress |= (uint)Data[Index++] << 8;
            BootConfigMemory.EndAddress |= (uint)Data[Index++] << 16;
            BootConfigMemory.EndAddress |= (uint)Data[Index++] << 24;
            // Load the aux memory start/end addresses
            AuxMemory.StartAddress = (uint)Data[Index++];
            AuxMemory.StartAddress |= (uint)Data[Index++] << 8;
            AuxMemory.StartAddress |= (uint)Data[Index++] << 16;
            AuxMemory.StartAddress |= (uint)Data[Index++] << 24;
            AuxMemory.EndAddress = (uint)Data[Index++];
            AuxMemory.EndAddress |= (uint)Data[Index++] << 8;
            AuxMemory.EndAddress |= (uint)Data[Index++] << 16;
            // StartAddress and EndAddress are not set from the packet and stay zero. Because of
            // that, GetUsbByteArray re-encodes the decoded pairs unchanged rather than rebuilding
            // them.
            AuxMemory.EndAddress |= (uint)Data[Index++] << 24;
        }
        /// <summary>
        /// Fills five region pairs from the device information, each rebased so it starts at zero.
        /// Test, aux, Regions and Options keep their default zero values.
        /// </summary>
        public OperationDescriptor(DDSInfo Device)
        {
            ProgramMemory.StartAddress = 0;
            // The end becomes an offset from the region's own start. For example, a device range
            // 0x2000-0x27FF is stored as 0x0000-0x07FF.
            ProgramMemory.EndAddress = Device.ProgramMemory.EndAddress - Device.ProgramMemory.StartAddress; 
            DataEeprom.StartAddress = 0;
            DataEeprom.EndAddress = Device.DataEeprom.EndAddress - Device.DataEeprom.StartAddress;
            UserId.StartAddress = 0;
            UserId.EndAddress = Device.UserId.EndAddress - Device.UserId.StartAddress;
            ConfigMemory.StartAddress = 0;
            ConfigMemory.EndAddress = Device.ConfigMemory.EndAddress - Device.ConfigMemory.StartAddress;
            BootConfigMemory.StartAddress = 0;
            // The boot config pair is taken from the device's ConfigBoot range.
            BootConfigMemory.EndAddress = Device.ConfigBoot.EndAddress - Device.ConfigBoot.StartAddress;
        }
        /// <summary>
        /// A constructor that takes in a primary region (like ProgramMemory,
        /// Eeprom...), an option (erase, blank check, etc), and the start and
        /// end address of the region
        /// </summary>
        /// <param name="Regions">The major region to operator on</param>
        /// <param name="Options">The options for that operation</param>
        /// <param name="StartAddress">The start address of the region</param>
        /// <param name="EndAddress">The end address of the region</param>
        public OperationDescriptor(ProgrammingRegions Regions, ProgrammingOptions Options, uint StartAddress, uint EndAddress)
        {
            // This constructor leaves every per-region pair at zero. The given range is copied
            // into a pair only when GetUsbByteArray calls ConfigureOpMembers.
            this.Regions = Regions;
            this.Options = Options;
            this.StartAddress = StartAddress;
            this.EndAddress = EndAddress;
        }
        #endregion

        #region Method Definitions:
        /// <summary>
        /// Copies StartAddress/EndAddress into the pair that matches Regions. The switch compares
        /// Regions as a whole value, so a combination of regions matches only the explicit
        /// ProgramMemory | DataEeprom case. Any other combination falls to default. In both of
        /// those cases every pair stays zero.
        /// </summary>
        protected void ConfigureOpMembers()
        {
            // Clearing first stops pairs left by a constructor or an earlier call from being
            // encoded alongside the selected region. It also means the pairs are already zeroed
            // when one of the throwing cases below is reached.
            ClearOpMembers();
            switch (Regions)
            {
                case ProgrammingRegions.ProgramMemory:
                    ProgramMemory.StartAddress = StartAddress;
                    ProgramMemory.EndAddress = EndAddress;
                    break;
                case ProgrammingRegions.DataEeprom:
                    DataEeprom.StartAddress = StartAddress;
                    DataEeprom.EndAddress = EndAddress;
                    break;
                case ProgrammingRegions.OscCalMem:
                    // An InvalidOperationException here propagates out of GetUsbByteArray, so no
                    // packet is produced for this region.
                    throw new InvalidOperationException("Cannot make OpDescriptor for OscCalMem memory region.");
                // For this combined value the range is not copied anywhere. The packet then
                // carries only the Regions and Options words with all address pairs zero.
                case ProgrammingRegions.ProgramMemory | ProgrammingRegions.DataEeprom:
                    break;
                case ProgrammingRegions.UserIdMem:
                    UserId.StartAddress = StartAddress;
                    UserId.EndAddress = EndAddress;
                    break;
                case ProgrammingRegions.ConfigMem:
                    ConfigMemory.StartAddress = StartAddress;
                    ConfigMemory.EndAddress = EndAddress;
                    break;
                case ProgrammingRegions.TestMem:
                    TestMemory.StartAddress = StartAddress;
                    TestMemory.EndAddress = EndAddress;
                    break;
                case ProgrammingRegions.AuxMemory:
                    AuxMemory.StartAddress = StartAddress;
                    AuxMemory.EndAddress = EndAddress;
                    break;
                case ProgrammingRegions.BootConfig:
                    BootConfigMemory.StartAddress = StartAddress;
                    BootConfigMemory.EndAddress = EndAddress;
                    break;
                case ProgrammingRegions.DebugExec:
                    throw new InvalidOperationException("Cannot make OpDescriptor for DebugExec memory region.");
                case ProgrammingRegions.ProgExec:
                    throw new InvalidOperationException("Cannot make OpDescriptor for ProgExec memory region.");
                // Values not listed above leave all pairs zero without raising an error.
                default:
                    break;
            }
        }
        /// <summary>
        /// Zeroes all seven address pairs. Regions, Options, StartAddress and EndAddress are left
        /// untouched.
        /// </summary>
        protected void ClearOpMembers()
        {
            ProgramMemory.StartAddress = 0;
            ProgramMemory.EndAddress = 0;
            DataEeprom.StartAddress = 0;
            DataEeprom.EndAddress = 0;
            UserId.StartAddress = 0;
            UserId.EndAddress = 0;
            ConfigMemory.StartAddress = 0;
            ConfigMemory.EndAddress = 0;
            TestMemory.StartAddress = 0;
            TestMemory.EndAddress = 0;
            BootConfigMemory.StartAddress = 0;
            BootConfigMemory.EndAddress = 0;
            AuxMemory.StartAddress = 0;
            AuxMemory.EndAddress = 0;
        }
        #endregion

        /// <summary>
        /// 64 bytes is sixteen 4-byte words: Regions, Options and seven start/end pairs. Both the
        /// length check when decoding and the buffer size when encoding depend on this value.
        /// </summary>
        public static int PacketLength
        {
            get
            {
                return 64;
            }
        }

        /// <summary>
        /// Encodes the descriptor into a new 64-byte array. It can change the object's own region
        /// pairs, because it may call ConfigureOpMembers first.
        /// </summary>
        public byte[] GetUsbByteArray()
        {
            // Pairs are rebuilt only when a range was given. With StartAddress and EndAddress both
            // zero, the stored pairs are sent unchanged, which is how descriptors from the
            // byte-array and DDSInfo constructors keep their addresses. A range of exactly 0-0
            // therefore never reaches ConfigureOpMembers.
            if (this.StartAddress != 0 || this.EndAddress != 0)
            {
                ConfigureOpMembers();
            }

            // Every index from 0 to 63 is written below, so no byte depends on the array's zero
            // initialisation.
            byte[] dataArray = new byte[OperationDescriptor.PacketLength];

            int i = 0;

            // Masking with 0xFF keeps each value in 0-255, so Convert.ToByte cannot throw
            // OverflowException. For example, Regions 0x00000102 is written as 0x02, 0x01, 0x00,
            // 0x00.
            dataArray[i++] = Convert.ToByte((uint)Regions & 0x000000FF);
            dataArray[i++] = Convert.ToByte(((uint)Regions >> 8) & 0x000000FF);
            dataArray[i++] = Convert.ToByte(((uint)Regions >> 16) & 0x000000FF);
            dataArray[i++] = Convert.ToByte(((uint)Regions >> 24) & 0x000000FF);

            // For example, EraseBeforeProgram | DoNotVerify = 0x0401 is written as 0x01, 0x04,
            // 0x00, 0x00 at bytes 4-7.
            dataArray[i++] = Convert.ToByte((uint)Options & 0x000000FF);
            dataArray[i++] = Convert.ToByte(((uint)Options >> 8) & 0x000000FF);
            dataArray[i++] = Convert.ToByte(((uint)Options >> 16) & 0x000000FF);
            dataArray[i++] = Convert.ToByte(((uint)Options >> 24) & 0x000000FF);

            // From here the pairs are written in the same order and at the same offsets the
            // byte-array constructor reads them, starting with program memory at bytes 8-15.
            dataArray[i++] = Convert.ToByte(ProgramMemory.StartAddress & 0x000000FF);
            dataArray[i++] = Convert.ToByte((ProgramMemory.StartAddress >> 8) & 0x000000FF);
            dataArray[i++] = Convert.ToByte((ProgramMemory.StartAddress >> 16) & 0x000000FF);
            dataArray[i++] = Convert.ToByte((ProgramMemory.StartAddress >> 24) & 0x000000FF);

            dataArray[i++] = Convert.ToByte(ProgramMemory.EndAddress & 0x000000FF);
            dataArray[i++] = Convert.ToByte((ProgramMemory.EndAddress >> 8) & 0x000000FF);
            dataArray[i++] = Convert.ToByte((ProgramMemory.EndAddress >> 16) & 0x000000FF);
            dataArray[i++] = Convert.ToByte((ProgramMemory.EndAddress >> 24) & 0x000000FF);

            // Data EEPROM start goes to bytes 16-19 and its end to 20-23.
            dataArray[i++] = Convert.ToByte(DataEeprom.StartAddress & 0x000000FF);
            dataArray[i++] = Convert.ToByte((DataEeprom.StartAddress >> 8) & 0x000000FF);
            dataArray[i++] = Convert.ToByte((DataEeprom.StartAddress >> 16) & 0x000000FF);
            dataArray[i++] = Convert.ToByte((DataEeprom.StartAddress >> 24) & 0x000000FF);

            dataArray[i++] = Convert.ToByte(DataEeprom.EndAddress & 0x000000FF);
            dataArray[i++] = Convert.ToByte((DataEeprom.EndAddress >> 8) & 0x000000FF);
            dataArray[i++] = Convert.ToByte((DataEeprom.EndAddress >> 16) & 0x000000FF);
            dataArray[i++] = Convert.ToByte((DataEeprom.EndAddress >> 24) & 0x000000FF);

            dataArray[i++] = Convert.ToByte(UserId.StartAddress & 0x000000FF);
            dataArray[i++] = Convert.ToByte((UserId.StartAddress >> 8) & 0x000000FF);
            dataArray[i++] = Convert.ToByte((UserId.StartAddress >> 16) & 0x000000FF);
            dataArray[i++] = Convert.ToByte((UserId.StartAddress >> 24) & 0x000000FF);

            dataArray[i++] = Convert.ToByte(UserId.EndAddress & 0x000000FF);
            dataArray[i++] = Convert.ToByte((UserId.EndAddress >> 8) & 0x000000FF);
            dataArray[i++] = Convert.ToByte((UserId.EndAddress >> 16) & 0x000000FF);
            dataArray[i++] = Convert.ToByte((UserId.EndAddress >> 24) & 0x000000FF);

            dataArray[i++] = Convert.ToByte(ConfigMemory.StartAddress & 0x000000FF);
            dataArray[i++] = Convert.ToByte((ConfigMemory.StartAddress >> 8) & 0x000000FF);
            dataArray[i++] = Convert.ToByte((ConfigMemory.StartAddress >> 16) & 0x000000FF);
            dataArray[i++] = Convert.ToByte((ConfigMemory.StartAddress >> 24) & 0x000000FF);

            dataArray[i++] = Convert.ToByte(ConfigMemory.EndAddress & 0x000000FF);
            dataArray[i++] = Convert.ToByte((ConfigMemory.EndAddress >> 8) & 0x000000FF);
            dataArray[i++] = Convert.ToByte((ConfigMemory.EndAddress >> 16) & 0x000000FF);
            dataArray[i++] = Convert.ToByte((ConfigMemory.EndAddress >> 24) & 0x000000FF);

            // Test memory is written at bytes 40-47. Only the byte-array constructor or a TestMem
            // range can make it nonzero.
            dataArray[i++] = Convert.ToByte(TestMemory.StartAddress & 0x000000FF);
            dataArray[i++] = Convert.ToByte((TestMemory.StartAddress >> 8) & 0x000000FF);
            dataArray[i++] = Convert.ToByte((TestMemory.StartAddress >> 16) & 0x000000FF);
            dataArray[i++] = Convert.ToByte((TestMemory.StartAddress >> 24) & 0x000000FF);

            dataArray[i++] = Convert.ToByte(TestMemory.EndAddress & 0x000000FF);
            dataArray[i++] = Convert.ToByte((TestMemory.EndAddress >> 8) & 0x000000FF);
            dataArray[i++] = Convert.ToByte((TestMemory.EndAddress >> 16) & 0x000000FF);
            dataArray[i++] = Convert.ToByte((TestMemory.EndAddress >> 24) & 0x000000FF);

            dataArray[i++] = Convert.ToByte(BootConfigMemory.StartAddress & 0x000000FF);
            dataArray[i++] = Convert.ToByte((BootConfigMemory.StartAddress >> 8) & 0x000000FF);
            dataArray[i++] = Convert.ToByte((BootConfigMemory.StartAddress >> 16) & 0x000000FF);
            dataArray[i++] = Convert.ToByte((BootConfigMemory.StartAddress >> 24) & 0x000000FF);

            dataArray[i++] = Convert.ToByte(BootConfigMemory.EndAddress & 0x000000FF);
            dataArray[i++] = Convert.ToByte((BootConfigMemory.EndAddress >> 8) & 0x000000FF);
            dataArray[i++] = Convert.ToByte((BootConfigMemory.EndAddress >> 16) & 0x000000FF);
            dataArray[i++] = Convert.ToByte((BootConfigMemory.EndAddress >> 24) & 0x000000FF);

            // The aux pair fills bytes 56-63, leaving i at exactly PacketLength.
            dataArray[i++] = Convert.ToByte(AuxMemory.StartAddress & 0x000000FF);
            dataArray[i++] = Convert.ToByte((AuxMemory.StartAddress >> 8) & 0x000000FF);
            dataArray[i++] = Convert.ToByte((AuxMemory.StartAddress >> 16) & 0x000000FF);
            dataArray[i++] = Convert.ToByte((AuxMemory.StartAddress >> 24) & 0x000000FF);

            dataArray[i++] = Convert.ToByte(AuxMemory.EndAddress & 0x000000FF);
            dataArray[i++] = Convert.ToByte((AuxMemory.EndAddress >> 8) & 0x000000FF);
            dataArray[i++] = Convert.ToByte((AuxMemory.EndAddress >> 16) & 0x000000FF);
            dataArray[i++] = Convert.ToByte((AuxMemory.EndAddress >> 24) & 0x000000FF);

            // A fresh array is returned on each call, so changing it does not affect the
            // descriptor.
            return dataArray;
        }
    }
}
