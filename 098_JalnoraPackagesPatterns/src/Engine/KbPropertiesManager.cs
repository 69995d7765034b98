/*
 * Adds to the KB model one property per pattern in PatternEngine.Patterns, which chooses whether
 * that pattern runs dynamically in the model. Each property is named "DynamicPattern:" plus the
 * pattern id, defaults to Yes, sits in the advanced category, and has a resolver that limits it to
 * design models. GetDynamicPatternValue reads the property back through the same name.
 */
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Definition;
using Jalnora.Packages.Patterns.Resources;
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.Patterns.Engine
{
	internal static class KBPropertiesManager
	{
		public static void DefineModelProperties()
		{
			string definitionName = DefinitionsHelper.GetPropertiesDefinitionKey<KBModel>();
			PropertiesDefinition modelPropDef = new PropertiesDefinition(definitionName);

			foreach (PatternDefinition pattern in PatternEngine.Patterns)
			{
				PropDefinition prop = new PropDefinition(GetDynamicPatternPropertyName(pattern), typeof(DynamicPatternOption), Messages.ModelPropertyCategory, Messages.FormatDynamicPatternDescription(pattern.Description), DynamicPatternOption.Yes);
				prop.AddFlag(PropertiesCategories.CATEGORIES_FLAG_NAME, PropertiesCategories.Advanced);
				prop.DisplayName = Messages.FormatDynamicPatternDisplayName(pattern.Description);
				prop.Resolvers.Add(DesignModelApplyResolver.Instance);
				modelPropDef.Add(prop);
			}
			Package.My.AddPropertiesDefinition(definitionName, modelPropDef);
		}

		internal static DynamicPatternOption GetDynamicPatternValue(KBModel model, PatternDefinition pattern)
		{
			return model.GetPropertyValue<DynamicPatternOption>(GetDynamicPatternPropertyName(pattern));
		}

		private static string GetDynamicPatternPropertyName(PatternDefinition pattern)
		{
			return string.Format("DynamicPattern:{0}", pattern.Id);
		}

		internal enum DynamicPatternOption
		{
			Yes,
			No,
		}

		private class DesignModelApplyResolver : IApplyResolver
		{
			private static DesignModelApplyResolver m_Instance = new DesignModelApplyResolver();
			public static DesignModelApplyResolver Instance { get { return m_Instance; } }
			private DesignModelApplyResolver()
			{
			}

			/// <summary>
			/// True only when the bag's owner is a KBModel whose type is Design; any other owner
			/// gives false, so the property applies to design models only.
			/// </summary>
			public bool IsApplicable(IPropertyBag properties)
			{
				KBModel model = ((PropertyManager)properties).Owner as KBModel;
				return (model != null) && (model.Type == ModelType.Design);
			}

			/// <summary>
			/// The resolver depends on no other properties, so an empty array is returned.
			/// </summary>
			public string[] GetDependencies()
			{
				return new string[0];
			}
		}
	}
}
