/*
 * Chooses the default message shown when attribute validation fails. A parent's message wins when
 * there is one. Otherwise a DT_GUID data type picks the GUID message. Failing that, a regex alone
 * picks the regex message, a value range alone picks the range message, and both or neither give
 * an empty string. It always returns true.
 */
using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	public class ValidateFailMessageDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			object parent = AttParentResolver.Instance.GetParent(properties, "AttValidationFailedMsg");
			if (parent != null)
			{
				value = PropertyAccessor.GetValue(parent, "AttValidationFailedMsg");
				return true;
			}

			string regExp = properties.GetPropertyValue<string>("AttRegEx");
			string fnValueRange = properties.GetPropertyValue<string>("AttValueRange");
			// Read with "as", so a non-string data type becomes null and matches no data type
			// case.
			string attType = properties.GetPropertyValue("OBJ_DATATYPE") as string;

			// The GUID check comes before the regex and range checks, so a GUID attribute gets the
			// GUID message even if a regex or range is set.
			if (attType == "DT_GUID")
				value = "GXM_InvalidGUID";
			else if ((String.IsNullOrEmpty(regExp)) && (!String.IsNullOrEmpty(fnValueRange)))
				value = "GXSPC_OutOfRange";
			else if ((!String.IsNullOrEmpty(regExp)) && (String.IsNullOrEmpty(fnValueRange)))
				value = "GXM_DoesNotMatchRegExp";
			else
				value = "";

			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
