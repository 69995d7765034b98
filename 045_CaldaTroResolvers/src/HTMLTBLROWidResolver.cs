/*
 * Defines the resolvers that the HTMLTBLROW factory registers, on top of a base class that lazily
 * creates and caches one ResourceManager. Each resolver answers only what its interfaces cover:
 * defaults, visibility, read-only state, applicability, validity or a fixed list of values. Rules
 * read a property from the bag with TypedCompare or UserMode from the context with
 * TypedCompareFromContext, and treat a result of 0 as a match. GetDependencies lists only the bag
 * properties a rule reads.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using System.Resources;

namespace CaldaTro.Resolvers
{
	internal class HTMLTBLROWResourceResolverBase : ResolverBase, IResourceManagerResolver 
	{
		/// <summary>
		/// Static and separate from the RCELL base's field, so the HTMLTBLROW resolvers share one
		/// manager among themselves.
		/// </summary>
		private static ResourceManager m_ResourceManager;
        public ResourceManager GetResourceManager()
        {
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new ResourceManager(typeof(HTMLTBLROWResourceResolverBase).Namespace + ".Resources", GetType().Assembly);
			}
			
			return m_ResourceManager;
        }
	}

    internal sealed class HTMLTBLROWHelpKeywordResolver : HTMLTBLROWResourceResolverBase, IVisibleResolver, IDefaultResolver
	{
		#region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // The default HelpKeyword is the integer 61; the property is never visible.
            value = 61;
            return true;
        }

        #endregion
		
		#region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
			return false;
        }

        #endregion

		#region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
	}
	/// <summary>
	/// Behaves like the RCELL resolver of the same name: default false, read-only, hidden.
	/// </summary>
	internal sealed class HTMLTBLROWIsAbstractLayoutControlResolver : HTMLTBLROWResourceResolverBase, IReadOnlyResolver, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }

        #endregion

		#region IReadOnlyResolver Members

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

		#endregion
		
		#region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
			return false;
        }

        #endregion

		#region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
	}
	internal sealed class HTMLTBLROWidResolver : HTMLTBLROWResourceResolverBase, IApplyResolver
	{
		#region IApplyResolver Members

        /// <summary>
        /// Applies only when UserMode compares as 1; with UserMode 0 the id property does not
        /// apply.
        /// </summary>
        public bool IsApplicable(IPropertyBag propertyBag) { 
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0){			
				return true;
			}
			return false;
		}

        #endregion


		#region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
	}
	/// <summary>
	/// Adds no rule interface of its own; title's default comes from TooltipDefaultResolver,
	/// registered in the factory.
	/// </summary>
	internal sealed class HTMLTBLROWtitleResolver : HTMLTBLROWResourceResolverBase
	{
		#region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
	}
	internal sealed class HTMLTBLROWalignResolver : HTMLTBLROWResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver, IVisibleResolver
	{
		/// <summary>
		/// Nine values, each pairing a stored value with a display name; GetValues offers only
		/// those IsValid accepts, while the name and value lookups search the full array.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]{ new ValuesItem("center", "Center"), new ValuesItem("left", "Left"), new ValuesItem("right", "Right"), new ValuesItem("textTop", "TextTop"), new ValuesItem("top", "Top"), new ValuesItem("middle", "Middle"), new ValuesItem("absMiddle", "AbsMiddle"), new ValuesItem("bottom", "Bottom"), new ValuesItem("absBottom", "AbsBottom")};
		
		#region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "left";
            return true;
        }

        #endregion
		
		#region IResolver Members
		private static string[] m_dependencies = new string[] { "IsAbstractLayoutControl" };

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion

		#region IVisibleResolver Members

        /// <summary>
        /// Hidden only when both conditions hold: IsAbstractLayoutControl is true in the bag and
        /// UserMode is 1 in the context; either one alone leaves align visible.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
			if ((TypedCompare(propertyBag, "IsAbstractLayoutControl", true) == 0) && (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)){			
				return false;
			}
			return true;
        }

		#endregion

		#region IValidResolver Members

        /// <summary>
        /// Rejects six of the nine values by checking each in turn, so only center, left and right
        /// are valid; the default left passes.
        /// </summary>
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
			if (TypedCompare(propertyBag, value, "textTop") == 0){			
				return false;
			}
			if (TypedCompare(propertyBag, value, "top") == 0){			
				return false;
			}
			if (TypedCompare(propertyBag, value, "middle") == 0){			
				return false;
			}
			if (TypedCompare(propertyBag, value, "absMiddle") == 0){			
				return false;
			}
			if (TypedCompare(propertyBag, value, "bottom") == 0){			
				return false;
			}
			if (TypedCompare(propertyBag, value, "absBottom") == 0){			
				return false;
			}
			return true;
        }

        #endregion

		#region IValuesResolver Members

		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
            // For example, filtering the nine items through IsValid yields center, left and right,
            // in array order.
            return ResolverBase.Where(m_values, (ValuesItem v) => { return IsValid(propertyBag, v.Value); });
		}
		
		/// <summary>
		/// Searches all nine items, including those IsValid rejects.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);			
		}
		
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		#endregion
	}
	internal sealed class HTMLTBLROWvAlignResolver : HTMLTBLROWResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// Four values with no validity filter; GetValues returns the whole array, and the default
		/// middle is one of them.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]{ new ValuesItem("baseline", "BaseLine"), new ValuesItem("bottom", "Bottom"), new ValuesItem("middle", "Middle"), new ValuesItem("top", "Top")};
		
		#region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "middle";
            return true;
        }

        #endregion

		#region IValuesResolver Members

		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);			
		}
		
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		
		#endregion

		#region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
	}
	/// <summary>
	/// BaseClass is always hidden; its default comes from ControlBaseClassDefaultResolver in the
	/// factory.
	/// </summary>
	internal sealed class HTMLTBLROWBaseClassResolver : HTMLTBLROWResourceResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
			return false;
        }

        #endregion

		#region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
	}
	/// <summary>
	/// Only declares no dependencies; classref's default comes from ControlClassDefaultResolver in
	/// the factory.
	/// </summary>
	internal sealed class HTMLTBLROWclassrefResolver : HTMLTBLROWResourceResolverBase
	{
		#region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
	}
	internal sealed class HTMLTBLROWbgColorResolver : HTMLTBLROWResourceResolverBase, IApplyResolver
	{
		#region IApplyResolver Members

        public bool IsApplicable(IPropertyBag propertyBag) { 
			// Applies when UserMode is 0 or IsAbstractLayoutControl is false; it is inapplicable
			// only for an abstract layout control outside UserMode 0, for example UserMode 1 with
			// IsAbstractLayoutControl true.
			if ((TypedCompareFromContext(propertyBag, "UserMode", 0) == 0) || (TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0)){			
				return true;
			}
			return false;
		}

        #endregion


		#region IResolver Members
		private static string[] m_dependencies = new string[] { "IsAbstractLayoutControl" };

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
	}
	/// <summary>
	/// Uses the same applicability rule as bgColor; its default comes from
	/// BorderColorDefaultResolver in the factory.
	/// </summary>
	internal sealed class HTMLTBLROWborderColorResolver : HTMLTBLROWResourceResolverBase, IApplyResolver
	{
		#region IApplyResolver Members

        public bool IsApplicable(IPropertyBag propertyBag) { 
			if ((TypedCompareFromContext(propertyBag, "UserMode", 0) == 0) || (TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0)){			
				return true;
			}
			return false;
		}

        #endregion


		#region IResolver Members
		private static string[] m_dependencies = new string[] { "IsAbstractLayoutControl" };

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
	}
}
