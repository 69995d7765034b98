/*
 * Supplies the default model name. A bag that is a PropertyManager owned by a design-type KBModel
 * gets "Design"; any other bag, or any other model type, gets no default.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Resolvers
{
	public class ModelNameDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;

			KBModel model = null;
			if (properties is PropertyManager && ((PropertyManager)properties).Owner is KBModel)
			{
				model = (KBModel)((PropertyManager)properties).Owner;
			}
			if (model == null)
			{
				return false;
			}

			// Returning false leaves value null, as happens for any non-design model.
			if (model.Type == ModelType.Design)
			{
				value = "Design";
				return true;
			}
			else
			{
				return false;
			}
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
