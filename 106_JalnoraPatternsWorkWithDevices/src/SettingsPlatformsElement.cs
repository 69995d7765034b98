/*
 * Holds the platform entries of a WorkWithDevicesSettings object and points each added entry's
 * Parent at that same settings object. Parent must be set before any entry is added, or the add
 * handler throws; FindPlatform looks up an entry by name.
 */
using System;
using Jalnora.Packages.Patterns;
using Jalnora.Common.Collections;

namespace Jalnora.Patterns.WorkWithDevices
{
	public class SettingsPlatformsElement : BaseCollection<SettingsPlatformElement>
	{
		protected string m_ElementName;
		private WorkWithDevicesSettings m_Parent;

		internal SettingsPlatformsElement()
		{
			Initialize();
		}

		private void Initialize()
		{
			// Placeholder until the owner assigns ElementName.
			m_ElementName = "<Unknown>";
			ItemAdded += new EventHandler<CollectionItemEventArgs<SettingsPlatformElement>>(Collection_ItemAdded);
		}

		internal string ElementName
		{
			get { return m_ElementName; }
			set { m_ElementName = value; }
		}

		public WorkWithDevicesSettings Parent
		{
			get { return m_Parent; }
			internal set { m_Parent = value; }
		}

		private void Collection_ItemAdded(object sender, CollectionItemEventArgs<SettingsPlatformElement> e)
		{
			if (Parent == null)
			{
				throw new PatternInstanceException("Parent of SettingsPlatformsElement must be set before adding elements.");
			}

			e.Data.Parent = Parent;
		}

		public SettingsPlatformElement FindPlatform(string name)
		{
			// String == compares ordinally and is case-sensitive, so "Android" does not match
			// "android".
			return Find(platformItem => platformItem.Name == name);
		}

		public override string ToString()
		{
			return "Platforms";
		}
	}
}
