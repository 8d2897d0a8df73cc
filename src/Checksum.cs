/*
 * Computes a 16-bit checksum from a DeviceData's memory buffers, using the DDSInfo description of
 * the part. GetChecksum first calls DetermineBootBlockRange to get the span chosen by the BBSIZ
 * setting. It then walks the config words to collect excluded regions from the code-protect
 * settings that match the current fuse values, OR-ing each matched setting's algorithm number into
 * one set of option flags. Next it sums program memory outside those regions, then each config
 * word under its checksum mask, then the user IDs when SumId is set. The total is cut to 16 bits,
 * or replaced by zero when ZeroSum is set; IsInCodeProtectedRegion is the per-address test used in
 * the program-memory pass.
 */
using System;
using System.Collections.Generic;

namespace Norvador.PICkit3
{
    public static class Checksum
    {
        /// <summary>
        /// Bit flags built from each matched setting's ChecksumAlgorithm value. The whole value is
        /// cast, so bits outside these four stay in ChecksumType, but GetChecksum only tests SumId
        /// and ZeroSum.
        /// </summary>
        [Flags]
        private enum ChecksumOptions
        {
            FuseDiff = 0x0010,
            SumId = 0x0020,
            FuseMask = 0x0040,
            ZeroSum = 0x0080
        }

        /// <summary>
        /// A checksum expressed starting address and ending address.
        /// </summary>
        private struct CpRegion
        {
            /// <summary>
            /// IsInCodeProtectedRegion treats BeginAddr as inclusive and EndAddr as exclusive, and
            /// a region with equal ends excludes nothing.
            /// </summary>
            public UInt32 BeginAddr;
            public UInt32 EndAddr;
            public UInt32 ChecksumAlgo;
        }

        /// <summary>
        /// Calculates the 16-bit sum of the relevant MCU memory
        /// </summary>
        /// <param name="Device">The device being operated on</param>
        /// <param name="Buffers">The device buffer holding memory array data</param>
        /// <returns>The 16-bit sum of all the relevant MCU memory</returns>
        public static uint GetChecksum(DDSInfo Device, DeviceData Buffers)
        {
            uint Sum = 0;
            // Indexed by position from the config start (j), not by address, so entry 0 is the
            // word at ConfigMemory.StartAddress.
            uint[] FuseMemory = Buffers.ConfigMemoryContents;

            List<CpRegion> CpRegions = new List<CpRegion>();
            ChecksumOptions ChecksumType = 0;

            //For certain cases, the BBSIZ fuse determines boot block size, and thus determines the protection region.
            KeyValuePair<uint, uint> BootBlockRange = DetermineBootBlockRange(Device, Buffers);

            #region Determine Protection Regions
            uint Addr = Device.ConfigMemory.StartAddress;
            uint j = 0;
            // Steps one address per entry so Addr and j stay in step; addresses with no config
            // description are skipped but still advance j.
            while (Addr < Device.ConfigMemory.EndAddressPlusOne)
            {
                if (Device.GetConfigByAddress(Addr) != null)
                {
                    foreach (DDSInfo.ConfigField Field in Device.GetConfigByAddress(Addr).Fields)
                    {
                        //Only consider the protection fields.
                        if ((Field.IsCodeProtectField) && (Field.Name != "BBSIZ"))
                        {
                            foreach (DDSInfo.ConfigSetting Setting in Field.Settings)
                            {
                                // A setting matches when the field bits, shifted down by
                                // Field.Index and masked by both masks, equal Setting.Value.
                                // Example: word 0x0F3A, Index 4, both masks 0x3 gives 0xF3 & 0x3 =
                                // 3, matching Value 3. The break below keeps only the first
                                // matching setting per field.
                                if (Setting.Value == ((FuseMemory[j] >> Field.Index) & Field.Mask & Setting.Mask))
                                {
                                    CpRegion Range;

                                    //Special cases for certain fields
                                    //The boot block has no pre-defined size.  The user can use BBSIZ to determine
                                    //size of the boot block.
                                    if (Field.Name == "CPB" && BootBlockRange.Value - BootBlockRange.Key != 0)
                                    {
                                        // A CPB setting with a nonzero checksum address takes the
                                        // BBSIZ range instead of its own. A setting whose
                                        // addresses are both zero keeps its empty range, which
                                        // excludes nothing.
                                        if (Setting.ChecksumBeginAddress != 0 || Setting.ChecksumEndAddress != 0)
                                        {
                                            Range.BeginAddr = BootBlockRange.Key;
                                            Range.EndAddr = BootBlockRange.Value;
                                        }
                                        else
                                        {
                                            Range.BeginAddr = (UInt32)Setting.ChecksumBeginAddress;
                                            Range.EndAddr = (UInt32)Setting.ChecksumEndAddress;
                                        }
                                    }
                                    else
                                    {
                                        Range.BeginAddr = (UInt32)Setting.ChecksumBeginAddress;
                                        Range.EndAddr = (UInt32)Setting.ChecksumEndAddress;
                                    }
                                    Range.ChecksumAlgo = (UInt32)Setting.ChecksumAlgorithm;
                                    // Flags from every matched setting are merged, so one setting
                                    // carrying SumId or ZeroSum affects the whole checksum.
                                    ChecksumType |= (ChecksumOptions)Range.ChecksumAlgo;
                                    CpRegions.Add(Range);
                                    break;
                                }
                            }
                        }
                    }
                }
                //Next byte address
                Addr += 1;
                j++;
            }
            #endregion

            #region Calculate Checksum Over Program Memory
            //Calculate checksum over code memory
            if (Device.Archetecture == "24xxxx" || Device.Archetecture == "33xxxx" || Device.Archetecture == "30xxxx")
            {
                // Steps two addresses per instruction and adds three bytes: both low bytes of the
                // even word and the low byte of the odd word. Example: 0x3456 and 0x0012 add 0x56
                // + 0x34 + 0x12 = 0x9C. Only the even address is tested against the protected
                // regions.
                for (uint iv = Device.ProgramMemory.StartAddress; iv < Device.ProgramMemory.EndAddressPlusOne; iv += 2)
                {
                    if (!IsInCodeProtectedRegion(iv, CpRegions.ToArray()))
                    {
                        //32-bit access for 24-bit parts using 2 accesses.
                        Sum += Buffers.ProgramMemoryContents[iv] & 0xFF;
                        Sum += (Buffers.ProgramMemoryContents[iv] >> 8) & 0xFF;
                        Sum += Buffers.ProgramMemoryContents[iv + 1] & 0xFF;
                    }
                }
            }
            else
            {
                for (uint iv = 0; iv < Device.ProgramMemory.Size; iv++)
                {
                    // The buffer is indexed by offset iv, but the protection test uses the
                    // absolute address.
                    uint Address = Device.ProgramMemory.StartAddress + iv;
                    //This works for all parts, except those with Flash word = 24 bits, which are handled above
                    if (!IsInCodeProtectedRegion(Address, CpRegions.ToArray()))
                    {
                        Sum += Buffers.ProgramMemoryContents[iv];
                    }
                }
                // Note: The following is only applicable to 12 or 14 bit devices.
                if (Device.CalibrationStartAddress != 0 &&
                    Device.CalibrationStartAddress < Device.ProgramMemory.EndAddressPlusOne)
                {
                    // Takes the words from CalibrationStartAddress up to the end of program memory
                    // back out of the sum. The uint subtraction may wrap, but the final 16-bit
                    // mask still yields the correct low bits.
                    for (uint i = Device.CalibrationStartAddress; i < Device.ProgramMemory.EndAddressPlusOne; i++)
                    {
                        Sum = Sum - Buffers.ProgramMemoryContents[i];
                    }
                }
            }
            #endregion

            #region Calculate Checksum Over Config Fuses
            uint Addr2 = Device.ConfigMemory.StartAddress;
            uint j2 = 0;
            while (Addr2 < Device.ConfigMemory.EndAddressPlusOne)
            {
                if (Device.GetConfigByAddress(Addr2) != null)
                {
                    // ChecksumMask clears the bits of this config word that do not count toward
                    // the checksum.
                    uint Mask = (uint)Device.GetConfigByAddress(Addr2).ChecksumMask;

                    //Need to sum in 16-bit word pieces
                    if (Device.Archetecture == "24xxxx")
                    {
                        // Adds the two low bytes of the masked word. Example: 0xC3A5 under mask
                        // 0xFFFF adds 0xC3 + 0xA5. The extra increments here plus those at the
                        // loop end move two addresses per described config entry.
                        Sum += ((FuseMemory[j2] & Mask) >> 8) & 0xFF;
                        Sum += (FuseMemory[j2] & Mask) & 0xFF;
                        Addr2++;
                        j2++;
                    }
                    else
                    {
                        Sum += FuseMemory[j2] & Mask;
                    }
                }
                Addr2 += 1;
                j2++;
            }
            #endregion Calculate Checksum Over Config Fuses

            #region Calculate Checksum Over ID Locations
            // User IDs count only when some matched protection setting carried the SumId flag.
            if ((ChecksumType & ChecksumOptions.SumId) > 0)
            {
                if (Device.Archetecture == "16c5x" ||
                    Device.Archetecture == "16xxxx" || Device.Archetecture == "16Exxx")
                {
                    uint IdAddr = Device.UserId.StartAddress;
                    uint IdIndex = 0;

                    while (IdAddr < Device.UserId.EndAddressPlusOne)
                    {
                        UInt32 IdContent = 0;

                        // Packs the low nibbles of four consecutive IDs into one value, first ID
                        // highest. Example: IDs 1, 2, 3, 4 give 0x1234. The loop reads in groups
                        // of four, so the ID area is expected to span a multiple of four entries.
                        for (int i = 0; i < 4; i++)
                        {
                            IdContent |= (Buffers.UserIdContents[IdIndex + i] & 0xF) << (3 - i) * 4;
                        }

                        Sum += IdContent;
                        IdAddr += 4;
                        IdIndex += 4;
                    }

                }
                else if (Device.Archetecture == "18xxxx")
                {
                    uint IdAddr = Device.UserId.StartAddress;
                    uint IdIndex = 0;

                    while (IdAddr < Device.UserId.EndAddressPlusOne)
                    {
                        // Only the low nibble of each ID entry is added.
                        Sum += Buffers.UserIdContents[IdIndex] & 0xF;
                        
                        IdAddr++;
                        IdIndex++;
                    }
                }
                else
                {
                    for (uint i = Device.UserId.StartAddress; i < Device.UserId.EndAddressPlusOne; i++)
                    {
                        uint IdIndex = i - Device.UserId.StartAddress;
                        // Other architectures add each ID word whole, indexed by offset from the
                        // ID start address.
                        Sum += Buffers.UserIdContents[IdIndex];
                    }
                }
            }
            #endregion

            #region Special-case Checksum Reporting
            // Checked after all summing, so ZeroSum overrides the computed value.
            if ((ChecksumType & ChecksumOptions.ZeroSum) > 0)
            {
                //Always "report" zero for this type.
                return 0;
            }
            #endregion Special Case Checksum Reporting

            // Any uint overflow earlier does not matter, because only the low 16 bits are
            // returned.
            return (Sum & 0xFFFF);
        }

        /// <summary>
        /// Linear scan that returns true at the first non-empty region containing Address; an empty
        /// region list gives false.
        /// </summary>
        private static bool IsInCodeProtectedRegion(uint Address, CpRegion[] CodeProtectedRegions)
        {
            bool InRegion = false;
            foreach (CpRegion Region in CodeProtectedRegions)
            {
                //Found in at least one?
                // Note: Sometimes BeginAddr == EndAddr.  If so, region is dummy, and doesn't count.
                if (Region.EndAddr - Region.BeginAddr != 0 && Address >= Region.BeginAddr && Address < Region.EndAddr)
                {
                    InRegion = true;
                    break;
                }
            }
            return InRegion;
        }

        /// <summary>
        /// Returns the checksum begin and end addresses of the first BBSIZ setting that matches the
        /// current fuses, matched the same way as the protection fields. If none matches it returns
        /// (0, 0), which GetChecksum treats as no boot block because Value - Key is zero.
        /// </summary>
        private static KeyValuePair<uint, uint> DetermineBootBlockRange(DDSInfo Device, DeviceData Buffers)
        {
            uint[] DeviceFuses = Buffers.ConfigMemoryContents;
            KeyValuePair<uint, uint> BootBlockRange = new KeyValuePair<uint, uint>(0, 0);

            uint Addr = Device.ConfigMemory.StartAddress;
            uint Index = 0;

            while (Addr < Device.ConfigMemory.EndAddressPlusOne)
            {
                if (Device.GetConfigByAddress(Addr) != null)
                {
                    foreach (DDSInfo.ConfigField Field in Device.GetConfigByAddress(Addr).Fields)
                    {
                        if (Field.Name != "BBSIZ")
                            continue;

                        foreach (DDSInfo.ConfigSetting Setting in Field.Settings)
                        {
                            if (Setting.Value == ((DeviceFuses[Index] >> Field.Index) & Field.Mask & Setting.Mask))
                            {
                                BootBlockRange = new KeyValuePair<uint, uint>((uint)Setting.ChecksumBeginAddress,
                                    (uint)Setting.ChecksumEndAddress);
                                return BootBlockRange;
                            }
                        }
                    }
                }
                Addr += 1;
                Index++;
            }
            return BootBlockRange;
        }
    }
}
