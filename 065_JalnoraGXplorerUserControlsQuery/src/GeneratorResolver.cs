/*
 * Keeps its property permanently hidden. GetDependencies returns null rather than an empty list.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using Jalnora.Common;


namespace Jalnora.GXplorer.UserControls.QueryViewer.PropertiesResolvers
{
	internal partial class GeneratorResolver : IVisibleResolver, IDefaultResolver
	{
		public bool IsVisible(IPropertyBag properties)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

	}
}
