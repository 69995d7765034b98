using System;

using Jalnora.Common.Framework;
using Jalnora.Common.Collections;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Helpers.Xml;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Objects.References;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Collections;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Collections;
using Jalnora.Architecture.UI.Framework.References;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// Defines a group association of an attribute
	/// </summary>
	[KmwElement(Name="Subtype")]
	public class GroupMember
	{
		private Attribute m_Subtype;
		private readonly GroupStructurePart m_Structure;
		private readonly GroupSuperType m_SuperType;

		/// <summary>
		/// Initializes a new instance of the <see cref="GroupMember"/> class.
		/// </summary>
		public GroupMember(GroupStructurePart structure)
		{
			m_Structure = structure;
			m_SuperType = new GroupSuperType(this);
		}

		/// <summary>
		/// Gets the owner.
		/// </summary>
		/// <value>The owner.</value>
		public GroupStructurePart Structure
		{
			get {return m_Structure;}
		}

		/// <summary>
		/// Gets or sets the subtype.
		/// </summary>
		/// <value>The subtype.</value>
		public Attribute Subtype
		{
			get { return m_Subtype; }
			set { m_Subtype = value; }
		}

		/// <summary>
		/// Gets or sets the supertype.
		/// </summary>
		/// <value>The supertype.</value>
		public Attribute Supertype
		{
			get
			{
				// A member with no subtype has no supertype; the Kmw name and guid getters below
				// dereference Subtype and Supertype, so they need it set.
				if (this.Subtype == null)
					return null;

				// An attribute with no supertype is its own supertype, so SupertypesOf never skips
				// a member that has a subtype.
				if (this.Subtype.SuperType == null)
					return this.Subtype;

				return this.Subtype.SuperType;
			}
			set
			{
				// Assigning the subtype itself as its supertype stores null, which the getter then
				// reads back as the subtype again; with no subtype the value is dropped.
				if (Subtype != null)
					Subtype.SuperType = ((Subtype != value) ? value : null);
			}
		}

		/// <summary>
		/// Gets the name.
		/// </summary>
		/// <value>The name.</value>
		[KmwElement]
		public string Name
		{
			get
			{
				return Subtype.Name;
			}
		}

		/// <summary>
		/// Gets the sub type GUID.
		/// </summary>
		/// <value>The sub type GUID.</value>
		[KmwElement(Name="guid", Type=KmwElementType.Attribute)]
		public Guid SubTypeGuid
		{
			get
			{
				return Subtype.Guid;
			}
		}

		/// <summary>
		/// Gets the supertype.
		/// </summary>
		/// <value>The supertype.</value>
		[KmwElement(Name="Supertype")]
		public GroupSuperType GroupSupertype
		{
			get
			{
				return m_SuperType;
			}
		}


		/// <summary>
		/// Return the collection of subtypes of a collection of GroupMembers
		/// </summary>
		/// <param name="members"></param>
		internal static IBaseCollection<Attribute> SubtypesOf(IBaseCollection<GroupMember> members)
		{
			IBaseCollection<Attribute> collection = new BaseCollection<Attribute>();
			// Null members and members without a subtype are skipped; duplicates are kept, so the
			// result can hold the same attribute twice.
			foreach (GroupMember member in members)
			{
				if (member != null && member.Subtype != null)
				{
					collection.Add(member.Subtype);
				}
			}
			return collection;
		}


		/// <summary>
		/// Return the collection of supertypes of a collection of GroupMembers
		/// </summary>
		/// <param name="members"></param>
		internal static IBaseCollection<Attribute> SupertypesOf(IBaseCollection<GroupMember> members)
		{
			IBaseCollection<Attribute> collection = new BaseCollection<Attribute>();
			foreach (GroupMember member in members)
			{
				if (member != null && member.Supertype != null)
				{
					collection.Add(member.Supertype);
				}
			}
			return collection;
		}


		/// <summary>
		/// Serves as a hash function for a particular type. <see cref="M:System.Object.GetHashCode"/> is suitable for use in hashing algorithms and data structures like a hash table.
		/// </summary>
		/// <returns>
		/// A hash code for the current <see cref="T:System.Object"/>.
		/// </returns>
		public override int GetHashCode()
		{
			// Hash and equality both follow the subtype, so two members for one attribute collide
			// in hashed collections; with no subtype, reference identity is used.
			if (Subtype != null)
				return Subtype.GetHashCode();
			else
				return base.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			// Two members with null subtypes compare equal here even though their hash codes
			// differ.
			if (obj is GroupMember)
				return ((GroupMember)obj).Subtype == Subtype;
			else
				return base.Equals(obj);
		}


		#region GroupSuperType Class Definition

		/// <summary>
		/// Defines superType node data
		/// </summary>
		[KmwElement(Name="Supertype")]
		public class GroupSuperType
		{
			/// <summary>
			/// Holds the owning member so the serialized supertype name and guid always reflect the
			/// member's current supertype.
			/// </summary>
			private readonly GroupMember m_Member;

			/// <summary>
			/// Initializes a new instance of the <see cref="GroupSuperType"/> class.
			/// </summary>
			/// <param name="member">The member.</param>
			public GroupSuperType(GroupMember member)
			{
				m_Member = member;
			}

			/// <summary>
			/// Gets the name of the super type.
			/// </summary>
			/// <value>The name of the super type.</value>
			[KmwElement(Type=KmwElementType.Text)]	
			public string SuperTypeName
			{
				get
				{
					// Throws when the member has no subtype, because Supertype is then null.
					return m_Member.Supertype.Name;
				}
			}

			/// <summary>
			/// Gets the super type GUID.
			/// </summary>
			/// <value>The super type GUID.</value>
			[KmwElement(Name="guid", Type=KmwElementType.Attribute)]
			public Guid SuperTypeGuid
			{
				get
				{
					return m_Member.Supertype.Guid;
				}
			}

		}

		#endregion


	}
}
