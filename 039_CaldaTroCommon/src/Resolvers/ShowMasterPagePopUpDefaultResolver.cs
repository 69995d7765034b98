/*
 * Defaults to true for prompts. Otherwise it reads SHOWMASTERPAGE_POPUP from the design model of
 * the bag's Model, keeping true when there is no model or design model. It always reports success.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	public class ShowMasterPagePopUpDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = true;
			if (properties.GetPropertyValue<bool>("IsPrompt"))
			{
				value = true;
				return true;
			}

			KBModel model = (KBModel)properties.GetPropertyValue("Model");
			if (model == null)
				return true;
			KBModel designModel = model.GetDesignModel();
			if (designModel != null)
				value = designModel.GetPropertyValue<bool>("SHOWMASTERPAGE_POPUP");
			if (value == null)
				value = true;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
