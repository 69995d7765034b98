using System.Collections.Generic;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Collections;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// The structure of a subtype group: its member subtypes, stored as the XML that
	/// GroupStructureConverter writes.
	/// </summary>
	[KBObjectPartDescriptor("Structure", "CaldaTro.Common.Resources.Images, GroupStructurePart")]
	[Guid("bff9d2ff-93a1-566a-8f4a-6bb9bb8f5bdc")]
	public class GroupStructurePart : KBObjectPart
	{
		readonly List<GroupMember> m_Members = new List<GroupMember>();

		public GroupStructurePart(KBObject kbObject)
			: base(typeof(GroupStructurePart).GUID, kbObject)
		{
		}

		public List<GroupMember> Members
		{
			get { return m_Members; }
		}

		/// <summary>
		/// The members that make up the group's primary key: those whose supertype is a key
		/// attribute of some table.
		/// </summary>
		public IBaseCollection<GroupMember> PrimaryKey
		{
			get
			{
				IBaseCollection<GroupMember> key = new BaseCollection<GroupMember>();
				foreach (GroupMember member in m_Members)
				{
					if (member.Supertype != null && Objects.Table.GetWithKeyAttribute(Model, member.Supertype.Key).Count > 0)
						key.Add(member);
				}
				return key;
			}
		}

		protected override byte[] SerializeData()
		{
			byte[] data;
			GroupStructureConverter.ToByteArray(this, out data);
			return data;
		}

		protected override void DeserializeData(byte[] data)
		{
			GroupStructureConverter.FromByteArray(this, data);
		}
	}
}
