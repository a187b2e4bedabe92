/*
 * Base for errors tied to a file or directory path. It carries the path and an explanatory
 * annotation, and turns a null for either into an empty string.
 */
using System;
using Agilent.B1500.Nls;

namespace Agilent.B1500.Renovation {
	public abstract class IOPathException : NlsException {
		protected readonly string path;
		protected readonly string annotation;

		protected IOPathException(string path, string annotation, SystemException inner) : base(inner) {
			this.path = path == null ? String.Empty : path;
			this.annotation = annotation == null ? String.Empty : annotation;
		}

		public string Path {
			get {return path;}
		}
		public string Annotation {
			get {return annotation;}
		}

		/// <summary>
		/// Builds the localized message for the given key, with the path and then the annotation as
		/// its arguments.
		/// </summary>
		protected override NlsMessage CreateNlsMessage(string key) {
			return new NlsMessage(key, path, annotation);
		}
	}
}
