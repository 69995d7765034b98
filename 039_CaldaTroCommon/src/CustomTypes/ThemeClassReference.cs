/*
 * Binds the generic theme element reference to ThemeClass, keeping its empty, key and missing-name
 * constructors.
 */
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.CustomTypes
{
	public class ThemeClassReference : 
		ThemeElementEntityReference<ThemeClass>
	{
		public ThemeClassReference()
		{
		}

		public ThemeClassReference(Jalnora.Udm.Framework.EntityKey key) : base(key)
		{
		}

		internal ThemeClassReference(string missingEntityName) : base(missingEntityName)
		{ 
		}
	}
}
