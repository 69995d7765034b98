using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Entities;

namespace Jalnora.Aldanix.Common.CustomTypes
{
	/// <summary>
	/// The workflow generator (PWFGenerator) defaults to the model's own environment, as the
	/// workflow data store defaults to the model's data store (WFGXDataStoreDefaultResolver).
	/// </summary>
	public class WFGXEnvironmentDefaultResolver : IDefaultResolver
	{
		static readonly string[] s_Dependencies = new string[0];

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;
			PropertyManager manager = properties as PropertyManager;
			KBModel model = manager == null ? null : manager.Owner as KBModel;
			if (model != null)
			{
				GxEnvironment env = model.GetAs<GxModel>().Environment;
				value = new WFGXEnvironmentCategoryReference(env);
			}
			return true;
		}

		public string[] GetDependencies()
		{
			return s_Dependencies;
		}
	}
}
