/*
 * Holds the resolvers that decide validity, visibility, read-only state, defaults and dependencies
 * for the MNU properties registered by MNUPropertyResolverFactory. All derive from
 * MNUResourceResolverBase, which lazily caches one ResourceManager. They use the inherited
 * Compare, TypedCompare and TypedCompareFromContext helpers and treat a result of 0 as a match.
 * The visibility and validity of IsMain depend on the context values ObjIsStyle and WEB_COMP.
 * AppTitle, AppIcon, AppLocation and AppGenerator each list IsMain as their dependency and become
 * read-only and hidden when their IsMain comparison against false matches.
 */
#region Namespaces
using System.Resources; // Localizacion
using System.Reflection;
using System.Diagnostics; // Localizacion

using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common;
#endregion

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Follows the same pattern as MNUOPTIONResourceResolverBase but has its own static cache, so
    /// the two bases never share a ResourceManager instance.
    /// </summary>
    internal class MNUResourceResolverBase : ResolverBase, IResourceManagerResolver
    {
        private static ResourceManager m_ResourceManager;
        
	public ResourceManager GetResourceManager()
	{
          // The manager is created on the first call, using the assembly of whichever subclass
          // calls first. Later calls return the cached instance.
          if (m_ResourceManager == null)
          {
              m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
          }
          return m_ResourceManager;
        }
 
    }
    
    
    internal sealed class MNUNameResolver : MNUResourceResolverBase, IValidResolver
    {
        /// <summary>
        /// Rejects a missing name. A null value fails the first check and an empty string fails the
        /// second, while any other value, such as a non-empty name, is valid.
        /// </summary>
        public bool IsValid(IPropertyBag propertyBag, object value)
        {         
            if (Compare(propertyBag, value, null) == 0)
            {
                return false;
            }

            if (TypedCompare(propertyBag, value, "") == 0)
            {
                return false;
            }
            return true;

        }
        
        public string[] GetDependencies()  
        {
            return null; 
        }       
    }

    internal sealed class MNUDescriptionResolver : MNUResourceResolverBase
    {
        /// <summary>
        /// Description lists Name as its only dependency. This array is shared by all instances.
        /// </summary>
        private static string[] m_dependencies = new string[] { "Name" };
        
        public string[] GetDependencies()  
        {
            return m_dependencies;
        }
    }

    internal sealed class MNUKeyResolver : MNUResourceResolverBase, IReadOnlyResolver, IVisibleResolver
    {

        /// <summary>
        /// Key is fixed: always read-only and never visible, whatever the property bag holds.
        /// </summary>
        public bool IsReadOnly(IPropertyBag propertyBag)
        {                       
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


    internal sealed class MNUFolderResolver : MNUResourceResolverBase
    {

        public string[] GetDependencies()  
        {
            return null;
        }       
    }


    internal sealed class MNUIsMainResolver : MNUResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IValidResolver, IVisibleResolver
    {

        /// <summary>
        /// This default of false matches the DefaultValue given to IsMain in MNUDefinitionLoader.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }

        /// <summary>
        /// Read-only exactly when the ObjIsStyle context value compares equal to true, and editable
        /// otherwise.
        /// </summary>
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            if (TypedCompareFromContext(propertyBag, "ObjIsStyle", true) == 0)
            {
                return true;
            }
            return false;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {

          // Style is set from Properties at object.
          if (TypedCompareFromContext(propertyBag, "ObjIsStyle", true) == 0)
          {
              return false;
          }    

          // A WEB_COMP context value of Master also hides the property. When neither check
          // matches, it is visible.
          if (TypedCompareFromContext(propertyBag, "WEB_COMP", "Master") == 0)
          {
              return false;
          }   
     
          return true;

        }                



        /// <summary>
        /// Only the pair of value true with WEB_COMP Master is invalid. True with any other
        /// WEB_COMP passes, and false passes even when WEB_COMP is Master.
        /// </summary>
        public bool IsValid(IPropertyBag propertyBag, object value)
        {         
            if ((TypedCompare(propertyBag, value, true) == 0) && (TypedCompareFromContext(propertyBag, "WEB_COMP", "Master") == 0))
            {
                return false;
            }
            return true;

        }
       
        /// <summary>
        /// Returns null. The context values this resolver reads are listed instead by the factory's
        /// MNUContextResolver.
        /// </summary>
        public string[] GetDependencies()  
        {
            return null; 
        }       
    }


    /// <summary>
    /// A hidden string whose default is the empty string, matching its definition's DefaultValue.
    /// It has no read-only or validity check.
    /// </summary>
    internal sealed class MNUOBJECT_METADATAResolver : MNUResourceResolverBase, IDefaultResolver, IVisibleResolver
    {

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "";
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
    
    /// <summary>
    /// Behaves the same as MNUOBJECT_METADATAResolver, but for DKL_DIAGRAM: an empty-string default
    /// and always hidden.
    /// </summary>
    internal sealed class MNUDKL_DIAGRAMResolver : MNUResourceResolverBase, IDefaultResolver, IVisibleResolver
    {

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "";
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
    
    /// <summary>
    /// AppTitle, AppIcon, AppLocation and AppGenerator share this shape: IsMain is the sole
    /// dependency, and the property is read-only and hidden whenever the IsMain comparison against
    /// false returns 0.
    /// </summary>
    internal sealed class MNUAppTitleResolver : MNUResourceResolverBase, IReadOnlyResolver, IVisibleResolver
    {
        private static string[] m_dependencies = new string[] { "IsMain" };

        /// <summary>
        /// When TypedCompare reports a match, the title cannot be edited. Any non-zero result
        /// leaves it editable.
        /// </summary>
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            // MAIN PROGRAM
            if (TypedCompare(propertyBag, "IsMain", false) == 0)
            {
                return true;
            }       
      
            return false;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // MAIN PROGRAM
            if (TypedCompare(propertyBag, "IsMain", false) == 0)
            {
                return false;
            }        
        
            // MAIN PROGRAM
            if (TypedCompare(propertyBag, "IsMain", false) == 0)
            {
                return false;
            }     
      
            return true;
        }

        public string[] GetDependencies()  
        {
            return m_dependencies;
        }
    }
    
    /// <summary>
    /// Applies the same rules as MNUAppTitleResolver to the application icon.
    /// </summary>
    internal sealed class MNUAppIconResolver : MNUResourceResolverBase, IReadOnlyResolver, IVisibleResolver
    {
        private static string[] m_dependencies = new string[] { "IsMain" };

        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            // MAIN PROGRAM
            if (TypedCompare(propertyBag, "IsMain", false) == 0)
            {
                return true;
            }       
      
            return false;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // MAIN PROGRAM
            if (TypedCompare(propertyBag, "IsMain", false) == 0)
            {
                return false;
            }        
        
            // MAIN PROGRAM
            if (TypedCompare(propertyBag, "IsMain", false) == 0)
            {
                return false;
            }     
      
            return true;
        }

        public string[] GetDependencies()  
        {
            return m_dependencies;
        }
    }
    
    /// <summary>
    /// Works like MNUAppTitleResolver, with one extra hiding rule based on the CALL_PROTOCOL
    /// context value.
    /// </summary>
    internal sealed class MNUAppLocationResolver : MNUResourceResolverBase, IReadOnlyResolver, IVisibleResolver
    {
        private static string[] m_dependencies = new string[] { "IsMain" };

        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            // MAIN PROGRAM
            if (TypedCompare(propertyBag, "IsMain", false) == 0)
            {
                return true;
            }       
      
            return false;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // MAIN PROGRAM
            if (TypedCompare(propertyBag, "IsMain", false) == 0)
            {
                return false;
            }        
        
            // MAIN PROGRAM
            if (TypedCompare(propertyBag, "IsMain", false) == 0)
            {
                return false;
            }     
      
            // WEBSERVICE PROGRAM
            if (TypedCompareFromContext(propertyBag, "CALL_PROTOCOL", "EJB") == 0)
            {
                return false;
            }   
            // Visible only when neither IsMain check matches and CALL_PROTOCOL is not EJB.
            return true;
        }

        public string[] GetDependencies()  
        {
            return m_dependencies;
        }
    }
    
    /// <summary>
    /// Its read-only and visibility rules match MNUAppTitleResolver. Its default comes from
    /// ObjectGeneratorDefaultResolver, which is registered separately in the factory.
    /// </summary>
    internal sealed class MNUAppGeneratorResolver : MNUResourceResolverBase, IReadOnlyResolver, IVisibleResolver
    {
        private static string[] m_dependencies = new string[] { "IsMain" };

        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            // MAIN PROGRAM
            if (TypedCompare(propertyBag, "IsMain", false) == 0)
            {
                return true;
            }       
      
            return false;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // MAIN PROGRAM
            if (TypedCompare(propertyBag, "IsMain", false) == 0)
            {
                return false;
            }        
        
            // MAIN PROGRAM
            if (TypedCompare(propertyBag, "IsMain", false) == 0)
            {
                return false;
            }     
      
            return true;
        }

        public string[] GetDependencies()  
        {
            return m_dependencies;
        }
    }
  
}
