/*
 * Handles child items whose names differ between the incoming and current versions of an object,
 * in two passes that share one dictionary keyed by Guid. HasInternalRenames moves each differing
 * current item to a temporary name, saves it and records its old and new names. PerformRenames
 * then gives each recorded item its new name and reports it. HasInternalRenames must run first.
 */
using System;
using System.Collections.Generic;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Packages.KnowledgeManager.Tasks;
using CaldaTro.Common.Resources;

namespace Jalnora.Packages.KnowledgeManager.Helpers
{
	static class ExportItemInternalRenamesHelper
	{
		internal static bool HasInternalRenames(KBObject associatedObject, IEnumerable<KBObject> newItems, Func<KBObject, Udm.Framework.Entity, KBObject> getCurrentItem, Dictionary<Guid, KeyValuePair<string, string>> elementsToRename)
		{
			bool performRenames = false;

			// With no associated object, nothing is touched and false is returned.
			if (associatedObject != null)
			{
				foreach (KBObject newItem in newItems)
				{
					KBObject currentItem = getCurrentItem(associatedObject, newItem);

					if (currentItem != null && !string.Equals(currentItem.Name, newItem.Name, StringComparison.InvariantCultureIgnoreCase))
					{
						// An entry already recorded for this Guid is replaced only when the
						// incoming item carries the same Guid.
						if (!elementsToRename.ContainsKey(currentItem.Guid) || currentItem.Guid == newItem.Guid)
							elementsToRename[currentItem.Guid] = new KeyValuePair<string, string>(currentItem.Name, newItem.Name);

						// The temporary name and save happen even when no entry was written for
						// this item.
						KnowledgeManagerImport.SetNewTemporaryName(currentItem, "R");

						currentItem.Save();
						performRenames = true;
					}
				}
			}

			return performRenames;
		}

		internal static void PerformRenames(KBObject associatedObject, IEnumerable<KBObject> currentItems, Dictionary<Guid, KeyValuePair<string, string>> elementsToRename, OutputMessages output)
		{
			KeyValuePair<string, string> newNameOldName;
			foreach (KBObject element in currentItems)
			{
				if (elementsToRename.TryGetValue(element.Guid, out newNameOldName))
				{
					// Each pair was built as (old name, new name), so Value is the new name and
					// Key is the old one.
					element.Name = newNameOldName.Value;
					element.Save();
					associatedObject.Save();

					output.Add(new OutputError(Messages.FormatImportOverwriteObjectSameGuid(element.Name, newNameOldName.Key), MessageLevel.Info));
				}
			}
		}
	}
}
