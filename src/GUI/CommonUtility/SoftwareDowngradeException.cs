/*
 * Signals, with a fixed message, that the software revision is older than the database revision.
 */
using System;
using Agilent.B1500.Nls;

namespace Agilent.B1500.Renovation {
	public class SoftwareDowngradeException : ApplicationException {
		public SoftwareDowngradeException() : base("Cannot fix up since the software revision is older than the database revision.") {}
	}
}
