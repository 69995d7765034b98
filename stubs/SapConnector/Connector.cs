// Stand-in for SAP's .NET connector (SAP.Middleware.Connector), which can't be had here. No SAP system is reached:
// a destination is what its name was registered with (RfcDestinationManager.RegisterDestination), its repository
// knows only the function modules given to it (RfcRepository.AddFunction: the module's parameters and the code
// that answers a call), and Invoke runs that code on the values set. A module nobody gave is unknown.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace SAP.Middleware.Connector
{
	public static class RfcDestinationManager
	{
		static readonly Dictionary<string, RfcDestination> s_Destinations = new Dictionary<string, RfcDestination>();

		/// <summary>Registers (or gives back) the destination of that name.</summary>
		public static RfcDestination RegisterDestination(string name)
		{
			lock (s_Destinations)
			{
				RfcDestination destination;
				if (!s_Destinations.TryGetValue(name, out destination))
				{
					destination = new RfcDestination(name);
					s_Destinations.Add(name, destination);
				}
				return destination;
			}
		}

		public static RfcDestination GetDestination(string name)
		{
			lock (s_Destinations)
			{
				RfcDestination destination;
				if (name != null && s_Destinations.TryGetValue(name, out destination))
					return destination;
			}
			throw new RfcInvalidStateException("Destination " + name + " is not configured");
		}
	}

	public class RfcDestination
	{
		internal RfcDestination(string name)
		{
			Name = name;
			Repository = new RfcRepository();
		}

		public string Name { get; private set; }
		public RfcRepository Repository { get; private set; }
	}

	public class RfcRepository
	{
		readonly Dictionary<string, KeyValuePair<RfcFunctionMetadata, Action<IRfcFunction>>> m_Functions = new Dictionary<string, KeyValuePair<RfcFunctionMetadata, Action<IRfcFunction>>>(StringComparer.OrdinalIgnoreCase);

		/// <summary>Gives the repository a function module: its parameters and what answers a call.</summary>
		public void AddFunction(RfcFunctionMetadata metadata, Action<IRfcFunction> handler)
		{
			m_Functions[metadata.Name] = new KeyValuePair<RfcFunctionMetadata, Action<IRfcFunction>>(metadata, handler);
		}

		public IRfcFunction CreateFunction(string name)
		{
			KeyValuePair<RfcFunctionMetadata, Action<IRfcFunction>> function;
			if (!m_Functions.TryGetValue(name, out function))
				throw new RfcAbapRuntimeException("FU_NOT_FOUND", "Function module " + name + " not found");
			return new RfcFunction(function.Key, function.Value);
		}
	}

	public static class RfcSessionManager
	{
		/// <summary>
		/// Both calls do nothing in this stub. In SAP's connector, BeginContext makes the
		/// destination's following calls share one stateful session on the backend until
		/// EndContext.
		/// </summary>
		public static void BeginContext(RfcDestination destination) { }
		public static void EndContext(RfcDestination destination) { }
	}

	/// <summary>A field or parameter: its name; a structure or table parameter has its line's fields.</summary>
	public class RfcElementMetadata
	{
		public RfcElementMetadata(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }
	}

	public class RfcStructureMetadata
	{
		readonly List<RfcElementMetadata> m_Fields = new List<RfcElementMetadata>();

		public RfcStructureMetadata(string name, params string[] fieldNames)
		{
			Name = name;
			foreach (string field in fieldNames)
				m_Fields.Add(new RfcElementMetadata(field));
		}

		public string Name { get; private set; }
		public int FieldCount { get { return m_Fields.Count; } }
		public RfcElementMetadata this[int index] { get { return m_Fields[index]; } }

		internal int IndexOf(string name)
		{
			return m_Fields.FindIndex(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
		}

		public IRfcStructure CreateStructure()
		{
			return new RfcStructure(this);
		}
	}

	public class RfcTableMetadata
	{
		public RfcTableMetadata(RfcStructureMetadata lineType)
		{
			LineType = lineType;
		}

		public RfcStructureMetadata LineType { get; private set; }
	}

	/// <summary>A function module's parameters: scalars, structures and tables by name.</summary>
	public class RfcFunctionMetadata
	{
		internal readonly List<string> Scalars = new List<string>();
		internal readonly Dictionary<string, RfcStructureMetadata> Structures = new Dictionary<string, RfcStructureMetadata>(StringComparer.OrdinalIgnoreCase);
		internal readonly Dictionary<string, RfcTableMetadata> Tables = new Dictionary<string, RfcTableMetadata>(StringComparer.OrdinalIgnoreCase);

		public RfcFunctionMetadata(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }

		public RfcFunctionMetadata AddParameter(string name) { Scalars.Add(name); return this; }
		public RfcFunctionMetadata AddStructure(string name, RfcStructureMetadata type) { Structures[name] = type; return this; }
		public RfcFunctionMetadata AddTable(string name, RfcStructureMetadata lineType) { Tables[name] = new RfcTableMetadata(lineType); return this; }
	}

	public interface IRfcStructure
	{
		RfcStructureMetadata Metadata { get; }
		int ElementCount { get; }
		RfcElementMetadata GetElementMetadata(int index);
		void SetValue(string name, object value);
		object GetValue(string name);
		string GetString(string name);
		string GetString(int index);
	}

	/// <summary>Rows of one line type; GetString and SetValue work on the current row.</summary>
	public interface IRfcTable
	{
		RfcTableMetadata Metadata { get; }
		int Count { get; }
		int CurrentIndex { get; set; }
		int ElementCount { get; }
		RfcElementMetadata GetElementMetadata(int index);
		void Insert(IRfcStructure line);
		void Append(IRfcStructure line);
		void Clear();
		IRfcStructure this[int index] { get; }
		void SetValue(string name, object value);
		string GetString(string name);
		string GetString(int index);
	}

	public interface IRfcFunction
	{
		RfcFunctionMetadata Metadata { get; }
		RfcAbapClassException.Mode AbapClassExceptionMode { get; set; }
		void SetParameterActive(string name, bool active);
		bool IsActive(string name);
		void SetValue(string name, object value);
		object GetValue(string name);
		string GetString(string name);
		IRfcStructure GetStructure(string name);
		IRfcTable GetTable(string name);
		void Invoke(RfcDestination destination);
	}

	class RfcStructure : IRfcStructure
	{
		readonly object[] m_Values;

		public RfcStructure(RfcStructureMetadata metadata)
		{
			Metadata = metadata;
			m_Values = new object[metadata.FieldCount];
		}

		public RfcStructureMetadata Metadata { get; private set; }
		public int ElementCount { get { return Metadata.FieldCount; } }
		public RfcElementMetadata GetElementMetadata(int index) { return Metadata[index]; }

		int Index(string name)
		{
			int index = Metadata.IndexOf(name);
			if (index < 0)
				throw new RfcInvalidParameterException("Element " + name + " of " + Metadata.Name + " unknown");
			return index;
		}

		/// <summary>
		/// The value is stored as given, with no conversion or length check. SAP's connector
		/// converts a value to the field's ABAP type and throws when it can't.
		/// </summary>
		public void SetValue(string name, object value) { m_Values[Index(name)] = value; }
		public object GetValue(string name) { return m_Values[Index(name)]; }
		public string GetString(string name) { return GetString(Index(name)); }
		public string GetString(int index) { return Convert.ToString(m_Values[index], CultureInfo.InvariantCulture) ?? ""; }
	}

	class RfcTable : IRfcTable
	{
		readonly List<IRfcStructure> m_Rows = new List<IRfcStructure>();

		public RfcTable(RfcTableMetadata metadata)
		{
			Metadata = metadata;
		}

		public RfcTableMetadata Metadata { get; private set; }
		public int Count { get { return m_Rows.Count; } }
		public int CurrentIndex { get; set; }
		public int ElementCount { get { return Metadata.LineType.FieldCount; } }
		public RfcElementMetadata GetElementMetadata(int index) { return Metadata.LineType[index]; }
		public IRfcStructure this[int index] { get { return m_Rows[index]; } }

		/// <summary>Puts the line before the current row (at the start of an empty table) and makes it current.</summary>
		public void Insert(IRfcStructure line)
		{
			int at = m_Rows.Count == 0 ? 0 : Math.Min(Math.Max(CurrentIndex, 0), m_Rows.Count);
			m_Rows.Insert(at, line);
			CurrentIndex = at;
		}

		public void Append(IRfcStructure line)
		{
			m_Rows.Add(line);
			CurrentIndex = m_Rows.Count - 1;
		}

		public void Clear()
		{
			m_Rows.Clear();
			CurrentIndex = 0;
		}

		IRfcStructure Current
		{
			get
			{
				if (CurrentIndex < 0 || CurrentIndex >= m_Rows.Count)
					throw new RfcInvalidStateException("No current row");
				return m_Rows[CurrentIndex];
			}
		}

		public void SetValue(string name, object value) { Current.SetValue(name, value); }
		public string GetString(string name) { return Current.GetString(name); }
		public string GetString(int index) { return Current.GetString(index); }
	}

	class RfcFunction : IRfcFunction
	{
		readonly Action<IRfcFunction> m_Handler;
		readonly Dictionary<string, object> m_Values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		readonly Dictionary<string, bool> m_Active = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
		readonly Dictionary<string, IRfcStructure> m_Structures = new Dictionary<string, IRfcStructure>(StringComparer.OrdinalIgnoreCase);
		readonly Dictionary<string, IRfcTable> m_Tables = new Dictionary<string, IRfcTable>(StringComparer.OrdinalIgnoreCase);

		public RfcFunction(RfcFunctionMetadata metadata, Action<IRfcFunction> handler)
		{
			Metadata = metadata;
			m_Handler = handler;
		}

		public RfcFunctionMetadata Metadata { get; private set; }
		public RfcAbapClassException.Mode AbapClassExceptionMode { get; set; }

		void Check(string name)
		{
			if (!Metadata.Scalars.Exists(p => string.Equals(p, name, StringComparison.OrdinalIgnoreCase)))
				throw new RfcInvalidParameterException("Parameter " + name + " of " + Metadata.Name + " unknown");
		}

		/// <summary>
		/// In this stub the flag is only recorded, and Invoke ignores it. In SAP's connector, an
		/// inactive parameter is left out of the call sent to the backend.
		/// </summary>
		public void SetParameterActive(string name, bool active) { m_Active[name] = active; }
		public bool IsActive(string name) { bool active; return !m_Active.TryGetValue(name, out active) || active; }
		public void SetValue(string name, object value) { Check(name); m_Values[name] = value; }
		/// <summary>
		/// An unset scalar gives null in this stub, and GetString turns that into an empty string.
		/// SAP's connector gives the field's typed initial value instead. Check also rejects
		/// structure and table names here, while SAP's GetValue accepts any parameter of the
		/// module.
		/// </summary>
		public object GetValue(string name) { Check(name); object value; m_Values.TryGetValue(name, out value); return value; }
		public string GetString(string name) { return Convert.ToString(GetValue(name), CultureInfo.InvariantCulture) ?? ""; }

		public IRfcStructure GetStructure(string name)
		{
			IRfcStructure structure;
			if (!m_Structures.TryGetValue(name, out structure))
			{
				RfcStructureMetadata type;
				if (!Metadata.Structures.TryGetValue(name, out type))
					throw new RfcInvalidParameterException("Structure " + name + " of " + Metadata.Name + " unknown");
				structure = type.CreateStructure();
				m_Structures.Add(name, structure);
			}
			return structure;
		}

		public IRfcTable GetTable(string name)
		{
			IRfcTable table;
			if (!m_Tables.TryGetValue(name, out table))
			{
				RfcTableMetadata type;
				if (!Metadata.Tables.TryGetValue(name, out type))
					throw new RfcInvalidParameterException("Table " + name + " of " + Metadata.Name + " unknown");
				table = new RfcTable(type);
				m_Tables.Add(name, table);
			}
			return table;
		}

		public void Invoke(RfcDestination destination)
		{
			// The destination is ignored and only the handler given to AddFunction runs,
			// in-process. SAP's connector sends the call over RFC to the system the destination
			// names.
			m_Handler(this);
		}
	}

	public class RfcBaseException : Exception
	{
		public RfcBaseException(string message) : base(message) { }
	}

	public class RfcInvalidStateException : RfcBaseException
	{
		public RfcInvalidStateException(string message) : base(message) { }
	}

	public class RfcInvalidParameterException : RfcBaseException
	{
		public RfcInvalidParameterException(string message) : base(message) { }
	}

	/// <summary>An error the function module raised: its key (AbapMessageType) and text.</summary>
	public class RfcAbapBaseException : RfcBaseException
	{
		public RfcAbapBaseException(string key, string message) : base(message)
		{
			AbapMessageType = key;
		}

		public string AbapMessageType { get; private set; }
	}

	public class RfcAbapException : RfcAbapBaseException
	{
		public RfcAbapException(string key, string message) : base(key, message) { }
	}

	public class RfcAbapRuntimeException : RfcAbapBaseException
	{
		public RfcAbapRuntimeException(string key, string message) : base(key, message) { }
	}

	public class RfcAbapClassException : RfcAbapBaseException
	{
		public enum Mode { Default, ThrowException }

		public RfcAbapClassException(string key, string message) : base(key, message) { }
	}
}
