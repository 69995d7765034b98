using System.Drawing;
using Jalnora.Architecture.Common.Comparer;

namespace Jalnora.Architecture.UI.Framework.Services.Comparer
{
	/// <summary>
	/// A node of a structure compared side by side: its kind, the id it is matched by on the other
	/// side, the text of each column, an icon or image, the child nodes, the extended information
	/// compared when the columns are equal, and the result of the comparison.
	/// </summary>
	public class StructNode
	{
		private readonly StructNodes m_Nodes = new StructNodes();

		public StructNode(string type, string id, string[] data)
		{
			Type = type;
			Id = id;
			Data = data ?? new string[0];
			NodeType = NodeType.Equal;
		}

		public StructNode(string type, string id, string[] data, Image image)
			: this(type, id, data)
		{
			Image = image;
		}

		public StructNode(string type, string id, string[] data, Icon icon)
			: this(type, id, data)
		{
			Icon = icon;
		}

		public StructNode(string type, string id, string text, Image image)
			: this(type, id, new[] { text }, image)
		{
		}

		public StructNode(string type, string id, string text, Icon icon)
			: this(type, id, new[] { text }, icon)
		{
		}

		public string Type { get; private set; }

		public string Id { get; private set; }

		/// <summary>
		/// The id the node was built with, which the callers key their own maps by.
		/// </summary>
		public string BaseKey
		{
			get { return Id; }
		}

		public string[] Data { get; private set; }

		public string Text
		{
			get { return Data.Length > 0 ? Data[0] : string.Empty; }
		}

		public Image Image { get; set; }

		public Icon Icon { get; set; }

		public StructNodes Nodes
		{
			get { return m_Nodes; }
		}

		/// <summary>
		/// What the node holds beyond its columns (as its properties); compared when the columns
		/// are equal.
		/// </summary>
		public ExtendedInfo ExtendedInfo { get; set; }

		public bool ShowExtendedInfo
		{
			get { return ExtendedInfo != null; }
		}

		public string ExtendedInfoString
		{
			get { return ExtendedInfo != null ? ExtendedInfo.ToString() : string.Empty; }
		}

		/// <summary>
		/// The result of the comparison with the node of the other side.
		/// </summary>
		public NodeType NodeType { get; set; }

		/// <summary>
		/// The number of nodes of the subtree, this one included.
		/// </summary>
		public int Size
		{
			get
			{
				int size = 1;
				foreach (StructNode node in m_Nodes)
					size += node.Size;
				return size;
			}
		}

		/// <summary>
		/// Nodes match when they are of the same kind and have the same id.
		/// </summary>
		public string Key
		{
			get { return Type + "/" + Id; }
		}
	}
}
