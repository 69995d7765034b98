using System.Drawing;
using Northwoods.Go;

namespace Jalnora.Aldanix.Diagram.UI
{
	/// <summary>
	/// A view object that shows a graphical element of the diagram model and keeps in step with it.
	/// </summary>
	public interface IGraphicalElementDesigner
	{
		GraphicalElement Element { get; set; }
		RectangleF DesignerBounds { get; set; }
		GoObject DesignerObject { get; }
		bool Highlight { get; set; }
		void InitializeFromModel();
		void UpdateFromModel(GraphicalElementPropertyValueChangedEventArgs args);
		PointF GetProjectedPointInContour(PointF point);
	}

	/// <summary>
	/// The designer of a diagram node: it makes the port designers through which links join it.
	/// </summary>
	public interface IDiagramNodeDesigner : IGraphicalElementDesigner, IGoNode
	{
		IDiagramPortDesigner CreatePortDesigner(PointF position);
		IDiagramPortDesigner GetPortDesignerByModelId(int id);
	}

	/// <summary>
	/// The designer of a port of a node, placed relative to the node's bounds.
	/// </summary>
	public interface IDiagramPortDesigner : IGraphicalElementDesigner, IGoPort
	{
		PointF RelativePosition { get; set; }
	}

	/// <summary>
	/// The designer of a diagram link.
	/// </summary>
	public interface IDiagramLinkDesigner : IGraphicalElementDesigner, IGoLink
	{
	}

	/// <summary>
	/// Decides which node designers a link being drawn may start from and end at.
	/// </summary>
	public interface IDiagramLinkDesignerValidator
	{
		bool IsValidFrom(IDiagramNodeDesigner fromDesigner);
		bool IsValidTo(IDiagramNodeDesigner toDesigner);
	}

	/// <summary>
	/// The designer of a composite element, made of compartments.
	/// </summary>
	public interface ICompositeElementDesigner : IGraphicalElementDesigner
	{
		System.Collections.Generic.IEnumerable<ICompositeElementCompartmentDesigner> GetCompartmentsDesigners();
		ICompositeElementCompartmentDesigner GetCompartmentDesignerById(string id);
	}

	/// <summary>
	/// A compartment of a composite element's designer, holding the designers of its elements.
	/// </summary>
	public interface ICompositeElementCompartmentDesigner
	{
		string Id { get; }
		ICompositeElementDesigner CompositeElementDesigner { get; }
		System.Collections.Generic.IEnumerable<IGraphicalElementDesigner> GetElementDesigners();
	}

	/// <summary>
	/// Gives a text shape the largest bounds it may take while it is edited.
	/// </summary>
	public interface ITextShapeBoundsController
	{
		RectangleF GetMaxBounds();
	}

	/// <summary>
	/// A view object that accepts objects dragged over it and dropped on it.
	/// </summary>
	public interface IDragDropTarget
	{
		bool IsInDropArea(PointF point);
		void OnDragOver(System.Windows.Forms.DragEventArgs args, DiagramView view, bool external);
		bool OnDropOver(System.Windows.Forms.DragEventArgs args, DiagramView view, bool external);
		void OnDragLeave();
	}

	/// <summary>
	/// How a change reached the view document: done, undone or redone.
	/// </summary>
	public enum ModelChangeType
	{
		Do,
		Undo,
		Redo,
		// The name 074's view document gives the undo of a change.
		DELETE = Undo
	}
}
