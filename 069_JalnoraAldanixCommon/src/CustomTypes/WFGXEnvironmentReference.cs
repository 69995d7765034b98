/*
 * Wraps an environment reference by its category id so that it can be edited through a type
 * converter. The converter's drop-down list holds only environments of the model that at least one
 * supported platform reports as compatible. Converting a value goes through the base converter and
 * then rewraps the result in the derived reference type.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Common.Entities;
using Jalnora.Architecture.Common.Objects;
using System.ComponentModel;
using Jalnora.Architecture.Common.Converters;
using System.Linq;
using Jalnora.Aldanix.Common.Services;

namespace Jalnora.Aldanix.Common.CustomTypes
{
	[TypeConverter(typeof(WFGXEnvironmentReferenceConverter))]
	public class WFGXEnvironmentReference: GxEnvironmentReference
	{
        public WFGXEnvironmentReference(int id)
			: base(id)
		{ 
		}

        public GxEnvironment GetDefinition(KBModel model)
        {
            // Returns the first model environment whose category id equals this reference's Id, or
            // null when none matches.
            return model.GetAs<CaldaTro.Common.GxModel>().Environments.
				FirstOrDefault(e => e.EnvironmentCategory.Id == Id);
        }
	}

	public class WFGXEnvironmentReferenceConverter : GxEnvironmentReferenceConverter
	{
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            KBModel model = ConverterHelper.GetModelFromContext(context);
            // One reference per supported environment, keyed by its category id.
            return new StandardValuesCollection(GetSupportedEnvironments(model).
                Select(e => new WFGXEnvironmentReference(e.EnvironmentCategory.Id)).
                ToArray());
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
			// Any base result that is not a GxEnvironmentReference, including null, gives null
			// here.
			GxEnvironmentReference envValue = base.ConvertFrom(context, culture, value) as GxEnvironmentReference;
			if (envValue != null)
				return new WFGXEnvironmentReference(envValue.Id);
			return null;
        }

		internal static IEnumerable<GxEnvironment> GetSupportedEnvironments(KBModel model)
		{
			List<GxEnvironment> supported = new List<GxEnvironment>();
			CaldaTro.Common.GxModel gxModel = model.GetAs<CaldaTro.Common.GxModel>();
            IAldanixPlatformsService platformService = null;
            // A failure to obtain the service is swallowed, so the method returns an empty list
            // instead of throwing.
            try
            {
                platformService = AldanixBLServices.Platforms;
            }
            catch { }
			if (platformService != null)
			{
				foreach (GxEnvironment env in gxModel.Environments)
				{
					foreach (PlatformDescriptor platformDescr in platformService.SupportedPlatformsDescriptors)
					{
                        // The break stops after the first compatible platform, so each environment
                        // is added at most once.
                        if (platformDescr.GetCompatibilityType(env).Type != CompatibilityType.NotCompatible)
                        {
                            supported.Add(env);
                            break;
                        }
                    }
				}
			}
			return supported;
		}
    }
}
