/*
 * Error about reading an inf.dat file, carrying its path, an annotation and the cause.
 */
using System;
using Agilent.B1500.Nls;

namespace Agilent.B1500.Renovation {
	public class InfDatFileException : IOPathException {
		public InfDatFileException(string path, string annotation, SystemException inner) : base(path, annotation, inner) {}
	}
}
