using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;
namespace Norvador.PICkit3
{
    public class DeviceFileWriter
    {
        public DeviceFileWriter()
        {
        }
    }
}
