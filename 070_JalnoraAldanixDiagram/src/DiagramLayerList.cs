using System;
using System.Collections.Generic;

namespace Jalnora.Aldanix.Diagram
{
	/// <summary>
	/// The layers of a diagram document; new elements go to the default layer.
	/// </summary>
	[Serializable]
	public class DiagramLayerList : List<DiagramLayer>
	{
		private DiagramDocument m_Document;
		private DiagramLayer m_DefaultLayer;

		public DiagramLayerList(DiagramDocument document)
		{
			m_Document = document;
		}

		public DiagramDocument Document
		{
			get { return m_Document; }
			internal set { m_Document = value; }
		}

		public DiagramLayer DefaultLayer
		{
			get { return m_DefaultLayer; }
			set { m_DefaultLayer = value; }
		}

		public DiagramLayer GetLayerById(int id)
		{
			return Find(layer => layer.Id == id);
		}

		/// <summary>
		/// Empties every layer (taking their elements out of the document) and drops the layers.
		/// </summary>
		public new void Clear()
		{
			foreach (DiagramLayer layer in ToArray())
				layer.Clear();
			base.Clear();
			m_DefaultLayer = null;
		}
	}
}
