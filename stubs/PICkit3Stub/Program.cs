// Stand-in for the PICkit 3 programmer with a target chip. It speaks the link protocol on
// standard input (the host's 65-byte writes) and standard output (64-byte answers), so the
// host program can be tried without the hardware. Diagnostics go to standard error only.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Norvador.PICkit3.Stub
{
    /// <summary>
    /// Command codes of the link protocol (payload byte 0).
    /// </summary>
    public enum Command : byte
    {
        GetVersions = 0x01,
        GetStatus = 0x02,
        GetVoltages = 0x03,
        SetPower = 0x04,
        DownloadDds = 0x05,
        GetDeviceId = 0x06,
        ReadMemory = 0x07,
        WriteMemory = 0x08,
        GetProgrammerToGo = 0x09,
        DownloadFirmware = 0x0A
    }

    /// <summary>
    /// Result codes (byte 1 of most answers).
    /// </summary>
    public enum Result : byte
    {
        Ok = 0,
        UnknownCommand = 1,
        NoDds = 2,
        NoTargetPower = 3,
        BadRequest = 4
    }

    /// <summary>
    /// The simulated programmer and its target chip: reads host writes, keeps the state and
    /// answers.
    /// </summary>
    public class StandIn
    {
        #region Constants
        /// <summary>Bytes in every host write: report ID plus 64-byte payload.</summary>
        public const int WriteLength = 65;
        /// <summary>Bytes in every answer and in every payload.</summary>
        public const int FrameLength = 64;
        /// <summary>Lowest Vdd the programmer can supply, in mV.</summary>
        public const int MinVddMv = 1800;
        /// <summary>Highest Vdd the programmer can supply, in mV.</summary>
        public const int MaxVddMv = 5500;
        /// <summary>Size of each simulated memory region; larger requests are refused.</summary>
        public const int MaxRegionBytes = 0x40000;
        /// <summary>Size of the stored programmer-to-go configuration.</summary>
        public const int ProgrammerToGoLength = 32;

        /// <summary>SetPower option bits.</summary>
        public const ushort PowerTargetOption = 0x0001, MclrAsVddOption = 0x0002, HoldInResetOption = 0x0004;
        /// <summary>Operation descriptor option bit: erase the region before programming.</summary>
        public const uint EraseBeforeProgramOption = 0x0001;
        /// <summary>DownloadFirmware component codes.</summary>
        public const byte ApComponent = 1, RsComponent = 2;

        /// <summary>Status bits the stand-in keeps.</summary>
        public const uint MajorInitPassed = 1u << 1;
        public const uint Warn0TargetVdd = 1u << 1, Warn0HeldInReset = 1u << 5;
        public const uint Warn1VddNotSettable = 1u << 10, Warn1NoDds = 1u << 13;

        /// <summary>The ProgrammingRegions values the stand-in stores.</summary>
        private static readonly uint[] _Regions = { 0x1, 0x2, 0x4, 0x8, 0x10, 0x100, 0x200 };
        #endregion Constants

        #region State
        private readonly Stream _In;
        private readonly Stream _Out;
        private readonly uint _DeviceId;
        private readonly int _ExternalMv;
        private readonly byte[] _ProgrammerToGo;

        private bool _Supplying;
        private int _VddSetMv;
        private bool _HeldInReset;
        private bool _VddNotSettable;
        private bool _DdsLoaded;

        private byte[] _RsVersion = { 1, 0, 0 };
        private byte _ApType = 1;
        private byte[] _ApVersion = { 1, 0, 0 };
        private byte _JamType = 0;
        private byte[] _JamVersion = { 1, 0, 0 };
        private ushort _HardwareRevision = 1;

        private readonly Dictionary<uint, byte[]> _Memory = new Dictionary<uint, byte[]>();
        #endregion State

        /// <summary>
        /// Creates the stand-in on the given streams.
        /// </summary>
        /// <param name="In">Host writes arrive here</param>
        /// <param name="Out">Answers go here</param>
        /// <param name="DeviceId">The target's ID word</param>
        /// <param name="ExternalMv">Outside supply in mV, 0 when the board has none</param>
        /// <param name="ProgrammerToGo">The 32-byte stored programmer-to-go configuration</param>
        public StandIn(Stream In, Stream Out, uint DeviceId, int ExternalMv, byte[] ProgrammerToGo)
        {
            _In = In;
            _Out = Out;
            _DeviceId = DeviceId;
            _ExternalMv = ExternalMv;
            _ProgrammerToGo = ProgrammerToGo;
        }

        /// <summary>
        /// True while the target has power, from the programmer or from outside.
        /// </summary>
        private bool TargetPowered
        {
            get { return _Supplying || _ExternalMv > 0; }
        }

        #region Link
        /// <summary>
        /// Handles host writes until standard input ends.
        /// </summary>
        public void Run()
        {
            try
            {
                byte[] Payload;
                while ((Payload = ReadHostWrite()) != null)
                {
                    Handle(Payload);
                }
                Program.Log("end of input, exiting");
            }
            catch (EndOfStreamException e)
            {
                Program.Log(e.Message + ", exiting");
            }
        }

        /// <summary>
        /// Reads exactly one 65-byte host write and returns its 64-byte payload, or null at end
        /// of input before the first byte.
        /// </summary>
        private byte[] ReadHostWrite()
        {
            byte[] Buffer = new byte[WriteLength];
            int Count = 0;
            while (Count < WriteLength)
            {
                int Got = _In.Read(Buffer, Count, WriteLength - Count);
                if (Got <= 0)
                {
                    if (Count == 0)
                        return null;
                    throw new EndOfStreamException("end of input inside a write (" + Count + " bytes)");
                }
                Count += Got;
            }
            if (Buffer[0] != 0)
                Program.Log("report ID 0x" + Buffer[0].ToString("X2") + ", expected 0x00");
            byte[] Payload = new byte[FrameLength];
            Array.Copy(Buffer, 1, Payload, 0, FrameLength);
            return Payload;
        }

        /// <summary>
        /// Reads a host write that must come (a descriptor or data frame).
        /// </summary>
        private byte[] ReadFollowingWrite()
        {
            byte[] Payload = ReadHostWrite();
            if (Payload == null)
                throw new EndOfStreamException("end of input while more writes were expected");
            return Payload;
        }

        /// <summary>
        /// Reads ceil(Count/64) data frames and returns their first Count bytes.
        /// </summary>
        /// <param name="Count">Number of data bytes</param>
        /// <param name="Keep">False to only consume the frames (returns null)</param>
        private byte[] ReadData(uint Count, bool Keep)
        {
            byte[] Data = Keep ? new byte[Count] : null;
            long Frames = ((long)Count + FrameLength - 1) / FrameLength;
            for (long i = 0; i < Frames; i++)
            {
                byte[] Frame = ReadFollowingWrite();
                if (Keep)
                {
                    long Offset = i * FrameLength;
                    Array.Copy(Frame, 0, Data, Offset, Math.Min(FrameLength, Count - Offset));
                }
            }
            return Data;
        }

        /// <summary>
        /// Writes one 64-byte answer and flushes it.
        /// </summary>
        private void Answer(byte[] Frame)
        {
            _Out.Write(Frame, 0, FrameLength);
            _Out.Flush();
        }

        /// <summary>
        /// Writes a 64-byte answer holding just the command code and a result.
        /// </summary>
        private void Answer(Command Code, Result Result)
        {
            byte[] Frame = new byte[FrameLength];
            Frame[0] = (byte)Code;
            Frame[1] = (byte)Result;
            Answer(Frame);
        }
        #endregion Link

        #region Commands
        /// <summary>
        /// Carries out one command.
        /// </summary>
        private void Handle(byte[] Payload)
        {
            Command Code = (Command)Payload[0];
            switch (Code)
            {
                case Command.GetVersions: GetVersions(); break;
                case Command.GetStatus: GetStatus(); break;
                case Command.GetVoltages: GetVoltages(); break;
                case Command.SetPower: SetPower(Payload); break;
                case Command.DownloadDds: DownloadDds(Payload); break;
                case Command.GetDeviceId: GetDeviceId(); break;
                case Command.ReadMemory: ReadMemory(Payload); break;
                case Command.WriteMemory: WriteMemory(Payload); break;
                case Command.GetProgrammerToGo: GetProgrammerToGo(); break;
                case Command.DownloadFirmware: DownloadFirmware(Payload); break;
                default:
                    Program.Log("unknown command 0x" + Payload[0].ToString("X2"));
                    Answer(Code, Result.UnknownCommand);
                    break;
            }
        }

        /// <summary>
        /// Answers the RS, AP and JAM versions and the hardware revision.
        /// </summary>
        private void GetVersions()
        {
            byte[] Frame = new byte[FrameLength];
            Frame[0] = (byte)Command.GetVersions;
            Array.Copy(_RsVersion, 0, Frame, 1, 3);
            Frame[4] = _ApType;
            Array.Copy(_ApVersion, 0, Frame, 5, 3);
            PutU16(Frame, 12, _HardwareRevision);
            Frame[18] = _JamType;
            Array.Copy(_JamVersion, 0, Frame, 19, 3);
            Program.Log("GetVersions");
            Answer(Frame);
        }

        /// <summary>
        /// Answers the seven status words.
        /// </summary>
        private void GetStatus()
        {
            uint Warn0 = (TargetPowered ? Warn0TargetVdd : 0) | (_HeldInReset ? Warn0HeldInReset : 0);
            uint Warn1 = (_VddNotSettable ? Warn1VddNotSettable : 0) | (_DdsLoaded ? 0 : Warn1NoDds);
            // MAJOR, INIT0, INIT1, WARN0, WARN1, MODE0, MODE1
            uint[] Words = { MajorInitPassed, 0, 0, Warn0, Warn1, 0, 0 };
            byte[] Frame = new byte[FrameLength];
            Frame[0] = (byte)Command.GetStatus;
            Frame[1] = (byte)(Words.Length * 4);
            for (int i = 0; i < Words.Length; i++)
                PutU32(Frame, 2 + 4 * i, Words[i]);
            Program.Log("GetStatus WARN0=0x" + Warn0.ToString("X8") + " WARN1=0x" + Warn1.ToString("X8"));
            Answer(Frame);
        }

        /// <summary>
        /// Answers Vpp, the Vdd the programmer is set to and the target's Vdd, in 125 mV units.
        /// </summary>
        private void GetVoltages()
        {
            int TargetMv = _Supplying ? _VddSetMv : _ExternalMv;
            byte[] Frame = new byte[FrameLength];
            Frame[0] = (byte)Command.GetVoltages;
            PutU16(Frame, 2, 0);
            PutU16(Frame, 4, (ushort)(_VddSetMv * 8 / 1000));
            PutU16(Frame, 6, (ushort)(TargetMv * 8 / 1000));
            Program.Log("GetVoltages set=" + _VddSetMv + "mV target=" + TargetMv + "mV");
            Answer(Frame);
        }

        /// <summary>
        /// Starts or stops supplying the target, refusing a Vdd out of range.
        /// </summary>
        private void SetPower(byte[] Payload)
        {
            ushort Options = GetU16(Payload, 1);
            int Mv = GetU16(Payload, 3);
            bool InRange = Mv >= MinVddMv && Mv <= MaxVddMv;
            _HeldInReset = (Options & HoldInResetOption) != 0;
            if ((Options & PowerTargetOption) == 0)
            {
                _Supplying = false;
                if (InRange)
                    _VddSetMv = Mv;
            }
            else if (InRange)
            {
                _Supplying = true;
                _VddSetMv = Mv;
                _VddNotSettable = false;
            }
            else
            {
                _Supplying = false;
                _VddNotSettable = true;
            }
            Program.Log("SetPower options=0x" + Options.ToString("X4") + " " + Mv + "mV -> "
                + (_Supplying ? "supplying" : "not supplying") + (_VddNotSettable ? ", Vdd not settable" : ""));
            Answer(Command.SetPower, Result.Ok);
        }

        /// <summary>
        /// Takes a device description (the bytes are not kept) and clears the no-DDS bit.
        /// </summary>
        private void DownloadDds(byte[] Payload)
        {
            ushort Length = GetU16(Payload, 1);
            ReadData(Length, false);
            _DdsLoaded = true;
            Program.Log("DownloadDds " + Length + " bytes");
            Answer(Command.DownloadDds, Result.Ok);
        }

        /// <summary>
        /// Answers the target's ID word while it has power.
        /// </summary>
        private void GetDeviceId()
        {
            byte[] Frame = new byte[FrameLength];
            Frame[0] = (byte)Command.GetDeviceId;
            if (TargetPowered)
                PutU32(Frame, 2, _DeviceId);
            else
                Frame[1] = (byte)Result.NoTargetPower;
            Program.Log("GetDeviceId -> " + (TargetPowered ? "0x" + _DeviceId.ToString("X4") : "no target power"));
            Answer(Frame);
        }

        /// <summary>
        /// Takes the descriptor, then answers the result and the region's first N bytes.
        /// </summary>
        private void ReadMemory(byte[] Payload)
        {
            uint Count = GetU32(Payload, 1);
            uint Region = GetU32(ReadFollowingWrite(), 0);
            Result Result = CheckMemoryRequest(Region, Count);
            Program.Log("ReadMemory region 0x" + Region.ToString("X") + " " + Count + " bytes -> " + Result);
            Answer(Command.ReadMemory, Result);
            if (Result != Result.Ok)
                return;
            byte[] Memory = RegionBytes(Region);
            for (uint Offset = 0; Offset < Count; Offset += FrameLength)
            {
                byte[] Frame = new byte[FrameLength];
                Array.Copy(Memory, Offset, Frame, 0, Math.Min(FrameLength, Count - Offset));
                Answer(Frame);
            }
        }

        /// <summary>
        /// Takes the descriptor and data, stores the bytes at the region's offset 0.
        /// </summary>
        private void WriteMemory(byte[] Payload)
        {
            uint Count = GetU32(Payload, 1);
            byte[] Descriptor = ReadFollowingWrite();
            uint Region = GetU32(Descriptor, 0);
            uint Options = GetU32(Descriptor, 4);
            Result Result = CheckMemoryRequest(Region, Count);
            byte[] Data = ReadData(Count, Result == Result.Ok);
            if (Result == Result.Ok)
            {
                byte[] Memory = RegionBytes(Region);
                if ((Options & EraseBeforeProgramOption) != 0)
                    Fill(Memory, 0xFF);
                Array.Copy(Data, Memory, Count);
            }
            Program.Log("WriteMemory region 0x" + Region.ToString("X") + " " + Count + " bytes options=0x"
                + Options.ToString("X") + " -> " + Result);
            Answer(Command.WriteMemory, Result);
        }

        /// <summary>
        /// Answers the stored programmer-to-go configuration.
        /// </summary>
        private void GetProgrammerToGo()
        {
            byte[] Frame = new byte[FrameLength];
            Frame[0] = (byte)Command.GetProgrammerToGo;
            Array.Copy(_ProgrammerToGo, 0, Frame, 2, ProgrammerToGoLength);
            Program.Log("GetProgrammerToGo");
            Answer(Frame);
        }

        /// <summary>
        /// Takes a firmware image (not kept) and reports its component at the new version.
        /// </summary>
        private void DownloadFirmware(byte[] Payload)
        {
            byte Component = Payload[1];
            byte Type = Payload[2];
            byte[] Version = { Payload[3], Payload[4], Payload[5] };
            uint Start = GetU32(Payload, 6);
            uint Count = GetU32(Payload, 10);
            ReadData(Count, false);
            Result Result = Result.Ok;
            if (Component == ApComponent)
            {
                _ApType = Type;
                _ApVersion = Version;
            }
            else if (Component == RsComponent)
            {
                _RsVersion = Version;
            }
            else
            {
                Result = Result.BadRequest;
            }
            Program.Log("DownloadFirmware component " + Component + " type " + Type + " version "
                + Version[0] + "." + Version[1] + "." + Version[2] + " at 0x" + Start.ToString("X")
                + ", " + Count + " bytes -> " + Result);
            Answer(Command.DownloadFirmware, Result);
        }
        #endregion Commands

        #region Helpers
        /// <summary>
        /// Checks a memory read or write: DDS loaded, target powered, known region, size.
        /// </summary>
        private Result CheckMemoryRequest(uint Region, uint Count)
        {
            if (!_DdsLoaded)
                return Result.NoDds;
            if (!TargetPowered)
                return Result.NoTargetPower;
            if (Array.IndexOf(_Regions, Region) < 0 || Count > MaxRegionBytes)
                return Result.BadRequest;
            return Result.Ok;
        }

        /// <summary>
        /// Returns the bytes of a region, made erased (0xFF) on first use.
        /// </summary>
        private byte[] RegionBytes(uint Region)
        {
            byte[] Memory;
            if (!_Memory.TryGetValue(Region, out Memory))
            {
                Memory = new byte[MaxRegionBytes];
                Fill(Memory, 0xFF);
                _Memory[Region] = Memory;
            }
            return Memory;
        }

        /// <summary>
        /// Sets every byte of Bytes to Value.
        /// </summary>
        private static void Fill(byte[] Bytes, byte Value)
        {
            for (int i = 0; i < Bytes.Length; i++)
                Bytes[i] = Value;
        }

        /// <summary>
        /// Reads a little-endian 16-bit value.
        /// </summary>
        private static ushort GetU16(byte[] Data, int Index)
        {
            return (ushort)(Data[Index] | (Data[Index + 1] << 8));
        }

        /// <summary>
        /// Reads a little-endian 32-bit value.
        /// </summary>
        private static uint GetU32(byte[] Data, int Index)
        {
            return (uint)(Data[Index] | (Data[Index + 1] << 8) | (Data[Index + 2] << 16) | (Data[Index + 3] << 24));
        }

        /// <summary>
        /// Writes a little-endian 16-bit value.
        /// </summary>
        private static void PutU16(byte[] Data, int Index, ushort Value)
        {
            Data[Index] = (byte)Value;
            Data[Index + 1] = (byte)(Value >> 8);
        }

        /// <summary>
        /// Writes a little-endian 32-bit value.
        /// </summary>
        private static void PutU32(byte[] Data, int Index, uint Value)
        {
            for (int i = 0; i < 4; i++)
                Data[Index + i] = (byte)(Value >> (8 * i));
        }
        #endregion Helpers
    }

    /// <summary>
    /// Entry point: parses the options and runs the stand-in on standard input/output.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Command-line summary shown on bad options.
        /// </summary>
        private const string Usage =
            "usage: PICkit3Stub.exe [--id 0xNNNN] [--external MV] [--ptg TEXT]";

        /// <summary>
        /// Writes one diagnostic line to standard error (standard output is the binary link).
        /// </summary>
        public static void Log(string Message)
        {
            Console.Error.WriteLine("pk3stub: " + Message);
        }

        /// <summary>
        /// Parses the options, then serves the link until standard input ends.
        /// </summary>
        public static int Main(string[] Args)
        {
            uint DeviceId = 0x0E24;
            int ExternalMv = 0;
            byte[] ProgrammerToGo = new byte[StandIn.ProgrammerToGoLength];
            try
            {
                for (int i = 0; i < Args.Length; i++)
                {
                    string Option = Args[i];
                    if (Option != "--id" && Option != "--external" && Option != "--ptg")
                        throw new ArgumentException("unknown option " + Option);
                    if (i + 1 >= Args.Length)
                        throw new ArgumentException("missing value after " + Option);
                    string Value = Args[++i];
                    switch (Option)
                    {
                        case "--id":
                            DeviceId = ParseNumber(Value);
                            break;
                        case "--external":
                            ExternalMv = (int)ParseNumber(Value);
                            if (ExternalMv <= 0 || ExternalMv > 0xFFFF)
                                throw new ArgumentException("--external wants millivolts, 1 to 65535");
                            break;
                        case "--ptg":
                            if (Value.Length > StandIn.ProgrammerToGoLength)
                                throw new ArgumentException("--ptg text is longer than 32 characters");
                            for (int j = 0; j < Value.Length; j++)
                            {
                                if (Value[j] > 0x7F)
                                    throw new ArgumentException("--ptg text must be ASCII");
                                ProgrammerToGo[j] = (byte)Value[j];
                            }
                            break;
                    }
                }
            }
            catch (Exception e) when (e is ArgumentException || e is FormatException || e is OverflowException)
            {
                Log(e.Message);
                Console.Error.WriteLine(Usage);
                return 2;
            }

            Log("started: id 0x" + DeviceId.ToString("X4")
                + (ExternalMv > 0 ? ", powered from outside at " + ExternalMv + "mV" : "")
                + (ProgrammerToGo[0] != 0 ? ", programmer-to-go stored" : ""));
            using (Stream In = Console.OpenStandardInput())
            using (Stream Out = Console.OpenStandardOutput())
            {
                try
                {
                    new StandIn(In, Out, DeviceId, ExternalMv, ProgrammerToGo).Run();
                }
                catch (IOException e)
                {
                    Log("link error: " + e.Message);
                    return 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Parses "0x"-prefixed hexadecimal or plain decimal.
        /// </summary>
        private static uint ParseNumber(string Text)
        {
            if (Text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                return uint.Parse(Text.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            return uint.Parse(Text, NumberStyles.None, CultureInfo.InvariantCulture);
        }
    }
}
