/*
 * Session-bound access to the event repository: turning event recording on or off, and listing
 * events by filter. Every call passes the inherited SessionId to GXInterop and records the status
 * in _error.
 */
using System;
using System.Collections.Generic;

namespace PelnoDor.API
{
		public class EventRepository : Session
	{
		private bool _enable;
		
        public EventRepository() : base() {}
        public EventRepository(GeneXus.Application.IGxContext context) : base(context) {}
        internal EventRepository(GeneXus.Application.IGxContext context, string session) 
			: base(context, session) {}

        public bool EnableEvents
        {
            get
            {
                // Queried on every read; _enable only holds the result of the latest query.
                GXInterop.ERGetEnableEvents(SessionId, out _enable);
                return _enable;
            }
            set
            {
                // The setter call returns no status code, so the recorded error is always built
                // from 0.
                GXInterop.ERSetEnableEvents(SessionId, value);
                _error = new Error(GXContext, 0);
            }
        }

        public List<Event> ListEvents(Filter filter)
        {
            return ListEventsOrderBy(filter, GXInterop.OrderNone);
        }
        
        public List<Event> ListEventsOrderBy(Filter filter, short order)
        {
            try
            {
                EventCollection events;
                short sc = GXInterop.ERListEvents(SessionId, filter, order, out events);
                _error = new Error(GXContext, sc);
                return events.ToList();
            }
            catch (GXInterop.Exception e)
            {
                // Only the message is carried into the new Exception; the GXInterop exception
                // itself is not attached.
                throw new Exception(e.Message);
            }
        }
	}
}
