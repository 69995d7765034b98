using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// Whether an image is external is decided when it is added: the flag is read-only.
	/// </summary>
	public class SingleImageIsExternalReadonlyResolver : IReadOnlyResolver
	{
		public bool IsReadOnly(IPropertyBag properties)
		{
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
