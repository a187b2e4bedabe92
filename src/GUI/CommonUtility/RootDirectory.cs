/*
 * Validates a database root path and keeps its absolute form. Construction fails unless the
 * directory exists.
 */
using System;
using System.IO;

namespace Agilent.B1500.Renovation {
	public class RootDirectory {
		/// <summary>
		/// Default root used when no path is given on the StaFixup command line.
		/// </summary>
		public const string FullPathOnB1500A = @"D:\Agilent\EasyEXPERT\1";

		private readonly string fullPath;

		public RootDirectory(string path) {
			if (path == null) {
				throw new ArgumentNullException();
			} else if ((path = path.Trim()).Length == 0) {
				throw new ArgumentException();
			}
			// Path.GetFullPath errors, such as illegal characters, are wrapped with the trimmed
			// input as the path.
			try {
				path = Path.GetFullPath(path);
			} catch (SystemException ex) {
				throw new RootDirectoryException(path, "Cannot access EasyEXPERT Database root directory.", ex);
			}
			if (!Directory.Exists(path)) {
				throw new RootDirectoryException(path, "Cannot find EasyEXPERT Database root directory.", new DirectoryNotFoundException(path));
			}
			this.fullPath = path;
		}

		public string FullPath {
			get {return fullPath;}
		}
	}
}
