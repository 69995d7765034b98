// Stand-in for the team's build queue server, which this tree doesn't hold: it serves 151's IQueue contract
// over basic HTTP at <address>QueueService.svc and keeps, in memory, the items Put into it. Every read picks
// items through the contract's QueueFilter.Match; Get and GetAll take them out, Peek and PeekAll leave them.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Contracts;

namespace QueueServer
{
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
	public class QueueService : IQueue
	{
		readonly List<QueueItem> m_items = new List<QueueItem>();

		public void Put(QueueItem item)
		{
			lock (m_items)
				m_items.Add(item);
		}

		public QueueItem Get(QueueFilter filter)
		{
			lock (m_items)
			{
				QueueItem item = m_items.Find((filter ?? new QueueFilter()).Match);
				m_items.Remove(item);
				return item;
			}
		}

		public IList<QueueItem> GetAll(QueueFilter filter)
		{
			lock (m_items)
			{
				List<QueueItem> items = m_items.FindAll((filter ?? new QueueFilter()).Match);
				m_items.RemoveAll(items.Contains);
				return items;
			}
		}

		public QueueItem Peek(QueueFilter filter)
		{
			lock (m_items)
				return m_items.Find((filter ?? new QueueFilter()).Match);
		}

		public IList<QueueItem> PeekAll(QueueFilter filter)
		{
			lock (m_items)
				return m_items.FindAll((filter ?? new QueueFilter()).Match);
		}

		/// <summary>
		/// Hosts a new queue at the address (e.g. http://127.0.0.1:8099/), with the binding limits the client uses.
		/// </summary>
		public static ServiceHost Start(string address)
		{
			var binding = new BasicHttpBinding();
			binding.MaxReceivedMessageSize = 1073741824L;
			binding.MaxBufferSize = 1073741824;
			binding.ReaderQuotas.MaxStringContentLength = 1073741824;
			var host = new ServiceHost(new QueueService(), new Uri(address.EndsWith("/") ? address : address + "/"));
			host.AddServiceEndpoint(typeof(IQueue), binding, "QueueService.svc");
			host.Open();
			return host;
		}
	}
}
