using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.CustomTypes
{
	/// <summary>
	/// The signature of a parm rule (or of a callable member): its name, the environments it applies
	/// to and its parameters in order.
	/// </summary>
	public class RuleDefinition
	{
		/// <summary>
		/// How a parameter is passed. The numbers are the stored ones (in/out 0, in 1, out 2).
		/// </summary>
		public enum ParameterAccess
		{
			Unknown = -1,
			PARM_INOUT = 0,
			PARM_IN = 1,
			PARM_OUT = 2,
			InOut = PARM_INOUT,
			Inout = PARM_INOUT,
			InputOutput = PARM_INOUT,
			In = PARM_IN,
			Input = PARM_IN,
			Out = PARM_OUT,
			Output = PARM_OUT,
			// 066's names: a plain variable or a reference parameter is passed both ways.
			Variable = PARM_INOUT,
			Reference = PARM_INOUT,
			// 071's name: a by-value parameter is passed in only.
			Val = PARM_IN,
		}

		/// <summary>
		/// A parameter: a variable (name, collection, rows and cols) typed by a data type or by a
		/// KB object, or a KB object itself (an attribute) when it is not a variable.
		/// </summary>
		public class ParameterDefinition
		{
			public ParameterDefinition(KBObject type, ParameterAccess access, bool isVar)
				: this(type, access, isVar, null, false, 0, 0)
			{
			}

			public ParameterDefinition(KBObject type, ParameterAccess access, bool isVar, string name, bool isCollection, int rows, int cols)
			{
				ObjectKey = type != null ? type.Key : null;
				AccessType = access;
				IsVar = isVar;
				Name = name ?? (type != null ? type.Name : null);
				IsCollection = isCollection;
				Rows = rows;
				Cols = cols;
			}

			public ParameterDefinition(AttCustomType dataType, int length, int decimals, bool signed, ParameterAccess access, bool isVar, string name, bool isCollection, int rows, int cols)
			{
				Type = dataType;
				Length = length;
				Decimals = decimals;
				Signed = signed;
				AccessType = access;
				IsVar = isVar;
				Name = name;
				IsCollection = isCollection;
				Rows = rows;
				Cols = cols;
			}

			public string Name { get; private set; }
			public AttCustomType Type { get; private set; }
			public int Length { get; private set; }
			public int Decimals { get; private set; }
			public bool Signed { get; private set; }
			public EntityKey ObjectKey { get; private set; }
			public int BasedOnDomain { get; set; }
			public ParameterAccess AccessType { get; private set; }
			public bool IsVar { get; private set; }
			public bool IsCollection { get; private set; }
			public int Rows { get; private set; }
			public int Cols { get; private set; }
		}

		readonly List<ParameterDefinition> m_Parameters = new List<ParameterDefinition>();

		public RuleDefinition(string name)
			: this(name, ParserEnvironments.All)
		{
		}

		public RuleDefinition(string name, ParserEnvironments environment)
		{
			Name = name;
			Environment = environment;
		}

		public string Name { get; private set; }

		public ParserEnvironments Environment { get; set; }

		public IEnumerable<ParameterDefinition> GetParameters()
		{
			return m_Parameters;
		}

		public void AddParameter(ParameterDefinition parameter)
		{
			m_Parameters.Add(parameter);
		}

		/// <summary>
		/// Adds a KB object (an attribute) as a parameter.
		/// </summary>
		public void AddParameter(KBObject obj, ParameterAccess access, bool isVar)
		{
			m_Parameters.Add(new ParameterDefinition(obj, access, isVar));
		}

		/// <summary>
		/// A variable parameter, typed by the variable's own data type.
		/// </summary>
		public void AddParameter(Variable variable, ParameterAccess access, bool isVar)
		{
			m_Parameters.Add(new ParameterDefinition(variable.GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE"), variable.Length, variable.Decimals,
				variable.Signed, access, isVar, variable.Name, variable.IsCollection, 0, 0));
		}
	}
}
