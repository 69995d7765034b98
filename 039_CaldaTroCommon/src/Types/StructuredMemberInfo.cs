/*
 * Presents one member of a structure as a property-kind IPropertyInfo. It stores the structure
 * reference, the member name and its Entity content. Type resolves to a nested structured type
 * when a key is set; otherwise it resolves to the content's own type info or to an attribute's
 * language members. The module is held through a weak reference. The provider is taken from
 * module.Model at construction, so module must be non-null.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Architecture.Language.Services;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Common.Services;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Types
{
	public class StructuredMemberInfo : IPropertyInfo
	{
		readonly StructureTypeReference m_Key;
		readonly string m_Name;
		readonly Entity m_Data;
		readonly KBObjectWeakReference<Module> m_Module;
		readonly DataTypeProvider m_Provider;

		/// <summary>
		/// Content that is not an Entity is stored as null.
		/// </summary>
		public StructuredMemberInfo(Module module, StructureTypeReference key, IStructureItem data)
			: this(module, key, data.Name, data.Content as Entity)
		{
		}

		public StructuredMemberInfo(Module module, StructureTypeReference key, string name, Entity data)
		{
			m_Key = key;
			m_Name = name;
			m_Data = data;
			m_Module = new KBObjectWeakReference<Module>(module);
			m_Provider = DataTypeProvider.GetProvider(module.Model);
		}

		public Entity Data
		{
			get { return m_Data; }
		}

		public StructureTypeReference Key
		{
			get { return m_Key; }
		}

		#region IBaseInfo Members

		public string Name
		{
			get { return m_Name; }
		}

		public string Namespace
		{
			get { return null; }
		}

		public string FullName
		{
			get { return BaseInfo.FullName(this); }
		}

		#endregion

		#region IMemberInfo Members

		public PEMType PEMType
		{
			get { return PEMType.Property; }
		}

		#endregion

		#region IBCMemberInfo Members

		/// <summary>
		/// With a Key, each call builds a new StructuredTypeInfo with IsItemReference set to false.
		/// Without a Key, content implementing ITypedObjectInfo is returned as is, an Attribute
		/// goes through the LanguageManager when one exists, and anything else gives null.
		/// </summary>
		public virtual ITypedObjectInfo Type
		{
			get
			{
				if (Key == null)
				{
					if (m_Data != null)
					{
						if (m_Data is ITypedObjectInfo)
							return m_Data as ITypedObjectInfo;
						else if (m_Data is CaldaTro.Common.Objects.Attribute && m_Provider.LanguageManager != null)
							return m_Provider.LanguageManager.GetAttributePEMs(m_Data as CaldaTro.Common.Objects.Attribute);
					}
				}
				else
					return new StructuredTypeInfo(m_Module.Instance, Key, m_Name) { IsItemReference = false };

				return null;
			}
		}

		/// <summary>
		/// Each read recomputes Type, so with a Key it allocates a new StructuredTypeInfo.
		/// </summary>
		public string TypeName
		{
			get
			{
				ITypedObjectInfo type = this.Type;
				return type != null ? type.Name : null;
			}
		}

		public string Signature
		{
			get { return m_Name; }
		}

		public MemberStatus Status
		{
			get { return MemberStatus.New; }
		}

		public object TypedObject
		{
			get { return this; }
		}

		/// <summary>
		/// This is the Entity Id only for Attribute content; otherwise it is 0.
		/// </summary>
		public int AttributeId
		{
			get { return (m_Data is CaldaTro.Common.Objects.Attribute) ? m_Data.Id : 0; }
		}

		#endregion
	}
}
