namespace Jalnora.Aldanix.Diagram.Serialization
{
	/// <summary>
	/// How a diagram document is written: SkipInternalGuids leaves the elements' guids out.
	/// </summary>
	public class DiagramXmlSerializationOptions
	{
		public bool SkipInternalGuids { get; set; }
	}
}
