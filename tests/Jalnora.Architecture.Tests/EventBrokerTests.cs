/*
 * Exercises the process-wide EventsService broker. Publishers and subscribers join through
 * Participate and are linked by the shared topic string on their attributes. Raising the
 * publisher's event runs every subscribed method until that object is revoked. Each test revokes
 * everything it registered in a finally block, because the broker is static and shared by all
 * tests.
 */
using System;
using Jalnora.Architecture.Common.Events;
using Microsoft.Practices.CompositeUI.EventBroker;
using Xunit;

namespace Jalnora.Architecture.Tests
{
	public class EventBrokerTests
	{
		/// <summary>
		/// The event only reaches subscribers once the broker has picked it up from the
		/// EventPublication attribute during Participate; Raise itself only invokes the event.
		/// </summary>
		public class Publisher
		{
			[EventPublication("event://Tests/Ping")]
			public event EventHandler<EventArgs> Ping;

			public void Raise()
			{
				Ping?.Invoke(this, EventArgs.Empty);
			}
		}

		public class Subscriber
		{
			/// <summary>
			/// Counts deliveries; Fail makes the handler throw after it has counted, so a failing
			/// call is still recorded.
			/// </summary>
			public int Calls;
			public bool Fail;

			[EventSubscription("event://Tests/Ping")]
			public void OnPing(object sender, EventArgs e)
			{
				Calls++;
				if (Fail)
					throw new InvalidOperationException("subscriber failed");
			}
		}

		public class BaseSubscriber
		{
			public int Calls;

			[EventSubscription("event://Tests/Ping")]
			public virtual void OnPing(object sender, EventArgs e)
			{
				Calls++;
			}
		}

		/// <summary>Overrides a subscribed method and marks it again, as packages override AbstractPackage.OnAfterOpenKB.</summary>
		public class OverridingSubscriber : BaseSubscriber
		{
			[EventSubscription("event://Tests/Ping")]
			public override void OnPing(object sender, EventArgs e)
			{
				base.OnPing(sender, e);
			}
		}

		/// <summary>Publishers of one hash code, as two knowledge bases can have one.</summary>
		public class SameHashPublisher : Publisher
		{
			/// <summary>
			/// Every instance reports the same hash code, so two live publishers cannot be told
			/// apart by hash.
			/// </summary>
			public override int GetHashCode()
			{
				return 1;
			}
		}

		[Fact]
		public void APublisherWithTheHashCodeOfAnotherLivePublisherReachesTheSubscribers()
		{
			SameHashPublisher first = new SameHashPublisher();
			SameHashPublisher second = new SameHashPublisher();
			Subscriber subscriber = new Subscriber();
			// first is registered before second so that both same-hash publishers are live when
			// second raises.
			EventsService.Events.Participate(first);
			EventsService.Events.Participate(second);
			EventsService.Events.Participate(subscriber);
			try
			{
				second.Raise();
				// Exactly one delivery: the event of the second publisher must not be lost or
				// doubled because of the first.
				Assert.Equal(1, subscriber.Calls);
			}
			finally
			{
				// Objects are revoked in reverse order of joining, so the shared broker is left as
				// it was before the test.
				EventsService.Events.Revoke(subscriber);
				EventsService.Events.Revoke(second);
				EventsService.Events.Revoke(first);
			}
		}

		[Fact]
		public void ASubscriberOverridingASubscribedMethodIsCalledOncePerEvent()
		{
			Publisher publisher = new Publisher();
			// Both the base and the override carry the subscription attribute; the override calls
			// the base, which counts.
			OverridingSubscriber subscriber = new OverridingSubscriber();
			EventsService.Events.Participate(publisher);
			EventsService.Events.Participate(subscriber);
			try
			{
				publisher.Raise();
				// One call per raise means the broker registered the overridden method once, not
				// once per attribute.
				Assert.Equal(1, subscriber.Calls);
			}
			finally
			{
				EventsService.Events.Revoke(subscriber);
				EventsService.Events.Revoke(publisher);
			}
		}

		[Fact]
		public void APublishedEventReachesTheSubscribersUntilTheyLeave()
		{
			Publisher publisher = new Publisher();
			Subscriber subscriber = new Subscriber();
			EventsService.Events.Participate(publisher);
			EventsService.Events.Participate(subscriber);
			try
			{
				publisher.Raise();
				Assert.Equal(1, subscriber.Calls);

				// After Revoke, raising again must leave the count at 1.
				EventsService.Events.Revoke(subscriber);
				publisher.Raise();
				Assert.Equal(1, subscriber.Calls);
			}
			finally
			{
				// The subscriber is revoked again here because the finally block also runs when an
				// assert before the first Revoke fails.
				EventsService.Events.Revoke(subscriber);
				EventsService.Events.Revoke(publisher);
			}
		}

		[Fact]
		public void AFailingSubscriberDoesNotKeepTheOthersFromTheEvent()
		{
			Publisher publisher = new Publisher();
			Subscriber failing = new Subscriber { Fail = true };
			Subscriber other = new Subscriber();
			EventsService.Events.Participate(publisher);
			EventsService.Events.Participate(failing);
			EventsService.Events.Participate(other);
			try
			{
				// The failure comes back wrapped, so the test checks the type name
				// "EventTopicException" rather than the thrown InvalidOperationException.
				Exception ex = Assert.ThrowsAny<Exception>(() => publisher.Raise());
				Assert.Equal("EventTopicException", ex.GetType().Name);
				Assert.Equal(1, failing.Calls);
				// The failing subscriber joined first, yet the other one still got its single
				// call.
				Assert.Equal(1, other.Calls);
			}
			finally
			{
				EventsService.Events.Revoke(other);
				EventsService.Events.Revoke(failing);
				EventsService.Events.Revoke(publisher);
			}
		}
	}
}
