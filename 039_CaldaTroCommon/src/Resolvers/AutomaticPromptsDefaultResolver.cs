/*
 * Reads the AutomaticPrompts default from the design model of the KBModel that
 * ResolverHelper.GetModel finds. When no model is found, it returns false and a null value. Any
 * value read from the design model counts as a default, null included.
 */
using CaldaTro.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
	public class AutomaticPromptsDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;
            KBModel model = ResolverHelper.GetModel(properties);
            if (model != null)
            {
                value = model.GetDesignModel().GetPropertyValue("AutomaticPrompts");
                return true;

            }
            return false;
		}

        public string[] GetDependencies()
        {
            return null;
        }

		#endregion

	}
}
