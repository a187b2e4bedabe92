/*
 * Reports a child program that ended with a nonzero exit code, keeping that code and building a
 * multi-line message from the program name and the code.
 */
using System;
using System.Text;
using Agilent.B1500.Nls;

namespace Agilent.B1500.Renovation {
	public class FixupProcessAbnormalExitException : FixupProcessException {
		private readonly int exitCode;

		public FixupProcessAbnormalExitException(string name, int exitCode) : base(name, null) {
			this.exitCode = exitCode;
		}

		public int ExitCode {
			get {return exitCode;}
		}

		/// <summary>
		/// For name "x.exe" and code 3 this gives "Program exited abnormally.", then "Program:
		/// x.exe", then "Exit Code: 3", each on its own line.
		/// </summary>
		protected override String CreateMessage() {
			StringBuilder message = new StringBuilder();
			message.Append("Program exited abnormally.")
				.Append(Environment.NewLine)
				.Append("Program:   ")
				.Append(name)
				.Append(Environment.NewLine)
				.Append("Exit Code: ")
				.Append(exitCode);
			return message.ToString();
		}
	}
}
