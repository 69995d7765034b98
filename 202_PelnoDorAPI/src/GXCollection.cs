/*
 * Abstract base that ties collections to PelnoDor.Programs.GxObjectCollection, adding only a
 * constructor.
 */
namespace PelnoDor.API
{
    public abstract class GXCollection : PelnoDor.Programs.GxObjectCollection
    {
        public GXCollection()
        {
        }
    }
}
