/*
 * A position that also names the help keyword tied to it.
 */
namespace Jalnora.Common.Location
{
   public interface IHelpPosition: IPosition
    {
        string HelpKeyword { get; }
    }
}
