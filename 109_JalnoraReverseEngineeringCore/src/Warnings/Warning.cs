using System.Xml.Serialization;

namespace Jalnora.ReverseEngineering.Core.Warnings
{
	/// <summary>
	/// A message about a database object met during the analysis, with the fixes the user may
	/// apply. Level 2 is the highest: an object that has such a warning is not written.
	/// </summary>
	public class Warning
	{
		public enum WarningType { Warning, WarningWEntity, UpdateSettings }

		private string message;
		private WarningType type;
		private WarningFixCollection fixes = new WarningFixCollection();

		public Warning() : this("")
		{
		}

		public Warning(string message) : this(message, WarningType.Warning)
		{
		}

		public Warning(string message, WarningType type)
		{
			this.message = message;
			this.type = type;
		}

		public string Message
		{
			get { return message; }
			set { message = value; }
		}

		/// <summary>
		/// 1 for a plain warning; 2 when the object can't be created as it stands (WarningWEntity)
		/// or the settings must change (UpdateSettings).
		/// </summary>
		public int Level
		{
			get { return type == WarningType.Warning ? 1 : 2; }
		}

		[XmlIgnore]
		public WarningFixCollection Fixes
		{
			get { return fixes; }
		}
	}
}
