/*
 * Converts an SDT structure into a comparison tree, starting from the root level and recursing
 * through nested levels and items. A non-collection level or item becomes a single node of name,
 * type, description and collection flag. A collection becomes an outer node with the collection
 * icon, wrapping an inner node named by the collection item name that holds the children and the
 * extended info. Icons come from the SDTImages keys registered in LoadNormalizedIcons, and
 * line-by-line diff is switched on for this part.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Comparer;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using Jalnora.Common.Helpers.Structure;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.SDT;
using Jalnora.Packages.Comparer.UI.Resources;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace Jalnora.Packages.Comparer.UI.StructDiffHelpers
{
	internal class SDTDiffHelper : StructDiffHelper<SDTStructurePart>
	{
		/// <summary>
		/// Keys tying GetImage calls to the icons registered in LoadNormalizedIcons.
		/// </summary>
		private static class SDTImages
		{
			public const string SDT = "Root";
			public const string Item = "Item";
			public const string Collection = "LevelCollection";
		}

		protected override DiffColumn[] CreateColumns()
		{
			return new[]
				       {
				           new DiffColumn("Name", CaldaTro.UI.Resources.Messages.MMName, 100),
				           new DiffColumn("Type", CaldaTro.UI.Resources.Messages.MMType, 80),
				           new DiffColumn("Description", CaldaTro.UI.Resources.Messages.MMDescription, 80),
                           new DiffColumn("IsCollection", CaldaTro.UI.Resources.Messages.MMIsCollection, 30),
			           };
		}

		protected override void LoadNormalizedIcons()
		{
			base.LoadNormalizedIcons();
			AddNormalizedIcon(SDTImages.SDT, CaldaTro.Common.Resources.Images.SDT);
			AddNormalizedIcon(SDTImages.Item, CaldaTro.UI.Resources.Images.StructureItem);
			AddNormalizedIcon(SDTImages.Collection, CaldaTro.UI.Resources.Images.SdtLevelCollection);
		}

		public override StructNodes GetNodes(SDTStructurePart part)
		{
			StructNodes nodes = new StructNodes();
			nodes.AddNode(GetNode(part.Root, true));

			return nodes;
		}

		// Recursive method to convert the level to a structure node. Basically a level can only be CURRENTLY converted
		// to a Level, a Collection Level or an Item nodw. Return always a level node or a container node that contains an item node.
		private StructNode GetNode(SDTLevel sdtLevel, bool firstLevel)
		{
			StructNode container; // Container contains the real node or the item node if it is a collection.
			StructNode level;

			string typeSdtLevel;
			string id;

			// The root level always gets the fixed id "1" and its own node type; nested levels
			// take their id from the item entity name.
			if (firstLevel)
			{
				id = "1";
				typeSdtLevel = "SDTStructureFirstLevel";
			}
			else
			{
				id = sdtLevel.ItemEntity.Name;
				typeSdtLevel = "SDTStructureLevel";
			}

			if (sdtLevel.IsCollection)
			{
				// The inner row shows the collection item name in both the name and description
				// cells, e.g. an item name "Line" gives cells "Line", "", "Line".
				string levelName = sdtLevel.GetPropertyValue<string>("idCollectionItemName");

				container = new StructNode(typeSdtLevel, id, new[] { levelName, string.Empty, levelName }, GetImage(SDTImages.SDT));
				level = new StructNode(typeSdtLevel, id, new[] { sdtLevel.Name, string.Empty, sdtLevel.Description, Messages.Yes }, GetImage(SDTImages.Collection));
				level.Nodes.AddNode(container);
			}
			else
			{
				level = container = new StructNode(typeSdtLevel, id, new[] { sdtLevel.Name, string.Empty, sdtLevel.Description, Messages.No }, GetImage(SDTImages.SDT));
			}

			// Extended info goes on the container, which for a collection is the inner node and
			// not the one returned.
			SetExtendedInfo(container, sdtLevel.ItemEntity);

			foreach (IStructureItem item in sdtLevel.Items)
			{
				// Each item is tested against both types, and one that is neither adds no node.
				if (item is SDTItem)
					container.Nodes.AddNode(GetNode((SDTItem)item));

				if (item is SDTLevel)
					container.Nodes.AddNode(GetNode((SDTLevel)item, false));
			}

			return level;
		}

		// Same as GetNode but with Items.
		private StructNode GetNode(SDTItem sdtItem)
		{
			StructNode container;
			StructNode item;

			if (sdtItem.IsCollection)
			{
				string categoryName = sdtItem.GetPropertyValue<string>("idCollectionItemName");
				// Unlike a collection level, a collection item's inner node carries the data type
				// string, while its outer node leaves the type cell empty.
				container = new StructNode("SDTStructureItem", sdtItem.ItemEntity.Name, new[] { categoryName, sdtItem.GetPropertyValue<string>("DataTypeString"), categoryName }, GetImage(SDTImages.Item));
				item = new StructNode("SDTStructureItem", sdtItem.ItemEntity.Name, new[] {sdtItem.Name,  string.Empty, sdtItem.Description, Messages.Yes}, GetImage(SDTImages.Collection));
				item.Nodes.AddNode(container);
			}
			else
			{
				item = container = new StructNode("SDTStructureItem", sdtItem.ItemEntity.Name, new[] { sdtItem.Name,  sdtItem.GetPropertyValue<string>("DataTypeString"), sdtItem.Description, Messages.No }, GetImage(SDTImages.Item));
			}

			SetExtendedInfo(container, sdtItem.ItemEntity);

			return item;
		}

		public override bool ShowLineByLineDiff
		{
			get { return true; }
		}
	}
}
