using System;

namespace Agilent.B1500.Nls
{
	/// <summary>
	/// Exception whose message is the string table's entry under the exception's class name.
	/// </summary>
	public abstract class NlsException : ApplicationException
	{
		protected NlsException(SystemException inner)
			: base(null, inner)
		{
		}

		public override string Message
		{
			get { return CreateNlsMessage(GetType().Name).ToString(); }
		}

		protected abstract NlsMessage CreateNlsMessage(string key);
	}
}
