/*
 * Contract that supplies the list of allowed values for a named property.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;


namespace CaldaTro.WebIdeProxy.GxProperties.TypeConverters
{
    public interface IStandardValuesProvider
    {
        List<string> GetValuesFor(string propName);
    }
}
