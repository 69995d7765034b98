using System;

namespace CaldaTro.Common.Parts.Diagram
{
	/// <summary>
	/// The diagram editor attached to a diagram part: it shows the part's graph, hands back the
	/// edited graph, saves the modules whose diagrams changed and says when it closes.
	/// </summary>
	public interface IDiagramEditor
	{
		Graph Graph { get; }
		bool IsDirty { get; set; }

		void LoadFromGraph(Graph graph);
		void SaveChangedModules();

		event EventHandler<EventArgs> AfterCloseEditor;
	}
}
