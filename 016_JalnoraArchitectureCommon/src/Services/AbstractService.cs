using System;
using System.Linq;
using Jalnora.Architecture.Common.Events;

using Jalnora.Udm.Framework;
using Microsoft.Practices.CompositeUI.EventBroker;

namespace Jalnora.Architecture.Common.Services
{
	/// <summary>
	/// Basic service implementation.
	/// </summary>
	abstract public class AbstractService : IGxService
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public AbstractService()
		{
		}

		/// <summary>
		/// Unload of the service.
		/// </summary>
		public virtual void UnloadService()
		{
			// Unloading goes through OnUnload so an override of it also revokes the global event
			// subscription before Unload handlers run.
			this.OnUnload(EventArgs.Empty);
		}

		/// <summary>
		/// Registers this service with the global event broker; without this call no
		/// EventSubscription method on the service is ever invoked.
		/// </summary>
		public virtual void Initialize()
		{
			EventsService.Events.Participate(this);
		}

		/// <summary>
		/// ID of the service.
		/// </summary>
		public virtual Guid Id
		{
			// The id is the type's GUID, so two instances of the same service class share one id.
			get { return this.GetType().GUID; }
		}

		/// <summary>
		///	OnAfterOpenKB, attach to events.
		/// </summary>
		[EventSubscription("event://KnowledgeBase/KBOpened")]
		public virtual void OnAfterOpenKB(object sender, KBEventArgs e)
		{
			// Joins the opened knowledge base's own events; services that need them earlier opt in
			// through AttachToKBEventsBeforeOpenAttribute.
			e.KnowledgeBase.Events.Participate(this);
		}

		/// <summary>
		///	OnAttachToKBEvents, participate in KB events.
		/// </summary>
		[EventSubscription("event://KnowledgeBase/AttachToEvents")]
		protected void OnAttachToKBEvents(object sender, KBEventArgs e)
		{
			// Do not attach to events if this service doesn't want to (attribute)
			object[] attributes = this.GetType().GetCustomAttributes(typeof(AttachToKBEventsBeforeOpenAttribute), true);
			// Only services marked with the attribute, directly or inherited, join before the open
			// completes; the rest wait for KBOpened.
			if (attributes.Any())
				e.KnowledgeBase.Events.Participate(this);
		}

		/// <summary>
		/// Raised when service is unloaded.
		/// </summary>
		public event EventHandler Unload;
		/// <summary>
		/// Raises <c>Unload</c> event.
		/// </summary>
		/// <param name="e">EventArgs.</param>
		protected virtual void OnUnload(EventArgs e)
		{
			// Revoke happens before Unload is raised, so handlers of Unload no longer receive
			// global events from this service.
			EventsService.Events.Revoke(this);

			if (this.Unload != null)
				this.Unload(this, e);
		}
	}
}
