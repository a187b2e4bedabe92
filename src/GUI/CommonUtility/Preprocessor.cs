/*
 * Inspects a root directory before renovation. The software revision is estimated from whether the
 * migration program exists, and the database revision from which marker files are present in the
 * root and its lib directory. Preprocess logs both revisions inside a task log and throws when the
 * software revision compares lower than the database revision. For an A.01 database it then
 * restores the binary dir file whose name is recorded in the root dir file. Public static helpers
 * offer the same estimation and restoration without an instance.
 */
using System;
using System.IO;

namespace Agilent.B1500.Renovation {
	public class Preprocessor {
		public const string TaskName = "Inspection and Preparation";

		private RootDirectory root;
		private TextWriter logger;
		private RevisionInfo.Revisions software;
		private RevisionInfo.Revisions database;

		public Preprocessor(RootDirectory root, TextWriter logger) {
			if (root == null || logger == null) {
				throw new ArgumentNullException();
			}
			this.root = root;
			this.logger = logger;
			this.software = RevisionInfo.Revisions.Unknown;
			this.database = RevisionInfo.Revisions.Unknown;
		}

		public RevisionInfo.Revisions Software {
			get {return software;}
		}
		public RevisionInfo.Revisions Database {
			get {return database;}
		}

		/// <summary>
		/// Returns this so callers can read Software and Database afterwards. If Inspect or Secure
		/// throws, the task status is never set to succeeded before the log is disposed.
		/// </summary>
		public Preprocessor Preprocess() {
			using (TaskInfo.Log task = new TaskInfo.Log(logger, TaskName)) {
				Inspect();
				// Only an A.01 database triggers restoration; an A.02 database skips it.
				if (database == RevisionInfo.Revisions.A_01_xx) {
					Secure();
				}
				task.Status = TaskInfo.Status.Succeeded;
			}
			return this;
		}

		private void Inspect() {
			this.software = EstimateSoftwareRevision();
			logger.WriteLine("\tSoftware Revision: " + RevisionInfo.Format(software));
			this.database = EstimateDatabaseRevision();
			logger.WriteLine("\tDatabase Revision: " + RevisionInfo.Format(database));
			AssertNoSoftwareDowngrade();
		}
		private void Secure() {
			string path = GetPathToRestore(root);
			if (BinaryDirFile.Restore(path)) {
				logger.WriteLine("\tRestored: " + path);
			} else {
				logger.WriteLine("\tExisting: " + path);
			}
		}

		/// <summary>
		/// Reads the dir file name recorded for the StaUpd binary directory from the root dir file
		/// and joins it to that directory. A missing entry throws RootDirFileException.
		/// </summary>
		private static string GetPathToRestore(RootDirectory root) {
			string bin = StaUpdProcess.Directory;
			RootDirFile dirFile = new RootDirFile(root);
			string file = dirFile.RetrieveDirFileNameAt(bin);
			if (file == null) {
				throw new RootDirFileException(dirFile.FullPath, "Contains no dir file name for " + bin, null);
			}
			return Path.Combine(bin, file);
		}
		public static bool RestoreBinaryDirectory(RootDirectory root) {
			string path = GetPathToRestore(root);
			return BinaryDirFile.Restore(path);
		}
		/// <summary>
		/// A.02 is assumed only when the migration process reports that its program exists;
		/// otherwise A.01. The process is disposed right after the check.
		/// </summary>
		private RevisionInfo.Revisions EstimateSoftwareRevision() {
			using (LibMigrProcess process = new LibMigrProcess(root.FullPath)) {
				return process.TestProgramExistence() ? RevisionInfo.Revisions.A_02_xx : RevisionInfo.Revisions.A_01_xx;
			}
		}
		private RevisionInfo.Revisions EstimateDatabaseRevision() {
			return EstimateDatabaseRevisionCore(root);
		}
		private static RevisionInfo.Revisions EstimateDatabaseRevisionCore(RootDirectory rootDir) {
			LibDirectory libDir = new LibDirectory(rootDir);
			// A root dir file marks A.01. Any A.02 profile or FmcLst alongside it means both
			// layouts are mixed, so an intermingled-directory exception is thrown.
			if (RootDirFile.TestExistenceIn(rootDir)) {
				if (libDir.HardwareProfileA_02_xxExists() || libDir.CommonProfileA_02_xxExists() || libDir.PrivateProfileA_02_xxExists() || libDir.FmcLstExists()) {
					throw new IntermingledRootDirectoryException(rootDir.FullPath);
				}
				return RevisionInfo.Revisions.A_01_xx;
			} else if (libDir.HardwareProfileA_02_xxExists() && libDir.CommonProfileA_02_xxExists() && libDir.PrivateProfileA_02_xxExists()) {
				return RevisionInfo.Revisions.A_02_xx;
			} else {
				throw new InvalidRootDirectoryException(rootDir.FullPath);
			}
		}
		public static RevisionInfo.Revisions EstimateDatabaseRevision(RootDirectory rootDir) {
			return EstimateDatabaseRevisionCore(rootDir);
		}
		private void AssertNoSoftwareDowngrade() {
			// Compares enum values, so the check follows the member order of
			// RevisionInfo.Revisions. Inspect sets both fields before this runs.
			if (software < database) {
				throw new SoftwareDowngradeException();
			}
		}
	}
}
