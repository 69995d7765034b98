/*
 * Shows the property only when "ReadOnly" is true. The value can be the boolean true or the exact
 * string "True".
 */
using Jalnora.Common.Properties;
using System;
namespace CaldaTro.Common.Resolvers
{
    public class OnClickEventVisibleResolver : IVisibleResolver
    {
        private static readonly string[] s_Dependencies = new string[] {"ReadOnly"};
        public bool IsVisible(IPropertyBag properties)
        {
            object result = properties.GetPropertyValue("ReadOnly");
            if (result is bool && (bool)result)
            {
                return true;
            }
            else if (result is string && "True".Equals(result))
            {
                return true;
            }
            return false;
        }
        public string[] GetDependencies()
        {
            return s_Dependencies;
        }
    }
}
