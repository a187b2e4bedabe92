/*
 * Error about the root directory's management data file, carrying its path and an annotation.
 */
using System;
using Agilent.B1500.Nls;

namespace Agilent.B1500.Renovation {
	public class RootDirFileException : IOPathException {
		public RootDirFileException(string path, string annotation, SystemException inner) : base(path, annotation, inner) {}
	}
}
