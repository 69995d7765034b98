/*
 * Exposes the CommandKey bound to a menu item.
 */
using Jalnora.Common.Framework.Commands;

namespace Jalnora.Architecture.UI.Framework.Controls
{
    public interface IMenuItem
    {
        CommandKey CommandKey
        {
            get;
        }
    }
}
