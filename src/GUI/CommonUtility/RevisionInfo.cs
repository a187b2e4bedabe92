/*
 * Names the database and software revisions and formats them as display strings.
 */
using System;

namespace Agilent.B1500.Renovation {
	public class RevisionInfo {
		public enum Revisions {
			/// <summary>
			/// The numeric values order the revisions, so comparisons such as &gt;= A_02_xx work;
			/// Unknown sorts above both.
			/// </summary>
			A_01_xx = 1000,
			A_02_xx = 2000,
			Unknown = Int32.MaxValue,
		}
		public static string Format(Revisions revision) {
			switch (revision) {
			case Revisions.A_01_xx:
				return "A.01.xx";
			case Revisions.A_02_xx:
				return "A.02.xx";
			default:
				return "UNKNOWN";
			}
		}
	}
}
