/*
 * Static helpers that store context values on property objects and recover the object, model and
 * parts behind a type-descriptor context. SetObject and SetParent write values silently into a
 * property object, and GetParent reads the parent back. GetModel, GetVariables and GetPart read
 * through the context's instance and fall back step by step when an earlier source yields nothing.
 */
using System;
using System.ComponentModel;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Properties;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Parts.Providers;

namespace CaldaTro.Common.Parts.WebForm
{
	public class ContextWebProp
	{
		/// <summary>
		/// Key under which SetParent stores the parent property object and GetParent reads it;
		/// DEPENDENCIES_PARENT also lists it.
		/// </summary>
		private const string PROP_PARENT = "_PARENT_";

        public static void SetObject(PropertiesObject propObj, KBObject kbObj)
        {
            // Stores both the object and its model, so a reader of either property name finds a
            // value.
            propObj.SilentSetPropertyValue("EldeRenObject", kbObj);
            propObj.SilentSetPropertyValue("Model", kbObj.Model);
        }

        public static void SetParent(PropertiesObject propObj, PropertiesObject parentPropObj)
        {
            propObj.SilentSetPropertyValue(PROP_PARENT, parentPropObj);
        }

        public static IPropertyBag GetParent(IPropertyBag properties)
        {
            return properties.GetPropertyValue<IPropertyBag>(PROP_PARENT);
        }

		public static KBObject GetKBObject(ITypeDescriptorContext context)
		{
			if (context != null && context.Instance != null)
				return KBObjectHelper.GetFromObject(context.Instance);
			return null;
		}

		/// <summary>
		/// Tries each source in order: the UI knowledge base's current model when there is no
		/// context; the Model property when the instance is a PropertyManager (null if that value
		/// is not a KBModel); the property-context helper; the model of the object behind the
		/// instance; and finally null.
		/// </summary>
		public static KBModel GetModel(ITypeDescriptorContext context)
		{
			if (context == null)
				return UIServices.KB.CurrentModel;

			if (context.Instance is PropertyManager)
				return ((PropertyManager)context.Instance).GetPropertyValue("Model") as KBModel;

			KBModel model = PropertyContextHelper.GetModel(context);
			if (model != null)
				return model;

			KBObject kbObj = GetKBObject(context);
			if (kbObj != null)
				return kbObj.Model;

			return null;
		}

		/// <summary>
		/// The context must not be null, because its instance is read at once. A provider's own
		/// part comes first; when the instance is not a provider, or the provider returns null, the
		/// VariablesPart of the object behind the context is used.
		/// </summary>
		public static VariablesPart GetVariables(ITypeDescriptorContext context)
		{
			IVariablesPartProvider provider = context.Instance as IVariablesPartProvider;
			if (provider != null)
			{
				VariablesPart part = provider.GetPart();
				if (part != null)
					return part;
			}

			return GetPart<VariablesPart>(context);
		}

		public static VariablesPart GetVariablesToSelect(ITypeDescriptorContext context)
		{
			IVariablesPartProvider provider = context.Instance as IVariablesPartProvider;
			if (provider != null)
			{
				VariablesPart part = provider.GetPartToSelect();
				if (part != null)
					return part;
			}

			return GetPart<VariablesPart>(context);
		}

		public static StructurePart GetStructurePart(ITypeDescriptorContext context)
		{
			return GetPart<StructurePart>(context);
		}

		/// <summary>
		/// Returns null unless the object's type descriptor lists a part whose GUID matches TPart's
		/// type GUID, so Parts.Get is only asked for parts that the object type declares.
		/// </summary>
		public static TPart GetPart<TPart>(ITypeDescriptorContext context) where TPart : KBObjectPart
		{
			KBObject kbObj = GetKBObject(context);
			if (kbObj != null && kbObj.TypeDescriptor.Parts.Contains(typeof(TPart).GUID))
			{
				return kbObj.Parts.Get<TPart>();
			}
			return null;
		}

        /// <summary>
        /// Names the parent key as a dependency.
        /// </summary>
        public static readonly string[] DEPENDENCIES_PARENT = { PROP_PARENT };
	}
}
