using System;
using System.Resources;

namespace Agilent.B1500.Nls
{
	/// <summary>
	/// Message of the string table (NlsMessage.resx) under a key, formatted with arguments.
	/// </summary>
	public class NlsMessage
	{
		private static readonly ResourceManager table = new ResourceManager(typeof(NlsMessage));

		private readonly string key;
		private readonly object[] args;

		public NlsMessage(string key, params object[] args)
		{
			this.key = key;
			this.args = args;
		}

		public override string ToString()
		{
			return String.Format(table.GetString(key), args);
		}
	}
}
