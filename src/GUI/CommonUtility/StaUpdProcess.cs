/*
 * Configures the fixup process that runs StaUpd.exe from the Service binary directory. Its
 * directory is also where Preprocessor looks up and restores the binary dir file.
 */
using System.IO;

namespace Agilent.B1500.Renovation {
	public class StaUpdProcess : FixupProcess {
		public static readonly string Directory;
		public static readonly string Program;

		static StaUpdProcess() {
			Directory = GetBinaryDirectory("Service");
			Program = "StaUpd.exe";
		}

		/// <summary>
		/// With no logger given, output goes to TextWriter.Null and is discarded.
		/// </summary>
		public StaUpdProcess(string root) : this(root, TextWriter.Null) {}
		public StaUpdProcess(string root, TextWriter logger) : base(Directory, Program, new string[]{DirPathOption + root}, logger) {}

		protected override string GetTaskName() {
			return "Serialization Functionality Info Update";
		}
	}
}
