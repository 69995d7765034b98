/*
 * Shows a property only when the bag's model has an environment generator id of 16. For an MDD
 * model with a target model, the target model's generator id is checked instead. With no model the
 * property is hidden.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Common.Resolvers.Visible
{
	public class AllowNullVisibleResolver : IVisibleResolver
	{	
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag properties)
		{
			KBModel model = ResolverHelper.GetModel(properties);
			if (model != null)
			{
				if (model.Type == Jalnora.Udm.Framework.ModelType.MDD && model.Environment.TargetModel != null)
					model = model.Environment.TargetModel;
				GxModel gxModel = model.GetAs<GxModel>();
				return gxModel.Environment.Generator == 16;
			}

			return false;
		}
		#endregion

		#region IResolver
		public string[] GetDependencies()
		{
			return new string[0]; 
		}
		#endregion
	}
}
