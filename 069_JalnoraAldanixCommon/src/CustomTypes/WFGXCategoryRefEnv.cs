/*
 * Lets a property hold a reference to an environment category of the model, using the same
 * lookup-or-create conversion as the data store variant. The reference takes its name, identifier
 * and entity key from the wrapped environment's category. For standard values, the converter
 * offers only the environments that at least one supported platform accepts. When text matches no
 * environment, the converter adds a new environment with that name and saves the model.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using Jalnora.Architecture.Common.Converters;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Entities;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Aldanix.Common.Services;

namespace Jalnora.Aldanix.Common.CustomTypes
{
	[TypeConverter(typeof(WFGXEnvironmentCategoryReferenceTypeConverter))]
	public class WFGXEnvironmentCategoryReference : ItemReference<GxEnvironment>, IHasEntityReferences
	{
        public WFGXEnvironmentCategoryReference()
        {
        }

		public WFGXEnvironmentCategoryReference(GxEnvironment definition)
		{
			this.Definition = definition;
		}

		public override string Name
		{
			// Name and Identifier are read through the environment's category, so Definition must
			// be set before either is read.
			get { return m_Definition.EnvironmentCategory.Name; }
		}

		public override int Identifier
		{
			get { return m_Definition.EnvironmentCategory.Id; }
		}

        public IEnumerable<Jalnora.Udm.Framework.References.EntityReferenceTo> GetReferences(System.ComponentModel.ITypeDescriptorContext context)
		{
            // Yields exactly one strong reference to the category's key, tagged with the Source
            // reference type.
            yield return new Jalnora.Udm.Framework.References.EntityReferenceTo(m_Definition.EnvironmentCategory.Key,
                                                                   (int)CustomPropertyReferenceTypes.Source,
                                                                   Jalnora.Udm.Framework.References.ReferenceType.Strong);
		}
    }

	public class WFGXEnvironmentCategoryReferenceTypeConverter : ItemReferenceConverter<GxEnvironment, WFGXEnvironmentCategoryReference>
	{
		protected override IEnumerable<GxEnvironment> GetStandardDefinitions(ITypeDescriptorContext context)
		{
			KBModel model = PropertyContextHelper.GetModel(context);
            // Standard values are narrowed by platform support through GetSupportedEnvironments
            // rather than listing every environment of the model.
            return GetSupportedEnvironments(model);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			WFGXEnvironmentCategoryReference def = null;

			if (value != null)
			{
				Type type = value.GetType();

				string compare;

				// Only these exact runtime types are accepted; derived types and any other type
				// throw a GxException.
				if (type == typeof(string))
					compare = (string)value;
				else if (type == typeof(StringStorage))
					compare = ((StringStorage)value).Data;
				else if (type == typeof(KMString))
					compare = ((KMString)value).Data;
				else
					throw new GxException(Architecture.Common.Resources.Messages.FormatMECanNotConvertValueForType(type));

				// Null or empty text returns a null reference rather than an error.
				if (!string.IsNullOrEmpty(compare))
				{
					int id;
					GxEnvironment definition = null;

					// Numeric text is matched only by identifier; other text tries name, then
					// description. For example, "3" looks only for id 3 and, if that fails,
					// creates an environment literally named "3".
					if (int.TryParse(compare, out id) ? !GetDefinitionFromIdentifier(context, id, ref definition) : 
						(!GetDefinitionFromName(context, compare, ref definition) &&
						!GetDefinitionFromDescription(context, compare, ref definition)))
					{
						KBModel model = PropertyContextHelper.GetModel(context);

						// For a target-specific model, the new environment is added to the
						// environment's target model instead.
						if (model.Type == Jalnora.Udm.Framework.ModelType.TargetSpecificModel)
							model = model.Environment.TargetModel;

                        CaldaTro.Common.ModelParts.EnvironmentsPart part = model.Parts[typeof(CaldaTro.Common.ModelParts.EnvironmentsPart).GUID] 
                            as CaldaTro.Common.ModelParts.EnvironmentsPart;

                        // The model is saved immediately after the add, and the environment is
                        // then fetched back by name to become the definition.
                        part.AddEnvironment(compare, 0);
						model.Save();
						definition = part.GetEnvironment(compare);
					}

					def = new WFGXEnvironmentCategoryReference();
					def.Definition = definition;
				}
			}

			return def;
		}

        /// <summary>
        /// Builds the list eagerly, so every call checks each environment against each supported
        /// platform again.
        /// </summary>
        internal static IEnumerable<GxEnvironment> GetSupportedEnvironments(KBModel model)
        {
            List<GxEnvironment> supporteds = new List<GxEnvironment>();
            GxModel gxmodel = model.GetAs<GxModel>();

            IAldanixPlatformsService platforms = null;
            // Any exception while obtaining the platforms service is swallowed. Without the
            // service the result is an empty list, and no standard values are offered.
            try
            {
                platforms = AldanixBLServices.Platforms;
            } 
            catch {}

            if (platforms != null)
            {
                foreach (GxEnvironment env in gxmodel.Environments)
                {
                    foreach (PlatformDescriptor platform in platforms.SupportedPlatformsDescriptors)
                    {
                        // An environment is kept if any supported platform reports it as anything
                        // other than NotCompatible. The break stops at the first match, so each
                        // environment is added at most once.
                        if (platform.GetCompatibilityType(env).Type != CompatibilityType.NotCompatible)
                        {
                            supporteds.Add(env);
                            break;
                        }
                    }
                }
            }

            return supporteds;
        }
	}
}
