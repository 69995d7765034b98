/*
 * Sets one property on an environment of the target model, or changes the generator it uses, and
 * then saves the model. It scans the model's environments for the one whose category name matches
 * Generator, and stops at the first match. If Name is "Generator", Value must name a known
 * generator definition. For the default category, that generator's language and user interface
 * become the model's GeneratedLanguage and UserInterface values. For any other category, the
 * environment's Generator is set to the generator's identifier. Any other Name is passed to
 * SetPropertyValueFromString on the environment's property object.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Entities;
using CaldaTro.Common.ModelParts;
using CaldaTro.Common.Services;
using Jalnora.MsBuild.Common;
using Microsoft.Build.Framework;
using System;
using Elderen.MsBuild.Tasks.Resources;

namespace Elderen.MsBuild.Tasks
{
	public class SetGeneratorProperty : JalnoraTask
	{
		#region Constants

		internal const string GENERATOR_PROPERTY = "Generator";
		internal const string DEFAULT_CATEGORY = "Default";

		#endregion

		#region Private Members

		/// <summary>
		/// Starts as "Default", so the environment with that category is used when the build gives
		/// no Generator parameter.
		/// </summary>
		private string m_Generator = DEFAULT_CATEGORY;

		#endregion

		#region Public Properties

		public string Generator
		{ 
			get
			{
				return m_Generator;
			}
			set
			{
				m_Generator = value;
			}
		}

		[Required]
		public string Name { get; set; }
		public string Value { get; set; }

		#endregion

		#region Overriden methods

		public override bool Execute()
		{
			// With no knowledge base open, the task does nothing and reports success.
			if (KB == null)
			{
				return true;
			}

			OutputSubscribe ();
			try
			{
				KBModel targetModel = KB.DesignModel.Environment.TargetModel;
				if (targetModel.IsValid)
				{
					var gxModel = targetModel.GetAs<GxModel>();
					GxEnvironment targetEnv = null;
					PropertiesObject properties = null;
					foreach (GxEnvironment environment in gxModel.Environments)
					{
						// Both sides are lowercased and trimmed, so a parameter of " default "
						// matches the category "Default".
						if (environment.EnvironmentCategory.Name.ToLower().Trim() == m_Generator.ToLower().Trim())
						{
							targetEnv = environment;
							properties = PropertiesObject.GetFrom(environment);
							break;
						}
					}
					// This is reached when no environment matched, or when the matched environment
					// gave no property object; the task then fails.
					if (properties == null)
					{
						CommonServices.Output.AddErrorLine(Messages.FormatGeneratorNotFound(m_Generator));
						return false;
					}

					// This is an exact, case-sensitive comparison, so a name of "generator" goes
					// to the generic property path.
					if (Name == GENERATOR_PROPERTY)
					{
						// verify the specified generator
						GeneratorDefinition generator = ModelDefinitionsManager.GetGeneratorFromName(Value);
						if (generator == null)
						{
							CommonServices.Output.AddErrorLine(Messages.FormatGeneratorNotFound(Value));
							return false;
						}
					
						if (m_Generator == DEFAULT_CATEGORY)
						{
							// for 'Default Environment' use 'Generated Language' and 'User Interface' properties
							GeneratedLanguage genLanguage = new GeneratedLanguage();
							genLanguage.Definition = ModelDefinitionsManager.GetLanguageFor(generator);
							targetModel["GeneratedLanguage"] = genLanguage;

							UserInterfaceType userInterface = new UserInterfaceType();
							userInterface.Definition = ModelDefinitionsManager.GetUserInterfaceFor(generator);
							targetModel["UserInterface"] = userInterface;
						}
						else // use 'Generator' property for environments
						{
							targetEnv.Generator = generator.Identifier;
						}
					}
					else
					{
						// A false result from the property setter fails the task before anything
						// is saved.
						if (!SetPropertyValueFromString(properties, Name, Value))
						{
							return false;
						}
					}

					// Every failing path returns before this point, so the model is saved only
					// after a successful change.
					targetModel.Save ();

					return true;
				}
				
				// An invalid target model makes the task fail without writing any message.
				return false;
			}
			finally
			{
				OutputUnsubscribe ();
			}
		}

		#endregion
	}
}
