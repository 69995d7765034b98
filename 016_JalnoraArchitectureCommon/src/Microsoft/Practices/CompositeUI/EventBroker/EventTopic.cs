/*
 * Keeps one named topic of the event broker: the subscriber methods and the publisher events
 * hooked to it, with both lists guarded by one lock. Firing first asks the work item whether to
 * fire at all. It then copies the live subscriptions under the lock and calls each one outside it,
 * either on the calling thread or on a pool thread. Exceptions from calls on the calling thread
 * are collected for each subscriber, kept unless that subscriber's setting is Ignore, and thrown
 * together once every subscriber has run. Failures on pool threads are only traced.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Reflection;
using System.Threading;

namespace Microsoft.Practices.CompositeUI.EventBroker
{
	/// <summary>
	/// One topic of a <see cref="WorkItem"/>: the methods subscribed to it and the events that
	/// publish it. Firing calls every live subscriber; the exceptions they throw are gathered and
	/// thrown together as an <see cref="EventTopicException"/> unless the subscription ignores them.
	/// </summary>
	internal class EventTopic
	{
		private static readonly TraceSource s_TraceSource = new TraceSource("Microsoft.Practices.CompositeUI.EventBroker");

		private readonly List<SubscriptionInfo> m_Subscriptions = new List<SubscriptionInfo>();
		private readonly List<Publication> m_Publications = new List<Publication>();
		/// <summary>
		/// Guards both lists; every read or change of them takes this lock.
		/// </summary>
		private readonly object m_Lock = new object();

		public EventTopic(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }

		public int SubscriptionCount
		{
			get { lock (m_Lock) { return m_Subscriptions.Count; } }
		}

		public void AddSubscription(SubscriptionInfo subscription)
		{
			lock (m_Lock)
			{
				// Duplicates are found by the list's equality check, so a subscription added twice
				// fires once.
				if (!m_Subscriptions.Contains(subscription))
					m_Subscriptions.Add(subscription);
			}
		}

		public void RemoveSubscriptions(object item)
		{
			lock (m_Lock)
			{
				// Subscribers already collected go too.
				m_Subscriptions.RemoveAll(s => s.Item == null || object.ReferenceEquals(s.Item, item));
			}
		}

		public void AddPublication(object publisher, EventInfo info, Delegate handler)
		{
			lock (m_Lock)
			{
				// The publisher is held weakly, so the topic does not keep it alive; the handler
				// is kept so it can be unhooked later.
				m_Publications.Add(new Publication { Publisher = new WeakReference(publisher), Event = info, Handler = handler });
			}
		}

		/// <summary>
		/// Forgets the publication and returns the handler that was hooked to the event, null
		/// when the publisher's event was not hooked.
		/// </summary>
		public Delegate RemovePublication(object publisher, EventInfo info)
		{
			lock (m_Lock)
			{
				// Publications whose publishers were collected are dropped first, on every
				// removal.
				m_Publications.RemoveAll(p => p.Publisher.Target == null);
				Publication publication = m_Publications.Find(p => object.ReferenceEquals(p.Publisher.Target, publisher) && p.Event == info);
				if (publication == null)
					return null;

				m_Publications.Remove(publication);
				return publication.Handler;
			}
		}

		private class Publication
		{
			public WeakReference Publisher;
			public EventInfo Event;
			public Delegate Handler;
		}

		public void Fire(object sender, EventArgs e, WorkItem workItem)
		{
			if (!workItem.ShouldFireEvent(e))
				return;

			List<EventTopicFire> fires = new List<EventTopicFire>();
			// Calls run on this copy, so subscriptions added or removed during a call affect
			// neither this round nor the list being enumerated.
			lock (m_Lock)
			{
				m_Subscriptions.RemoveAll(s => s.Item == null);
				foreach (SubscriptionInfo subscription in m_Subscriptions)
					fires.Add(CreateFire(subscription));
			}

			List<Exception> exceptions = new List<Exception>();
			foreach (EventTopicFire fire in fires)
			{
				List<Exception> fireExceptions = new List<Exception>();
				fire.Fire(sender, e, fireExceptions, s_TraceSource);
				// Each subscriber's exceptions are gathered separately, so Ignore drops only its
				// own, and one failing subscriber does not stop the rest.
				if (fire.Exceptions != ExceptionHandling.Ignore)
					exceptions.AddRange(fireExceptions);
			}

			if (exceptions.Count > 0)
				throw new EventTopicException(this, new ReadOnlyCollection<Exception>(exceptions));
		}

		private static EventTopicFire CreateFire(SubscriptionInfo subscription)
		{
			object item = subscription.Item;
			MethodInfo method = subscription.Info;
			EventTopicFireDelegate fire;

			if (subscription.Attr.Thread == ThreadOption.Background)
			{
				fire = delegate(object sender, EventArgs e, List<Exception> exceptions, TraceSource traceSource)
				{
					// This runs after Fire has returned, so its exceptions can only be traced and
					// never reach the exceptions list.
					ThreadPool.QueueUserWorkItem(delegate
					{
						try
						{
							Invoke(item, method, sender, e);
						}
						catch (Exception ex)
						{
							traceSource.TraceEvent(TraceEventType.Error, 0, ex.ToString());
						}
					});
				};
			}
			else
			{
				fire = delegate(object sender, EventArgs e, List<Exception> exceptions, TraceSource traceSource)
				{
					try
					{
						Invoke(item, method, sender, e);
					}
					catch (Exception ex)
					{
						traceSource.TraceEvent(TraceEventType.Error, 0, ex.ToString());
						exceptions.Add(ex);
					}
				};
			}

			return new EventTopicFire(fire, subscription.Attr.Exceptions);
		}

		private static void Invoke(object item, MethodInfo method, object sender, EventArgs e)
		{
			try
			{
				// A subscriber method takes either no parameters or sender and e, in that order.
				method.Invoke(item, method.GetParameters().Length == 0 ? null : new object[] { sender, e });
			}
			catch (TargetInvocationException ex)
			{
				// The wrapper that reflection adds is removed, so the subscriber's own exception
				// is the one traced and gathered.
				throw ex.InnerException ?? ex;
			}
		}
	}
}
