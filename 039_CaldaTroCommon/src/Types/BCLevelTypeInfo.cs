/*
 * Provides type information for a transaction level, identified by the level's primary key within
 * its transaction. A lookup by member name returns any matching attribute first, then any child
 * levels whose names match, then the collection and datatype members from the base class. Member
 * listings can be narrowed to names that start with a given text, ignoring case. A level built
 * through the public constructor is a collection, while derived classes can choose otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Datatypes;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Framework.BuiltInDefinition;
using Jalnora.Common.Helpers.Structure;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.SDT;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Types
{
	public class BCLevelTypeInfo : StructuredTypeInfo, ITypedObjectInfo2
	{
		private readonly TransactionLevel m_Level;

		public BCLevelTypeInfo(TransactionLevel trnLevel) : this(trnLevel, true)
		{
		}

		/// <summary>
		/// The reference combines the transaction's type and id with the level's primary key, so
		/// different levels of one transaction get different references.
		/// </summary>
		protected BCLevelTypeInfo(TransactionLevel trnLevel, bool isCollection)
			: base(trnLevel.Transaction.Module, new StructureTypeReference(trnLevel.Transaction.Type, trnLevel.Transaction.Id, StructureInfoProvider.GetLevelPrimaryKey(trnLevel)), trnLevel.Name)
		{
			m_Level = trnLevel;
			m_TypeIsCollection = isCollection;
			m_Item = m_Level;
		}

		protected override eDBType GetInfoType()
		{
			return eDBType.GX_BUSCOMP_LEVEL;
		}

		public IEnumerable<IMemberInfo> GetMemberInfo(PEMType type, PEMModifier modifier, PEMFlags flags, string memberName)
		{
			IStructureItem item = null;
			// Attributes and child levels are searched only when the caller asks for attributes or
			// leaves the kind unknown; other kinds go straight to the base members.
			if (type == PEMType.Unknown || type == PEMType.Attribute)
			{
				item = m_Level.GetAttribute(memberName);
				if (item != null)
				{
					yield return new StructuredMemberInfo(m_Level.Transaction.Module, null, item);
				}

				// Child level names are compared ignoring case, so an attribute and a child level
				// with the same name are both returned.
				foreach (TransactionLevel lvl in m_Level.Levels)
				{
					if (StringComparer.InvariantCultureIgnoreCase.Equals(lvl.Name, memberName))
					{
						yield return new BCLevelMemberInfo(lvl);
					}
				}
			}

			// These base members are yielded for every kind, after any attribute or child level
			// matches.
			foreach (var member in GetFilterdCollectionAndDataTypePEM(type, modifier, memberName))
			{
				yield return member;
			}
		}

		public bool SupportSeek()
		{
			return true;
		}

		public IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags, string startingWith)
		{
			IEnumerable<IMemberInfo> members = GetPEMsByType(type, modifier, flags);
			// A null or empty prefix returns the full list; with "na", both "Name" and "NAMEX" are
			// kept.
			if (!string.IsNullOrEmpty(startingWith))
				members = members.Where(member => member.Name.StartsWith(startingWith, StringComparison.InvariantCultureIgnoreCase));
			return members;
		}
	}
}
