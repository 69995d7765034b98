using System;

namespace Jalnora.Udm.Architecture.Common
{
	/// <summary>
	/// Raised before a knowledge base store is opened, with the schema version it has and the one
	/// this program needs. Handlers may cancel the opening or change the stored information
	/// properties.
	/// </summary>
	public class BeforeOpenKBEventArgs : EventArgs
	{
		public BeforeOpenKBEventArgs(int kbVersion, int neededVersion, string kbInformationProperties)
		{
			KBVersion = kbVersion;
			NeededVersion = neededVersion;
			KBInformationProperties = kbInformationProperties;
		}

		public int KBVersion { get; private set; }

		public int NeededVersion { get; private set; }

		public bool Cancel { get; set; }

		public string KBInformationProperties { get; set; }
	}
}
