/*
 * Defines property values that pick one model definition, such as a generated language, a
 * generator or an environment, along with the converters that list and resolve them. ModelSelector
 * wraps a definition and takes its name, text, hash and equality from the definition's friendly
 * name and identifier. For languages and generators, the converters supply the candidate list and
 * look definitions up by identifier or name through ModelDefinitionsManager, treating a
 * description as a name. EnvironmentCategoryReference works like DataStoreCategoryReference: it
 * takes its name and id from the environment's category and reports that category as its one
 * entity reference.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections;
using Jalnora.Common.Collections;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.ModelParts;
using CaldaTro.Common.Entities;
using Jalnora.Architecture.Common.Converters;

namespace CaldaTro.Common.CustomTypes
{
	public class ModelSelector<DEF> : ItemReference<DEF> where DEF : ModelSelectorDefinition
	{
		public override string Name
		{
			get { return m_Definition.FriendlyName; }
		}

		public override int Identifier
		{
			get { return m_Definition.Identifier; }
		}

		public override string ToString()
		{
			return m_Definition.FriendlyName;
		}

		/// <summary>
		/// Hashes the identifier only, matching Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return m_Definition.Identifier.GetHashCode();
		}

		/// <summary>
		/// Two selectors are equal when their identifiers match, even if they wrap different
		/// definition objects. GeneratorCustomType and GeneratorCustomAllType share this base type,
		/// so instances of each with the same identifier compare equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			ModelSelector<DEF> other = obj as ModelSelector<DEF>;
			if (other == null)
				return false;
			return Identifier == other.Identifier;
		}
	}

	[TypeConverter(typeof(GeneratedLanguageConverter))]
	public class GeneratedLanguage : ModelSelector<LanguageDefinition>
	{
	}

	/// <summary>
	/// Adds no members. It only ties DEF to ModelSelectorDefinition and TYPE to a creatable
	/// ItemReference for the converters below.
	/// </summary>
	public abstract class ModelSelectorConverter<DEF, TYPE> : ItemReferenceConverter<DEF, TYPE> where DEF : ModelSelectorDefinition
																								where TYPE : ItemReference<DEF>, new()
	{
	}

	public class GeneratedLanguageConverter : ModelSelectorConverter<LanguageDefinition, GeneratedLanguage>
	{
		protected override IEnumerable<LanguageDefinition> GetStandardDefinitions(ITypeDescriptorContext context)
		{
			// Reads the edited instance's "UserInterface" property by name. If it is missing or
			// not a UserInterfaceType, null is returned instead of a list.
			UserInterfaceType uiProperty = PropertyAccessor.GetValue(context.Instance, "UserInterface") as UserInterfaceType;
			if (uiProperty == null)	
				return default(IEnumerable<LanguageDefinition>);
			return ModelDefinitionsManager.GetLanguagesFor(uiProperty.Definition);
		}

		protected override bool GetDefinitionFromIdentifier(ITypeDescriptorContext context, int identifier, ref LanguageDefinition definition)
		{
			LanguageDefinition found = ModelDefinitionsManager.GetLanguageDefinition(identifier);
			if (found != null)
			{
				definition = found;
				return true;
			}
			return false;
		}

		protected override bool GetDefinitionFromName(ITypeDescriptorContext context, string name, ref LanguageDefinition definition)
		{
			LanguageDefinition found = ModelDefinitionsManager.GetLanguageFromName(name);
			if (found != null)
			{
				definition = found;
				return true;
			}
			return false;
		}

		/// <summary>
		/// A description is resolved as a name.
		/// </summary>
		protected override bool GetDefinitionFromDescription(ITypeDescriptorContext context, string description, ref LanguageDefinition definition)
		{
			return GetDefinitionFromName(context, description, ref definition);
		}
	}


	/// <summary>
	/// Identifies an environment through its category, as DataStoreCategoryReference does for data
	/// stores.
	/// </summary>
	[TypeConverter(typeof(EnvironmentCategoryReferenceTypeConverter))]
	public class EnvironmentCategoryReference : ItemReference<GxEnvironment>, IHasEntityReferences
	{
		public override string Name
		{
			get { return m_Definition.EnvironmentCategory.Name; }
		}

		public override int Identifier
		{
			get { return m_Definition.EnvironmentCategory.Id; }
		}

		#region IHasEntityReferences Members

		public IEnumerable<Jalnora.Udm.Framework.References.EntityReferenceTo> GetReferences(ITypeDescriptorContext context)
		{
			// Yields a single reference, of kind Other, to the environment category's key.
			yield return new Jalnora.Udm.Framework.References.EntityReferenceTo(m_Definition.EnvironmentCategory.Key, 1, Jalnora.Udm.Framework.References.ReferenceType.Other);
		}

		#endregion
	}

	public class EnvironmentCategoryReferenceTypeConverter : ItemReferenceConverter<GxEnvironment, EnvironmentCategoryReference>
	{
		protected override IEnumerable<GxEnvironment> GetStandardDefinitions(ITypeDescriptorContext context)
		{
			KBModel model = PropertyContextHelper.GetModel(context);
			// A user-defined model is swapped for its environment's target model before its
			// environments are listed.
			if (model.Type == Jalnora.Udm.Framework.ModelType.UserDefinedModel)
				model = model.Environment.TargetModel;
			return model.GetAs<GxModel>().Environments;
		}
	}
	
	[TypeConverter(typeof(GeneratorCustomTypeConverter))]
	public class GeneratorCustomType : ModelSelector<GeneratorDefinition>
	{
	}

	[TypeConverter(typeof(GeneratorCustomAllTypeConverter))]
	public class GeneratorCustomAllType : ModelSelector<GeneratorDefinition>
	{
	}

	public class GeneratorCustomTypeConverter : ModelSelectorConverter<GeneratorDefinition, GeneratorCustomType>
	{
		protected override IEnumerable<GeneratorDefinition> GetStandardDefinitions(ITypeDescriptorContext context)
		{
			// This false flag, against true in GeneratorCustomAllTypeConverter, is the only
			// difference between the two generator converters.
			return ModelDefinitionsManager.GetGenerators(false);
		}

		/// <summary>
		/// The identifier and name lookups take no flag, unlike the list above.
		/// </summary>
		protected override bool GetDefinitionFromIdentifier(ITypeDescriptorContext context, int identifier, ref GeneratorDefinition definition)
		{
			GeneratorDefinition found = ModelDefinitionsManager.GetGeneratorDefinition(identifier);
			if (found != null)
			{
				definition = found;
				return true;
			}
			return false;
		}

		protected override bool GetDefinitionFromName(ITypeDescriptorContext context, string name, ref GeneratorDefinition definition)
		{
			GeneratorDefinition found = ModelDefinitionsManager.GetGeneratorFromName(name);
			if (found != null)
			{
				definition = found;
				return true;
			}
			return false;
		}

		protected override bool GetDefinitionFromDescription(ITypeDescriptorContext context, string description, ref GeneratorDefinition definition)
		{
			// A description is resolved as a name.
			return GetDefinitionFromName(context, description, ref definition);
		}
	}

	public class GeneratorCustomAllTypeConverter : ModelSelectorConverter<GeneratorDefinition, GeneratorCustomAllType>
	{
		protected override IEnumerable<GeneratorDefinition> GetStandardDefinitions(ITypeDescriptorContext context)
		{
			// Same lookups as GeneratorCustomTypeConverter; only this true flag differs.
			return ModelDefinitionsManager.GetGenerators(true);
		}

		protected override bool GetDefinitionFromIdentifier(ITypeDescriptorContext context, int identifier, ref GeneratorDefinition definition)
		{
			GeneratorDefinition found = ModelDefinitionsManager.GetGeneratorDefinition(identifier);
			if (found != null)
			{
				definition = found;
				return true;
			}
			return false;
		}

		protected override bool GetDefinitionFromName(ITypeDescriptorContext context, string name, ref GeneratorDefinition definition)
		{
			GeneratorDefinition found = ModelDefinitionsManager.GetGeneratorFromName(name);
			if (found != null)
			{
				definition = found;
				return true;
			}
			return false;
		}

		protected override bool GetDefinitionFromDescription(ITypeDescriptorContext context, string description, ref GeneratorDefinition definition)
		{
			return GetDefinitionFromName(context, description, ref definition);
		}
	}
}
