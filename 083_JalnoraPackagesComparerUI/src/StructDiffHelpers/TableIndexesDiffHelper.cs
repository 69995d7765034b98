/*
 * Builds the comparison tree for a table's indexes: a root row for the table, one child per index,
 * and under each index one row per member attribute in member order. Index rows show the name, a
 * type label derived from index type and source, and whether the index is automatic or
 * user-defined. Member rows show the attribute name, sort order and description. Extended info is
 * attached to the root, every index and every member.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Comparer;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.UI.Resources;

namespace Jalnora.Packages.Comparer.UI.StructDiffHelpers
{
	internal class TableIndexesDiffHelper : StructDiffHelper<TableIndexesPart>
	{
		internal static class IndexImages
		{
			public static readonly string
				Root = "IndexesRoot",
				Index = "Index",
				IndexMember = "IndexMember";
		}

		public override StructNodes GetNodes(TableIndexesPart part)
		{
			StructNode rootNode = new StructNode("TableIndexesPart", "1", new[] { Messages.FormatIndexesRootNameCellValue(part.Table.Name), string.Empty, part.Table.Description }, GetImage(IndexImages.Root));
			SetExtendedInfo(rootNode, part);

			foreach (TableIndex index in part.Indexes)
			{
				// Index nodes are keyed by the index GUID string, while their member nodes are
				// keyed by position.
				StructNode indexNode = new StructNode("Index", index.Index.Guid.ToString(), new[] { index.Index.Name, GetIndexTypeString(index), GetIndexDescription(index) }, GetImage(IndexImages.Index));
				SetExtendedInfo(indexNode, index.Index);

				rootNode.Nodes.AddNode(indexNode);

				// Member ids restart at 1 for each index and follow member order, e.g. the third
				// member of any index gets "3".
				int id = 1;
				foreach (IndexMember member in index.Index.IndexStructure.Members)
				{
					StructNode memberNode = new StructNode("IndexStructureMember", id.ToString(), new[] { member.Attribute.Name, GetMemberOrderString(member), member.Attribute.Description }, GetImage(IndexImages.IndexMember));
					indexNode.Nodes.AddNode(memberNode);
					SetExtendedInfo(memberNode, member.Attribute);
					id++;
				}

			}

			StructNodes nodes = new StructNodes();
			nodes.AddNode(rootNode);
			return nodes;			
		}

		private static string GetIndexTypeString(TableIndex indexItem)
		{
			// Type and source combine into four labels: unique from the system is the primary key,
			// unique from the user a unique index, duplicate from the system a foreign key index,
			// and duplicate from the user a duplicate index. Any other pairing returns null.
			switch (indexItem.Index.IndexType)
			{
				case IndexType.Unique:
					switch (indexItem.Index.Source)
					{
						case IndexSource.System:
							return Messages.PrimaryKeyIndexTypeDescription;
						case IndexSource.User:
							return Messages.UniqueIndexTypeDescription;
					}
					break;
				case IndexType.Duplicate:
					switch (indexItem.Index.Source)
					{
						case IndexSource.System:
							return Messages.ForeignKeyIndexTypeDescription;
						case IndexSource.User:
							return Messages.DuplicateIndexTypeDescription;
					}
					break;
			}
			return null;
		}

		private static string GetIndexDescription(TableIndex indexItem)
		{
			// System-sourced indexes read as automatic and user ones as user indexes; any other
			// source yields null.
			switch (indexItem.Index.Source)
			{
				case IndexSource.System:
					return Messages.AutomaticIndex;
				case IndexSource.User:
					return Messages.UserIndex;
			}
			return null;
		}

		private static string GetMemberOrderString(IndexMember indexMember)
		{
			// A member whose order is neither ascending nor descending gets a null order cell.
			switch (indexMember.Order)
			{
				case IndexOrder.Descending:
					return Messages.DescendingOrderDescription;
				case IndexOrder.Ascending:
					return Messages.AscendingOrderDescription;
			}

			return null;
		}

		protected override DiffColumn[] CreateColumns()
		{
			return new[]
				       {
                           new DiffColumn("Attribute", Messages.AttributeColumnDescription, 100),
                           new DiffColumn("Order", Messages.OrderColumnDescription, 100),
                           new DiffColumn("Description", Messages.DescriptionColumnDescription, 100)
			           };
		}

		protected override void LoadNormalizedIcons()
		{
			base.LoadNormalizedIcons();
			AddNormalizedIcon(IndexImages.Root, Images.IndexesRoot);
			AddNormalizedIcon(IndexImages.Index, Images.Index);
			AddNormalizedIcon(IndexImages.IndexMember, Images.StructureItem);
		}

		public override bool ShowLineByLineDiff
		{
			get { return true; }
		}
	}
}
