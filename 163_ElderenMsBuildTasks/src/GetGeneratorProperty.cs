namespace Elderen.MsBuild.Tasks
{
	using System;
	using Microsoft.Build.Utilities;
	using Microsoft.Build.Framework;

	using Jalnora.Common.Properties;
	using CaldaTro.Common;
	using CaldaTro.Common.Entities;
	using Jalnora.Architecture.Common.Services;
	using Jalnora.Architecture.Common.Objects;

	using Jalnora.MsBuild.Common;

	/// <summary>
	/// Obtains a generator property.
	/// </summary>
	public class GetGeneratorProperty : JalnoraTask
	{
		internal const string GENERATOR_PROPERTY = "Generator";
		internal const string DEFAULT_CATEGORY = "Default";

		/// <summary>
		/// When Generator is not set, the environment whose category name is "Default" is searched
		/// for.
		/// </summary>
		private string m_Generator = DEFAULT_CATEGORY;
		private string m_Name;
		private string m_Value;

		/// <summary>
		/// Obtains a generator property.
		/// </summary>
		public GetGeneratorProperty() : base()
		{
		}

        /// <summary>
        /// Gets or sets the generator name.
        /// </summary>
        public string Generator
        {
            get { return m_Generator; }
            set { m_Generator = value; }
        }

		/// <summary>
		/// Gets or sets the property name.
		/// </summary>
		[Required]
		public string Name
		{
			get { return this.m_Name; }
			set { this.m_Name = value; }
		}

		/// <summary>
		/// Gets the property value.
		/// </summary>
		[Output]
		public string PropertyValue
		{
			get { return this.m_Value; }
			set { this.m_Value = value; }
		}

		/// <summary>
		/// Executes the task.
		/// </summary>
		/// <returns>true if success, false otherwise.</returns>
		public override bool Execute()
		{
			// With no open knowledge base the task returns true and the output stays null.
			if (KB != null)
			{
				OutputSubscribe();
				try
				{
					KBModel targetModel = KB.DesignModel.Environment.TargetModel;
					// An invalid target model returns false without any message.
					if (targetModel.IsValid)
					{
						GxModel model = targetModel.GetAs<GxModel>();

						// Find by Generator
                        GxEnvironment generatorEnv = null;
                        PropertiesObject generatorEnvProps = null;
                        foreach (GxEnvironment env in model.Environments)
						{
							// The match ignores case and surrounding spaces, and the first
							// matching environment wins.
							if (env.EnvironmentCategory.Name.ToLower().Trim() == m_Generator.ToLower().Trim())
							{
                                generatorEnv = env;
								generatorEnvProps = PropertiesObject.GetFrom(env);
								break;
							}
						}

						// Notify that Generator doesn't exists and return because nothing will be done...
						if (generatorEnvProps == null)
						{
							CommonServices.Output.AddErrorLine(Resources.Messages.FormatGeneratorNotFound(m_Generator));
							return false;
						}

						// The reserved name "Generator" returns the environment description
						// instead of looking up a property.
						if (this.Name == GENERATOR_PROPERTY)
						{
							// If Name Generator is passed return Generator Description instead of Properties
							this.PropertyValue = generatorEnv.Description;
							return true;
						}
						else
						{
							// A property with no value makes the task fail without writing any
							// error line.
							if ((this.m_Value = generatorEnvProps.GetPropertyValueString(this.m_Name)) != null)
								return true;

							return false;
						}
					}
					
					// No catch is present, so exceptions pass on to MSBuild after the finally
					// block unsubscribes.
					return false;
				}
				finally
				{
					OutputUnsubscribe();
				}
			}
			return true;
		}
	}
}
