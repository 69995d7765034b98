/*
 * Empty type whose only role is its in-place property feel attribute.
 */
using Jalnora.Common.Properties;

namespace Jalnora.Packages.WikiEngine
{
    [CustomPropertyFeel(PropertyFeel = CustomPropertyFeelAttribute.Feel.InPlace)]
    public class SynchronizeExternal { }
}
