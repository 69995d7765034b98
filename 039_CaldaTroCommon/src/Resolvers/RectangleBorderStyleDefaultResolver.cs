/*
 * Always supplies a new MultipleBorderStyleType built around the bag's PropertiesObject, so each
 * call yields a separate instance; no dependencies are declared.
 */
using Jalnora.Common;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects.Themes.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
	public class RectangleBorderStyleDefaultResolver : IDefaultResolver
	{
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = new MultipleBorderStyleType(PropertiesObject.GetFrom(properties));
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
	}
}
