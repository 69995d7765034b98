/*
 * Two parts hold the ordered members of an index, one for table indexes and one for data view
 * indexes. They differ only in their part id. Both keep the members in a BaseCollection and hand
 * it to IndexMembersSerializer, which turns it into bytes and refills it on load, with the part
 * itself passed along.
 */
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Collections;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// The members of a table index, in key order.
	/// </summary>
	[KBObjectPartDescriptor("Structure", "CaldaTro.Common.Resources.Images, IndexStructurePart")]
	[Guid("c3b1a5b8-6e0a-4a4e-9f45-51d26c3e0e11")]
	public class IndexStructurePart : KBObjectPart
	{
		/// <summary>
		/// The collection's order is the key order that the serializer stores and restores.
		/// </summary>
		readonly BaseCollection<IndexMember> m_Members = new BaseCollection<IndexMember>();

		public IndexStructurePart(KBObject kbObject)
			: base(typeof(IndexStructurePart).GUID, kbObject)
		{
		}

		public BaseCollection<IndexMember> Members
		{
			get { return m_Members; }
		}

		protected override byte[] SerializeData()
		{
			return IndexMembersSerializer.ToBytes(m_Members);
		}

		protected override void DeserializeData(byte[] data)
		{
			// The whole load is handed to the serializer; this part neither clears the collection
			// nor resets Dirty itself.
			IndexMembersSerializer.FromBytes(this, m_Members, data);
		}
	}

	/// <summary>
	/// The members of a data view index, in key order.
	/// </summary>
	[KBObjectPartDescriptor("Structure", "CaldaTro.Common.Resources.Images, IndexStructurePart")]
	[Guid("5b6a3a3d-2c5f-47f4-8a0e-7c40b3a9d7e2")]
	public class DataViewIndexStructurePart : KBObjectPart
	{
		readonly BaseCollection<IndexMember> m_Members = new BaseCollection<IndexMember>();

		public DataViewIndexStructurePart(KBObject kbObject)
			: base(typeof(DataViewIndexStructurePart).GUID, kbObject)
		{
		}

		public BaseCollection<IndexMember> Members
		{
			get { return m_Members; }
		}

		protected override byte[] SerializeData()
		{
			return IndexMembersSerializer.ToBytes(m_Members);
		}

		protected override void DeserializeData(byte[] data)
		{
			IndexMembersSerializer.FromBytes(this, m_Members, data);
		}
	}
}
