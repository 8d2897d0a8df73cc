/*
 * Holds the application's shared state as static members and wraps the programmer object for the
 * user interface. Assigning ActiveDevice creates a fresh DeviceData, and the memory-array
 * properties read and write through that object, so a device must be chosen before they are used.
 * LoadHexFile replaces those buffers with ones built from a hex file. Read functions reset a
 * buffer and then copy PK3.MemoryBuffer into it after each device read, while write and verify
 * functions hand the current buffers to PK3. Main records two command-line switches and runs the
 * main form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Norvador.PICkit3.Firmware;
using Microsoft.Win32;
using System.Diagnostics;
using System.IO;

namespace Norvador.PICkit3
{
    internal static class Program
    {    
        /// <summary>
        /// Replaced on each LoadDeviceFile call.
        /// </summary>
        public static DeviceFileReader DeviceFile;

        private static uint[] _ProgramMemoryContents;
        private static uint[] _EepromMemoryContents;
        private static uint[] _ConfigMemoryContents;
        private static uint[] _UserIdContents;
        private static uint[] _TestMemoryContents;

        /// <summary>
        /// Replaced whenever ActiveDevice is assigned and whenever a hex file is loaded.
        /// </summary>
        private static DeviceData _DeviceBuffers;

        private static DDSInfo _ActiveDevice;

        public static FirmwareSuite Firmwares;
        public static PK3Control PK3;

        /// <summary>
        /// Updated only by VerifyDeviceId; both stay zero until it runs.
        /// </summary>
        private static uint _LastDeviceId = 0;
        private static uint _LastRevisionId = 0;

        private static JamFile _ActiveFirmware;

        private static bool _ShowChecksum = false;
        private static bool _DoFastInit = false;

        /// <summary>
        /// Every memory-array property goes through _DeviceBuffers. With no active device the
        /// setter throws NullReferenceException, and so does the getter path through DeviceBuffers.
        /// </summary>
        public static uint[] ProgramMemoryContents
        {
            get { return DeviceBuffers.ProgramMemoryContents; }
            set
            {
                _ProgramMemoryContents = value;
                _DeviceBuffers.ProgramMemoryContents = value;
            }
        }

        public static uint[] EepromMemoryContents
        {
            get { return DeviceBuffers.EepromMemoryContents; }
            set
            {
                _EepromMemoryContents = value;
                _DeviceBuffers.EepromMemoryContents = value;
            }
        }

        public static uint[] ConfigMemoryContents
        {

            get { return DeviceBuffers.ConfigMemoryContents; }
            set
            {
                _ConfigMemoryContents = value;
                _DeviceBuffers.ConfigMemoryContents = value;
            }
        }

        public static uint[] UserIdContents
        {
            get { return DeviceBuffers.UserIdContents; }
            set
            {
                _UserIdContents = value;
                _DeviceBuffers.UserIdContents = value;
            }
        }

        public static uint[] TestMemoryContents
        {
            get { return DeviceBuffers.TestMemoryContents; }
            set
            {
                _TestMemoryContents = value;
                _DeviceBuffers.TestMemoryContents = value;
            }
        }

        public static DeviceData DeviceBuffers
        {
            get
            {
                return _DeviceBuffers;
            }
        }

        public static DDSInfo ActiveDevice
        {
            get
            {
                return _ActiveDevice;
            }
            // Any assignment, even the same device again, builds new buffers and drops loaded
            // data; null clears them.
            set
            {
                _ActiveDevice = value;
                if (value == null)
                {
                    _DeviceBuffers = null;
                }
                else
                {
                    _DeviceBuffers = new DeviceData(value);
                }
            }
        }

        public static uint LastDeviceId
        {
            get
            {
                return _LastDeviceId;
            }
        }

        public static uint LastRevisionId
        {
            get
            {
                return _LastRevisionId;
            }
        }

        public static JamFile ActiveFirmware
        {
            get { return Program._ActiveFirmware; }
            set { Program._ActiveFirmware = value; }
        }

        public static bool ShowChecksum
        {
            get { return _ShowChecksum; }
        }

        public static bool DoFastInit
        {
            get
            {
                return _DoFastInit;
            }
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            for (int i = 0; i < args.Length; i++)
            {

                // Prefix match, so any argument starting with "/debug" enables checksum display;
                // the comparison is case-sensitive.
                if (args[i].StartsWith("/debug"))
                {
                    _ShowChecksum = true;
                    Trace.WriteLine("Found ShowChecksum command-line option.", "Program");
                }

                // Exact match ignoring case; an argument can trigger both checks.
                if(String.Equals(args[i], "/fastinit", StringComparison.OrdinalIgnoreCase))
                {
                    _DoFastInit = true;
                    Trace.WriteLine("Found DoFastInit command-line option.", "Program");
                }
            }

            // Both calls must run before any window is created; Application.Run blocks until the
            // main form closes.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormPICkit3());
        }

        /// <summary>
        /// This is called every time the PK3 class refreshes its status
        /// </summary>
        public static void PK3_StatusUpdated(object sender, EventArgs e)
        {
        }

        #region Firmware Suite Functions

        public static string GetMplabPk3Dir()
        {
            // Reads a string value from the local-machine registry; the result is null when the
            // key or value is missing.
            return (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Norvador\\MPLAB IDE", "PICkit3", null);
        }


        #region DeviceFile, DDSInfo
        public static void LoadDeviceFile(string File)
        {
            DeviceFile = new DeviceFileReader(File);
        }

        #endregion

        #region Hex File
        public static void LoadHexFile(string File)
        {
            Dictionary<uint, byte> MemoryContents = HexFileReader.ImportHexFile(File);
            // Buffers are rebuilt for the current ActiveDevice from the address-to-byte map, which
            // replaces earlier contents; ActiveDevice itself is unchanged.
            _DeviceBuffers = HexFileReader.ImportMemoryBuffers(ActiveDevice, MemoryContents);
        }
        #endregion

        #region PK3 File Functions

        public static void WriteRs(JamFile Firmware, FirmwareFile Bootloader)
        {
            // Rejects null here so the caller gets a named ArgumentNullException rather than a
            // failure deeper in the call.
            if (Firmware == null)
                throw (new ArgumentNullException("Firmware", "Firmware argument cannot be null."));

            WriteRs(Firmware.RS, Bootloader);
        }

        public static void WriteRs(FirmwareFile Firmware, FirmwareFile Bootloader)
        {
            // The bootloader is written as an AP before the firmware is written as the RS.
            PK3.WriteAP(Bootloader.Filename);
            PK3.WriteRS(Firmware.Filename);
        }

        /// <summary>
        /// Writes an algorithm jam file to the PICkit3
        /// </summary>
        public static void WriteAp(JamFile Firmware, int AlgorithmType)
        {
            if (Firmware == null)
                throw (new ArgumentNullException("Firmware", "Firmware argument cannot be null."));

            // AlgorithmType indexes the firmware's AP list directly.
            WriteAp(Firmware.APs[AlgorithmType]);
        }

        public static void WriteAp(FirmwareFile ApFile)
        {
            PK3.WriteAP(ApFile.Filename);
        }

        #endregion PK3 File Functions

        #endregion Firmware Suite Functions

        /// <summary>
        /// This is called every time the PK3 class refreshes its status
        /// </summary>
        public static void Programmer_StatusUpdated(object sender, EventArgs e)
        {
        }

        public static void ClearBuffers()
        {
            DeviceBuffers.ClearBuffers();
        }

        public static void ClearProgramMemoryBuffer()
        {
            DeviceBuffers.ClearProgramMemoryBuffer();
        }

        public static void ClearEepromMemoryBuffer()
        {
            DeviceBuffers.ClearEepromMemoryBuffer();
        }

        public static void ClearConfigMemoryBuffer()
        {
            DeviceBuffers.ClearConfigMemoryBuffer();
        }

        public static void ClearUserIdMemoryBuffer()
        {
            DeviceBuffers.ClearUserIdMemoryBuffer();
        }

        public static void ClearTestMemoryBuffer()
        {
            // Unlike the other clear functions, this builds a new array sized from the device
            // description and assigns it through the property, then fills every word with
            // WordInit.
            uint Size = ActiveDevice.TestMemory.Size;
            TestMemoryContents = new uint[Size];

            //Initialize all words
            for (int i = 0; i < TestMemoryContents.Length; i++)
            {
                TestMemoryContents[i] = ActiveDevice.TestMemory.WordInit;
            }
        }

        #region Read Functions

        public static void ReadProgramMemory()
        {
            // Clearing first means entries past the length of the data read keep their reset
            // values. Array.Copy throws if PK3.MemoryBuffer is longer than the buffer.
            ClearProgramMemoryBuffer();
            PK3.ReadProgramMemory(ActiveDevice);
            Array.Copy(PK3.MemoryBuffer, ProgramMemoryContents, PK3.MemoryBuffer.Length);
        }

        public static void ReadBootMemory()
        {
            // Boot memory has no property here, so the DeviceBuffers array is used directly.
            DeviceBuffers.ClearBootMemoryBuffer();
            PK3.ReadBootMemory(ActiveDevice);
            Array.Copy(PK3.MemoryBuffer, DeviceBuffers.BootMemoryContents, PK3.MemoryBuffer.Length);
        }

        public static void ReadUserIdMemory()
        {
            ClearUserIdMemoryBuffer();
            PK3.ReadUserIdMemory(ActiveDevice);
            Array.Copy(PK3.MemoryBuffer, UserIdContents, PK3.MemoryBuffer.Length);
        }

        public static void ReadTestMemory()
        {
            ClearTestMemoryBuffer();
            PK3.ReadTestMemory(ActiveDevice);
            Array.Copy(PK3.MemoryBuffer, TestMemoryContents, PK3.MemoryBuffer.Length);
        }

        public static void ReadConfigMemory()
        {
            ClearConfigMemoryBuffer();
            PK3.ReadConfigMemory(ActiveDevice);
            Array.Copy(PK3.MemoryBuffer, ConfigMemoryContents, PK3.MemoryBuffer.Length);
        }

        public static void ReadEepromMemory()
        {
            ClearEepromMemoryBuffer();
            PK3.ReadDataEeprom(ActiveDevice);
            Array.Copy(PK3.MemoryBuffer, EepromMemoryContents, PK3.MemoryBuffer.Length);
        }
        #endregion

        #region Write Functions
        /// <summary>
        /// Writes all memory regions (program, eeprom, and config fuses)
        /// </summary>
        public static void WriteMemory(bool Verify, bool EraseBeforeProgram)
        {
            // Written in this order: program, EEPROM, then config. User IDs and boot memory are
            // not included.
            PK3.WriteProgramMemory(ActiveDevice, ProgramMemoryContents, Verify, EraseBeforeProgram);
            PK3.WriteEepromMemory(ActiveDevice, EepromMemoryContents, Verify, EraseBeforeProgram);
            PK3.WriteConfigMemory(ActiveDevice, ConfigMemoryContents, Verify, EraseBeforeProgram);
        }

        public static void WriteProgramMemory(bool Verify, bool EraseBeforeProgram)
        {
            PK3.WriteProgramMemory(ActiveDevice, ProgramMemoryContents, Verify, EraseBeforeProgram);
        }

        public static void WriteBootMemory(bool Verify, bool EraseBeforeProgram)
        {
            PK3.WriteBootMemory(ActiveDevice, DeviceBuffers.BootMemoryContents, Verify, EraseBeforeProgram);
        }

        public static void WriteConfigMemory(bool Verify, bool EraseBeforeProgram)
        {
            PK3.WriteConfigMemory(ActiveDevice, ConfigMemoryContents, Verify, EraseBeforeProgram);
        }

        public static void WriteEepromMemory(bool Verify, bool EraseBeforeProgram)
        {
            PK3.WriteEepromMemory(ActiveDevice, EepromMemoryContents, Verify, EraseBeforeProgram);
        }

        public static void WriteUserIdMemory(bool Verify, bool EraseBeforeProgram)
        {
            PK3.WriteUserIdMemory(ActiveDevice, UserIdContents, Verify, EraseBeforeProgram);
        }
        #endregion

        public static void VerifyProgramMemory()
        {
            PK3.VerifyProgramMemory(ActiveDevice, ProgramMemoryContents);
        }

        public static void VerifyBootMemory()
        {
            PK3.VerifyBootMemory(ActiveDevice, DeviceBuffers.BootMemoryContents);
        }

        public static void VerifyConfigMemory()
        {
            PK3.VerifyConfigMemory(ActiveDevice, ConfigMemoryContents);
        }

        public static void VerifyEepromMemory()
        {
            PK3.VerifyEepromMemory(ActiveDevice, EepromMemoryContents);
        }

        public static void VerifyUserIdMemory()
        {
            PK3.VerifyUserIdMemory(ActiveDevice, UserIdContents);
        }

        public static void BlankCheckMemory()
        {
            PK3.BlankCheckProgramMemory(ActiveDevice);
        }

        public static bool CheckTargetDeviceId()
        {
            // The read ID is masked but Value is not, so Value bits outside the mask must be zero
            // for a match. This check also leaves LastDeviceId untouched.
            uint Target = ActiveDevice.DeviceId.Value;

            unchecked
            {
                uint TempDeviceId = PK3.ConnectToDevice();
                uint Mask = ActiveDevice.DeviceId.Mask;
                TempDeviceId &= Mask;

                if (TempDeviceId == Target)
                    return true;
                else
                    return false;
            }
        }

        public static void TurnOnTargetPower()
        {
            int Vdd = ActiveDevice.Vdd.Default;
            TurnOnTargetPower(Vdd);
        }

        public static void TurnOnTargetPower(int Voltage)
        {
            // Status is refreshed first so that power is applied only when no target power is
            // detected; a target that already has power is left as it is.
            PK3.UpdateSystemStatus();            
            if (!PK3.CurrentSystemStatus.IsTargetPowerDetected)
            {
                PK3.SetPower(false, Voltage);
            }
        }

        public static void TurnOffTargetPower()
        {
            int Vdd = ActiveDevice.Vdd.Default;
            // Uses the device's default Vdd, with the opposite boolean from TurnOnTargetPower.
            PK3.SetPower(true, Vdd);
        }

        public static void SetVdd(bool TurnOn, bool HoldTargetReset, int Voltage)
        {
            // Starts with no flags, so TurnOn and HoldTargetReset both false passes zero options.
            PK3Control.PowerOptions PowerOption = 0;

            if (TurnOn)
            {
                PowerOption |= PK3Control.PowerOptions.PowerTarget | PK3Control.PowerOptions.MclrAsVdd;
            }
            if (HoldTargetReset)
            {
                PowerOption |= PK3Control.PowerOptions.HoldInReset;
            }

            // A VerifyException is swallowed, so the caller gets no sign that setting power
            // failed.
            try
            {
                PK3.SetPower(PowerOption, Voltage);
            }
            catch (VerifyException) { }
        }

        public static bool VerifyDeviceId()
        {
            bool MatchFound = false;

            unchecked
            {
                uint TempDeviceId = PK3.ConnectToDevice();

                // Masks both sides, unlike CheckTargetDeviceId.
                uint Target = ActiveDevice.DeviceId.Value & ActiveDevice.DeviceId.Mask;

                if ((TempDeviceId & ActiveDevice.DeviceId.Mask) == Target)
                {
                    MatchFound = true;
                }
                else
                {
                    MatchFound = false;
                }
                // Splits the read value at the mask. Example: mask 0xFFE0 and read 0x1234 give
                // device ID 0x1220 and revision 0x0014.
                _LastDeviceId = TempDeviceId & ActiveDevice.DeviceId.Mask;
                _LastRevisionId = TempDeviceId & ~ActiveDevice.DeviceId.Mask;
            }
            return MatchFound;
        }

        /// <summary>
        /// Returns target Vdd in mv.
        /// </summary>
        public static int GetTargetVdd()
        {
            int TargetVdd = 0;
            try
            {
                //Multiply by 1000 to convert from v to mv.
                TargetVdd = Convert.ToInt32((PK3.GetVoltages().VddTarget * 0.125 * 1000));
            }
            catch { }
            return TargetVdd;
        }

        /// <summary>
        /// Returns true if the programmer-to-go configuration is not empty.
        /// </summary>
        public static bool IsProgrammerToGoActive()
        {
            // All-zero bytes mean inactive; an empty array also gives false, because TrueForAll
            // returns true when there are no elements.
            if (Array.TrueForAll<byte>(PK3.QueryProgrammerToGo().ToByteArray(), IsZero))
                return false;

            return true;
        }

        /// <summary>
        /// Predicate for the Array.TrueForAll check above.
        /// </summary>
        public static bool IsZero(byte Value)
        {
            return Value.Equals((byte)0);
        }
    }
}
