/*
 * A location inside a knowledge-base part that points at a set of diagram elements. Its text form
 * is quoted and includes an element name only when exactly one named element is given.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Location;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Aldanix.Diagram
{
	public class DiagramPosition : KBObjectPosition
	{
		private string m_PositionString;

		public DiagramPosition(KBObjectPart part, IEnumerable<DiagramElement> elements)
			: base(part)
		{
			Elements = elements;
			List<DiagramElement> diagramElemnts = new List<DiagramElement>(elements);

			// For a part described as "Flow" holding a single named element "Start", the text is
			// 'Flow,Start'. Any other count, or an unnamed element, gives 'Flow'. The list is a
			// one-time snapshot, while Elements keeps the enumerable as passed.
			if (diagramElemnts.Count == 1 && diagramElemnts[0] is INamedDiagramElement)
			{
				m_PositionString = string.Format("'{0},{1}'", part.TypeDescriptor.Description, ((INamedDiagramElement)diagramElemnts[0]).ElementName);
			}
			else
			{
				m_PositionString = string.Format("'{0}'", part.TypeDescriptor.Description);
			}
		}

		public IEnumerable<DiagramElement> Elements { get; set; }

		public override string ToString()
		{
			return m_PositionString;
		}
	}
}
