/*
 * Orders a tree of menu items by their insertBefore targets and merges popups that share a key.
 * SortItems first sorts child collections that are not popups. It then moves items with no target
 * into a new result list, flattening Group collections into their members, and places each
 * remaining item before the first result item whose key matches its target. Popups with a refid
 * are merged into a refid-less popup of the same key and removed from the result, and the popups
 * that remain are sorted afterwards. The lockPopups flag marks each registered popup through Tag,
 * which decides which popups may receive merged items.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Packages.Definition;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.FrameworkDE
{
	internal class MenuCollection : MenuCollectionItem
	{
		/// <summary>
		/// Holds a copy of the constructor's items. SortItems empties this list and then swaps in a
		/// new one, so a reference taken from Items before sorting ends up empty.
		/// </summary>
		protected List<MenuCollectionItem> m_Items;
		protected bool m_Sorted;

		public MenuCollection(object definition, IMenuResolver resolver, IEnumerable<MenuCollectionItem> items)
			:
			base(definition, resolver)
		{
			// A null sequence yields an empty list instead of failing.
			m_Items = items == null ? new List<MenuCollectionItem>() : new List<MenuCollectionItem>(items);
			m_Sorted = false;
		}

		public IList<MenuCollectionItem> Items
		{
			get { return m_Items; }
		}

		public bool Sorted
		{
			get { return m_Sorted; }
		}

        /// <summary>
        /// Null marks a popup that is not locked. When lockPopups is true, SortItems sets it to an
        /// empty string on every registered popup; otherwise items are merged only into popups
        /// whose Tag is still null.
        /// </summary>
        public object Tag { get; set; }

        #region Sorting logic

        public void SortItems(bool lockPopups)
		{
            // Set before any work, so the Sorted checks made before recursive calls skip this
            // collection if it is reached again.
            m_Sorted = true;

            List<MenuCollectionItem> rootItems = new List<MenuCollectionItem>();
            Dictionary<string, List<MenuCollection>> popupsIn = new Dictionary<string, List<MenuCollection>>();
            Dictionary<string, List<MenuCollection>> popupsMergeWithin = new Dictionary<string, List<MenuCollection>>();

            int i = 0;
            while (i < m_Items.Count)
            {                
                MenuCollection popupCol = m_Items[i] as MenuCollection;
                if (popupCol != null)
                {
                    // Popups are not sorted here but after merging, so items merged into them are
                    // ordered as well.
                    if (!(popupCol.Definition is Popup) && !popupCol.Sorted)
                        popupCol.SortItems(lockPopups);
                    // A Group contributes its members, not itself, as popup candidates.
                    if (popupCol.Definition is Jalnora.Packages.Definition.Group)
                    {
                        foreach (MenuCollectionItem item in popupCol.Items)
                            TryAddPopup(item as MenuCollection, popupsIn, popupsMergeWithin, lockPopups);
                    }
                    else
                        TryAddPopup(popupCol, popupsIn, popupsMergeWithin, lockPopups);
                }                

                // Items without a target go to the result in their current order, and a Group is
                // replaced by its members. The index only advances for items that stay, because
                // RemoveAt shifts the next item into slot i.
                string insertBefore = GetInsertBefore(m_Items[i]);
                if (string.IsNullOrEmpty(insertBefore))
                {
                    if (popupCol != null && popupCol.Definition is Jalnora.Packages.Definition.Group)
                    {
                        foreach (MenuCollectionItem item in popupCol.Items)
                            rootItems.Add(item);
                    }
                    else
                        rootItems.Add(m_Items[i]);
                    m_Items.RemoveAt(i);
                }
                else
                    i++;
            }

            i = 0;
            int insert = -1;
            string prevInsertBefore = null;
            Boolean end = true;

            // Each pass walks the remaining items and inserts every one whose target is found in
            // the result. The position is recomputed only when the target changes and is advanced
            // after each insert, so consecutive items with the same target keep their order: X and
            // Y both targeting K at index 2 land at 2 and 3.
            while (m_Items.Count > 0)
            {
                string currentInsertBefore = GetInsertBefore(m_Items[i]);
                if (currentInsertBefore != prevInsertBefore)
                {
                    prevInsertBefore = currentInsertBefore;
                    insert = FindInsertBeforeIndex(rootItems, currentInsertBefore, popupsIn);
                }

                if (insert != -1)
                {
                    end = false;
                    MenuCollection popupCol = m_Items[i] as MenuCollection;
                    if (popupCol != null && popupCol.Definition is Jalnora.Packages.Definition.Group)
                    {
                        foreach (MenuCollectionItem item in popupCol.Items)
                            rootItems.Insert(insert++, item);
                    }
                    else
                        rootItems.Insert(insert++, m_Items[i]);
                    m_Items.RemoveAt(i);

                }
                else
                    i++;

                // A pass that inserted nothing leaves end true, and the first remaining item is
                // then appended so the loop always makes progress. If the next item targets that
                // appended item, prevInsertBefore and insert are preset to its key and position.
                // When the target equals that key, the next item goes right before the appended
                // item without a new search.
                if (i == m_Items.Count)
                {
                    if (end)
                    {
                        if (m_Items.Count > 1)
                        {
                            string next = GetInsertBefore(m_Items[1]);
                            if (String.IsNullOrEmpty(prevInsertBefore) || insert == -1)
                            {
                                if (CompareInsertBeforeIndex(m_Items[0], next, popupsIn))
                                {
                                    prevInsertBefore = m_Items[0].Key;
                                    insert = rootItems.Count;
                                }
                            }
                        }
                        rootItems.Add(m_Items[0]);
                        m_Items.RemoveAt(0);
                    }
                    // Every pass restarts from the front with end reset.
                    i = 0;
                    end = true;
                }
            }

            // For each key, refid popups are merged into the refid-less popups of that key. If no
            // such popup can take them (none exists, or, without lockPopups, none has a null Tag),
            // one refid popup is promoted and registered under the key. With lockPopups that is
            // the first one; otherwise it is the first with a null Tag.
            foreach (KeyValuePair<string, List<MenuCollection>> popupPair in popupsMergeWithin)
            {
                if (popupPair.Value.Count == 0)
                    continue;
                Boolean merge = false;
                List<MenuCollection> popupCols;
                if (popupsIn.TryGetValue(popupPair.Key, out popupCols))
                {
                    if (lockPopups)
                        merge = true;
                    else
                    {
                        foreach (MenuCollection popupCol in popupCols)
                        {
                            if (popupCol.Tag == null)
                            {
                                merge = true;
                                break;
                            }
                        }
                    }
                }
                if (!merge)
                {
                    popupCols = popupCols ?? new List<MenuCollection>();
                    if (lockPopups)
                    {
                        popupCols.Add(popupPair.Value[0]);
                        popupPair.Value.RemoveAt(0);
                    }
                    else
                    {
                        i = 0;
                        while (i < popupPair.Value.Count)
                        {
                            MenuCollection mergeToCol = popupPair.Value[i];
                            if (mergeToCol.Tag == null)
                            {
                                popupCols.Add(mergeToCol);
                                popupPair.Value.RemoveAt(i);
                                break;
                            }
                            i++;
                        }
                    }
                    popupsIn[popupPair.Key] = popupCols;
                }

                // The remaining refid popups' items are appended to every target when lockPopups
                // is set, and otherwise only to targets whose Tag is null.
                if (popupCols != null)
                {
                    if (lockPopups)
                    {
                        foreach (MenuCollection popupCol in popupCols)
                        {
                            if (lockPopups || popupCol.Tag == null)
                            {
                                foreach (MenuCollection mergePopup in popupPair.Value)
                                {
                                    foreach (MenuCollectionItem item in mergePopup.Items)
                                        popupCol.Items.Add(item);
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (MenuCollection popupCol in popupCols)
                        {
                            if (popupCol.Tag == null)
                            {
                                foreach (MenuCollection mergePopup in popupPair.Value)
                                {
                                    foreach (MenuCollectionItem item in mergePopup.Items)
                                        popupCol.Items.Add(item);
                                }
                            }
                        }
                    }
                }
            }

            // Popups still left in the merge lists are taken out of the result. One that began or
            // ended its group hands that flag to its neighbour: removing the first item P from [P,
            // A] marks A as first.
            foreach (List<MenuCollection> popupCols in popupsMergeWithin.Values)
            {
                foreach (MenuCollection popupCol in popupCols)
                {
                    int index = rootItems.IndexOf(popupCol);
                    if (index != -1)
                    {
                        if (popupCol.IsFirstInGruop && !popupCol.IsLastInGruop && index + 1 < rootItems.Count)
                            rootItems[index + 1].IsFirstInGruop = true;

                        if (popupCol.IsLastInGruop && !popupCol.IsFirstInGruop && index > 0)
                            rootItems[index - 1].IsLastInGruop = true;
                        
                        rootItems.RemoveAt(index);
                    }
                }
            }

            // The refid-less popups, now including merged items, are each sorted once.
            foreach (List<MenuCollection> popupCols in popupsIn.Values)
            {
                foreach (MenuCollection popupCol in popupCols)
                {
                    if (!popupCol.Sorted)
                        popupCol.SortItems(lockPopups);
                }
            }

            m_Items = rootItems;
            // A sorted Group marks its first and last members and hands its own target down to
            // them.
            if (this.Definition is Jalnora.Packages.Definition.Group && m_Items.Count > 0)
            {
                m_Items[0].IsFirstInGruop = true;
                m_Items[m_Items.Count - 1].IsLastInGruop = true;
                OverrideChildrenInsertBefore();
            }                
        }

        /// <summary>
        /// Returns the index of the first item that CompareInsertBeforeIndex accepts, or -1 when
        /// none does.
        /// </summary>
        private static int FindInsertBeforeIndex(IList<MenuCollectionItem> lookIn, string insertBefore, IDictionary<string, List<MenuCollection>> popups)
        {
            for (int i = 0; i < lookIn.Count; i++)
            {
				if (CompareInsertBeforeIndex(lookIn[i], insertBefore, popups))
					return i;
            }
            return -1;
        }

		/// <summary>
		/// An item matches when its key equals the target or is nested under it, so target File
		/// matches File and File::Open but not FileOpen. A Popup whose refid is a key in popups is
		/// rejected as an anchor.
		/// </summary>
		private static bool CompareInsertBeforeIndex(MenuCollectionItem lookInItem, string insertBefore, IDictionary<string, List<MenuCollection>> popups)
		{
			if (lookInItem.Key == insertBefore ||
				lookInItem.Key.StartsWith(insertBefore + "::"))
			{
				Popup def = lookInItem.Definition as Popup;
				if (def == null || string.IsNullOrEmpty(def.refid) || !popups.ContainsKey(def.refid))
					return true;
			}
			return false;
		}

        /// <summary>
        /// Assigns this collection's own insertBefore to each child's Command, Popup or Group
        /// definition; other definitions are left unchanged.
        /// </summary>
        private void OverrideChildrenInsertBefore()
        {
            string insertBefore = GetInsertBefore(this);
            foreach (MenuCollectionItem item in m_Items)
            {
                object def = item == null ? null : item.Definition;
                if (def != null)
                {
                    Command cmd = def as Command;
                    if (cmd != null)
                    {
                        cmd.insertBefore = insertBefore;
                        continue;
                    }
                    Popup popup = def as Popup;
                    if (popup != null)
                    {
                        popup.insertBefore = insertBefore;
                        continue;
                    }
                    Jalnora.Packages.Definition.Group group = def as Jalnora.Packages.Definition.Group;
                    if (group != null)
                        group.insertBefore = insertBefore;
                }
            }
        }

        /// <summary>
        /// Null candidates and definitions that are not Popups are ignored. Popups are grouped by
        /// Key: refid-less ones go to popups and the rest to popupsToMerge, so several popups can
        /// build up under one key.
        /// </summary>
        private static void TryAddPopup(MenuCollection candPopupCol, IDictionary<string, List<MenuCollection>> popups, IDictionary<string, List<MenuCollection>> popupsToMerge, bool lockPopups)
        {
            if (candPopupCol != null)
            {
                Popup popup = candPopupCol.Definition as Popup;
                if (popup != null)
                {
                    if (lockPopups && candPopupCol.Tag == null)
                        candPopupCol.Tag = string.Empty;
                    IDictionary<string, List<MenuCollection>> addTo = string.IsNullOrEmpty(popup.refid) ? popups : popupsToMerge;
                    List<MenuCollection> popupCols;
                    if (!addTo.TryGetValue(candPopupCol.Key, out popupCols))
                    {
                        popupCols = new List<MenuCollection>();
                        addTo[candPopupCol.Key] = popupCols;
                    }

                    popupCols.Add(candPopupCol);
                }
            }
        }

        /// <summary>
        /// Returns the insertBefore of a Command, Popup or Group definition. A null item, a null
        /// definition or any other type yields null, which SortItems treats as having no target.
        /// </summary>
        private static string GetInsertBefore(MenuCollectionItem item)
        {
            string insertBefore = null;
            object def = item == null ? null : item.Definition;
            if (def != null)
            {
                Command cmd = def as Command;
                if (cmd != null)
                {
                    insertBefore = cmd.insertBefore;
                    return insertBefore;
                }
                Popup popup = def as Popup;
                if (popup != null)
                {
                    insertBefore = popup.insertBefore;
                    return insertBefore;
                }
                Jalnora.Packages.Definition.Group group = def as Jalnora.Packages.Definition.Group;
                if (group != null)
                {
                    insertBefore = group.insertBefore;
                    return insertBefore;
                }
            }
            return insertBefore;
        }
        #endregion Sorting logic
	}
}
