/*
 * Checks a control name: it must be non-empty, contain no space, contain no dot unless the owning
 * object's STD_FUNC_OBJECT value is "No", and pass NameValidator.ValidName.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.CustomTypes;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Objects;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	public class ControlNameValidResolver: IValidResolver
	{
		#region IValidResolver Members

		public virtual bool IsValid(IPropertyBag propertyBag, object value)
		{
			string strValue = (string)value;
			if (string.IsNullOrEmpty(strValue))
				return false;
			AttributeVariableReference attname = propertyBag.GetPropertyValue<AttributeVariableReference>("AttID");
			if (attname == null)
				attname = propertyBag.GetPropertyValue<AttributeVariableReference>("ColAttId");

			// When the AttID reference, or else ColAttId, is a variable, one leading "&" is
			// dropped first, so "&Qty" is checked as "Qty" and a lone "&" fails.
			if (attname != null && attname.IsVariable)
			{
				if (strValue.StartsWith("&"))
				{
					strValue = strValue.Substring(1);

					if (strValue.Length == 0)
						return false;
				}
			}

			if (strValue.Contains(" "))
				return false;

            bool isStdFunction = false; 
            KBObject obj = ResolverHelper.GetObject(propertyBag);
			// With no object found the flag stays false, so any dot rejects the name.
			if (obj != null)
			    isStdFunction = "No".Equals(obj["STD_FUNC_OBJECT"]);

            if (!isStdFunction && strValue.Contains("."))
				return false;

			return NameValidator.ValidName(strValue);
		}
        
        #endregion

        public string[] GetDependencies()
        {
            return null;
        }
    }
}
