/*
 * Defines the resolvers for the FORMRECT element's properties, one sealed class per property. Each
 * class combines resolver interfaces for default value, visibility, applicability, standard values
 * or read-only state. A decision compares either a context value, through TypedCompareFromContext,
 * or another property in the bag, through TypedCompare, and treats a zero result as a match. Most
 * conditions turn on UserMode (Layout versus Control) and on whether FormType equals "Text". The
 * FormType test splits colour handling between ForeColor and ForeColorText. GetDependencies
 * returns null when a resolver's decisions read no other bag property, and a list of names
 * otherwise.
 */
using System;
using System.Resources;
using System.Windows;
using System.Collections.Generic;
using Jalnora.Common;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Helpers.Resources;
using Jalnora.Common.Properties ;
using Jalnora.Common.Collections;
using Jalnora.Common.Framework.Commands;
using CaldaTro.Common;
using CaldaTro.Common.Exceptions;
using Jalnora.Common.Services; 
using CaldaTro.Common.Services;
using CaldaTro.Common.Core;
using CaldaTro.Common.Resolvers;
using System.Drawing;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// HelpKeyword is always hidden and has no default or other rule.
	/// </summary>
	internal sealed class FORMRECTHelpKeywordResolver : FORMRECTResourceResolverBase, IVisibleResolver
	{
	 		
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }
        public string[] GetDependencies()
        {
            return null;
        }
	}

	/// <summary>
	/// FormType is never shown, yet several resolvers below read its value from the bag.
	/// </summary>
	internal sealed class FORMRECTFormTypeResolver : FORMRECTResourceResolverBase, IVisibleResolver
	{
	 		
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }
        public string[] GetDependencies()
        {
            return null;
        }
	}

	internal sealed class FORMRECTNameResolver : FORMRECTResourceResolverBase, IApplyResolver
	{
	 		
        /// <summary>
        /// Name applies only when the context's UserMode equals WndUserMode.Control; any other
        /// mode, including Layout, makes it not applicable.
        /// </summary>
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if(base.TypedCompareFromContext(propertyBag, "UserMode", (int)CaldaTro.Common.Objects.WindowsDesign.WndUserMode.Control) == 0 )
    			return true;

    		return false;
        }
        public string[] GetDependencies()
        {
            return null;
        }
	}

	internal sealed class FORMRECTTagResolver : FORMRECTResourceResolverBase, IApplyResolver
	{
	 		
        /// <summary>
        /// Tag, PROP_RNT_CAPTION and Enabled share this rule: they apply only in Layout user mode,
        /// the opposite of Name.
        /// </summary>
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if(base.TypedCompareFromContext(propertyBag, "UserMode", (int)CaldaTro.Common.Objects.WindowsDesign.WndUserMode.Layout ) == 0 )
    			return true;

    		return false;
        }
        public string[] GetDependencies()
        {
            return null;
        }
	}

	internal sealed class FORMRECTFromDefaultResolver : FORMRECTResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
	 		
        /// <summary>
        /// Returns true with value false on every call, whatever the bag holds. FromStyle below
        /// does the same, and both stay hidden.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }
        public string[] GetDependencies()
        {
            return null;
        }
	}

	internal sealed class FORMRECTFromStyleResolver : FORMRECTResourceResolverBase, IDefaultResolver, IVisibleResolver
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
        public string[] GetDependencies()
        {
            return null;
        }
	}

	internal sealed class FORMRECTPROP_RNT_CAPTIONResolver : FORMRECTResourceResolverBase, IApplyResolver
	{
	 		
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if(base.TypedCompareFromContext(propertyBag, "UserMode", (int)CaldaTro.Common.Objects.WindowsDesign.WndUserMode.Layout ) == 0 )
    			return true;

    		return false;
        }
        public string[] GetDependencies()
        {
            return null;
        }
	}

	internal sealed class FORMRECTEnabledResolver : FORMRECTResourceResolverBase, IApplyResolver
	{
	 		
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if(base.TypedCompareFromContext(propertyBag, "UserMode", (int)CaldaTro.Common.Objects.WindowsDesign.WndUserMode.Layout ) == 0 )
    			return true;

    		return false;
        }
        public string[] GetDependencies()
        {
            return null;
        }
	}

	internal sealed class FORMRECTvisibleResolver : FORMRECTResourceResolverBase, IDefaultResolver, IApplyResolver
	{
	 		
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Every call supplies true as the default and returns true.
            value = true;
            return true;
        }
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // Because && binds tighter than ||, this reads Layout || (idIsSDControl && Control).
            // Layout mode applies whatever idIsSDControl holds, while Control mode applies only
            // when idIsSDControl is true.
            if(base.TypedCompareFromContext(propertyBag, "UserMode", (int)CaldaTro.Common.Objects.WindowsDesign.WndUserMode.Layout) == 0 || 
               base.TypedCompareFromContext(propertyBag, "idIsSDControl", true) == 0 && base.TypedCompareFromContext(propertyBag, "UserMode", (int)CaldaTro.Common.Objects.WindowsDesign.WndUserMode.Control) == 0 )
    			return true;

    		return false;
        }
        public string[] GetDependencies()
        {
            return null;
        }
	}

	internal sealed class FORMRECTBorderStyleResolver : FORMRECTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
	 		
			/// <summary>
			/// The static table of standard values for BorderStyle, shared by all instances.
			/// GetValues returns it as is, and the name and value lookups search it.
			/// </summary>
			private static ValuesItem[] m_values ={
			new ValuesItem(0,"None"),
			new ValuesItem(1,"Single"),
			new ValuesItem(2,"3D")	
		};
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // The default of 1 matches the "Single" entry in the table.
            value = 1;
            return true;
        }
        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Hidden when FormType is "Text". This check is separate from IsApplicable, which
            // depends only on UserMode being Control.
            if(base.TypedCompare(propertyBag, "FormType", "Text" ) == 0 )
    			return false;
    		
    		return true;
        }
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if(base.TypedCompareFromContext(propertyBag, "UserMode", (int)CaldaTro.Common.Objects.WindowsDesign.WndUserMode.Control ) == 0 )
    			return true;

    		return false;
        }
        private static string[] m_dependencies = {"FormType", };
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }
        public object GetValueFromName(string name)
        {
            return base.GetValue(m_values, name);
        }
        public string GetNameFromValue(object value)
        {
            return base.GetName(m_values, value);
        }
        public bool GetNonExclusiveValuesSupported() 
        {            
            return false;
        }
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}

	internal sealed class FORMRECTBorderWidthResolver : FORMRECTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
	 		
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = 1;
            return true;
        }
        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Visible only when BorderStyle equals 1; for example, a BorderStyle of 0 or 2 hides
            // the width.
            if(base.TypedCompare(propertyBag, "BorderStyle", 1 ) != 0 )
    			return false;
    		
    		return true;
        }
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // Applies to every FormType except "Text"; BackColor and ForeColor use the same test.
            if(base.TypedCompare(propertyBag, "FormType", "Text" ) != 0 )
    			return true;

    		
    		return false;
        }
        private static string[] m_dependencies = {"BorderStyle", "FormType", };
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}

	internal sealed class FORMRECTBackColorResolver : FORMRECTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
	 		
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // ConvertFromInvariantString returns the Transparent colour boxed as object, which
            // fits the out parameter directly.
            value = (new ColorConverter().ConvertFromInvariantString("Transparent"));
            return true;
        }
        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Hidden when AttType is 7, 14, 93 or 92, or when IsAbstractLayoutControl is true in
            // Control mode; all other cases are visible. Each test returns on its own, so
            // reordering them does not change the result.
            if(base.TypedCompareFromContext(propertyBag, "AttType", 7 ) == 0 ||
               base.TypedCompareFromContext(propertyBag, "AttType", 14 ) == 0 )
    			return false;
    		
    		if(base.TypedCompareFromContext (propertyBag, "IsAbstractLayoutControl", true) == 0 && base.TypedCompareFromContext(propertyBag, "UserMode", (int)CaldaTro.Common.Objects.WindowsDesign.WndUserMode.Control) == 0)
    			return false;
    		
    		if(base.TypedCompareFromContext(propertyBag, "AttType", 93 ) == 0 )
    			return false;
    		if(base.TypedCompareFromContext(propertyBag, "AttType", 92 ) == 0 )
    			return false;
    		
    		return true;
        }
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if(base.TypedCompare(propertyBag, "FormType", "Text" ) != 0 )
    			return true;
    		
    		return false;
        }
        /// <summary>
        /// Lists AttID and FormType. AttType and the other values tested above are read from the
        /// context instead.
        /// </summary>
        private static string[] m_dependencies = {"AttID", "FormType", };
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}

	internal sealed class FORMRECTForeColorResolver : FORMRECTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
	 		
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Same structure and visibility rules as BackColor, but the default colour is
            // WindowText.
            value = (new ColorConverter().ConvertFromInvariantString("WindowText"));
            return true;
        }
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if(base.TypedCompareFromContext(propertyBag, "AttType", 7 ) == 0 ||
               base.TypedCompareFromContext(propertyBag, "AttType", 14 ) == 0 )
    			return false;
    		
    		if(base.TypedCompareFromContext (propertyBag, "IsAbstractLayoutControl", true) == 0 && base.TypedCompareFromContext(propertyBag, "UserMode", (int)CaldaTro.Common.Objects.WindowsDesign.WndUserMode.Control) == 0)
    			return false;
    		
    		if(base.TypedCompareFromContext(propertyBag, "AttType", 93 ) == 0 )
    			return false;
    		if(base.TypedCompareFromContext(propertyBag, "AttType", 92 ) == 0 )
    			return false;
    		
    		return true;
        }
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if(base.TypedCompare(propertyBag, "FormType", "Text" ) != 0 )
    			return true;
    		
    		return false;
        }
        private static string[] m_dependencies = {"AttID", "FormType", };
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}

	internal sealed class FORMRECTForeColorTextResolver : FORMRECTResourceResolverBase, IDefaultResolver, IApplyResolver
	{
	 		
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "Lime";
            return true;
        }
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // The exact complement of ForeColor's IsApplicable: with FormType "Text" only
            // ForeColorText applies, and otherwise only ForeColor does.
            if(base.TypedCompare(propertyBag, "FormType", "Text" ) == 0 )
    			return true;
    		
    		return false;
        }
        private static string[] m_dependencies = {"FormType", };
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}

	internal sealed class FORMRECTLeftResolver : FORMRECTResourceResolverBase, IDefaultResolver
	{
	 		
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Left and Top both default to 10 unconditionally.
            value = 10;
            return true;
        }
        public string[] GetDependencies()
        {
            return null;
        }
	}

	internal sealed class FORMRECTTopResolver : FORMRECTResourceResolverBase, IDefaultResolver
	{
	 		
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = 10;
            return true;
        }
        public string[] GetDependencies()
        {
            return null;
        }
	}

	internal sealed class FORMRECTWidthResolver : FORMRECTResourceResolverBase, IDefaultResolver, IReadOnlyResolver
	{
	 		
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // The default width depends on FormType. A bag with FormType "Text" yields 15, and any
            // other FormType yields 100.
            if(base.TypedCompare(propertyBag, "FormType", "Text" ) == 0 )
    		{
    			value = 15;
    			return true;
    		}
    		
    		value = 100;
            return true;
        }
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            // Read-only whenever the context's AutoResize is true, regardless of FormType.
            if (base.TypedCompareFromContext(propertyBag, "AutoResize", true) == 0)
    			return true;
    		
    		return false;
        }
        /// <summary>
        /// Lists six names, including Font, BorderStyle and BorderWidth, although the checks above
        /// read only FormType from the bag.
        /// </summary>
        private static string[] m_dependencies = {"Font", "BorderStyle", "BorderWidth", "AutoResize", "AttID", "FormType", };
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}

}
