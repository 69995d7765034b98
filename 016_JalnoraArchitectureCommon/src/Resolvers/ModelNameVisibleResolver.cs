using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Resolvers
{
	/// <summary>
	/// The model name is shown for every model but the design model.
	/// </summary>
	internal class ModelNameVisibleResolver : IVisibleResolver
	{
		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag properties)
		{
			KBModel model = ResolverHelper.GetObject<KBModel>(properties);
			return model == null || model.Type != ModelType.Design;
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
