/*
 * Base event record holding an id plus a timestamp, type, source, a target Object and a User. The
 * scalar fields are set through the internal Load overload and read through lazy-loading getters.
 * Subclasses add their own fields by calling this overload first.
 */
using System;

namespace PelnoDor.API
{
	public class Event : LazyLoading
	{
	#region Private variables
		private long _id;
		private DateTime _timestamp;
		private short _type;
		private string _source;
		private Object _target;
		private short _targetType;		
		private User _user;
		private string _userId;
	#endregion
		
	#region Constructors
		public Event()
		{
		}

		public Event(GeneXus.Application.IGxContext context) : base(context)
		{
		}

		internal Event(GeneXus.Application.IGxContext context, long id): base(context)
		{
			_id = id;
		}
	#endregion

	#region Public properties
		public long Id
		{
			get
			{
				return _id;
			}
		}

		public DateTime TimeStamp
		{
			get
			{
				LoadIfNeeded();
				return _timestamp;
			}
		}

		public short Type
		{
			get
			{
				LoadIfNeeded();
				return _type;
			}
		}

		public string Source
		{
			get
			{
				LoadIfNeeded();
				return _source;
			}
		}

		public short TargetType
		{
			get
			{
				LoadIfNeeded();
				return _targetType;
			}
		}

		public Object Target
		{
			get
			{
				LoadIfNeeded();
				return _target;
			}
		}

		public User User
		{
			get
			{
				LoadIfNeeded();
				return _user;
			}
		}
	#endregion

	#region Internal methods
		internal override bool Load()
		{
			GXInterop.EventLoad(this);
			return base.Load();
		}

		public void Load(long id)
		{
			// The id is assigned before GXInterop.EventLoad runs, so the interop call receives the
			// object with the new id already in place.
			_id = id;
			GXInterop.EventLoad(this);
			base.Load();
		}

		internal void Load(long id, DateTime timestamp, short type, string source,
			short targetType, string argument, string userId)
		{
			_id = id;
			_timestamp = timestamp;
			_type = type;
			_source = source;
			_targetType = targetType;
			// Target and User are created anew on every call from targetType with argument, and
			// from userId; _userId itself is stored but has no property.
			_target = new Object(GXContext, targetType, argument);
			_userId = userId;
			_user = new User(GXContext, userId);
			base.Load();
		}
	#endregion
	}
}
