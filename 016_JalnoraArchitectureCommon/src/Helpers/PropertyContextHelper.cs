/*
 * Finds the KB model, KB object or module behind a property-grid context, a property bag or any
 * other object, and stores a model and object into bags under reserved property names. Model
 * lookup walks a fixed chain of type checks. It recurses through structure items, property
 * extenders and property-manager owners until a model is found or nothing matches. Module lookup
 * prefers the object's module and falls back to the model's root module. The context overloads
 * return null for a null context, but the internal lookups throw ArgumentNullException when the
 * instance, or any recursed value, is null.
 */
using System;
using System.ComponentModel;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Resolvers;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Helpers
{
	public static class PropertyContextHelper
	{
		public const string ModelProperty = "Model";
		public const string KBObjectProperty = "EldeRenObject";
		/// <summary>
		/// A bag value under this name overrides every other source in InternalGetModelFrom.
		/// </summary>
		public const string OverrideModel = "TEMP_OVERRIDE_MODEL";

		static public KBModel GetModel(this ITypeDescriptorContext context)
		{
			return (context == null) ? null : PropertyContextHelper.InternalGetModelFrom(context.Instance);
		}

		static public KBModel GetModel(IPropertyBag propertyBag)
		{
			return PropertyContextHelper.InternalGetModelFrom(propertyBag);
		}

		static public KBModel GetModel(object obj)
		{
			return PropertyContextHelper.InternalGetModelFrom(obj);
		}

		static public Module GetModule(ITypeDescriptorContext context)
		{
			return (context == null) ? null : PropertyContextHelper.InternalGetModuleFrom(context.Instance);
		}

		static public KBObject GetObject(ITypeDescriptorContext context)
		{
			return (context == null) ? null : PropertyContextHelper.InternalGetObjectFrom(context.Instance);
		}

		/// <summary>
		/// True only for the three reserved names used by this helper.
		/// </summary>
		public static bool IsInternalProperty(string propertyName)
		{
			return propertyName == PropertyContextHelper.ModelProperty || propertyName == PropertyContextHelper.OverrideModel || propertyName == PropertyContextHelper.KBObjectProperty;
		}

		public static void SetModelProperty(IPropertyBag bag, KBModel model)
		{
			SetPropertyValue(bag, ModelProperty, model);
		}

		/// <summary>
		/// Also stores the object's model, so a later GetModel on the bag finds it under
		/// ModelProperty. A null object clears the object property but leaves the model property as
		/// it was.
		/// </summary>
		public static void SetKBObjectProperty(IPropertyBag bag, KBObject kbobj)
		{
			SetPropertyValue(bag, KBObjectProperty, kbobj);
			if (kbobj != null)
			{
				SetPropertyValue(bag, ModelProperty, kbobj.Model);
			}
		}
		
		private static void SetPropertyValue(IPropertyBag target, string propName, object propValue)
		{
			// PropertiesObject and PropertyManager targets are set silently, the rest through the normal setter.
			if (target is PropertiesObject)
				((PropertiesObject)target).SilentSetPropertyValue(propName, propValue);
			else if (target is PropertyManager)
				((PropertyManager)target).SilentSetPropertyValue(propName, propValue);
			else
				target.SetPropertyValue(propName, propValue);
		}

		/// <summary>
		/// Order matters. A bag's override model wins first, then direct model sources, then the
		/// bag's own Model and object properties, then unwrapping. For example, a PropertyManager
		/// bag holding a Model value returns that model without consulting its Owner.
		/// </summary>
		private static KBModel InternalGetModelFrom(object instance)
		{
			if (instance == null)
				throw new ArgumentNullException("instance");

			if (instance is IPropertyBag)
			{
				var kbModel = ((IPropertyBag) instance).GetPropertyValue<KBModel>(OverrideModel);
				if (kbModel != null)
					return kbModel;
			}

			if (instance is KBModel)
				return instance as KBModel;

			if (instance is KBProperties)
				return ((KBProperties) instance).KB.DesignModel;
			
			if (instance is KBObjectPart)
				return ((KBObjectPart)instance).Model;

			if (instance is IModelable)
				return (instance as IModelable).Model;

			if (instance is Entity)
				return (instance as Entity).Model as KBModel;

			if (instance is IPropertyBag)
			{
				IPropertyBag pBag = (IPropertyBag) instance;
				var backingModel = pBag.GetPropertyValue<KBModel>(ModelProperty);
				if (backingModel != null)
					return backingModel;

				var backingKB = pBag.GetPropertyValue<KBObject>(KBObjectProperty);
				if (backingKB != null)
					return backingKB.Model;
			}

			// The recursion throws ArgumentNullException if Content, the extender or the Owner is
			// null.
			if (instance is IStructureItem)
				return PropertyContextHelper.InternalGetModelFrom((instance as IStructureItem).Content);

			if (instance is IExtendsPropertiesObject)
				return PropertyContextHelper.InternalGetModelFrom((instance as IExtendsPropertiesObject).GetPropertiesObject());

			if (instance is IExtendsProperties)
				return PropertyContextHelper.InternalGetModelFrom((instance as IExtendsProperties).GetPropertiesExtender());

			if (instance is PropertyManager)
				return PropertyContextHelper.InternalGetModelFrom((instance as PropertyManager).Owner);
			// Null when no branch matches, including a bag with neither property set and no
			// wrapper type.
			return null;
		}

		private static KBObject InternalGetObjectFrom(object instance)
		{
			if (instance == null)
				throw new ArgumentNullException("instance");

			if (instance is KBObject)
				return (KBObject)instance;

			if (instance is IPropertyBag)
			{
				KBObject kbobj;
				IPropertyBag pBag = (IPropertyBag) instance;
				kbobj = pBag.GetPropertyValue<KBObject>(KBObjectProperty);
				if (kbobj != null)
					return kbobj;

				// Only PropertyManager bags fall back to ResolverHelper when no object is stored
				// in the bag.
				if (pBag is PropertyManager)
				{
					kbobj = ResolverHelper.GetObject<KBObject>(pBag);
					if (kbobj != null)
						return kbobj;
				}
			}

			return null;
		}

		private static Module InternalGetModuleFrom(object instance)
		{
			if (instance == null)
				throw new ArgumentNullException("instance");

			if (instance is Module)
				return (Module)instance;

			// An object found from the instance supplies the module. The model's root module is
			// used only when no object is found.
			KBObject obj = InternalGetObjectFrom(instance);
			if (obj != null)
				return obj.Module;
			else
			{
				KBModel model = InternalGetModelFrom(instance);
				if (model != null)
					return model.RootModule;
			}

			return null;
		}
	}
}
