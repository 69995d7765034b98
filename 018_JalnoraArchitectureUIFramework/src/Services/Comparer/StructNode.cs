using System.Collections.Generic;
using System.Drawing;

namespace Jalnora.Architecture.UI.Framework.Services.Comparer
{
	/// <summary>
	/// A node of a structure compared side by side: its kind, the id it is matched by on the other
	/// side, the text of each column, an image, the child nodes, and the properties compared when
	/// the node is expanded ("name = value" lines).
	/// </summary>
	public class StructNode
	{
		private readonly StructNodes m_Nodes = new StructNodes();

		public StructNode(string type, string id, string[] data, Image image)
		{
			Type = type;
			Id = id;
			Data = data ?? new string[0];
			Image = image;
		}

		public StructNode(string type, string id, string text, Image image)
			: this(type, id, new[] { text }, image)
		{
		}

		public StructNode(string type, string id, string text, Icon icon)
			: this(type, id, new[] { text }, icon != null ? icon.ToBitmap() : null)
		{
		}

		public string Type { get; private set; }

		public string Id { get; private set; }

		public string[] Data { get; private set; }

		public string Text
		{
			get { return Data.Length > 0 ? Data[0] : string.Empty; }
		}

		public Image Image { get; private set; }

		public StructNodes Nodes
		{
			get { return m_Nodes; }
		}

		public IList<string> ExtendedInfo { get; set; }

		/// <summary>
		/// Nodes match when they are of the same kind and have the same id.
		/// </summary>
		public string Key
		{
			get { return Type + "/" + Id; }
		}
	}
}
