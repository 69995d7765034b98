/*
 * Lets a non-design model take its IntegratedSecurityLevel default from its design model. Design
 * models, a missing model, or a model that is its own design model get no default.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Entities;

namespace CaldaTro.Common.Resolvers
{
	public class IntegratedSecurityLevelDefaultResolver : IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			KBModel model = ResolverHelper.GetModel(properties);

			if (model != null && model.Type != Jalnora.Udm.Framework.ModelType.Design)
			{
				KBModel designModel = model.GetDesignModel();

				if (designModel != model)
				{
					value = designModel.GetPropertyValue("IntegratedSecurityLevel");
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
