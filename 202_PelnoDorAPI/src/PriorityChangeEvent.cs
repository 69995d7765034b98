/*
 * An event that carries a priority change as old and new short values. Both getters call
 * LoadIfNeeded. The Load override and the public Load(long) fill the event through
 * GXInterop.EventLoad. The internal overload receives every value and passes the shared event
 * fields to the inherited seven-argument Load.
 */
using System;

namespace PelnoDor.API
{
    public class PriorityChangeEvent : Event
    {
		private short _oldPriority;
		private short _newPriority;
		
        public PriorityChangeEvent() : base() {}
        public PriorityChangeEvent(GeneXus.Application.IGxContext context) : base(context) {}
        internal PriorityChangeEvent(GeneXus.Application.IGxContext context, long id):base(context, id){}

        public short OldPriority
        {
            get
            {
                LoadIfNeeded();
                return _oldPriority;
            }
        }

        public short NewPriority
        {
            get
            {
                LoadIfNeeded();
                return _newPriority;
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
         short oldPriority,
         short newPriority
        )
        {
            // The shared event fields go through the inherited overload before the two priorities
            // are set.
            Load(id, timestamp, type, source, targetType, argument, userId);
            _newPriority = newPriority;
            _oldPriority = oldPriority;
        }
    }
}
