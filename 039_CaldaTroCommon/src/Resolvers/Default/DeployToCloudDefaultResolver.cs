/*
 * Supplies a default cloud deployment server URL from user settings. The setting key depends on
 * the generator number of the model's environment. It always reports success, so a missing setting
 * yields the empty string passed as the fallback.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Entities;
using Jalnora.Common.Helpers;
using Jalnora.Architecture.BL.Framework.Services.System;
using CaldaTro.Common.Services;

namespace CaldaTro.Common.Resolvers.Default
{
	public class DeployToCloudDefaultResolver : IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			KBModel model = ResolverHelper.GetModel(properties);
			KnowledgeBase kb = model.KB;

			GxModel gxModel = model.GetAs<GxModel>();
			GxEnvironment environments = gxModel.Environment;

			int generator = environments.Generator;
			switch (generator)
			{
				// Generator 15 reads DeployToCloudWinServerUrl. Every other generator, including
				// unknown ones, falls to DeployToCloudServerUrl.
				case 15:
					value = ConfigurationHelper.GetUserSetting("DeployToCloudWinServerUrl", string.Empty);
					break;
				default:
					value = ConfigurationHelper.GetUserSetting("DeployToCloudServerUrl", string.Empty);
					break;
			}
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
