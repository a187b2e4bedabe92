/*
 * Configures the fixup process that runs LibMigr.exe from the Migration binary directory, passing
 * the root directory as a single option with the directory-path prefix.
 */
using System.IO;

namespace Agilent.B1500.Renovation {
	public class LibMigrProcess : FixupProcess {
		public static readonly string Directory;
		public static readonly string Program;

		static LibMigrProcess() {
			Directory = GetBinaryDirectory("Migration");
			Program = "LibMigr.exe";
		}

		/// <summary>
		/// With no logger given, output goes to TextWriter.Null and is discarded.
		/// </summary>
		public LibMigrProcess(string root) : this(root, TextWriter.Null) {}
		public LibMigrProcess(string root, TextWriter logger) : base(Directory, Program, new string[]{DirPathOption + root}, logger) {}

		protected override string GetTaskName() {
			return "Database Migration";
		}
	}
}
