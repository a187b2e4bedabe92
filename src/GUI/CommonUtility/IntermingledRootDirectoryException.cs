/*
 * Signals a root directory that holds databases of both revisions. The annotation ends "...both
 * revisions (A.01.xx and A.02.xx).".
 */
using System.Text;
using Agilent.B1500.Nls;

namespace Agilent.B1500.Renovation {
	public class IntermingledRootDirectoryException : RootDirectoryException {
		public IntermingledRootDirectoryException(string path) : base(path, Annotate(), null) {}

		private static string Annotate() {
			StringBuilder message = new StringBuilder();
			message.Append("EasyEXPERT Database root directory contains databases of both revisions (")
				.Append(RevisionInfo.Format(RevisionInfo.Revisions.A_01_xx))
				.Append(" and ")
				.Append(RevisionInfo.Format(RevisionInfo.Revisions.A_02_xx))
				.Append(").");
			return message.ToString();
		}
	}
}
