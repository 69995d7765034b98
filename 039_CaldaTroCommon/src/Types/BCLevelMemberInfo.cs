using System;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Helpers.Types;
using Jalnora.Architecture.Datatypes;

namespace CaldaTro.Common.Types
{
	/// <summary>
	/// Information about a BC level member.
	/// </summary>
	public class BCLevelMemberInfo : StructuredMemberInfo
	{
		readonly TransactionLevel m_Level;

		/// <summary>
		/// Information about a BC level member.
		/// </summary>
		/// <param name="level">The level that defines the member.</param>
		public BCLevelMemberInfo(TransactionLevel level)
			: base(level.Transaction.Module, new StructureTypeReference(level.Transaction.Type, level.Transaction.Id, StructureInfoProvider.GetLevelPrimaryKey(level)), level)
		{
			m_Level = level;
		}
		/// <summary>
		/// The member type.
		/// </summary>
		public override ITypedObjectInfo Type
		{
			// A new type info is built on every read; no result is cached.
			get
			{
				return new BCLevelTypeInfo(m_Level);
			}
		}
	}
}
