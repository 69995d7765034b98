/*
 * Wraps engine objects (work items, activities, business events) in classes that fetch their data
 * lazily through GXInterop. LazyLoading keeps a loaded flag. Most property getters call
 * LoadIfNeeded, which runs the subclass Load override once, until Invalidate clears the flag.
 * Until the first read, subclasses hold only a key: a work item id, or a process definition id
 * plus an activity id. Related objects are built from the loaded ids on demand and cached.
 * Operations that change engine state pass the object to GXInterop, call Invalidate so the next
 * read reloads, and store the returned code in an Error for the caller to inspect.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Messages;
using GeneXus.Application;
using GeneXus.Objects;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Configuration;
using GeneXus.Utils;
using GeneXus.Http.Server;
using PelnoDor.Programs.Common;
namespace PelnoDor.API
{
	/// <summary>
	/// Base for engine-backed objects. _loaded records whether the fields reflect the engine, and
	/// _error holds the outcome of the latest operation. Subclasses override Load to fetch, then
	/// call base.Load to set the flag.
	/// </summary>
	public abstract class LazyLoading : GXBase, IError
	{
		protected bool _loaded;
		protected Error _error;

		/// <summary>
		/// The parameterless constructor creates no Error, so Error returns null until an operation
		/// on the object assigns one.
		/// </summary>
		internal LazyLoading()
		{
			_loaded = false;
		}

		internal LazyLoading(IGxContext context)
			: base(context)
		{
			_loaded = false;
			_error = new Error(context,0);
		}

		/// <summary>
		/// The base step only sets the flag and returns true. Overrides fetch first and end by
		/// calling this, which marks the object loaded whatever the fetch returned.
		/// </summary>
		internal virtual bool Load()
		{
			_loaded = true;
			return _loaded;
		}

		internal void LoadIfNeeded()
		{
			if (!_loaded)
			{
				Load();
			}
		}

		/// <summary>
		/// Also reloads when the passed reference is null. This lets a caller force a fetch when a
		/// field it needs is still empty, even though the flag is set.
		/// </summary>
		internal void LoadIfNeeded(object obj)
		{
			if (!_loaded || obj == null)
			{
				Load();
			}
		}

		/// <summary>
		/// Clears only the flag. Cached related objects and collections in subclasses are left in
		/// place.
		/// </summary>
		internal void Invalidate()
		{
			_loaded = false;
		}

		/// <summary>
		/// Fetches unconditionally, ignoring the flag, for callers that need the current engine
		/// values.
		/// </summary>
		public void Refresh()
		{
			Load();
		}

		/// <summary>
		/// The setter lets code mark an object loaded or stale without a fetch.
		/// </summary>
		internal bool Loaded
		{
			get { return _loaded; }
			set { _loaded = value; }
		}

		public Error Error
		{
			get { return _error; }
		}
	}
	/// <summary>
	/// Engine work item identified by _id. Scalar fields arrive together through
	/// GXInterop.WorkitemLoad, while related objects are built from the loaded ids on first access.
	/// </summary>
	public class Workitem : LazyLoading
	{
		private long _id;
		private DateTime _created;
		private DateTime _ended;
		private DateTime _warningTime;
		private DateTime _deadlineTime;
		private short _priority;
		private string _comments;

		private string _state;

		private ProcessDefinition _processDefinition;
		private int _processDefinitionId;
		private string _processDefinitionName;

		private Activity _activity;
		private short _activityId;
		private string _activityName;

		private ProcessInstance _processInstance;
		private long _processInstanceId;
		private string _processInstanceSubject;

		private User _participant;
		private string _participantId;
		private string _participantName;

		private UserCollection _participantCandidates;
		private UserCollection _collaborators;
		private StringCollection _states;

		private DocumentInstanceCollection _documentInstances;

		private bool _isSubprocess;
		private ProcessInstance _subprocess;
		private long _subprocessId;

		private short _index;

		private long _duration;
		private AttributeCollection _extendedAttributes;

		public Workitem() : base() { }
		public Workitem(IGxContext context) : base(context) { }
		/// <summary>
		/// Stores only the id. The first read of any property that calls LoadIfNeeded triggers
		/// WorkitemLoad.
		/// </summary>
		internal Workitem(IGxContext context, long id) : base(context)
		{
			_id = id;
		}
		/// <summary>
		/// Id never triggers a load, so it can be read on an object that has not been fetched yet.
		/// </summary>
		public long Id
		{
			get { return _id; }
		}
		public DateTime Created
		{
			get
			{
				LoadIfNeeded();
				return _created;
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
		public DateTime WarningTime
		{
			get
			{
				LoadIfNeeded();
				return _warningTime;
			}
			// Each setter updates the local field and pushes it to the engine under a property
			// name. It then resets the error to code 0 without checking the outcome of the push.
			// The setters do not set the loaded flag, so the next getter read on an unloaded item
			// still runs a full load.
			set
			{
				_warningTime = value;
				GXInterop.WorkitemSetProperty(this, "Warning", _warningTime);
				_error = new Error(GXContext,0);
				return;
			}
		}
		public DateTime DeadlineTime
		{
			get
			{
				LoadIfNeeded();
				return _deadlineTime;
			}
			set
			{
				_deadlineTime = value;
				GXInterop.WorkitemSetProperty(this, "Deadline", _deadlineTime);
				_error = new Error(GXContext,0);
				return;
			}
		}
		public short Priority
		{
			get
			{
				LoadIfNeeded();
				return _priority;
			}
			set
			{
				_priority = value;
				GXInterop.WorkitemSetProperty(this, "Priority", _priority);
				_error = new Error(GXContext,0);
				return;
			}
		}
    
		public string Comments
		{
			get
			{
				// Comments are fetched separately from the main load and cached. Null means not
				// fetched yet, which is why Load(long) resets the field to null to force a
				// refetch.
				if (_comments == null){
					_comments = GXInterop.WorkitemGetComments(this);
				}
				return _comments;
			}
			set
			{
				_comments = value;
				GXInterop.WorkitemSetProperty(this, "Comments", _comments);
				_error = new Error(GXContext,0);
				return;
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

		public ProcessDefinition ProcessDefinition
		{
			get
			{
				LoadIfNeeded();
				// Built once from the loaded id and then cached. Invalidate does not clear it, so
				// it keeps the object first built even if a reload changes _processDefinitionId;
				// only Load(long) resets it.
				if (_processDefinition == null)
				{
					_processDefinition = new ProcessDefinition(GXContext, _processDefinitionId);
				}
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
		public Activity Activity
		{
			get
			{
				LoadIfNeeded();
				if (_activity == null)
				{
					_activity = new Activity(GXContext, _processDefinitionId, _activityId);
				}
				return _activity;
			}
		}

		public short ActivityId
		{
			get
			{
				LoadIfNeeded();
				return _activityId;
			}
		}

		/// <summary>
		/// Neither cached nor loaded first: each read asks the engine again.
		/// </summary>
		public Activity PreviousActivity
		{
			get
			{
				return GXInterop.WorkitemGetPreviousActivity(this);
			}
		}

		public Workitem Previous
		{
			get
			{
				return GXInterop.WorkitemGetPrevious(this);
			}
		}

		public ProcessInstance ProcessInstance
		{
			get
			{
				LoadIfNeeded();
				if (_processInstance == null)
				{
					_processInstance = new ProcessInstance(GXContext, _processInstanceId);
				}
				return _processInstance;
			}
		}

		public long ProcessInstanceId
		{
			get
			{
				LoadIfNeeded();
				return _processInstanceId;
			}
		}

		public User Participant
		{
			get
			{
				LoadIfNeeded();
				if (_participant == null)
				{
					_participant = new User(GXContext, _participantId);
				}
				return _participant;
			}
		}

		public System.Collections.Generic.List<User> ParticipantCandidates
		{
			get
			{
				// Refetched from the engine on every read. The result is copied into a new List,
				// so changes to the returned list do not affect the stored collection.
				GXInterop.WorkitemGetParticipantCandidates(this, out _participantCandidates);
				return _participantCandidates.ToList<User>();
			}
		}

		public System.Collections.Generic.List<User> Collaborators
		{
			get
			{
				GXInterop.WorkitemGetCollaborators(this, out _collaborators);
				return _collaborators.ToList<User>();
			}
		}

		public short Index
		{
			get
			{
				LoadIfNeeded();
				return _index;
			}
		}

		/// <summary>
		/// A fixed list of 15 state names, rebuilt on each read without querying the engine or this
		/// item. Each dotted name sits under the name before its last dot, e.g. open.active.ready
		/// under open.active under open.
		/// </summary>
		public System.Collections.Generic.List<string> States
		{
			get
			{
				StringCollection states = new StringCollection();
				states.Add("open");
				states.Add("open.active");
				states.Add("open.active.ready");
				states.Add("open.active.assigned");
				states.Add("open.active.in_process");
				states.Add("open.suspended");
				states.Add("closed");
				states.Add("closed.completed");
				states.Add("closed.abnormal");
				states.Add("closed.abnormal.aborted");
				states.Add("closed.abnormal.terminated");
				states.Add("closed.abnormal.expired");
				states.Add("closed.abnormal.skipped");
				states.Add("closed.abnormal.delegated");
				states.Add("closed.abnormal.undone");
				return states.ToList<string>();
			}
		}

		public System.Collections.Generic.List<DocumentInstance> DocumentInstances
		{
			get
			{
				GXInterop.WorkitemGetDocumentInstances(this, out _documentInstances);
				return _documentInstances.ToList<DocumentInstance>();
			}
		}


		public bool isSubprocess
		{
			get
			{
				LoadIfNeeded();
				// Derived from the loaded subprocess id: any id above zero counts, so 0 or a
				// negative id means no subprocess.
				return _subprocessId > 0;

			}
		}
		/// <summary>
		/// Built from _subprocessId even when isSubprocess is false, so check isSubprocess first;
		/// with id 0 the object carries key 0.
		/// </summary>
		public ProcessInstance Subprocess
		{
			get
			{
				LoadIfNeeded();
				if (_subprocess == null)
				{
					_subprocess = new ProcessInstance(GXContext, _subprocessId);
				}
				return _subprocess;
			}
		}

		public System.Collections.Generic.List<Attribute> ExtendedAttributes
		{
			get
			{
				// Cached after the first fetch, without running the main load. Only Load(long)
				// clears this cache.
				if (_extendedAttributes == null)
				{
					_extendedAttributes = GXInterop.WorkitemGetExtendedAttributes(this);
				}
				return _extendedAttributes.ToList<Attribute>();
			}
		}

		/// <summary>
		/// Called by LoadIfNeeded and Refresh. The return code of WorkitemLoad is not kept here,
		/// unlike Load(long), which turns it into Error.
		/// </summary>
		internal override bool Load()
		{
			GXInterop.WorkitemLoad(this);
			return base.Load();
		}
		/// <summary>
		/// Reuses this object for another work item. It sets the id and drops the cached related
		/// objects so they are rebuilt for the new ids. It then fetches immediately and records the
		/// engine's code.
		/// </summary>
		public void Load(long id)
		{
			_id = id;
			_comments = null;
			_extendedAttributes = null;
			_processDefinition = null;
			_activity = null;
			_processInstance = null;
			_participant = null;
			_subprocess = null;
			short retVal = GXInterop.WorkitemLoad(this);
			_error = new Error(GXContext, retVal);
			base.Load();
		}
		/// <summary>
		/// Lets the engine fill every field in one pass and mark the item loaded, so no further
		/// fetch follows. Related objects that were already built (activity, process definition,
		/// participant) are not rebuilt here for new ids; only Load(long) clears them.
		/// </summary>
		internal void Load(long id, DateTime created, DateTime ended, DateTime warning, 
		                   DateTime deadline, short priority, string state,
		                   int processDefinitionId, short activityId, long processInstanceId,
		                   string participantId, short index, 
		                   long subprocessId, long duration) 
		{
			_id = id;
			_created = created;
			_ended = ended;
			_warningTime = warning;
			_deadlineTime = deadline;
			_priority = priority;
			_state = state;
			_processDefinitionId = processDefinitionId;
			_activityId = activityId;
			_processInstanceId = processInstanceId;
			_participantId = participantId;
			_index = index;
			_subprocessId = subprocessId;
			_duration = duration;
			base.Load();
		}
		/// <summary>
		/// Engine-changing operations share one pattern: call the engine, mark the item stale so
		/// state and dates reload on the next read, then wrap the returned code in Error for the
		/// caller to check.
		/// </summary>
		public void Complete()
		{
			short retVal = GXInterop.WorkitemComplete(this);
			Invalidate();
			_error = new Error(GXContext,retVal);
		}
		public void Assign(User user)
		{
			short retVal = GXInterop.WorkitemAssign(this, user);
			Invalidate();
			_error = new Error(GXContext,retVal);
		}
		public void Unassign()
		{
			short retVal = GXInterop.WorkitemUnassign(this);
			Invalidate();
			_error = new Error(GXContext,retVal);
		}
		public void AssignRole(Role role)
		{
			short retVal = GXInterop.WorkitemAssignRole(this, role);
			Invalidate();
			_error = new Error(GXContext,retVal);
		}
		public void Reassign(User source, User target)
		{
			short retVal = GXInterop.WorkitemReassign(this, source, target);
			Invalidate();
			_error = new Error(GXContext,retVal);
		}
		public void ChangeState(string state)
		{
			short retVal = GXInterop.WorkitemChangeState(this, state);
			Invalidate();
			_error = new Error(GXContext,retVal);
		}
		/// <summary>
		/// Unlike the other operations this does not invalidate, so loaded fields keep their
		/// current values.
		/// </summary>
		public void SelectSuccessiveActivity(Activity activity)
		{
			short retVal = GXInterop.WorkitemSelectOptional(this, activity);
			_error = new Error(GXContext,retVal);
		}
		/// <summary>
		/// The new work item comes back through the out parameter and is returned as received,
		/// whatever the code. Check Error before using it.
		/// </summary>
		public Workitem Delegate(User user)
		{
			Workitem delegatedWorkitem;
			short retVal = GXInterop.WorkitemDelegate(this, user, out delegatedWorkitem);
			Invalidate();
			_error = new Error(GXContext,retVal);
			return delegatedWorkitem;
		}
		/// <summary>
		/// Same pattern as Delegate. The returned child item is a separate object; this one is only
		/// invalidated.
		/// </summary>
		public Workitem Collaborate(User user)
		{
			Workitem childWorkitem;
			short retVal = GXInterop.WorkitemCollaborate(this, user, out childWorkitem);
			Invalidate();
			_error = new Error(GXContext,retVal);
			return childWorkitem;
		}
		public Workitem DelegateToRole(Role role)
		{
			Workitem delegatedWorkitem;
			short retVal = GXInterop.WorkitemDelegateToRole(this, role, out delegatedWorkitem);
			Invalidate();
			_error = new Error(GXContext,retVal);
			return delegatedWorkitem;
		}
		public void Skip()
		{
			short retVal = GXInterop.WorkitemSkip(this);
			Invalidate();
			_error = new Error(GXContext,retVal);
		}
		public void Undo()
		{
			short retVal = GXInterop.WorkitemUndo(this);
			Invalidate();
			_error = new Error(GXContext,retVal);
		}
		/// <summary>
		/// Records no engine code: Error is reset to 0 whatever happened, and the item is not
		/// invalidated.
		/// </summary>
		public void PostConditionFailed(string message)
		{
			GXInterop.WorkitemPostConditionFailed(this, message);
			_error = new Error(GXContext,0);
		}
		/// <summary>
		/// Invalidates like the state-changing operations, but Error is always reset to code 0.
		/// </summary>
		public void ThrowError(string error)
		{
			GXInterop.WorkitemThrowError(this, error);
			Invalidate();
			_error = new Error(GXContext,0);
		}
		public bool IsDocumentActionRequired(DocumentDefinition document, short action)
		{
			short required;
			GXInterop.WorkitemIsDocumentActionRequired(this, document, action, out required);
			_error = new Error(GXContext,0);
			// The engine reports through a short flag. Only 1 yields true; any other value gives
			// false.
			return required == 1;
		}
		/// <summary>
		/// The argument order differs from this signature: the user goes before the document in the
		/// engine call.
		/// </summary>
		public bool IsDocumentActionAuthorized(DocumentDefinition document, short action, User user)
		{
			short required;
			GXInterop.WorkitemIsDocumentActionAuthorized(this, user, document, action, out required);
			_error = new Error(GXContext,0);
			return required == 1;
		}
		/// <summary>
		/// Engine exceptions are rethrown as a plain System.Exception carrying only the message.
		/// Callers must therefore catch System.Exception and do not see the original type or stack.
		/// </summary>
		public void AddAttribute(Attribute attribute)
		{
			try 
			{
				short ret = GXInterop.WorkitemAddAttribute(this, attribute);
				_error =  new Error(GXContext,ret);
			}
			catch (GXInterop.Exception e)
			{
				throw new System.Exception(e.Message);
			}
		}
		public void RemoveAttribute(Attribute attribute)
		{
			try 
			{
				short ret = GXInterop.WorkitemRemoveAttribute(this, attribute);
				_error =  new Error(GXContext,ret);
			}
			catch (GXInterop.Exception e)
			{
				throw new System.Exception(e.Message);
			}
		}
		/// <summary>
		/// Same wrapping. On a normal return the attribute comes from the out parameter and Error
		/// holds the code.
		/// </summary>
		public Attribute GetAttributeByName(string name)
		{
			try 
			{
				Attribute attr;
				short ret = GXInterop.WorkitemGetAttributeByName(this, name, out attr);
				_error =  new Error(GXContext,ret);
				return attr;
			}
			catch (GXInterop.Exception e)
			{
				throw new System.Exception(e.Message);
			}
		}
	}
	/// <summary>
	/// A work item whose activity id names a business event. The event is built from the loaded
	/// process definition id and activity id.
	/// </summary>
	public class BusinessEventInstance : Workitem
	{
		private BusinessEvent _bEvent;

		public BusinessEventInstance() : base() { }
		public BusinessEventInstance(IGxContext context) : base(context) { }
		internal BusinessEventInstance(IGxContext context, long id) : base(context, id) { }

		public BusinessEvent BusinessEvent
		{
			get
			{
				LoadIfNeeded();
				if (_bEvent == null)
				{
					_bEvent = new BusinessEvent(GXContext, ProcessDefinitionId, ActivityId);
				}
				return _bEvent;
			}
		}

		/// <summary>
		/// An alias for ActivityId, so reading it triggers the work item load.
		/// </summary>
		public short BusinessEventId
		{
			get
			{
				return ActivityId;
			}
		}
	}
	/// <summary>
	/// Keyed by the pair of process definition id and activity id, which are the only fields set
	/// before a load. The rest come from ActivityLoad or the internal Load overload.
	/// </summary>
	public class Activity : LazyLoading
	{
		private int _processDefinitionId;
		private ProcessDefinition _processDefinition;

		private short _id;
		private string _name;
		private string _guid;
		private short _class;
		private bool _initial;
		private bool _final;
		private bool _canDelegate;
		private bool _canCollaborate;
		private bool _workWithDocuments;
		private bool _adhoc;
		private bool _selectableForAdhoc;

		private int _subprocessId;
		private ProcessDefinition _subprocess;

		private string _application;
		private string _previewApplication;
		private string _queryApplication;

		private RoleCollection _roles;
		private ActivityApplicationCollection _applications;
		private BusinessEventCollection _bEvents;
		private BusinessEventCollection _bTimers;
		private ActivityCollection _successiveActivities;
		private ActivityCollection _successiveOptionalActivities;
		private AttributeCollection _extendedAttributes;
		private DocumentDefinitionCollection _documentDefinitions;

		public Activity() : base() { }
		public Activity(IGxContext context) : base(context) { }
		internal Activity(IGxContext context, int processDefinitionId, short id) : base(context) 
		{
			_processDefinitionId = processDefinitionId;
			_id = id;
		}
		public short Id 
		{
			get { return _id; }
		}
		public string Name
		{
			get
			{
				LoadIfNeeded();
				return _name;
			}
		}
		public string GUID
		{
			get
			{
				LoadIfNeeded();
				return _guid;
			}
		}
		/// <summary>
		/// Returns the key directly without loading, as does ProcessDefinition below.
		/// </summary>
		public int ProcessDefinitionId
		{
			get
			{
				return _processDefinitionId;
			}
		}

		public ProcessDefinition ProcessDefinition
		{
			get
			{
				if (_processDefinition == null)
				{
					_processDefinition = new ProcessDefinition(GXContext, _processDefinitionId);
				}
				return _processDefinition;
			}
		}

		public short Class
		{
			get
			{
				LoadIfNeeded();
				return _class;
			}
		}
		public bool isInitial
		{
			get
			{
				LoadIfNeeded();
				return _initial;
			}
		}
		public bool isFinal
		{
			get
			{
				LoadIfNeeded();
				return _final;
			}
		}
		public bool canDelegate
		{
			get
			{
				LoadIfNeeded();
				return _canDelegate;
			}
		}
		public bool canCollaborate
		{
			get
			{
				LoadIfNeeded();
				return _canCollaborate;
			}
		}
		public bool canWorkWithDocuments
		{
			get
			{
				LoadIfNeeded();
				return _workWithDocuments;
			}
		}
		public bool isAdhoc
		{
			get
			{
				LoadIfNeeded();
				return _adhoc;
			}
		}
		public bool isSelectableForAdhoc
		{
			get
			{
				LoadIfNeeded();
				return _selectableForAdhoc;
			}
		}

		/// <summary>
		/// Built from _subprocessId even when the activity has no subprocess; the id comes from the
		/// load.
		/// </summary>
		public ProcessDefinition Subprocess
		{
			get
			{
				LoadIfNeeded();
				if (_subprocess == null)
				{
					_subprocess = new ProcessDefinition(GXContext, _subprocessId);
				}
				return _subprocess;
			}
		}

		public string Application
		{
			get
			{
				LoadIfNeeded();
				return _application;
			}
		}

		public System.Collections.Generic.List<ActivityApplication> Applications
		{
			get
			{
				LoadIfNeeded();
				if (_applications == null)
				{
					_applications = GXInterop.ActivityGetApplications(this);
				}
				return _applications.ToList<ActivityApplication>();
			}
		}

		public string PreviewApplication
		{
			get
			{
				LoadIfNeeded();
				return _previewApplication;
			}
		}

		public string QueryApplication
		{
			get
			{
				LoadIfNeeded();
				return _queryApplication;
			}
		}

		public System.Collections.Generic.List<Role> Roles
		{
			get
			{
				LoadIfNeeded();
				// Cached lists survive Invalidate. After AssignRole or UnassignRole this cache
				// still holds the earlier list until Load(int, short) clears it.
				if(_roles == null)
				{
					_roles = GXInterop.ActivityGetRoles(this);
				}
				return _roles.ToList<Role>();
			}
		}
		/// <summary>
		/// This and SuccessiveOptionalActivities call the same engine method and differ only in the
		/// filter string passed. Each keeps its own cache, and neither triggers the main load.
		/// </summary>
		public System.Collections.Generic.List<Activity> SuccessiveActivities
		{
			get
			{
				if(_successiveActivities == null)
				{
					_successiveActivities = GXInterop.ActivityGetSuccessiveActivities(this, "");
				}
				return _successiveActivities.ToList<Activity>();
			}
		}
		public System.Collections.Generic.List<Activity> SuccessiveOptionalActivities
		{
			get
			{
				if(_successiveOptionalActivities == null)
				{
					_successiveOptionalActivities = GXInterop.ActivityGetSuccessiveActivities(this, "O");
				}
				return _successiveOptionalActivities.ToList<Activity>();
			}
		}
		public System.Collections.Generic.List<Attribute> ExtendedAttributes
		{
			get
			{
				if(_extendedAttributes == null)
				{
					_extendedAttributes = GXInterop.ActivityGetExtendedAttributes(this);
				}
				return _extendedAttributes.ToList<Attribute>();
			}
		}
		public System.Collections.Generic.List<DocumentDefinition> DocumentDefinitions
		{
			get
			{
				if(_documentDefinitions == null)
				{
					_documentDefinitions = GXInterop.ActivityGetDocumentDefinitions(this);
				}
				return _documentDefinitions.ToList<DocumentDefinition>();
			}
		}
		public System.Collections.Generic.List<BusinessEvent> AttachedBusinessEvents
		{
			get
			{
				if(_bEvents == null)
				{
					_bEvents = GXInterop.ActivityGetAttachedBusinessEvents(this);
				}
				return _bEvents.ToList<BusinessEvent>();
			}
		}
		public System.Collections.Generic.List<BusinessEvent> AttachedTimers
		{
			get
			{
				// Derived from AttachedBusinessEvents by keeping events whose Trigger equals TI
				// exactly. Reading Trigger loads each event, so the first read costs one load per
				// attached event. For example, three attached events with triggers TI, TI and
				// another value give two timers. The result is cached and cleared only by
				// Load(int, short).
				if(_bTimers == null)
				{
					_bTimers = new BusinessEventCollection();
					foreach (BusinessEvent e in AttachedBusinessEvents)
					{
						if (e.Trigger.Equals("TI"))
						{
							_bTimers.Add(e);
						}
					}
				}
				return _bTimers.ToList<BusinessEvent>();
			}
		}
		/// <summary>
		/// The key is set here, the cached related objects are dropped and the object is marked
		/// stale. No server call happens until a property is read.
		/// </summary>
		public void Load(int processDefinitionId, short id)
		{
			_processDefinitionId = processDefinitionId;
			_id = id;
			_processDefinition = null;
			_subprocess = null;
			_applications = null;
			_roles = null;
			_successiveActivities = null;
			_successiveOptionalActivities = null;
			_extendedAttributes = null;
			_documentDefinitions = null;
			_bEvents = null;
			_bTimers = null;
			Invalidate();
		}
		/// <summary>
		/// Looks the activity up by name with an empty first argument, copies its key and marks
		/// this object stale. Unlike Load(int, short), it keeps cached collections from the
		/// previous key.
		/// </summary>
		public void LoadByName(string name)
		{
			Activity activity;
			GXInterop.ServerGetActivityByName("", name, out activity);
			_processDefinitionId = activity.ProcessDefinitionId;
			_id = activity.Id;
			Invalidate();
		}
		/// <summary>
		/// Same as LoadByName, but the lookup is by GUID.
		/// </summary>
		public void LoadByGUID(string guid)
		{
			Activity activity;
			GXInterop.ServerGetActivityByGUID("", guid, out activity);
			_processDefinitionId = activity.ProcessDefinitionId;
			_id = activity.Id;
			Invalidate();
		}
		/// <summary>
		/// Lets the engine fill all fields at once. Name and the three application strings are
		/// trimmed, so a null in any of them throws NullReferenceException; guid is stored as
		/// given.
		/// </summary>
		internal void Load(int processDefinitionId, short id, string name, short cls, 
		                   bool initial, bool final, int subprocessId, 
		                   string application, string previewApp, string queryApp,
		                   bool canCollaborate, bool canDelegate, bool workWithdocuments,
		                   bool adhoc, bool selectableForAdhoc, string guid)
		{
			_processDefinitionId = processDefinitionId;
			_id = id;
			_name = name.Trim();
			_class = cls;
			_initial = initial;
			_final = final;
			_application = application.Trim();
			_previewApplication = previewApp.Trim();
			_queryApplication = queryApp.Trim();
			_subprocessId = subprocessId;
			_canCollaborate = canCollaborate;
			_canDelegate = canDelegate;
			_workWithDocuments = workWithdocuments;
			_adhoc = adhoc;
			_selectableForAdhoc = selectableForAdhoc;
			_guid = guid;
			base.Load();
		}
		/// <summary>
		/// For a BusinessEvent this runs after BusinessEventLoad, so reloading an event makes both
		/// engine calls.
		/// </summary>
		internal override bool Load()
		{
			GXInterop.ActivityLoad(this);
			return base.Load();
		}
		/// <summary>
		/// Allowed and required actions use one engine call; the boolean argument picks required
		/// (true) or allowed (false).
		/// </summary>
		public System.Collections.Generic.List<short> GetDocumentDefinitionAllowedActions(DocumentDefinition document)
		{
			NumericCollection allowedActions;
			short retVal = GXInterop.ActivityGetDocumentDefinitionAllowedActions(this, document, false, out allowedActions);
			_error = new Error(GXContext, retVal);
			return allowedActions.ToList<short>();
		}
		public System.Collections.Generic.List<short> GetDocumentDefinitionRequiredActions(DocumentDefinition document)
		{
		NumericCollection allowedActions;
			short retVal = GXInterop.ActivityGetDocumentDefinitionAllowedActions(this, document, true, out allowedActions);
			_error = new Error(GXContext, retVal);
			return allowedActions.ToList<short>();
		}
		/// <summary>
		/// The value comes back through the out parameter along with the code.
		/// </summary>
		public string GetPropertyValue(string propertyName)
		{
			string value;
			short retVal = GXInterop.ActivityGetPropertyValue(this, propertyName, out value);
			_error = new Error(GXContext, retVal);
			return value;
		}
		public void AssignRole(Role role)
		{
			try 
			{
				// Same exception wrapping as the work item attribute methods. The activity is
				// invalidated so its fields reload.
				short ret = GXInterop.ActivityAddRole(this, role);
				Invalidate();
				_error =  new Error(GXContext,ret);
			}
			catch (GXInterop.Exception e)
			{
				throw new System.Exception(e.Message);
			}
		}

		public void UnassignRole(Role role)
		{
			try 
			{
				short ret = GXInterop.ActivityRemoveRole(this, role);
				Invalidate();
				_error =  new Error(GXContext,ret);
			}
			catch (GXInterop.Exception e)
			{
				throw new System.Exception(e.Message);
			}
		}
    
    
		public ActivityApplication GetApplicationByPlatformAndAction(string platform, string type)
		{
			ActivityApplication application;
			// The engine picks the application by platform and action type; no local cache is
			// used.
			short retVal = GXInterop.ActivityGetApplication(this, platform, type, out application);
			_error = new Error(GXContext, retVal);
			return application;
		}
		public ActivityApplication GetApplicationByName(string name)
		{
			ActivityApplication application;
			short retVal = GXInterop.ActivityGetApplicationByName(this, name, out application);
			_error = new Error(GXContext, retVal);
			return application;
		}
	}
	/// <summary>
	/// An activity with event fields on top. Reading any property loads both the event part and the
	/// activity part.
	/// </summary>
	public class BusinessEvent : Activity
	{
		private string _type;
		private string _trigger;
		private short _targetId;
		private Activity _target;
		private bool _attached;
		private short _interrupts;
		private string _timerType;

		public BusinessEvent() : base() { }
		public BusinessEvent(IGxContext context) : base(context) { }
		internal BusinessEvent(IGxContext context, int processDefinitionId, short id) : base(context, processDefinitionId, id) { }

		public string Type
		{
			get
			{
				LoadIfNeeded();
				return _type;
			}
		}
		public string Trigger
		{
			get
			{
				LoadIfNeeded();
				return _trigger;
			}
		}
		/// <summary>
		/// Built in this event's process definition. When Attached is false, the target id is not
		/// above zero.
		/// </summary>
		public Activity Target
		{
			get
			{
				LoadIfNeeded();
				if (_target == null)
				{
					_target = new Activity(GXContext, ProcessDefinitionId, _targetId);
				}
				return _target;
			}
		}

		public bool Attached
		{
			get
			{
				LoadIfNeeded();
				// Derived from the loaded target id rather than stored: an id of 3 gives true, 0
				// gives false.
				return _targetId > 0;
			}
		}
		public bool InterruptsActivity
		{
			get
			{
				LoadIfNeeded();
				// Any interrupt value above 0 counts as interrupting the activity.
				return _interrupts > 0;
			}
		}
		public string TimerType
		{
			get
			{
				LoadIfNeeded();
				return _timerType;
			}
		}
		/// <summary>
		/// Event fields are set first; the activity overload then stores the shared fields and
		/// marks the object loaded. Trigger and timer type are trimmed, which keeps AttachedTimers'
		/// exact TI comparison working for padded values, while type is stored as given.
		/// </summary>
		internal void Load(int processDefinitionId, short id, string name, short cls, 
		                   bool initial, bool final, int subprocessId, 
		                   string application, string previewApp, string queryApp,
		                   bool canCollaborate, bool canDelegate, bool workWithdocuments,
		                   bool adhoc, bool selectableForAdhoc,
		                   string eventType, string eventTrigger, short eventTarget,
		                   short interrupts, string timerType, string guid)
		{
			_type = eventType;
			_trigger = eventTrigger.Trim();
			_targetId = eventTarget;
			_interrupts = interrupts;
			_timerType = timerType.Trim();
			Load(processDefinitionId, id, name, cls, initial, final, subprocessId, application, previewApp, queryApp, 
			                   canCollaborate, canDelegate, workWithdocuments,
			                   adhoc, selectableForAdhoc, guid);
		}
		/// <summary>
		/// Fetches the event fields, then base runs ActivityLoad for the activity fields before the
		/// flag is set.
		/// </summary>
		internal override bool Load()
		{
			GXInterop.BusinessEventLoad(this);
			return base.Load();
		}
	}
	/// <summary>
	/// A typed collection of parameter mappings with no members of its own.
	/// </summary>
	public class ApplicationParameterMappingCollection : Collection<ApplicationParameterMapping>
	{
		public ApplicationParameterMappingCollection() {}
	}
}
