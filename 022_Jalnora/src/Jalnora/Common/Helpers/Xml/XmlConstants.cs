namespace Jalnora.Common.Helpers.Xml
{
	/// <summary>
	/// Description of XmlConstants.
	/// </summary>
	public class XmlConstants
	{
		/// <summary>
		/// Matched against Type.FullName to recognise Size values when reading and writing
		/// elements.
		/// </summary>
		public const string SizeType="System.Drawing.Size";
	}
}
