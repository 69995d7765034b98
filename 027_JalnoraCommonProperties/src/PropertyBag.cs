/*
 * Returns the object itself when it already implements IPropertyBag; otherwise returns whatever
 * PropertiesObject.GetFrom gives for it.
 */
namespace Jalnora.Common.Properties
{
    public static class PropertyBag
    {
        public static IPropertyBag GetFrom(object obj)
        {
            if (obj is IPropertyBag)
            {
                return (IPropertyBag)obj;
            }
            else
            {
                return PropertiesObject.GetFrom(obj);
            }
        }
    }
}
