/*
 * Describes a collection type whose item type is given at construction. Members come from the
 * model's data type provider: it looks up the collection type for the item type's name and passes
 * on that type's members. Members whose definition carries the "sys_type" modifier are wrapped so
 * they refer to this collection and its item type. The typed-object values Id, Type, Length,
 * Decimals and Signed are read from the item type's typed object and fall back to defaults, and
 * their setters discard the value. Name and the member lookups read ItemType.Name, so the item
 * type must not be null.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Jalnora.Architecture.Language.Datatypes.External;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Types;

namespace CaldaTro.Common.Types
{
	internal class CollectionTypeInfo : IClassDefinition, ITypedObjectInfo, IBaseInfo, ICollectionInfo, ITypedObject, INamedObject, IModelable
	{
		private readonly ITypedObjectInfo m_Datatype;
		private readonly KBModel m_Model;

		public CollectionTypeInfo(KBModel model, ITypedObjectInfo childdatatype)
		{
			m_Model = model;
			m_Datatype = childdatatype;
		}

		#region ITypedObjectInfo Members

		public bool IsBasicType
		{
			get { return false; }
		}

		public bool IsPublic
		{
			get { return false; }
		}

		public string TypeId
		{
			get { return null; }
		}

		/// <summary>
		/// Returns true as soon as the lookup yields its first member, so the enumeration stops
		/// after one item; returns false when nothing is yielded.
		/// </summary>
		public bool HasInfo(Jalnora.Architecture.Datatypes.PEMType type, Jalnora.Architecture.Datatypes.PEMModifier modifier)
		{
			foreach (IMemberInfo member in GetPEMsByType(type, modifier))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// NONE for both type and modifier is passed unchanged to the provider's collection type,
		/// which decides what NONE selects.
		/// </summary>
		public IEnumerable<IMemberInfo> GetPEMs()
		{
			foreach (IMemberInfo member in GetPEMsByType(PEMType.NONE, PEMModifier.NONE))
			{
				yield return member;
			}
		}

		public IEnumerable<IMemberInfo> GetPEMsByType(Jalnora.Architecture.Datatypes.PEMType type, Jalnora.Architecture.Datatypes.PEMModifier modifier)
		{
			return GetPEMsByType(type, modifier, Jalnora.Architecture.Datatypes.PEMFlags.Public);
		}

		public IEnumerable<IMemberInfo> GetPEMsByType(Jalnora.Architecture.Datatypes.PEMType type, Jalnora.Architecture.Datatypes.PEMModifier modifier, Jalnora.Architecture.Datatypes.PEMFlags flags)
		{
			// The lookup is keyed by the item type's name; when the provider has no collection
			// type for it, the result is empty rather than null.
			ITypedObjectInfo collectiontype = DataTypeProvider.GetProvider(m_Model).GetCollectionTypeInfo(ItemType.Name);
			if (collectiontype != null)
			{
				foreach (IMemberInfo member in GetMember(collectiontype.GetPEMsByType(type, modifier, flags)))
				{
					yield return member;
				}
			}
		}

		public object TypedObject
		{
			get { return null; }
		}

		public string Name
		{
			// For an item type named Customer this gives "Collection<Customer>".
			get { return string.Format("Collection<{0}>", ItemType.Name); }
		}

		#endregion

		#region IClassDefinition Members

		public IEnumerable<IModifierDefinition> Modifiers
		{
			get { yield break; }
		}

		public ITypedObjectInfo ItemType
		{
			get { return m_Datatype; }
		}

		#endregion

		#region IBaseInfo Members

		public string Namespace
		{
			get { return null; }
		}

		public string FullName
		{
			get { return null; }
		}

		#endregion

		/// <summary>
		/// A null sequence yields nothing. Each member that is an IMemberDefinition with the
		/// "sys_type" modifier is replaced by a SystemDefinitionWrapper built from the KB, this
		/// collection, the definition and the item type. Every other member is passed through as
		/// is.
		/// </summary>
		private IEnumerable<IMemberInfo> GetMember(IEnumerable<IMemberInfo> memberEnumerator)
		{
			if (memberEnumerator != null)
			{
				foreach (IMemberInfo member in memberEnumerator)
				{
					IMemberInfo retMember = member;
					if (member is IMemberDefinition)
					{
						IMemberDefinition def = (IMemberDefinition)member;
						if (def.HasModifier("sys_type"))
						{
							retMember = new SystemDefinitionWrapper(m_Model.KB, this, def, m_Datatype);
						}
					}
					yield return retMember;
				}
			}
		}

		#region ITypedObject Members

		public int Id
		{
			get
			{
				// Gives 0 when the item's typed object is null or does not implement ITypedObject.
				// The properties below follow the same pattern.
				if (ItemType.TypedObject is ITypedObject)
				{
					return ((ITypedObject)ItemType.TypedObject).Id;
				}

				return 0;
			}
		}

		public eDBType Type
		{
			get
			{
				if (ItemType.TypedObject is ITypedObject)
				{
					return ((ITypedObject)ItemType.TypedObject).Type;
				}

				return eDBType.NONE;
			}
			// The setter discards the value, because these values always mirror the item type.
			set { }
		}

		public int Length
		{
			get
			{
				if (ItemType.TypedObject is ITypedObject)
				{
					return ((ITypedObject)ItemType.TypedObject).Length;
				}

				return 0;
			}
			set { }
		}

		public int Decimals
		{
			get
			{
				if (ItemType.TypedObject is ITypedObject)
				{
					return ((ITypedObject)ItemType.TypedObject).Decimals;
				}

				return 0;
			}
			set { }
		}

		public bool Signed
		{
			get
			{
				if (ItemType.TypedObject is ITypedObject)
				{
					return ((ITypedObject)ItemType.TypedObject).Signed;
				}

				return false;
			}
			set { }
		}

		public bool IsCollection
		{
			// Always true, and the setter ignores assignments.
			get { return true; }
			set { }
		}

		#endregion

		/// <summary>
		/// Explicit implementation so the named-object view reports the same Collection&lt;...&gt;
		/// name.
		/// </summary>
		string INamedObject.Name
		{
			get { return this.Name; }
		}


		#region IModelable Members

		public KBModel Model
		{
			get { return m_Model; }
		}

		#endregion
	}
}
