/*
 * Represents one process definition keyed by an integer id. Scalar properties call LoadIfNeeded
 * before returning fields that interop fills through the internal Load overload. The calendar and
 * the collections of activities, business events, attributes, document definitions and application
 * data definitions are fetched on first read and cached. Load(id) points the object at a new id
 * and drops those caches. LoadByName and LoadByGUID resolve an id through a server lookup and then
 * invalidate. Operations such as CreateInstance, ChangeState, Enable and Disable call GXInterop
 * and store its result code in _error as an Error.
 */
using System;
using System.Collections.Generic;
using GeneXus.Application;

namespace PelnoDor.API
{
	public class ProcessDefinition : LazyLoading
	{
		private int _id;
		private string _name;
		private string _guid;
		private string _description;
		private short _version;
		private string _state;
		private DateTime _created;
		private DateTime _updated;
		private bool _isMain;
		private short _calendarId;
		private Calendar _calendar;
		private ActivityCollection _activities;
		private BusinessEventCollection _bEvents;
		private AttributeCollection _extendedAttributes;
		private DocumentDefinitionCollection _documentDefinitions;
		private ApplicationDataDefinitionCollection _appData;
		public ProcessDefinition() { }
		public ProcessDefinition(IGxContext context) : base(context) { }
		internal ProcessDefinition(IGxContext context, int id) : base(context)
		{
			this._id = id;
		}
		public int Id
		{
			get { return _id; }
		}
		public string Name
		{
			get
			{
				this.LoadIfNeeded();
				return _name; }
		}
		public string GUID
		{
			get
			{
				this.LoadIfNeeded();
				return _guid;
			}
		}
		public string Description
		{
			get
			{
				this.LoadIfNeeded();
				return _description;
			}
		}
		public Int16 Version
		{
			get
			{
				this.LoadIfNeeded();
				return _version;
			}
		}
		public string State
		{
			get
			{
				this.LoadIfNeeded();
				return _state;
			}
		}
		public DateTime Created
		{
			get
			{
				this.LoadIfNeeded();
				return _created;
			}
		}
		public DateTime Updated
		{
			get
			{
				this.LoadIfNeeded();
				return _updated;
			}
		}
		public bool isMain
		{
			get
			{
				this.LoadIfNeeded();
				return _isMain;
			}
		}
		public Calendar Calendar
		{
			get
			{
				this.LoadIfNeeded();
				// Built from _calendarId after LoadIfNeeded and cached until Load(id) clears it.
				if (this._calendar == null)
				{
					this._calendar = new Calendar(GXContext, this._calendarId);
				}
				return _calendar;
			}
		}
		public List<Activity> Activities
		{
			get
			{
				// Each collection is fetched once and cached until the next Load(id). Every
				// read still returns a new List built from that cache.
				if (this._activities == null)
				{
					this._activities = GXInterop.ProcessDefinitionGetActivities(this);
				}
				return this._activities.ToList();
			}
		}
		public List<BusinessEvent> BusinessEvents
		{
			get
			{
				if (this._bEvents == null)
				{
					this._bEvents = GXInterop.ProcessDefinitionGetBusinessEvents(this);
				}
				return this._bEvents.ToList();
			}
		}
		public List<Attribute> ExtendedAttributes
		{
			get
			{
				if (this._extendedAttributes == null)
				{
					this._extendedAttributes = GXInterop.ProcessDefinitionGetExtendedAttributes(this);
				}
				return this._extendedAttributes.ToList();
			}
		}
		public List<DocumentDefinition> DocumentDefinitions
		{
			get
			{
				if (this._documentDefinitions == null)
				{
					this._documentDefinitions = GXInterop.ProcessDefinitionGetDocumentDefinitions(this);
				}
				return this._documentDefinitions.ToList();
			}
		}
		public List<string> States
		{
			get
			{
				// A fixed list of the two state values, built anew on each read rather than
				// fetched from the server.
				StringCollection sc = new StringCollection();
				sc.Add("enabled");
				sc.Add("disabled");
				return sc.ToList();
			}
		}
		public List<ApplicationDataDefinition> ApplicationDataDefinitions
		{
			get
			{
				if (this._appData == null)
				{
					this._appData = GXInterop.ProcessDefinitionGetApplicationDataDefinitions(this);
				}
				return this._appData.ToList();
			}
		}

		internal override bool Load()
		{
			this.GXInterop.ProcessDefinitionLoad(this);
			return base.Load();
		}
		/// <summary>
		/// Interop-facing setter: name and description are trimmed, and null values throw. The
		/// object is marked loaded through the Loaded property instead of base.Load.
		/// </summary>
		internal void Load(int id, string name, string description, short version, string state, DateTime created, DateTime updated, bool isMain, string guid)
		{
			_id = id;
			_name = name.Trim();
			_description = description.Trim();
			_version = version;
			_state = state;
			_created = created;
			_updated = updated;
			_isMain = isMain;
			_guid = guid;
			this.Loaded = true;
		}
        public void Load(int id)
        {
			// Every cached related object is dropped before the interop load, so later reads fetch
			// data for the new id instead of returning the old objects.
			this._id = id;
			this._calendar = null;
			this._activities = null;
			this._bEvents = null;
			this._extendedAttributes = null;
			this._documentDefinitions = null;
			this._appData = null;
           int err= this.GXInterop.ProcessDefinitionLoad(this);
			// The interop result is an int and is narrowed to Int16 by a cast before it is wrapped
			// in an Error.
			this._error = new Error(GXContext, (Int16)err);
			 base.Load();
		}
		public void LoadByName(string name)
		{
			ProcessDefinition p;
			// The lookup passes an empty session string. Only the Id of the found definition is
			// kept, and a null p throws on p.Id; LoadByGUID works the same way.
			Int16 error = GXInterop.ServerGetProcessDefinitionByName("", name, out p);
			_error = new Error(GXContext, error);
			_id = p.Id;
			this.Invalidate();
		}
		public void LoadByGUID(string guid)
		{
			ProcessDefinition p;
			Int16 error = GXInterop.ServerGetProcessDefinitionByGUID("", guid, out p);
			_error = new Error(GXContext, error);
			_id = p.Id;
			this.Invalidate();
		}
		public ProcessInstance CreateInstance()
		{
			ProcessInstance pi;
			Int16 error = GXInterop.ProcessDefinitionCreateInstance(this, out pi);
			_error = new Error(GXContext, error);
			// The definition is invalidated after the instance is created, whatever error code
			// came back.
			this.Invalidate();
			return pi;
		}
		public Activity GetActivityById(Int16 id)
		{
			Activity a;
			Int16 error = GXInterop.ProcessDefinitionGetActivityById(this, id, out a);
			_error = new Error(GXContext, error);
			return a;
		}
		public Activity GetActivityByName(string name)
		{
			Activity a;
			Int16 error = GXInterop.ProcessDefinitionGetActivityByName(this, name, out a);
			_error = new Error(GXContext, error);
			return a;
		}
		public BusinessEvent GetBusinessEventById(Int16 id)
		{
			API.Activity a;
			// Business events are found with the activity lookup. The found activity's process
			// definition id and id build a new BusinessEvent, and a null activity throws; the
			// by-name variant works the same way.
			Int16 error = GXInterop.ProcessDefinitionGetActivityById(this, id, out a);
			_error = new Error(GXContext, error);
			return new BusinessEvent(GXContext, a.ProcessDefinitionId, a.Id);
		}
		public BusinessEvent GetBusinessEventByName(string name)
		{
			API.Activity a;
			Int16 error = GXInterop.ProcessDefinitionGetActivityByName(this, name, out a);
			_error = new Error(GXContext, error);
			return new BusinessEvent(GXContext, a.ProcessDefinitionId, a.Id);
		}
		public void ChangeState(string state)
		{
			Int16 error = GXInterop.ProcessDefinitionChangeState(this, state);
			// Invalidate runs before the error is recorded, in ChangeState, Enable and Disable
			// alike, whatever the returned code.
			this.Invalidate();
			_error = new Error(GXContext, error);
		}
		public void Enable()
		{
			Int16 error = GXInterop.ProcessDefinitionEnable(this);
			this.Invalidate();
			_error = new Error(GXContext, error);
		}
		public void Disable()
		{
			Int16 error = GXInterop.ProcessDefinitionDisable(this);
			this.Invalidate();
			_error = new Error(GXContext, error);
		}
		public List<Int16> GetDocumentDefinitionAllowedActions(DocumentDefinition document)
		{
			NumericCollection nc;
			// The allowed actions come back as Int16 codes for the given document definition, and
			// the list is built from the returned collection with ToList.
			Int16 error = GXInterop.ProcessDefinitionGetDocumentDefinitionAllowedActions(this, document, out nc);
			_error = new Error(GXContext, error);
			return nc.ToList();
		}

	}
}
