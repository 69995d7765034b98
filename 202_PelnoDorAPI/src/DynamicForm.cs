/*
 * Identifies a dynamic form by GUID and version and loads its name lazily; only GUID skips
 * LoadIfNeeded.
 */
using System;

namespace PelnoDor.API
{
	public class DynamicForm : LazyLoading
	{
	#region Private variables
		private string _guid;
		private short _version;
		private string _name;
	#endregion

	#region Constructors
		public DynamicForm(GeneXus.Application.IGxContext context) : base(context)
		{
		}

		internal DynamicForm(GeneXus.Application.IGxContext context, string guid, short version) 
			: base(context)
		{
			_guid = guid;
			_version = version;
		}
	#endregion

	#region Public properties
		public string GUID
		{
			get
			{
				return _guid;
			}
		}

		public short Version
		{
			get
			{
				LoadIfNeeded();
				return _version;
			}
		}

		public string Name
		{
			get
			{
				LoadIfNeeded();
				return _name;
			}
		}
	#endregion

	#region Internal methods
		/// <summary>
		/// Replaces the constructor's key values and the name together before the base load step,
		/// so Version can change after the first load.
		/// </summary>
		internal void Load(string guid, short version, string name)
		{
			_guid = guid;
			_version = version;
			_name = name;
			base.Load();
		}
	#endregion
	}
}
