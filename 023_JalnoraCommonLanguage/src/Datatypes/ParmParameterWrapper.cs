/*
 * Wraps one parameter of a program's parm rule as a member parameter for the datatypes layer.
 * Name, type and collection flag come from the rule's definition. The parameter is never optional
 * and has no parent or datatype. Modifiers are added one by one through AddModifier and are then
 * looked up through the list's modifier helpers.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language.Datatypes.External;
using Jalnora.Architecture.Language.Helpers;
using Jalnora.Common.Language.Datatypes.Serialization;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Types;

namespace Jalnora.Common.Language.Datatypes
{
	/// <summary>
	/// One parameter of a program's parm rule seen as a method parameter. Every parameter of a
	/// parm rule must be passed.
	/// </summary>
	internal class ParmParameterWrapper : IParameterDefinition
	{
		readonly KBModel m_Model;
		readonly RuleDefinition.ParameterDefinition m_Definition;
		readonly List<IModifierDefinition> m_Modifiers = new List<IModifierDefinition>();

		public ParmParameterWrapper(KBModel model, RuleDefinition.ParameterDefinition definition)
		{
			m_Model = model;
			m_Definition = definition;
		}

		/// <summary>
		/// Adds a modifier with these values, as the type files would give it.
		/// </summary>
		public void AddModifier(string name, IEnumerable<string> values)
		{
			// The values are copied into an array, so later changes to the caller's sequence do
			// not reach the modifier.
			m_Modifiers.Add(new ExternalModifierDefinition(new ExternalModifierData { Name = name, Values = values.ToArray() }));
		}

		public string Name { get { return m_Definition.Name; } }
		public string Namespace { get { return string.Empty; } }
		public string FullName { get { return Name; } }

		public ITypedObjectInfo Type
		{
			// The type is resolved through the model's provider on every access rather than
			// cached, and a definition with no type gives null.
			get { return m_Definition.Type == null ? null : DataTypeProvider.GetProvider(m_Model).GetObjectInfo(m_Model, m_Definition.Type); }
		}

		public bool IsCollection { get { return m_Definition.IsCollection; } }
		/// <summary>
		/// Every parm rule parameter must be passed, so this is always false.
		/// </summary>
		public bool IsOptional { get { return false; } }

		public PEMType PEMType { get { return PEMType.Parm; } }

		public string TypeName
		{
			get
			{
				ITypedObjectInfo type = Type;
				// With no resolvable type, TypeName is null too.
				return type != null ? type.Name : null;
			}
		}

		public string Signature { get { return Name; } }
		public MemberStatus Status { get { return MemberStatus.Active; } }

		/// <summary>
		/// A parm parameter has no parent class and no datatype class, so both are null.
		/// </summary>
		public IClassDefinition Parent { get { return null; } }
		public IClassDefinition Datatype { get { return null; } }
		public IEnumerable<IModifierDefinition> Modifiers { get { return m_Modifiers; } }

		public bool HasModifier(string name)
		{
			return m_Modifiers.HasModifier(name);
		}

		public string GetModifierValue(string name)
		{
			return m_Modifiers.GetModifierFirstValue(name);
		}

		public IEnumerable<string> GetModifierValues(string name)
		{
			return m_Modifiers.GetModifierValues(name);
		}
	}
}
