/*
 * Runs StaFixup.exe end to end in a fresh WorkingFolder for each test and checks what it prints:
 * the usage text, restoring a Service file from an A.01.xx database's dir listing, the order of
 * the LibMigr.exe, StaUpd.exe and AppSetup.exe runs, the workspace listing, and the error reports.
 * Each test builds a database under the folder's db directory, calls Run and asserts on substrings
 * or on their positions in the plain-text output. LastLine picks out the final summary line, which
 * the tests expect to begin with "-" on success and "*" on failure.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using Xunit;

namespace Agilent.B1500.Renovation.Tests
{
	public class StaFixupTests
	{
		[Fact]
		public void HelpPrintsTheUsage()
		{
			// Passing false copies only StaUpd.exe and AppSetup.exe; without LibMigr.exe the run
			// reports software revision A.01.xx, as the next test checks.
			using (WorkingFolder folder = new WorkingFolder(false))
			{
				string output = folder.Run("--help");

				Assert.StartsWith("usage: StaFixup.exe [--help] [--update-app-lib] [--list-ws] [<database path>]", output);
				Assert.Contains("--update-app-lib: Update application library.", output);
			}
		}

		[Fact]
		public void FixUpOfDatabaseA01RestoresTheServiceDirFileAndRunsStaUpd()
		{
			using (WorkingFolder folder = new WorkingFolder(false))
			{
				string root = folder.MakeDatabaseA01();
				string output = folder.Run(root);

				// The console output must equal StaFixup.log in the working folder character for
				// character, so everything printed is also logged.
				Assert.Equal(folder.Log, output);
				Assert.Contains("\tSoftware Revision: A.01.xx", output);
				Assert.Contains("\tDatabase Revision: A.01.xx", output);
				// dir lists the Service folder second, after another folder's file name.
				Assert.Contains("\tRestored: " + WorkingFolder.ServiceDirectory + "/$svc.dat", output);
				// The restored file must parse as XML with a BinaryDirectory root element, not
				// merely exist.
				XmlDocument restored = new XmlDocument();
				restored.Load(folder.PathOf(WorkingFolder.ServiceDirectory + "/$svc.dat"));
				Assert.Equal("BinaryDirectory", restored.DocumentElement.Name);
				Assert.Contains("StaUpd.exe: /dirpath:" + root, output);
				Assert.StartsWith("- EasyEXPERT Database Fixation succeeded", LastLine(output));

				// A second run on the same root finds the file already there and reports it as
				// Existing instead of Restored.
				Assert.Contains("\tExisting: " + WorkingFolder.ServiceDirectory + "/$svc.dat", folder.Run(root));
			}
		}

		[Fact]
		public void FixUpWithSoftwareA02AndUpdateAppLibRunsLibMigrStaUpdAndAppSetupInOrder()
		{
			// Passing true also copies LibMigr.exe, which makes the software revision A.02.xx.
			using (WorkingFolder folder = new WorkingFolder(true))
			{
				string output = folder.Run("--update-app-lib", folder.MakeDatabaseA01());

				Assert.Contains("\tSoftware Revision: A.02.xx", output);
				int libMigr = output.IndexOf("LibMigr.exe: /dirpath:");
				int staUpd = output.IndexOf("StaUpd.exe: /dirpath:");
				int appSetup = output.IndexOf("AppSetup.exe: /dirpath:");
				// IndexOf gives -1 for a missing line; requiring the first index to be
				// non-negative and each later one strictly greater proves all three ran, in this
				// order; the output is the failure message.
				Assert.True(0 <= libMigr && libMigr < staUpd && staUpd < appSetup, output);
				Assert.StartsWith("- EasyEXPERT Database Fixation succeeded", LastLine(output));

				// Once migrated, the database is A.02.xx: no dir, no LibMigr.exe.
				File.Delete(folder.PathOf("db/dir"));
				// MakeDatabaseA02 reuses the same db path, so with dir gone only the three lib
				// profile folders mark the root as A.02.xx.
				output = folder.Run("--update-app-lib", folder.MakeDatabaseA02());

				Assert.Contains("\tDatabase Revision: A.02.xx", output);
				Assert.DoesNotContain("LibMigr.exe", output);
				staUpd = output.IndexOf("StaUpd.exe: /dirpath:");
				Assert.True(0 <= staUpd && staUpd < output.IndexOf("AppSetup.exe: /dirpath:"), output);
				Assert.StartsWith("- EasyEXPERT Database Fixation succeeded", LastLine(output));
			}
		}

		[Fact]
		public void ListWsListsEachWorkspaceAndReportsAnInfDatWithoutInformation()
		{
			using (WorkingFolder folder = new WorkingFolder(false))
			{
				string root = folder.MakeDatabaseA02();
				WorkingFolder.WriteWorkspace(root, "ws1", InfDat("id-1", "Alpha", "alice", "True"));
				// This inf.dat has a WorkspaceInfoSet but no Information element, so ws2 is
				// reported as an error while ws1 and ws3 are still listed.
				WorkingFolder.WriteWorkspace(root, "ws2", "<WorkspaceModule><WorkspaceInfoSet /></WorkspaceModule>");
				WorkingFolder.WriteWorkspace(root, "ws3", InfDat("id-3", "Gamma", "carol", "False"));

				string output = folder.Run("--list-ws", root);

				// Each field is on its own line ending in a bare newline, with labels padded so
				// the values start in one column.
				Assert.Contains("Workspace ID:         id-1\nWorkspace name:       Alpha\nWorksapce owner:      alice\nWorkspace is private: True\n", output);
				Assert.Contains("Workspace ID:         id-3\nWorkspace name:       Gamma\nWorksapce owner:      carol\nWorkspace is private: False\n", output);
				Assert.Contains("InfDatFileException: Contains no Information\nPath: " + Path.Combine(root, "lib/$e6eb195e/ws2/inf.dat"), output);
				Assert.StartsWith("- Retrieving Workspace Info in EasyEXPERT Database A.02.xx succeeded", LastLine(output));
			}
		}

		/// <summary>
		/// Each case sets up one fault; report is the expected exception line and detail a second
		/// line, where {0} becomes the root path and details without {0} pass through String.Format
		/// unchanged.
		/// </summary>
		[Theory]
		[InlineData("missing", "RootDirectoryException: Cannot find EasyEXPERT Database root directory.", "Path: {0}")]
		[InlineData("intermingled", "IntermingledRootDirectoryException: EasyEXPERT Database root directory contains databases of both revisions (A.01.xx and A.02.xx).", "Path: {0}")]
		[InlineData("invalid", "InvalidRootDirectoryException: The directory is not a complete EasyEXPERT Database root directory.", "Path: {0}")]
		[InlineData("downgrade", "SoftwareDowngradeException: Cannot fix up since the software revision is older than the database revision.", "\tDatabase Revision: A.02.xx")]
		[InlineData("abnormal exit", "FixupProcessAbnormalExitException: Program exited abnormally.", "Exit Code: 3")]
		public void ErrorIsReportedAndTheFixUpFails(string error, string report, string detail)
		{
			using (WorkingFolder folder = new WorkingFolder(false))
			{
				string root;
				switch (error)
				{
				case "missing":
					root = "/no/such/root";
					break;
				case "intermingled":
					root = folder.MakeDatabaseA01();
					// An A.01.xx dir file plus an A.02.xx profile folder puts both revisions under
					// one root.
					Directory.CreateDirectory(Path.Combine(root, "lib/$e6eb195e"));
					break;
				case "invalid":
					root = folder.PathOf("db");
					// Only one of the three profile folders and no dir file make the root
					// incomplete.
					Directory.CreateDirectory(Path.Combine(root, "lib/$273d30b6"));
					break;
				case "downgrade":
					// An A.02.xx database under a WorkingFolder(false), whose software is A.01.xx,
					// is a downgrade.
					root = folder.MakeDatabaseA02();
					break;
				default:
					root = folder.MakeDatabaseA01();
					// Overwriting the StaUpd.exe copy with a script that exits with 3 makes the
					// fix-up step end with a nonzero code, which the report shows.
					File.WriteAllText(folder.PathOf(WorkingFolder.ServiceDirectory + "/StaUpd.exe"), "#!/bin/sh\nexit 3\n");
					break;
				}

				string output = folder.Run(root);

				Assert.Contains(report, output);
				Assert.Contains(String.Format(detail, root), output);
				Assert.StartsWith("* EasyEXPERT Database Fixation FAILED", LastLine(output));
			}
		}

		/// <summary>
		/// Values are concatenated unescaped, so they must not contain XML special characters.
		/// </summary>
		private static string InfDat(string id, string name, string owner, string accessControl)
		{
			return "<WorkspaceModule><Information><WorkspaceInfoSet><ModuleId>" + id + "</ModuleId><Name>" + name
				+ "</Name><Creator><Name>" + owner + "</Name></Creator><AccessControl>" + accessControl
				+ "</AccessControl></WorkspaceInfoSet></Information></WorkspaceModule>";
		}

		private static string LastLine(string output)
		{
			// TrimEnd drops the trailing newline, so the last split piece is the summary line and
			// not an empty string.
			return output.TrimEnd().Split('\n').Last();
		}
	}
}
