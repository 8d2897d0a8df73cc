using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

// Program's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Norvador.PICkit3.Tests
{
    /// <summary>
    /// Starts the stand-in PICkit 3 through stubs/pickit3-stub.sh on a fresh link, and makes
    /// Program.PK3 a PK3Control opened on it, with the shipped device file loaded.
    /// </summary>
    internal sealed class StandIn : IDisposable
    {
        private readonly Process _Process;
        private readonly string _Folder;

        public readonly string LinkPath;

        public StandIn(string Options = "")
        {
            _Folder = Path.Combine(Path.GetTempPath(), "pk3-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_Folder);
            LinkPath = Path.Combine(_Folder, "pk3");

            string Script = Path.Combine(RepoRoot, "stubs", "pickit3-stub.sh");
            _Process = Process.Start(new ProcessStartInfo("bash", "\"" + Script + "\" \"" + LinkPath + "\" " + Options) { UseShellExecute = false });
            for (int i = 0; i < 100 && !File.Exists(LinkPath); i++)
            {
                Thread.Sleep(100);
            }

            Program.LoadDeviceFile(DeviceFile);
            Program.PK3 = new PK3Control(LinkPath);
            Program.PK3.Open();
        }

        /// <summary>
        /// The device file copied beside the tests from beside PICkit3.exe.
        /// </summary>
        public static string DeviceFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FormPICkit3.DeviceFileName); }
        }

        public static string RepoRoot
        {
            get
            {
                string Folder = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(Folder, "stubs", "pickit3-stub.sh")))
                {
                    Folder = Path.GetDirectoryName(Folder.TrimEnd(Path.DirectorySeparatorChar));
                }
                return Folder;
            }
        }

        /// <summary>
        /// Makes the named device of the shipped file the active one.
        /// </summary>
        public static DDSInfo Select(string Name)
        {
            Program.ActiveDevice = Program.DeviceFile.GetDeviceByName(Name);
            return Program.ActiveDevice;
        }

        public void Dispose()
        {
            Program.PK3.Close();
            if (!_Process.HasExited)
                _Process.Kill();
            _Process.WaitForExit(5000);
            Directory.Delete(_Folder, true);
        }
    }
}
