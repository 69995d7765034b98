/*
 * Defaults the services URL to the WebRoot property of the model's environment, or to an empty
 * string when no model is found. It always reports success and declares WebRoot as its dependency.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.CustomTypes;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	public class ServicesUrlDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members
		private string[] m_dependencies = new string[] { "WebRoot" };
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			KBModel targetModel = ResolverHelper.GetModel(properties);
			value = "";
			if (targetModel != null)
			{
				value = targetModel.GetAs<GxModel>().Environment.Properties.GetPropertyValue<string>("WebRoot");
			}
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
