/*
 * Accepts every value for the property and declares no dependencies; the type is marked obsolete.
 */
using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	[Obsolete("Not being used")]
	public class idATTFORMULAValidResolver : IValidResolver
	{
		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			return true;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return new string[0];
		}

		#endregion
	}
}
