/*
 * Reads and writes one named application data item of a process instance, keyed by instance id and
 * name. The value accessors go to GXInterop on every call and are never cached. Type, length,
 * dimension and the process definition id come through lazy loading. Setters and list mutators
 * store an Error built from the interop outcome so callers can check it afterwards; the value
 * getters leave that Error as it was.
 */
using PelnoDor.Programs.Common;
using System;
using PelnoDor.Types;

namespace PelnoDor.API
{
	public class ApplicationData : LazyLoading
	{
	#region Private variables
		private int _processDefinitionId;
		private ProcessInstance _processInstance;
		private long _processInstanceId;
		private string _name;
		private string _type;
		private short _length;
		private short _dimension;
		private short _count;
		private ApplicationDataDefinition _appDefinition;
	#endregion

	#region Constructors
		public ApplicationData()
		{
		}

		public ApplicationData(GeneXus.Application.IGxContext context) : base(context)
		{
		}

		internal ApplicationData(GeneXus.Application.IGxContext context, long processInstanceId, string name) : base(context)
		{
			_processInstanceId = processInstanceId;
			// Upper-casing here makes a null name throw NullReferenceException; the internal Load
			// overload stores its name unchanged.
			_name = name.ToUpper();
		}
	#endregion

	#region Public properties
		public long ProcessInstanceId
		{
			get
			{
				return _processInstanceId;
			}
		}

		public ProcessInstance ProcessInstance
		{
			get
			{
				LoadIfNeeded();

				if (_processInstance == null)
					_processInstance = new ProcessInstance(GXContext, _processInstanceId);
			
				return _processInstance;
			}
		}

		public ApplicationDataDefinition ApplicationDataDefinition
		{
			get
			{
				// _processDefinitionId is set only by Load, so loading must come first or the
				// definition would be built for id 0; once built, the object stays cached and a
				// later load does not replace it.
				LoadIfNeeded();

				if (_appDefinition == null)
					_appDefinition = new ApplicationDataDefinition(GXContext, _processDefinitionId, _name);

				return _appDefinition;
			}
		}

		public string CharacterValue
		{
			get
			{
				string cVal;
				// The interop result is not checked here, so a failed read returns whatever the
				// out parameter holds and does not update Error.
				GXInterop.ApplicationDataGetCharacterValue(_processInstanceId, _name, out cVal);
				return cVal;
			}
			set
			{
				short errorCode = GXInterop.ApplicationDataSetCharacterValue(_processInstanceId, _name, value);
				_error = new Error(GXContext, errorCode);
			}
		}

		public decimal NumericValue
		{
			get
			{
				decimal nVal;
				GXInterop.ApplicationDataGetNumericValue(_processInstanceId, _name, out nVal);
				return nVal;
			}
			set
			{
				short errorCode = GXInterop.ApplicationDataSetNumericValue(_processInstanceId, _name, value);
				_error = new Error(GXContext, errorCode);
			}
		}

		public bool BooleanValue
		{
			get
			{
				// Only a stored numeric value of exactly 1 reads as true: 0, 2 or 0.5 all read
				// false, and the setter writes 1 or 0.
				return (NumericValue == 1); 
			}
			set
			{
				NumericValue = value ? 1 : 0;
			}
		}

		public DateTime DateTimeValue
		{
			get
			{
				DateTime dtVal;
				GXInterop.ApplicationDataGetDateTimeValue(_processInstanceId, _name, out dtVal);
				return dtVal;
			}
			set
			{
				short errorCode = GXInterop.ApplicationDataSetDateTimeValue(_processInstanceId, _name, value);
				_error = new Error(GXContext, errorCode);
			}
		}

		public DateTime DateValue
		{
			get
			{
				DateTime dtVal;
				GXInterop.ApplicationDataGetDateValue(_processInstanceId, _name, out dtVal);
				return dtVal;
			}
			set
			{
				short errorCode = GXInterop.ApplicationDataSetDateValue(_processInstanceId, _name, value);
				_error = new Error(GXContext, errorCode);
			}
		}

		/// <summary>
		/// Uses the same interop calls as CharacterValue, so the two properties are
		/// interchangeable.
		/// </summary>
		public string Value
		{
			get
			{
				string cVal;
				GXInterop.ApplicationDataGetCharacterValue(_processInstanceId, _name, out cVal);
				return cVal;
			}
			set
			{
				short errorCode = GXInterop.ApplicationDataSetCharacterValue(_processInstanceId, _name, value);
				_error = new Error(GXContext, errorCode);
			}
		}
	#endregion

	#region Public methods
		public string GetValue(short index)
		{
			string val;
			GXInterop.ApplicationDataGetValue(_processInstanceId, _name, index, out val);
			return val;
		}

		public void GetValue(short index, out string value)
		{
			value = GetValue(index);
		}

		public void SetValue(short index, string value)
		{
			short errorCode = GXInterop.ApplicationDataSetValue(_processInstanceId, _name, index, value);
			_error = new Error(GXContext, errorCode);
		}

		public void Add(string value)
		{
			GXInterop.ApplicationDataAddValue(_processInstanceId, _name, value);
			// Add, Remove and Clear ignore the interop outcome and always record error code 0,
			// unlike SetValue, which records the returned code.
			_error = new Error(GXContext, 0);
		}

		public void Remove(short index)
		{
			GXInterop.ApplicationDataRemove(_processInstanceId, _name, index);
			_error = new Error(GXContext, 0);
		}

		public void Clear()
		{
			GXInterop.ApplicationDataClear(_processInstanceId, _name);
			_error = new Error(GXContext, 0);
		}

		public string Name
		{
			get
			{
				return _name;
			}
		}

		public short Length
		{
			get
			{
				LoadIfNeeded();
				return _length;
			}
		}

		public string Type
		{
			get
			{
				LoadIfNeeded();
				return _type;
			}
		}

		public short Count
		{
			get
			{
				// Count is fetched anew on each read into _count, while Length, Type and Dimension
				// come from the lazily loaded fields.
				GXInterop.ApplicationDataGetCount(_processInstanceId, _name, out _count);
				return _count;
			}
		}

		public short Dimension
		{
			get
			{
				LoadIfNeeded();
				return _dimension;
			}
		}
	#endregion

	#region Internal methods
		/// <summary>
		/// Sets the descriptive fields in one step and then calls base.Load(); the name is stored
		/// as given, without upper-casing.
		/// </summary>
		internal void Load(int processDefinitionId, long processInstanceId, string name, string type, short length, 
			short dimension)
		{
			_processDefinitionId = processDefinitionId;
			_processInstanceId = processInstanceId;
			_name = name;
			_type = type;
			_length = length;
			_dimension = dimension;
			base.Load();
		}

		internal override bool Load()
		{
			// This overload only passes the object to GXInterop.ApplicationDataLoad before the
			// base step; the field values are assigned only in the overload above.
			GXInterop.ApplicationDataLoad(this);
			return base.Load();
		}
	#endregion
	}
}
