/*
 * Builds a uniquely named temporary folder in which StaFixup.exe runs under mono, and deletes it
 * on Dispose. The constructor copies StaUpd.exe and AppSetup.exe, and LibMigr.exe when asked, from
 * the stubs folder beside the test assembly to the same relative paths. MakeDatabaseA01 or
 * MakeDatabaseA02 then builds a database root at db, and Run starts the program with the folder as
 * working directory.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Agilent.B1500.Renovation.Tests
{
	/// <summary>
	/// Temporary working folder, with copies of the EasyEXPERT stand-ins, in which StaFixup.exe runs under mono.
	/// </summary>
	public sealed class WorkingFolder : IDisposable
	{
		public const string ServiceDirectory = "Agilent/B1500/EasyEXPERT/Service";

		/// <summary>
		/// Contents of an A.01.xx database's dir file: a diffgram dataset of two Descriptors, each
		/// a folder and a file name, the Service one second.
		/// </summary>
		private const string DirA01 = @"<?xml version=""1.0"" encoding=""utf-8""?>
<RootDirectory>
  <ModuleDataset>
    <diffgr:diffgram xmlns:diffgr=""urn:schemas-microsoft-com:xml-diffgram-v1"">
      <ModuleDataset xmlns=""http://Agilent.com/sta/ModuleDataset.xsd"">
        <Descriptors>
          <FilePath>Agilent/B1500/EasyEXPERT/Bin</FilePath>
          <FileName>$bin.dat</FileName>
        </Descriptors>
        <Descriptors>
          <FilePath>Agilent/B1500/EasyEXPERT/Service</FilePath>
          <FileName>$svc.dat</FileName>
        </Descriptors>
      </ModuleDataset>
    </diffgr:diffgram>
  </ModuleDataset>
</RootDirectory>";

		/// <summary>
		/// The "N" format gives 32 hex digits without hyphens, so folders of concurrent tests never
		/// collide.
		/// </summary>
		public readonly string FullPath = Path.Combine(Path.GetTempPath(), "StaFixup." + Guid.NewGuid().ToString("N"));

		public WorkingFolder(bool softwareA02)
		{
			CopyStandIn(ServiceDirectory + "/StaUpd.exe");
			CopyStandIn(ServiceDirectory + "/AppSetup.exe");
			if (softwareA02)
			{
				CopyStandIn("Agilent/B1500/EasyEXPERT/Migration/LibMigr.exe");
			}
		}

		public string Log
		{
			get { return File.ReadAllText(Path.Combine(FullPath, "StaFixup.log")); }
		}

		public string PathOf(string relative)
		{
			return Path.Combine(FullPath, relative);
		}

		public string MakeDatabaseA01()
		{
			// Both Make methods use the same db path, so a test can turn one database into the
			// other in place.
			string root = PathOf("db");
			Directory.CreateDirectory(Path.Combine(root, "lib"));
			File.WriteAllText(Path.Combine(root, "dir"), DirA01);
			return root;
		}

		public string MakeDatabaseA02()
		{
			string root = PathOf("db");
			// All three profile folders are needed; with only one, the program reports an invalid
			// root.
			foreach (string profile in new string[] { "$273d30b6", "$cb88809e", "$e6eb195e" })
			{
				Directory.CreateDirectory(Path.Combine(root, "lib/" + profile));
			}
			return root;
		}

		public static void WriteWorkspace(string root, string workspace, string infDat)
		{
			string directory = Path.Combine(root, "lib/$e6eb195e/" + workspace);
			Directory.CreateDirectory(directory);
			File.WriteAllText(Path.Combine(directory, "inf.dat"), infDat);
		}

		/// <summary>
		/// Runs StaFixup.exe with the arguments here and returns what it printed on the console.
		/// </summary>
		public string Run(params string[] args)
		{
			ProcessStartInfo info = new ProcessStartInfo("mono");
			// Each argument is wrapped in quotes so that paths containing spaces stay single
			// arguments.
			info.Arguments = "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StaFixup.exe") + "\" \"" + String.Join("\" \"", args) + "\"";
			info.WorkingDirectory = FullPath;
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			using (Process process = Process.Start(info))
			{
				// Reading all output before WaitForExit keeps a full pipe buffer from stalling the
				// child while this process waits.
				string output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				return output;
			}
		}

		public void Dispose()
		{
			Directory.Delete(FullPath, true);
		}

		private void CopyStandIn(string relative)
		{
			// File.Copy creates no folders, so the parent path is made first.
			Directory.CreateDirectory(Path.GetDirectoryName(PathOf(relative)));
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "stubs/" + relative), PathOf(relative));
		}
	}
}
