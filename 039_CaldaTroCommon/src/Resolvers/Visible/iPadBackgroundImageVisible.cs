/*
 * Shows the iPad background image only when the first environment with generator id 26 in the
 * model, or in its target for MDD, has the IOS property set. With no model the image is hidden.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Common.Resolvers.Visible
{
	public class iPadBackgroundImageVisible : IVisibleResolver
	{
		public bool IsVisible(IPropertyBag properties)
		{
			KBModel model = ResolverHelper.GetModel(properties);
			if (model != null)
			{
				// An MDD model switches to its target model; with no target the image is hidden.
				if (model.Type == Jalnora.Udm.Framework.ModelType.MDD)
					model = model.Environment.TargetModel;
				if (model == null)
					return false;
				GxModel gxModel = model.GetAs<GxModel>();
				// FirstOrDefault over the projected bools yields false when no environment has
				// generator id 26.
				return System.Linq.Enumerable.FirstOrDefault(
					   System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(gxModel.Environments, (env) => (env.Generator == 26)), (env) => env.Properties.GetPropertyValue<bool>("IOS")));
			}
			return false;
		}

		public string[] GetDependencies()
		{
			return new string[0];
		}
	}
}
