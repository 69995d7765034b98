using Northwoods.Go;

namespace Jalnora.Aldanix.Diagram.UI
{
	// The diagram view's mouse tools, put in place of the view's own tools by DiagramView.Initialize.

	public class ToolDragging : GoToolDragging
	{
		public ToolDragging(GoView view) : base(view) { }
	}

	public class ToolRubberBanding : GoToolRubberBanding
	{
		public ToolRubberBanding(GoView view) : base(view) { }
	}

	public class ToolSelecting : GoToolSelecting
	{
		public ToolSelecting(GoView view) : base(view) { }
	}

	public class ToolResizing : GoToolResizing
	{
		public ToolResizing(GoView view) : base(view) { }
	}

	public class ToolLinkingNew : GoToolLinkingNew
	{
		public ToolLinkingNew(GoView view) : base(view) { }
	}

	public class ToolRelinking : GoToolRelinking
	{
		public ToolRelinking(GoView view) : base(view) { }
	}
}
