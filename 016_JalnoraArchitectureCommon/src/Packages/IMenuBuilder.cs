/*
 * AddMenus takes menu, command and group arrays with a resolver; BuildMenus takes no input.
 */
using Jalnora.Packages.Definition;

namespace Jalnora.Architecture.Common.Packages
{
	public interface IMenuBuilder
	{
		void AddMenus(Menu[] menus, CommandDefinition[] commands, Group[] groups, IMenuResolver resolver);
		void BuildMenus();
	}
}
