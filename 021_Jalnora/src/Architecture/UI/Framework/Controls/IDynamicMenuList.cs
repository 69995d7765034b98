/*
 * Extends a menu list with items added by CommandKey, with an optional IAppearance, a group-start
 * flag and extra parameters. InsertItem takes the string key of the item to insert before, and
 * RemoveItem drops an item by its CommandKey alone. IDynamicMenuUpdater receives such a list to
 * fill, and because the list is both an IMenuList and an IMenuListItem it can be nested in other
 * menus.
 */
using System.Collections;
using Jalnora.Common.Framework.Commands;

namespace Jalnora.Architecture.UI.Framework.Controls
{
    public interface IDynamicMenuList : IMenuList, IMenuListItem
    {
        void AddItem(CommandKey commandKey, params object[] parameters);
        void AddItem(bool isFirstInGroup, CommandKey commandKey, params object[] parameters);
        void AddItem(IAppearance appearance, CommandKey commandKey, params object[] parameters);
        void AddItem(IAppearance appearance, bool isFirstInGroup, CommandKey commandKey, params object[] parameters);

        void InsertItem(CommandKey commandKey, string insertBefore, params object[] parameters);
        void InsertItem(bool isFirstInGroup, CommandKey commandKey, string insertBefore, params object[] parameters);
        void InsertItem(IAppearance appearance, CommandKey commandKey, string insertBefore, params object[] parameters);
        void InsertItem(IAppearance appearance, bool isFirstInGroup, CommandKey commandKey, string insertBefore, params object[] parameters);

        void RemoveItem(CommandKey commandKey);

        bool AutoManageVisibility
        {
            get;
        }

        IEnumerable BaseItems
        {
            get;
        }
    }
}
