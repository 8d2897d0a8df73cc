/*
 * Drives a PICkit 3 programmer through a HID device node opened as a file stream. Each operation
 * builds a 64-byte request whose first byte is a command, sends it through Send, and reads answers
 * through Receive, which checks the echoed command byte and enforces a timeout. Single-report
 * commands go through Transact. Memory and firmware transfers hold _Sync across the whole request,
 * descriptor, data reports and answer, so no other call can slip a report in between. Memory
 * transfers first download the device description unless it equals the one sent last; Open must
 * run before any exchange, and a timeout or ended stream closes the device again.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Norvador.PICkit3.Firmware;

namespace Norvador.PICkit3
{
    /// <summary>
    /// Talks to a PICkit 3 through its USB HID device node. Every host write is a 65-byte report
    /// (report ID 0, then a 64-byte payload whose first byte is the command) and every answer a
    /// 64-byte report. Memory words travel as LocationSize bytes each, low byte first.
    /// </summary>
    public class PK3Control
    {
        #region Definitions

        /// <summary>
        /// Target power options sent with SetPower.
        /// </summary>
        [Flags]
        public enum PowerOptions : ushort
        {
            /// <summary>
            /// Flags combine with |; SetPower splits the ushort into two request bytes, low first,
            /// so PowerTarget | HoldInReset goes out as 0x05, 0x00.
            /// </summary>
            PowerTarget = 0x0001,
            MclrAsVdd = 0x0002,
            HoldInReset = 0x0004
        }

        /// <summary>
        /// Command codes, the first payload byte of a request and of its answer.
        /// </summary>
        public enum Commands : byte
        {
            /// <summary>
            /// Receive compares the answer's first byte with the request's command, so the
            /// programmer must echo these codes.
            /// </summary>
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
        /// Result codes, the second byte of an answer.
        /// </summary>
        public enum Results : byte
        {
            /// <summary>
            /// CheckResult returns only for Ok; BadRequest and any unlisted code fall to its
            /// generic refusal message.
            /// </summary>
            Ok = 0,
            UnknownCommand = 1,
            NoDds = 2,
            NoTargetPower = 3,
            BadRequest = 4
        }

        /// <summary>
        /// Firmware components that DownloadFirmware replaces.
        /// </summary>
        public enum FirmwareComponents : byte
        {
            /// <summary>
            /// Sent as byte 1 of the DownloadFirmware request.
            /// </summary>
            AP = 1,
            RS = 2
        }

        /// <summary>
        /// Payload bytes in every report, in both directions.
        /// </summary>
        public const int ReportLength = 64;

        #endregion

        #region Fields

        /// <summary>
        /// Path given to the constructor; it stays fixed for the object's life and is reopened by
        /// each Open.
        /// </summary>
        protected string _DevicePath;
        /// <summary>
        /// Null whenever the programmer is closed; IsOpen and the checks in Send and Receive test
        /// this, and Receive nulls it through Close after a timeout or an ended stream.
        /// </summary>
        protected FileStream _Device;
        /// <summary>
        /// How long an answer may take, in milliseconds, before the programmer counts as silent.
        /// </summary>
        protected int _Timeout = 5000;
        protected SystemStatus _CurrentSystemStatus;
        /// <summary>
        /// Starts empty rather than null, so MemoryBuffer can be read before any region is read;
        /// each Read method replaces the array rather than filling it.
        /// </summary>
        protected uint[] _MemoryBuffer = new uint[0];
        /// <summary>
        /// Description last accepted by the programmer; DownloadDds skips a description equal to
        /// it, and Open clears it.
        /// </summary>
        protected DDSInfo _LastDds;
        /// <summary>
        /// Guards whole exchanges, not single reports. Monitor locks are reentrant, so the Close
        /// that Receive calls while a transfer holds this lock does not deadlock on the same
        /// thread.
        /// </summary>
        protected readonly object _Sync = new object();

        #endregion

        #region Properties

        /// <summary>
        /// Turns false after Close, including the Close that Receive performs when the programmer
        /// goes silent.
        /// </summary>
        public bool IsOpen
        {
            get { return _Device != null; }
        }

        /// <summary>
        /// The status read by the last UpdateSystemStatus; null before the first.
        /// </summary>
        public SystemStatus CurrentSystemStatus
        {
            get { return _CurrentSystemStatus; }
        }

        /// <summary>
        /// The words of the last region read, one per location.
        /// </summary>
        public uint[] MemoryBuffer
        {
            // Returns the stored array itself, so a caller's changes to it are seen by later reads
            // of this property until the next region read replaces it.
            get { return _MemoryBuffer; }
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised by UpdateSystemStatus on the calling thread after the lock is released.
        /// </summary>
        public event StatusUpdatedEventHandler StatusUpdated;

        #endregion

        #region Constructors

        /// <summary>
        /// Only stores the path; nothing touches the device until Open.
        /// </summary>
        public PK3Control(string DevicePath)
        {
            if (DevicePath == null)
                throw new ArgumentNullException("DevicePath", "DevicePath cannot be null.");

            _DevicePath = DevicePath;
        }

        #endregion

        #region Connection

        /// <summary>
        /// Opens the device node. Throws when there is no programmer at DevicePath.
        /// </summary>
        public void Open()
        {
            lock (_Sync)
            {
                // A second Open keeps the existing stream and leaves the cached description alone.
                if (_Device != null)
                    return;

                _Device = new FileStream(_DevicePath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
                // Forgets the cached description, so the next memory transfer sends its
                // description again.
                _LastDds = null;
                Trace.WriteLine("Opened PICkit 3 at \"" + _DevicePath + "\"", "PK3Control");
            }
        }

        public void Close()
        {
            lock (_Sync)
            {
                if (_Device != null)
                {
                    _Device.Dispose();
                    // Nulling the field makes Send and Receive throw InvalidOperationException
                    // until Open runs again; _LastDds is kept here and cleared by Open.
                    _Device = null;
                    Trace.WriteLine("Closed PICkit 3", "PK3Control");
                }
            }
        }

        #endregion

        #region Status, versions, voltages, power

        /// <summary>
        /// Reads the status report, keeps it as CurrentSystemStatus and raises StatusUpdated.
        /// </summary>
        public void UpdateSystemStatus()
        {
            // The status answer is not passed through CheckResult; SystemStatus gets the whole
            // 64-byte report.
            byte[] Answer = Transact(NewRequest(Commands.GetStatus));
            _CurrentSystemStatus = new SystemStatus(Answer);

            // Copying the delegate first means a handler removed on another thread between the
            // test and the call cannot make the call hit null.
            StatusUpdatedEventHandler Handler = StatusUpdated;
            if (Handler != null)
                Handler(this, new StatusUpdatedEventArgs(_CurrentSystemStatus));
        }

        public SystemVersions GetSystemVersions()
        {
            return new SystemVersions(Transact(NewRequest(Commands.GetVersions)));
        }

        /// <summary>
        /// Voltages in 125 mV units.
        /// </summary>
        public SystemVoltages GetVoltages()
        {
            byte[] Answer = Transact(NewRequest(Commands.GetVoltages));
            SystemVoltages Voltages;
            // Each voltage is two bytes, low first, from byte 2 on; bytes 0x1A, 0x00 give 26,
            // which in 125 mV units is 3250 mV.
            Voltages.Vpp = (uint)(Answer[2] | (Answer[3] << 8));
            Voltages.Vdd = (uint)(Answer[4] | (Answer[5] << 8));
            Voltages.VddTarget = (uint)(Answer[6] | (Answer[7] << 8));
            return Voltages;
        }

        /// <summary>
        /// TurnOff true stops powering the target, false powers it at Voltage (mV).
        /// </summary>
        public void SetPower(bool TurnOff, int Voltage)
        {
            // Turning off sends no flags at all, so the check after the write also expects the
            // target not to be held in reset.
            SetPower(TurnOff ? (PowerOptions)0 : PowerOptions.PowerTarget, Voltage);
        }

        /// <summary>
        /// Sends the power options with Voltage in mV, then reads the status back. Throws
        /// VerifyException when the status does not show what was asked.
        /// </summary>
        public void SetPower(PowerOptions Options, int Voltage)
        {
            // The voltage travels in two bytes, hence the 0 to 65535 range.
            if (Voltage < 0 || Voltage > ushort.MaxValue)
                throw new ArgumentOutOfRangeException("Voltage", "Voltage must be 0 to 65535 mV.");

            byte[] Request = NewRequest(Commands.SetPower);
            // Options go in bytes 1 and 2 and Voltage in bytes 3 and 4, each low byte first; 3300
            // mV is 0x0CE4 and goes out as 0xE4, 0x0C.
            Request[1] = (byte)((ushort)Options & 0xFF);
            Request[2] = (byte)((ushort)Options >> 8);
            Request[3] = (byte)(Voltage & 0xFF);
            Request[4] = (byte)(Voltage >> 8);
            CheckResult(Transact(Request));

            // The status is read fresh after the command so the check below sees the programmer's
            // state, and StatusUpdated fires as part of it.
            UpdateSystemStatus();
            bool PowerAsked = (Options & PowerOptions.PowerTarget) != 0;
            bool ResetAsked = (Options & PowerOptions.HoldInReset) != 0;
            // Fails when power was asked but VDD cannot be set or no target power is seen, or when
            // the reset state differs from HoldInReset in either direction; a request without
            // PowerTarget only checks the reset state.
            if ((PowerAsked && (_CurrentSystemStatus.ssVDDNotSetable || !_CurrentSystemStatus.IsTargetPowerDetected))
                || _CurrentSystemStatus.ssTargetHeldReset != ResetAsked)
            {
                // The failure carries only the operation; no region or address is filled in.
                OPFAILURE Failure = new OPFAILURE();
                Failure.Operation = OpFailureOperations.DeviceConOperation;
                throw new VerifyException(Failure);
            }
        }

        #endregion

        #region Target

        /// <summary>
        /// Returns the raw ID word the target answers, revision bits included.
        /// </summary>
        public uint ConnectToDevice()
        {
            // The ID is the four bytes from byte 2, low first, read by ToUInt32 after the result
            // check.
            byte[] Answer = Transact(NewRequest(Commands.GetDeviceId));
            CheckResult(Answer);
            return ToUInt32(Answer, 2);
        }

        public ProgrammerToGoConfig QueryProgrammerToGo()
        {
            byte[] Answer = Transact(NewRequest(Commands.GetProgrammerToGo));
            CheckResult(Answer);
            // Copies answer bytes 2 through 33; the ProgrammerToGoConfig constructor clones them
            // again.
            byte[] Config = new byte[ProgrammerToGoConfig.Length];
            Array.Copy(Answer, 2, Config, 0, Config.Length);
            return new ProgrammerToGoConfig(Config);
        }

        #endregion

        #region Read

        public void ReadProgramMemory(DDSInfo Device)
        {
            // Each Read method hands its region and range to ReadRegion and replaces MemoryBuffer
            // with the result; on an exception the previous buffer stays.
            _MemoryBuffer = ReadRegion(Device, ProgrammingRegions.ProgramMemory, Device.ProgramMemory);
        }

        public void ReadBootMemory(DDSInfo Device)
        {
            _MemoryBuffer = ReadRegion(Device, ProgrammingRegions.BootConfig, Device.ConfigBoot);
        }

        public void ReadUserIdMemory(DDSInfo Device)
        {
            _MemoryBuffer = ReadRegion(Device, ProgrammingRegions.UserIdMem, Device.UserId);
        }

        public void ReadTestMemory(DDSInfo Device)
        {
            _MemoryBuffer = ReadRegion(Device, ProgrammingRegions.TestMem, Device.TestMemory);
        }

        public void ReadConfigMemory(DDSInfo Device)
        {
            _MemoryBuffer = ReadRegion(Device, ProgrammingRegions.ConfigMem, Device.ConfigMemory);
        }

        public void ReadDataEeprom(DDSInfo Device)
        {
            _MemoryBuffer = ReadRegion(Device, ProgrammingRegions.DataEeprom, Device.DataEeprom);
        }

        #endregion

        #region Write

        public void WriteProgramMemory(DDSInfo Device, uint[] Data, bool Verify, bool EraseBeforeProgram)
        {
            // Each Write method passes its region's range to WriteRegion, which requires Data to
            // hold exactly one word per location of that range.
            WriteRegion(Device, ProgrammingRegions.ProgramMemory, Device.ProgramMemory, Data, Verify, EraseBeforeProgram);
        }

        public void WriteEepromMemory(DDSInfo Device, uint[] Data, bool Verify, bool EraseBeforeProgram)
        {
            WriteRegion(Device, ProgrammingRegions.DataEeprom, Device.DataEeprom, Data, Verify, EraseBeforeProgram);
        }

        public void WriteConfigMemory(DDSInfo Device, uint[] Data, bool Verify, bool EraseBeforeProgram)
        {
            WriteRegion(Device, ProgrammingRegions.ConfigMem, Device.ConfigMemory, Data, Verify, EraseBeforeProgram);
        }

        public void WriteBootMemory(DDSInfo Device, uint[] Data, bool Verify, bool EraseBeforeProgram)
        {
            WriteRegion(Device, ProgrammingRegions.BootConfig, Device.ConfigBoot, Data, Verify, EraseBeforeProgram);
        }

        public void WriteUserIdMemory(DDSInfo Device, uint[] Data, bool Verify, bool EraseBeforeProgram)
        {
            WriteRegion(Device, ProgrammingRegions.UserIdMem, Device.UserId, Data, Verify, EraseBeforeProgram);
        }

        #endregion

        #region Verify and blank check

        public void VerifyProgramMemory(DDSInfo Device, uint[] Data)
        {
            // Verify methods read the region back without writing and throw VerifyException tagged
            // VerifyOperation on the first mismatch; MemoryBuffer is not changed.
            VerifyRegion(Device, ProgrammingRegions.ProgramMemory, Device.ProgramMemory, Data, OpFailureOperations.VerifyOperation);
        }

        public void VerifyBootMemory(DDSInfo Device, uint[] Data)
        {
            VerifyRegion(Device, ProgrammingRegions.BootConfig, Device.ConfigBoot, Data, OpFailureOperations.VerifyOperation);
        }

        public void VerifyConfigMemory(DDSInfo Device, uint[] Data)
        {
            VerifyRegion(Device, ProgrammingRegions.ConfigMem, Device.ConfigMemory, Data, OpFailureOperations.VerifyOperation);
        }

        public void VerifyEepromMemory(DDSInfo Device, uint[] Data)
        {
            VerifyRegion(Device, ProgrammingRegions.DataEeprom, Device.DataEeprom, Data, OpFailureOperations.VerifyOperation);
        }

        public void VerifyUserIdMemory(DDSInfo Device, uint[] Data)
        {
            VerifyRegion(Device, ProgrammingRegions.UserIdMem, Device.UserId, Data, OpFailureOperations.VerifyOperation);
        }

        /// <summary>
        /// Compares program memory with the erased values a new DeviceData holds for the device.
        /// </summary>
        public void BlankCheckProgramMemory(DDSInfo Device)
        {
            // Expected words come from a fresh DeviceData for the same description, and a failure
            // is tagged BlankOperation instead of VerifyOperation.
            uint[] Blank = new DeviceData(Device).ProgramMemoryContents;
            VerifyRegion(Device, ProgrammingRegions.ProgramMemory, Device.ProgramMemory, Blank, OpFailureOperations.BlankOperation);
        }

        #endregion

        #region Firmware

        public void WriteAP(string File)
        {
            // The version sent with the image is read from the same file by FirmwareSuite.
            WriteFirmware(FirmwareComponents.AP, File, FirmwareSuite.GetApVersionString(File));
        }

        public void WriteRS(string File)
        {
            WriteFirmware(FirmwareComponents.RS, File, FirmwareSuite.GetRsVersionString(File));
        }

        /// <summary>
        /// Sends a firmware hex image with its version; the programmer reports the new version
        /// once all of it has arrived.
        /// </summary>
        protected void WriteFirmware(FirmwareComponents Component, string File, RI_VER Version)
        {
            byte[] Image;
            uint StartAddress;
            // The hex file yields one byte array and a start address, both announced in the
            // request before any image byte is sent.
            HexFileReader.ImportHexFileAsBytes(out Image, File, out StartAddress);

            byte[] Request = NewRequest(Commands.DownloadFirmware);
            Request[1] = (byte)Component;
            // Component goes in byte 1, algorithm type in byte 2 with null sent as 0, and major,
            // minor and revision in bytes 3 to 5, each cut to one byte; start address goes in 6 to
            // 9 and image length in 10 to 13, low byte first.
            Request[2] = (byte)(Version.AlgType ?? 0);
            Request[3] = (byte)Version.Major;
            Request[4] = (byte)Version.Minor;
            Request[5] = (byte)Version.Rev;
            PutUInt32(Request, 6, StartAddress);
            PutUInt32(Request, 10, (uint)Image.Length);

            // The header, all image reports and the single answer stay under one lock so no other
            // request can land inside the image stream.
            lock (_Sync)
            {
                Send(Request);
                SendData(Image);
                // Only one answer is read, after the last image report.
                CheckResult(Receive(Commands.DownloadFirmware));
            }
            // Logged only after the result check, so a refused download leaves no trace line.
            Trace.WriteLine("Downloaded " + Component + " " + Version + " from \"" + File + "\"", "PK3Control");
        }

        #endregion

        #region Memory transfers

        /// <summary>
        /// Sends the device description when it differs from the last one sent.
        /// </summary>
        protected void DownloadDds(DDSInfo Device)
        {
            if (Device == null)
                throw new ArgumentNullException("Device", "Device cannot be null.");

            // Compared with == against the last description sent, so an equal one costs no
            // exchange. Both callers here hold _Sync, so the check and the download cannot
            // interleave with another thread's transfer.
            if (Device == _LastDds)
                return;

            byte[] Packet = Device.GetConfigPacket();
            byte[] Request = NewRequest(Commands.DownloadDds);
            // The header gives the packet length in bytes 1 and 2, low first; the packet follows
            // in zero-padded 64-byte reports, so a 150-byte packet takes three reports.
            Request[1] = (byte)(Packet.Length & 0xFF);
            Request[2] = (byte)(Packet.Length >> 8);
            Send(Request);
            SendData(Packet);
            CheckResult(Receive(Commands.DownloadDds));
            // Set only after the programmer accepted the packet, so a refused or timed-out
            // download is tried again next time.
            _LastDds = Device;
        }

        protected byte[] NewMemoryRequest(Commands Command, ProgrammingRegions Region, DDSInfo.MemoryRange Range, bool EraseBeforeProgram, out byte[] Descriptor)
        {
            OperationDescriptor.ProgrammingOptions Options = EraseBeforeProgram ? OperationDescriptor.ProgrammingOptions.EraseBeforeProgram : 0;
            // The descriptor holds the region, erase option and address range; it is sent as its
            // own report right after the request.
            Descriptor = new OperationDescriptor(Region, Options, Range.StartAddress, Range.EndAddress).GetUsbByteArray();

            byte[] Request = NewRequest(Command);
            // The request carries only the transfer length, in bytes 1 to 4, low first.
            PutUInt32(Request, 1, Range.SizeInBytes);
            return Request;
        }

        /// <summary>
        /// Reads a whole region and returns one word per location, masked with the range's
        /// WordImplemented where it is set.
        /// </summary>
        protected uint[] ReadRegion(DDSInfo Device, ProgrammingRegions Region, DDSInfo.MemoryRange Range)
        {
            byte[] Descriptor;
            byte[] Request = NewMemoryRequest(Commands.ReadMemory, Region, Range, false, out Descriptor);
            byte[] Bytes = new byte[Range.SizeInBytes];

            lock (_Sync)
            {
                DownloadDds(Device);
                Send(Request);
                Send(Descriptor);
                CheckResult(Receive(Commands.ReadMemory));
                // Data reports follow the accepted answer; with SizeInBytes 150, offsets 0, 64 and
                // 128 are read and the last report contributes only 22 bytes.
                for (int Offset = 0; Offset < Bytes.Length; Offset += ReportLength)
                {
                    // Called without a command because data reports carry no command byte to
                    // check.
                    byte[] Data = Receive();
                    Array.Copy(Data, 0, Bytes, Offset, Math.Min(ReportLength, Bytes.Length - Offset));
                }
            }

            // Words are assembled after the lock is released; only the transfer needs exclusive
            // access.
            uint[] Words = new uint[Range.Size];
            int Index = 0;
            for (int i = 0; i < Words.Length; i++)
            {
                for (int j = 0; j < Range.LocationSize; j++)
                {
                    // Bytes are taken low first, LocationSize per word: with LocationSize 2, bytes
                    // 0xFF, 0xFF give 0xFFFF, and a WordImplemented of 0x3FFF then leaves 0x3FFF.
                    Words[i] |= (uint)Bytes[Index++] << (8 * j);
                }
                // A WordImplemented of 0 means no mask is applied.
                if (Range.WordImplemented != 0)
                    Words[i] &= Range.WordImplemented;
            }
            return Words;
        }

        protected void WriteRegion(DDSInfo Device, ProgrammingRegions Region, DDSInfo.MemoryRange Range, uint[] Data, bool Verify, bool EraseBeforeProgram)
        {
            if (Data == null)
                throw new ArgumentNullException("Data", "Data cannot be null.");
            // Data must match Range.Size exactly; both shorter and longer arrays throw.
            if (Data.Length != Range.Size)
                throw new ArgumentOutOfRangeException("Data", "Data must hold one word per location of the region.");

            byte[] Bytes = new byte[Range.SizeInBytes];
            int Index = 0;
            for (int i = 0; i < Data.Length; i++)
            {
                for (int j = 0; j < Range.LocationSize; j++)
                {
                    // Each word is split low byte first into LocationSize bytes; higher bits are
                    // dropped, so 0x12345 in a two-byte location goes out as 0x45, 0x23.
                    Bytes[Index++] = (byte)((Data[i] >> (8 * j)) & 0xFF);
                }
            }

            byte[] Descriptor;
            byte[] Request = NewMemoryRequest(Commands.WriteMemory, Region, Range, EraseBeforeProgram, out Descriptor);
            // Request, descriptor, data and answer form one exchange under the lock, with the
            // description download inside it so nothing can interleave.
            lock (_Sync)
            {
                DownloadDds(Device);
                Send(Request);
                Send(Descriptor);
                SendData(Bytes);
                CheckResult(Receive(Commands.WriteMemory));
            }

            // Verification reads the region back in a separate locked exchange and tags any
            // mismatch as ProgramOperation; the unmasked Data is passed and masked inside
            // VerifyRegion.
            if (Verify)
                VerifyRegion(Device, Region, Range, Data, OpFailureOperations.ProgramOperation);
        }

        /// <summary>
        /// Reads the region and throws VerifyException for the first location where it differs
        /// from Expected (both masked with WordImplemented where it is set).
        /// </summary>
        protected void VerifyRegion(DDSInfo Device, ProgrammingRegions Region, DDSInfo.MemoryRange Range, uint[] Expected, OpFailureOperations Operation)
        {
            uint[] Read = ReadRegion(Device, Region, Range);
            // Without a WordImplemented, all 32 bits are compared.
            uint Mask = (Range.WordImplemented != 0) ? Range.WordImplemented : uint.MaxValue;
            // The loop runs over the words read, one per location of the range.
            for (int i = 0; i < Read.Length; i++)
            {
                if ((Expected[i] & Mask) == (Read[i] & Mask))
                    continue;

                MEMFAIL Fail;
                // The address counts locations from StartAddress, not bytes: a mismatch at index 5
                // of a range starting at 0x1000 reports 0x1005.
                Fail.Address = Range.StartAddress + (uint)i;
                Fail.Expected = Expected[i] & Mask;
                Fail.Received = Read[i] & Mask;

                OPFAILURE Failure = new OPFAILURE();
                Failure.Operation = Operation;
                Failure.Regions = Region;
                // Only the field for the failing region is filled; a region not listed here still
                // sets Regions but leaves every field empty.
                switch (Region)
                {
                    case ProgrammingRegions.ProgramMemory: Failure.ProgramMemory = Fail; break;
                    case ProgrammingRegions.DataEeprom: Failure.DataEEMemory = Fail; break;
                    case ProgrammingRegions.UserIdMem: Failure.IdMemory = Fail; break;
                    case ProgrammingRegions.ConfigMem: Failure.CfgMemory = Fail; break;
                    case ProgrammingRegions.TestMem: Failure.TestMemory = Fail; break;
                    case ProgrammingRegions.BootConfig: Failure.BtCfgMemory = Fail; break;
                }
                // Stops at the first mismatch; later differences are not reported.
                throw new VerifyException(Failure);
            }
        }

        #endregion

        #region Reports

        protected static byte[] NewRequest(Commands Command)
        {
            // Payload only; Send adds the report ID byte. Every byte after the command starts at
            // zero.
            byte[] Request = new byte[ReportLength];
            Request[0] = (byte)Command;
            return Request;
        }

        /// <summary>
        /// Sends a one-report request and returns its answer.
        /// </summary>
        protected byte[] Transact(byte[] Request)
        {
            // Holding the lock across send and receive pairs each answer with its own request when
            // several threads share the object.
            lock (_Sync)
            {
                Send(Request);
                // The answer must echo the request's command byte.
                return Receive((Commands)Request[0]);
            }
        }

        /// <summary>
        /// Writes one report: report ID 0, then the 64-byte payload.
        /// </summary>
        protected void Send(byte[] Payload)
        {
            if (_Device == null)
                throw new InvalidOperationException("No PICkit 3 is connected at \"" + _DevicePath + "\".");

            // Byte 0 stays 0 as the report ID; a payload longer than 64 bytes is cut, and a
            // shorter one is zero padded.
            byte[] Report = new byte[ReportLength + 1];
            Array.Copy(Payload, 0, Report, 1, Math.Min(Payload.Length, ReportLength));
            _Device.Write(Report, 0, Report.Length);
            _Device.Flush();
        }

        /// <summary>
        /// Sends Data in 64-byte reports, the last one zero padded.
        /// </summary>
        protected void SendData(byte[] Data)
        {
            // An empty array sends no reports.
            for (int Offset = 0; Offset < Data.Length; Offset += ReportLength)
            {
                byte[] Payload = new byte[ReportLength];
                Array.Copy(Data, Offset, Payload, 0, Math.Min(ReportLength, Data.Length - Offset));
                Send(Payload);
            }
        }

        /// <summary>
        /// Reads one answer and checks that it answers Command.
        /// </summary>
        protected byte[] Receive(Commands Command)
        {
            byte[] Answer = Receive();
            // A mismatch throws IOException without closing the device, unlike a timeout.
            if (Answer[0] != (byte)Command)
                throw new IOException("The PICkit 3 answered " + Answer[0].ToString("X2") + " to command " + ((byte)Command).ToString("X2") + ".");
            return Answer;
        }

        /// <summary>
        /// Reads one 64-byte report on a worker, waiting at most Timeout. A silent programmer is
        /// closed, since its pending read would take the next answer.
        /// </summary>
        protected byte[] Receive()
        {
            if (_Device == null)
                throw new InvalidOperationException("No PICkit 3 is connected at \"" + _DevicePath + "\".");

            // Captured locally so the worker keeps the stream it started on even if Close clears
            // the field meanwhile.
            FileStream Device = _Device;
            byte[] Answer = new byte[ReportLength];
            Task<int> Reading = Task.Run(() =>
            {
                int Count = 0;
                // Loops because one Read may return less than a full report; a return of 0 or less
                // ends the loop early.
                while (Count < Answer.Length)
                {
                    int Read = Device.Read(Answer, Count, Answer.Length - Count);
                    if (Read <= 0)
                        break;
                    Count += Read;
                }
                return Count;
            });

            // Wait rethrows a failed read as AggregateException; only silence and a short read
            // close the device here.
            if (!Reading.Wait(_Timeout))
            {
                Close();
                throw new TimeoutException("The PICkit 3 did not answer within " + _Timeout + " ms.");
            }
            // A count under 64 means the stream ended before a whole report came in.
            if (Reading.Result < Answer.Length)
            {
                Close();
                throw new IOException("The PICkit 3 closed the connection.");
            }
            return Answer;
        }

        protected static void CheckResult(byte[] Answer)
        {
            // Byte 1 of the answer holds the result; byte 0 is the echoed command used in the
            // unknown-command message.
            switch ((Results)Answer[1])
            {
                case Results.Ok:
                    return;
                case Results.NoDds:
                    throw new InvalidOperationException("The PICkit 3 has no device description.");
                case Results.NoTargetPower:
                    throw new InvalidOperationException("The target has no power.");
                case Results.UnknownCommand:
                    throw new InvalidOperationException("The PICkit 3 does not know command " + Answer[0].ToString("X2") + ".");
                default:
                    throw new InvalidOperationException("The PICkit 3 refused the request (" + Answer[1] + ").");
            }
        }

        protected static uint ToUInt32(byte[] Data, int Index)
        {
            // Reads four bytes low first, so 0x78, 0x56, 0x34, 0x12 give 0x12345678; the int shift
            // of a byte at 0x80 or above turns negative, but the cast keeps the same bits.
            return (uint)(Data[Index] | (Data[Index + 1] << 8) | (Data[Index + 2] << 16) | (Data[Index + 3] << 24));
        }

        protected static void PutUInt32(byte[] Data, int Index, uint Value)
        {
            for (int i = 0; i < 4; i++)
            {
                // Writes low byte first into Index through Index+3, the reverse of ToUInt32; the
                // caller's array must have room.
                Data[Index + i] = (byte)((Value >> (8 * i)) & 0xFF);
            }
        }

        #endregion
    }

    /// <summary>
    /// The programmer-to-go configuration a PICkit 3 holds; all zero bytes when there is none.
    /// </summary>
    public class ProgrammerToGoConfig
    {
        /// <summary>
        /// Bytes of configuration the programmer answers.
        /// </summary>
        public const int Length = 32;

        /// <summary>
        /// Private copy, never handed out directly.
        /// </summary>
        protected byte[] _Data;

        public ProgrammerToGoConfig(byte[] Data)
        {
            if (Data == null)
                throw new ArgumentNullException("Data", "Data cannot be null.");

            // Cloned so later changes to the caller's array do not alter this configuration;
            // ToByteArray clones again so that changes to a returned array do not alter it either.
            _Data = (byte[])Data.Clone();
        }

        public byte[] ToByteArray()
        {
            return (byte[])_Data.Clone();
        }
    }
}
