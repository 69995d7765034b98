/*
 * Derives an SD generator's enabled flag from the model's first Smart Devices environment. An
 * Objective-C environment gets that environment's IOS property, and an Android environment gets
 * its ANDROID property.
 */
using System.Linq;
using Jalnora.Common.Properties;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Resolvers.Default
{
	public class SDGeneratorEnabledDefaultResolver : IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;

			// Get the current environment
			GxEnvironment environment = properties.GetPropertyValue<GxEnvironment>("GX_ENVIRONMENT_PROP");

			if (environment != null)
			{
				// Get the sd enviroment
				GxEnvironment sdEnvironent = environment.Model.GetAs<GxModel>().Environments
					.FirstOrDefault(e => e.GeneratorType == GeneratorType.SmartDevices);

				// Determine the default value of each SD generator
				if (sdEnvironent != null)
				{
					// The switch tests the requesting environment's generator, not the SD one. Any
					// other generator type, or a model without an SD environment, leaves value
					// null and returns false.
					switch (environment.GeneratorType)
					{
						case GeneratorType.ObjectiveC:
							value = sdEnvironent.Properties.GetPropertyValue("IOS");
							return true;

						case GeneratorType.Android:
							value = sdEnvironent.Properties.GetPropertyValue("ANDROID");
							return true;
					}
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
