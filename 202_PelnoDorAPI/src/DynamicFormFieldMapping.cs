/*
 * Links one activity of a process definition to a dynamic form field and to the application data
 * that field maps to. It stores only keys and builds the Activity, DynamicForm, DynamicField and
 * ApplicationDataDefinition wrappers on first access, caching each one. The navigation getters
 * never call LoadIfNeeded, so they use whatever keys the constructor or Load last set.
 */
using PelnoDor.Types;

namespace PelnoDor.API
{
	public class DynamicFormFieldMapping : LazyLoading
	{
	#region Private variables
		private int _processDefinitionId;
		private short _activityId;
		/// <summary>
		/// _appGUID and _appVersion are the keys used to build the DynamicForm.
		/// </summary>
		private string _appGUID;
		private string _fieldGUID;
		private Activity _activity;
		private DynamicForm _dynamicForm;
		private short _appVersion;
		private short _fieldVersion;
		private string _appDataName;
		private DynamicField _dynamicField;
		private ApplicationDataDefinition _appData;
	#endregion

	#region Constructors
		public DynamicFormFieldMapping(GeneXus.Application.IGxContext context) : base(context)
		{
		}

		internal DynamicFormFieldMapping(GeneXus.Application.IGxContext context, 
			int processDefinitionId, short activityId, string appGUID, 
			short appVersion, string fieldGUID, short fieldVersion, string appDataName) : base(context)
		{
			_processDefinitionId = processDefinitionId;
			_activityId = activityId;
			_appGUID = appGUID;
			_appVersion = appVersion;
			_fieldGUID = fieldGUID;
			_fieldVersion = fieldVersion;
			_appDataName = appDataName;
		}
	#endregion

	#region Public properties
		public DynamicForm DynamicForm
		{
			get
			{
				// Once created, a wrapper is kept even if Load later changes its keys; with the
				// public constructor and no Load, it is built from a null GUID and version 0.
				if (_dynamicForm == null)
					_dynamicForm = new DynamicForm(GXContext, _appGUID, _appVersion);
				return _dynamicForm;
			}
		}

		public ApplicationDataDefinition ApplicationDataDefinition
		{
			get
			{
				if (_appData == null)
					_appData = new ApplicationDataDefinition(GXContext, _processDefinitionId, _appDataName);
				return _appData;
			}
		}

		public Activity Activity
		{
			get
			{
				if (_activity == null)
					_activity = new Activity(GXContext, _processDefinitionId, _activityId);
				return _activity;
			}
		}

		internal int ProcessDefinitionId
		{
			get
			{
				return _processDefinitionId;
			}
		}

		internal short ActivityId
		{
			get
			{
				return _activityId;
			}
		}

		public DynamicField DynamicField
		{
			get
			{
				if (_dynamicField == null)
					_dynamicField = new DynamicField(GXContext, _fieldGUID, _fieldVersion);
				return _dynamicField;
			}
		}
	#endregion

	#region Internal methods
		/// <summary>
		/// Sets the same keys as the full constructor, for instances created with the public one.
		/// </summary>
		internal void Load(int processDefinitionId, short activityId, 
			string appGUID, short appVersion, string fieldGUID, 
			short fieldVersion, string appDataName)
		{
			_processDefinitionId = processDefinitionId;
			_activityId = activityId;
			_appGUID = appGUID;
			_appVersion = appVersion;
			_fieldGUID = fieldGUID;
			_fieldVersion = fieldVersion;
			_appDataName = appDataName;

			base.Load();
		}
	#endregion
	}
}
