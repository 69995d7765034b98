/*
 * Shows a property only when the model's environment has a target model whose environment
 * generator id is 15 or 18. With no target model the property is hidden.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Common.Resolvers.Visible
{
	public class ObjUseNativeSoapVisibleResolver : IVisibleResolver
	{

		#region IVisibleResolver Members

		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag properties)
		{
			KBModel model = ResolverHelper.GetModel(properties);
			
			// The target model is always taken from the environment, even when the model is not
			// MDD.
			KBModel environmentModel = model.Environment.TargetModel;

			if (environmentModel != null)
			{
				GxModel gxModel = environmentModel.GetAs<GxModel>();
				CaldaTro.Common.Entities.GxEnvironment gxEnv = gxModel.Environment;

				if (gxEnv.Generator != 15 &&
					gxEnv.Generator != 18)
				{
					return false;
				}
				return true;
			}
			return false;
		}
		#endregion

		#region IImmutableResolver Members

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
