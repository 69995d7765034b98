/*
 * Event subclass for a change of assignment: it decodes the assignment type code into which old
 * and new User or Role objects it creates.
 */
using System;

namespace PelnoDor.API
{
	public class AssignmentChangeEvent : Event
	{
	#region Private variables
		private short _assignmentType;
		private User _oldUser;		
		private Role _oldRole;		
		private User _newUser;
		private Role _newRole;
	#endregion

	#region Constructors
		public AssignmentChangeEvent()
		{
		}

		public AssignmentChangeEvent(GeneXus.Application.IGxContext context) : base(context)
		{
		}

		internal AssignmentChangeEvent(GeneXus.Application.IGxContext context, long id) : base(context, id)
		{
		}
	#endregion

	#region Public properties
		public short AssignmentType
		{
			get
			{
				LoadIfNeeded();
				return _assignmentType;
			}
		}

		public User OldUser
		{
			get
			{
				LoadIfNeeded();
				return _oldUser;
			}
		}

		public User NewUser
		{
			get
			{
				LoadIfNeeded();
				return _newUser;
			}
		}

		public Role OldRole
		{
			get
			{
				LoadIfNeeded();
				return _oldRole;
			}
		}

		public Role NewRole
		{
			get
			{
				LoadIfNeeded();
				return _newRole;
			}
		}
	#endregion

	#region Internal methods
		/// <summary>
		/// Unlike the base override, this does not call base.Load(); it sets _loaded itself and
		/// returns true.
		/// </summary>
		internal override bool Load() { GXInterop.EventLoad(this); return _loaded = true; }

		public new void Load(long id)
		{
			base.Load(id);
			GXInterop.EventLoad(this);
			_loaded = true;
		}

		internal void Load(long id, DateTime timestamp, short type, 
			string source, short targetType, string argument, string userId, 
			short assignmentType, string oldEntity, string newEntity)
		{
			base.Load(id, timestamp, type, source, targetType, argument, userId);
			_assignmentType = assignmentType; 

			// Types up to 3, including zero and negatives, take the old entity as a user id, and 4
			// to 6 parse it as a Role number; short.Parse throws on null, non-numeric or
			// out-of-range text. Above 6 there is no old entity. A new User is made for 1, 4 and 7
			// and a new Role for 2, 5 and 8. For example, type 5 gives an old and a new Role, and
			// type 3 gives only an old User. Fields are never cleared, so values from an earlier
			// load remain.
			if (assignmentType <= 3)
				_oldUser = new User(GXContext, oldEntity);
			else if (assignmentType <= 6)
				_oldRole = new Role(GXContext, short.Parse(oldEntity));

			if (assignmentType == 1 || assignmentType == 4 || assignmentType == 7)
				_newUser = new User(GXContext, newEntity);

			if (assignmentType == 2 || assignmentType == 5 || assignmentType == 8)
				_newRole = new Role(GXContext, short.Parse(newEntity));
		}
	#endregion			
	}
}
