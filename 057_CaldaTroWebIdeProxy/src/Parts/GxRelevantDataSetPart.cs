using Jalnora.Aldanix.Common.Parts;

namespace CaldaTro.WebIdeProxy.Parts
{
	/// <summary>
	/// Wraps the relevant data part of a process diagram (GxBusinessProcessDiagramObject lists it
	/// among the diagram's parts).
	/// </summary>
	public class GxRelevantDataSetPart : GxKBObjectPart
	{
		GxKBObject m_owner;

		internal GxRelevantDataSetPart(RelevantDataCollectionPart part, GxKBObject owner) : base(part)
		{
			m_owner = owner;
		}
	}
}
