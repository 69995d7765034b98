/*
 * Maps virtual source part Guids to their source name, display name and the real part type they
 * stand for, using a lazily built static table. The table holds one entry:
 * SynchronizerVirtualSource, named SynchronizerSource, shown as Source and mapped to the Events
 * part. The static lookups index the table directly, so an unknown Guid throws
 * KeyNotFoundException.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Parts
{
	public abstract class SourceVirtualPart : VirtualKBObjectPart
	{
		private static Dictionary<Guid, InfoStruct> m_MapInfo;

		public SourceVirtualPart(KBObject kbObject, Guid partType)
			: base(kbObject, partType)
		{
		}

		public static IList<Guid> VirtualParts
		{
			// Returns a new list on each call, so callers can change it without affecting the
			// table.
			get { return new List<Guid>(VirtualPartInfo.Keys); }
		}

		public static string SourceName(Guid virtualSourceGuid)
		{
			return VirtualPartInfo[virtualSourceGuid].Name;
		}

		public static string DisplayName(Guid virtualSourceGuid)
		{
			return VirtualPartInfo[virtualSourceGuid].DisplayName;
		}

		public static Guid MapVirtualPart(Guid objPart)
		{
			return VirtualPartInfo[objPart].MapTo;
		}

		private static Dictionary<Guid, InfoStruct> VirtualPartInfo
		{
			get
			{
				// Built on first use with no locking.
				if (m_MapInfo == null)
				{
					m_MapInfo = new Dictionary<Guid, InfoStruct>();
					m_MapInfo.Add(PartType.SynchronizerVirtualSource, new InfoStruct("SynchronizerSource", "Source", PartType.Events));
				}
				return m_MapInfo;
			}
		}
	}

	class InfoStruct
	{
		private Guid m_MapTo;
		private string m_Name;
		private string m_displayName;

		public InfoStruct(string name, string displayName, Guid mapTo)
		{
			m_Name = name;
			m_displayName = displayName;
			m_MapTo = mapTo;
		}

		public Guid MapTo
		{
			get { return m_MapTo; }
		}

		public string Name
		{
			get { return m_Name; }
		}

		public string DisplayName
		{
			get { return m_displayName; }
		}
	}
}
