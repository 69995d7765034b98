using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using Jalnora.Common.Properties;

namespace Jalnora.Aldanix.Diagram
{
    /// <summary>
    /// Represents a CompositeElement which, unlike a CompositeElement, is attachable and which
    /// has links to other nodes.
    /// All nodes are CompositeElements, so when a node is added to a diagram, its CompositeElement
    /// behavior is also available.
    /// </summary>
    [Serializable]
    public abstract class DiagramNode : CompositeElement, IDiagramNode
    {
        const string KEY_PORTS = "DiagramPorts";

        List<IDiagramPort> m_Ports;

        #region Constructors

        /// <summary>
        /// Only this constructor initializes m_Ports; the other inherited constructor forms are not
        /// declared on this class.
        /// </summary>
        public DiagramNode()
        {
            m_Ports = new List<IDiagramPort>();
        }

        /// <summary>
        /// Serialization constructor.
        /// Because CompositeElementCompartment.Parent isn't necessarily set at this point,
        /// it's important to restore the transient m_Compartment back-reference
        /// by subclassing OnDeserialization.
        /// </summary>
        public DiagramNode(SerializationInfo information, StreamingContext context)
            : base(information, context)
        {
            m_Ports = (List<IDiagramPort>)information.GetValue(KEY_PORTS, typeof(List<IDiagramPort>));
        }

        #endregion

        /// <summary>
        /// Gets the number of links attached to this node, including incoming and outgoing links.
        /// </summary>
        public int LinksCount
        {
            get
            {
                // Every port must be a DiagramPort; any other IDiagramPort makes Cast throw on
                // enumeration.
                return m_Ports.Cast<DiagramPort>().Sum(port => port.LinksCount);
            }
        }

        /// <summary>
        /// Gets the number of incoming links.
        /// </summary>
        public int IncomingLinksCount
        {
            get
            {
                return m_Ports.Cast<DiagramPort>().Sum(port => port.IncomingLinksCount);
            }
        }

        /// <summary>
        /// Gets the number of outgoing links.
        /// </summary>
        public int OutgoingLinksCount
        {
            get
            {
                return m_Ports.Cast<DiagramPort>().Sum(port => port.OutgoingLinksCount);
            }
        }

        public IEnumerable<IDiagramLink> Links
        {
            get
            {
                foreach (DiagramPort port in m_Ports) foreach (IDiagramLink link in port.Links) yield return link;
            }
        }

        /// <summary>
        /// Gets incoming links.
        /// </summary>
        public IEnumerable<IDiagramLink> IncomingLinks
        {
            get
            {
                return GetLinks(true);
            }
        }

        /// <summary>
        /// Gets outgoing links.
        /// </summary>
        public IEnumerable<IDiagramLink> OutgoingLinks
        {
            get
            {
                return GetLinks(false);
            }
        }

        /// <summary>
        /// Gets the nodes linked to this node by incoming links.
        /// </summary>
        public IEnumerable<IDiagramNode> SourceNodes
        {
            get
            {
                return GetNodes(true);
            }
        }

        /// <summary>
        /// Gets the nodes linked from this node by outgoing links.
        /// </summary>
        public IEnumerable<IDiagramNode> DestinationNodes
        {
            get
            {
                return GetNodes(false);
            }
        }

        public override PropertiesObjectEx Copy(CopyDictionary env)
        {
            // NOTE: Be sure to add env[this] = copyNode before calling Copy()
            // on any of the ports. Otherwise, there will be infinite recursion
            // because they'll copy their nodes, causing the node to be copied
            // again, and so on.
            DiagramNode copy = (DiagramNode)base.Copy(env);
            // The port list copied by base.Copy is replaced so the copy owns only freshly copied
            // ports.
            copy.m_Ports = new List<IDiagramPort>();

            // Copies ports.
            foreach (IDiagramPort port in this.Ports)
            {
                PropertiesObjectEx p = port as PropertiesObjectEx;
                if (port != null)
                {
                    IDiagramPort copyPort = (IDiagramPort)p.Copy(env);
                    // Each copied port is bound to the new node, not to the original one.
                    copyPort.Node = copy;
                    copy.m_Ports.Add(copyPort);
                }
            }

            return copy;
        }

        #region Protected Members

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue(KEY_PORTS, m_Ports);
        }

        #endregion

        #region Private Members

        IEnumerable<IDiagramNode> GetNodes(bool source)
        {
            // Used as a set, so a node reached by several links is yielded once, in first-seen
            // order.
            Dictionary<IDiagramNode, object> nodes = new Dictionary<IDiagramNode, object>();
            foreach (DiagramPort port in m_Ports)
            {
                IEnumerable<IDiagramLink> links = source ? port.IncomingLinks : port.OutgoingLinks;
                foreach (IDiagramLink link in links)
                {
                    // For incoming links the neighbour is the source port; links with no port at
                    // that end are skipped.
                    IDiagramPort otherPort = source ? link.FromPort : link.ToPort;
                    if (otherPort != null)
                    {
                        IDiagramNode otherNode = otherPort.Node;
                        if (!nodes.ContainsKey(otherNode))
                        {
                            nodes[otherNode] = null;
                            yield return otherNode;
                        }
                    }
                }
            }
        }

        IEnumerable<IDiagramLink> GetLinks(bool incoming)
        {
            foreach (DiagramPort port in m_Ports)
            {
                IEnumerable<IDiagramLink> links = incoming ? port.IncomingLinks : port.OutgoingLinks;
                foreach (IDiagramLink link in links)
                {
                    yield return link;
                }
            }
        }
        #endregion

        #region IDiagramNode Membersg

        public override void OnDeserialization(object sender)
        {
            base.OnDeserialization(sender);

            // Because IDiagramPort.Node is a back-reference that's not serialized, restore it here.
            foreach (IDiagramPort port in m_Ports)
            {
                // Ports were deserialized without their node reference, so it is set after base
                // restores the compartments.
                port.Node = this;
            }
        }

        public IEnumerable<IDiagramPort> Ports
        {
            get
            {
                return m_Ports;
            }
        }

        public virtual void AddPort(IDiagramPort port)
        {
            // Assigns the smallest positive id not yet in use, so ids freed by RemovePort are
            // reused; for ids 1 and 3, the new port gets 2.
            int id = 1;
            while (m_Ports.Find(p => p.Id == id) != null) id++;
            port.Id = id;
            m_Ports.Add(port);
            port.Node = this;
        }

        public virtual bool RemovePort(IDiagramPort port)
        {
            if (m_Ports.Remove(port))
            {
                // The port is detached only when it was actually in this node's list.
                port.Node = null;
                return true;
            }
            return false;
        }

        public IDiagramPort GetPortById(int id)
        {
            return m_Ports.Cast<DiagramPort>().FirstOrDefault(port => port.Id == id);
        }

        #endregion
    }
}
