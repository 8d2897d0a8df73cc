using System;
using System.IO;
using System.Xml.Serialization;

namespace Norvador.PICkit3.Tools
{
    /// <summary>
    /// Writes the binary device file the program loads from the readable device list:
    /// DeviceFile.exe SOURCE.xml TARGET, where SOURCE holds DDSInfo[] as XmlSerializer writes it
    /// and TARGET is compressed when it ends in ".gz".
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Returns 0 when the file was written, 1 on a usage error and 2 when reading or writing
        /// failed.
        /// </summary>
        private static int Main(string[] Args)
        {
            if (Args.Length != 2)
            {
                Console.Error.WriteLine("Usage: DeviceFile SOURCE.xml TARGET");
                return 1;
            }

            try
            {
                DDSInfo[] Devices = ReadDevices(Args[0]);
                if (Devices == null || Devices.Length == 0)
                {
                    Console.Error.WriteLine("DeviceFile: no devices in \"" + Args[0] + "\"");
                    return 2;
                }

                new DeviceFileWriter(Args[1], Devices);
                Console.WriteLine("DeviceFile: wrote " + Devices.Length + " devices to \"" + Args[1] + "\"");
                return 0;
            }
            catch (Exception ex)
            {
                // XmlSerializer puts the detail of a bad document in the inner exception.
                Console.Error.WriteLine("DeviceFile: " + ex.Message);
                if (ex.InnerException != null)
                {
                    Console.Error.WriteLine("DeviceFile: " + ex.InnerException.Message);
                }
                return 2;
            }
        }

        /// <summary>
        /// Reads the device list; elements left out keep the defaults of their classes.
        /// </summary>
        private static DDSInfo[] ReadDevices(string File)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(DDSInfo[]));
            using (Stream s = new FileStream(File, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return (DDSInfo[])serializer.Deserialize(s);
            }
        }
    }
}
