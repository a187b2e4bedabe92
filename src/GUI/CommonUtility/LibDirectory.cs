/*
 * Wraps the lib subdirectory of a database root, which the constructor requires to exist. It
 * reports whether the revision A.02.xx profile directories and list file are present, and lists
 * the workspace directories found inside the private profile directory.
 */
using System;
using System.IO;

namespace Agilent.B1500.Renovation {
	public class LibDirectory {
		public const string Name = "lib";

		private class Traits {
			/// <summary>
			/// Directory and file names used by the A.02.xx database layout under lib.
			/// </summary>
			public class A_02_xx {
				public const string HardwareProfile = "$273d30b6";
				public const string CommonProfile = "$cb88809e";
				public const string PrivateProfile = "$e6eb195e";
				public const string FmcLst = "fmc.lst";
			}
		}

		private readonly string fullPath;

		public LibDirectory(RootDirectory root) {
			if (root == null) {
				throw new ArgumentNullException();
			}
			// fullPath is assigned inside the test so the exception can report the exact path that
			// was checked.
			if (!Directory.Exists(fullPath = Path.Combine(root.FullPath, Name))) {
				throw new LibDirectoryException(fullPath, "Cannot find EasyEXPERT Database lib directory.", new DirectoryNotFoundException(fullPath));
			}
		}

		public string FullPath {
			get {return fullPath;}
		}
		public bool HardwareProfileA_02_xxExists() {
			return Directory.Exists(Path.Combine(fullPath, Traits.A_02_xx.HardwareProfile));
		}
		public bool CommonProfileA_02_xxExists() {
			return Directory.Exists(Path.Combine(fullPath, Traits.A_02_xx.CommonProfile));
		}
		public bool PrivateProfileA_02_xxExists() {
			return Directory.Exists(Path.Combine(fullPath, Traits.A_02_xx.PrivateProfile));
		}
		public bool FmcLstExists() {
			return File.Exists(Path.Combine(fullPath, Traits.A_02_xx.FmcLst));
		}
		/// <summary>
		/// Returns an empty array, rather than throwing, when the private profile directory is
		/// absent.
		/// </summary>
		public string[] GetWorkspaceDirectoriesA_02_xx() {
			string path = Path.Combine(fullPath, Traits.A_02_xx.PrivateProfile);
			string[] result = Directory.Exists(path) ? Directory.GetDirectories(path) : new string[0];
			for (int i = 0; i < result.Length; ++i) {
				result[i] = Path.Combine(path, result[i]);
			}
			return result;
		}
	}
}
