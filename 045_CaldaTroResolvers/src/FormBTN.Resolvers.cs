/*
 * Supplies design-time rules for a form button's properties as one small resolver class per
 * property, named after that property. Each resolver implements only the interfaces it needs: a
 * default value, visibility, read-only state, validity, applicability or a list of allowed values.
 * Their answers come from comparing other properties in the property bag, such as "FormType",
 * "Type" and "AutoResize", or context entries such as "UserMode" and "AttType", against fixed
 * values; a result of 0 counts as a match. Every resolver shares one lazily created resource
 * manager through the common base class. GetDependencies returns the property names each resolver
 * lists, or null when it lists none.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	#region Resource Resolver Class

	/// <summary>
	/// Base class for every resolver below, supplying the resource manager required by
	/// IResourceManagerResolver.
	/// </summary>
	internal class FORMBTNResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static and declared on this non-generic base, so one instance is shared by all
		/// subclasses. The first subclass to call GetResourceManager fixes the assembly used for
		/// every later call.
		/// </summary>
		static System.Resources.ResourceManager	m_ResourceManager;

		/// <summary>
		/// Creates the manager on the first call and returns the cached instance after that.
		/// </summary>
		public System.Resources.ResourceManager GetResourceManager()
		{
			if(m_ResourceManager == null)
			{
				// base.GetType() gives the runtime subclass, whose assembly is the one holding the
				// "CaldaTro.Resolvers.Resources" resources.
				m_ResourceManager = new System.Resources.ResourceManager(@"CaldaTro.Resolvers.Resources", base.GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}

	#endregion

	#region Resolver Classes

	/// <summary>
	/// Sets the default of 51 for its property and hides it from view in every case.
	/// </summary>
	internal sealed class FORMBTNHelpKeywordResolver: FORMBTNResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 51;
			return true;
		}

		/// <summary>
		/// Returns false whatever the bag holds, so the property is never shown.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies() {return null;}
	
	}

	/// <summary>
	/// Only hides its property; it supplies no default value and no other rule.
	/// </summary>
	internal sealed class FORMBTNFormTypeResolver: FORMBTNResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies() {return null;}
	}

	/// <summary>
	/// Applies only in WYSIWYG mode, the opposite of the tag resolver below.
	/// </summary>
	internal sealed class FORMBTNNameResolver: FORMBTNResourceResolverBase, IApplyResolver
	{
		/// <summary>
		/// Returns true only when the "UserMode" context entry compares equal to WYSIWYG; any other
		/// mode gives false.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if(base.TypedCompareFromContext<DesignTimeMode>(propertyBag, "UserMode", DesignTimeMode.WYSIWYG) == 0)
				return true;
			return false;
		}

		public string[] GetDependencies() {return null;}
	}

	/// <summary>
	/// Applies only when "UserMode" is NoWYSIWYG.
	/// </summary>
	internal sealed class FORMBTNTagResolver: FORMBTNResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if(base.TypedCompareFromContext<DesignTimeMode>(propertyBag, "UserMode", DesignTimeMode.NoWYSIWYG) == 0)
				return true;
			return false;
		}

		public string[] GetDependencies() {return null;}
	}

	/// <summary>
	/// The caption itself is always hidden. Its dependency list names the caption expression and
	/// the event, which have their own resolvers below.
	/// </summary>
	internal sealed class FORMBTNCaptionResolver: FORMBTNResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		/// <summary>
		/// One shared static array is returned to every caller, so a change made to it would be
		/// seen by all instances.
		/// </summary>
		private static string[] m_dependencies = new string[] {"CaptionExpression", "Event"};

		public string[] GetDependencies() { return m_dependencies;}
	}

	/// <summary>
	/// A new button's caption expression defaults to the literal text "Button".
	/// </summary>
	internal sealed class FORMBTNCaptionExpressionResolver: FORMBTNResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Button";
			return true;
		}

		public string[] GetDependencies() {return null;}
	}

	/// <summary>
	/// Defaults the event to "Enter" and rejects values that compare equal to null.
	/// </summary>
	internal sealed class FORMBTNEventResolver: FORMBTNResourceResolverBase, IDefaultResolver, IValidResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Enter";
			return true;
		}

		/// <summary>
		/// Returns false whenever Compare reports the value equal to null, and true for any other
		/// value.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if(Compare(propertyBag, value, null) == 0)
				return false;
			if(Compare(propertyBag, value  , null) == 0)
				return false;
			return true;
		}

		public string[] GetDependencies() {return null;}
	}

	/// <summary>
	/// Chooses between two button types, keeps the first as the default, and applies only in
	/// WYSIWYG mode.
	/// </summary>
	internal sealed class FORMBTNTypeResolver: FORMBTNResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		/// <summary>
		/// Maps each stored number to its display name: 0 is "Text" and 1 is "Image". The name and
		/// value lookups below search this same array.
		/// </summary>
		static ValuesItem[]		m_values = 
									 {
										 new ValuesItem(0, "Text")
										,new ValuesItem(1, "Image")
									 };

		/// <summary>
		/// The default of 0 matches the "Text" entry in m_values.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 0;
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if(base.TypedCompareFromContext<DesignTimeMode>(propertyBag, "UserMode", DesignTimeMode.WYSIWYG) == 0)
				return true;
			return false;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values;}
		/// <summary>
		/// Turns a display name into its stored value through the base-class lookup over m_values;
		/// GetNameFromValue does the reverse.
		/// </summary>
		public object GetValueFromName(string name) { return base.GetValue(m_values, name);}
		public string GetNameFromValue(object value) { return base.GetName(m_values, value);}
		/// <summary>
		/// Returning false means only one entry can be chosen at a time.
		/// </summary>
		public bool GetNonExclusiveValuesSupported() { return false;}
		public string[] GetDependencies() {return null;}
	}

	/// <summary>
	/// Locks the image property whenever the button type is Text.
	/// </summary>
	internal sealed class FORMBTNImageResolver: FORMBTNResourceResolverBase, IReadOnlyResolver
	{
		private static string[] m_dependencies = new string[] {"Type"};

		/// <summary>
		/// When "Type" compares equal to eButtonType.Text the image is read-only; any other type
		/// leaves it editable.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if(base.TypedCompare<eButtonType>(propertyBag, "Type", eButtonType.Text) == 0)
				return true;
			return false;
		}

		public string[] GetDependencies() {return m_dependencies;}
	}

	/// <summary>
	/// Applies only in NoWYSIWYG mode.
	/// </summary>
	internal sealed class FORMBTNDefaultResolver: FORMBTNResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if(base.TypedCompareFromContext<DesignTimeMode>(propertyBag, "UserMode", DesignTimeMode.NoWYSIWYG) == 0)
				return true;
			return false;
		}

		public string[] GetDependencies() {return null;}
	}

	/// <summary>
	/// Applies the tooltip only when the form type is something other than "Text".
	/// </summary>
	internal sealed class FORMBTNTooltipResolver: FORMBTNResourceResolverBase, IApplyResolver
	{
		private static string[] m_dependencies = new string[] {"FormType"};
		
		/// <summary>
		/// A "FormType" of "Text" gives false; any other string gives true.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if(base.TypedCompare<string>(propertyBag, "FormType", "Text") != 0)
				return true;
			return false;
		}
		
		public string[] GetDependencies() { return m_dependencies;}
	}
	
	/// <summary>
	/// Always hidden, while listing "Image" as its one dependency; the height resolver below
	/// follows the same pattern.
	/// </summary>
	internal sealed class FORMBTNImageWidthResolver: FORMBTNResourceResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] {"Image"};
		
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		
		public string[] GetDependencies() { return m_dependencies;}
	}
	
	internal sealed class FORMBTNImageHeightResolver: FORMBTNResourceResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] {"Image"};
		
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		
		public string[] GetDependencies() { return m_dependencies;}
	}

	/// <summary>
	/// Defaults to false and is never shown; the style resolver below does the same.
	/// </summary>
	internal sealed class FORMBTNFromDefaultResolver: FORMBTNResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies() {return null;}
	}

	internal sealed class FORMBTNFromStyleResolver: FORMBTNResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies() {return null;}
	}

	internal sealed class FORMBTNEnabledResolver: FORMBTNResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if(base.TypedCompareFromContext<DesignTimeMode>(propertyBag, "UserMode", DesignTimeMode.NoWYSIWYG) == 0)
				return true;
			return false;
		}

		public string[] GetDependencies() {return null;}
	}

	/// <summary>
	/// Defaults visibility to true and decides in which modes the property applies.
	/// </summary>
	internal sealed class FORMBTNvisibleResolver: FORMBTNResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		/// <summary>
		/// True in NoWYSIWYG mode. In WYSIWYG mode it is true only when the "idIsSDControl" context
		/// entry is also true; for example, WYSIWYG with idIsSDControl false gives false.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if(
				(base.TypedCompareFromContext<DesignTimeMode>(propertyBag, "UserMode", DesignTimeMode.NoWYSIWYG) == 0) ||
			    ((base.TypedCompareFromContext<bool>(propertyBag, "idIsSDControl", true) == 0) &&
				(base.TypedCompareFromContext<DesignTimeMode>(propertyBag, "UserMode", DesignTimeMode.WYSIWYG) == 0))
			)
				return true;
			return false;
		}

		public string[] GetDependencies() {return null;}
	}

	/// <summary>
	/// Defaults the back color, hides it for several attribute types, and applies it only outside
	/// the "Text" form type.
	/// </summary>
	internal sealed class FORMBTNBackColorResolver: FORMBTNResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		private static string[] m_dependencies = new string[] {"AttID", "FormType"};
		
		/// <summary>
		/// ColorConverter parses "Control" as a named system color, and the boxed Color becomes the
		/// default. A new converter is built on every call.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = new System.Drawing.ColorConverter().ConvertFromInvariantString("Control");
			return true;
		}

		/// <summary>
		/// Each early return hides the property: DateTime or Boolean attribute types, an abstract
		/// layout control in WYSIWYG mode, or the Choice type. The checks run in this order.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{			
			if(
				(base.TypedCompareFromContext<eAttribType>(propertyBag, "AttType", eAttribType.DateTime) == 0) ||
				(base.TypedCompareFromContext<eAttribType>(propertyBag, "AttType", eAttribType.Boolean) == 0) 
			)
				return false;

			if(
				(base.TypedCompareFromContext<bool>(propertyBag, "IsAbstractLayoutControl", true) == 0) &&
				(base.TypedCompareFromContext<DesignTimeMode>(propertyBag, "UserMode", DesignTimeMode.WYSIWYG) == 0) 
			)
				return false;

			if(base.TypedCompareFromContext<eAttribType>(propertyBag, "AttType", eAttribType.Choice) == 0)
				return false;

			// Because the expression ends in "&& false", any bag that gets this far also gets
			// false, so the method returns false for every input.
			return (base.TypedCompareFromContext<eAttribType>(propertyBag, "AttType", eAttribType.RichText) == 0) && false;
		}

		/// <summary>
		/// Applies for any "FormType" other than "Text".
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if(base.TypedCompare<string>(propertyBag, "FormType", "Text") != 0)
				return true;
			return false;
		}
		
		public string[] GetDependencies() { return m_dependencies;}
	}

	/// <summary>
	/// Follows the same visibility and applicability rules as the back color resolver, with
	/// "WindowText" as the default color.
	/// </summary>
	internal sealed class FORMBTNForeColorResolver: FORMBTNResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{	
		private static string[] m_dependencies = new string[] {"AttID", "FormType" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = new System.Drawing.ColorConverter().ConvertFromInvariantString("WindowText");
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{

			if(
				(base.TypedCompareFromContext<eAttribType>(propertyBag, "AttType", eAttribType.DateTime) == 0) ||
				(base.TypedCompareFromContext<eAttribType>(propertyBag, "AttType", eAttribType.Boolean) == 0) 
			)
				return false;

			if(
				(base.TypedCompareFromContext<bool>(propertyBag, "IsAbstractLayoutControl", true) == 0) &&
				(base.TypedCompareFromContext<DesignTimeMode>(propertyBag, "UserMode", DesignTimeMode.WYSIWYG) == 0) 
			)
				return false;

			if(base.TypedCompareFromContext<eAttribType>(propertyBag, "AttType", eAttribType.Choice) == 0)
				return false;

			return (base.TypedCompareFromContext<eAttribType>(propertyBag, "AttType", eAttribType.RichText) == 0) && false;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if(base.TypedCompare<string>(propertyBag, "FormType", "Text") != 0)
				return true;
			return false;
		}

		public string[] GetDependencies() { return m_dependencies;}
	}

	/// <summary>
	/// Defaults fill to true. Its visibility checks are the same as the color resolvers' checks,
	/// except that the abstract-layout-control test is absent.
	/// </summary>
	internal sealed class FORMBTNFillResolver: FORMBTNResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		private static string[] m_dependencies = new string[] {"AttID", "FormType"};
		
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(
				(base.TypedCompareFromContext<eAttribType>(propertyBag, "AttType", eAttribType.DateTime) == 0) ||
				(base.TypedCompareFromContext<eAttribType>(propertyBag, "AttType", eAttribType.Boolean) == 0) 
			)
				return false;


			if(base.TypedCompareFromContext<eAttribType>(propertyBag, "AttType", eAttribType.Choice) == 0)
				return false;

			return (base.TypedCompareFromContext<eAttribType>(propertyBag, "AttType", eAttribType.RichText) == 0) && false;
		}

		/// <summary>
		/// Both conditions must hold: WYSIWYG mode and a "FormType" other than "Text".
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{			
			if((base.TypedCompareFromContext<DesignTimeMode>(propertyBag, "UserMode", DesignTimeMode.WYSIWYG) == 0) && 
				(base.TypedCompare<string>(propertyBag, "FormType", "Text") != 0))
				return true;
			return false;
		}

		public string[] GetDependencies() { return m_dependencies;}
	}

	/// <summary>
	/// Defaults the border width to 1 and applies it only outside the "Text" form type.
	/// </summary>
	internal sealed class FORMBTNBorderWidthResolver: FORMBTNResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{	
		private static string[] m_dependencies = new string[] {"FormType" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 1;
			return true;
		}

		/// <summary>
		/// The BorderStyle comparison runs first, but the "&amp;&amp; false" makes the result false
		/// for every input.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return (
					(base.TypedCompareFromContext<eBorderStyle>(propertyBag, "BorderStyle", eBorderStyle.None) != 0) &&
					false
			);
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if(base.TypedCompare<string>(propertyBag, "FormType", "Text") != 0)
				return true;
			return false;
		}

		public string[] GetDependencies() { return m_dependencies;}
	}

	/// <summary>
	/// Picks a default font string from the form type and applies the font only in WYSIWYG mode
	/// outside the "Text" form type.
	/// </summary>
	internal sealed class FORMBTNFontResolver: FORMBTNResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		private static string[] m_dependencies = new string[] {"FormType" };

		/// <summary>
		/// A "FormType" of "Text" yields the first font string at size 10; every other form type
		/// yields the second at size 8. The name and size are joined by a comma.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			if(base.TypedCompare<string>(propertyBag, "FormType", "Text") == 0)
			{
				value = "Courier New,10";
				return true;
			}
			else
			{
				value = "Microsoft Sans Serif,8";
				return true;
			}
		}

		/// <summary>
		/// Returns true only when the mode is WYSIWYG and "FormType" is not "Text". In all other
		/// cases the default computed above still exists but the property does not apply.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if(
					(base.TypedCompareFromContext<DesignTimeMode>(propertyBag, "UserMode", DesignTimeMode.WYSIWYG) == 0) &&
					(base.TypedCompare<string>(propertyBag, "FormType", "Text") != 0)
			)
				return true;
			return false;
		}

		public string[] GetDependencies() { return m_dependencies;}
	}

	/// <summary>
	/// This and the next five font-part resolvers share identical rules: they are hidden for the
	/// FreeStyle control type and apply only in NoWYSIWYG mode.
	/// </summary>
	internal sealed class FORMBTNFontSizeResolver: FORMBTNResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(base.TypedCompareFromContext<eControlType>(propertyBag, "ControlType", eControlType.FreeStyle) == 0)
				return false;
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if(base.TypedCompareFromContext<DesignTimeMode>(propertyBag, "UserMode", DesignTimeMode.NoWYSIWYG) == 0)
				return true;
			return false;
		}

		public string[] GetDependencies() {return null;}
	}

	internal sealed class FORMBTNFontNameResolver: FORMBTNResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(base.TypedCompareFromContext<eControlType>(propertyBag, "ControlType", eControlType.FreeStyle) == 0)
				return false;
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if(base.TypedCompareFromContext<DesignTimeMode>(propertyBag, "UserMode", DesignTimeMode.NoWYSIWYG) == 0)
				return true;
			return false;
		}

		public string[] GetDependencies() {return null;}
	}

	internal sealed class FORMBTNFontBoldResolver: FORMBTNResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(base.TypedCompareFromContext<eControlType>(propertyBag, "ControlType", eControlType.FreeStyle) == 0)
				return false;
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if(base.TypedCompareFromContext<DesignTimeMode>(propertyBag, "UserMode", DesignTimeMode.NoWYSIWYG) == 0)
				return true;
			return false;
		}

		public string[] GetDependencies() {return null;}
	}

	internal sealed class FORMBTNFontItalicResolver: FORMBTNResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(base.TypedCompareFromContext<eControlType>(propertyBag, "ControlType", eControlType.FreeStyle) == 0)
				return false;
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if(base.TypedCompareFromContext<DesignTimeMode>(propertyBag, "UserMode", DesignTimeMode.NoWYSIWYG) == 0)
				return true;
			return false;
		}

		public string[] GetDependencies() {return null;}
	}

	internal sealed class FORMBTNFontUnderlineResolver: FORMBTNResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(base.TypedCompareFromContext<eControlType>(propertyBag, "ControlType", eControlType.FreeStyle) == 0)
				return false;
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if(base.TypedCompareFromContext<DesignTimeMode>(propertyBag, "UserMode", DesignTimeMode.NoWYSIWYG) == 0)
				return true;
			return false;
		}

		public string[] GetDependencies() {return null;}
	}

	internal sealed class FORMBTNFontStrikethruResolver: FORMBTNResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(base.TypedCompareFromContext<eControlType>(propertyBag, "ControlType", eControlType.FreeStyle) == 0)
				return false;
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if(base.TypedCompareFromContext<DesignTimeMode>(propertyBag, "UserMode", DesignTimeMode.NoWYSIWYG) == 0)
				return true;
			return false;
		}

		public string[] GetDependencies() {return null;}
	}

	/// <summary>
	/// Defaults auto-resize to true and forbids turning it off for the "Text" form type.
	/// </summary>
	internal sealed class FORMBTNAutoResizeResolver : FORMBTNResourceResolverBase, IDefaultResolver, IValidResolver, IApplyResolver
	{		
		private static string[] m_dependencies = new string[] {"FormType" };
		
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		/// <summary>
		/// Rejects the value only when it is false and "FormType" is "Text". For example, false
		/// with FormType "Image" is valid, and true is valid for any form type.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if(base.TypedCompare<bool>(propertyBag, value, false) == 0 && base.TypedCompare<string>(propertyBag, "FormType", "Text") == 0)
				return false;
			return true;
		}

		/// <summary>
		/// Applies only in WYSIWYG mode outside the "Text" form type.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if(base.TypedCompareFromContext<DesignTimeMode>(propertyBag, "UserMode", DesignTimeMode.WYSIWYG) == 0 && base.TypedCompare<string>(propertyBag, "FormType", "Text") != 0)
				return true;
			return false;
		}

		public string[] GetDependencies() { return m_dependencies;}
	}

	/// <summary>
	/// Default horizontal position is 10; the top resolver below uses 10 as well.
	/// </summary>
	internal sealed class FORMBTNLeftResolver: FORMBTNResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 10;
			return true;
		}

		public string[] GetDependencies() {return null;}
	}

	internal sealed class FORMBTNTopResolver: FORMBTNResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 10;
			return true;
		}

		public string[] GetDependencies() {return null;}
	}

	/// <summary>
	/// Defaults the width to 30 and locks it while auto-resize is on. Because AutoResize defaults
	/// to true, a new button starts with its width read-only.
	/// </summary>
	internal sealed class FORMBTNWidthResolver: FORMBTNResourceResolverBase, IDefaultResolver, IReadOnlyResolver
	{
		private static string[] m_dependencies = new string[] {"AutoResize", "Font", "BorderStyle", "BorderWidth", "AttID"};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 30;
			return true;
		}

		/// <summary>
		/// Read-only exactly when "AutoResize" compares equal to true; the height resolver below
		/// uses the same test.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if(base.TypedCompare<bool>(propertyBag, "AutoResize", true) == 0)
				return true;
			return false;
		}

		public string[] GetDependencies() {return m_dependencies;}
	}

	/// <summary>
	/// Same rules as the width resolver, with a default height of 17.
	/// </summary>
	internal sealed class FORMBTNHeightResolver: FORMBTNResourceResolverBase, IDefaultResolver, IReadOnlyResolver
	{
		private static string[] m_dependencies = new string[] {"AutoResize", "Font", "BorderStyle", "BorderWidth", "AttID"};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 17;
			return true;
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if(base.TypedCompare<bool>(propertyBag, "AutoResize", true) == 0)
				return true;
			return false;
		}

		public string[] GetDependencies() {return m_dependencies;}
	}
	#endregion
}
