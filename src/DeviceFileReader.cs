/*
 * Loads a list of device descriptions from a file serialized with BinaryFormatter, decompressing
 * with GZip when the extension is exactly ".gz", then answers lookups over that list. The
 * constructor does all the loading, and a custom binder limits which types the stream may name.
 * Both lookups scan in file order and return the first match, or null if none matches.
 */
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
                // Returns a copy, so callers cannot change the loaded list.
                return _Devices.ToArray();
            }
        }
        protected List<DDSInfo> _Devices = new List<DDSInfo>();

        public DeviceFileReader(string File)
        {
            FileInfo fi = new FileInfo(File);
            IFormatter formatter = new BinaryFormatter();
            formatter.Binder = new DeviceTypesBinder();
            // FileShare.Read lets other readers open the file at the same time.
            Stream s = new FileStream(File, FileMode.Open, FileAccess.Read, FileShare.Read);

            try
            {
                if (fi.Extension == ".gz")
                {
                    GZipStream squeezeMe = new GZipStream(s, CompressionMode.Decompress);
                    // The root object must be a DDSInfo array; anything else makes the cast throw.
                    DDSInfo[] t = (DDSInfo[])formatter.Deserialize(squeezeMe);
                    _Devices.AddRange(t);
                    squeezeMe.Close();
                }
                else
                {
                    DDSInfo[] t = (DDSInfo[])formatter.Deserialize(s);
                    _Devices.AddRange(t);
                }
            }
            finally
            {
                s.Close();
            }
        }

        /// <summary>
        /// Lets a device file name only the types a device list is made of: DDSInfo, the types
        /// nested in it and the List&lt;uint&gt; it holds. Any other type makes Deserialize throw
        /// before an object of it is made.
        /// </summary>
        private class DeviceTypesBinder : SerializationBinder
        {
            public override Type BindToType(string AssemblyName, string TypeName)
            {
                // The assembly name written in the file is ignored, and other names resolve only
                // within DDSInfo's assembly. Only types declared directly in DDSInfo pass the
                // check below.
                Type t = (TypeName == typeof(List<uint>).FullName) ? typeof(List<uint>) : typeof(DDSInfo).Assembly.GetType(TypeName);
                if (t == null || (t != typeof(List<uint>) && t != typeof(DDSInfo) && t.DeclaringType != typeof(DDSInfo)))
                {
                    throw new SerializationException("The device file holds a \"" + TypeName + "\", which is not part of a device list.");
                }
                return t;
            }
        }

        public DDSInfo GetDeviceByDeviceId(UInt32 DeviceId, string Architecture)
        {
            DDSInfo result = null;
            foreach (DDSInfo d in _Devices)
            {
                // A zero mask never matches. Otherwise the id is masked before comparing: with
                // Mask 0xFFE0 and Value 0x1220, a DeviceId of 0x1234 gives 0x1234 & 0xFFE0 =
                // 0x1220 and matches. The architecture comparison is case-sensitive.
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
