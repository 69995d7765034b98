/*
 * Saves and restores which tab is selected, including the selected tabs inside nested tab
 * controls. Get records the current tab's name and, for each tab whose control supports
 * IPositionableTabs, that control's selection, keyed by tab name. Set reselects the named tab and
 * pushes the saved inner selections back.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class TabPosition
	{
		public string TabName;
		public IDictionary<string, TabPosition> InnerTabs;
	}

	public class TabPositionHelper
	{
		public static TabPosition Get<T>(T current, IEnumerable allTabs, Func<T, string> getTabName, Func<T, object> getTabControl)
		{
			if (current == null)
				return null;
			var pos = new TabPosition();
			pos.TabName = getTabName(current);
			foreach (T tab in allTabs)
			{
				IPositionableTabs tabControl = getTabControl(tab) as IPositionableTabs;
				if (tabControl != null)
				{
					if (pos.InnerTabs == null)
						pos.InnerTabs = new Dictionary<string, TabPosition>();

					// Dictionary.Add throws if two tabs share a name.
					pos.InnerTabs.Add(getTabName(tab), tabControl.SelectedTab);
				}
			}
			return pos;
		}
		public static void Set<T>(TabPosition pos, IEnumerable allTabs, Func<T, string> getTabName, Func<T, object> getTabControl, Action<T> setSelected)
		{
			if (pos == null)
				return;
			foreach (T tab in allTabs)
			{
				if (getTabName(tab).Equals(pos.TabName))
				{
					setSelected(tab);
					// The loop stops early only when there are no inner selections left to
					// restore.
					if (pos.InnerTabs == null)
						break;
				}

				TabPosition tabPos;
				if (pos.InnerTabs != null && pos.InnerTabs.TryGetValue(getTabName(tab), out tabPos))
				{
					IPositionableTabs tabControl = getTabControl(tab) as IPositionableTabs;
					if (tabControl != null)
					{
						tabControl.SelectedTab = tabPos;
					}
				}
			}

		}
	}
}
