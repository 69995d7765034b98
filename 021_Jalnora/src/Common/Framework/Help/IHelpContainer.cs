/*
 * Exposes the HelpContext of the implementing object.
 */
namespace Jalnora.Common.Framework.Help
{
    public interface IHelpContainer
    {
     HelpContext Context {	get;}
    }
   
}
