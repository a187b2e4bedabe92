/*
 * Reports a failed child program by name. Message is rebuilt from CreateMessage on every read, so
 * subclasses change the text by overriding CreateMessage while keeping the stored name.
 */
using System;
using System.Text;
using Agilent.B1500.Nls;

namespace Agilent.B1500.Renovation {
	public class FixupProcessException : ApplicationException {
		protected readonly string name;

		public FixupProcessException(string name, SystemException inner) : base(name, inner) {
			// A null name is stored as empty, so Name and the message never hold null.
			this.name = name == null ? String.Empty : name;
		}

		public override string Message {
			get {return CreateMessage();}
		}
		public string Name {
			get {return name;}
		}

		protected virtual String CreateMessage() {
			StringBuilder message = new StringBuilder();
			message.Append("Program execution failed.")
				.Append(Environment.NewLine)
				.Append("Program: ")
				.Append(name);
			return message.ToString();
		}
	}
}
