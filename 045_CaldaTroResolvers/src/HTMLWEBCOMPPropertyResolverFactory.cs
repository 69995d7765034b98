/*
 * Supplies the resolvers that drive the HTMLWEBCOMP property definitions. A shared base class
 * lazily creates one ResourceManager. Small sealed resolver classes each answer, for one property,
 * some of these questions: default value, read-only state, visibility and applicability in the
 * current UserMode. The public factory's constructor registers one basic resolver per property
 * name, adds extra validation and default resolvers for ControlName, and installs a nested context
 * resolver. That context resolver lists the context keys the resolvers depend on.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Every resolver below derives from this class, so all of them can return a ResourceManager
	/// for the "CaldaTro.Resolvers.Resources" base name.
	/// </summary>
	internal class HTMLWEBCOMPResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		public System.Resources.ResourceManager GetResourceManager()
		{
			// The manager is created on first request, using the assembly of the runtime type.
			// Later calls return the same object.
			if(m_ResourceManager == null)
			{
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			}
			return m_ResourceManager;
		}
		/// <summary>
		/// Static in a non-generic class, so one field is shared by all derived resolver classes;
		/// whichever resolver asks first creates it.
		/// </summary>
		private static System.Resources.ResourceManager m_ResourceManager;
	}

	internal sealed class HTMLWEBCOMPHelpKeywordResolver : HTMLWEBCOMPResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Always 68, whatever the property bag holds.
			value = 68;
			return true;
		}

		/// <summary>
		/// The new modifier hides the base member of the same name rather than overriding it, so
		/// this version is chosen only through the interface or the concrete type.
		/// </summary>
		public new bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public new string[] GetDependencies()
		{
			// Null here means this resolver declares no property dependencies; only the visible
			// resolver returns a list.
			return null;
		}
	}
	internal sealed class HTMLWEBCOMPidIsSDControlResolver : HTMLWEBCOMPResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Read-only unconditionally, and also hidden below, so the user can neither see nor
			// change the value.
			return true;
		}

		public new bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public new string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class HTMLWEBCOMPIsAbstractLayoutControlResolver : HTMLWEBCOMPResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

		public new bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public new string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class HTMLWEBCOMPSizeResolver : HTMLWEBCOMPResourceResolverBase, IVisibleResolver
	{
		public new bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public new string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class HTMLWEBCOMPControlNameResolver : HTMLWEBCOMPResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applicable only when the context value UserMode compares equal to 1, since a compare
			// result of 0 is treated as a match. For example, UserMode 0 makes ControlName not
			// applicable.
			if(TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
			{
				return true;
			}
			return false;
		}

		public new string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// Implements no resolver interface beyond the base, so Object gets default behaviour from
	/// ResolverBase.
	/// </summary>
	internal sealed class HTMLWEBCOMPObjectResolver : HTMLWEBCOMPResourceResolverBase
	{
		public new string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class HTMLWEBCOMPParamsResolver : HTMLWEBCOMPResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if(TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
			{
				return true;
			}
			return false;
		}

		public new string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class HTMLWEBCOMPvisibleResolver : HTMLWEBCOMPResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		private static string[] m_dependencies = {"idIsSDControl", };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// True when UserMode is 0, or when idIsSDControl is true and UserMode is 1. Examples:
			// UserMode 1 with idIsSDControl false gives false, and UserMode 1 with it true gives
			// true.
			if(TypedCompareFromContext(propertyBag, "UserMode", 0) == 0
				|| 
			(TypedCompare(propertyBag, "idIsSDControl", true) == 0 && TypedCompareFromContext(propertyBag, "UserMode", 1) == 0))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns idIsSDControl, the property-bag value that IsApplicable reads, unlike the other
		/// resolvers here, which return null.
		/// </summary>
		public new string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
    public sealed class HTMLWEBCOMPPropertyResolverFactory : ResolverFactoryBase
    {
        /// <summary>
        /// Each basic resolver is registered under the same name that HTMLWEBCOMPDefinitionLoader
        /// passes to SetResolvers. A resolver registered under a different name would not match its
        /// definition.
        /// </summary>
        public HTMLWEBCOMPPropertyResolverFactory()
        {
            m_BasicResolvers.Add("HelpKeyword", new HTMLWEBCOMPHelpKeywordResolver());
            m_BasicResolvers.Add("idIsSDControl", new HTMLWEBCOMPidIsSDControlResolver());
            m_BasicResolvers.Add("IsAbstractLayoutControl", new HTMLWEBCOMPIsAbstractLayoutControlResolver());
            m_BasicResolvers.Add("Size", new HTMLWEBCOMPSizeResolver());
            m_BasicResolvers.Add("ControlName", new HTMLWEBCOMPControlNameResolver());
            // ControlName is the only property with entries in the custom validity and custom
            // default tables, in addition to its basic resolver.
            m_CustomValidResolver.Add("ControlName", new ControlNameValidResolver());
            m_CustomDefaultResolver.Add("ControlName", new OBJ_CTRL_NAME_DefaultResolver());
            m_BasicResolvers.Add("Object", new HTMLWEBCOMPObjectResolver());
            m_BasicResolvers.Add("Params", new HTMLWEBCOMPParamsResolver());
            m_BasicResolvers.Add("visible", new HTMLWEBCOMPvisibleResolver());
            m_ContextResolver = new TXT_CONTROLContextResolver();
        }

        class TXT_CONTROLContextResolver : ContextResolverBase
        {
            /// <summary>
            /// Twenty context key names, including UserMode, which every IsApplicable method in
            /// this file reads.
            /// </summary>
            private string[] m_Dependencies = new string[] {"UserMode","OBJ_TYPE","HAS_DOMAIN","OBJ_DATATYPE","VarDimsProtected","AttEditReadonly","ColReadOnly","FormType","idATTISFORMULA","AttType","idIsSDControl","ControlType","AutoResize","IsUserControlWithDynamicValues","DataSourceFrom","EditAutocomplete","InputType","IsUserControl","BackColorStyle","ReadOnly",};
            public override string[] GetDependencies()
            {
                return m_Dependencies;
            }
        }
    }
}
