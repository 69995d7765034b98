/*
 * Gives the default master page from the idMASTER_PAGE property of the environment's target model.
 * It reports success only when that value is a non-null WebPanelReference.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
	public class MasterPageDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
            value = null;

            // This is a direct cast, so a non-KBModel value in "Model" throws instead of yielding
            // null.
            KBModel model = (KBModel)properties.GetPropertyValue("Model");
            if (model == null)
            {
                return false;
            }

            KBModel targetModel = model.Environment.TargetModel;
            if (targetModel != null)
            {
            	value = targetModel.GetPropertyValue("idMASTER_PAGE") as WebPanelReference;
            }

            return (value != null);
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
