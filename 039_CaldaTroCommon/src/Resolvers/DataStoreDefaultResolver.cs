/*
 * Defaults a data store reference from the model that owns the property bag. A library model is
 * swapped for its environment's target model, and the result wraps that model's DataStore in a new
 * DataStoreCategoryReference.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
	public class DataStoreDefaultResolver : IDefaultResolver
	{
		private readonly string[] m_Dependencies = new string[0];

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;
			KBModel model = ResolverHelper.GetModel(properties);
			if(model == null)
			{
				// Without a model there is nothing to resolve, so no default is reported and value
				// stays null.
				return false;
			}
		
			if(model.Type == ModelType.Library)
			{
				// Library models take the data store of their environment's target model; the
				// second null check covers a target that is not set.
				model = model.Environment.TargetModel;
			}
			
			if(model == null)
			{
				return false;
			}
			
			DataStoreCategoryReference value1 = new DataStoreCategoryReference();
            value1.Definition = model.GetAs<GxModel>().DataStore;
            value = value1;
			return true;
		}

		public string[] GetDependencies()
		{
			return m_Dependencies;
		}
	}
}
