using Nevron.Diagram;
using Nevron.Dom;

namespace Jalnora.Packages.Diagram.Shapes.Filters
{
	/// <summary>
	/// Matches the connectors that lack a shape at one of their ends, or whose shape is no longer in the document.
	/// </summary>
	public class DanglingConnectorFilter : NFilter
	{
		public override bool Filter(object obj)
		{
			NShape link = obj as NShape;
			if (link == null || link.ShapeType != ShapeType.Shape1D)
				return false;
			return !IsInDocument(link.FromShape, link) || !IsInDocument(link.ToShape, link);
		}

		static bool IsInDocument(NShape shape, NShape link)
		{
			return shape != null && shape.Document != null && shape.Document == link.Document;
		}
	}
}
