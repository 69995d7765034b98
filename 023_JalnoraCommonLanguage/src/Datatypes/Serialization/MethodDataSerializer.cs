namespace Jalnora.Common.Language.Datatypes.Serialization
{
	using System.Xml.Serialization;

	/// <summary>
	/// Reads and writes one MethodData as a Rule element of the definition files.
	/// </summary>
	internal sealed class MethodDataSerializer : XmlSerializer
	{
		public MethodDataSerializer() : base(typeof(MethodData)) { }
	}
}
