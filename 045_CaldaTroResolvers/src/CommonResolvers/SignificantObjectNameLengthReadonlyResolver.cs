using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// The significant name lengths are set on the design model; on the other models they are read-only.
	/// </summary>
	public class SignificantObjectNameLengthReadonlyResolver : IReadOnlyResolver
	{
		public bool IsReadOnly(IPropertyBag properties)
		{
			return !new OnlyDesignModelVisibleResolver().IsVisible(properties);
		}

		public string[] GetDependencies()
		{
			return new string[] { "ModelType" };
		}
	}
}
