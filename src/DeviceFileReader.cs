using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Norvador.PICkit3
{
    public class DeviceFileReader
    {
        public DDSInfo[] Devices
        {
            get
            {
                return _Devices.ToArray();
            }
        }
        protected List<DDSInfo> _Devices = new List<DDSInfo>();

        public DeviceFileReader(string File)
        {
            FileInfo fi = new FileInfo(File);
            IFormatter formatter = new BinaryFormatter();
            Stream s = new FileStream(File, FileMode.Open, FileAccess.Read, FileShare.Read);

            if (fi.Extension == ".gz")
            {
                GZipStream squeezeMe = new GZipStream(s, CompressionMode.Decompress);
                DDSInfo[] t = (DDSInfo[])formatter.Deserialize(squeezeMe);
                _Devices.AddRange(t);
                squeezeMe.Close();
            }
            else
            {
                DDSInfo[] t = (DDSInfo[])formatter.Deserialize(s);
                _Devices.AddRange(t);
            }

            s.Close();
        }

        public DDSInfo GetDeviceByDeviceId(UInt32 DeviceId, string Architecture)
        {
            DDSInfo result = null;
            foreach (DDSInfo d in _Devices)
            {
                if ((string.Compare(d.Archetecture, Architecture) == 0) && (d.DeviceId.Mask != 0) && (d.DeviceId.Value == (DeviceId & d.DeviceId.Mask)))
                {
                    result = d;
                    break;
                }
            }
            return result;
        }

        public DDSInfo GetDeviceByName(string Name)
        {
            DDSInfo result = null;
            foreach (DDSInfo d in _Devices)
            {
                if (string.Compare(d.Name, Name) == 0)
                {
                    result = d;
                    break;
                }
            }
            return result;
        }
    }
}
