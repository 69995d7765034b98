using System;
using System.Collections.Generic;
using System.Linq;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;

namespace Jalnora.Aldanix.Common.Helpers
{
	/// <summary>
	/// Adds the variables that the workflow's generated code needs to an object's variables part
	/// (066's code generators, 067's conversion). Each variable is asked for under a name; where
	/// that name is taken the variable gets a free one (Name1, Name2 ...), unless the caller lets an
	/// existing variable of that name be used. GetAdded gives the variable under the name asked for.
	/// </summary>
	public class VariablesHelper
	{
		private readonly VariablesPart m_VariablesPart;
		private readonly Dictionary<string, Variable> m_Added = new Dictionary<string, Variable>(StringComparer.InvariantCultureIgnoreCase);
		private readonly List<Variable> m_AddedList = new List<Variable>();

		public VariablesHelper(VariablesPart variablesPart)
		{
			m_VariablesPart = variablesPart;
		}

		public VariablesPart VariablesPart
		{
			get { return m_VariablesPart; }
		}

		/// <summary>
		/// A variable of a basic type.
		/// </summary>
		public Variable Add(string name, eDBType type, int length, bool useExisting)
		{
			Variable var = GetOrCreate(name, useExisting);
			var.Type = type;
			var.Length = length;
			return var;
		}

		/// <summary>
		/// A variable of the external object (or other KB object type) of the given name.
		/// </summary>
		public Variable Add(string name, string dataTypeName, bool useExisting)
		{
			Variable var = GetOrCreate(name, useExisting);
			ExternalObject type = m_VariablesPart.KBObject == null ? null : ExternalObject.ResolveName(m_VariablesPart.KBObject.Model.RootModule, dataTypeName);
			var.SetPropertyValue("ATTCUSTOMTYPE", type != null
				? AttCustomType.CreateFromObject(type, eDBType.GX_EXTERNAL_OBJECT)
				: AttCustomType.CreateFromObject(dataTypeName, eDBType.GX_EXTERNAL_OBJECT));
			return var;
		}

		/// <summary>
		/// A new variable named and typed after the given attribute, variable or parameter.
		/// </summary>
		public Variable AddBasedOn(ITypedObject obj)
		{
			return AddBasedOn(obj, false);
		}

		public Variable AddBasedOn(ITypedObject obj, bool useExisting)
		{
			Variable var = GetOrCreate(obj.Name, useExisting);
			Variable other = obj as Variable;
			if (other != null)
			{
				string name = var.Name;
				var.CopyPropertiesFrom(other);
				var.Name = name;
			}
			else if (obj is CaldaTro.Common.Objects.Attribute)
			{
				var.AttributeBasedOn = (CaldaTro.Common.Objects.Attribute)obj;
				CopyType(obj, var);
			}
			else
				CopyType(obj, var);
			return var;
		}

		/// <summary>
		/// A variable of the part of the same type as the given object, or null.
		/// </summary>
		public Variable GetCompatible(ITypedObject obj)
		{
			foreach (Variable var in m_VariablesPart.Variables)
			{
				if (!var.IsStandard && var.Type == obj.Type && var.Length == obj.Length && var.Decimals == obj.Decimals &&
					var.Signed == obj.Signed && var.IsCollection == obj.IsCollection)
					return var;
			}
			return null;
		}

		/// <summary>
		/// Whether a variable was asked for under the name.
		/// </summary>
		public bool Added(string name)
		{
			return m_Added.ContainsKey(name);
		}

		/// <summary>
		/// The variable asked for under the name (its own name may differ), or null.
		/// </summary>
		public Variable GetAdded(string name)
		{
			Variable var;
			m_Added.TryGetValue(name, out var);
			return var;
		}

		/// <summary>
		/// Every variable asked for, in order.
		/// </summary>
		public IEnumerable<Variable> GetAdded()
		{
			return m_AddedList;
		}

		/// <summary>
		/// The name itself when no variable has it, else the first free one of Name1, Name2 ...
		/// </summary>
		public string CalculateVariableName(string name)
		{
			return m_VariablesPart.GetNewName(name);
		}

		/// <summary>
		/// The external object that the variable's type names, or null.
		/// </summary>
		public static ExternalObject GetExternalObject(Variable variable)
		{
			if (variable == null || variable.Type != eDBType.GX_EXTERNAL_OBJECT)
				return null;
			AttCustomType type = variable.GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE");
			Jalnora.Udm.Framework.EntityKey key = AttCustomType.GetEntityKey(variable.Model, type);
			if (key != null)
				return ExternalObject.Get(variable.Model, key.Id);
			return string.IsNullOrEmpty(type.Name) ? null : ExternalObject.ResolveName(variable.Model.RootModule, type.Name);
		}

		private Variable GetOrCreate(string name, bool useExisting)
		{
			Variable var = useExisting ? m_VariablesPart.Variables.FirstOrDefault(v => string.Equals(v.Name, name, StringComparison.InvariantCultureIgnoreCase)) : null;
			if (var == null)
				var = m_VariablesPart.Add(CalculateVariableName(name));
			m_Added[name] = var;
			if (!m_AddedList.Contains(var))
				m_AddedList.Add(var);
			return var;
		}

		private static void CopyType(ITypedObject from, Variable to)
		{
			to.Type = from.Type;
			to.Length = from.Length;
			to.Decimals = from.Decimals;
			to.Signed = from.Signed;
			to.IsCollection = from.IsCollection;
		}
	}
}
