/*
 * Scans one directory and sorts its firmware files: each .jam file is parsed into a JamFile that
 * lists one RS image and a set of AP images keyed by algorithm type, and each .hex file whose name
 * is an AP with algorithm type 99 is collected as a bootloader AP. Versions are read from fixed
 * character positions at the end of file names, never from file contents. LatestVersion and
 * LatestApBootloader then pick the greatest entry from these lists.
 */
namespace Norvador.PICkit3.Firmware {
	using System;
	using System.IO;
	using System.Diagnostics;
	using System.Collections.Generic;
	using System.Text.RegularExpressions;

	public class FirmwareSuite {
		/// <summary>
		/// List.ToArray returns a new array on every read, so callers cannot change the internal
		/// lists through it.
		/// </summary>
		public JamFile[] Suites {
			get {
				return _Suites.ToArray();
			}
		}

		public JamFile LatestVersion {
			get {
				// The first suite is compared against null, which uses JamFile.CompareTo's null
				// branch; with no suites the result stays null.
				JamFile Latest = null;

				foreach (JamFile j in Suites) {
					if (j.CompareTo(Latest) > 0)
						Latest = j;
				}

				return Latest;
			}
		}

		public FirmwareFile[] ApBootloaders {
			get {
				return _ApBootloaders.ToArray();
			}
		}

		public FirmwareFile LatestApBootloader {
			get {
				// Throws IndexOutOfRangeException when no bootloader AP was found.
				FirmwareFile file = ApBootloaders[0];

				foreach (FirmwareFile f in ApBootloaders) {
					if (f.Version.CompareTo(file.Version) > 0)
						file = f;
				}

				return file;
			}
		}

		protected List<JamFile> _Suites = new List<JamFile>();
		protected List<FirmwareFile> _ApBootloaders = new List<FirmwareFile>();

		public FirmwareSuite() {
		}

		public FirmwareSuite(string Directory) {
			foreach (string f in System.IO.Directory.GetFiles(Directory)) {
				FileInfo file = new FileInfo(f);

				// Extensions are compared case-insensitively, but the AP name pattern in IsAp is
				// case-sensitive.
				if (string.Compare(file.Extension, ".jam", true) == 0) {
					//Jam file identified
					Trace.WriteLine("Found JAM file \"" + file.FullName + "\"");
					JamFile NewSuite = new JamFile(f);
					_Suites.Add(NewSuite);
				} else if (string.Compare(file.Extension, ".hex", true) == 0) {
					//Add bootloader AP firmware files to the collection
					if (IsBootloaderAp(file.Name)) {
						Trace.WriteLine("Found type 99 AP " + file.FullName, "FirmwareSuite");
						_ApBootloaders.Add(new FirmwareFile(file.FullName, GetApVersionString(file.Name)));
					}
				} else {
					//Ignore all non hex or jam files.
					Trace.WriteLine("Ignoring file \"" + file.FullName + "\"", "FirmwareSuite");
				}
			}
		}

		/// <summary>
		/// For "PK3AP_99_010203.hex" (19 characters), offset 19-13=6 gives "99", parsed as decimal,
		/// so AlgType is 99 and Major, Minor and Rev are 1, 2 and 3.
		/// </summary>
		public static RI_VER GetApVersionString(string FileName) {
			RI_VER AP = GetRsVersionString(FileName);
			try {
				AP.AlgType = Convert.ToInt32(FileName.Substring(FileName.Length - 13, 2));
			} catch (FormatException e) {
				throw new ArgumentException("Could not parse Algorithm Type.", "FileName", e);
			}
			return AP;
		}

		/// <summary>
		/// Reads three hex pairs just before ".hex": Length-10, -8 and -6. "…1A0203.hex" gives
		/// Major 26. Names shorter than 10 characters throw ArgumentOutOfRangeException, which is
		/// not wrapped.
		/// </summary>
		public static RI_VER GetRsVersionString(string FileName) {
			RI_VER RS = new RI_VER();
			try {
				RS.AlgType = null;
				RS.Major = Convert.ToInt32(FileName.Substring(FileName.Length - 10, 2), 16);
				RS.Minor = Convert.ToInt32(FileName.Substring(FileName.Length - 8, 2), 16);
				RS.Rev = Convert.ToInt32(FileName.Substring(FileName.Length - 6, 2), 16);
			} catch (FormatException e) {
				throw new ArgumentException("Could not parse version information.", "FileName", e);
			}
			return RS;
		}

		public static RI_VER GetJamVersionString(string Filename) {
			return GetRsVersionString(Filename);
		}

		/// <summary>
		/// The regex check runs first so that GetApVersionString never sees a name without the
		/// expected layout.
		/// </summary>
		public static bool IsBootloaderAp(string Filename) {
			if (!IsAp(Filename))
				return false;

			RI_VER ver = GetApVersionString(Filename);

			if (ver.AlgType.HasValue && ver.AlgType.Value == 99)
				return true;

			return false;
		}

		protected static bool IsAp(string Filename) {
			string APpattern = @"PK3AP_(?<aptype>\d{2})_(?<apver>\d{6})\.hex$";
			Regex APexpression = new Regex(APpattern);
			Match APmatch = APexpression.Match(Filename);

			return APmatch.Success;
		}

		protected static bool IsRs(string Filename) {
			// Matches names ending in "PK3RS_", six decimal digits and ".hex".
			string RSpattern = @"PK3RS_(?<rsver>\d{6})\.hex$";
			Regex RSexpression = new Regex(RSpattern);
			Match RSmatch = RSexpression.Match(Filename);

			return RSmatch.Success;
		}
	}

	public class JamFile : IComparable<JamFile> {
		protected RI_VER _JamVersion;
		protected Dictionary<int, FirmwareFile> _APs = new Dictionary<int, FirmwareFile>();
		protected FirmwareFile _RS;
		protected string _Filename;

		public RI_VER JamVersion {
			get {
				return _JamVersion;
			}
		}

		public Dictionary<int, FirmwareFile> APs {
			get {
				return _APs;
			}
		}

		public FirmwareFile RS {
			get {
				return _RS;
			}
		}

		public string Filename {
			get {
				return _Filename;
			}
		}

		/// <summary>
		/// Each line naming a PK3 file is resolved against the JAM file's own directory; a later RS
		/// line replaces an earlier one.
		/// </summary>
		public JamFile(string File) {
			_Filename = Path.GetFullPath(File);
			using (StreamReader r = new StreamReader(File)) {
				string line;
				while ((line = r.ReadLine()) != null) {
					if (line.Length < 5 || line.Substring(0, 3) != "PK3") {
						Trace.WriteLine("Unrecognized line in JAM file: \"" + line + "\"", "FirmwareSuite");
					} else if (line.Substring(3, 2) == "RS") {
						string RSPath = Path.Combine(Path.GetDirectoryName(_Filename), line);
						RI_VER RsVersion = FirmwareSuite.GetRsVersionString(RSPath);
						_RS = new FirmwareFile(RSPath, RsVersion);
					} else if (line.Substring(3, 2) == "AP") {
						string APPath = Path.Combine(Path.GetDirectoryName(_Filename), line);
						RI_VER APVersion = FirmwareSuite.GetApVersionString(APPath);
						FirmwareFile AP = new FirmwareFile(APPath, APVersion);
						// AlgType always has a value here because GetApVersionString sets it.
						if (_APs.ContainsKey(APVersion.AlgType.Value))
							throw new InvalidOperationException("JAM file contains duplicate AP keys");
						_APs.Add(APVersion.AlgType.Value, AP);
					} else {
						Trace.WriteLine("Unrecognized line in JAM file: \"" + line + "\"", "FirmwareSuite");
					}
				}


				// The JAM version comes from the JAM file's own name, in the same layout as an RS
				// name.
				_JamVersion = FirmwareSuite.GetJamVersionString(File);
			}

			//It is required to define at least one AP and an RS
			if ((_APs.Count == 0) || string.IsNullOrEmpty(_RS.Filename))
				throw new ArgumentException("JAM file does not define at least one AP and an RS.", "FirmwareSuite");
		}

		/// <summary>
		/// JamVersion comes from GetRsVersionString, so its AlgType is null and the null branch
		/// returns NumericVersion alone.
		/// </summary>
		public int CompareTo(JamFile Other) {
			if (Other == null)
				//If we're not initialized yet, we're by definition the oldest
				return ((JamVersion.AlgType ?? 0) << 24 | JamVersion.NumericVersion);
			else
				return JamVersion.CompareTo(Other.JamVersion);
		}

		public static JamFile ParseJamFile(string File) {
			return new JamFile(File);
		}
	}

	/// <summary>
	/// _RS is this struct, so a JAM file without an RS line leaves its Filename null, which the
	/// constructor's final check rejects.
	/// </summary>
	public struct FirmwareFile {
		public string Filename;
		public RI_VER Version;



		public FirmwareFile(string Filename, RI_VER Version) {
			this.Filename = Filename;
			this.Version = Version;
		}
	}
}
