/*
 * Fills or refreshes a dynamic menu from DynamicMenuData and returns a bool.
 */
namespace Jalnora.Architecture.UI.Framework.Controls
{
    public interface IDynamicMenuUpdater
    {
        bool UpdateDynamicMenu(IDynamicMenuList dynamicMenu, DynamicMenuData data);
    }
}
