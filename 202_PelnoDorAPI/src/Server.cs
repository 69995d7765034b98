/*
 * Gives a session-based entry point to the workflow server. Connect or Load(session) sets the
 * session handle and, on success, the connected User. Every list and lookup then passes that
 * handle to GXInterop and records the returned code in _error as an Error. List methods without
 * OrderBy forward to their OrderBy variant with GXInterop.OrderNone. GetXById methods build
 * objects from the ids without a server call, while the repository getters validate the session
 * first and return a new repository either way.
 */
using System;
using System.Collections.Generic;
using GeneXus.Application;

namespace PelnoDor.API
{
	public class Server : Session
	{
		private User _user;
		private string _userId;
		public Server() { }
		public Server(IGxContext context) : base(context) { }
		public string Session
		{
			get { return this._session; }
		}
		public bool AutoCommit
		{
			set
			{
				// Write-only. The error is reset to 0 without reading any result from the interop
				// call, here and in AutoRebuildWorklists.
				GXInterop.ServerSetAutoCommit(this._session, value);
				_error = new Error(GXContext, (Int16)0);
			}
		}
		public bool AutoRebuildWorklists
		{
			set
			{
				GXInterop.ServerSetAutoRebuildWorklists(this._session, value);
				_error = new Error(GXContext, (Int16)0);
			}
		}
		public User ConnectedUser
		{
			get { return _user; }
		}
		public List<Setting> Settings
		{
			get
			{
				SettingCollection sc;
				// Settings are fetched on every read and not cached, and each read also replaces
				// the recorded error.
				Int16 error = GXInterop.ServerGetSettings(this._session, out sc);
				this._error = new Error(GXContext, error);
				return sc.ToList();
			}
		}
		public void Load(string session)
		{
			string u;

			Int16 error = this.GXInterop.ServerCheckSessionHandle(session, out u);
			// Only a valid handle replaces the session, user id and User. On failure the previous
			// session and user remain, and the error code is recorded either way.
			if (error == 0)
			{
				_userId = u;
				this._session = session;
				this._user = new User(GXContext, Session, u);
			}

			_error = new Error(GXContext, error);
		}
		public void Connect(string user, string password)
		{
			// The interop call writes straight into _session through the out parameter, so the
			// stored handle is set by the call even when the returned code is not 0. The User is
			// built only on success.
			Int16 error = this.GXInterop.ServerConnect(user, password, out this._session);
			if (error == 0)
			{
				_userId = user;
				this._user = new User(GXContext, Session, user);
			}
			_error = new Error(GXContext, error);
		}
		public void Disconnect()
		{
			// No interop call is made here: the user is dropped and the error reset to 0 after
			// Invalidate.
			this.Invalidate();
			_user = null;
			_error = new Error(GXContext, (Int16)0);
		}
		public List<ProcessDefinition> ListProcessDefinitionsOrderBy(Filter filter, Int16 order)
		{
			ProcessDefinitionCollection pc;
			// Each OrderBy list method passes the session, filter and order code through, records
			// the code and returns the collection's ToList. A null collection would throw at that
			// point.
			Int16 error = GXInterop.ServerListProcessDefinitions(this._session, filter, order, out pc);
			_error = new Error(GXContext, error);
			return pc.ToList();
		}
		public List<ProcessDefinition> ListProcessDefinitions(Filter filter)
		{
			return this.ListProcessDefinitionsOrderBy(filter, GXInterop.OrderNone);
		}

		public List<Activity> ListActivitiesOrderBy(Filter filter, Int16 order)
		{
			ActivityCollection c;
			Int16 error = this.GXInterop.ServerListActivities(this._session, filter, order, out c);
			this._error = new Error(GXContext, error);
			return c.ToList();
		}
		public List<Application> ListApplications(Filter filter)
		{
			return this.ListApplicationsOrderBy(filter, GXInterop.OrderNone);
		}
		public List<Application> ListApplicationsOrderBy(Filter filter, Int16 order)
		{
			ApplicationCollection ac;
			Int16 error = GXInterop.ServerListApplications(this._session, filter, order, out ac);
			_error = new Error(GXContext, error);
			return ac.ToList();
		}
		public List<Activity> ListActivities(Filter filter)
		{
			return this.ListActivitiesOrderBy(filter, GXInterop.OrderNone);
		}
		public List<BusinessEvent> ListBusinessEventsOrderBy(Filter filter, Int16 order)
		{
			BusinessEventCollection b;
			short error = this.GXInterop.ServerListBusinessEvents(this._session, filter, order, out b);
			this._error = new Error(GXContext, error);
			return b.ToList();
		}
		public List<BusinessEvent> ListBusinessEvents(Filter filter)
		{
			return this.ListBusinessEventsOrderBy(filter, GXInterop.OrderNone);
		}
		public List<ProcessInstance> ListProcessInstancesOrderBy(Filter filter, Int16 order)
		{
			ProcessInstanceCollection pc;
			Int16 error = this.GXInterop.ServerListProcessInstances(this._session, filter, order, out pc);
			this._error = new Error(GXContext, error);
			return pc.ToList();
		}
		public List<ProcessInstance> ListProcessInstances(Filter filter)
		{
			return this.ListProcessInstancesOrderBy(filter, GXInterop.OrderNone);
		}
		public List<Workitem> ListWorkitemsOrderBy(Filter filter, Int16 order)
		{
			WorkitemCollection pc;
			Int16 error = this.GXInterop.ServerListWorkitems(this._session, filter, order, out pc);
			this._error = new Error(GXContext, error);
			return pc.ToList();
		}
		public List<Workitem> ListWorkitems(Filter filter)
		{
			return this.ListWorkitemsOrderBy(filter, GXInterop.OrderNone);
		}
		public List<BusinessEventInstance> ListBusinessEventInstancesOrderBy(Filter filter, Int16 order)
		{
			BusinessEventInstanceCollection b;
			Int16 error = this.GXInterop.ServerListBusinessEventInstances(this._session, filter, order, out b);
			this._error = new Error(GXContext, error);
			return b.ToList();
		}
		public List<BusinessEventInstance> ListBusinessEventInstances(Filter filter)
		{
			return this.ListBusinessEventInstancesOrderBy(filter, GXInterop.OrderNone);
		}
		public List<Calendar> ListCalendarsOrderBy(Filter filter, Int16 order)
		{
			CalendarCollection b;
			Int16 error = this.GXInterop.ServerListCalendars(this._session, filter, order, out b);
			this._error = new Error(GXContext, error);
			return b.ToList();
		}
		public List<Calendar> ListCalendars(Filter filter)
		{
			return this.ListCalendarsOrderBy(filter, GXInterop.OrderNone);
		}
		public List<User> ListConnectedUsersOrderBy(Filter filter, Int16 order)
		{
			UserCollection b;
			Int16 error = this.GXInterop.ServerListConnectedUsers(this._session, filter, order, out b);
			this._error = new Error(GXContext, error);
			return b.ToList();
		}
		public List<User> ListConnectedUsers(Filter filter)
		{
			return this.ListConnectedUsersOrderBy(filter, GXInterop.OrderNone);
		}
		public OrganizationalModel GetOrganizationalModel()
		{
			// The session check only sets the error. The model object is returned even when the
			// check fails, and the event and document repositories follow the same pattern.
			Int16 error = this.GXInterop.ServerValidateSession(this.Session);
			_error = new Error(GXContext, error);
			return new OrganizationalModel(GXContext, Session);
		}
		public EventRepository GetEventRepository()
		{
			Int16 error = this.GXInterop.ServerValidateSession(this.Session);
			_error = new Error(GXContext, error);
			return new EventRepository(GXContext, Session);
		}
		public DocumentRepository GetDocumentRepository()
		{
			Int16 error = this.GXInterop.ServerValidateSession(this.Session);
			_error = new Error(GXContext, error);
			return new DocumentRepository(GXContext, Session);
		}
		public ProcessDefinition GetProcessDefinitionById(int id)
		{
			// No server call is made: the error is cleared and a ProcessDefinition is built from
			// the id alone, so an unknown id is not detected here. The other ById getters follow
			// the same pattern.
			_error = new Error(GXContext, (Int16)0);
			return new ProcessDefinition(GXContext, id);
		}
		public Activity GetActivityById(int processDefinitionId, Int16 activityId)
		{
			_error = new Error(GXContext, (Int16)0);
			return new Activity(GXContext, processDefinitionId, activityId);
		}
		public BusinessEvent GetBusinessEventById(int processDefinitionId, Int16 businessEventId)
		{
			_error = new Error(GXContext, (Int16)0);
			return new BusinessEvent(GXContext, processDefinitionId, businessEventId);
		}
		public ProcessInstance GetProcessInstanceById(Int64 id)
		{
			_error = new Error(GXContext, (Int16)0);
			return new ProcessInstance(GXContext, id);
		}
		public Workitem GetWorkitemById(Int64 workitemId)
		{
			_error = new Error(GXContext, (Int16)0);
			return new Workitem(GXContext, workitemId);
		}
		public BusinessEventInstance GetBusinessEventInstanceById(Int64 businessEventInstanceId)
		{
			_error = new Error(GXContext, (Int16)0);
			return new BusinessEventInstance(GXContext, businessEventInstanceId);
		}
		public ProcessDefinition GetProcessDefinitionByName(string name)
		{
			ProcessDefinition p;
			Int16 error = GXInterop.ServerGetProcessDefinitionByName(this.Session, name, out p);
			_error = new Error(GXContext, error);
			return p;
		}
		public ProcessDefinition GetProcessDefinitionByGUID(string guid)
		{
			ProcessDefinition p;
			Int16 error = GXInterop.ServerGetProcessDefinitionByGUID(this.Session, guid, out p);
			_error = new Error(GXContext, error);
			return p;
		}
		public Activity GetActivityByName(string name)
		{
			Activity a;
			Int16 error = GXInterop.ServerGetActivityByName(this.Session, name, out a);
			_error = new Error(GXContext, error);
			return a;
		}
		public Activity GetActivityByGUID(string guid)
		{
			Activity a;
			Int16 error = GXInterop.ServerGetActivityByGUID(this.Session, guid, out a);
			_error = new Error(GXContext, error);
			return a;
		}
		public API.BusinessEvent GetBusinessEventByName(string name)
		{
			API.Activity a;
			// Resolved through the activity lookup by name. A BusinessEvent is built from the
			// found activity's ids, and a null activity throws.
			Int16 error = GXInterop.ServerGetActivityByName(this.Session, name, out a);
			_error = new Error(GXContext, error);
			return new BusinessEvent(GXContext, a.ProcessDefinitionId, a.Id);

		}
		public ProcessInstance GetProcessInstanceBySubject(string subject)
		{
			ProcessInstance p;
			// p is returned as the interop call set it, with no check of the code here. The other
			// ByName and ByGUID getters do the same.
			Int16 error = GXInterop.ServerGetProcessInstanceBySubject(this.Session, subject, out p);
			_error = new Error(GXContext, error);
			return p;
		}
		public Calendar GetCalendarById(Int16 id)
		{
			_error = new Error(GXContext, (Int16)0);
			return new Calendar(GXContext, id);
		}
		public Calendar GetCalendarByName(string name)
		{
			Calendar c;
			// Unlike Calendar.LoadByName, this lookup passes the current session handle.
			Int16 error = GXInterop.ServerGetCalendarByName(this.Session, name, out c);
			_error = new Error(GXContext, error);
			return c;
		}
		public Setting GetSettingById(Int16 id)
		{
			Setting s;
			// The interop result code is recorded.
			Int16 error = GXInterop.ServerGetSettingById(this.Session, id, out s);
			_error = new Error(GXContext, error);
			return s;
		}
	}
}
