using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace Jalnora.Architecture.Common.Resolvers
{
	/// <summary>
	/// Name and description of the root module cannot be changed.
	/// </summary>
	internal class ModuleRootPropertyReadOnlyResolver : IReadOnlyResolver
	{
		#region IReadOnlyResolver Members
		public bool IsReadOnly(IPropertyBag properties)
		{
			Module module = ResolverHelper.GetObject<Module>(properties);
			return module != null && module.IsRoot;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
