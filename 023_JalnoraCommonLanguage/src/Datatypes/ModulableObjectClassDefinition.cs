/*
 * Presents an external object or SDT as a class definition whose name is qualified by the object's
 * module. Its members come from the type the data type provider gives for the object. That type is
 * looked up on first use and cached.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language.Datatypes.External;
using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Types;

namespace Jalnora.Common.Language.Datatypes
{
	/// <summary>
	/// An external object or SDT, objects that live in a module, seen as a class: the members of
	/// its type, named with its module.
	/// </summary>
	public class ModulableObjectClassDefinition : BaseClassDefinition
	{
		readonly KBObject m_Object;
		readonly IParserData m_ValidationData;
		ITypedObjectInfo m_Type;

		public ModulableObjectClassDefinition(DatatypesManager manager, KBObject obj, IParserData validationData)
			: base(manager)
		{
			m_Object = obj;
			m_ValidationData = validationData;
		}

		/// <summary>
		/// The type of the object as the data type provider gives it.
		/// </summary>
		ITypedObjectInfo ObjectType
		{
			get
			{
				// The lookup runs only while m_Type is null; when the provider finds nothing it
				// stays null and is retried on the next access.
				if (m_Type == null)
				{
					DataTypeProvider provider = DataTypeProvider.GetProvider(m_Object.Model);
					// External objects are looked up as such, and any other object is looked up by
					// name as a Data type.
					if (m_Object is ExternalObject)
						m_Type = provider.GetObjectInfo(m_Object.Model, (ExternalObject)m_Object);
					else
						m_Type = provider.GetObjectInfoByName(m_Object.Model, m_Object.Name, ObjectBaseTypeValue.Data);
				}
				return m_Type;
			}
		}

		public override string Name { get { return m_Object.Name; } }

		public override string Namespace
		{
			// An object outside any module has an empty namespace.
			get { return m_Object.Module != null ? m_Object.Module.Name : string.Empty; }
		}

		public override string FullName
		{
			// In module Sales, object Customer becomes Sales.Customer; without a module the name
			// alone is used.
			get { return string.IsNullOrEmpty(Namespace) ? Name : Namespace + "." + Name; }
		}

		public override bool IsPublic { get { return true; } }

		public override IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags)
		{
			ITypedObjectInfo objectType = ObjectType;
			// An object whose type the provider cannot give reports no members instead of failing.
			if (objectType == null)
				return new IMemberInfo[0];
			return objectType.GetPEMsByType(type, modifier, flags);
		}

		public override object TypedObject { get { return m_Object; } }

		public override IEnumerable<IModifierDefinition> Modifiers { get { return new IModifierDefinition[0]; } }

		public override int Id { get { return m_Object.Id; } }
		public override int AttributeId { get { return 0; } }
		public override RuntimeControlType Type { get { return default(RuntimeControlType); } }
	}
}
