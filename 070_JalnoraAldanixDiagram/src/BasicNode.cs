/*
 * A diagram node that, when built new, gets four ports with fixed ids, one for the middle of each
 * side. Each port is exposed through a property that looks it up by id on first use and then keeps
 * the result.
 */
using System;
using System.Runtime.Serialization;

using Jalnora.Common.Properties;
using Jalnora.Common.Framework.Storage;
using Jalnora.Udm.Framework;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Framework.Commands;


namespace Jalnora.Aldanix.Diagram
{
	[Serializable]
	public class BasicNode : DiagramNode
	{
		public const int MIDDLE_TOP_PORT_ID = 1;
		public const int MIDDLE_BOTTOM_PORT_ID = 2;
		public const int MIDDLE_LEFT_PORT_ID = 3;
		public const int MIDDLE_RIGHT_PORT_ID = 4;

		IDiagramPort m_MiddleLeftPort;
		IDiagramPort m_MiddleRightPort;
		IDiagramPort m_MiddleTopPort;
		IDiagramPort m_MiddleBottomPort;

		public BasicNode()
			: base()
		{
			DiagramPort port1;

			// Ports are added bottom, top, left, right, but the getters find them by id, so this
			// order does not matter to them.
			port1 = new DiagramPort() { Id = MIDDLE_BOTTOM_PORT_ID };
			this.AddPort(port1);

			port1 = new DiagramPort() { Id = MIDDLE_TOP_PORT_ID };
			this.AddPort(port1);

			port1 = new DiagramPort() { Id = MIDDLE_LEFT_PORT_ID };
			this.AddPort(port1);

			port1 = new DiagramPort() { Id = MIDDLE_RIGHT_PORT_ID };
			this.AddPort(port1);
		}

		/// <summary>
		/// No ports are added here and the cached port fields start null, so each getter finds its
		/// port through GetPortById on first use.
		/// </summary>
		public BasicNode(SerializationInfo information, StreamingContext context)
			: base(information, context)
		{ }

		public IDiagramPort MiddleLeftPort
		{
			// A null lookup result is not stored, so the lookup repeats on each call until it
			// returns a port.
			get { return m_MiddleLeftPort != null ? m_MiddleLeftPort : (m_MiddleLeftPort = this.GetPortById(MIDDLE_LEFT_PORT_ID)); }
		}

		public IDiagramPort MiddleRightPort
		{
			get { return m_MiddleRightPort != null ? m_MiddleRightPort : (m_MiddleRightPort = this.GetPortById(MIDDLE_RIGHT_PORT_ID)); }
		}

		public IDiagramPort MiddleTopPort
		{
			get { return m_MiddleTopPort != null ? m_MiddleTopPort : (m_MiddleTopPort = this.GetPortById(MIDDLE_TOP_PORT_ID)); }
		}

		public IDiagramPort MiddleBottomPort
		{
			get { return m_MiddleBottomPort != null ? m_MiddleBottomPort : (m_MiddleBottomPort = this.GetPortById(MIDDLE_BOTTOM_PORT_ID)); }
		}
	}
}
