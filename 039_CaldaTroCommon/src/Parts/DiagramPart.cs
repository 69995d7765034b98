/*
 * Stores a KB object's diagram as a Graph. The graph is loaded lazily from binary part data, or
 * from KMW, and a default graph is built when none exists. While an editor is attached, the
 * editor's graph and dirty flag take the place of the stored graph and the base mode: Graph, Mode
 * and serialization all read from the editor. Attaching loads the stored graph into the editor.
 * Detaching a dirty editor marks the part Modified. The binary data goes through a nested
 * SerializationBinder that maps type names recorded under Packages.Diagram.DOM and the
 * jalnora.packages.diagram assembly onto this assembly.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Common.Diagnostics;
using System.Windows.Forms;
using CaldaTro.Common.Resources;
using System.Xml.XPath;
using System.Drawing;
using Jalnora.Common.Helpers.Xml;
using CaldaTro.Common.Parts.Diagram;
using Jalnora.Architecture.Common;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Architecture.Common.Services;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using Jalnora.Common;
using System.Reflection;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Helpers.Structure;
using Module = Jalnora.Architecture.Common.Objects.Module;

namespace CaldaTro.Common.Parts
{
	[Guid("a5e6a251-2df0-44d8-adab-1da237574326")]
	[KBObjectPartDescriptor("Diagram", "CaldaTro.Common.Resources.Images, Diagram")]
	public class DiagramPart : KBObjectPart
	{
		/// <summary>
		/// Holds at most one attached editor. Null means the part uses its own graph.
		/// </summary>
		private CaldaTro.Common.Parts.Diagram.IDiagramEditor Editor;

		public DiagramPart(KBObject kbObject)
			: base(DiagramPart.TypeGuid, kbObject)
		{
		}

		#region Internal

		/// <summary>
		/// Comes from the Guid attribute on this class, and is passed to the base constructor as
		/// the part type.
		/// </summary>
		public static Guid TypeGuid
		{
			get { return typeof(DiagramPart).GUID; }
		}

		private void UpdateEditor()
		{
			UpdateEditor(MyGraph);
		}

		private void UpdateEditor(Graph graph)
		{
			if (Editor != null)
			{
				Editor.LoadFromGraph(graph);
			}
		}

		private void SetEditorDirty(bool set)
		{
			if (Editor != null)
				Editor.IsDirty = set;
		}

		#endregion

		#region Editor proxy methods

		/// <summary>
		/// Throws if an editor is already attached. The dirty flag is cleared after the graph is
		/// loaded, so loading never counts as an edit.
		/// </summary>
		public void AttachEditor(CaldaTro.Common.Parts.Diagram.IDiagramEditor editor)
		{
			if (Editor != null)
				throw new GxException(Messages.ExDiagramNotAttachMoreThanOneEditor);
			Editor = editor;
			// Closing the editor detaches it through AfterCloseEditor.
			Editor.AfterCloseEditor += new EventHandler<EventArgs>(AfterCloseEditor);
			UpdateEditor(MyGraph);
			Editor.IsDirty = false;
		}

		void AfterCloseEditor(object sender, EventArgs args)
		{
			DetachEditor(Editor);
		}

		/// <summary>
		/// Only the editor that is attached now is detached; any other argument does nothing.
		/// Unsaved edits are kept by marking the part Modified before the reference is dropped.
		/// </summary>
		public void DetachEditor(CaldaTro.Common.Parts.Diagram.IDiagramEditor  editor)
		{
			if (Editor == editor)
			{
				if (Editor.IsDirty)
					SetModeModified(Jalnora.Udm.Framework.Entity.Modification.Modified, null);
				// The removal works even though it uses a new delegate, because delegates with the
				// same target and method are equal.
				Editor.AfterCloseEditor -= new EventHandler<EventArgs>(AfterCloseEditor);
				Editor = null;
			}
		}

		#endregion

		#region Model properties

		Graph myGraph;
		/// <summary>
		/// Runs any pending deserialization first. If there is still no graph, it builds the
		/// default one, so this getter does not return null.
		/// </summary>
		private Graph MyGraph
		{
			get
			{
				EnsureDeserialization();
				if (myGraph == null)
					CreateNewGraph();
				return myGraph;
			}
			set
			{
				myGraph = value;
			}
		}

		/// <summary>
		/// Builds one new active layer. For a Module object it adds an expanded ModuleNode for the
		/// module at (25,25), 150 wide and 1 high, that refers to the module's key.
		/// </summary>
		private void CreateNewGraph()
		{
			myGraph = new Graph();
			Layer layer = new Layer(Guid.NewGuid());
			myGraph.Layers.Add(layer);
			myGraph.ActiveLayerId = layer.Id;
			if(KBObject is Module)
				layer.Nodes.Add(new ModuleNode(((Module)KBObject).Guid) { Bounds= new RectangleF(25,25,150,1), KBObjectReference = new KBObjectReference(((Module)KBObject).Key), Expanded = true});
		}

		[KmwElement]
		public Graph Graph
		{
			get
			{
				if (Editor != null)
					return Editor.Graph;

				return MyGraph;
			}
		}

		/// <summary>
		/// Removed always wins. Otherwise an attached editor decides, with dirty meaning Modified
		/// and clean meaning Unchanged, and the base mode is ignored.
		/// </summary>
		public override Mode Mode
		{
			get
			{
				if (base.Mode == Mode.Removed) //If it's removed, the editor may be dirty, but the graph will be saved never
					return Mode.Removed;
				if (Editor != null)
					return Editor.IsDirty ? Mode.Modified : Mode.Unchanged;
				return base.Mode;

			}
			// Keeps the editor in step with the mode. For example, setting Unchanged after a save
			// clears the editor's dirty flag, and any other mode sets it.
			set
			{
				base.Mode = value;
				this.SetEditorDirty(value != Mode.Unchanged);
			}
		}
 
		#endregion

		#region Wiki Impl

		/// <summary>
		/// Walks every node in every layer of the current Graph lazily. Only KBObjectNodes with a
		/// non-null reference yield a key.
		/// </summary>
		private IEnumerable<EntityKey> GetReferencedEntities()
		{
			foreach (Layer layer in Graph.Layers)
			{
				foreach (Node node in layer.Nodes)
				{
					if (node is KBObjectNode)
					{
						KBObjectReference reference = ((KBObjectNode)node).KBObjectReference;
						if (reference != null)
							yield return reference.EntityKey;
					}
				}
			}
		}

		/// <summary>
		/// Reports each referenced entity as a weak reference from this part's KB object, with the
		/// value 1 passed as the fourth argument.
		/// </summary>
		public override IEnumerable<Jalnora.Udm.Framework.References.EntityReference> GetPartReferences()
		{
			foreach (EntityKey key in GetReferencedEntities())
			{
				yield return new Jalnora.Udm.Framework.References.EntityReference(KBObject.Model, KBObject.Key, key, 1, Jalnora.Udm.Framework.References.ReferenceType.Weak);
			}
		}
		#endregion

		#region KBObjectPart overrides

		/// <summary>
		/// Restores the previous cursor in the finally block, even when the conversion throws.
		/// </summary>
		protected override byte[] SerializeData()
		{
			byte[] retVal;
			Cursor cCursor = Cursor.Current;
			Cursor.Current=Cursors.WaitCursor;
			try
			{
				retVal = Jalnora.Common.Helpers.Convert.ToByteArray(Graph, null);
			}
			finally
			{
				Cursor.Current = cCursor;
			}
			return retVal;
		}

		/// <summary>
		/// Lets an attached editor save the modules it changed before the KB object itself is
		/// saved.
		/// </summary>
		protected internal override void BeforeSaveKBObject()
		{
			if (Editor != null)
			{
				Editor.SaveChangedModules();
			}

		}

		/// <summary>
		/// If the data does not hold a Graph, MyGraph is set to null. UpdateEditor then reads
		/// MyGraph, which creates the default graph and loads that into the editor.
		/// </summary>
		protected override void DeserializeData(byte[] data)
		{
			Cursor cCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				MyGraph = Graph.Deserialize(data,null,DeserializationBinder.Binder);
				UpdateEditor();
			}
			finally
			{
				Cursor.Current = cCursor;
			}
		}
		#endregion

		#region KMW

		/// <summary>
		/// When there is no Graph element, the part gets a Graph with no layers, because
		/// EnsureLayer runs only inside the graph's import. The result of the graph's import is not
		/// checked, and this method always returns true.
		/// </summary>
		internal bool KmwImport(KBModel model, IReferenceResolver resolver, XPathNavigator partNavigator)
		{
			Graph graph = new Graph();

			XPathNavigator node;
			if (XPathNavHelper.SelectSingleNode(partNavigator, "Graph", out node))
				graph.KmwImport(model, resolver, node);

			myGraph = graph;
			return true;
		}


		/// <summary>
		/// Rewrites type and assembly names found in the stored binary data so they resolve against
		/// this assembly.
		/// </summary>
		private sealed class DeserializationBinder : SerializationBinder
		{
			private static DeserializationBinder m_Binder;

			public static DeserializationBinder Binder
			{
				get
				{
					if (m_Binder == null)
					{
						m_Binder = new DeserializationBinder();
					}
					return m_Binder;
				}
			}

			/// <summary>
			/// Captures everything before the first comma, which is the simple assembly name. A
			/// name with no comma does not match.
			/// </summary>
			private System.Text.RegularExpressions.Regex m_AssemblyNameRegex = new System.Text.RegularExpressions.Regex(@"(?<name>^.*?),.*");
			/// <summary>
			/// Matches one generic argument in the form type[[itemtype,assembly]]. Both captures
			/// stop at the first comma and the first "]]".
			/// </summary>
			private System.Text.RegularExpressions.Regex m_GenericItemTypeRegex = new System.Text.RegularExpressions.Regex(@"(?<type>.*?)\[\[(?<itemtype>.*?),(?<assembly>.*?)]]");

			/// <summary>
			/// Example: "Jalnora.Packages.Diagram, Culture=neutral" captures
			/// "Jalnora.Packages.Diagram". Lowercased, that equals the target name, so the value
			/// becomes this assembly's full name. Every other value is returned unchanged.
			/// </summary>
			private string ConvertAssemblyInfo(string value)
			{
				string result = value;
				Match m = m_AssemblyNameRegex.Match(value);
				if (m.Success)
				{
					if (m.Groups["name"].Value.Trim().ToLower() == "jalnora.packages.diagram")
					{
						result = typeof(DeserializationBinder).Assembly.FullName;
					}
				}
				return result;
			}

			private string ConvertTypeName(string value)
			{
				// A plain substring replacement, applied wherever the old namespace text appears.
				return value.Replace("Packages.Diagram.DOM", "CaldaTro.Common.Parts.Diagram");
			}

			/// <summary>
			/// Example: "List`1[[Packages.Diagram.DOM.Layer, Jalnora.Packages.Diagram,
			/// Culture=neutral]]" becomes CaldaTro.Common.Parts.Diagram.Layer, with its assembly
			/// part replaced by this assembly's full name. The outer assembly name is then
			/// converted the same way.
			/// </summary>
			public override Type BindToType(string assemblyName, string typeName)
			{
				typeName = ConvertTypeName(typeName);
				Match m = m_GenericItemTypeRegex.Match(typeName);
				if (m.Success)
				{
					typeName = string.Format("{0}[[{1}, {2}]]", m.Groups["type"], m.Groups["itemtype"].Value, ConvertAssemblyInfo(m.Groups["assembly"].Value));
				}

				assemblyName = ConvertAssemblyInfo(assemblyName);
				string fullName = Assembly.CreateQualifiedName(assemblyName, typeName);
				// Type.GetType returns null, without throwing, when the qualified name cannot be
				// resolved.
				return System.Type.GetType(fullName);
			}

		}

		#endregion
	}
}
