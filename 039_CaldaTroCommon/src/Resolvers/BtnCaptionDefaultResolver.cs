/*
 * Takes a button caption default from BindingDefaultResolver's result for CaptionExpression, and
 * reports success only when that result has a non-empty string form.
 */
using Jalnora.Common;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;


namespace CaldaTro.Common.Resolvers
{
    public class BtnCaptionDefaultResolver : IDefaultResolver
    {        
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            m_bindingDefault.GetDefaultValue(properties, out value, "CaptionExpression");
            // A null result returns false with value null, and an empty ToString() returns false
            // but leaves the object in value.
            if (value != null && value.ToString().Length > 0)
            {
                return true;
            }
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion

        /// <summary>
        /// One BindingDefaultResolver per instance, reused on every call.
        /// </summary>
        private BindingDefaultResolver m_bindingDefault = new BindingDefaultResolver();
    }
}
