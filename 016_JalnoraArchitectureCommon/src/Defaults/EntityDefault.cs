using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

using Jalnora.Common.Properties;

namespace Jalnora.Architecture.Common.Defaults
{
	/// <summary>
	/// The default state of an object or part: whether it still holds its default contents, and
	/// the data each default provider keeps for it. Both are stored in the owner's properties
	/// ("IsDefault", and "DefaultKeys" as "provider=data" lines), so they are saved with it; whether
	/// a default is being or has been calculated is kept in memory only.
	/// </summary>
	public class EntityDefault
	{
		public const string IsDefaultProperty = "IsDefault";
		public const string DefaultKeysProperty = "DefaultKeys";

		private readonly PropertiesObject m_Owner;

		private EntityDefault(PropertiesObject owner)
		{
			m_Owner = owner;
		}

		public static EntityDefault CreateEntityDefault(PropertiesObject owner)
		{
			if (owner == null)
				throw new ArgumentNullException(nameof(owner));

			return new EntityDefault(owner);
		}

		/// <summary>
		/// Adds the hidden properties that hold the default state to the object's definition.
		/// </summary>
		public static void AddPropertyDefinition(PropertiesObject obj)
		{
			PropertiesDefinition definition = obj.Definitions as PropertiesDefinition;
			if (definition == null)
				return;

			Attribute[] hidden = new Attribute[] { BrowsableAttribute.No };
			if (!definition.Contains(IsDefaultProperty))
				definition.AddDefinition(IsDefaultProperty, typeof(bool), false, hidden);
			if (!definition.Contains(DefaultKeysProperty))
				definition.AddDefinition(DefaultKeysProperty, typeof(string), string.Empty, hidden);
		}

		public bool IsDefault
		{
			get { return m_Owner.ContainsKey(IsDefaultProperty) && m_Owner.GetPropertyValue<bool>(IsDefaultProperty); }
			set
			{
				if (IsDefault != value)
					m_Owner.SetPropertyValue(IsDefaultProperty, value);
			}
		}

		/// <summary>
		/// Sets the state without raising property change notifications.
		/// </summary>
		public void SilentSetIsDefault(bool value)
		{
			m_Owner.SilentSetPropertyValue(IsDefaultProperty, value);
		}

		public bool IsCalculatingDefault { get; set; }

		public bool IsDefaultCalculated { get; set; }

		/// <summary>
		/// A default can be calculated only while the owner still holds its default contents.
		/// </summary>
		public bool CanCalculateDefault()
		{
			return IsDefault && !IsCalculatingDefault;
		}

		/// <summary>
		/// Forgets that the default was calculated, after the state was read again from the stored
		/// properties.
		/// </summary>
		public void RefreshDefault()
		{
			IsDefaultCalculated = false;
		}

		public IList<string> GetProviders()
		{
			return new List<string>(ReadKeys().Keys);
		}

		public string GetDefaultKeys(string provider)
		{
			string data;
			return ReadKeys().TryGetValue(provider, out data) ? data : null;
		}

		public void AddDefaultKey(string provider, string data)
		{
			Dictionary<string, string> keys = ReadKeys();
			keys[provider] = data ?? string.Empty;
			WriteKeys(keys);
		}

		public void RemoveDefaultKeys(string provider)
		{
			Dictionary<string, string> keys = ReadKeys();
			if (keys.Remove(provider))
				WriteKeys(keys);
		}

		private Dictionary<string, string> ReadKeys()
		{
			Dictionary<string, string> keys = new Dictionary<string, string>();
			string stored = m_Owner.ContainsKey(DefaultKeysProperty) ? m_Owner.GetPropertyValue<string>(DefaultKeysProperty) : null;
			if (!string.IsNullOrEmpty(stored))
			{
				foreach (string line in stored.Split('\n'))
				{
					int sep = line.IndexOf('=');
					if (sep > 0)
						keys[line.Substring(0, sep)] = Uri.UnescapeDataString(line.Substring(sep + 1));
				}
			}
			return keys;
		}

		private void WriteKeys(Dictionary<string, string> keys)
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, string> pair in keys)
			{
				if (sb.Length > 0)
					sb.Append('\n');
				sb.Append(pair.Key).Append('=').Append(Uri.EscapeDataString(pair.Value));
			}
			m_Owner.SetPropertyValue(DefaultKeysProperty, sb.ToString());
		}
	}
}
