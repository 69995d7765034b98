using System;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Objects.Themes;
using CaldaTro.Common.Parts;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Patterns.WorkWithDevices.Helpers;

namespace Jalnora.Patterns.WorkWithDevices.Custom {

	/// <summary>
	/// Attribute type converter that converts att or promt references to text. 
	/// Instance and Mapping values are converted by name, Code values by their object data.
	/// </summary>
	public class LayoutDataItemAttributeTypeConverter : IPatternCustomTypeConverter {

		/// <summary>
		/// Convert from variable name text to the CustomType value
		/// </summary>
		/// <param name="element">The <see cref="PatternInstanceElement"/> to which the <see cref="AttributeVariableReference"/> is resolved.</param>
		/// <param name="attribute">The specification attribute the element defines.</param>
		/// <param name="source">Conversion source.</param>
		/// <param name="strValue">The variable name.</param>
		/// <returns>A <see cref="AttributeVariableReference"/> for the given name, or <c>null</c> when the name does not correspond with a defined attribute or variable.</returns>
		public virtual object FromString(PatternInstanceElement element, SpecificationAttribute attribute, CustomTypeConversion source, string strValue) {
			if (strValue != null) {
				KBModel model = element.Instance.Model;
				VariablesPart variables = AttributeVariableHelper.GetVariablesPart(element);
				CaldaTro.Common.Parts.StructurePart structure = AttributeVariableHelper.GetStructurePart(element);
				// Instance and Mapping resolve by name, while Code and Storage resolve by the stored
				// object data that ToString writes for them. Any other source falls through to null.
				if (source == CustomTypeConversion.Instance || source == CustomTypeConversion.Mapping) {
					return ControlAttVarReference.FromAttributeVariableReference(AttributeVariableConverter.GetAttVarByName(strValue, model, variables, structure));
				} else if (source == CustomTypeConversion.Code || source == CustomTypeConversion.Storage) {
					return ControlAttVarReference.FromAttributeVariableReference(AttributeVariableConverter.ConvertFromAttID(strValue, model, variables, structure));
				}
			}
			return null;
		}

		/// <summary>
		/// Convert from the custom type to a string
		/// </summary> 
		/// <param name="element">The <see cref="PatternInstanceElement"/> to which the <see cref="AttributeVariableReference"/> is resolved.</param>
		/// <param name="attribute">The specification attribute the element defines.</param>
		/// <param name="target">Conversion target.</param>
		/// <param name="value">The custom type value.</param>
		/// <returns>The <see cref="AttributeVariableReference"/> name when it is defined, or <c>null</c> otherwise.</returns>
		public virtual string ToString(PatternInstanceElement element, SpecificationAttribute attribute, CustomTypeConversion target, object value) {
			// Anything that is not an AttributeVariableReference, including null, has no text
			// form.
			AttributeVariableReference attVar = value as AttributeVariableReference;
			if (attVar == null) {
				return null;
			}
			if (target == CustomTypeConversion.Instance || target == CustomTypeConversion.Mapping) {
				return attVar.Name;
			} else if (target == CustomTypeConversion.Code || target == CustomTypeConversion.Storage) {
				return attVar.ObjData;
			}
			return null;
		}
	}

	/// <summary>
	/// Converter for layout filter attributes
	/// </summary>
	public class LayoutFilterAttributeTypeConverter : LayoutDataItemAttributeTypeConverter {
		private const string ATT_ID_PREFIX = "att:";

		/// <summary>
		/// Convert from variable name text to the CustomType value
		/// </summary>
		/// <param name="element">The <see cref="PatternInstanceElement"/> to which the <see cref="AttributeVariableReference"/> is resolved.</param>
		/// <param name="attribute">The specification attribute the element defines.</param>
		/// <param name="source">Conversion source.</param>
		/// <param name="strValue">The variable name.</param>
		/// <returns>A <see cref="AttributeVariableReference"/> for the given name, or <c>null</c> when the name does not correspond with a defined attribute or variable.</returns>
		public override object FromString(PatternInstanceElement element, SpecificationAttribute attribute, CustomTypeConversion source, string strValue) {
			// Mapping text may carry the attribute prefix; it is stripped so the base converter
			// can look the reference up by its plain name.
			if (source == CustomTypeConversion.Mapping) {
				if (strValue != null && strValue.StartsWith(AttributeReferenceOrVariable.ATT_PREFIX)) {
					strValue = strValue.Substring(AttributeReferenceOrVariable.ATT_PREFIX.Length);
				}
			} else if (source == CustomTypeConversion.Code) {
				// Code text with the attribute prefix is rewritten to the "att:" form that
				// ConvertFromAttID reads. Other sources pass through unchanged.
				if (strValue != null && strValue.StartsWith(AttributeReferenceOrVariable.ATT_PREFIX)) {
					strValue = ATT_ID_PREFIX + strValue.Substring(AttributeReferenceOrVariable.ATT_PREFIX.Length);
				}
			}
			// The base result is rewrapped as an AttributeReferenceOrVariable around the same
			// typed object, so filter properties hold that type. A null lookup stays null.
			AttributeVariableReference attVar = base.FromString(element, attribute, source, strValue) as AttributeVariableReference;
			if (attVar != null) {
				return new AttributeReferenceOrVariable(attVar.TypedObject);
			}
			return attVar;
		}

		/// <summary>
		/// Convert from the custom type to a string
		/// </summary> 
		/// <param name="element">The <see cref="PatternInstanceElement"/> to which the <see cref="AttributeVariableReference"/> is resolved.</param>
		/// <param name="attribute">The specification attribute the element defines.</param>
		/// <param name="target">Conversion target.</param>
		/// <param name="value">The custom type value.</param>
		/// <returns>The <see cref="AttributeVariableReference"/> name when it is defined, or <c>null</c> otherwise.</returns>
		public override string ToString(PatternInstanceElement element, SpecificationAttribute attribute, CustomTypeConversion target, object value) {
			// This reverses FromString. Mapping output gets the attribute prefix only for
			// attributes, so variables stay bare names; Code output swaps the "att:" form back to
			// the attribute prefix.
			string strValue = base.ToString(element, attribute, target, value);
			if (target == CustomTypeConversion.Mapping) {
				AttributeVariableReference attVar = value as AttributeVariableReference;
				if (attVar != null) {
					if (attVar.IsAttribute) {
						// If the base returned null, this still yields the bare prefix, because
						// concatenating null gives an empty string.
						return AttributeReferenceOrVariable.ATT_PREFIX + strValue;
					}
				}
			} else if (target == CustomTypeConversion.Code) {
				if (strValue != null && strValue.StartsWith(ATT_ID_PREFIX)) {
					return AttributeReferenceOrVariable.ATT_PREFIX + strValue.Substring(ATT_ID_PREFIX.Length);
				}
			}
			return strValue;
		}
	}

	/// <summary>
	/// Resolves the default theme class of a layout element
	/// </summary>
	public class ClassResolvers : IDefaultResolver {
		private const string TABLE_DETAIL = "TableDetail";
		private const string TABLE_SECTION = "TableSection";

		private const string AUDIO_ATT = "AudioAttribute";
		private const string VIDEO_ATT = "VideoAttribute";
		private const string IMAGE_ATT = "ImageAttribute";
		private const string IMAGE_ATT_READONLY = "ReadonlyImageAttribute";
		private const string ATT_READONLY = "ReadonlyAttribute";

		/// <summary>
		/// Method that retrieves the default value of the resolver.
		/// </summary>
		/// <param name="properties">IPropertyBag of the searched value.</param>
		/// <param name="value">The value obtained.</param>
		/// <returns>A boolean value indicating if the default value was obtained.</returns>
		public virtual bool GetDefaultValue(IPropertyBag properties, out object value) {
			value = null;

			KBModel model = PropertyContextHelper.GetModel(properties);
			PatternInstanceElement element = PatternResolverHelper.GetElement(properties);

			if (model == null || element == null) {
				return false;
			}

			// The lookups are ordered from most to least specific: the panel class for tables
			// under Detail or Section, then the data-item class, then the base class from the
			// specification attribute. The first non-null result wins.
			string defaultClass = GetPanelClass(element); // get table detail/section panel class
			if (defaultClass == null) {
				defaultClass = GetAttributeClass(element); // get attr specific class
				if (defaultClass == null) {
					SpecificationAttribute attribute = element != null ? GetSpecificationAttribute(element) : null; 
					defaultClass = WorkWithDevicesReferenceHelper.GetBaseClass(element, attribute);
				}
			}

			if (defaultClass != null) {
				// The class name is always wrapped in a reference, so success depends on the value
				// being non-null, not on the class existing in the model.
				value = new PatternThemeClassReference(ThemeClass.Get(model, defaultClass));
			}

			return (value != null);
		}

		private static string GetPanelClass(PatternInstanceElement element) {
			// This applies only to non-web table elements placed directly in a Layout, where the
			// Layout's own parent is a Detail or Section. Any other grandparent type gets no panel
			// class.
			if (!WebLayoutHandler.IsWebLayout(element) && LayoutReferenceHelper.IsTableElement(element) && element.Parent != null && element.Parent.Type == "Layout" && element.Parent.Parent != null) {
				switch (element.Parent.Parent.Type) {
					case "Detail": return TABLE_DETAIL;
					case "Section": return TABLE_SECTION;
				}
			}
			return null;
		}

		private static string GetAttributeClass(PatternInstanceElement element) {
			if (element != null) {
				if (element.Type == "LayoutDataItem" || element.Type == "LayoutSimpleGridItem") {
					if (WebLayoutHandler.IsWebLayout(element)) {
						// The readonly flag is compared as the text "True", so any other spelling
						// counts as editable.
						bool isReadonly = element.Attributes.GetPropertyValue<string>("readonly") == "True";
						ITypedObject theParent = LayoutReferenceHelper.GetBaseOnDataType(element);
						if (theParent != null) {
							// A theme class set on the underlying attribute or domain takes
							// priority over the type-based defaults that follow.
							object themeClass = PropertyAccessor.GetValue(theParent, "ATTThemeClass");
							if (themeClass != null) {
								TypeDescriptorContext context = new TypeDescriptorContext(null, element.Attributes);
								string themeClassString = new ThemeClassReferenceListConverter().ConvertToString(context, themeClass);
								if (!string.IsNullOrEmpty(themeClassString)) {
									return themeClassString;
								}
							}
							// Audio and video have their own class whether or not the item is
							// readonly.
							if (theParent.Type == global::CaldaTro.Common.eDBType.AUDIO) {
								return AUDIO_ATT;
							}
							if (theParent.Type == global::CaldaTro.Common.eDBType.VIDEO) {
								return VIDEO_ATT;
							}
							if (theParent.Type == global::CaldaTro.Common.eDBType.BITMAP) {
								AttributeVariableReference att = element.Attributes.GetPropertyValue<AttributeVariableReference>("attribute");
								// A bitmap gets an image class only when it is bound to an
								// attribute. A bitmap variable falls through to null, even when it
								// is readonly.
								if (att != null && att.IsAttribute) {
									if (!isReadonly) {
										return IMAGE_ATT;
									}
									return IMAGE_ATT_READONLY;
								}
							} else if (isReadonly) {
								return ATT_READONLY;
							}
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Gets the specification attribute.
		/// </summary>
		/// <param name="element">The element.</param>
		/// <returns></returns>
		public virtual SpecificationAttribute GetSpecificationAttribute(PatternInstanceElement element) {
			// This takes the first specification attribute whose lowercase name ends in "class".
			// Subclasses override it to name the attribute exactly.
			return Array.Find(element.Specification.Attributes, att => att.Name.ToLower().EndsWith("class"));
		}

		/// <summary>
		/// Method that retrieves the dependencies of the resolver.
		/// </summary>
		/// <returns>The dependencies names. Null otherwise.</returns>
		public string[] GetDependencies() {
			return null;
		}
	}

	/// <summary>
	/// Resolver for Form classes
	/// </summary>
	public class FormClassResolvers : ClassResolvers, IApplyResolver {

		/// <summary>
		/// Method that retrieves the default value of the resolver.
		/// </summary>
		/// <param name="properties">IPropertyBag of the searched value.</param>
		/// <param name="value">The value obtained.</param>
		/// <returns>A boolean value indicating if the default value was obtained.</returns>
		public override bool GetDefaultValue(IPropertyBag properties, out object value) {
			value = null;

			KBModel model = PropertyContextHelper.GetModel(properties);
			if (model != null) {
				// The Form class is returned whenever a model is available, with no check of the
				// element.
				value = new PatternThemeClassReference(ThemeClass.Get(model, "Form"));
				return true;
			}

			return false;
		}

		/// <summary>
		/// Determines whether this instance is applicable for the specified bag, only for children of the layout element.
		/// </summary>
		/// <param name="properties">IPropertyBag to check.</param>
		/// <returns>
		///   <c>true</c> if the instance is applicable for the specified bag; otherwise, <c>false</c>.
		/// </returns>
		public bool IsApplicable(IPropertyBag properties) {
			// This applies only when the bag belongs to a pattern element's attributes, and only
			// when that element sits directly under a Layout.
			if (properties is PropertyManager && ((PropertyManager)properties).Owner is PatternInstanceElementAttributes) {
				PatternInstanceElement element = ((PatternInstanceElementAttributes)((PropertyManager)properties).Owner).Element;
				if (element.Parent != null && element.Parent.Type == "Layout") {
					return true;
				}
			}
			return false;
		}
	}

	/// <summary>
	/// Help to obtain the action default value
	/// </summary>
	public class ActionClassResolvers : ClassResolvers {

		/// <summary>
		/// Method that retrieves the default value of the resolver.
		/// </summary>
		/// <param name="properties">IPropertyBag of the searched value.</param>
		/// <param name="value">The value obtained.</param>
		/// <returns>A boolean value indicating if the default value was obtained.</returns>
		public override bool GetDefaultValue(IPropertyBag properties, out object value) {
			PatternInstanceElement element = PatternResolverHelper.GetElement(properties);
			// When the flag is set, actions inside an action bar get a reference built with a true
			// argument instead of a named class. All other actions use the base resolution.
			if (HiddenFeatureFlag.AddDefaultClassToActionBarControls && element.Parent != null && element.Parent.Type == "LayoutActionBar") {
				value = new PatternThemeClassReference(true);
				return true;
			}
			return base.GetDefaultValue(properties, out value);
		}
	}

	/// <summary>
	/// Help to obtain the link control class
	/// </summary>
	public class LinkClassResolver : ClassResolvers {

		/// <summary>
		/// Gets the specification attribute.
		/// </summary>
		/// <param name="element">The element.</param>
		/// <returns></returns>
		public override SpecificationAttribute GetSpecificationAttribute(PatternInstanceElement element) {
			return element.Specification.FindAttribute("linkClass");
		}
	}

	/// <summary>
	/// Help to obtain the EmptyDataSetBackgroundClass
	/// </summary>
	public class EmptyDataSetBackgroundClassResolver : ClassResolvers {

		/// <summary>
		/// Gets the specification attribute.
		/// </summary>
		/// <param name="element">The element.</param>
		/// <returns></returns>
		public override SpecificationAttribute GetSpecificationAttribute(PatternInstanceElement element) {
			return element.Specification.FindAttribute("emptyDataSetBackgroundClass");
		}
	}

	/// <summary>
	/// Help to obtain the EmptyDataSetTextClass
	/// </summary>
	public class EmptyDataSetTextClassResolver : ClassResolvers {

		/// <summary>
		/// Gets the specification attribute.
		/// </summary>
		/// <param name="element">The element.</param>
		/// <returns></returns>
		public override SpecificationAttribute GetSpecificationAttribute(PatternInstanceElement element) {
			return element.Specification.FindAttribute("emptyDataSetTextClass");
		}
	}

	/// <summary>
	/// Help to obtain the LayoutTab selected, unselected class
	/// </summary>
	public abstract class TabPageClassResolvers : IDefaultResolver {
		private const string TAB_PAGE_SELECTED = "TabPageSelected";
		private const string TAB_PAGE_UNSELECTED = "TabPageUnselected";

		/// <summary>
		/// Gets a value indicating whether this instance is select class.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is select class; otherwise, <c>false</c>.
		/// </value>
		protected abstract bool IsSelectClass { get; }

		/// <summary>
		/// Gets the default from theme.
		/// </summary>
		/// <param name="properties">The properties.</param>
		/// <param name="tabElementType">Type of the tab element.</param>
		/// <param name="tabClassPropName">Name of the tab class prop.</param>
		/// <param name="pageClassPropName">Name of the page class prop.</param>
		/// <returns></returns>
		public static object GetDefaultFromTheme(IPropertyBag properties, string tabElementType, string tabClassPropName, string pageClassPropName) {
			PatternInstanceElement element = PatternResolverHelper.GetElement(properties);

			// The theme is consulted only when the parent tab element has its own class set.
			if (element.Parent != null && element.Parent.Type == tabElementType) {
				PatternThemeClassReference tabThemeClass = element.Parent.Attributes.GetPropertyValue<PatternThemeClassReference>(tabClassPropName);
				if (tabThemeClass != null) {
					Theme theme = ThemeClassWWTypeEditor.GetThemeForElement(element);
					if (theme != null) {
						// This returns the page class from the first style that has an entity,
						// even when that property is null. The remaining styles are not examined.
						foreach (ThemeStyle themestyle in theme.ThemeStyles.GetAllStyles()) {
							if (themestyle.Entity != null) {
								PatternThemeClassReference result = themestyle.GetPropertyValue<PatternThemeClassReference>(pageClassPropName);
								return result;
							}
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Method that retrieves the default value of the resolver.
		/// </summary>
		/// <param name="properties">IPropertyBag of the searched value.</param>
		/// <param name="value">The value obtained.</param>
		/// <returns>A boolean value indicating if the default value was obtained.</returns>
		public bool GetDefaultValue(IPropertyBag properties, out object value) {
			// The theme value comes first. If it is absent, the fixed selected or unselected class
			// is looked up in the model.
			string pageClassPropName = IsSelectClass ? "ThemeSelectedTabPageClassReference" : "ThemeUnselectedTabPageClassReference";
			value = GetDefaultFromTheme(properties, "LayoutTab", "class", pageClassPropName);
			if (value != null) {
				return true;
			}

			PatternInstanceElement element = PatternResolverHelper.GetElement(properties);

			if (element != null) {
				ThemeClass themeClass = IsSelectClass ? ThemeClass.Get(element.InstancePart.Model, TAB_PAGE_SELECTED) : ThemeClass.Get(element.InstancePart.Model, TAB_PAGE_UNSELECTED);

				// A class missing from the model gives no default, rather than a reference to
				// nothing.
				if (themeClass != null) {
					value = new PatternThemeClassReference(themeClass);
				} else {
					value = null;
				}
			}

			return (value != null);
		}

		/// <summary>
		/// Method that retrieves the dependencies of the resolver.
		/// </summary>
		/// <returns>The dependencies names. Null otherwise.</returns>
		public string[] GetDependencies() {
			// This is recomputed when the parent-facing "class" property changes, because the
			// theme lookup depends on it.
			return new string[] { "class" };
		}
	}

	/// <summary>
	/// Help to obtain the LayoutTab selected class
	/// </summary>
	public class SelectedClassResolvers : TabPageClassResolvers {

		/// <summary>
		/// Gets a value indicating whether this instance is select class.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is select class; otherwise, <c>false</c>.
		/// </value>
		protected override bool IsSelectClass {
			get { return true; }
		}
	}

	public class UnselectedClassResolvers : TabPageClassResolvers {

		/// <summary>
		/// Gets a value indicating whether this instance is select class.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is select class; otherwise, <c>false</c>.
		/// </value>
		protected override bool IsSelectClass {
			get { return false; }
		}
	}
}
