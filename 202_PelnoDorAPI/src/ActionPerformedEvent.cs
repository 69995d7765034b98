/*
 * Extends the base event with an action code and a context Object; the context is built with the
 * ActionEvent object type. Its getters load lazily, and Load(long id) runs the base id load, calls
 * GXInterop.EventLoad once more and then sets _loaded itself.
 */
using System;

namespace PelnoDor.API
{
	public class ActionPerformedEvent : Event
	{
	#region Private variables
		private short _actionPerformed;
		private Object _context;
	#endregion

	#region Constructors
		public ActionPerformedEvent()
		{
		}

		public ActionPerformedEvent(GeneXus.Application.IGxContext context) : base(context)
		{
		}

		internal ActionPerformedEvent(GeneXus.Application.IGxContext context, long id) : base (context, id)
		{
		}
	#endregion

	#region Public properties
		public short ActionPerformed
		{
			get
			{
				LoadIfNeeded();
				return _actionPerformed;
			}
		}

		public Object Context
		{
			get
			{
				LoadIfNeeded();
				return _context;
			}
		}
	#endregion

	#region Internal methods
		internal override bool Load() 
		{
			GXInterop.EventLoad(this);
			return base.Load(); 
		}

		/// <summary>
		/// Declared with new, so it hides Event.Load(long id) instead of overriding it: a call
		/// through an Event-typed reference runs only the base version and skips the extra
		/// EventLoad call and the _loaded assignment.
		/// </summary>
		public new void Load(long id)
		{
			base.Load(id);
			GXInterop.EventLoad(this);
			_loaded = true;
		}

		internal void Load(long id, DateTime timestamp, short type, 
			string source, short targetType, string argument, string userId,
			short actionPerformed, string context)
		{
			base.Load(id, timestamp, type, source, targetType, argument, userId);
			_actionPerformed = actionPerformed;
			_context = new Object(GXContext, (short)PelnoDor.Types.ObjectType.ActionEvent, context);
		}
	#endregion
	}
}
