/*
 * Command-line tool that repairs a database root or lists its workspaces, logging to StaFixup.log
 * and the console. Main parses the options, then runs either LookUp or FixUp through one shared
 * logger. FixUp runs external fixup programs in a fixed order and stops at the first nonzero exit
 * code. Exceptions are written to the log instead of propagating, and each operation's task status
 * is set to succeeded only when it reaches its end.
 */
using System;
using System.IO;
using System.Text;

namespace Agilent.B1500.Renovation {
	public class StaFixup : IDisposable {
		#region Main and option
		public class Option {
			private string rootPath;
			private bool appSetup;
			private bool wsList;

			/// <summary>
			/// Arguments are matched case-insensitively, and --help throws at once with the usage
			/// text. Any other argument becomes the root path, so the last one given wins. A null
			/// array gives the defaults: the on-instrument root path with both flags off.
			/// </summary>
			public static Option Parse(string[] args) {
				if (args == null) {
					return new Option();
				}
				Option option = new Option();
				for (int i = 0; i < args.Length; ++i) {
					if (args[i].ToLower() == "--help") {
						throw new HelpException();
					} else if (args[i].ToLower() == "--update-app-lib") {
						option.appSetup = true;
					} else if (args[i].ToLower() == "--list-ws") {
						option.wsList = true;
					} else {
						option.rootPath = args[i];
					}
				}
				return option;
			}

			private Option() : this(RootDirectory.FullPathOnB1500A, false, false) {}
			private Option(string rootPath, bool appSetup, bool wsList) {
				this.rootPath = rootPath;
				this.appSetup = appSetup;
				this.wsList = wsList;
			}

			public string RootPath {
				get {return rootPath;}
			}
			public bool AppSetup {
				get {return appSetup;}
			}
			public bool WsList {
				get {return wsList;}
			}

			public class HelpException : ApplicationException {
				public HelpException() : base(CreateUsage()) {}
				private static string CreateUsage() {
					StringBuilder usage = new StringBuilder();
					usage.Append("usage: StaFixup.exe [--help] [--update-app-lib] [--list-ws] [<database path>]")
						.Append(Environment.NewLine)
						.Append("\t--help:           Print this usage.")
						.Append(Environment.NewLine)
						.Append("\t--update-app-lib: Update application library. Available only for software A.02.xx.")
						.Append(Environment.NewLine)
						.Append("\t--list-ws:        Only list workspace info in database. Available only for database A.02.xx.")
						.Append(Environment.NewLine)
						.Append("\t<database path>:  EasyEXPERT Database directory. Default is \"")
						.Append(RootDirectory.FullPathOnB1500A)
						.Append("\".");
					return usage.ToString();
				}
			}
		}

		private static void Main(string[] args) {
			try {
				Option option = Option.Parse(args);
				// Options are parsed before the log file is opened, so a help request writes no
				// log. StaFixup is disposed before the LogWriter, so its flush happens while the
				// file is still open.
				using (LogWriter logger = new LogWriter("StaFixup.log", Console.Out)) {
					using (StaFixup fixup = new StaFixup(logger)) {
						if (option.WsList) {
							fixup.LookUp(option.RootPath);
						} else {
							fixup.FixUp(option.RootPath, option.AppSetup);
						}
					}
				}
			} catch (Option.HelpException ex) {
				Console.WriteLine(ex.Message);
			}
		}
		#endregion

		#region Instance fields
		private TextWriter logger;
		#endregion

		#region Constructors, etc.
		public StaFixup(TextWriter logger) {
			if (logger == null) {
				throw new ArgumentNullException();
			}
			this.logger = logger;
		}
		~StaFixup() {
			Dispose(false);
		}
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion

		#region Instance methods
		/// <summary>
		/// Library migration runs only for software A.02.xx or later on an A.01.xx database. The
		/// update program always runs next. Application setup runs last, only for software A.02.xx
		/// or later and only when requested. An abnormal exit throws, which skips the later steps,
		/// so the status is never set to succeeded.
		/// </summary>
		public void FixUp(string rootPath, bool appOption) {
			using (TaskInfo.Log mainTask = new TaskInfo.Log(logger, "EasyEXPERT Database Fixation")) {
				try {
					RootDirectory root = new RootDirectory(rootPath);
					Preprocessor preprocessor = new Preprocessor(root, logger).Preprocess();
					if (preprocessor.Software >= RevisionInfo.Revisions.A_02_xx && preprocessor.Database == RevisionInfo.Revisions.A_01_xx) {
						using (FixupProcess libMigrProcess = new LibMigrProcess(root.FullPath, logger)) {
							ThrowForAbnormalExit(libMigrProcess);
						}
					}
					using (FixupProcess staUpdProcess = new StaUpdProcess(root.FullPath, logger)) {
						ThrowForAbnormalExit(staUpdProcess);
					}
					if (preprocessor.Software >= RevisionInfo.Revisions.A_02_xx) {
						if (appOption) {
							using (FixupProcess appSetupProcess = new AppSetupProcess(root.FullPath, logger)) {
								ThrowForAbnormalExit(appSetupProcess);
							}
						}
					}
					mainTask.Status = TaskInfo.Status.Succeeded;
				} catch (Exception ex) {
					logger.WriteLine(ex);
				}
			}
		}
		/// <summary>
		/// Directories without inf.dat are skipped. A failure reading one inf.dat is logged and the
		/// loop goes on. A "---" separator follows each workspace that had the file, whether or not
		/// it was read.
		/// </summary>
		public void LookUp(string rootPath) {
			using (TaskInfo.Log mainTask = new TaskInfo.Log(logger, "Retrieving Workspace Info in EasyEXPERT Database A.02.xx")) {
				try {
					LibDirectory libDir = new LibDirectory(new RootDirectory(rootPath));
					string[] paths = libDir.GetWorkspaceDirectoriesA_02_xx();
					foreach (string path in paths) {
						InfDatFile infDat = InfDatFile.FindIn(path);
						if (infDat != null) {
							try {
								infDat.Retrieve();
								logger.WriteLine("Workspace ID:         " + infDat.ModuleId);
								logger.WriteLine("Workspace name:       " + infDat.Name);
								logger.WriteLine("Worksapce owner:      " + infDat.Creator);
								logger.WriteLine("Workspace is private: " + infDat.AccessControl);
							} catch (Exception ex) {
								logger.WriteLine(ex);
							}
							logger.WriteLine("---");
						}
					}
					mainTask.Status = TaskInfo.Status.Succeeded;
				} catch (Exception ex) {
					logger.WriteLine(ex);
				}
			}
		}
		#endregion

		/// <summary>
		/// Only flushes the logger; closing it is left to whoever created it.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			if (disposing) {
				logger.Flush();
			}
		}

		#region Utility methods
		/// <summary>
		/// The value Execute returns is taken as the exit code. Zero passes, and any other value
		/// becomes an exception naming the program.
		/// </summary>
		private static void ThrowForAbnormalExit(FixupProcess process) {
			int exitCode;
			if ((exitCode = process.Execute()) != 0) {
				throw new FixupProcessAbnormalExitException(process.FileName, exitCode);
			}
		}
		#endregion
	}
}
