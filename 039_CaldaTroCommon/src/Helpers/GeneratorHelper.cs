/*
 * Classifies generator ids into web, text, smart device and Win groups and checks them against a
 * model's environments. Three of the groups are fixed id lists, while IsWinGenerator reads the
 * generator definition's UserInterface instead. KBModelHelper uses IsWebGenerator,
 * HasDataPathSuffix and DataPathSuffix to build output paths.
 */
using System;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Entities;
using CaldaTro.Common.ModelParts;
using CaldaTro.Common.Objects;
using CaldaTro.Common.CustomTypes;
using Jalnora.Common.Properties;
using Jalnora.Common;

namespace CaldaTro.Common.Helpers
{
	public class GeneratorHelper
	{
		public static int GetGeneratorId(KBModel model)
		{
			// Reads the generator of the model's current Environment only, not of all its
			// Environments.
			return model.GetAs<GxModel>().Environment.Generator;
		}

		public static bool IsWebGenerator(KBModel model)
		{
			return IsWebGenerator(GetGeneratorId(model));
		}

		public static bool IsWebGenerator(int genId)
		{
			switch (genId)
			{
				case 8:
				case 12:
				case 13:
				case 14:
				case 15:
				case 22:
					return true;
				default:
					return false;
			}
		}

		public static bool IsTextGenerator(int genId)
		{
			switch (genId)
			{
				case 4:
				case 5:
				case 6:
					return true;
				default:
					return false;
			}
		}

		public static bool IsSmartDeviceGenerator(int genId)
		{
			switch (genId)
			{
				case 27:
				case 28:
					return true;
				default:
					return false;
			}
		}

		public static bool IsWinGenerator(int genId)
		{
			GeneratorDefinition genDefinition = ModelDefinitionsManager.GetGeneratorDefinition(genId);

			// An id for which no definition is returned counts as not Win.
			return genDefinition != null && genDefinition.UserInterface == "Win";
		}

		public static bool HasWebGenerator(KBModel model)
		{
			return model.GetAs<GxModel>().Environments
				.Any(env => IsWebGenerator(env.Generator));
		}

		public static bool HasEnabledSDGenerator(KBModel model)
		{
			return model.GetAs<GxModel>().Environments
				.Any(env => IsSmartDeviceGenerator(env.Generator) && IsSDGeneratorEnabled(env));
		}

		public static bool HasSDGenerator(KBModel model, out bool isEnabled)
		{
			// isEnabled is true only when some smart device environment has the enabled property
			// set; the return value is true when any smart device environment exists at all.
			if ((isEnabled = HasEnabledSDGenerator(model)))
				return true;

			return model.GetAs<GxModel>().Environments
				.Any(env => IsSmartDeviceGenerator(env.Generator));
		}

		public static bool IsSDGeneratorEnabled(GxEnvironment gen)
		{
			return gen.Properties.GetPropertyValue<bool>("SD_GENERATOR_ENABLED");
		}

		public static bool IsSDGeneratorEnabled(KBModel model, int genId)
		{
			// First throws InvalidOperationException when no environment uses genId.
			return IsSDGeneratorEnabled(model.Parts.Get<EnvironmentsPart>().Environments.First(gen => gen.Generator == genId));
		}

		public static string DataPathSuffix(int genId)
		{
			switch (genId)
			{
				case 27:
					return @"mobile\iOS\gxcommon";
				case 28:
					return @"mobile\Android\gxcommon";
				case 29:
					return @"web\\js";

				default:
					return "";
			}
		}

		public static bool HasDataPathSuffix(int genId)
		{
			// Matches exactly the ids for which DataPathSuffix returns a non-empty string.
			return IsSmartDeviceGenerator(genId) || genId == 29;
		}
	}
}
