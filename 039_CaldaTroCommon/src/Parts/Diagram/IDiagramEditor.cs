using System;

namespace CaldaTro.Common.Parts.Diagram
{
	/// <summary>
	/// The editor showing a diagram part: it loads the part's graph, keeps its own dirty state,
	/// saves the modules it changed and tells the part when it closes.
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
