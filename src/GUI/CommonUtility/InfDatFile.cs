/*
 * Finds an inf.dat file in a directory and reads workspace details from its XML: module id, name,
 * creator, access control and password. FindIn only checks that the file exists, and the
 * properties stay unfilled until Retrieve is called. Parsing is one forward pass. It first
 * requires three wrapper elements in order, then takes values from matching elements anywhere
 * after them.
 */
using System;
using System.IO;
using System.Xml;

namespace Agilent.B1500.Renovation {
	public class InfDatFile {
		private const string infDat = "inf.dat";

		/// <summary>
		/// Returns null, not an exception, when the directory holds no inf.dat; the path it keeps
		/// is made absolute.
		/// </summary>
		public static InfDatFile FindIn(string directory) {
			if (directory == null) {
				throw new ArgumentNullException();
			}
			string fullPath = Path.GetFullPath(Path.Combine(directory, infDat));
			if (!File.Exists(fullPath)) {
				return null;
			}
			return new InfDatFile(fullPath);
		}

		private string fullPath;
		private string moduleId;
		private string name;
		private string creator;
		private string accessControl;
		private string password;

		private InfDatFile(string fullPath) {
			this.fullPath = fullPath;
			this.moduleId = String.Empty;
			this.name = String.Empty;
			this.creator = String.Empty;
			this.accessControl = String.Empty;
		}

		public string FullPath {
			get {return fullPath;}
		}
		public string ModuleId {
			get {return moduleId;}
		}
		public string Name {
			get {return name;}
		}
		public string Creator {
			get {return creator;}
		}
		public string AccessControl {
			get {return accessControl;}
		}
		public string Password {
			get {return password;}
		}

		/// <summary>
		/// Returns this instance so the read can be chained. Any SystemException from opening or
		/// parsing, XML errors included, is wrapped in an InfDatFileException that carries the full
		/// path.
		/// </summary>
		public InfDatFile Retrieve() {
			try {
				XmlTextReader reader = new XmlTextReader(new FileStream(fullPath, FileMode.Open, FileAccess.Read));
				// A null resolver keeps the reader from fetching external DTDs or entities.
				reader.XmlResolver = null;
				try {
					Retrieve(reader);
					return this;
				} finally {
					reader.Close();
				}
			} catch (SystemException ex) {
				throw new InfDatFileException(fullPath, "Failed to retrieve.", ex);
			}
		}
		/// <summary>
		/// WorkspaceModule, Information and WorkspaceInfoSet must appear in that document order,
		/// each found after the previous one. After them, every later element whose name matches is
		/// read, so a repeated tag overwrites the earlier value.
		/// </summary>
		private void Retrieve(XmlTextReader reader) {
			Retrieve(reader, Tags.WorkspaceModule);
			Retrieve(reader, Tags.Information);
			Retrieve(reader, Tags.WorkspaceInfoSet);
			while (reader.Read()) {
				switch (reader.NodeType) {
				case XmlNodeType.Element:
					if (reader.Name == Tags.ModuleId) {
						moduleId = reader.ReadString();
					} else if (reader.Name == Tags.Name) {
						name = reader.ReadString();
					} else if (reader.Name == Tags.Creator) {
						// The creator is the text of the next Name element after Creator. That
						// nested Name is consumed here, so it does not overwrite the workspace
						// name.
						Retrieve(reader, Tags.Name);
						creator = reader.ReadString();
					} else if (reader.Name == Tags.AccessControl) {
						accessControl = reader.ReadString();
					} else if (reader.Name == Tags.Password) {
						password = reader.ReadString();
					}
					break;
				case XmlNodeType.None:
					return;
				}
			}
		}
		/// <summary>
		/// A missing required element throws with an annotation such as "Contains no Information".
		/// </summary>
		private void Retrieve(XmlTextReader reader, string tag) {
			if (!RetrieveFirstElement(reader, tag)) {
				throw new InfDatFileException(fullPath, "Contains no " + tag, null);
			}
		}
		/// <summary>
		/// Skips other nodes up to the next start element named tag and leaves the reader on it;
		/// returns false at the end of input.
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
		private struct Tags {
			public const string WorkspaceModule = "WorkspaceModule";
			public const string Information = "Information";
			public const string WorkspaceInfoSet = "WorkspaceInfoSet";
			public const string ModuleId = "ModuleId";
			public const string Name = "Name";
			public const string Creator = "Creator";
			public const string AccessControl = "AccessControl";
			public const string Password = "Password";
		}
	}
}
