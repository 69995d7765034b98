/*
 * Reacts to property edits on knowledge-base objects by clearing or rewriting dependent properties
 * through the property bag, usually after casting it to PropertyManager and doing nothing when the
 * cast fails. Each class implements IAfterSetValueHandler, and most of them leave the after-reset
 * callback empty. BasedOnReferenceAfterSetValueHandler turns a combined base reference into a
 * change of VarBasedOn or DomainKey and replays it through a domain handler and
 * VarBasedOnAfterSetValueHandler. It also rejects base chains that lead back to the object itself.
 * The length handlers share LengthPropertyValidator, which splits text such as "12px" into a
 * number and a unit from a per-family list, and they add a unit when only a number was typed.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using System.Globalization;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects.Themes.CustomTypes;
using CompositeType = CaldaTro.Common.Objects.Themes.CustomTypes.DimensionCompositeTypeBase;

namespace CaldaTro.Common.Resolvers.Handlers
{
	/// <summary>
	/// Any set of this property returns ControlValues to its default, so control values are not
	/// kept from the previous enumeration.
	/// </summary>
	public class EnumValuesAfterSetHandler : IAfterSetValueHandler
	{
		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			properties.ResetProperty("ControlValues");
		}

		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
		}
	}

	public class AttCustomTypeAfterSetHandler : IAfterSetValueHandler
	{
		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			// OBJ_DATATYPE is reset even when properties is not a PropertyManager; the remaining
			// steps need the manager's silent and bulk operations.
			properties.ResetProperty("OBJ_DATATYPE");
			PropertyManager manager = properties as PropertyManager;
			if (manager != null)
			{
				Common.CustomTypes.AttCustomType customType = e.Value as Common.CustomTypes.AttCustomType;
				// Only an AttCustomType value supplies a data type. Any other value, including
				// null, leaves Type as it is, but the dependent properties below are still
				// cleared.
				if (customType != null)
                    manager.SilentSetPropertyValue("Type", customType.DataType);
				// Every property whose meaning depends on the data type (sign, autonumbering,
				// control values, range, initial value, picture) is cleared after Type has been
				// written.
				manager.BulkResetProperties("Signed", "AUTONUMBER",
					"AUTONUMBER_START", "AUTONUMBER_STEP", "AUTONUMBER_FORREPLICATION", "ControlItemValues",
					"IDEnumDefinedValues", "ControlItemDescription", "ControlCheckValue",
					"ControlUnCheckValue", "ControlValues", "AttValueRange", "ATT_INITIAL_VALUE", "ATT_PICTURE");
			}
		}

		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
		}
	}

	/// <summary>
	/// Keeps OBJ_DATATYPE from holding a value that belongs to the previous type.
	/// </summary>
	public class AttTypeAfterSetHandler : IAfterSetValueHandler
	{
		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			properties.ResetProperty("OBJ_DATATYPE");
		}

		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
		}
	}

	public class CaptionExpressionAfterSetValueHandler : IAfterSetValueHandler
	{
		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			PropertyManager manager = properties as PropertyManager;
			if (manager == null)
				return;

			// Caption is looked up first, and Text is the fallback for objects without a Caption
			// property. If neither exists, nothing is reset.
			PropertyManager.PropertySpecDescriptor captionProp = manager.GetPropertyDescriptor("Caption");
			if (captionProp == null)
				captionProp = manager.GetPropertyDescriptor("Text");
			if (captionProp != null)
				captionProp.ResetValue(manager.Owner);
		}

		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
		}
	}

	/// <summary>
	/// Same idea as the caption handler, applied to a column title that comes from an expression.
	/// </summary>
	public class ColTitleExpressionAfterSetValueHandler : IAfterSetValueHandler
	{
		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			PropertyManager manager = properties as PropertyManager;
			if (manager == null)
				return;

			manager.GetPropertyDescriptor("ColTitle").ResetValue(manager.Owner);
		}

		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
		}
	}

	public class AttAutoResizeAfterSetValueHandler : IAfterSetValueHandler
	{
		/// <summary>
		/// Each of the four names is looked up separately and skipped when the object does not
		/// define it, so objects with only the Gx sizes or only width/height are both handled.
		/// </summary>
		private static void ResetSizeProperties(IPropertyBag properties)
		{
			PropertyManager manager = properties as PropertyManager;
			if (manager == null)
				return;

			PropertyManager.PropertySpecDescriptor descriptor = manager.GetPropertyDescriptor("GxWidth");
			if (descriptor != null)
				descriptor.ResetValue(manager.Owner);

			descriptor = manager.GetPropertyDescriptor("GxHeight");
			if (descriptor != null)
				descriptor.ResetValue(manager.Owner);

			descriptor = manager.GetPropertyDescriptor("width");
			if (descriptor != null)
				descriptor.ResetValue(manager.Owner);

			descriptor = manager.GetPropertyDescriptor("height");
			if (descriptor != null)
				descriptor.ResetValue(manager.Owner);
		}

		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			// Only true triggers the reset; setting false keeps the sizes already set.
			if ((bool)e.Value)
				ResetSizeProperties(properties);
		}

		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			// A reset of the flag always clears the sizes, whatever the flag's default is.
			ResetSizeProperties(properties);
		}
	}

	public class VarBasedOnAfterSetValueHandler : IAfterSetValueHandler
	{
		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			//  if this is an attribute or a variable or variable of attribute domain and  changes its basedon ( attribute ) all its amin properties has to reset, // this reflects the system behavior  , if it's needed , the user can reset the initial value by hand.

			PropertyManager manager = properties as PropertyManager;
			if (manager != null)
			{
				// DomainKey is cleared on every change, including when the base is removed.
				manager.ResetProperty("DomainKey");
				if (e.Value != null)
				{
					// Properties that define the data type always go back to their defaults, since
					// they now come from the new base.
					manager.BulkResetProperties("IDEnumDefinedValues", "IsEnumerated", "ATTCUSTOMTYPE",
							"Decimals", "Length", "AttMaxLen", "AttAvgLen",  "Signed");
					// Autonumber and control settings survive when they are still valid for the
					// new base. They are reset only when the current value fails validation, e.g.
					// a ControlType that the new type does not allow.
					ResetIfNeeded(manager, "AUTONUMBER");
					ResetIfNeeded(manager, "AUTONUMBER_START");
					ResetIfNeeded(manager, "AUTONUMBER_STEP");
					ResetIfNeeded(manager, "AUTONUMBER_FORREPLICATION");

					ResetIfNeeded(manager, "ControlType");
					ResetIfNeeded(manager, "ControlValues");
					ResetIfNeeded(manager, "AttValueRange");
					ResetIfNeeded(manager, "ControlUnCheckValue");
					ResetIfNeeded(manager, "ControlCheckValue");
					ResetIfNeeded(manager, "ControlTitle");
				}
			}
		}

		private static void ResetIfNeeded(PropertyManager manager, string p)
		{
			// Validity is judged by the descriptor of the underlying properties object, applied to
			// the value the manager currently reports.
			if (!manager.PropertiesObject.GetPropertyDescriptor(p).IsValidValue(manager.GetPropertyValue(p)))
				manager.ResetProperty(p);
		}

		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
		}
	}

	public class SuperTypeKeyAfterSetHandler : IAfterSetValueHandler
	{

		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			PropertyManager manager = properties as PropertyManager;
			if (manager != null)
			{
				// Any new super type clears the base, domain, formula and every type-defining
				// property, so the subtype takes its definition from the super type.
				if (e.Value != null)
				{
					manager.BulkResetProperties("idBasedOn", "VarBasedOn", "IsEnumerated", "Formula", "DomainKey",
                        "ATTCUSTOMTYPE", "Decimals", "Length", "AttAvgLen", "AttMaxLen", "Signed", "AUTONUMBER",
						"AUTONUMBER_START", "AUTONUMBER_STEP", "AUTONUMBER_FORREPLICATION", "AttValueRange", "AttRegEx", 
						"IDEnumDefinedValues", "ControlValues", "Domain");
				}
				else if (e.OldValue != null)
				{
					//SuperType reset, set data type of attribute
					EntityKey key = e.OldValue as EntityKey;
					// When the super type is removed, its former attribute is looked up so the
					// object keeps that data type instead of falling back to defaults.
					KBModel model = (KBModel)manager.GetPropertyValue("Model");
					if (key != null && model != null)
					{
						Common.Objects.Attribute att = Common.Objects.Attribute.Get(model, key.Id);

						if (att != null)
						{
							// A domain on the former super type is carried over as DomainKey.
							// Otherwise the individual type properties and EmptyAsNull are copied
							// one by one.
							object domainKey = PropertyAccessor.GetValue(att, "DomainKey");
							if (domainKey != null)
								manager.SetPropertyValue("DomainKey", domainKey);
							else
							{
								CopyValue(manager, att, "ATTCUSTOMTYPE");
                                CopyValue(manager, att, "Decimals");
                                CopyValue(manager, att, "Length");
                                CopyValue(manager, att, "AttMaxLen");
                                CopyValue(manager, att, "AttAvgLen");
                                CopyValue(manager, att, "Signed");
								CopyValue(manager, att, "AUTONUMBER");
                                CopyValue(manager, att, "AUTONUMBER_START");
                                CopyValue(manager, att, "AUTONUMBER_STEP");
                                CopyValue(manager, att, "AUTONUMBER_FORREPLICATION");
								CopyValue(manager, att, "EmptyAsNull");
							}
						}
					}
				}
			}
		}

		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
		}

		/// <summary>
		/// Copies the same-named property from parent onto the managed object, writing whatever
		/// value the accessor returns.
		/// </summary>
		private void CopyValue(PropertyManager manager, object parent, string propName)
		{
			manager.SilentSetPropertyValue(propName, PropertyAccessor.GetValue(parent, propName));
		}
	}

	/// <summary>
	/// Handles idBasedOn, a reference that points at either an attribute or a domain, by
	/// translating it into the matching VarBasedOn or DomainKey change and running the dedicated
	/// handler for it.
	/// </summary>
	public class BasedOnReferenceAfterSetValueHandler : IAfterSetValueHandler
	{
		public BasedOnReferenceAfterSetValueHandler()
		{
		}

        /// <summary>
        /// Both delegate handlers are created once per instance and reused for every change.
        /// </summary>
        private readonly IAfterSetValueHandler m_DomainHandler = new DomainKeyAfterSetValueHandler();

        private readonly IAfterSetValueHandler m_AttributeHandler = new VarBasedOnAfterSetValueHandler();

		#region IAfterSetValueHandler Members

		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			PropertyManager manager = properties as PropertyManager;
			if (manager == null)
				return;
			// Clearing the reference clears both derived properties before the old reference is
			// examined.
			if (e.Value == null)
			{
				manager.ResetProperty("DomainKey");
				manager.ResetProperty("VarBasedOn");
			}

			if (e.Value == null)
			{
				if (e.OldValue == null)
					return;

				// The old reference decides which delegated handler hears about the removal. A
				// reference of another type, or one based on BasedOnType.None, ends here.
				BasedOnReference bor = e.OldValue as BasedOnReference;
				if (bor == null)
					return;
				if (bor.BasedOn == BasedOnType.Attribute)
				{
					// The attribute is wrapped as the variable reference it would have produced,
					// so VarBasedOnAfterSetValueHandler runs as if VarBasedOn itself had changed.
					Common.Objects.Attribute a = Common.Objects.Attribute.Get(ResolverHelper.GetModel(properties), bor.ObjKey.Id);
					PropertyValueChangedArgs e2 = new PropertyValueChangedArgs(this, "VarBasedOn", null, new AttributeVariableReference(a));
					this.m_AttributeHandler.OnAfterSetValueHandler(properties, e2);
				}
				else if (bor.BasedOn == BasedOnType.Domain)
				{
					PropertyValueChangedArgs e2 = new PropertyValueChangedArgs(this, "DomainKey", null, bor.ObjKey);
					this.m_DomainHandler.OnAfterSetValueHandler(properties, e2);
				}
			}
			else
			{
				BasedOnReference bor = e.Value as BasedOnReference;
				if (bor == null)
					return;
				// Cycle checks apply only to KBObject owners and only when the reference points at
				// something.
				if (manager.Owner is KBObject && bor.BasedOn != BasedOnType.None)
				{
					if (IsCyclicDefinition((KBObject)manager.Owner, bor.ObjKey))
					{
						// A base that leads back to the object is rejected by clearing all three
						// base properties instead of applying it.
						manager.BulkResetProperties("idBasedOn", "DomainKey", "VarBasedOn");
						return;
					}
				}

				if (bor.BasedOn == BasedOnType.Attribute)
				{
					Common.Objects.Attribute a = Common.Objects.Attribute.Get(ResolverHelper.GetModel(properties), bor.ObjKey.Id);
					PropertyValueChangedArgs e2 = new PropertyValueChangedArgs(this, "VarBasedOn", new AttributeVariableReference(a), null);
					this.m_AttributeHandler.OnAfterSetValueHandler(properties, e2);
				}
				else if (bor.BasedOn == BasedOnType.Domain)
				{
					PropertyValueChangedArgs e2 = new PropertyValueChangedArgs(this, "DomainKey", bor.ObjKey, null);
					this.m_DomainHandler.OnAfterSetValueHandler(properties, e2);
				}
			}
		}

        /// <summary>
        /// Follows the DomainKey chain from basedOnKey and returns true if it reaches baseableObj's
        /// own key. Example: for domain A and candidate base B whose DomainKey is A, B is compared
        /// with A, B is loaded, A is followed and matches, so the result is true. The walk returns
        /// false when a key has no object in the model or a DomainKey is null.
        /// </summary>
        public static bool IsCyclicDefinition(KBObject baseableObj, EntityKey basedOnKey)
        {
            EntityKey key = basedOnKey;
			while (key != null)
			{
				if (baseableObj.Key == key)
					return true;

				KBObject domain = KBObject.Get(baseableObj.Model, key);
				if (domain == null)
					return false;

				key = domain.GetPropertyValue<EntityKey>("DomainKey");
			}

			return false;
		}

		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
		}

		#endregion IAfterSetValueHandler Members
	}

	public class LengthPropertyAfterSetValueHandler : IAfterSetValueHandler
	{

		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			PropertyManager manager = properties as PropertyManager;
			if (manager == null)
				return;

			// Subclasses choose the unit family by overriding GetValidUnits.
			string[] validUnits = GetValidUnits(); 

            decimal value;
            string unit;
            // Text that is invalid, or that already carries a unit, is left untouched.
            if (LengthPropertyValidator.IsValid(e.Value as string, validUnits, out value, out unit))
            {
                //if it is empty, lets put the default unit
                if (string.IsNullOrEmpty(unit))
                {
                    // A DefaultLengthUnit flag on the property definition wins over the list's
                    // first unit. The first matching flag is used and the method returns at once.
                    PropDefinition pd = manager.GetPropertyDefinition(e.Name);
                    if (pd != null)
                    {
                        foreach (KeyValuePair<string, string> flag in pd.Flags)
                        {
                            if (flag.Key == "DefaultLengthUnit")
                            {
                                unit = flag.Value;
                                // The number is rewritten with invariant formatting, so input such
                                // as " 12 " comes back as "12" followed by the unit.
                                manager.SilentSetPropertyValue(e.Name, value.ToString(CultureInfo.InvariantCulture) + unit);
                                return;
                            }
                        }
                    }
                    //if the flags arent set at all, we give the first valid unit
                    manager.SilentSetPropertyValue(e.Name, value.ToString(CultureInfo.InvariantCulture) + validUnits[0]);
                }
			}
		}

		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
		}

        /// <summary>
        /// Returns a copy of the CSS length units; the subclasses below swap in other lists and
        /// reuse the same parsing and default-unit logic.
        /// </summary>
        protected virtual string[] GetValidUnits()
        {
            return LengthPropertyValidator.GetCssValidUnits();
        }

	}

	public class SDLengthPropertyAfterSetValueHandler : LengthPropertyAfterSetValueHandler
	{
        protected override string[] GetValidUnits()
        {
            return LengthPropertyValidator.GetSDValidUnits();
        }
	}

    public class SDTransformValuePropertyAfterSetValueHandler : LengthPropertyAfterSetValueHandler
    {
        protected override string[] GetValidUnits()
        {
            return LengthPropertyValidator.GetSDTransformValidUnits();
        }
    }

    public class SDAngleValuePropertyAfterSetValueHandler : LengthPropertyAfterSetValueHandler
    {
        protected override string[] GetValidUnits()
        {
            return LengthPropertyValidator.GetSDAngleValidUnits();
        }
    }
}

namespace CaldaTro.Common.Resolvers
{
    /// <summary>
    /// Parses length-like text into a decimal and a unit taken from a fixed list per family: CSS
    /// lengths, CSS times, SD lengths, SD transforms and SD angles.
    /// </summary>
    internal static class LengthPropertyValidator
    {
        private static string[] cssValidUnits = new string[]{"px", "pt", "cm","ex", "em", "in", "mm", "pc", "%"}; 

        /// <summary>
        /// Order matters here: IsValid takes the first listed unit found anywhere in the text, so
        /// "500ms" splits as 500 and "ms", while with "s" first it would split as "500m" and fail.
        /// </summary>
        private static string[] cssTimeUnits = new string[] { "ms", "s" };

        /// <summary>
        /// The getters hand out clones, so callers cannot change the shared static lists that
        /// IsValid reads.
        /// </summary>
        internal static string[] GetCssValidUnits()
        {
            return cssValidUnits.Clone() as string[];
        }

        internal static string[] GetCssTimeValidUnits()
        {
            return cssTimeUnits.Clone() as string[];
        }

        private static string[] sdValidUnits = new string[] { "dip" }; 

        private static string[] sdTransformValidUnits = new string[] { "dip", "%"}; 

        private static string[] sdAngleUnits = new string[] { "º" };

        internal static string[] GetSDValidUnits()
        {
            return sdValidUnits.Clone() as string[]; 
        }

        internal static string[] GetSDTransformValidUnits()
        {
            return sdTransformValidUnits.Clone() as string[]; 
        }

        internal static string[] GetSDAngleValidUnits()
        {
            return sdAngleUnits.Clone() as string[];
        }

        internal static bool IsCssValid(string property, out decimal lengthValue, out string lengthUnit)
        {
            return IsValid(property, cssValidUnits, out lengthValue, out lengthUnit);
        }

        internal static bool IsCssTimeValid(string property, out decimal lengthValue, out string lengthUnit)
        {
            return IsValid(property, cssTimeUnits, out lengthValue, out lengthUnit);
        }

        internal static bool IsSDValid(string property, out decimal lengthValue, out string lengthUnit)
        {
            return IsValid(property, sdValidUnits, out lengthValue, out lengthUnit);
        }

        internal static bool IsSDTransformValid(string property, out decimal lengthValue, out string lengthUnit)
        {
            return IsValid(property, sdTransformValidUnits, out lengthValue, out lengthUnit);
        }

        internal static bool IsSDAngleValid(string property, out decimal angle, out string unit)
        {
            return IsValid(property, sdAngleUnits, out angle, out unit);
        }

        /// <summary>
        /// Returns true when the text is a number, optionally followed by one of validUnits.
        /// lengthValue and lengthUnit stay 0 and "" unless parsing sets them.
        /// </summary>
        internal static bool IsValid(string property, string[] validUnits, out decimal lengthValue, out string lengthUnit)
        {
            lengthValue = 0;
            lengthUnit = "";

            //first we look for one of the valid units; if none is present, only the number is checked
            int indexOfUnit = -1;
            // The search stops at the first unit in list order that occurs anywhere in the text,
            // ignoring case, so list order decides between units that share letters.
            for(int i = 0; i < validUnits.Length && indexOfUnit == -1; i++)
                indexOfUnit = property.IndexOf(validUnits[i], StringComparison.InvariantCultureIgnoreCase);

            if (indexOfUnit != -1)
            {
                // Example with CSS units: "12 PT" finds "pt" at index 3, the number part "12"
                // parses, and the unit part "PT" matches "pt". The result is true with 12 and "PT"
                // as typed.
                string propertyValue = property.Substring(0, indexOfUnit).Trim();
                bool isValidNumber = decimal.TryParse(propertyValue, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out lengthValue);

                string propertyUnit = property.Substring(indexOfUnit).Trim();
                //i have a valid unit and a valid number
                bool isValidUnit = false;
                for (int i = 0; i < validUnits.Length && !isValidUnit; i++)
                {
                    // The unit part must equal a listed unit apart from case, so trailing text
                    // such as "12px solid" leaves the unit unmatched and the result false.
                    isValidUnit = (string.Compare(validUnits[i], propertyUnit, StringComparison.InvariantCultureIgnoreCase) == 0);
                    if (isValidUnit)
                        lengthUnit = propertyUnit;
                }
                return (isValidNumber && (isValidUnit || propertyUnit.Length == 0));
            }
            // With no unit at all, the whole trimmed text must parse; "12" gives true with an
            // empty unit, which is the case LengthPropertyAfterSetValueHandler completes.
            string numberValue = property.Trim();
            bool isValidValue = decimal.TryParse(numberValue, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out lengthValue);
            return isValidValue;

        }
    }
}

namespace CaldaTro.Common.Resolvers.Handlers
{
    public class CompositeTypeAfterSetValueHandler : IAfterSetValueHandler
	{
		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			CompositeType type = e.Value as CompositeType;
			// When serializing the parts no longer reproduces StringValue, the parts are rebuilt
			// from StringValue through Set.
			if (type != null)
				if (type.Serialize() != type.StringValue)
					type.Set(type.StringValue);
		}

		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			// On reset, the previous composite instance is reset as well, so its parts do not keep
			// stale values.
			CompositeType type = e.OldValue as CompositeType;
			if (type != null)
				type.Reset();
		}
	}
}
