using Jalnora.Common.Properties;

namespace Jalnora.Architecture.Common
{
	/// <summary>
	/// Finds, for a resolver, the object whose properties it is asked about: the bag itself, or
	/// the owner of the property manager that keeps them.
	/// </summary>
	public static class ResolverHelper
	{
		public static T GetObject<T>(IPropertyBag properties) where T : class
		{
			T obj = properties as T;
			if (obj != null)
				return obj;
			PropertyManager manager = properties as PropertyManager;
			return manager != null ? manager.Owner as T : null;
		}
	}
}
