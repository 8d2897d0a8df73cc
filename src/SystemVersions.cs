namespace Norvador.PICkit3
{
    /// <summary>
    /// This class contains RI_VER objects that provide information about
    /// the current level of firmware in the programmer.
    /// 
    /// The firmware on the PICkit 3 is managed by 3 components
    ///     - RunTime - The primary operating environment
    ///     - Application Programs - Downloaded as needed by RunTime to perform
    ///       programming.  Each app program is specialized for its given task
    ///       like PIC18 program, PIC24 Program, PIC18 Erase, etc.
    ///     - JamExec - A component used to do special actions such as initialization.
    /// 
    /// The 'AlgType' member is only set for the _AP and _JAM objects.
    /// </summary>
    public class SystemVersions
    {
        /// <summary>
        /// The length of this Response
        /// </summary>
        public static int PacketLength
        {
            // Minimum response size this class expects. The constructor reads up to index 21 but
            // does not check the length, so a shorter array throws IndexOutOfRangeException.
            get
            {
                return 22;
            }
        }
        /// <summary>
        /// The RunTime firmware version
        /// </summary>
        public RI_VER RS
        {
            get
            {
                return _RS;
            }
        }
        /// <summary>
        /// The Application firmware version
        /// </summary>
        public RI_VER AP
        {
            get
            {
                return _AP;
            }
        }
        /// <summary>
        /// The JamExec firmware version
        /// </summary>
        public RI_VER JAM
        {
            get
            {
                return _JAM;
            }
        }
        public int HardwareRevision
        {
            get
            {
                return _HardwareRevision;
            }
        }
        protected RI_VER _RS = new RI_VER();
        protected RI_VER _AP = new RI_VER();
        protected RI_VER _JAM = new RI_VER();
        protected int _HardwareRevision;

        /// <summary>
        /// Constructs the SystemVersions from the incoming array.  Bytes 1-3 hold
        /// the RunTime version, 4-7 the Application version, 12-13 the hardware
        /// revision and 18-21 the JamExec version.
        /// </summary>
        /// <param name="DataArray">The response bytes</param>
        public SystemVersions(byte[] DataArray)
        {
            // RunTime has no algorithm type. Its version starts at byte 1, and byte 0 is skipped.
            _RS.AlgType = null;
            _RS.Major = DataArray[1];
            _RS.Minor = DataArray[2];
            _RS.Rev = DataArray[3];

            _AP.AlgType = DataArray[4];
            _AP.Major = DataArray[5];
            _AP.Minor = DataArray[6];
            _AP.Rev = DataArray[7];

            // Hardware revision is a 16-bit little-endian value. For example, bytes 0x03, 0x01
            // give 0x0103 = 259. Bytes 8-11 and 14-17 are not read.
            _HardwareRevision = DataArray[12] + (DataArray[13] << 8);

            // JamExec carries an algorithm type, like the application version, so it shows with a
            // "-TT" suffix in ToString.
            _JAM.AlgType = DataArray[18];
            _JAM.Major = DataArray[19];
            _JAM.Minor = DataArray[20];
            _JAM.Rev = DataArray[21];
        }
    }
}
