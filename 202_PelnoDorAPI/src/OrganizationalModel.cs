/*
 * Holds definition objects for an organizational model and for process application data.
 * ApplicationDataDefinition and OrganizationalUnitDefinition keep their key from the constructor
 * and read the rest after LoadIfNeeded. Each has an override of Load that asks GXInterop to fill
 * the instance, plus an internal overload that stores values directly. Setters on
 * OrganizationalUnitDefinition change the local field first and then push the value through
 * GXInterop. RestrictionDefinitionCollection turns a list of unit definitions into restriction
 * definitions.
 */
using System;
using System.Collections.Generic;
using GeneXus.Application;

namespace PelnoDor.API
{
	public class RestrictionDefinitionCollection : Collection<RestrictionDefinition>
	{
		/// <summary>
		/// Adds one RestrictionDefinition per unit definition, in list order. An empty list gives
		/// an empty collection, and a null list throws at the foreach.
		/// </summary>
		internal RestrictionDefinitionCollection(List<API.OrganizationalUnitDefinition> oul) : base()
		{
			foreach (API.OrganizationalUnitDefinition o in oul)
				this.Add(new RestrictionDefinition(o));
		}
	}
	public class NumericCollection : Collection<Int16>
	{
		public NumericCollection() : base() { }
	}
	public class ApplicationDataDefinition : LazyLoading
	{
		private ProcessDefinition _processDefinition;
		private int _processDefinitionId;
		private string _name;
		private string _type;
		private Int16 _length;
		private Int16 _dimension;
		private Int16 _count;
		private bool _isConstant;
		private string _constantValue;
		public ApplicationDataDefinition() { }
		public ApplicationDataDefinition(IGxContext context) : base(context) { }
		internal ApplicationDataDefinition(IGxContext context, int processDefinitionId, string name)
			: base(context)
		{
			this._processDefinitionId = processDefinitionId;
			// The name is upper-cased here, and a null name throws. The internal Load overload
			// stores its name argument unchanged.
			this._name = name.ToUpper();
		}
		public int ProcessDefinitionId
		{
			get { return _processDefinitionId; }
		}
		public ProcessDefinition ProcessDefinition
		{
			get
			{
				// Calls LoadIfNeeded before building from _processDefinitionId. The built object
				// is cached and is not rebuilt if the id changes later.
				this.LoadIfNeeded();
				if (this._processDefinition == null)
					this._processDefinition = new ProcessDefinition(GXContext, _processDefinitionId);
				return _processDefinition;
			}
		}
		public string Name
		{
			get { return _name; }
		}
		public Int16 Length
		{
			get
			{
				this.LoadIfNeeded();
				return _length;
			}
		}
		public string Type
		{
			get
			{
				this.LoadIfNeeded();
				return _type;
			}
		}
		public Int16 Dimension
		{
			get
			{
				this.LoadIfNeeded();
				return _dimension;
			}
		}
		public bool isConstant
		{
			get
			{
				this.LoadIfNeeded();
				return _isConstant;
			}
		}
		public string ConstantValue
		{
			get
			{
				this.LoadIfNeeded();
				return _constantValue;
			}
		}
		internal void Load(int processDefinitionId, string name, string type, short length,
			short dimension, bool isConstant, string constantValue)
		{
			this._processDefinitionId = processDefinitionId;
			this._name = name;
			this._type = type;
			this._length = length;
			this._dimension = dimension;
			this._isConstant = isConstant;
			this._constantValue = constantValue;
			base.Load();
		}
		internal override bool Load()
		{
			this.GXInterop.ApplicationDataDefinitionLoad(this);
			return base.Load();
		}

	}
	public class OrganizationalUnitDefinition : LazyLoading
	{
		private string _name;
		private string _description;
		private Int16 _type;
		public OrganizationalUnitDefinition() { }
		public OrganizationalUnitDefinition(IGxContext context) : base(context) { }
		internal OrganizationalUnitDefinition(IGxContext context, string name) : base(context)
		{
			this._name = name;
		}
		public string Name
		{
			get { return _name; }
		}
		public string Description
		{
			get
			{
				this.LoadIfNeeded();
				return _description;
			}
			set
			{
				// The local value changes before the interop call, and the error is reset to 0
				// without reading any interop result; Propagable's setter does the same.
				this._description = value;
				this.GXInterop.OrganizationalUnitDefinitionSetDescription(this, value);
				_error = new Error(GXContext, 0);
			}
		}
		public bool Propagable
		{
			get
			{
				this.LoadIfNeeded();
				// Only a stored type of 1 counts as propagable; any other value reads as false.
				return _type == 1;
			}
			set
			{
				this._type = (Int16)(value ? 1 : 0);
				this.GXInterop.OrganizationalUnitDefinitionSetPropagable(this, value);
				_error = new Error(GXContext, 0);
			}
		}
		internal override bool Load()
		{
			this.GXInterop.OrganizationalUnitDefinitionLoad(this);
			return base.Load();
		}
		internal void Load(string name, string description, Int16 type)
		{
			_name = name;
			_description = description;
			_type = type;
			base.Load();
		}
		public API.OrganizationalUnit AddOrganizationalUnit(string name, string description)
		{
			API.OrganizationalUnit ou;
			// The session is passed as an empty string, and this definition's name selects where
			// the unit is added. The interop code becomes the error, and ou is returned as the
			// call set it.
			Int16 error = GXInterop.OMAddOrganizationalUnit("", this._name, name, description, out ou);
			_error = new Error(GXContext, error);
			return ou;
		}
		public API.OrganizationalUnit GetOrganizationalUnitByName(string name)
		{
			try
			{
				OrganizationalUnit ou;
				Int16 error = GXInterop.OMGetOrganizationalUnitByName("",this._name, name, out ou);
				_error = new Error(GXContext, error);
				return ou;
			}
			catch (GXInterop.Exception e)
			{
				// Only the interop message is carried over; the new exception has no inner
				// exception.
				throw new Exception(e.Message);
			}
		}
	}
}
