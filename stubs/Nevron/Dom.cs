// Stand-in for Nevron Diagram (see Nevron.csproj): the node tree (nodes, child collections, filters, node lists),
// the document root with its change events and the event argument types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Nevron.Dom
{
	public interface INNode
	{
		Guid UniqueId { get; }
		INNode ParentNode { get; }
	}

	/// <summary>An element a tool can work on (a shape, a layer, the document).</summary>
	public interface INElement : INNode
	{
	}

	public abstract class NFilter
	{
		public abstract bool Filter(object obj);
	}

	public class NInstanceOfTypeFilter : NFilter
	{
		private readonly Type type;
		public NInstanceOfTypeFilter(Type type) { this.type = type; }
		public override bool Filter(object obj) { return obj != null && type.IsInstanceOfType(obj); }
	}

	public class NNodeList : IEnumerable
	{
		private readonly List<INNode> items = new List<INNode>();
		public NNodeList() { }
		internal NNodeList(IEnumerable<INNode> nodes) { items.AddRange(nodes); }
		public int Count { get { return items.Count; } }
		public INNode this[int index] { get { return items[index]; } }
		public void Add(INNode node) { items.Add(node); }
		public bool Contains(object node) { return node is INNode && items.Contains((INNode)node); }
		public IEnumerator GetEnumerator() { return items.ToArray().GetEnumerator(); }
	}

	public class NNode : INElement
	{
		private Guid uniqueId = Guid.NewGuid();
		public Guid UniqueId { get { return uniqueId; } set { uniqueId = value; } }
		public INNode ParentNode { get; internal set; }

		/// <summary>The document this node belongs to (the root of its tree), or null.</summary>
		public NDocument Document
		{
			get
			{
				INNode node = this;
				while (node != null && !(node is NDocument))
					node = node.ParentNode;
				return node as NDocument;
			}
		}

		/// <summary>The nodes this node holds (none for a leaf).</summary>
		protected internal virtual IEnumerable<NNode> ChildNodes { get { yield break; } }

		public NNodeList Descendants(NFilter filter)
		{
			NNodeList result = new NNodeList();
			AddDescendants(this, filter, result);
			return result;
		}

		private static void AddDescendants(NNode node, NFilter filter, NNodeList result)
		{
			foreach (NNode child in node.ChildNodes)
			{
				if (filter == null || filter.Filter(child))
					result.Add(child);
				AddDescendants(child, filter, result);
			}
		}

		public bool IsDescendant(INNode node)
		{
			for (INNode n = node == null ? null : node.ParentNode; n != null; n = n.ParentNode)
				if (n == this)
					return true;
			return false;
		}
	}

	/// <summary>A node holding an ordered list of children.</summary>
	public class NNodeCollection : NNode, IEnumerable
	{
		private readonly List<NNode> children = new List<NNode>();

		protected internal override IEnumerable<NNode> ChildNodes { get { return children.ToArray(); } }

		public virtual void AddChild(INNode node)
		{
			NNode child = (NNode)node;
			children.Add(child);
			child.ParentNode = this;
			NDocument document = Document;
			if (document != null)
				document.NotifyChildAdded(this, child);
		}

		public virtual void RemoveChild(INNode node)
		{
			NNode child = (NNode)node;
			if (!children.Remove(child))
				return;
			NDocument document = Document;
			child.ParentNode = null;
			if (document != null)
				document.NotifyChildRemoved(this, child);
		}

		public void RemoveAllChildren()
		{
			foreach (NNode child in children.ToArray())
				RemoveChild(child);
		}

		public NNodeList Children() { return Children(null); }

		public NNodeList Children(NFilter filter)
		{
			NNodeList result = new NNodeList();
			foreach (NNode child in children.ToArray())
				if (filter == null || filter.Filter(child))
					result.Add(child);
			return result;
		}

		public int ChildrenCount(NFilter filter) { return Children(filter).Count; }

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
	}

	public delegate void NodeEventHandler(NNodeEventArgs args);
	public delegate void DocumentEventHandler(NDocumentEventArgs args);
	public delegate void NodeMouseEventHandler(NNodeMouseEventArgs args);

	public class NNodeEventArgs : EventArgs
	{
		public INNode Node { get; private set; }
		public NNodeEventArgs(INNode node) { Node = node; }
	}

	public class NChildNodeEventArgs : NNodeEventArgs
	{
		public INNode Child { get; private set; }
		public NChildNodeEventArgs(INNode node, INNode child) : base(node) { Child = child; }
	}

	public class NDocumentEventArgs : EventArgs
	{
		public NDocument Document { get; private set; }
		public NDocumentEventArgs(NDocument document) { Document = document; }
	}

	public class NNodeMouseEventArgs : HandledMouseEventArgs
	{
		public INNode Node { get; private set; }
		public bool Processed { get; set; }
		public NNodeMouseEventArgs(INNode node, MouseEventArgs e) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { Node = node; }
	}

	/// <summary>The document's change events; paused events are not raised.</summary>
	public class NDocumentEventSinkService
	{
		private int paused;
		public event DocumentEventHandler DocumentModified;
		public event NodeMouseEventHandler NodeMouseWheel;
		public void Pause() { paused++; }
		public void Resume() { if (paused > 0) paused--; }
		public bool Paused { get { return paused > 0; } }

		internal void RaiseDocumentModified(NDocument document)
		{
			if (!Paused && DocumentModified != null)
				DocumentModified(new NDocumentEventArgs(document));
		}
		internal void RaiseNodeMouseWheel(NNodeMouseEventArgs args)
		{
			if (!Paused && NodeMouseWheel != null)
				NodeMouseWheel(args);
		}
	}

	/// <summary>Keeps no undo steps; only the pause the callers ask for.</summary>
	public class NDocumentHistoryService
	{
		private int paused;
		public void Pause() { paused++; }
		public void Resume() { if (paused > 0) paused--; }
	}

	/// <summary>The root of a node tree.</summary>
	public abstract class NDocument : NNode
	{
		private readonly NDocumentEventSinkService eventSinkService = new NDocumentEventSinkService();
		private readonly NDocumentHistoryService historyService = new NDocumentHistoryService();
		private int updating;

		public NDocumentEventSinkService EventSinkService { get { return eventSinkService; } }
		public NDocumentHistoryService HistoryService { get { return historyService; } }
		public bool IsModified { get; set; }

		public void BeginUpdate() { updating++; }
		public void EndUpdate()
		{
			if (updating > 0)
				updating--;
			if (updating == 0)
				OnModified();
		}
		protected bool Updating { get { return updating > 0; } }

		/// <summary>Marks the document changed and tells its listeners.</summary>
		public void OnModified()
		{
			IsModified = true;
			if (!Updating)
				eventSinkService.RaiseDocumentModified(this);
		}

		protected internal virtual void NotifyChildAdded(NNode parent, NNode child) { OnModified(); }
		protected internal virtual void NotifyChildRemoved(NNode parent, NNode child) { OnModified(); }
	}
}
