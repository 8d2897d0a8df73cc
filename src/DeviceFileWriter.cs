using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
namespace Norvador.PICkit3
{
    /// <summary>
    /// Writes a device file that DeviceFileReader reads back: the device array serialized with
    /// BinaryFormatter, through GZip when the file's extension is ".gz".
    /// </summary>
    public class DeviceFileWriter
    {
        public DeviceFileWriter()
        {
        }

        /// <summary>
        /// Serializes Devices to File, replacing any file already there. The extension is compared
        /// exactly, as the reader does, so only a lowercase ".gz" is compressed.
        /// </summary>
        public DeviceFileWriter(string File, DDSInfo[] Devices)
        {
            FileInfo fi = new FileInfo(File);
            IFormatter formatter = new BinaryFormatter();
            // Create truncates an existing file, and no other process can open it while it is
            // written.
            Stream s = new FileStream(File, FileMode.Create, FileAccess.Write, FileShare.None);

            try
            {
                if (fi.Extension == ".gz")
                {
                    GZipStream squeezeMe = new GZipStream(s, CompressionMode.Compress);
                    formatter.Serialize(squeezeMe, Devices);
                    // Closing flushes the last compressed block into s. Without it the file would
                    // end early and fail to read.
                    squeezeMe.Close();
                }
                else
                {
                    formatter.Serialize(s, Devices);
                }
            }
            finally
            {
                s.Close();
            }
        }
    }
}
