using System.Collections.Generic;

namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// The values an automated dialog starts with, by name.
	/// </summary>
	public class DialogOptions
	{
		private readonly Dictionary<string, object> m_Values = new Dictionary<string, object>();

		public IDictionary<string, object> Values
		{
			get { return m_Values; }
		}
	}
}
