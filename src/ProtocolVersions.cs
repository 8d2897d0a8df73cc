namespace Norvador.PICkit3
{
    /// <summary>
    /// This class contains information about how to talk to the firmware on
    /// the PCB.
    /// </summary>
    public class ProtocolVersions
    {
        /// <summary>
        /// The length of this Response
        /// </summary>
        public static int PacketLength
        {
            // Five 4-byte version records (5 * 4 = 20). The constructor does not check the length,
            // and a shorter array throws IndexOutOfRangeException.
            get
            {
                return 20;
            }
        }
        /// <summary>
        /// Returns the currently running communication protocol
        /// </summary>
        public RI_VER Protocol
        {
            get
            {
                return _Protocol;
            }
        }
        /// <summary>
        /// Returns the version of the DDS document that should be used to talk to this
        /// PCB
        /// </summary>
        public RI_VER DDS
        {
            get
            {
                return _DDS;
            }
        }

        protected RI_VER _Protocol = new RI_VER();
        protected RI_VER _DDS = new RI_VER();
        protected RI_VER _Unused1 = new RI_VER();
        protected RI_VER _Unused2 = new RI_VER();
        protected RI_VER _Unused3 = new RI_VER();

        /// <summary>
        /// Constructs the ProtocolVersions from the incoming array.  Each group
        /// of 4 bytes holds AlgType, Major, Minor and Rev of one version.
        /// </summary>
        /// <param name="DataArray">The response bytes</param>
        public ProtocolVersions(byte[] DataArray)
        {
            // Unlike SystemVersions, the records start at byte 0 and every record sets AlgType.
            // All of them therefore compare and print with the algorithm type included.
            _Protocol.AlgType = DataArray[0];
            _Protocol.Major = DataArray[1];
            _Protocol.Minor = DataArray[2];
            _Protocol.Rev = DataArray[3];

            _DDS.AlgType = DataArray[4];
            _DDS.Major = DataArray[5];
            _DDS.Minor = DataArray[6];
            _DDS.Rev = DataArray[7];

            // The last three records are parsed but not exposed, which keeps the byte offsets
            // consistent with the 20-byte layout.
            _Unused1.AlgType = DataArray[8];
            _Unused1.Major = DataArray[9];
            _Unused1.Minor = DataArray[10];
            _Unused1.Rev = DataArray[11];

            _Unused2.AlgType = DataArray[12];
            _Unused2.Major = DataArray[13];
            _Unused2.Minor = DataArray[14];
            _Unused2.Rev = DataArray[15];

            _Unused3.AlgType = DataArray[16];
            _Unused3.Major = DataArray[17];
            _Unused3.Minor = DataArray[18];
            _Unused3.Rev = DataArray[19];
        }
    }
}
