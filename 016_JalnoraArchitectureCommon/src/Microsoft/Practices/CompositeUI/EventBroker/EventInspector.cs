using System;
using System.Reflection;

namespace Microsoft.Practices.CompositeUI.EventBroker
{
	/// <summary>
	/// Connects an object to the topics of a <see cref="WorkItem"/>: its events marked with the
	/// work item's publication attribute fire their topic, and its methods marked with
	/// <see cref="EventSubscriptionAttribute"/> are called when their topic fires.
	/// </summary>
	internal static class EventInspector
	{
		private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

		public static void Register(object item, WorkItem workItem, Type publicationAttributeType)
		{
			ProcessPublications(item, workItem, publicationAttributeType, true);
			ProcessSubscriptions(item, workItem, true);
		}

		public static void Unregister(object item, WorkItem workItem, Type publicationAttributeType)
		{
			ProcessPublications(item, workItem, publicationAttributeType, false);
			ProcessSubscriptions(item, workItem, false);
		}

		private static EventTopic GetTopic(WorkItem workItem, string name)
		{
			lock (workItem.EventTopics)
			{
				EventTopic topic;
				if (!workItem.EventTopics.TryGetValue(name, out topic))
				{
					topic = new EventTopic(name);
					workItem.EventTopics.Add(name, topic);
				}
				return topic;
			}
		}

		private static void ProcessPublications(object item, WorkItem workItem, Type publicationAttributeType, bool register)
		{
			if (publicationAttributeType == null)
				return;

			for (Type type = item.GetType(); type != null; type = type.BaseType)
			{
				foreach (EventInfo info in type.GetEvents(Members | BindingFlags.DeclaredOnly))
				{
					foreach (EventPublicationAttribute attr in info.GetCustomAttributes(typeof(EventPublicationAttribute), true))
					{
						// Each events service handles the publications of its own attribute type only.
						if (attr.GetType() != publicationAttributeType)
							continue;

						EventTopic topic = GetTopic(workItem, attr.Topic);
						Delegate handler;
						MethodInfo accessor;
						if (register)
						{
							handler = PublicationHandler.Create(info.EventHandlerType, topic, workItem);
							accessor = info.GetAddMethod(true);
							topic.AddPublication(item, info, handler);
						}
						else
						{
							handler = topic.RemovePublication(item, info);
							accessor = info.GetRemoveMethod(true);
						}

						if (handler != null)
							accessor.Invoke(accessor.IsStatic ? null : item, new object[] { handler });
					}
				}
			}
		}

		private static void ProcessSubscriptions(object item, WorkItem workItem, bool register)
		{
			// An override carries its base method's subscription (attributes read with inherit), so the base
			// method it overrides is not subscribed again.
			System.Collections.Generic.HashSet<RuntimeMethodHandle> visited = new System.Collections.Generic.HashSet<RuntimeMethodHandle>();
			for (Type type = item.GetType(); type != null; type = type.BaseType)
			{
				foreach (MethodInfo method in type.GetMethods(Members | BindingFlags.DeclaredOnly))
				{
					if (!visited.Add(method.GetBaseDefinition().MethodHandle))
						continue;
					foreach (EventSubscriptionAttribute attr in method.GetCustomAttributes(typeof(EventSubscriptionAttribute), true))
					{
						EventTopic topic = GetTopic(workItem, attr.Topic);
						if (register)
							topic.AddSubscription(new SubscriptionInfo(item, method, attr, workItem));
						else
							topic.RemoveSubscriptions(item);
					}
				}
			}
		}

		/// <summary>
		/// The handler hooked to a publishing event: it fires the topic in the work item.
		/// </summary>
		private class PublicationHandler
		{
			private readonly EventTopic m_Topic;
			private readonly WorkItem m_WorkItem;

			private PublicationHandler(EventTopic topic, WorkItem workItem)
			{
				m_Topic = topic;
				m_WorkItem = workItem;
			}

			public static Delegate Create(Type handlerType, EventTopic topic, WorkItem workItem)
			{
				PublicationHandler target = new PublicationHandler(topic, workItem);
				MethodInfo fire = typeof(PublicationHandler).GetMethod("OnEvent", BindingFlags.Instance | BindingFlags.NonPublic);
				return Delegate.CreateDelegate(handlerType, target, fire);
			}

			private void OnEvent(object sender, EventArgs e)
			{
				m_Topic.Fire(sender, e, m_WorkItem);
			}

		}
	}
}
