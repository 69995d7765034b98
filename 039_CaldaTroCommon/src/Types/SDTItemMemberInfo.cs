/*
 * Exposes an SDT item as a property member. The name and the signature are both the item name. The
 * type is an SDTItemTypeInfo created from the item the first time it is read.
 */
using System;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Datatypes;
using CaldaTro.Common.Parts.SDT;

namespace CaldaTro.Common.Types
{
	public class SDTItemMemberInfo : IPropertyInfo
	{
		private readonly SDTItem m_Item;
		private SDTItemTypeInfo m_TypeInfo;
		public SDTItemMemberInfo(SDTItem item)
		{
			m_Item = item;
		}
		#region IMemberInfo Members

		public PEMType PEMType
		{
			get { return PEMType.Properties; }
		}

		public ITypedObjectInfo Type
		{
			get
			{
				// Created once and reused. IsItemReference is set to false before the first
				// return, so every caller sees the item as a value and not as a reference.
				if (m_TypeInfo == null)
				{
					m_TypeInfo = new SDTItemTypeInfo(m_Item);
					m_TypeInfo.IsItemReference = false;
				}

				return m_TypeInfo;
			}
		}

		public string TypeName
		{
			// Reading TypeName goes through Type, so it creates the type info if it does not exist
			// yet.
			get { return Type.Name; }
		}

		public string Signature
		{
			get { return m_Item.Name; }
		}

		public MemberStatus Status
		{
			get { return MemberStatus.Normal; }
		}

		#endregion

		#region IBaseInfo Members

		public string Name
		{
			get { return m_Item.Name; }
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
	}
}
