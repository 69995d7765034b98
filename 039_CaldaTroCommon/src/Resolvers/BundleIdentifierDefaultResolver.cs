using System;
using System.Text;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
    public class BundleIdentifierDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        /// <summary>
        /// Builds "com.jalnora." plus the name's valid characters; for example, "My App!" gives
        /// "com.jalnora.MyApp" if space and "!" are rejected.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            StringBuilder stringTemp = new StringBuilder();
            string name = properties.GetPropertyValue<string>("Name");
            
            // A null Name would throw here.
            foreach (Char c in name)
            {
                if (BundleIdentifierValidResolver.IsValidCharacter(c))
                    stringTemp.Append(c);
            }
            value = string.Format("com.jalnora.{0}", stringTemp);
            return true;
        }

        /// <summary>
        /// Declared dependent on Name so the identifier is recomputed when the name changes.
        /// </summary>
        public string[] GetDependencies() { return new string[] { "Name" }; }
        #endregion
    }
}
