/*
 * Takes the default URL access from the URLAccess property of the design model. It falls back to
 * "No" when there is no model, no design model or no value, and it always reports success.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	public class UrlAccessDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = "No";

			// The direct cast requires Model to hold a KBModel or null.
			KBModel model = (KBModel)properties.GetPropertyValue("Model");
			if (model == null)
			{ return true; }

			KBModel designModel = model.GetDesignModel();
			if (designModel != null)
				value = designModel.GetPropertyValue("URLAccess");
			if (value == null)
				value = "No";

			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
