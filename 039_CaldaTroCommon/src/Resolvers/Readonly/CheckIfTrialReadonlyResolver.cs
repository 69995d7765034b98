/*
 * Never marks the property read-only, whatever the bag holds, and declares no dependencies.
 */
using Jalnora.Common.Properties;
namespace CaldaTro.Common.Resolvers.Readonly
{
	public class CheckIfTrialReadonlyResolver : IReadOnlyResolver, IResolver
	{
		public bool IsReadOnly(IPropertyBag properties)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
