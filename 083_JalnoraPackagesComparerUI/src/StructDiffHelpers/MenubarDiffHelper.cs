/*
 * Turns a menubar part into a comparison tree with one root holding a mainbar node and then a
 * toolbar node. The mainbar is walked recursively, so each option's commands become its children,
 * while the toolbar is read as a flat list. Every option, command or separator, becomes a
 * four-cell row of id, caption, enabled flag and separator flag. Icons are looked up by the
 * ItemImage keys that LoadNormalizedIcons registers.
 */
using System.Collections.Generic;
using System.Drawing;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Packages.Comparer.UI.Resources;

namespace Jalnora.Packages.Comparer.UI.StructDiffHelpers
{
	internal class MenubarDiffHelper : StructDiffHelper<MenubarPart>
	{
		/// <summary>
		/// Keys shared by the node builders and LoadNormalizedIcons, so each key passed to GetImage
		/// must match one passed to AddNormalizedIcon.
		/// </summary>
		private static class ItemImage
		{
			public const string Root			= "Menubar";
			public const string Mainbar			= "Mainbar";
			public const string Toolbar			= "Toolbar";
			public const string MainbarOption	= "MainbarOption";
			public const string ToolbarOption	= "ToolbarOption";
			public const string Separator		= "Separator";
		}

		public override StructNodes GetNodes(MenubarPart part)
		{
			StructNode rootNode = new StructNode("MenubarPart", "1", new[] {ItemImage.Root}, GetImage(ItemImage.Root));

			StructNodes nodes = new StructNodes();
			nodes.AddNode(rootNode);

			// The mainbar is added first, so it precedes the toolbar under the root; both carry id
			// "1" and differ only in node type.
			AddMainbar(rootNode, part);
			AddToolbar(rootNode, part);

			return nodes;	
		}

		private void AddToolbar(StructNode rootNode, MenubarPart part)
		{
			StructNode toolbarNode = new StructNode("MenubarToolbar", "1", new[] { ItemImage.Toolbar }, GetImage(ItemImage.Toolbar));
			
			// Ids start at 1 for the toolbar and count separators too, so a separator inserted
			// early shifts the ids of every later option.
			int opId = 0;
            foreach (MenuBarOption option in part.Toolbar)
			{
				opId++;
				
				StructNode optionNode = option.Separator 
					? GetSeparatorNode(opId)
					: GetCommandNode(option, opId, false);

				toolbarNode.Nodes.AddNode(optionNode);
			}

			rootNode.Nodes.AddNode(toolbarNode);
		}

		private void AddMainbar(StructNode rootNode, MenubarPart part)
		{
			StructNode mainbarNode = new StructNode("MenubarMainbar", "1", new[] { ItemImage.Mainbar }, GetImage(ItemImage.Mainbar));
			AddMainbarNodeChilds(mainbarNode.Nodes, part.Mainbar);

			rootNode.Nodes.AddNode(mainbarNode);
		}

		private void AddMainbarNodeChilds(StructNodes nodes, IEnumerable<MenuBarOption> options)
		{
			// Each recursion level has its own counter, so a submenu's commands are numbered from
			// 1 again, e.g. the second command under any option gets id "2".
			int opId = 0;
            foreach (MenuBarOption option in options)
			{
				opId++;

				StructNode node;
				if (option.Separator)
				{
					node = GetSeparatorNode(opId);
				}
				else
				{
					node = GetCommandNode(option, opId, true);
					// Only commands recurse; separators get no children.
					AddMainbarNodeChilds(node.Nodes, option.Commands);
				}

				nodes.AddNode(node);
			}
		}

		private StructNode GetCommandNode(MenuBarOption option, int opId, bool forMainbar)
		{
			return new StructNode("MenubarCommand", opId.ToString(), new[] { option.Id, option.Caption, GetYesNo(option.Enable), Messages.No}, GetImage(forMainbar ? ItemImage.MainbarOption : ItemImage.ToolbarOption));
		}

		private StructNode GetSeparatorNode(int opId)
		{
			// Separator rows leave id, caption and enabled blank and mark the last column Yes,
			// while command rows always mark it No, so that column tells the two apart.
			return new StructNode("MenubarCommand", opId.ToString(), new[] { string.Empty, string.Empty, string.Empty, Messages.Yes}, GetImage(ItemImage.Separator));
		}

		private static string GetYesNo(bool value)
		{
			return value ? Messages.Yes : Messages.No;
		}

		protected override DiffColumn[] CreateColumns()
		{
			return new[]
			{
				new DiffColumn("Id", CaldaTro.UI.Resources.Messages.MMId, 100),
				new DiffColumn("Caption", CaldaTro.UI.Resources.Messages.MMCaption, 100),
                new DiffColumn("Enable", CaldaTro.UI.Resources.Messages.MMEnable, 60),
				new DiffColumn("Separator", CaldaTro.UI.Resources.Messages.MMSeparator, 60),
			};
		}

		protected override void LoadNormalizedIcons()
		{
			base.LoadNormalizedIcons();
			KBObjectDescriptor menubarDescriptor = KBObjectDescriptor.Get(CaldaTro.Common.ObjClass.Menubar);
			if (menubarDescriptor != null)
				AddNormalizedIcon(ItemImage.Root, menubarDescriptor.Icon);
			AddNormalizedIcon(ItemImage.Mainbar, CaldaTro.UI.Resources.Images.Mainbar);
			AddNormalizedIcon(ItemImage.Toolbar, CaldaTro.UI.Resources.Images.Toolbar);
			AddNormalizedIcon(ItemImage.MainbarOption, CaldaTro.UI.Resources.Images.MainbarOption);
			AddNormalizedIcon(ItemImage.ToolbarOption, CaldaTro.UI.Resources.Images.Toolbar);
			AddNormalizedIcon(ItemImage.Separator, CaldaTro.UI.Resources.Images.Separator);
		}
	}
}
