using System;
using System.Globalization;

using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Framework
{
	/// <summary>
	/// One version of an entity: its key and the version id. Equal when both are equal, so it can
	/// key a dictionary.
	/// </summary>
	[Serializable]
	public class EntityKeyVersion
	{
		public EntityKeyVersion(EntityKey key, int version)
		{
			Key = key;
			Version = version;
		}

		public EntityKey Key { get; private set; }

		public int Version { get; private set; }

		public static EntityKeyVersion FromUdmKey(UdmKnowledgeBase kb, EntityVersionKey udmKey)
		{
			return new EntityKeyVersion(new EntityKey(kb.GetTypeGlobalId(udmKey.UdmEntityKey.TypeKey.Id), udmKey.UdmEntityKey.Id), udmKey.Id);
		}

		public override bool Equals(object obj)
		{
			EntityKeyVersion other = obj as EntityKeyVersion;
			return other != null && Version == other.Version && Key == other.Key;
		}

		public override int GetHashCode()
		{
			return Key.GetHashCode() ^ Version;
		}

		public override string ToString()
		{
			return Key.ToString() + "/" + Version.ToString(CultureInfo.InvariantCulture);
		}
	}
}
