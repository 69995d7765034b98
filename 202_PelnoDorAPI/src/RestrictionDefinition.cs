/*
 * Describes a named restriction with a description, a type and a list of string values, and
 * converts to and from an organizational unit definition by name. Description and Type load
 * lazily. Values is fetched from GXInterop on every read, so changes made by AddValue and
 * RemoveValue show up on the next read.
 */
using PelnoDor.Programs.Common;
using System.Collections.Generic;

namespace PelnoDor.API
{
	public class RestrictionDefinition : LazyLoading
	{
	#region Private variables
		private string _name;
		private string _description;
		private short _type;
		private StringCollection _values;
	#endregion

	#region Constructors
		public RestrictionDefinition()
		{
		}

		public RestrictionDefinition(GeneXus.Application.IGxContext context) : base(context)
		{
		}

		internal RestrictionDefinition(GeneXus.Application.IGxContext context, string name) : base(context)
		{
			_name = name;
		}

		/// <summary>
		/// Only the name is copied, and ToOrganizationalUnitDefinition rebuilds from the name, so a
		/// round trip keeps the name and nothing else.
		/// </summary>
		internal RestrictionDefinition(OrganizationalUnitDefinition ou) : base(ou.GXContext)
		{
			_name = ou.Name;
		}
	#endregion

	#region Public properties	
		public string Name
		{
			get
			{
				return _name;
			}
		}

		public string Description
		{
			get
			{
				LoadIfNeeded();
				return _description;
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

		public List<string> Values
		{
			get
			{
				// _values is overwritten on each read and serves only as the source of the
				// returned list.
				_values = GXInterop.RestrictionDefinitionGetValues(this);
				return(_values.ToList());				
			}
		}
	#endregion

	#region Internal methods
		internal override bool Load()
		{
			GXInterop.RestrictionDefinitionLoad(this);
			return base.Load();
		}

		internal void Load(string name, string description, short type)
		{
			_name = name;
			_description = description;
			_type = type;
			base.Load();
		}  

		internal OrganizationalUnitDefinition ToOrganizationalUnitDefinition()
		{
			return (new OrganizationalUnitDefinition(GXContext, _name));
		}
	#endregion

	#region Public methods
		public void AddValue(string value)
		{
			short errorCode = GXInterop.RestrictionDefinitionAddValue(this, value);
			_error = new Error(GXContext, errorCode);
		}
		
		public void RemoveValue(string value)
		{
			short errorCode = GXInterop.RestrictionDefinitionRemoveValue(this, value);
			_error = new Error(GXContext, errorCode);
		}	
	#endregion
	}
}
