using System;

namespace Jalnora.FrameworkDE.Text
{
	/// <summary>
	/// Names the language config an event is about.
	/// </summary>
	public class LanguageConfigEventArgs : EventArgs
	{
		private readonly string m_ConfigName;

		public LanguageConfigEventArgs(string configName)
		{
			m_ConfigName = configName;
		}

		public string ConfigName
		{
			get { return m_ConfigName; }
		}
	}
}
