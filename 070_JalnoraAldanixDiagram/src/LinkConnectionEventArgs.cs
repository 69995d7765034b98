/*
 * Event data for a link connecting to or disconnecting from a port, with an IsFrom flag supplied
 * by whoever raises the event.
 */
using System;

namespace Jalnora.Aldanix.Diagram
{
	public class LinkConnectionEventArgs : EventArgs
	{
		public LinkConnectionEventArgs()
		{
			
		}

		public LinkConnectionEventArgs(IDiagramLink link, IDiagramPort port, bool isFrom)
		{
			Link = link;
			Port = port;
			IsFrom = isFrom;
		}

		public IDiagramLink Link { get; set; }

		public IDiagramPort Port { get; set; }

		public bool IsFrom { get; set; }

	}
}
