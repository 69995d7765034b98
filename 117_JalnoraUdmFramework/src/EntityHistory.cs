using System;
using System.Globalization;

using Jalnora.Common;

namespace Jalnora.Udm.Framework
{
	/// <summary>
	/// One summarized change of an entity in a model's history: which entity, what operation, when,
	/// by whom and the version it left. <see cref="SerializeToString"/> writes one line without '|'
	/// (revisions join their entries with it); <see cref="DeserializeFromString"/> reads it back.
	/// </summary>
	[Serializable]
	public class EntityHistory
	{
		private const char Separator = ',';

		[NonSerialized]
		private UdmKnowledgeBase m_KB;

		public EntityHistory()
		{
			Key = EntityKey.Empty;
		}

		public EntityHistory(EntityKey key)
		{
			Key = key;
		}

		public EntityHistory(EntityKey key, DateTime lastChange, Mode operation)
		{
			Key = key;
			LastChange = lastChange;
			Operation = operation;
		}

		public EntityKey Key { get; set; }

		public Guid Type
		{
			get { return Key.Type; }
		}

		public int Id
		{
			get { return Key.Id; }
		}

		public UdmKnowledgeBase KB
		{
			get { return m_KB; }
			set { m_KB = value; }
		}

		public DateTime LastChange { get; set; }

		public int Version { get; set; }

		public Mode Operation { get; set; }

		public string Username { get; set; }

		public int EntryId { get; set; }

		/// <summary>
		/// The entity's name as the KB holds it now; the key's text when there is no KB or the
		/// entity is gone.
		/// </summary>
		public virtual string GetName()
		{
			Entity entity = m_KB != null ? m_KB.GetEntity(Key.Type, Key.Id) : null;
			return entity != null ? entity.Name : Key.ToString();
		}

		public string SerializeToString()
		{
			return string.Join(Separator.ToString(),
				Key.ToString(),
				Version.ToString(CultureInfo.InvariantCulture),
				((int)Operation).ToString(CultureInfo.InvariantCulture),
				LastChange.ToBinary().ToString(CultureInfo.InvariantCulture),
				EntryId.ToString(CultureInfo.InvariantCulture),
				Uri.EscapeDataString(Username ?? string.Empty));
		}

		public void DeserializeFromString(string data)
		{
			string[] fields = data.Split(Separator);
			if (fields.Length != 6)
				throw new FormatException(data);

			EntityKey key;
			if (!EntityKey.TryParse(fields[0], out key))
				throw new FormatException(data);

			Key = key;
			Version = int.Parse(fields[1], CultureInfo.InvariantCulture);
			Operation = (Mode)int.Parse(fields[2], CultureInfo.InvariantCulture);
			LastChange = DateTime.FromBinary(long.Parse(fields[3], CultureInfo.InvariantCulture));
			EntryId = int.Parse(fields[4], CultureInfo.InvariantCulture);
			Username = Uri.UnescapeDataString(fields[5]);
		}

		public static EntityHistory FromString(string data)
		{
			EntityHistory history = new EntityHistory();
			history.DeserializeFromString(data);
			return history;
		}

		public override string ToString()
		{
			return SerializeToString();
		}
	}
}
