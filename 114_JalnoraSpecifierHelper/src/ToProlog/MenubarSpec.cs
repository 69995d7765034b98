using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Common.Collections;
using Jalnora.Common.Helpers;
using MBROPTION = CaldaTro.Common.Properties.MBROPTION;

namespace Jalnora.Specifier.Helper.ToProlog
{
	/// <summary>
	/// Asserts a menu bar: a menu_i fact for each main bar option (with its commands below it,
	/// numbered in order, the parent's number as theirs) and for each tool bar button.
	/// </summary>
	internal static class MenubarSpec
	{
		public static void AssertMenubar(Menubar menubar)
		{
			MenubarPart structure = menubar.MenubarStructure;
			if (structure == null)
				return;
			int menuId = 0;
			AssertMainbar(structure.Mainbar, 0, ref menuId);
			foreach (MenuBarOption option in structure.Toolbar)
			{
				menuId++;
				Global.Prolog.Assert(AssertLines.menu_i(menuId, 0, option.Id, option.Caption, option.GetPropertyValueString(MBROPTION.Image), option.Separator, option.Enable));
			}
		}

		static void AssertMainbar(BaseCollection<MenuBarOption> options, int parentId, ref int menuId)
		{
			foreach (MenuBarOption option in options)
			{
				menuId++;
				bool popup = option.Commands.Count > 0;
				Global.Prolog.Assert(AssertLines.menu_i(menuId, parentId, 'm', option.Id, option.Caption,
					GetShortcut(option), popup, option.Separator, option.Enable, option.Checked));
				if (popup)
					AssertMainbar(option.Commands, menuId, ref menuId);
			}
		}

		/// <summary>
		/// The option's shortcut as its property shows it, quoted (e.g. 'O (Control)'); null when it
		/// has none.
		/// </summary>
		static string GetShortcut(MenuBarOption option)
		{
			ShortcutKeys shortcut = option.GetPropertyValue<ShortcutKeys>(MBROPTION.ShortCutKey);
			return shortcut == null || shortcut.Key == ShortcutKeys.Keys.None ? null : PrologFormat.ToString(option.GetPropertyValueString(MBROPTION.ShortCutKey));
		}
	}
}
