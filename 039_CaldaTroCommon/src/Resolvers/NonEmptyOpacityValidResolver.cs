/*
 * Makes null, non-string and empty values fail. A whitespace-only string still reaches the base
 * check, which accepts it.
 */
using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	public class NonEmptyOpacityValidResolver : OpacityPropertyValidResolver
	{
		public override bool IsValid(IPropertyBag propertyBag, object value)
		{
			string str = value as String;
			if (String.IsNullOrEmpty(str))
			{
				return false;
			}

			return base.IsValid(propertyBag, value);
		}
	}
}
