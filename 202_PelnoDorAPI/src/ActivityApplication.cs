/*
 * Describes one application attached to a process activity, keyed by a process definition id, an
 * activity id and a GUID. The related Activity and Application objects are built from those keys
 * on first read and then cached. Version, Platform and Action call LoadIfNeeded before returning
 * their fields. The parameter and dynamic field mappings are fetched once through GXInterop and
 * cached as collections. The internal Load overload lets the interop layer fill every field in one
 * call.
 */
using System;
using System.Collections.Generic;
using GeneXus.Application;

namespace PelnoDor.API
{
	public class ActivityApplication : LazyLoading
	{
		private int _processDefinitionId;
		private Int16 _activityId;
		private string _platform;
		private string _action;
		private string _guid;
		private Application _application;
		private Activity _activity;
		private ApplicationParameterMappingCollection _parameters;
		private DynamicFormFieldMappingCollection _dynamicFields;
		private Int16 _version;
		public ActivityApplication() { }
		public ActivityApplication(IGxContext context) : base(context) { }
		/// <summary>
		/// Sets only the keys; platform, action and version keep their default values until a load
		/// fills them.
		/// </summary>
		internal ActivityApplication(IGxContext context, int processDefinitionId, Int16 activityId, string guid) : base(context)
		{
			this._processDefinitionId = processDefinitionId;
			this._activityId = activityId;
			this._guid = guid;
		}
		public string GUID
		{
			get { return _guid; }
		}
		internal Int32 ProcessDefinitionId
		{
			get { return _processDefinitionId; }
		}
		internal Int16 ActivityId
		{
			get { return _activityId; }
		}
		public Activity Activity
		{
			get
			{
				// Built from the ids held at that moment and kept afterwards; the Load overload
				// below resets neither this cache nor _application.
				if (this._activity == null)
					this._activity = new Activity(GXContext, _processDefinitionId, _activityId);
				return _activity;
			}
		}
		public Application Application
		{
			get
			{
				if (this._application == null)
					this._application = new Application(GXContext, this._guid);
				return _application;
			}
		}
		public Int16 Version
		{
			get
			{
				this.LoadIfNeeded();
				return _version; }
		}
		public String Platform
		{
			get
			{
				this.LoadIfNeeded();
				return _platform;
			}
		}
		public string Action
		{
			get
			{
				this.LoadIfNeeded();
				return _action;
			}
		}
		public List<ApplicationParameterMapping> ParameterMappings
		{
			get
			{
				// Fetched only on the first read. Later reads reuse the cached collection and
				// return its ToList result.
				if (this._parameters == null)
				{
					this._parameters = this.GXInterop.ActivityApplicationGetParameterMappings(this);
				}
				return _parameters.ToList();
			}
		}
		public List<DynamicFormFieldMapping> DynamicFieldMappings
		{
			get
			{
				if (this._dynamicFields == null)
				{
					this._dynamicFields = this.GXInterop.ActivityApplicationGetDynamicFieldMappings(this);
				}
				return _dynamicFields.ToList();
			}
		}
		/// <summary>
		/// Stores every field, then calls the parameterless Load this class inherits, because no
		/// override of it exists here.
		/// </summary>
		internal void Load(int processDefinitionId,Int16 activityId, String guid, string platform, string action, Int16 version)
		{
			_processDefinitionId = processDefinitionId;
			_activityId = activityId;
			_guid = guid;
			_platform = platform;
			_action = action;
			_version = version;

			this.Load();
		}

	}
}
