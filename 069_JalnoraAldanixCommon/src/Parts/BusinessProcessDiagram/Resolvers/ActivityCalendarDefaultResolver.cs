/*
 * Gives an activity or event's calendar property its process's PWFPrcCal value as the default. It
 * takes the element as the PropertyManager's owner, or as the bag itself, then climbs from that
 * FlowNode to its diagram document, the document's part and the part's KB object. If any link in
 * that chain is missing, it returns false with a null value, so no default is offered.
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
	/// An activity or event works on the calendar of its process (PWFPrcCal) unless it is given
	/// its own.
	/// </summary>
	public class ActivityCalendarDefaultResolver : IDefaultResolver
	{
		private readonly string[] m_Dependencies = {  };

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			PropertyManager manager = properties as PropertyManager;
			object owner = manager != null ? manager.Owner : properties;
			FlowNode node = owner as FlowNode;
			BusinessProcessDiagramDocument document = node != null ? node.Document as BusinessProcessDiagramDocument : null;
			value = null;
			if (document == null || document.Part == null || document.Part.KBObject == null)
				return false;

			value = document.Part.KBObject.GetPropertyValue("PWFPrcCal");
			return true;
		}

		public string[] GetDependencies()
		{
			return m_Dependencies;
		}
	}
}
