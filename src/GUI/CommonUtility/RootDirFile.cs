/*
 * Represents the dir file in a database root, which the annotation ties to revision A.01.xx. It
 * looks up, in the file's XML, the file name recorded for a given directory path. TestExistenceIn
 * only checks that the file is present, while the constructor requires it and throws otherwise.
 * Each lookup reopens and scans the file from the start, so no reader state is kept between calls.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace Agilent.B1500.Renovation {
	public class RootDirFile {
		#region Static fields
		private const string dir = "dir";

		public static readonly string Annotation;
		#endregion

		#region Static methods, etc.
		/// <summary>
		/// Annotation is built once here and reused by every RootDirFileException this class
		/// raises.
		/// </summary>
		static RootDirFile() {
			StringBuilder annotation = new StringBuilder();
			annotation.Append("EasyEXPERT Database primary management data file for revision ")
				.Append(RevisionInfo.Format(RevisionInfo.Revisions.A_01_xx));
			Annotation = annotation.ToString();
		}
		public static bool TestExistenceIn(RootDirectory root) {
			if (root == null) {
				throw new ArgumentNullException();
			}
			return File.Exists(Path.Combine(root.FullPath, dir));
		}
		#endregion

		#region Instance fields
		private readonly string fullPath;
		#endregion

		#region Constructors
		public RootDirFile(RootDirectory root) {
			if (root == null) {
				throw new ArgumentNullException();
			}
			// fullPath is assigned inside the test so the exception can report the path that was
			// checked.
			if (!File.Exists(fullPath = Path.Combine(root.FullPath, dir))) {
				throw new RootDirFileException(fullPath, Annotation, new FileNotFoundException(fullPath));
			}
		}
		#endregion

		#region Instance properties
		public string FullPath {
			get {return fullPath;}
		}
		#endregion

		#region Instance/public methods
		/// <summary>
		/// Returns null when the expected structure is missing or no descriptor matches. A null
		/// path is rejected before the file is opened.
		/// </summary>
		public string RetrieveDirFileNameAt(string path) {
			if (path == null) {
				throw new ArgumentNullException();
			}
			return RetrieveFileNameForFilePath(path);
		}

		private string RetrieveFileNameForFilePath(string key) {
			XmlTextReader reader = new XmlTextReader(new FileStream(fullPath, FileMode.Open, FileAccess.Read));
			reader.XmlResolver = null;
			try {
				return RetrieveFileNameForFilePath(reader, key);
			} finally {
				reader.Close();
			}
		}
		/// <summary>
		/// Descends through RootDirectory, ModuleDataset, diffgr:diffgram and a second
		/// ModuleDataset, each searched after the previous one; a missing level gives null. Each
		/// Descriptors element is then scanned on its own up to its end tag, with path and file
		/// reset for every descriptor.
		/// </summary>
		private static string RetrieveFileNameForFilePath(XmlTextReader reader, string key) {
			if (!RetrieveFirstElement(reader, Tags.RootDirectory)) {
				return null;
			}
			if (!RetrieveFirstElement(reader, Tags.ModuleDataset)) {
				return null;
			}
			if (!RetrieveFirstElement(reader, Tags.Diffgram)) {
				return null;
			}
			if (!RetrieveFirstElement(reader, Tags.ModuleDataset)) {
				return null;
			}
			while (RetrieveFirstElement(reader, Tags.Descriptors)) {
				string path = null;
				string file = null;
				while (reader.Read() && !(reader.NodeType == XmlNodeType.EndElement && reader.Name == Tags.Descriptors)) {
					switch (reader.NodeType) {
					case XmlNodeType.Element:
						if (reader.Name == Tags.FilePath) {
							path = reader.ReadString();
						} else if (reader.Name == Tags.FileName) {
							file = reader.ReadString();
						}
						break;
					case XmlNodeType.None:
						return null;
					}
					// Appending dir and taking the directory name evens out a trailing separator.
					// Both "C:\db\ws\" and "C:\db\ws" become "C:\db\ws" and match; otherwise the
					// comparison is exact and case-sensitive. A match is returned as soon as both
					// children are read, in either order.
					if (path != null && file != null && Path.GetDirectoryName(Path.Combine(path, dir)) == Path.GetDirectoryName(Path.Combine(key, dir))) {
						return file;
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Skips ahead to the next start element named tag and returns false at the end of input.
		/// </summary>
		private static bool RetrieveFirstElement(XmlTextReader reader, string tag) {
			while (reader.Read()) {
				switch (reader.NodeType) {
				case XmlNodeType.Element:
					if (reader.Name == tag) {
						return true;
					}
					break;
				case XmlNodeType.None:
					return false;
				}
			}
			return false;
		}
		#endregion

		private struct Tags {
			public const string RootDirectory = "RootDirectory";
			public const string ModuleDataset = "ModuleDataset";
			/// <summary>
			/// The reader reports the prefix as part of the name, so the element must use exactly
			/// this prefix.
			/// </summary>
			public const string Diffgram = "diffgr:diffgram";
			public const string Descriptors = "Descriptors";
			public const string FilePath = "FilePath";
			public const string FileName = "FileName";
		}
	}
}
