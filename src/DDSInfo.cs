/*
 * Holds one device's programming description (architecture string, IDs, wait times, latch counts,
 * voltages, memory ranges, header values and configuration words) and flattens it into a fixed
 * 334-byte little-endian packet. GetConfigPacket writes the fields in a fixed order at a running
 * index. For the two 20-byte blocks in the middle of the packet it calls GetReqBits and
 * GetBlankBits, which look up configuration words through GetConfigByAddress. The Archetecture
 * string decides how the program and config region lengths are computed and how those blocks are
 * packed, and an unrecognized value makes GetConfigPacket throw. ConfigWords must be assigned
 * before a packet is built, because the lookup enumerates it directly.
 */
using System;
using System.Collections.Generic;

namespace Norvador.PICkit3
{
	/// <summary>
	/// Marked [Serializable] so runtime serialization can carry a whole description; each nested
	/// class and struct it holds is marked as well.
	/// </summary>
	[Serializable()]
	public class DDSInfo
	{

		#region DDS Item Properties

		private string _Name;
		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		/// <summary>
		/// Compared exactly and case-sensitively against "16c5x", "16xxxx", "16Exxx", "18xxxx",
		/// "24xxxx", "30xxxx", "33xxxx" and "32xxxx"; any other value, null included, makes
		/// GetConfigPacket throw InvalidOperationException.
		/// </summary>
		private string _Archetecture;
		public string Archetecture
		{
			get { return _Archetecture; }
			set { _Archetecture = value; }
		}

		/// <summary>
		/// Only the low 16 bits reach the packet, at offsets 0–1, and higher bits are dropped
		/// without error.
		/// </summary>
		private uint _ProcessorId;
		public uint ProcessorId
		{
			get { return _ProcessorId; }
			set { _ProcessorId = value; }
		}

		/// <summary>
		/// Fixed at 2, the value of OperationModes.Program, and written as 0x02, 0x00 at offsets
		/// 2–3; with no setter a description cannot select OperationModes.Debug.
		/// </summary>
		public int OperationMode
		{
			get { return 2; }
		}

		/// <summary>
		/// Of this range only StartAddress, Mask and Value go into the packet, as three four-byte
		/// little-endian values at offsets 4–15.
		/// </summary>
		private DeviceIds _DeviceId = new DeviceIds();
		public DeviceIds DeviceId
		{
			get { return _DeviceId; }
			set { _DeviceId = value; }
		}
      
		/// <summary>
		/// A public field rather than a property, so callers can assign members in place
		/// (WaitTime.Program = 10); as a property it would return a copy of the struct and such
		/// assignments would not compile. Its seven members fill offsets 48–61, two bytes each.
		/// </summary>
		public WaitTimes WaitTime;

		/// <summary>
		/// Sent as 16 bits at offsets 62–63.
		/// </summary>
		private int _EraseAlgorithm;
		public int EraseAlgorithm
		{
			get { return _EraseAlgorithm; }
			set { _EraseAlgorithm = value; }
		}

		/// <summary>
		/// Separate from EraseAlgorithm; written as 16 bits at offsets 224–225.
		/// </summary>
		public int DeviceEraseAlgorithm { get; set; }

		/// <summary>
		/// Also a mutable struct field. Each count is split across the packet, with its low byte at
		/// offsets 64–68 and its high byte at 246–250, so Program = 0x0140 puts 0x40 at 64 and 0x01
		/// at 246.
		/// </summary>
		public LatchConfig Latches;

		/// <summary>
		/// Minimum, Maximum and Default each become one byte computed as value × 8 / 1000 with
		/// integer truncation: 3300 gives 26 and 5000 gives 40. Results above 255 wrap, so 32000
		/// encodes as 0.
		/// </summary>
		private Voltage _Vdd = new Voltage();
		public Voltage Vdd
		{
			get { return _Vdd; }
			set { _Vdd = value; }
		}

		private Voltage _Vpp = new Voltage();
		public Voltage Vpp
		{
			get { return _Vpp; }
			set { _Vpp = value; }
		}

		/// <summary>
		/// Uses the same ×8/1000 single-byte scaling as the Voltage members; this value,
		/// DefaultVddMax and LowVoltageThreshold land at offsets 75, 76 and 77.
		/// </summary>
		private int _DefaultVddMin;
		public int DefaultVddMin
		{
			get { return _DefaultVddMin; }
			set { _DefaultVddMin = value; }
		}

		private int _DefaultVddMax;
		public int DefaultVddMax
		{
			get { return _DefaultVddMax; }
			set { _DefaultVddMax = value; }
		}

		private int _LowVoltageThreshold;
		public int LowVoltageThreshold
		{
			get { return _LowVoltageThreshold; }
			set { _LowVoltageThreshold = value; }
		}

		/// <summary>
		/// Its start goes to offsets 78–81, followed at 82–85 by a length whose formula depends on
		/// Archetecture.
		/// </summary>
		private MemoryRange _ProgramMemory = new MemoryRange();
		public MemoryRange ProgramMemory
		{
			get { return _ProgramMemory; }
			set { _ProgramMemory = value; }
		}

		private MemoryRange _DataEeprom = new MemoryRange();
		public MemoryRange DataEeprom
		{
			get { return _DataEeprom; }
			set { _DataEeprom = value; }
		}

		private MemoryRange _UserId = new MemoryRange();
		public MemoryRange UserId
		{
			get { return _UserId; }
			set { _UserId = value; }
		}

		/// <summary>
		/// Its StartAddress is written at offsets 102–105 and is also the base from which
		/// GetReqBits and GetBlankBits compute every configuration word address.
		/// </summary>
		private MemoryRange _ConfigMemory = new MemoryRange();
		public MemoryRange ConfigMemory
		{
			get { return _ConfigMemory; }
			set { _ConfigMemory = value; }
		}

		private MemoryRange _TestMemory = new MemoryRange();
		public MemoryRange TestMemory
		{
			get { return _TestMemory; }
			set { _TestMemory = value; }
		}

		private MemoryRange _TestApp = new MemoryRange();
		public MemoryRange TestApp
		{
			get { return _TestApp; }
			set { _TestApp = value; }
		}

		/// <summary>
		/// Start and SizeInBytes fill offsets 230–237.
		/// </summary>
		private MemoryRange _AuxMemory = new MemoryRange();
		public MemoryRange AuxMemory
		{
			get { return _AuxMemory; }
			set { _AuxMemory = value; }
		}

		/// <summary>
		/// Start and SizeInBytes fill offsets 238–245; this range is separate from
		/// CalibrationStartAddress.
		/// </summary>
		private MemoryRange _CalibrationMemory = new MemoryRange();
		public MemoryRange CalibrationMemory
		{
			get { return _CalibrationMemory; }
			set { _CalibrationMemory = value; }
		}

		/// <summary>
		/// Sent as 16 bits at offsets 126–127, with PanelSize following at 128–129.
		/// </summary>
		private int _PanelCount;
		public int PanelCount
		{
			get { return _PanelCount; }
			set { _PanelCount = value; }
		}

		private int _PanelSize;
		public int PanelSize
		{
			get { return _PanelSize; }
			set { _PanelSize = value; }
		}

		/// <summary>
		/// Searched linearly by GetConfigByAddress. It must be non-null before GetConfigPacket runs
		/// for a recognized architecture, and an address with no matching word packs as zeros in
		/// both 20-byte blocks.
		/// </summary>
		private ConfigWord[] _ConfigWords;
		public ConfigWord[] ConfigWords
		{
			get { return _ConfigWords; }
			set { _ConfigWords = value; }
		}

		/// <summary>
		/// Written at offsets 170–173, independently of CalibrationMemory.StartAddress (238–241)
		/// and Header.CalibrationStartAddress (216–219).
		/// </summary>
		private uint _CalibrationStartAddress;
		public uint CalibrationStartAddress
		{
			get { return _CalibrationStartAddress; }
			set { _CalibrationStartAddress = value; }
		}

		/// <summary>
		/// A signed int written as four bytes, so a negative value goes out in two's complement;
		/// this value, the mask and the true value occupy offsets 174–185 in that order.
		/// </summary>
		private int _BkBugBitAddress;
		public int BkBugBitAddress
		{
			get { return _BkBugBitAddress; }
			set { _BkBugBitAddress = value; }
		}

		private int _BkBugBitMask;
		public int BkBugBitMask
		{
			get { return _BkBugBitMask; }
			set { _BkBugBitMask = value; }
		}

		private int _BkBugBitTrueValue;
		public int BkBugBitTrueValue
		{
			get { return _BkBugBitTrueValue; }
			set { _BkBugBitTrueValue = value; }
		}

		/// <summary>
		/// Sent as 16 bits at offsets 186–187; DebugAlgorithmVersion gets the same treatment at
		/// 196–197.
		/// </summary>
		private int _MinorAlgorithmVersion;
		public int MinorAlgorithmVersion
		{
			get { return _MinorAlgorithmVersion; }
			set { _MinorAlgorithmVersion = value; }
		}

		/// <summary>
		/// Start and SizeInBytes fill offsets 188–195.
		/// </summary>
		private MemoryRange _ConfigBoot = new MemoryRange();
		public MemoryRange ConfigBoot
		{
			get { return _ConfigBoot; }
			set { _ConfigBoot = value; }
		}

		private int _DebugAlgorithmVersion;
		public int DebugAlgorithmVersion
		{
			get { return _DebugAlgorithmVersion; }
			set { _DebugAlgorithmVersion = value; }
		}

		/// <summary>
		/// A struct behind a property, so Header.HeaderOnly = true does not compile; copy the
		/// struct, change the copy and assign it back.
		/// </summary>
		private HeaderInfo _Header;
		public HeaderInfo Header
		{
			get { return _Header; }
			set { _Header = value; }
		}

		/// <summary>
		/// Written as all 32 bits at offsets 226–229.
		/// </summary>
		private int _DeviceSpecificFlags;
		public int DeviceSpecificFlags
		{
			get { return _DeviceSpecificFlags; }
			set { _DeviceSpecificFlags = value; }
		}

		private SupportLevels _SupportLevel;
		public SupportLevels SupportLevel
		{
			get { return _SupportLevel; }
			set { _SupportLevel = value; }
		}

		private string _DebugExec;
		public string DebugExec
		{
			get { return _DebugExec; }
			set { _DebugExec = value; }
		}

		private string _ProgramExec;
		public string ProgramExec
		{
			get { return _ProgramExec; }
			set { _ProgramExec = value; }
		}

		private int _AlgorithmType;
		public int AlgorithmType
		{
			get { return _AlgorithmType; }
			set { _AlgorithmType = value; }
		}


		#endregion

		#region DDS Data Structs



		#region Configuration Word Structs

		/// <summary>
		/// Members are packed in declaration order, and only the low 16 bits of each are kept.
		/// </summary>
		[Serializable()]
		public struct WaitTimes
		{
			private int _Program;
			public int Program
			{
				get { return _Program; }
				set { _Program = value; }
			}

			private int _LowVoltageProgram;
			public int LowVoltageProgram
			{
				get { return _LowVoltageProgram; }
				set { _LowVoltageProgram = value; }
			}

			private int _Eeprom;
			public int Eeprom
			{
				get { return _Eeprom; }
				set { _Eeprom = value; }
			}

			private int _Config;
			public int Config
			{
				get { return _Config; }
				set { _Config = value; }
			}

			private int _UserId;
			public int UserId
			{
				get { return _UserId; }
				set { _UserId = value; }
			}

			private int _Erase;
			public int Erase
			{
				get { return _Erase; }
				set { _Erase = value; }
			}

			private int _LowVoltageErase;
			public int LowVoltageErase
			{
				get { return _LowVoltageErase; }
				set { _LowVoltageErase = value; }
			}
		}

		/// <summary>
		/// Members are packed in declaration order with all low bytes together and all high bytes
		/// together later, so anything above 0xFFFF is lost.
		/// </summary>
		[Serializable()]
		public struct LatchConfig
		{
			private int _Program;
			public int Program
			{
				get { return _Program; }
				set { _Program = value; }
			}

			private int _Eeprom;
			public int Eeprom
			{
				get { return _Eeprom; }
				set { _Eeprom = value; }
			}

			private int _Config;
			public int Config
			{
				get { return _Config; }
				set { _Config = value; }
			}

			private int _UserId;
			public int UserId
			{
				get { return _UserId; }
				set { _UserId = value; }
			}

			private int _RowErase;
			public int RowErase
			{
				get { return _RowErase; }
				set { _RowErase = value; }
			}
		}

		/// <summary>
		/// Describes a half-open range from StartAddress up to but not including EndAddressPlusOne.
		/// In the default unchecked context, a range left at its initial values (start 0xFFFFFFFF,
		/// end-plus-one 0) reports Size 0 − 0xFFFFFFFF = 1 and EndAddress 0xFFFFFFFF.
		/// </summary>
		[Serializable()]
		public class MemoryRange
		{
			/// <summary>
			/// Any range never assigned reaches the packet with this start value, as four 0xFF
			/// bytes.
			/// </summary>
			private uint _StartAddress = 0xFFFFFFFF;
			public uint StartAddress
			{
				get { return _StartAddress; }
				set { _StartAddress = value; }
			}

			private uint _EndAddressPlusOne;
			public uint EndAddressPlusOne
			{
				get { return _EndAddressPlusOne; }
				set { _EndAddressPlusOne = value; }
			}

			/// <summary>
			/// The last address inside the range: an EndAddressPlusOne of 0x1000 gives 0xFFF.
			/// </summary>
			public uint EndAddress
			{
				get { return EndAddressPlusOne-1; }
			}

			/// <summary>
			/// A count of locations, not bytes: start 0x2100 and end-plus-one 0x2200 give 0x100. An
			/// end below the start wraps to a large unsigned value instead of going negative.
			/// </summary>
			public uint Size
			{
				get { return EndAddressPlusOne - StartAddress; }
			}

			/// <summary>
			/// Scales Size by LocationSize, which never reads below 1, so Size 0x100 with
			/// LocationSize 2 gives 0x200.
			/// </summary>
			public uint SizeInBytes
			{
				get { return Size * LocationSize; }
			}

			private uint _MagicOffset;
			public uint MagicOffset
			{
				get { return _MagicOffset; }
				set { _MagicOffset = value; }
			}

			/// <summary>
			/// A stored zero reads back as 1, because a uint cannot be negative and the &lt;= test
			/// only matches zero. This keeps SizeInBytes from collapsing to zero on ranges whose
			/// location size was never set.
			/// </summary>
			private uint _LocationSize;
			public uint LocationSize
			{
				get { if (_LocationSize <= 0) return 1; return _LocationSize; }
				set { _LocationSize = value; }
			}

			/// <summary>
			/// Uses the same zero-to-1 fallback as LocationSize.
			/// </summary>
			private uint _AddressIncrement;
			public uint AddressIncrement
			{
				get { if (_AddressIncrement < 1) return 1; return _AddressIncrement; }
				set { _AddressIncrement = value; }
			}

			/// <summary>
			/// Uses the same zero-to-1 fallback as LocationSize.
			/// </summary>
			private uint _WordSize;
			public uint WordSize
			{
				get { if (_WordSize <= 0) return 1; return _WordSize; }
				set { _WordSize = value; }
			}
			
			private uint _WordImplemented;
			public uint WordImplemented
			{
				get { return _WordImplemented; }
				set { _WordImplemented = value; }
			}

			private uint _WordInit;
			public uint WordInit
			{
				get { return _WordInit; }
				set { _WordInit = value; }
			}

			private uint _WordSafe;
			public uint WordSafe
			{
				get { return _WordSafe; }
				set { _WordSafe = value; }
			}			
		}

		/// <summary>
		/// Inherits the address fields of MemoryRange and adds Mask, Value and a VersionIds list
		/// that starts null, so callers must create the list before adding to it.
		/// </summary>
		[Serializable()]
		public class DeviceIds : MemoryRange
		{
			private uint _Mask;
			public uint Mask
			{
				get { return _Mask; }
				set { _Mask = value; }
			}

			private uint _Value;
			public uint Value
			{
				get { return _Value; }
				set { _Value = value; }
			}

			private List<uint> _VersionIds;
			public List<uint> VersionIds
			{
				get { return _VersionIds; }
				set { _VersionIds = value; }
			}
		}

		[Serializable()]
		public class Voltage
		{
			private int _Minimum;
			public int Minimum
			{
				get { return _Minimum; }
				set { _Minimum = value; }
			}

			private int _Maximum;
			public int Maximum
			{
				get { return _Maximum; }
				set { _Maximum = value; }
			}			

			private int _Default;
			public int Default
			{
				get { return _Default; }
				set { _Default = value; }
			}		
		}

		/// <summary>
		/// A struct, so a copy read from Header is independent of the stored one. Its int members
		/// are written as four little-endian bytes each at offsets 200–223.
		/// </summary>
		[Serializable()]
		public struct HeaderInfo
		{
			private string _Name;
			public string Name
			{
				get { return _Name; }
				set { _Name = value; }
			}
			private bool _HeaderOnly;
			public bool HeaderOnly
			{
				get { return _HeaderOnly; }
				set { _HeaderOnly = value; }
			}
			private int _DeviceId;
			public int DeviceId
			{
				get { return _DeviceId; }
				set { _DeviceId = value; }
			}
			private int _DeviceSelectAddress;
			public int DeviceSelectAddress
			{
				get { return _DeviceSelectAddress; }
				set { _DeviceSelectAddress = value; }
			}
			private int _DeviceSelectValue;
			public int DeviceSelectValue
			{
				get { return _DeviceSelectValue; }
				set { _DeviceSelectValue = value; }
			}
			private int _ConfigStartAddress;
			public int ConfigStartAddress
			{
				get { return _ConfigStartAddress; }
				set { _ConfigStartAddress = value; }
			}
			private int _CalibrationStartAddress;
			public int CalibrationStartAddress
			{
				get { return _CalibrationStartAddress; }
				set { _CalibrationStartAddress = value; }
			}
			private int _DebugExecStartAddress;
			public int DebugExecStartAddress
			{
				get { return _DebugExecStartAddress; }
				set { _DebugExecStartAddress = value; }
			}
		}

		/// <summary>
		/// Address is a long and is matched against the uint addresses the helpers compute. Mask
		/// feeds the GetReqBits block and DefaultValue feeds the GetBlankBits block, and each is
		/// cut to its low 32 bits before packing.
		/// </summary>
		[Serializable()]
		public class ConfigWord
		{
			private string _Name = string.Empty;

			private long _Address;
			public long Address
			{
				get { return _Address; }
				set { _Address = value; }
			}

			private long _Mask;
			public long Mask
			{
				get { return _Mask; }
				set { _Mask = value; }
			}
			
			private long _ChecksumMask;
			public long ChecksumMask
			{
				get { return _ChecksumMask; }
				set { _ChecksumMask = value; }
			}

			private long _DefaultValue;
			public long DefaultValue
			{
				get { return _DefaultValue; }
				set { _DefaultValue = value; }
			}

			public string Name
			{
				get { return _Name; }
				set { _Name = value; }
			}

			private ConfigField[] _Fields;
			public ConfigField[] Fields
			{
				get { return _Fields; }
				set { _Fields = value; }
			}
		}

		[Serializable()]
		public class ConfigField
		{
			private string _Name = string.Empty;
			private string _Description = string.Empty;

			private long _Mask;
			public long Mask
			{
				get { return _Mask; }
				set { _Mask = value; }
			}

			public string Name
			{
				get { return _Name; }
				set { _Name = value; }
			}

			public string Description
			{
				get { return _Description; }
				set { _Description = value; }
			}

			private int _Index;
			public int Index
			{
				get { return _Index; }
				set { _Index = value; }
			}

			/// <summary>
			/// Shifts Mask left by Index: Mask 0x3 with Index 4 gives 0x30. C# masks a long shift
			/// count to its low six bits, so an Index of 64 behaves like 0.
			/// </summary>
			public long FieldMask
			{
				get { return Mask << Index; }
			}

			/// <summary>
			/// Returns true as soon as any setting has a nonzero ChecksumAlgorithm. An empty
			/// Settings array gives false, and a null one throws NullReferenceException when
			/// enumerated.
			/// </summary>
			public bool IsCodeProtectField
			{
				get
				{
					foreach (ConfigSetting item in Settings)
					{
						if (item.ChecksumAlgorithm != 0)
							return true;
					}

					return false;
				}
			}

			ConfigSetting[] _Settings;
			public ConfigSetting[] Settings
			{
				get { return _Settings; }
				set { _Settings = value; }
			}
		}

		[Serializable()]
		public class ConfigSetting
		{
			private string _Name = string.Empty;
			private string _Description = string.Empty;

			private long _Mask;
			public long Mask
			{
				get { return _Mask; }
				set { _Mask = value; }
			}

			private long _Value;
			public long Value
			{
				get { return _Value; }
				set { _Value = value; }
			}

			public string Name
			{
				get { return _Name; }
				set { _Name = value; }
			}

			public string Description
			{
				get { return _Description; }
				set { _Description = value; }
			}

			private long _ChecksumAlgorithm;
			public long ChecksumAlgorithm
			{
				get { return _ChecksumAlgorithm; }
				set { _ChecksumAlgorithm = value; }
			}

			private long _ChecksumBeginAddress;
			public long ChecksumBeginAddress
			{
				get { return _ChecksumBeginAddress; }
				set { _ChecksumBeginAddress = value; }
			}

			private long _ChecksumEndAddress;
			public long ChecksumEndAddress
			{
				get { return _ChecksumEndAddress; }
				set { _ChecksumEndAddress = value; }
			}
		}
		#endregion

		/// <summary>
		/// Program = 2 is the value the OperationMode property hard-codes.
		/// </summary>
		[Serializable()]
		public enum OperationModes
		{
			Debug = 1,
			Program = 2
		}

		/// <summary>
		/// Values rise from None to Full, so comparisons such as SupportLevel &gt;=
		/// SupportLevels.Beta follow the listed order.
		/// </summary>
		public enum SupportLevels
		{
			None = 0,
			Alpha = 1,
			Beta = 2,
			Full = 3
		}
		#endregion

		#region Helper Functions
		/// <summary>
		/// Scans in array order, widening the uint argument to long for each compare, and returns
		/// the first word whose Address matches or null if none does. With duplicate addresses the
		/// earlier entry wins, and a null ConfigWords makes the foreach throw
		/// NullReferenceException.
		/// </summary>
		public ConfigWord GetConfigByAddress(uint Address)
		{
			foreach (ConfigWord Cfg in ConfigWords)
			{
				if (Cfg.Address == Address)
					return Cfg;
			}

			return null;
		}

		/// <summary>
		/// Writes each field at a running Index, least significant byte first, so every offset
		/// depends on all earlier writes; inserting, removing or resizing a field shifts everything
		/// after it. The last field ends at offset 250 and the rest of the 334 bytes stay zero.
		/// </summary>
		public byte[] GetConfigPacket()
		{
			uint RegionLength;
			byte[] PacketData = new byte[334];
			int Index = 0;
			// Both 20-byte blocks are built before any field is written, so an unknown
			// Archetecture throws InvalidOperationException and no packet is returned.
			byte[] ReqBits = GetReqBits();
			byte[] BlankBits = GetBlankBits();

			PacketData[Index++] = Convert.ToByte(ProcessorId & 0x00FF);
			PacketData[Index++] = Convert.ToByte((ProcessorId >> 8) & 0x00FF);

			PacketData[Index++] = Convert.ToByte(OperationMode & 0x00FF);
			PacketData[Index++] = Convert.ToByte((OperationMode >> 8) & 0x00FF);
			
			PacketData[Index++] = Convert.ToByte(DeviceId.StartAddress & 0x00FF);
			PacketData[Index++] = Convert.ToByte((DeviceId.StartAddress >> 8) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((DeviceId.StartAddress >> 16) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((DeviceId.StartAddress >> 24) & 0x00FF);

			PacketData[Index++] = Convert.ToByte(DeviceId.Mask & 0x00FF);
			PacketData[Index++] = Convert.ToByte((DeviceId.Mask >> 8) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((DeviceId.Mask >> 16) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((DeviceId.Mask >> 24) & 0x00FF);

			PacketData[Index++] = Convert.ToByte(DeviceId.Value & 0x00FF);
			PacketData[Index++] = Convert.ToByte((DeviceId.Value >> 8) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((DeviceId.Value >> 16) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((DeviceId.Value >> 24) & 0x00FF);

			// Offsets 16–47 hold 32 constant zero bytes in eight four-byte slots that carry no
			// DeviceId data.
			PacketData[Index++] = 0;//id_num_versions
			PacketData[Index++] = 0;
			PacketData[Index++] = 0;
			PacketData[Index++] = 0;

			PacketData[Index++] = 0;//id_mem_start_addrs
			PacketData[Index++] = 0;
			PacketData[Index++] = 0;
			PacketData[Index++] = 0;

			PacketData[Index++] = 0;
			PacketData[Index++] = 0;
			PacketData[Index++] = 0;
			PacketData[Index++] = 0;

			PacketData[Index++] = 0;
			PacketData[Index++] = 0;
			PacketData[Index++] = 0;
			PacketData[Index++] = 0;

			PacketData[Index++] = 0;
			PacketData[Index++] = 0;
			PacketData[Index++] = 0;
			PacketData[Index++] = 0;

			PacketData[Index++] = 0;
			PacketData[Index++] = 0;
			PacketData[Index++] = 0;
			PacketData[Index++] = 0;

			PacketData[Index++] = 0;
			PacketData[Index++] = 0;
			PacketData[Index++] = 0;
			PacketData[Index++] = 0;

			PacketData[Index++] = 0;
			PacketData[Index++] = 0;
			PacketData[Index++] = 0;
			PacketData[Index++] = 0;

			PacketData[Index++] = Convert.ToByte(WaitTime.Program & 0x00FF);
			PacketData[Index++] = Convert.ToByte((WaitTime.Program >> 8) & 0x00FF);

			PacketData[Index++] = Convert.ToByte(WaitTime.LowVoltageProgram & 0x00FF);
			PacketData[Index++] = Convert.ToByte((WaitTime.LowVoltageProgram >> 8) & 0x00FF);

			PacketData[Index++] = Convert.ToByte(WaitTime.Eeprom & 0x00FF);
			PacketData[Index++] = Convert.ToByte((WaitTime.Eeprom >> 8) & 0x00FF);

			PacketData[Index++] = Convert.ToByte(WaitTime.Config & 0x00FF);//ppsm_config_wait
			PacketData[Index++] = Convert.ToByte((WaitTime.Config >> 8) & 0x00FF);

			PacketData[Index++] = Convert.ToByte(WaitTime.UserId & 0x00FF);
			PacketData[Index++] = Convert.ToByte((WaitTime.UserId >> 8) & 0x00FF);

			PacketData[Index++] = Convert.ToByte(WaitTime.Erase & 0x00FF);
			PacketData[Index++] = Convert.ToByte((WaitTime.Erase >> 8) & 0x00FF);

			PacketData[Index++] = Convert.ToByte(WaitTime.LowVoltageErase & 0x00FF);
			PacketData[Index++] = Convert.ToByte((WaitTime.LowVoltageErase >> 8) & 0x00FF);

			PacketData[Index++] = Convert.ToByte(EraseAlgorithm & 0x00FF);
			PacketData[Index++] = Convert.ToByte((EraseAlgorithm >> 8) & 0x00FF);

			// Only the low byte of each latch count goes here; the high bytes come at offsets
			// 246–250.
			PacketData[Index++] = Convert.ToByte(Latches.Program & 0x00FF);
			PacketData[Index++] = Convert.ToByte(Latches.Eeprom & 0x00FF);
			PacketData[Index++] = Convert.ToByte(Latches.Config & 0x00FF);
			PacketData[Index++] = Convert.ToByte(Latches.UserId & 0x00FF);
			PacketData[Index++] = Convert.ToByte(Latches.RowErase & 0x00FF);

			// The arithmetic runs before the mask because & binds more loosely than * and /: a
			// Minimum of 1800 gives 14400 / 1000 = 14, and then & 0xFF.
			PacketData[Index++] = Convert.ToByte((Vdd.Minimum * 8) / 1000 & 0x00FF);//Vdd min
			PacketData[Index++] = Convert.ToByte((Vdd.Maximum * 8) / 1000 & 0x00FF);//Vdd max  
			PacketData[Index++] = Convert.ToByte((Vdd.Default * 8) / 1000 & 0x00FF);//Vdd default	
						
			PacketData[Index++] = Convert.ToByte((Vpp.Minimum * 8) / 1000 & 0x00FF);//Vpp min
			PacketData[Index++] = Convert.ToByte((Vpp.Maximum * 8) / 1000 & 0x00FF);//Vpp max
			PacketData[Index++] = Convert.ToByte((Vpp.Default * 8) / 1000 & 0x00FF);//Vpp default

			PacketData[Index++] = Convert.ToByte((DefaultVddMin * 8) / 1000 & 0x00FF);//Default Vdd min
			PacketData[Index++] = Convert.ToByte((DefaultVddMax * 8) / 1000 & 0x00FF);//Default Vdd max
			PacketData[Index++] = Convert.ToByte((LowVoltageThreshold * 8) / 1000 & 0x00FF);//Low voltage threshold

			PacketData[Index++] = Convert.ToByte(ProgramMemory.StartAddress & 0x00FF);
			PacketData[Index++] = Convert.ToByte((ProgramMemory.StartAddress >> 8) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((ProgramMemory.StartAddress >> 16) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((ProgramMemory.StartAddress >> 24) & 0x00FF);
			

			// For these three families the program region length is Size plus half of Size and
			// ignores LocationSize: Size 0x2B00 (11008) gives 11008 + 5504 = 16512. Other
			// architectures use Size × LocationSize.
			if (	Archetecture == "24xxxx" || 
					Archetecture == "30xxxx" || 
					Archetecture == "33xxxx"
				)
			{
				RegionLength = (ProgramMemory.Size) + ((ProgramMemory.Size) / 2);
			}

			else
			{
				RegionLength = (ProgramMemory.SizeInBytes);
			}
			
			PacketData[Index++] = Convert.ToByte(RegionLength & 0x00FF);
			PacketData[Index++] = Convert.ToByte((RegionLength >> 8) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((RegionLength >> 16) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((RegionLength >> 24) & 0x00FF);

			PacketData[Index++] = Convert.ToByte(DataEeprom.StartAddress & 0x00FF);
			PacketData[Index++] = Convert.ToByte((DataEeprom.StartAddress >> 8) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((DataEeprom.StartAddress >> 16) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((DataEeprom.StartAddress >> 24) & 0x00FF);

			PacketData[Index++] = Convert.ToByte((DataEeprom.SizeInBytes) & 0x00FF);
			PacketData[Index++] = Convert.ToByte(((DataEeprom.SizeInBytes) >> 8) & 0x00FF);
			PacketData[Index++] = Convert.ToByte(((DataEeprom.SizeInBytes) >> 16) & 0x00FF);
			PacketData[Index++] = Convert.ToByte(((DataEeprom.SizeInBytes) >> 24) & 0x00FF);

			PacketData[Index++] = Convert.ToByte(UserId.StartAddress & 0x00FF);
			PacketData[Index++] = Convert.ToByte((UserId.StartAddress >> 8) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((UserId.StartAddress >> 16) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((UserId.StartAddress >> 24) & 0x00FF);

			PacketData[Index++] = Convert.ToByte(UserId.SizeInBytes & 0x00FF);
			PacketData[Index++] = Convert.ToByte((UserId.SizeInBytes >> 8) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((UserId.SizeInBytes >> 16) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((UserId.SizeInBytes >> 24) & 0x00FF);

			PacketData[Index++] = Convert.ToByte(ConfigMemory.StartAddress & 0x00FF);
			PacketData[Index++] = Convert.ToByte((ConfigMemory.StartAddress >> 8) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((ConfigMemory.StartAddress >> 16) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((ConfigMemory.StartAddress >> 24) & 0x00FF);
		
			// For the same three families the config length is the plain location count, without
			// the one-and-a-half factor or LocationSize; other families use SizeInBytes.
			if (	Archetecture == "24xxxx" || 
					Archetecture == "30xxxx" || 
					Archetecture == "33xxxx"
				)
			{
				RegionLength = (ConfigMemory.Size);
			}

			else
			{
				RegionLength = (ConfigMemory.SizeInBytes);
			}
			
			PacketData[Index++] = Convert.ToByte(RegionLength & 0x00FF);
			PacketData[Index++] = Convert.ToByte((RegionLength >> 8) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((RegionLength >> 16) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((RegionLength >> 24) & 0x00FF);

			PacketData[Index++] = Convert.ToByte(TestMemory.StartAddress & 0x00FF);
			PacketData[Index++] = Convert.ToByte((TestMemory.StartAddress >> 8) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((TestMemory.StartAddress >> 16) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((TestMemory.StartAddress >> 24) & 0x00FF);

			PacketData[Index++] = Convert.ToByte((TestMemory.SizeInBytes) & 0x00FF);
			PacketData[Index++] = Convert.ToByte(((TestMemory.SizeInBytes) >> 8) & 0x00FF);
			PacketData[Index++] = Convert.ToByte(((TestMemory.SizeInBytes) >> 16) & 0x00FF);
			PacketData[Index++] = Convert.ToByte(((TestMemory.SizeInBytes) >> 24) & 0x00FF);

			PacketData[Index++] = Convert.ToByte(TestApp.StartAddress & 0x00FF);
			PacketData[Index++] = Convert.ToByte((TestApp.StartAddress >> 8) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((TestApp.StartAddress >> 16) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((TestApp.StartAddress >> 24) & 0x00FF);

			PacketData[Index++] = Convert.ToByte(TestApp.SizeInBytes & 0x00FF);
			PacketData[Index++] = Convert.ToByte((TestApp.SizeInBytes >> 8) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((TestApp.SizeInBytes >> 16) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((TestApp.SizeInBytes >> 24) & 0x00FF);

			PacketData[Index++] = Convert.ToByte(PanelCount & 0x00FF);//Maximum rows to be programmed
			PacketData[Index++] = Convert.ToByte((PanelCount >> 8) & 0x00FF);

			PacketData[Index++] = Convert.ToByte(PanelSize  & 0x00FF);
			PacketData[Index++] = Convert.ToByte((PanelSize >> 8) & 0x00FF);

			// These two loops copy exactly 20 bytes each, into offsets 130–149 and 150–169; both
			// helpers return arrays of that length. Because the helpers share one layout, a word's
			// mask at 130+k and its default at 150+k describe the same address.
			for (int i = 0; i < 20; i++)
			{
				PacketData[Index++] = ReqBits[i];
			}

			for (int i = 0; i < 20; i++)
			{
				PacketData[Index++] = BlankBits[i];
			}

			PacketData[Index++] = Convert.ToByte(CalibrationStartAddress & 0x00FF);
			PacketData[Index++] = Convert.ToByte((CalibrationStartAddress >> 8) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((CalibrationStartAddress >> 16) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((CalibrationStartAddress >> 24) & 0x00FF);
			
			PacketData[Index++] = Convert.ToByte(BkBugBitAddress & 0x00FF);
			PacketData[Index++] = Convert.ToByte((BkBugBitAddress >> 8) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((BkBugBitAddress >> 16) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((BkBugBitAddress >> 24) & 0x00FF);
			
			PacketData[Index++] = Convert.ToByte(BkBugBitMask & 0x00FF);
			PacketData[Index++] = Convert.ToByte((BkBugBitMask >> 8) & 0x00FF);			
			PacketData[Index++] = Convert.ToByte((BkBugBitMask >> 16) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((BkBugBitMask >> 24) & 0x00FF);
			
			PacketData[Index++] = Convert.ToByte(BkBugBitTrueValue & 0x00FF);
			PacketData[Index++] = Convert.ToByte((BkBugBitTrueValue >> 8) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((BkBugBitTrueValue >> 16) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((BkBugBitTrueValue >> 24) & 0x00FF);
			
			PacketData[Index++] = Convert.ToByte(MinorAlgorithmVersion & 0x00FF);
			PacketData[Index++] = Convert.ToByte((MinorAlgorithmVersion >> 8) & 0x00FF);


			PacketData[Index++] = Convert.ToByte(ConfigBoot.StartAddress & 0x00FF);
			PacketData[Index++] = Convert.ToByte((ConfigBoot.StartAddress >> 8) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((ConfigBoot.StartAddress >> 16) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((ConfigBoot.StartAddress >> 24) & 0x00FF);

			PacketData[Index++] = Convert.ToByte(ConfigBoot.SizeInBytes & 0x00FF);
			PacketData[Index++] = Convert.ToByte((ConfigBoot.SizeInBytes >> 8) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((ConfigBoot.SizeInBytes >> 16) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((ConfigBoot.SizeInBytes >> 24) & 0x00FF);
					
			PacketData[Index++] = Convert.ToByte(DebugAlgorithmVersion & 0x00FF);
			PacketData[Index++] = Convert.ToByte((DebugAlgorithmVersion >> 8) & 0x00FF);

			// HeaderOnly becomes one byte at offset 198, and a fixed zero follows at 199, so the
			// Header integers start at offset 200.
			if (Header.HeaderOnly == true)
			{
				PacketData[Index++] = 0x01;
			}
			else
			{
				PacketData[Index++] = 0x00;
			}

			PacketData[Index++] = 0x00;
			
			PacketData[Index++] = Convert.ToByte(Header.DeviceId & 0x00FF);
			PacketData[Index++] = Convert.ToByte((Header.DeviceId >> 8) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((Header.DeviceId >> 16) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((Header.DeviceId >> 24) & 0x00FF);
			
			PacketData[Index++] = Convert.ToByte(Header.DeviceSelectAddress & 0x00FF);
			PacketData[Index++] = Convert.ToByte((Header.DeviceSelectAddress >> 8) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((Header.DeviceSelectAddress >> 16) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((Header.DeviceSelectAddress >> 24) & 0x00FF);
			
			PacketData[Index++] = Convert.ToByte(Header.DeviceSelectValue & 0x00FF);
			PacketData[Index++] = Convert.ToByte((Header.DeviceSelectValue >> 8) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((Header.DeviceSelectValue >> 16) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((Header.DeviceSelectValue >> 24) & 0x00FF);
			
			PacketData[Index++] = Convert.ToByte(Header.ConfigStartAddress & 0x00FF);
			PacketData[Index++] = Convert.ToByte((Header.ConfigStartAddress >> 8) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((Header.ConfigStartAddress >> 16) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((Header.ConfigStartAddress >> 24) & 0x00FF);

			PacketData[Index++] = Convert.ToByte(Header.CalibrationStartAddress & 0x00FF);
			PacketData[Index++] = Convert.ToByte((Header.CalibrationStartAddress >> 8) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((Header.CalibrationStartAddress >> 16) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((Header.CalibrationStartAddress >> 24) & 0x00FF);

			PacketData[Index++] = Convert.ToByte(Header.DebugExecStartAddress & 0x00FF);
			PacketData[Index++] = Convert.ToByte((Header.DebugExecStartAddress >> 8) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((Header.DebugExecStartAddress >> 16) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((Header.DebugExecStartAddress >> 24) & 0x00FF);
	

			PacketData[Index++] = Convert.ToByte(DeviceEraseAlgorithm & 0x00FF);//ppsm_dev_erase_alg
			PacketData[Index++] = Convert.ToByte((DeviceEraseAlgorithm >> 8) & 0x00FF);

			PacketData[Index++] = Convert.ToByte(DeviceSpecificFlags & 0x00FF);
			PacketData[Index++] = Convert.ToByte((DeviceSpecificFlags >> 8) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((DeviceSpecificFlags >> 16) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((DeviceSpecificFlags >> 24) & 0x00FF);

			PacketData[Index++] = Convert.ToByte(AuxMemory.StartAddress & 0x00FF);
			PacketData[Index++] = Convert.ToByte((AuxMemory.StartAddress >> 8) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((AuxMemory.StartAddress >> 16) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((AuxMemory.StartAddress >> 24) & 0x00FF);

			PacketData[Index++] = Convert.ToByte(AuxMemory.SizeInBytes & 0x00FF);
			PacketData[Index++] = Convert.ToByte((AuxMemory.SizeInBytes >> 8) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((AuxMemory.SizeInBytes >> 16) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((AuxMemory.SizeInBytes >> 24) & 0x00FF);

			PacketData[Index++] = Convert.ToByte(CalibrationMemory.StartAddress & 0x00FF);
			PacketData[Index++] = Convert.ToByte((CalibrationMemory.StartAddress >> 8) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((CalibrationMemory.StartAddress >> 16) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((CalibrationMemory.StartAddress >> 24) & 0x00FF);

			PacketData[Index++] = Convert.ToByte(CalibrationMemory.SizeInBytes & 0x00FF);
			PacketData[Index++] = Convert.ToByte((CalibrationMemory.SizeInBytes >> 8) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((CalibrationMemory.SizeInBytes >> 16) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((CalibrationMemory.SizeInBytes >> 24) & 0x00FF);

			// High bytes of the five latch counts, in the same order as their low bytes at offsets
			// 64–68; they occupy offsets 246–250.
			PacketData[Index++] = Convert.ToByte((Latches.Program >> 8) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((Latches.Eeprom >> 8) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((Latches.Config >> 8) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((Latches.UserId >> 8) & 0x00FF);
			PacketData[Index++] = Convert.ToByte((Latches.RowErase >> 8) & 0x00FF);
			
			// Bytes 251–333 are set to zero, and the loop leaves Index at 334.
			for (; Index < PacketData.Length; Index++)
			{
				PacketData[Index] = 0;
			}

			return PacketData;
		}

		/// <summary>
		/// Packs each configuration word's Mask into a 20-byte block whose layout depends on
		/// Archetecture. Addresses are counted from ConfigMemory.StartAddress, and an address with
		/// no word contributes zeros.
		/// </summary>
		private byte[] GetReqBits()
		{
			byte[] Bits = new byte[20];

			if (Archetecture == "16c5x")
			{
				// Ten consecutive addresses, two bytes each: the low 8 bits, then bits 8–11 only.
				// A mask of 0x0FFF packs as 0xFF, 0x0F, and bits above 11 are dropped.
				for (int i = 0; i < 10; i++)
				{
					// In the default unchecked context this sum wraps, so a ConfigMemory left at
					// its 0xFFFFFFFF start looks up 0xFFFFFFFF, 0, 1 and so on.
					uint Address = ConfigMemory.StartAddress + (uint)i;
					uint Value = 0;

					ConfigWord Cfg = GetConfigByAddress(Address);
					
					// The (uint) cast keeps the low 32 bits of the long mask; when no word
					// matches, Value stays 0.
					if (Cfg != null)
						Value = (uint)Cfg.Mask;

					Bits[(2*i)  ] = Convert.ToByte(Value & 0x00FF);
					Bits[(2*i)+1] = Convert.ToByte((Value >> 8) & 0x000F);
				}
			}

			else if (Archetecture == "16xxxx" || Archetecture == "16Exxx")
			{
				// Same ten-word, two-byte layout, but the high byte keeps bits 8–13: a mask of
				// 0x3FFF packs as 0xFF, 0x3F.
				for (int i = 0; i < 10; i++)
				{
					uint Address = ConfigMemory.StartAddress + (uint)i;
					uint Value = 0;

					ConfigWord Cfg = GetConfigByAddress(Address);
					
					if (Cfg != null)
						Value = (uint)Cfg.Mask;

					Bits[(2*i)  ] = Convert.ToByte(Value & 0x00FF);
					Bits[(2*i)+1] = Convert.ToByte((Value >> 8) & 0x003F);
				}
			}

			else if (Archetecture == "18xxxx")
			{
				// Twenty consecutive addresses, one byte each, keeping only the low 8 bits of each
				// mask.
				for (int i = 0; i < 20; i++)
				{
					uint Address = ConfigMemory.StartAddress + (uint)i;
					uint Value = 0;

					ConfigWord Cfg = GetConfigByAddress(Address);
					
					if (Cfg != null)
						Value = (uint)Cfg.Mask;

					Bits[i] = Convert.ToByte(Value & 0x00FF);
				}
			}

			else if (Archetecture == "24xxxx" || Archetecture == "30xxxx" || Archetecture == "33xxxx")
			{
				// Ten words at every second address (start, start+2, up to start+18), each packed
				// low byte then high byte. With start 0xF80000 and mask 0x00CF at 0xF80006, i is
				// 3, so indices 6 and 7 get 0xCF and 0x00; bits above 15 are dropped.
				for (int i = 0; i < 10; i++)
				{
					uint Address = ConfigMemory.StartAddress + (uint)(i*2);
					uint Value = 0;

					ConfigWord Cfg = GetConfigByAddress(Address);
					
					if (Cfg != null)
						Value = (uint)Cfg.Mask;

					for (int j = 0; j < 2; j++)
					{
						Bits[(i*2)+j]  = Convert.ToByte((Value >> (8 * j)) & 0x00FF);
					}
				}
			}

			else if (Archetecture == "32xxxx")
			{
				// Uses the same one-byte-per-address layout as the 18xxxx branch.
				for (int i = 0; i < 20; i++)
				{
					uint Address = ConfigMemory.StartAddress + (uint)i;
					uint Value = 0;

					ConfigWord Cfg = GetConfigByAddress(Address);
					
					if (Cfg != null)
						Value = (uint)Cfg.Mask;

					Bits[i] = Convert.ToByte(Value & 0x00FF);
				}
			}

			else 
			{
				// With a null Archetecture the message shows empty quotes, because concatenating
				// null yields an empty string.
				throw new InvalidOperationException("Unknown architecture type \"" + Archetecture + "\"");
			}

			return Bits;
		}

		/// <summary>
		/// Follows GetReqBits branch for branch, with the same address stepping and byte layout,
		/// but packs each word's DefaultValue instead of its Mask. Its exception for an unknown
		/// architecture is never reached from GetConfigPacket, which calls GetReqBits first.
		/// </summary>
		private byte[] GetBlankBits()
		{
			byte[] Bits = new byte[20];

			if (Archetecture == "16c5x")
			{
				for (int i = 0; i < 10; i++)
				{
					uint Address = ConfigMemory.StartAddress + (uint)i;
					uint Value = 0;

					ConfigWord Cfg = GetConfigByAddress(Address);
					
					if (Cfg != null)
						Value = (uint)Cfg.DefaultValue;

					Bits[(2*i)  ] = Convert.ToByte(Value & 0x00FF);
					// Default values lose bits above 11 here, as masks do in GetReqBits.
					Bits[(2*i)+1] = Convert.ToByte((Value >> 8) & 0x000F);
				}
			}

			else if (Archetecture == "16xxxx" || Archetecture == "16Exxx")
			{
				for (int i = 0; i < 10; i++)
				{
					uint Address = ConfigMemory.StartAddress + (uint)i;
					uint Value = 0;

					ConfigWord Cfg = GetConfigByAddress(Address);
					
					if (Cfg != null)
						Value = (uint)Cfg.DefaultValue;

					Bits[(2*i)  ] = Convert.ToByte(Value & 0x00FF);
					// The high byte keeps bits 8–13 of the default value, so 0x3FFF packs as 0xFF,
					// 0x3F.
					Bits[(2*i)+1] = Convert.ToByte((Value >> 8) & 0x003F);
				}
			}

			else if (Archetecture == "18xxxx")
			{
				for (int i = 0; i < 20; i++)
				{
					uint Address = ConfigMemory.StartAddress + (uint)i;
					uint Value = 0;

					ConfigWord Cfg = GetConfigByAddress(Address);
					
					if (Cfg != null)
						Value = (uint)Cfg.DefaultValue;

					// Only the low 8 bits of each default value survive.
					Bits[i] = Convert.ToByte(Value & 0x00FF);
				}
			}

			else if (Archetecture == "24xxxx" || Archetecture == "30xxxx" || Archetecture == "33xxxx")
			{
				for (int i = 0; i < 10; i++)
				{
					uint Address = ConfigMemory.StartAddress + (uint)(i*2);
					uint Value = 0;

					ConfigWord Cfg = GetConfigByAddress(Address);
					
					if (Cfg != null)
						Value = (uint)Cfg.DefaultValue;

					for (int j = 0; j < 2; j++)
					{
						// The default is packed low byte then high byte at the same indices its
						// mask uses in GetReqBits.
						Bits[(i*2)+j]  = Convert.ToByte((Value >> (8 * j)) & 0x00FF);
					}
				}
			}

			else if (Archetecture == "32xxxx")
			{
				for (int i = 0; i < 20; i++)
				{
					uint Address = ConfigMemory.StartAddress + (uint)i;
					uint Value = 0;

					ConfigWord Cfg = GetConfigByAddress(Address);
					
					if (Cfg != null)
						Value = (uint)Cfg.DefaultValue;

					// Uses the same one-byte-per-address packing as the 18xxxx branch above.
					Bits[i] = Convert.ToByte(Value & 0x00FF);
				}
			}

			else 
			{
				throw new InvalidOperationException("Unknown architecture type \"" + Archetecture + "\"");
			}

			return Bits;
		}
		#endregion
	}
}
