/*
 * Returns an icon for each ChoiceInfo choice type.
 */
using System.Drawing;

namespace Jalnora.Architecture.UI.Framework.Language
{
    public interface IChoiceImageProvider
    {
        Icon GetChoiceTypeImage(ChoiceInfo.ChoiceType type);
    }
}
