using System;
using System.Runtime.Serialization;

namespace Jalnora.Aldanix.Diagram
{
	/// <summary>
	/// A link of the diagram: it goes from a port of one node to a port of another. Setting an end
	/// takes the link off the old port, puts it on the new one and tells the document.
	/// </summary>
	[Serializable]
	public class DiagramLink : DiagramElement, IDiagramLink
	{
		private const string KEY_FROM_PORT = "FromPort";
		private const string KEY_TO_PORT = "ToPort";

		private IDiagramPort m_FromPort;
		private IDiagramPort m_ToPort;

		public DiagramLink()
		{
		}

		public DiagramLink(SerializationInfo information, StreamingContext context)
			: base(information, context)
		{
			FromPort = (IDiagramPort)information.GetValue(KEY_FROM_PORT, typeof(IDiagramPort));
			ToPort = (IDiagramPort)information.GetValue(KEY_TO_PORT, typeof(IDiagramPort));
		}

		/// <summary>
		/// A link's graphical properties also hold the points of its route.
		/// </summary>
		protected override GraphicalProperties CreateGraphicalProperties()
		{
			return new PathGraphicalProperties();
		}

		public IDiagramPort FromPort
		{
			get { return m_FromPort; }
			set { SetPort(ref m_FromPort, value, true); }
		}

		public IDiagramPort ToPort
		{
			get { return m_ToPort; }
			set { SetPort(ref m_ToPort, value, false); }
		}

		public IDiagramNode From
		{
			get { return m_FromPort != null ? m_FromPort.Node : null; }
		}

		public IDiagramNode To
		{
			get { return m_ToPort != null ? m_ToPort.Node : null; }
		}

		private void SetPort(ref IDiagramPort field, IDiagramPort port, bool isFrom)
		{
			if (ReferenceEquals(field, port))
				return;

			IDiagramPort oldPort = field;
			field = port;
			DiagramDocument document = Document;

			if (oldPort is DiagramPort)
				((DiagramPort)oldPort).RemoveLink(this, isFrom);
			if (oldPort != null && document != null)
				document.FireLinkDisconnected(this, oldPort, isFrom);

			if (port is DiagramPort)
				((DiagramPort)port).AddLink(this, isFrom);
			if (port != null && document != null)
				document.FireLinkConnected(this, port, isFrom);
		}

		public override PropertiesObjectEx Copy(CopyDictionary env)
		{
			DiagramLink copy = (DiagramLink)base.Copy(env);
			// The ends are set once the nodes (and so their ports) have been copied too.
			env.Delayeds.Add(this);
			return copy;
		}

		public override void CopyDelayed(CopyDictionary env, PropertiesObjectEx newObj)
		{
			base.CopyDelayed(env, newObj);
			DiagramLink copy = (DiagramLink)newObj;
			copy.FromPort = CopiedPort(env, m_FromPort);
			copy.ToPort = CopiedPort(env, m_ToPort);
		}

		private static IDiagramPort CopiedPort(CopyDictionary env, IDiagramPort port)
		{
			PropertiesObjectEx node = port != null ? port.Node as PropertiesObjectEx : null;
			PropertiesObjectEx copiedNode;
			if (node == null || !env.TryGetValue(node, out copiedNode))
				return port;
			return ((IDiagramNode)copiedNode).GetPortById(port.Id);
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue(KEY_FROM_PORT, m_FromPort);
			info.AddValue(KEY_TO_PORT, m_ToPort);
		}
	}
}
