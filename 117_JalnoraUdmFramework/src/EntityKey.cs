using System;
using System.Globalization;

using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Framework
{
	/// <summary>
	/// Identifies an entity of a knowledge base by its global type (the Guid of the type) and its id
	/// within that type. The storage layer keeps the type as a local number per KB
	/// (<see cref="UdmEntityKey"/>); <see cref="ToUdmKey"/> and <see cref="FromUdmKey"/> convert.
	/// The text form is "{type}-{id}", read back by <see cref="TryParse"/>.
	/// </summary>
	[Serializable]
	public class EntityKey : IComparable<EntityKey>
	{
		public static readonly EntityKey Empty = new EntityKey(Guid.Empty, 0);

		private readonly Guid m_Type;
		private int m_Id;

		public EntityKey(Guid type, int id)
		{
			m_Type = type;
			m_Id = id;
		}

		/// <summary>
		/// A copy of the key (a new instance, so a later change of the copy's id leaves the
		/// source alone).
		/// </summary>
		public EntityKey(EntityKey key)
			: this(key != null ? key.Type : Guid.Empty, key != null ? key.Id : 0)
		{
		}

		public Guid Type
		{
			get { return m_Type; }
		}

		/// <summary>
		/// The id within the type. A new entity's key gets its id when the entity is first saved.
		/// </summary>
		public int Id
		{
			get { return m_Id; }
			internal set { m_Id = value; }
		}

		public static EntityKey CreateKey<T>(int id)
		{
			return new EntityKey(typeof(T).GUID, id);
		}

		public static bool IsNullOrEmpty(EntityKey key)
		{
			return (object)key == null || key.Equals(Empty);
		}

		public static UdmEntityKey ToUdmKey(Model model, EntityKey key)
		{
			return new UdmEntityKey(new EntityTypeKey(model.KB.Location, model.KB.GetTypeLocalId(key.Type)), key.Id);
		}

		public static EntityKey FromUdmKey(Model model, UdmEntityKey udmKey)
		{
			return FromUdmKey(model.KB, udmKey);
		}

		public static EntityKey FromUdmKey(UdmKnowledgeBase kb, UdmEntityKey udmKey)
		{
			return new EntityKey(kb.GetTypeGlobalId(udmKey.TypeKey.Id), udmKey.Id);
		}

		public static bool TryParse(string value, out EntityKey key)
		{
			key = Empty;
			if (string.IsNullOrEmpty(value))
				return false;

			int sep = value.LastIndexOf('-');
			if (sep <= 0)
				return false;

			Guid type;
			int id;
			if (!Guid.TryParse(value.Substring(0, sep), out type) ||
				!int.TryParse(value.Substring(sep + 1), NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
				return false;

			key = new EntityKey(type, id);
			return true;
		}

		public int CompareTo(EntityKey other)
		{
			if ((object)other == null)
				return 1;

			int retVal = m_Type.CompareTo(other.Type);
			if (retVal != 0)
				return retVal;

			return m_Id.CompareTo(other.Id);
		}

		public override string ToString()
		{
			return m_Type.ToString() + "-" + m_Id.ToString(CultureInfo.InvariantCulture);
		}

		public override int GetHashCode()
		{
			return m_Type.GetHashCode() ^ m_Id;
		}

		public override bool Equals(object obj)
		{
			EntityKey target = obj as EntityKey;
			if ((object)target == null)
				return false;

			return m_Id == target.Id && m_Type == target.Type;
		}

		public static bool operator ==(EntityKey left, EntityKey right)
		{
			if ((object)left == null)
				return (object)right == null;

			return left.Equals(right);
		}

		public static bool operator !=(EntityKey left, EntityKey right)
		{
			return !(left == right);
		}
	}
}
