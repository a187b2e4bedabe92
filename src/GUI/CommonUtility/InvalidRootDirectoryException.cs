/*
 * Signals a directory that lacks parts of a complete database root, using a fixed annotation.
 */
using Agilent.B1500.Nls;

namespace Agilent.B1500.Renovation {
	public class InvalidRootDirectoryException : RootDirectoryException {
		public InvalidRootDirectoryException(string path) : base(path, "The directory is not a complete EasyEXPERT Database root directory.", null) {}
	}
}
