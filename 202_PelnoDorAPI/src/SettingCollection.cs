/*
 * Typed collection of Setting items, with nothing added to the generic base.
 */
namespace PelnoDor.API
{
    public class SettingCollection : Collection<Setting>
    {
        public SettingCollection() : base()
        {
        }
    }
}
