namespace Norvador.PICkit3
{
    /// <summary>
    /// Exception that is thrown while verifying the target.  Failure is a bitfield containing OPFAILURE bits from OperationSucceeded.
    /// Inner Exception is set is a failure occurs during a target operation.  
    /// </summary>
    /// <see cref="OperationSucceeded"/>
    [System.Serializable]
    public class VerifyException : System.Exception
    {
        // Private and/or protected members
        protected OPFAILURE _Failure;

        // Constructors (and destructors)
        public VerifyException()
            : base() { }
        /// <summary>
        /// Only this constructor records a failure. All other constructors leave Failure at
        /// default(OPFAILURE).
        /// </summary>
        public VerifyException(OPFAILURE Failure)
            : base()
        {
            // The base message is left at its default, so callers must read Failure to learn which
            // step failed.
            _Failure = Failure;
        }
        public VerifyException(string message)
            : base(message) { }
        /// <summary>
        /// Used when a target operation throws. The original exception is kept as InnerException,
        /// and Failure stays at its default.
        /// </summary>
        public VerifyException(string message, System.Exception inner)
            : base(message, inner) { }
        /// <summary>
        /// Deserialization restores only the base Exception state. _Failure is not written to or
        /// read from SerializationInfo, so it comes back as its default.
        /// </summary>
        protected VerifyException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }

        // Public and protected methods and properties
        public OPFAILURE Failure
        {
            // Bitfield of OPFAILURE values, so more than one step can be reported as failed at
            // once.
            get { return _Failure; }
        }
    }

    // Other definitions
    /// <summary>
    /// StatusUpdatedEventArgs passed as argument to StatusUpdated event.
    /// </summary>
    /// <see cref="PK3Control.StatusUpdated"/>
    /// <see cref="SystemStatus"/>
    public class StatusUpdatedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Public mutable field, so any event handler can replace the status that later handlers
        /// see.
        /// </summary>
        public SystemStatus Status;

        public StatusUpdatedEventArgs(SystemStatus NewStatus)
        {
            Status = NewStatus;
        }
    }

    /// <summary>
    /// Read-only view of one status report. Every flag property decodes a single bit of one of the
    /// seven raw words on each call, so changing a public field changes all the flags read from it
    /// afterwards.
    /// </summary>
    public class SystemStatus
    {
        public uint _MAJOR;
        public uint _INIT0;
        public uint _INIT1;
        public uint _WARN0;
        public uint _WARN1;
        public uint _MODE0;
        public uint _MODE1;

        /// <summary>
        /// Decodes a raw status report of at least 30 bytes: a 2-byte header followed by seven
        /// little-endian words in the order MAJOR, INIT0, INIT1, WARN0, WARN1, MODE0, MODE1. Any
        /// bytes after index 29 are ignored.
        /// </summary>
        public SystemStatus(byte[] Status)
        {
            // The two header bytes are not read, so the buffer is not checked against them. Any
            // array shorter than 30 bytes throws IndexOutOfRangeException at the first missing
            // index.

            // Each 32-bit word is read little-endian, four bytes at a time, starting at byte 2.
            // For example, bytes 2..5 = 01 02 00 00 give _MAJOR = 0x00000201, which sets bit 0
            // (ssMAJInvalid) and bit 9.
            this._MAJOR = ((uint)Status[5] << 24) + ((uint)Status[4] << 16) + ((uint)Status[3] << 8) + (uint)Status[2];
            this._INIT0 = ((uint)Status[9] << 24) + ((uint)Status[8] << 16) + ((uint)Status[7] << 8) + (uint)Status[6];
            this._INIT1 = ((uint)Status[13] << 24) + ((uint)Status[12] << 16) + ((uint)Status[11] << 8) + (uint)Status[10];
            this._WARN0 = ((uint)Status[17] << 24) + ((uint)Status[16] << 16) + ((uint)Status[15] << 8) + (uint)Status[14];
            this._WARN1 = ((uint)Status[21] << 24) + ((uint)Status[20] << 16) + ((uint)Status[19] << 8) + (uint)Status[18];
            this._MODE0 = ((uint)Status[25] << 24) + ((uint)Status[24] << 16) + ((uint)Status[23] << 8) + (uint)Status[22];
            this._MODE1 = ((uint)Status[29] << 24) + ((uint)Status[28] << 16) + ((uint)Status[27] << 8) + (uint)Status[26];
        }
        /// <summary>
        /// Builds a status directly from already-decoded words, such as values kept from an earlier
        /// report or made up for tests.
        /// </summary>
        public SystemStatus(
            uint MAJOR,
            uint INIT0,
            uint INIT1,
            uint WARN0,
            uint WARN1,
            uint MODE0,
            uint MODE1)
        {
            this._MAJOR = MAJOR;
            this._INIT0 = INIT0;
            this._INIT1 = INIT1;
            this._WARN0 = WARN0;
            this._WARN1 = WARN1;
            this._MODE0 = MODE0;
            this._MODE1 = MODE1;
        }

        /// <summary>
        /// Size in bytes of the report that the byte-array constructor reads: 2 header bytes plus 7
        /// words of 4 bytes each.
        /// </summary>
        public static int Length
        {
            get { return 30; }
        }

        // Major Status Bits
        public bool ssMAJInvalid { get { return GetBit(_MAJOR, 0); } }
        public bool ssMAJInitPass { get { return GetBit(_MAJOR, 1); } }
        /// <summary>
        /// Alias for ssMAJInitPass that keeps the same bit.
        /// </summary>
        public bool IsInitialized { get { return ssMAJInitPass; } }
        public bool ssMAJTGTPgmReady { get { return GetBit(_MAJOR, 2); } }
        public bool ssMAJTGTDbgReady { get { return GetBit(_MAJOR, 3); } }
        public bool ssMAJExtnIRQ { get { return GetBit(_MAJOR, 4); } }
        public bool ssMAJRun { get { return GetBit(_MAJOR, 5); } }
        public bool ssMAJDevOp { get { return GetBit(_MAJOR, 6); } }
        public bool ssMAJHWError { get { return GetBit(_MAJOR, 7); } }
        public bool ssMAJFWError { get { return GetBit(_MAJOR, 8); } }

        // Init Status Bits
        public bool ssInit { get { return GetBit(_INIT0, 0); } }
        public bool ssNOTDEFINED1 { get { return GetBit(_INIT0, 1); } }
        public bool ss17_5Fail { get { return GetBit(_INIT0, 2); } }
        public bool ssMemFail { get { return GetBit(_INIT0, 3); } }
        public bool ssFPGAFail { get { return GetBit(_INIT0, 4); } }
        public bool ssNOTDEFINED2 { get { return GetBit(_INIT0, 5); } }
        /// <summary>
        /// Bit 6 of INIT0 has no flag, and INIT1 is stored but no property decodes it.
        /// </summary>
        public bool ssAPNotFound { get { return GetBit(_INIT0, 7); } }
        public bool ssAPOld { get { return GetBit(_INIT0, 8); } }
        public bool ssRSOld { get { return GetBit(_INIT0, 9); } }
        public bool ssFPGAOld { get { return GetBit(_INIT0, 10); } }
        public bool ssMainSerialFail { get { return GetBit(_INIT0, 11); } }
        public bool ssDrvrSerFail { get { return GetBit(_INIT0, 12); } }
        public bool ssDACFail { get { return GetBit(_INIT0, 13); } }
        public bool ssFailTrigger { get { return GetBit(_INIT0, 14); } }
        public bool ssClockSwitch { get { return GetBit(_INIT0, 15); } }
        public bool ssFailDrvrBoard { get { return GetBit(_INIT0, 16); } }	// Driver Board found but non-functional because previous Init/SelfTest failed
        public bool ssFailHWRev { get { return GetBit(_INIT0, 17); } }	// Bridge Host Board HW Rev > Bridge Firmware rev High byte so Bridge Bootloader not compatible with Bridge board.
        public bool ssFailDrvrBoardHWRev { get { return GetBit(_INIT0, 18); } }	// Driver Board HW Rev > Driver FW so Driver Bootloader not compatible with Driver Board
        public bool ssIOTestFailed {get {return GetBit(_INIT0, 19);}}   // I/O Test Veto or Failed
        public bool ssDrvrIOExpander { get { return GetBit(_INIT0, 20); } }	// Driver Board I/O Test Failed or Veto
        public bool ssNoDbgComm { get { return GetBit(_INIT0, 21); } }	// No Debug Communication available, kill Debug/Mem access
        public bool ssSelfTestBoard {get {return GetBit(_INIT0, 22);}}  // Do not allow the use of the Self Test Board ID
        public bool ssDPRAMTestFail { get { return GetBit(_INIT0, 23); } }	// Fail to speak with the DPRAM section of the FPGA correctly
        public bool ssAdditionTest {get {return GetBit(_INIT0, 24);}}   //  Fail to be able to do math on the FPGA correctly
        public bool ssAlgBootloader { get { return GetBit(_INIT0, 25); } }  // PK4/5 - Algenie is in Bootloader Mode and cannot talk to host PC.

        // Warning Status Bits
        public bool ssBadCmd { get { return GetBit(_WARN0, 0); } }
        public bool ssTargetVdd { get { return GetBit(_WARN0, 1); } }
        /// <summary>
        /// Alias for ssTargetVdd, WARN0 bit 1.
        /// </summary>
        public bool IsTargetPowerDetected { get { return ssTargetVdd; } }
        public bool ssTargetConnected { get { return GetBit(_WARN0, 2); } }
        public bool ssTargetWrong { get { return GetBit(_WARN0, 3); } }
        public bool ssTargetResync { get { return GetBit(_WARN0, 4); } }
        public bool ssTargetHeldReset { get { return GetBit(_WARN0, 5); } }
        public bool ssPowerChanged { get { return GetBit(_WARN0, 6); } }
        /// <summary>
        /// WARN1 bit numbering starts again at 0. These flags are separate from the WARN0 flags
        /// above even where the bit numbers repeat.
        /// </summary>
        public bool ssTriggerAssert { get { return GetBit(_WARN1, 0); } }
        public bool ssUserPushButton0 { get { return GetBit(_WARN1, 1); } }
        public bool ssUserPushButton1 { get { return GetBit(_WARN1, 2); } }
        public bool ssVDDOvercurrent { get { return GetBit(_WARN1, 3); } }
        public bool ssNoMemObject { get { return GetBit(_WARN1, 4); } }
        public bool ssMemObjectCorrupt { get { return GetBit(_WARN1, 5); } }
        public bool ssNoProgramExec { get { return GetBit(_WARN1, 6); } }
        public bool ssNoDebugExec { get { return GetBit(_WARN1, 7); } }
        public bool ssAbortReceived { get { return GetBit(_WARN1, 8); } } // Abort command Received Bit
        public bool ssVPPNotSetable { get { return GetBit(_WARN1, 9); } }   // VPP not adjustable to desired voltage
        public bool ssVDDNotSetable { get { return GetBit(_WARN1, 10); } }  // VDD not adjustable to desired voltage
        public bool ssCLKDATAOvrCurrent { get { return GetBit(_WARN1, 11); } }   // CLK/DATA Short to Reset
        public bool ssVPPOvercurrent { get { return GetBit(_WARN1, 12); } }      // VPP Overcurrent detected
        public bool ssNoDDS { get { return GetBit(_WARN1, 13); } }
        /// <summary>
        /// True whenever WARN1 bit 13 is clear, which includes a status built entirely from zero
        /// words.
        /// </summary>
        public bool HasDDS { get { return !ssNoDDS; } }
        public bool ssResetReceived { get { return GetBit(_WARN1, 14); } }
        public bool ssDMATest { get { return GetBit(_WARN1, 15); } }
        public bool ssSelfTestPass { get { return GetBit(_WARN1, 16); } } // All tests
        /// <summary>
        /// WARN1 bits 17 to 30 have no flag, and only the top bit is decoded here.
        /// </summary>
        public bool ssUnknownExecption { get { return GetBit(_WARN1, 31); } }

        // Mode/Power Status Bits - Indicates what the Midrange Programmer is working on
        public bool ssProcessCmd { get { return GetBit(_MODE0, 0); } }	// Processing Any Command Bit
        public bool ssEnteringDbg { get { return GetBit(_MODE0, 1); } }	// Entering Debug Bit
        public bool ssDbgMode { get { return GetBit(_MODE0, 2); } }	// Debug/Monitor Mode Bit
        public bool ssHalted { get { return GetBit(_MODE0, 3); } }	// Halted Status Bit
        public bool ssRun { get { return GetBit(_MODE0, 4); } }	// Target Running Bit (Debug)
        /// <summary>
        /// MODE0 bits 5 to 8 and 11 to 29 have no flag.
        /// </summary>
        public bool ssUsingPgmExec { get { return GetBit(_MODE0, 9); } }	// Running Programming Exec Bit
        public bool ssAPPINFUL { get { return GetBit(_MODE0, 10); } }	// Running APPINFUL Bit (Signifies APPINFUL is running at present)
        public bool ssProgramDbg { get { return GetBit(_MODE0, 30); } }	// Programming Debug Executive Bit - Not Debugging
        public bool ssProgramGoto { get { return GetBit(_MODE0, 31); } }	// Programming Before gotoDebugMode() Bit

        // Programmer Status Bits - Indicates what the Midrange Programmer is working on
        public bool ssStartDevOp { get { return GetBit(_MODE1, 0); } }	// Start Device Operation(s) Bit done at the Beginning of an executed HEX file
        public bool ssErasingProgram { get { return GetBit(_MODE1, 1); } }	// Erasing Program Memory Bit
        public bool ssErasingDataEE { get { return GetBit(_MODE1, 2); } }	// Erasing DataEE Memory Bit
        public bool ssErasingCfgs { get { return GetBit(_MODE1, 3); } }	// Erasing Configs (also calData and RESCAL) Memory Bit
        public bool ssErasingIds { get { return GetBit(_MODE1, 4); } }	// Erasing IDs Memory Bit
        public bool ssErasingTest { get { return GetBit(_MODE1, 5); } }	// Erasing Test Program Memory Bit
        public bool ssErasingPgmExec { get { return GetBit(_MODE1, 6); } }	// Erasing UserID aka Programming Exec Bit
        public bool ssBlankProgram { get { return GetBit(_MODE1, 7); } }	// Program Memory Blank Bit
        public bool ssBlankDataEE { get { return GetBit(_MODE1, 8); } }	// DataEE Memory Blank Bit
        public bool ssBlankCfgs { get { return GetBit(_MODE1, 9); } }	// Config Memory Blank Bit (also calData and RESCAL)
        public bool ssBlankIds { get { return GetBit(_MODE1, 10); } }	// IDs Memory Blank Bit
        public bool ssBlankTest { get { return GetBit(_MODE1, 11); } }	// Test Program Memory Blank Bit
        public bool ssBlankPgmExec { get { return GetBit(_MODE1, 12); } }	// UserID aka Programming Exec Blank Bit
        public bool ssProgramProgram { get { return GetBit(_MODE1, 13); } }	// Programming Program Memory Bit
        public bool ssProgramDataEE { get { return GetBit(_MODE1, 14); } }	// Programming DataEE Memory Bit
        public bool ssProgramCfgs { get { return GetBit(_MODE1, 15); } }	// Programming Configs (also calData and RESCAL) Memory Bit
        public bool ssProgramIds { get { return GetBit(_MODE1, 16); } }	// Programming ID Memory Bit
        public bool ssProgramTest { get { return GetBit(_MODE1, 17); } }	// Programming Test Program Memory Bit
        public bool ssProgramPgmExec { get { return GetBit(_MODE1, 18); } }	// Programming UserID aka Programming Exec Bit
        public bool ssVerifyProgram { get { return GetBit(_MODE1, 19); } }	// Verifying Program Memory Bit
        public bool ssVerifyDataEE { get { return GetBit(_MODE1, 20); } }	// Verifying DataEE Memory Bit
        public bool ssVerifyCfgs { get { return GetBit(_MODE1, 21); } }	// Verifying Configs (also calData and RESCAL) Memory Bit
        public bool ssVerifyIds { get { return GetBit(_MODE1, 22); } }	// Verifying ID Memory Bit
        public bool ssVerifyTest { get { return GetBit(_MODE1, 23); } }	// Verifying Test Program Memory Bit
        public bool ssVerifyPgmExec { get { return GetBit(_MODE1, 24); } }	// Verifying UserID aka Programming Exec Bit
        public bool ssReadProgram { get { return GetBit(_MODE1, 25); } }	// Reading Program Memory Bit
        public bool ssReadDataEE { get { return GetBit(_MODE1, 26); } }	// Reading DataEE Memory Bit
        public bool ssReadCfgs { get { return GetBit(_MODE1, 27); } }	// Reading Configs (also calData and RESCAL) Memory Bit
        public bool ssReadIds { get { return GetBit(_MODE1, 28); } }	// Reading ID Memory Bit
        public bool ssReadTest { get { return GetBit(_MODE1, 29); } }	// Reading Test Program Memory Bit
        public bool ssReadPgmExec { get { return GetBit(_MODE1, 30); } }	// Reading UserID aka Programming Exec Bit
        public bool ssCompDevOp { get { return GetBit(_MODE1, 31); } }	// Completion of Device Operation(s) Bit

        /// <summary>
        /// Returns whether bit BitNumber (0 = least significant) of Word is set. BitNumber must be
        /// 0..31, because C# masks a uint shift count to its low five bits, so 32 behaves like 0.
        /// </summary>
        protected static bool GetBit(uint Word, int BitNumber)
        {
            // Shifting right moves the wanted bit to position 0 and the mask drops every other
            // bit. For example, Word = 0x0A, BitNumber = 3 gives 0x01, so the result is true.
            if (((Word >> BitNumber) & 0x01) > 0)
                return true;
            else
                return false;
        }
    }
}
