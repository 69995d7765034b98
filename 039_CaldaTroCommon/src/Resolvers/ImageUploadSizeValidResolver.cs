/*
 * Accepts an upload size written as one positive integer, or as two joined by a lowercase 'x',
 * such as "800" or "800x600". Null, zero, a missing number or non-numeric text fail.
 */
using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
    public class ImageUploadSizeValidResolver : IValidResolver
    {
        #region IValidResolver Members

        public bool IsValid(IPropertyBag propertyBag, object value)
        {
			if (value == null)
                return false;

            string[] parts = value.ToString().Split('x');
            // Three or more parts, such as "1x2x3", are rejected. An uppercase "800X600" stays one
            // part and then fails to parse.
            if (parts.Length == 0 || parts.Length > 2)
                return false;

            uint s;
            // Zero is rejected in either position: "0x600" and "800x0" both fail, and so do "x600"
            // and "800x".
            if (!uint.TryParse(parts[0], out s) || s == 0)
                return false;

            if (parts.Length > 1)
            {
                if (!uint.TryParse(parts[1], out s) || s == 0)
                    return false;
            }
           
            return true;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
