/*
 * Defaults the theme to the Theme reference stored on the design model of the object's model. A
 * missing model, or a Theme value that is not a KBObjectReference, means no default is offered.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Framework.Services;
using Jalnora.Architecture.Common.Services;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Resolvers
{
	public class ThemeDefaultResolver : IDefaultResolver
	{
		#region IResolver Members

		/// <summary>
		/// This method returns the KBOget that we have to select as default theme.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;
			KBModel model = (KBModel)properties.GetPropertyValue("Model");
			if(model==null)return false;
			KBModel designModel = model.GetDesignModel();
			value = designModel.GetPropertyValue("Theme") as KBObjectReference;
			return value!=null;
		}

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
