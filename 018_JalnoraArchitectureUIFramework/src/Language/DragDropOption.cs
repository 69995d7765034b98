/*
 * Identifies a drag-drop choice by a Guid key with a display name; equality and hashing use only
 * the key.
 */
using System;

namespace Jalnora.Architecture.UI.Framework.Language
{
	public class DragDropOption
	{
		private Guid m_Key;
		private string m_DisplayName;

		public DragDropOption(Guid key)
			: this(key, "Unnamed Option")
		{
		}

		public DragDropOption(Guid key, string displayName)
		{
			m_Key = key;
			m_DisplayName = displayName;
		}

		public Guid Key
		{
			get
			{
				return m_Key;
			}
		}

		public string DisplayName
		{
			get
			{
				return m_DisplayName;
			}
		}

		/// <summary>
		/// Two options with the same key but different display names are equal, and GetHashCode
		/// also uses only the key, so hash-based collections treat them as one entry.
		/// </summary>
		public override bool Equals(object obj)
		{
			return (obj is DragDropOption) && this.m_Key.Equals(((DragDropOption) obj).Key);
		}

		public override int GetHashCode()
		{
			return m_Key.GetHashCode();
		}
	}
}
