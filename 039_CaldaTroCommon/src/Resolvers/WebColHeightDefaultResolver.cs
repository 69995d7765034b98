/*
 * Takes the GxHeight value of the attribute's control parent and strips a trailing "px", so "20px"
 * becomes "20". A value without "px", a null value or a missing parent gives no default.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Common.Collections;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
	public class WebColHeightDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			if (ResolverHelper.GetAttControlParentValue(properties, "GxHeight", out value))
			{
				if (value != null)
				{
					string strValue = value.ToString();
					if (strValue.EndsWith("px"))
					{
						value = strValue.Substring(0, strValue.Length - 2);
						return true;
					}
				}
			}
			value = null;
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
