/*
 * An event that carries the name of a changed data item together with its old and new values. The
 * three getters call LoadIfNeeded. The Load override and the public Load(long) both fill the event
 * through GXInterop.EventLoad. The internal overload instead receives every value and passes the
 * common event fields to the inherited seven-argument Load.
 */
using System;

namespace PelnoDor.API
{
    public class DataChangeEvent : Event
    {
		private string _dataName;
		private string _oldValue;
		private string _newValue;
		
        public DataChangeEvent() : base() {}
        public DataChangeEvent(GeneXus.Application.IGxContext context) : base(context) {}
        internal DataChangeEvent(GeneXus.Application.IGxContext context, long id):base(context, id){}

        public string DataName
        {
            get
            {
				LoadIfNeeded();
                return _dataName;
            }
        }

        public string OldValue
        {
            get
            {
				LoadIfNeeded();
                return _oldValue;
            }
        }

        public string NewValue
        {
            get
            {
				LoadIfNeeded();
                return _newValue;
            }
        }

        internal override bool Load()
        {
            GXInterop.EventLoad(this);
            // Returns the value of the assignment, so the result is true whatever EventLoad did.
            return _loaded = true;
        }
        
        /// <summary>
        /// Hides the base Load(long) with new. It runs the base Load(long) first, then fetches
        /// through EventLoad and marks the event loaded.
        /// </summary>
        public new void Load(long id)
        {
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
         string dataName,
         string oldValue,
         string newValue
        )
        {
            // The shared event fields go through the inherited overload before the three data
            // fields are set.
            Load(id, timestamp, type, source, targetType, argument, userId);
            _dataName = dataName;
            _newValue = newValue;
            _oldValue = oldValue;
        }

    }
}
