/*
 * Builds the comparison tree for a menu part: one root node whose children are the menu's options
 * in order, each a row of name, description and call type. Icons are registered per object kind in
 * LoadNormalizedIcons under the descriptor name. GetNodes then looks them up by the descriptor
 * name of each option's target object type.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using CaldaTro.UI.Resources;
using Jalnora.Architecture.Common.Descriptors;
using System.Drawing;

namespace Jalnora.Packages.Comparer.UI.StructDiffHelpers
{
	internal class MenuDiffHelper : StructDiffHelper<MenuPart>
	{
		/// <summary>
		/// Object classes whose descriptor icons get registered; it is read only while loading
		/// icons.
		/// </summary>
		private Guid[] AllowedOptionTypes { get; set; }

		public MenuDiffHelper()
		{
			AllowedOptionTypes = new Guid[]
			{
				ObjClass.Menu,
				ObjClass.Transaction,
				ObjClass.Procedure,
				ObjClass.Report,
				ObjClass.WorkPanel,
				typeof(MissingKBObject).GUID,
			};
		}

		public override StructNodes GetNodes(MenuPart part)
		{
			StructNode rootNode = new StructNode("MenuOptions", "1", new[] { "Menu" }, GetImage("Menu"));
			// Option ids are positional, so the first option gets "1" and the second "2", whatever
			// object each one calls.
			int id = 0;
            foreach (MenuOption option in part.Options)
			{
				id++;
				rootNode.Nodes.AddNode(new StructNode("MenuOption", id.ToString(), GetData(option), GetImage(KBObjectDescriptor.Get(option.GenexusObject.Type))));
			}

			StructNodes context = new StructNodes();
			context.AddNode(rootNode);
			return context;
		}

		private static string[] GetData(MenuOption option)
		{
			return new[]
			{
				option.GenexusObject.GetName(option.Menu.Model),
				option.Description,
				option.CallType.ToString(),
			};
		}

		private Image GetImage(BaseDescriptor desc)
		{
			// A type with no descriptor yields a null image instead of a lookup by name.
			return desc == null ? null : GetImage(desc.Name);
		}

		protected override DiffColumn[] CreateColumns()
		{
			return new[]
			{
				new DiffColumn("Name", Messages.MMName, 100),
				new DiffColumn("Description", Messages.MMDescription, 100),
                new DiffColumn("CallType", Messages.MMCallType, 60),
			};
		}

		protected override void LoadNormalizedIcons()
		{
			base.LoadNormalizedIcons();
            foreach (Guid id in AllowedOptionTypes)
			{
				KBObjectDescriptor desc = KBObjectDescriptor.Get(id);
				if (desc != null)
					AddNormalizedIcon(desc.Name, desc.Icon);
			}
		}
	}
}
