/*
 * Represents one process instance and passes reads and actions to GXInterop. Scalar data arrives
 * through the internal Load overload, and the owner, calendar, parent and definition objects are
 * built from the loaded ids on first access. Setters write the local field and push the change
 * with ProcessInstanceSetProperty. Action methods call GXInterop, then Invalidate, then store an
 * Error from the result code in the shared _error field, which reflects the last call that set it.
 */
using System;
using System.Collections.Generic;

namespace PelnoDor.API
{
	/// <summary>
	/// Wraps one process instance identified by Id; most getters trigger a lazy load of the scalar
	/// fields, and collection getters fetch once and cache until the next Load(id).
	/// </summary>
	public class ProcessInstance : LazyLoading
	{
	#region Private variables
		private long _id;
		private DateTime _created;
		private DateTime _ended;
		private DateTime _warningTime;
		private DateTime _deadlineTime;
		private short _priority;
		private string _ownerId;
		private User _owner;
		private Calendar _calendar;
		private short _calendarId;
		private string _comments;
		private string _state;
		/// <summary>
		/// Starting as string.Empty matters: the Subject getter loads only while the value is
		/// empty, so a subject passed to the constructor is returned without a load.
		/// </summary>
		private string _subject = string.Empty;
		private ProcessDefinition _processDefinition;
		private int _processDefinitionId;
		private string _processDefinitionName;
		private bool _hasParent;
		private bool _hasChildren;
		private long _parentId;
		private ProcessInstance _parent;
		private long _parentWorkitemId;
		private Workitem _parentWorkitem;
		private ProcessInstanceCollection _children;
		private ProcessInstanceCollection _recursiveChildren;
		private WorkitemCollection _workitems;
		private WorkitemCollection _recursiveWorkitems;
		private UserCollection _participants;
		private StringCollection _states;
		private OrganizationalUnitCollection _OrganizationalUnits;
		private ApplicationDataCollection _applicationData;
		private DocumentInstanceCollection _documentInstances;
		private BusinessEventInstanceCollection _businessEventInstances;
		private long _duration;
		private AttributeCollection _extendedAttributes;
	#endregion

	#region Constructors
		public ProcessInstance()
		{
		}

		public ProcessInstance(GeneXus.Application.IGxContext context) : base(context)
		{
		}

		internal ProcessInstance(GeneXus.Application.IGxContext context, long id) : base(context)
		{
			_id = id;
		}

		internal ProcessInstance(GeneXus.Application.IGxContext context, long id, string subject) : base(context)
		{
			_id = id;
			_subject = subject;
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

		public string Subject
		{
			set
			{
				_subject = value;
				// Error is set to code 0 whatever the interop write does, and the same holds for
				// every setter in this class.
				GXInterop.ProcessInstanceSetProperty(this, "Subject", value);
				_error = new Error(GXContext, 0);
			}

			get
			{
				// For example, a null subject from the constructor is not string.Empty and is
				// returned as null without loading, while setting Subject to an empty string makes
				// the next read load again.
				if (_subject == string.Empty)
					LoadIfNeeded();
				return _subject;
			}
		}

		public DateTime Created
		{
			get
			{
				LoadIfNeeded();
				return _created;
			}
		}

		public User Owner
		{
			set
			{
				_owner = value;
				// The value must not be null: _owner is assigned first and _owner.Id is read next,
				// so null throws NullReferenceException with _owner already null and no interop
				// write made.
				GXInterop.ProcessInstanceSetProperty(this, "Owner", _owner.Id);
				_error = new Error(GXContext, 0);
			}

			get
			{
				LoadIfNeeded();

				// The owner is built from the loaded owner id only once per Load(id); a reload of
				// the same instance that changes _ownerId does not replace an already created User.
				if (_owner == null)
					_owner = new User(GXContext, _ownerId);

				return _owner;
			}
		}

		public DateTime Ended
		{
			get
			{
				LoadIfNeeded();
				return _ended;
			}
		}

		public long Duration
		{
			get
			{
				LoadIfNeeded();
				return _duration;
			}
		}

		public ProcessDefinition ProcessDefinition
		{
			get
			{
				LoadIfNeeded();

				if (_processDefinition == null)
					_processDefinition = new ProcessDefinition(GXContext, _processDefinitionId);

				return _processDefinition;
			}
		}
		
		public int ProcessDefinitionId
		{
			get
			{
				LoadIfNeeded();
				return _processDefinitionId;
			}
		}

		public DateTime WarningTime
		{
			set
			{
				_warningTime = value;
				GXInterop.ProcessInstanceSetProperty(this, "WarningTime", value);
				_error = new Error(GXContext, 0);
			}

			get
			{
				LoadIfNeeded();
				return _warningTime;
			}
		}

		public DateTime DeadlineTime
		{
			set
			{
				_deadlineTime = value;
				GXInterop.ProcessInstanceSetProperty(this, "DeadlineTime", value);
				_error = new Error(GXContext, 0);
			}

			get
			{
				LoadIfNeeded();
				return _deadlineTime;
			}
		}

		public short Priority
		{
			set
			{
				_priority = value;
				GXInterop.ProcessInstanceSetProperty(this, "Priority", value);
				_error = new Error(GXContext, 0);
			}

			get
			{
				LoadIfNeeded();
				return _priority;
			}
		}

		public string Comments
		{
			set
			{
				_comments = value;
				GXInterop.ProcessInstanceSetProperty(this, "Comments", value);
				_error = new Error(GXContext, 0);
			}

			get
			{
				// Read from GXInterop on every access instead of from the lazy load, overwriting
				// the local field each time.
				_comments = GXInterop.ProcessInstanceGetComments(this);
				return _comments;
			}
		}

		public string State
		{
			get
			{
				LoadIfNeeded();
				return _state;
			}
		}

		public bool hasParent
		{
			get
			{
				LoadIfNeeded();
				return _hasParent;
			}
		}

		public ProcessInstance Parent
		{
			get
			{
				LoadIfNeeded();

				// Built from _parentId whether or not hasParent is true, so an instance without a
				// parent yields a ProcessInstance with whatever id the load stored, 0 by default;
				// check hasParent first.
				if (_parent == null)
					_parent = new ProcessInstance(GXContext, _parentId);

				return _parent;
			}
		}

		public Workitem ParentWorkitem
		{
			get
			{
				LoadIfNeeded();

				// As with Parent, this is created from _parentWorkitemId without checking
				// hasParent.
				if (_parentWorkitem == null)
					_parentWorkitem = new Workitem(GXContext, _parentWorkitemId);

				return _parentWorkitem;								
			}
		}

		public Calendar Calendar
		{
			set
			{
				_calendar = value;
				// The Calendar object itself is passed to the interop write, whereas the Owner
				// setter passes only the user id.
				GXInterop.ProcessInstanceSetProperty(this, "Calendar", value);
				_error = new Error(GXContext, 0);
			}

			get
			{
				LoadIfNeeded();

				if (_calendar == null)
					_calendar = new Calendar(GXContext, _calendarId);

				return _calendar;
			}
		}

		public bool hasChildren
		{
			get
			{
				// Computed from Children instead of the loaded data, so the first read fetches and
				// caches the child list and later reads reuse it.
				return (this.Children.Count > 0);
			}
		}

		public List<ProcessInstance> Children
		{
			get
			{
				if (_children == null)
					_children = GXInterop.ProcessInstanceGetChildren(this);

				return (_children.ToList());
			}
		}

		public List<ProcessInstance> RecursiveChildren
		{
			get
			{
				if (_recursiveChildren == null)
					_recursiveChildren = GXInterop.ProcessInstanceGetRecursiveChildren(this);

				return (_recursiveChildren.ToList());
			}
		}

		public List<Workitem> Workitems
		{
			get
			{
				if (_workitems == null)
					_workitems = GXInterop.ProcessInstanceGetWorkitems(this);

				return (_workitems.ToList());
			}
		}

		public List<BusinessEventInstance> BusinessEventInstances
		{
			get
			{
				if (_businessEventInstances == null)
					_businessEventInstances = GXInterop.ProcessInstanceGetBusinessEventInstances(this);

				return (_businessEventInstances.ToList());
			}
		}

		public List<Workitem> ActiveWorkitems
		{
			get
			{
				// Not cached: every read calls GXInterop, unlike Workitems.
				return (GXInterop.ProcessInstanceGetActiveWorkitems(this).ToList());
			}
		}

		public List<Workitem> RecursiveWorkitems
		{
			get
			{
				if (_recursiveWorkitems == null)
					_recursiveWorkitems = GXInterop.ProcessInstanceGetRecursiveWorkitems(this);

				return (_recursiveWorkitems.ToList());
			}
		}

		public List<User> Participants
		{
			get
			{
				if (_participants == null)
					_participants = GXInterop.ProcessInstanceGetParticipants(this);

				return (_participants.ToList());
			}
		}

		public List<string> States
		{
			get
			{
				// Returns the same nine literal state strings on every read, independent of this
				// instance and its loaded State.
				StringCollection states = new StringCollection();
				states.Add("open");
				states.Add("open.running");
				states.Add("open.notRunning");
				states.Add("open.notRunning.notStarted");
				states.Add("open.notRunning.suspended");
				states.Add("closed");
				states.Add("closed.completed");
				states.Add("closed.aborted");
				states.Add("closed.terminated");

				return states.ToList();
			}
		}

		public List<OrganizationalUnit> OrganizationalUnits
		{
			get
			{
				if (_OrganizationalUnits == null)
					_OrganizationalUnits = GXInterop.ProcessInstanceGetOrganizationalUnits(this);

				return (_OrganizationalUnits.ToList());
			}
		}

		public List<Restriction> Restrictions
		{
			get
			{
				// Derived from OrganizationalUnits and so shares that cache; nothing but Load(id)
				// resets it, so AddRestriction and RemoveRestriction are not reflected here until
				// then.
				List<OrganizationalUnit> ous = OrganizationalUnits;
				return ((new RestrictionCollection(ous)).ToList());
			}
		}

		public List<ApplicationData> ApplicationData
		{
			get
			{
				if (_applicationData == null)
					_applicationData = GXInterop.ProcessInstanceGetApplicationData(this);

				return (_applicationData.ToList());
			}
		}

		public List<DocumentInstance> DocumentInstances
		{
			get
			{
				if (_documentInstances == null)
					_documentInstances = GXInterop.ProcessInstanceGetDocumentInstances(this);

				return (_documentInstances.ToList());
			}
		}

		public List<Attribute> ExtendedAttributes
		{
			get
			{
				if (_extendedAttributes == null)
					_extendedAttributes = GXInterop.ProcessInstanceGetExtendedAttributes(this);

				return (_extendedAttributes.ToList());
			}
		}
	#endregion

	#region Internal methods
		internal override bool Load()
		{
			GXInterop.ProcessInstanceLoad(this);
			return base.Load();
		}

		public void Load(long id)
		{
			// Assigns the id and drops the cached objects and collections so they are rebuilt for
			// the new id, then loads through ProcessInstanceLoad and records its result code
			// before base.Load().
			_id = id;
			_owner = null;
			_calendar = null;
			_processDefinition = null;
			_parent = null;
			_parentWorkitem = null;
			_children = null;
			_recursiveChildren = null;
			_workitems = null;
			_recursiveWorkitems = null;
			_participants = null;
			_OrganizationalUnits = null;
			_applicationData = null;
			_documentInstances = null;
			_businessEventInstances = null;
			_extendedAttributes = null;
			short errorCode = GXInterop.ProcessInstanceLoad(this);
			_error = new Error(GXContext, errorCode);
			base.Load(); 
		}

		internal void Load(long id, string subject, DateTime created, DateTime ended, 
			DateTime warning, DateTime deadline, short priority, string state, 
			int processDefinitionId, short calendarId, bool hasParent, long parentId, 
			long parentWorkitemId, string owner, long duration)
		{
			// Sets only scalar fields and ids and leaves cached objects and collections as they
			// are, so a reload through this path alone keeps earlier cached lists.
			_id = id;
			_subject = subject;
			_created = created;
			_ended = ended;
			_warningTime = warning;
			_deadlineTime = deadline;
			_priority = priority;
			_state = state;
			_processDefinitionId = processDefinitionId;
			_calendarId = calendarId;
			_hasParent = hasParent;
			_parentId = parentId;
			_parentWorkitemId = parentWorkitemId;
			_ownerId = owner;
			_duration = duration;
			base.Load(); 
		}
	#endregion

	#region Public methods
		public ApplicationData GetApplicationDataByName(string applicationDataName)
		{
			ApplicationData applicationData;
			// Lookups such as this one, and also PreassignWorkitem, RebuildWorklist and
			// GetWorkitemByActivity, do not call Invalidate; Start, Suspend, Abort and the other
			// actions below call it between the interop call and recording the Error.
			short errorCode = GXInterop.ProcessInstanceGetApplicationDataByName(this, applicationDataName, out applicationData);
			_error = new Error(GXContext, errorCode);
			return applicationData;
		}

		public void Start()
		{
			short errorCode = GXInterop.ProcessInstanceStart(this);
			// Invalidate runs before _error is set, and no method here clears the cached
			// collections, so Workitems, for example, keeps its earlier list after Start.
			Invalidate();
			_error = new Error(GXContext, errorCode);
		}

		public void StartFrom(Activity activity)
		{
			short errorCode = GXInterop.ProcessInstanceStartFrom(this, activity);
			Invalidate();
			_error = new Error(GXContext, errorCode);
		}

		public void Suspend()
		{
			short errorCode = GXInterop.ProcessInstanceSuspend(this);
			Invalidate();
			_error = new Error(GXContext, errorCode);
		}

		public void Resume()
		{
			short errorCode = GXInterop.ProcessInstanceResume(this);
			Invalidate();
			_error = new Error(GXContext, errorCode);
		}

		public void Abort()
		{
			short errorCode = GXInterop.ProcessInstanceAbort(this);
			Invalidate();
			_error = new Error(GXContext, errorCode);
		}

		public void ChangeState(string state)
		{
			short errorCode = GXInterop.ProcessInstanceChangeState(this, state);
			Invalidate();
			_error = new Error(GXContext, errorCode);
		}

		public void Reactivate(Activity activity)
		{
			short errorCode = GXInterop.ProcessInstanceReactivate(this, activity);
			Invalidate();
			_error = new Error(GXContext, errorCode);
		}

		public Workitem CreateWorkitem(Activity activity)
		{
			Workitem workitem;
			// The out workitem is returned even when errorCode is nonzero; check Error before
			// using it.
			short errorCode = GXInterop.ProcessInstanceCreateWorkitem(this, activity, out workitem);
			Invalidate();
			_error = new Error(GXContext, errorCode);
			return workitem;
		}

		public void PreassignWorkitem(Activity activity, User user)
		{
			short errorCode = GXInterop.ProcessInstancePreassignWorkitem(this, activity, user);
			_error = new Error(GXContext, errorCode);
		}		

		public void AssignOrganizationalUnit(OrganizationalUnit organizationalUnit)
		{
			// The one-argument overloads pass rebuild as true, so they match calling the
			// two-argument form with true.
			short errorCode = GXInterop.ProcessInstanceAddOrganizationalUnit(this, organizationalUnit, true);
			Invalidate();
			_error = new Error(GXContext, errorCode);
		}

		public void AssignOrganizationalUnit(OrganizationalUnit organizationalUnit, bool rebuild)
		{
			short errorCode = GXInterop.ProcessInstanceAddOrganizationalUnit(this, organizationalUnit,
				rebuild);
			Invalidate();
			_error = new Error(GXContext, errorCode);
		}

		public void AddRestriction(Restriction restriction)
		{
			// AssignOrganizationalUnit already invalidates and records the Error, so afterwards
			// _error reflects that assignment; the second Invalidate follows it.
			AssignOrganizationalUnit(restriction.ToOrganizationalUnit());
			Invalidate();
		}

		public void UnassignOrganizationalUnit(OrganizationalUnit organizationalUnit)
		{
			short errorCode = GXInterop.ProcessInstanceRemoveOrganizationalUnit(this, organizationalUnit,
				true);
			Invalidate();
			_error = new Error(GXContext, errorCode);
		}

		public void UnassignOrganizationalUnit(OrganizationalUnit organizationalUnit, bool rebuild)
		{
			short errorCode = GXInterop.ProcessInstanceRemoveOrganizationalUnit(this, organizationalUnit,
				rebuild);
			Invalidate();
			_error = new Error(GXContext, errorCode);
		}

		public void RemoveRestriction(Restriction restriction)
		{
			UnassignOrganizationalUnit(restriction.ToOrganizationalUnit());
			Invalidate();
		}

		public void RebuildWorklist()
		{
			short errorCode = GXInterop.ProcessInstanceRebuildWorklist(this);
			_error = new Error(GXContext, errorCode);
		}

		public Workitem GetWorkitemByActivity(Activity activity)
		{
			Workitem workitem;
			short errorCode = GXInterop.ProcessInstanceGetWorkitemByActivity(this, activity, out workitem);
			_error = new Error(GXContext, errorCode);
			return workitem;
		}

		public void ThrowSignal(string signal)
		{
			// Error is reset to code 0 whatever the interop call did with the signal.
			GXInterop.ProcessInstanceThrowSignal(this, signal);
			Invalidate();
			_error = new Error(GXContext, 0);
		}

		public void AddAttribute(Attribute attribute)
		{
			try
			{
				short errorCode = GXInterop.ProcessInstanceAddAttribute(this, attribute);
				_error = new Error(GXContext, errorCode);
			}
			catch (GXInterop.Exception e)
			{
				// Interop exceptions are thrown again as plain System.Exception with only the
				// message and no inner exception, so callers catch System.Exception and lose the
				// original type.
				throw new System.Exception(e.Message);
			}
		}

		public void RemoveAttribute(Attribute attribute)
		{
			try
			{
				short errorCode = GXInterop.ProcessInstanceRemoveAttribute(this, attribute);
				_error = new Error(GXContext, errorCode);
			}
			catch (GXInterop.Exception e)
			{
				throw new System.Exception(e.Message);
			}
		}

		public Attribute GetAttributeByName(string name)
		{
			try
			{
				Attribute attribute;
				short errorCode = GXInterop.ProcessInstanceGetAttributeByName(this, name, out attribute);
				_error = new Error(GXContext, errorCode);
				// attribute comes from the out parameter and is returned even when errorCode
				// reports a failure.
				return attribute;
			}
			catch (GXInterop.Exception e)
			{
				throw new System.Exception(e.Message);
			}
		}
	#endregion
	}
}
