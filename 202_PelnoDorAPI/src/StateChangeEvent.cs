/*
 * An event that carries a state change as old and new state strings. Both getters call
 * LoadIfNeeded. The Load override and the public Load(long) fill the event through
 * GXInterop.EventLoad. The internal overload receives every value and passes the shared fields to
 * the inherited seven-argument Load.
 */
using System;

namespace PelnoDor.API
{
    public class StateChangeEvent : Event
    {
		private string _oldState;
		private string _newState;

        public StateChangeEvent() : base() {}
        public StateChangeEvent(GeneXus.Application.IGxContext context) : base(context) {}
        internal StateChangeEvent(GeneXus.Application.IGxContext context, long id):base(context, id){}

        public string OldState
        {
            get
            {
                LoadIfNeeded();
                return _oldState;
            }
        }

        public string NewState
        {
            get
            {
                LoadIfNeeded();
                return _newState;
            }
        }

        internal override bool Load()
        {
            GXInterop.EventLoad(this);
            // Returns the value of the assignment, so the result is true whatever EventLoad did.
            return _loaded = true;
        }
        
        public new void Load(long id)
        {
            // Runs the hidden base Load(long) first, then fetches through EventLoad and marks the
            // event loaded.
            base.Load(id);
            GXInterop.EventLoad(this);
            _loaded = true;
        }
        
        internal void Load(
         long id,
         DateTime timestamp,
         short type,
         string source,
         short targetType,
         string argument,
         string userId,
         string oldState,
         string newState
        )
        {
            // The shared event fields go through the inherited overload before the two states are
            // set.
            Load(id, timestamp, type, source, targetType, argument, userId);
            _newState = newState;
            _oldState = oldState;
        }
    }
}
