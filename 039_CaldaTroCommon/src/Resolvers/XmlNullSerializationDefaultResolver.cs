/*
 * Copies idXmlInclude from the design model of the bag's model. A default is reported only when
 * the model exists and the value is not null.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.ModelParts;
using Jalnora.Udm.Framework;


namespace CaldaTro.Common.Resolvers
{
	public class XmlNullSerializationDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;
			KBModel model = ResolverHelper.GetModel(properties);
			if (model == null)
				return false;
			KBModel designModel = model.GetDesignModel();
			value = designModel.GetPropertyValue("idXmlInclude");
			return value != null;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

}
