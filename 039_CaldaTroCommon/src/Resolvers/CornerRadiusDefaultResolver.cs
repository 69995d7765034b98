/*
 * Always supplies a new MultipleCornerRadiusType wrapped around the bag's PropertiesObject, so
 * each call returns a separate instance; no dependencies are declared.
 */
using Jalnora.Common;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects.Themes.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
	public class CornerRadiusDefaultResolver : IDefaultResolver
	{
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = new MultipleCornerRadiusType(PropertiesObject.GetFrom(properties));
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
	}
}
