using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace Jalnora.Packages.CalroRa.Services
{
	/// <summary>
	/// Two properties are the same when they have the same name and equal values, so two sets of an
	/// object's touched properties are equal exactly when none of those values changed.
	/// </summary>
	internal class PropertyCompare : IEqualityComparer<Property>
	{
		public bool Equals(Property x, Property y)
		{
			if (x == null || y == null)
				return x == y;
			return x.Name == y.Name && object.Equals(x.Value, y.Value);
		}

		public int GetHashCode(Property obj)
		{
			return obj.Name == null ? 0 : obj.Name.GetHashCode();
		}
	}
}
