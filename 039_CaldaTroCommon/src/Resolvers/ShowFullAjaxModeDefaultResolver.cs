/*
 * Reads FullAjaxMode from the design model of the bag's Model property. It keeps false when there
 * is no model or no design model, and always reports success.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	public class ShowFullAjaxModeDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = false;
			// Model must hold a KBModel or null; null leaves the false default.
			KBModel model = (KBModel)properties.GetPropertyValue("Model");
			if (model == null)
				return true;
			KBModel designModel = model.GetDesignModel();
			if (designModel != null)
				value = designModel.GetPropertyValue<bool>("FullAjaxMode");
			if (value == null)
				value = false;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
