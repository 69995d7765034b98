using Jalnora.Architecture.Common.Location;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.Patterns.Engine
{
	/// <summary>
	/// Where an object an instance generated stands inside that instance: the element that
	/// generated it. Objects the instance did not generate have no position in it.
	/// </summary>
	internal static class CompositeInstanceHelper
	{
		public static IKBObjectPosition ComponentPosition(IKBObject composite, IKBObject component)
		{
			if (!(composite is PatternInstance) || component == null)
				return null;

			EntityKey instanceKey;
			if (DefaultProvider.GetObjectInstanceKey(component, out instanceKey) && instanceKey == composite.Key)
				return new PatternGeneratedObjectPosition(composite.Key, component.Key);
			return null;
		}
	}
}
