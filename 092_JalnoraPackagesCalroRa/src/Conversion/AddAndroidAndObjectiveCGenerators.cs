/*
 * Conversion step for every version whose model has a SmartDevices generator category. It makes
 * sure Android and ObjectiveC categories exist as non-user categories and that SmartDevices is a
 * user category. If the design model has an SD environment, it also adds Android and ObjectiveC
 * environments and saves the model. It returns true in every case.
 */
using System.Linq;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Packages.CalroRa.Resources;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Entities;
using CaldaTro.Common.ModelParts;

namespace Jalnora.Packages.CalroRa.Conversion
{
	internal class AddAndroidAndObjectiveCGenerators : IConversion
	{
		public string Id
		{
			get { return "AddAndroidAndIosGenerators"; }
		}

		public string Message
		{
			get { return Messages.AddAndroidAndObjectiveCGenerators; }
		}

		public bool Execute(KnowledgeBase kb)
		{
			foreach (var version in KBVersion.GetAll(kb, true))
			{
				var smartDevicesCategory = GeneratorCategory.GetCategory(version.ModelVersion, "SmartDevices");
				if (smartDevicesCategory == null)
					continue;

				AddGeneratorCategory(version.ModelVersion, "Android", false, GeneratorType.Android);
				AddGeneratorCategory(version.ModelVersion, "ObjectiveC", false, GeneratorType.ObjectiveC);
				AddGeneratorCategory(version.ModelVersion, "SmartDevices", true, GeneratorType.SD);

				var designModel = version.GetEnvironment().TargetModel;
				if (designModel == null)
					continue;

				var environmentsPart = designModel.Parts.Get<EnvironmentsPart>();
				// Environments are added only when an SD environment is already present.
				if (environmentsPart.Environments.Any(gen => gen.GeneratorType == GeneratorType.SD))
				{
					AddGenerator(environmentsPart, "Android", GeneratorType.Android);
					AddGenerator(environmentsPart, "ObjectiveC", GeneratorType.ObjectiveC);
					designModel.Save();
				}
			}

			return true;
		}

		public bool IsNeededFrom90
		{
			get { return false; }
		}

		private static void AddGenerator(EnvironmentsPart envPart, string catName, GeneratorType generatorType)
		{
			envPart.AddEnvironment(catName, (int)generatorType);
		}

		/// <summary>
		/// Creates a missing category with the given flag and default type; for an existing
		/// category only IsUser is corrected, and when nothing differs it returns without saving.
		/// </summary>
		private static void AddGeneratorCategory(KBModel model, string catName, bool isUser, GeneratorType generatorType)
		{
			GeneratorCategory cat = GeneratorCategory.GetCategory(model, catName);
			if (cat == null)
			{
				cat = new GeneratorCategory(model, catName)
					      {
						      IsUser = isUser,
						      DefaultType = (int)generatorType
					      };
			}
			else if (cat.IsUser != isUser)
			{
				cat.IsUser = isUser;
			}
			else
				return;

			// Saving is allowed even when the model has no design.
			cat.Save(new KBObjectSavePreferences { AllowSaveInNoDesign = true });
		}
	}
}
