/*
 * Checks that a relevant data reference names a relevant datum of its own process. A null value, a
 * value of another type or a blank name passes at once. Otherwise the element is taken as the
 * PropertyManager's owner, or as the bag itself, and followed as a DiagramElement to its document,
 * that document's part and the part's BusinessProcessDiagramObject. The process's relevant data
 * part is then asked for the name. If the chain cannot be followed, the check also passes, so only
 * a name missing from a known process fails.
 */
using System.Linq;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Aldanix.Common.CustomTypes;
using Jalnora.Aldanix.Common.Resources;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers
{
	/// <summary>
	/// A relevant data reference is valid when empty or when it names a relevant datum of the
	/// process of the element.
	/// </summary>
	public class RelevantDataReferenceValidResolver : IValidResolver
	{
		private readonly string[] m_Dependencies = {  };

		public bool IsValid(IPropertyBag properties, object value)
		{
			RelevantDataReference reference = value as RelevantDataReference;
			if (reference == null || string.IsNullOrEmpty(reference.RelevantDataName))
				return true;

			PropertyManager manager = properties as PropertyManager;
			object owner = manager != null ? manager.Owner : properties;
			Jalnora.Aldanix.Diagram.DiagramElement element = owner as Jalnora.Aldanix.Diagram.DiagramElement;
			BusinessProcessDiagramDocument document = element != null ? element.Document as BusinessProcessDiagramDocument : null;
			Objects.BusinessProcessDiagramObject process = document != null && document.Part != null ? document.Part.KBObject as Objects.BusinessProcessDiagramObject : null;
			return process == null || process.RelevantDataPart.GetRelevantDataByName(reference.RelevantDataName) != null;
		}

		public string[] GetDependencies()
		{
			return m_Dependencies;
		}
	}
}
