namespace Jalnora.Architecture.UI.Framework.Controls
{
	/// <summary>
	/// XML persistence hooks for windows. Both HasExtraInfo and ExtraInfoEnabled must be true
	/// before the read and write calls are made.
	/// </summary>
	public interface IExtraInfoContainer
	{
		/// <summary>
		/// If true, the Architecture will call WriteExtraInfo
		/// when saving/closing a jelly bean window/toolwindow
		/// </summary>
		bool HasExtraInfo { get; }
		/// <summary>
		/// The Architecture calls this method when saving/closing a jelly bean
		/// so the implementer can save whatever custom stuff she wants.
		/// </summary>
		void WriteExtraInfo(System.Xml.XmlTextWriter writer);

		/// <summary>
		/// The Architecture calls this method when reopening a jelly bean,
		/// so that the implementer can restore his custom stuff.
		/// </summary>
		void ReadExtraInfo(System.Xml.XmlNode extraInfoNode);

		/// <summary>
		/// Ignored if HasExtraInfo is false. If HasExtraInfo is true,
		/// and ExtraInfoEnabled is true, WriteExtraInfo and ReadExtraInfo are called.
		/// </summary>
		bool ExtraInfoEnabled { get; set; }
	}

}
