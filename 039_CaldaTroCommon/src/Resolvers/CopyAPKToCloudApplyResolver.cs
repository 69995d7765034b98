/*
 * Makes a property applicable only when the model's environment has DEPLOY_CLOUD set to "Yes"; a
 * missing model or environment makes it inapplicable.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common;
using Jalnora.Common.Properties;
using CaldaTro.Common.Entities;

namespace CaldaTro.Common.Resolvers
{
	public class CopyAPKToCloudApplyResolver : IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			KBModel model = ResolverHelper.GetModel(propertyBag);

			if(model != null)
			{
				GxEnvironment environment = model.GetAs<GxModel>().Environment;
				// This is case-sensitive string equality, so "yes" or a null value fails.
				if(environment != null && environment.Properties.GetPropertyValue<string>("DEPLOY_CLOUD") == "Yes" )
				{
					return true;
				}
			}

			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
