/*
 * Copies a font property, named at construction, from the design model. This happens only when the
 * current model is not the main model and differs from its design model. Every other case,
 * including a missing model, reports no default.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
	public class DefaultFontDefaultResolver : IDefaultResolver
	{
		/// <summary>
		/// Name of the design-model property to read; each subclass fixes it through the
		/// constructor.
		/// </summary>
		string m_ParentPropName;

		public DefaultFontDefaultResolver(string parentPropName)
		{
			m_ParentPropName = parentPropName;
		}

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			KBModel model = ResolverHelper.GetModel(properties);
			if (model != null && model.Type != Jalnora.Udm.Framework.ModelType.Main)
			{
				KBModel designModel = model.GetDesignModel();
				// A model that is its own design model copies nothing and falls through to no
				// default.
				if (model != null && designModel != model)
				{
					value = designModel.GetPropertyValue(m_ParentPropName);
					return true;
				}
			}
			value = null;
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
