/*
 * Applies a class from the type files to one typed object, such as an attribute, variable or
 * array. Names, flags, members, modifiers, ids and runtime type come from that class definition.
 * TypedObject is the wrapped object. Every member has a fallback for a missing definition: empty
 * text, false, 0, no members or the default runtime type.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language.Datatypes.External;
using CaldaTro.Common.Types;

namespace Jalnora.Common.Language.Datatypes
{
	/// <summary>
	/// A class of the type files applied to one typed object (an attribute, a variable, an array):
	/// the class's members, with the object as TypedObject.
	/// </summary>
	internal class TypedClassDefinition : BaseClassDefinition
	{
		readonly object m_TypedObject;
		readonly ExternalClassDefinition m_Definition;

		public TypedClassDefinition(DatatypesManager manager, object typedObject, ExternalClassDefinition definition)
			: base(manager)
		{
			m_TypedObject = typedObject;
			m_Definition = definition;
		}

		/// <summary>
		/// A null definition yields an empty name, namespace and full name instead of throwing.
		/// </summary>
		public override string Name { get { return m_Definition != null ? m_Definition.Name : string.Empty; } }
		public override string Namespace { get { return m_Definition != null ? m_Definition.Namespace : string.Empty; } }
		public override string FullName { get { return m_Definition != null ? m_Definition.FullName : string.Empty; } }
		public override bool IsBasicType { get { return m_Definition != null && m_Definition.IsBasicType; } }
		public override bool IsPublic { get { return m_Definition != null && m_Definition.IsPublic; } }

		/// <summary>
		/// No members when the type files hold no such class.
		/// </summary>
		public override IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags)
		{
			// Without a definition, no members are returned whatever the filters are.
			if (m_Definition == null)
				return new IMemberInfo[0];
			return m_Definition.GetPEMsByType(type, modifier, flags);
		}

		/// <summary>
		/// The typed object is returned even when no class definition was found.
		/// </summary>
		public override object TypedObject { get { return m_TypedObject; } }

		public override IEnumerable<IModifierDefinition> Modifiers
		{
			get { return m_Definition != null ? m_Definition.Modifiers : new IModifierDefinition[0]; }
		}

		public override int Id { get { return m_Definition != null ? m_Definition.Id : 0; } }
		public override int AttributeId { get { return 0; } }
		public override RuntimeControlType Type { get { return m_Definition != null ? m_Definition.Type : default(RuntimeControlType); } }

		internal override string GetTypeId()
		{
			// The type id comes from the definition, or is empty without one.
			return m_Definition != null ? m_Definition.GetTypeId() : string.Empty;
		}
	}
}
