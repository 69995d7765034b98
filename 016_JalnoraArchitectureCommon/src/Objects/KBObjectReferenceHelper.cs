/*
 * Static helpers that get a model, module, settings attribute and self key from a type-descriptor
 * context, and turn entity keys into display names. A missing or empty key, or an unnamed one,
 * falls back to "(none)". The model, and the module when asked to read settings, switch to the
 * design model when the settings' UseDesignModel flag is set.
 */
using System;
using System.ComponentModel;
using Jalnora.Architecture.Common.Modules;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Objects
{
	public class KBObjectReferenceHelper
	{
		public const string NONE_DESCRIPTION = "(none)";


		public static string GetName(KBObject obj)
		{
			if (obj == null || obj.Key == EntityKey.Empty)
				return NONE_DESCRIPTION;

			return ObjectNameResolver.Qualify(obj.Model, null, obj);
		}

		public static string GetName(KBModel model, EntityKey entityKey)
		{
			// A null or empty key, or one the model has no name for, all give NONE_DESCRIPTION
			// rather than null.
			if (entityKey == null || entityKey == EntityKey.Empty)
				return NONE_DESCRIPTION;

			KBObjectNameKey nameKey = model.Objects.GetName(entityKey);
			if (nameKey != null)
				return ObjectNameResolver.Qualify(model, null, entityKey, nameKey);

			return NONE_DESCRIPTION;
		}

		public static string GetFullQualifiedName(KBModel model, EntityKey entityKey)
		{
			if (entityKey == null || entityKey == EntityKey.Empty)
				return NONE_DESCRIPTION;

			KBObjectNameKey nameKey = model.Objects.GetName(entityKey);
			if (nameKey != null)
				return nameKey.QualifiedName.ToString();

			return NONE_DESCRIPTION;
		}

		public static EntityKey GetExclude(ITypeDescriptorContext context)
		{
			if (context == null)
				return null;

			// The self key exists only when the edited instance is an Entity; otherwise null is
			// returned and callers that compare against it exclude nothing.
			if (context.Instance is Entity)
				return ((Entity)context.Instance).Key;

			return null;
		}

		public static KBModel GetModel(ITypeDescriptorContext context)
		{
			if (context != null)
			{
				KBModel model = Jalnora.Architecture.Common.Helpers.PropertyContextHelper.GetModel(context);
				if (model != null)
				{
					KBObjectReferenceSettingsAttribute settings = GetSettings(context);
					// The design model is swapped in only when both a settings attribute exists
					// and it asks for the design model.
					if (settings != null && settings.UseDesignModel)
						model = model.GetDesignModel();

					return model;
				}
			}

			return null;
		}
        public static Module GetModule(ITypeDescriptorContext context)
        {
            // This overload ignores the settings and returns the module as the context supplies
            // it.
            return GetModule(context, UseDesignModel.No);
        }

		/// <summary>
		/// Get a module out of the context.
		/// </summary>
		/// <param name="context"> The context</param>
		/// <param name="option"> How to interprets the settings. If settings says that we must use the design model, then 
		/// the module will be translate to its mirror.</param>
		/// <returns></returns>
        public static Module GetModule(ITypeDescriptorContext context, UseDesignModel option)
        {
            Module m = Jalnora.Architecture.Common.Helpers.PropertyContextHelper.GetModule(context);

            bool useDesignModel;
            switch(option)
            {
                case UseDesignModel.No:
                    useDesignModel = false;
                    break;
                case UseDesignModel.Yes:
                    useDesignModel = true;
                    break;
                case UseDesignModel.ReadFromSettings:
                    KBObjectReferenceSettingsAttribute settings = GetSettings(context);                    
                    useDesignModel = settings != null && settings.UseDesignModel;
                    break;
                default:
                    // Any value outside the three enum members is rejected here, before the module
                    // is used.
                    throw new ArgumentOutOfRangeException("option");
            }

            if (m != null)
            {
                // A module already in a design model is kept; otherwise the module with the same
                // Id is looked up in that model's design model.
                if (useDesignModel && m.Model.Type != ModelType.DesignModel)
                {
                    m = Module.Get(m.Model.GetDesignModel(), m.Id);
                }
            }

			// This throws both when the context gives no module and when the design model has no
			// module with that Id, so callers never receive null.
			if (m == null)
				throw new NotImplementedException("modules - module not found in kbobjectreference parsing");

            return m;
        }                     

		/// <summary>
		/// This tells GetModule whether to force the design model, skip it, or follow the settings'
		/// UseDesignModel flag.
		/// </summary>
		public enum UseDesignModel
		{
			No,
			Yes,
			ReadFromSettings
		}

		public static KBObjectReferenceSettingsAttribute GetSettings(ITypeDescriptorContext context)
		{
			return PropertiesHelper.GetDescriptorSettings<KBObjectReferenceSettingsAttribute>(context);
		}

		/// <summary>
		/// This is the same lookup as above, but keyed by property bag and property name instead of
		/// a context.
		/// </summary>
		public static KBObjectReferenceSettingsAttribute GetSettings(IPropertyBag bag, string propName)
		{ 
			return PropertiesHelper.GetDescriptorSettings<KBObjectReferenceSettingsAttribute>(bag, propName);
		}

	}
}
