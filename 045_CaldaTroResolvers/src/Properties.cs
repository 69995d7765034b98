/*
 * Property resolvers that decide, for named properties in an object's property bag, whether each
 * one is visible, read-only, applicable or valid, what default it gets and which choices it
 * offers. Each sealed class derives from TRNResourceResolverBase and implements only the resolver
 * interfaces it needs. The comparisons and lookups come from base-class helpers: TypedCompare,
 * CompareFromContext, Where, GetValue and GetName. Most answers depend on sibling properties such
 * as IsMain, idISBUSINESSCOMPONENT, CALL_PROTOCOL, idConnectivitySupport and WEB_COMP.
 * GetDependencies returns either a static list of property names or null. Value lists and
 * dependency arrays are static fields, so all instances of a resolver share them.
 */
using System;
using System.Collections.Generic;

using System.Drawing.Design;

using Jalnora.Common;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Objects;

using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Types;

namespace CaldaTro.Resolvers
{
	#region Partial implementation

	#region Properties

    #region External Object
        
    #region IsIntegratedSecurity
    
        #region undefined
        /// <summary>
        /// ID
        /// </summary>
        internal sealed class TRNIntegratedSecurityObjClientIDResolver : TRNResourceResolverBase, IVisibleResolver, IResolver
        {
            /// <summary>
            /// Hidden only when TypedCompare reports IsMain equal to false. Every other comparison
            /// result leaves the property visible.
            /// </summary>
            public bool IsVisible(IPropertyBag propertyBag)
            {
                if (TypedCompare(propertyBag, "IsMain", false) == 0)
                    return false;
                
                return true;
            }

            /// <summary>
            /// Returns the same static array on every call rather than a new copy.
            /// </summary>
            public string[] GetDependencies()
            {
                return m_dependencies;
            }

            /// <summary>
            /// Static and shared by all instances. It lists IsMain, the one sibling property that
            /// IsVisible reads.
            /// </summary>
            private static string[] m_dependencies = new string[] { "IsMain" };
        }

        /// <summary>
        /// Secret
        /// </summary>
        internal sealed class TRNIntegratedSecurityObjClientSecretResolver : TRNResourceResolverBase, IVisibleResolver, IResolver
        {
            /// <summary>
            /// Uses the same rule as the client ID resolver above: hidden only when IsMain compares
            /// equal to false.
            /// </summary>
            public bool IsVisible(IPropertyBag propertyBag)
            {
                if (TypedCompare(propertyBag, "IsMain", false) == 0)
                    return false;
                
                return true;
            }

            /// <summary>
            /// Returns the shared static array holding IsMain.
            /// </summary>
            public string[] GetDependencies()
            {
                return m_dependencies;
            }

            /// <summary>
            /// Must stay in step with IsVisible. If IsVisible starts reading another property, that
            /// name belongs here too.
            /// </summary>
            private static string[] m_dependencies = new string[] { "IsMain" };
        }

        /// <summary>
        /// Encryption Key
        /// </summary>
        internal sealed class TRNIntegratedSecurityObjClientEncriptionKeyResolver : TRNResourceResolverBase, IVisibleResolver, IResolver
        {
            /// <summary>
            /// Always hidden, whatever the bag holds. Because the result never varies, no
            /// dependencies are declared.
            /// </summary>
            public bool IsVisible(IPropertyBag propertyBag)
            {
                return false;
            }
            /// <summary>
            /// Returns null rather than an empty array, since visibility is constant.
            /// </summary>
            public string[] GetDependencies()
            {
                return null;
            }
        }


        #endregion

        #endregion

    #region Web Service

    #region idConnectivitySupport
    /// <summary>
    /// idConnectivitySupport
    /// </summary>
    internal sealed class TRNidConnectivitySupportResolver : TRNResourceResolverBase, IDefaultResolver, IValuesResolver, IResolver
    {
        #region GetDefaultValue
        /// <summary>
        /// Always supplies idOnline and returns true. The bag is not consulted.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "idOnline";
            return true;
        }
        #endregion
        #region GetValues
        /// <summary>
        /// The first argument of each ValuesItem is the stored value. The web-service resolvers
        /// below compare idConnectivitySupport against the literal idOnline, so renaming that entry
        /// changes their read-only and default behaviour.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]
         {
            new ValuesItem("idOnline", "Online"),
            new ValuesItem("idOffline", "Offline"),
            new ValuesItem("idInherit", "Inherit")
         };

        /// <summary>
        /// Offers all three entries unfiltered, because this resolver implements no validity rule.
        /// </summary>
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        #endregion
        #region Get Name/Value
        /// <summary>
        /// Delegates to the base GetValue lookup over this resolver's m_values. GetNameFromValue
        /// below is the reverse lookup over the same array.
        /// </summary>
        public object GetValueFromName(string name)
        {
            return GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return GetName(m_values, value);
        }
        #endregion
        /// <summary>
        /// Returns false, so multiple values cannot be selected together for this property.
        /// </summary>
        public bool GetNonExclusiveValuesSupported() { return false; }
        #region GetDependencies
        /// <summary>
        /// No sibling property affects the default or the value list, hence null.
        /// </summary>
        public string[] GetDependencies()
        {
            return null;
        }
        #endregion
    }
    #endregion

    #region idISBCEXTERNALOBJECT
    #region CALL_PROTOCOL
    /// <summary>
    /// CALL_PROTOCOL
    /// </summary>
    internal sealed class TRNCALL_PROTOCOLResolver : TRNResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IValuesResolver, IResolver
    {
        #region GetDefaultValue
        /// <summary>
        /// INTERNAL is both the default and one of the values IsValid accepts, so the default
        /// always survives the filter in GetValues.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "INTERNAL";
            return true;
        }
        #endregion
        #region IsVisible
        /// <summary>
        /// Hidden when idISBUSINESSCOMPONENT compares equal to false. That property is the only
        /// dependency declared below.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "idISBUSINESSCOMPONENT", false) == 0)
                return false;
            
            return true;
        }
        #endregion
        /// <summary>
        /// Declares five protocols, but GetValues only offers those that IsValid accepts. The
        /// name/value lookups still receive this full array.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]
        {
            new ValuesItem("INTERNAL", "Internal"),
            new ValuesItem("HTTP", "HTTP"),
            new ValuesItem("CLINE", "Command Line"),
            new ValuesItem("SOAP", "SOAP"),            
            new ValuesItem("EJB","Enterprise Java Bean")
        };

        #region IsValid
        /// <summary>
        /// Rejects HTTP, CLINE and SOAP and accepts any other value, including INTERNAL and EJB.
        /// Example: the value SOAP fails the third check, so the method returns false and SOAP is
        /// left out of GetValues.
        /// </summary>
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (TypedCompare(propertyBag, value, "HTTP") == 0)
                return false;
            if (TypedCompare(propertyBag, value, "CLINE") == 0)
                return false;
            if (TypedCompare(propertyBag, value, "SOAP") == 0)
                return false;
            
            return true;
        }
        #endregion
        #region GetValues
        /// <summary>
        /// Filters m_values through IsValid using each item's Value, not its display text. That
        /// leaves INTERNAL and EJB as the choices offered.
        /// </summary>
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return Where(m_values, v => IsValid(propertyBag, v.Value));
        }
        #endregion
        #region Get Name/Value
        /// <summary>
        /// Searches the unfiltered m_values, so stored values that GetValues hides can still be
        /// translated.
        /// </summary>
        public object GetValueFromName(string name)
        {
            return GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return GetName(m_values, value);
        }
        #endregion
        /// <summary>
        /// Returns false, so only one protocol can be chosen at a time.
        /// </summary>
        public bool GetNonExclusiveValuesSupported() { return false; }
        #region GetDependencies
        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        /// <summary>
        /// Lists only idISBUSINESSCOMPONENT. IsValid compares just the candidate value, so it needs
        /// no sibling.
        /// </summary>
        private static string[] m_dependencies = new string[] { "idISBUSINESSCOMPONENT" };
        #endregion
    }
    #endregion
    #region ExposeUsingNativeSoap

    /// <summary>
    /// ExposeUsingNativeSoap
    /// </summary>
    internal sealed class TRNExposeUsingNativeSoapSupportResolver : TRNResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver, IResolver
    {
        #region GetDefaultValue
        /// <summary>
        /// Defaults to UMPV, the entry whose display text is Use Environment property value.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "UMPV";
            return true;
        }
        #endregion
        #region IsVisible
        public bool IsVisible(IPropertyBag propertyBag)
        {
            // not in Main properties.
            if (TypedCompare(propertyBag, "IsMain", false) == 0)
                return false;

            // in Action only if CALL_PROTOCOL = SOAP
            if (TypedCompare(propertyBag, "CALL_PROTOCOL", "SOAP") != 0)
                return false;

            // Reached only when both checks above pass. Example: IsMain true with CALL_PROTOCOL
            // SOAP gives visible; IsMain true with CALL_PROTOCOL INTERNAL returns false at the
            // second check.
            return true;
        }
        #endregion
        #region GetValues
        /// <summary>
        /// Stored values Yes, No and UMPV. The default above must stay one of them.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]
         {
            new ValuesItem("Yes", "Yes"),
            new ValuesItem("No", "No"),
            new ValuesItem("UMPV", "Use Environment property value")
         };

        /// <summary>
        /// Returns the full list, since this resolver has no validity filter.
        /// </summary>
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        #endregion
        #region Get Name/Value
        public object GetValueFromName(string name)
        {
            return GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return GetName(m_values, value);
        }
        #endregion
        public bool GetNonExclusiveValuesSupported() { return false; }
        #region GetDependencies
        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        /// <summary>
        /// Both properties read by IsVisible. A change to either can flip visibility.
        /// </summary>
        private static string[] m_dependencies = new string[] { "IsMain", "CALL_PROTOCOL" };
        #endregion
    }

    #endregion
    #region idISBUSINESSCOMPONENT
    #region idISBCWEBSERVICE
    #region default value (now we use idConnectivitySupport)
    /// <summary>
    /// Default and read-only state both follow idConnectivitySupport. When it equals idOnline, the
    /// property is fixed to true and locked; otherwise it is editable and no default is reported.
    /// </summary>
    internal sealed class TRNidISBCWEBSERVICEResolver : TRNResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver, IResolver
    {
        #region GetDefaultValue
        /// <summary>
        /// With idOnline, value true is supplied and true returned. On any other connectivity,
        /// value is set to false but the method returns false, so no default is reported.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            if (TypedCompare(propertyBag, "idConnectivitySupport", "idOnline") == 0)
            {
                value = true;
                return true;
            }
            else
            {
                value = false;
                return false;
            }
        }

        /// <summary>
        /// Read-only under exactly the same idOnline condition that supplies the true default.
        /// Example: idConnectivitySupport = idOffline gives false, so the property stays editable.
        /// </summary>
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "idConnectivitySupport", "idOnline") == 0)
                return true;
            else
                return false;
        }
        #endregion
        #region IsVisible
        /// <summary>
        /// Hidden when idISBUSINESSCOMPONENT compares equal to false, regardless of connectivity.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "idISBUSINESSCOMPONENT", false) == 0)
                return false;
            
            return true;
        }
        #endregion

        #region GetDependencies
        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        /// <summary>
        /// Also lists idConnectivitySupport, because GetDefaultValue and IsReadOnly read it.
        /// </summary>
        private static string[] m_dependencies = new string[] { "idISBUSINESSCOMPONENT" , "idConnectivitySupport" };
        #endregion
    }
    #endregion
    #region WEBSERVICE_PROTOCOL
    /// <summary>
    /// WEBSERVICE_PROTOCOL
    /// </summary>
    internal sealed class TRNWEBSERVICE_PROTOCOLResolver : TRNResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver, IValuesResolver, IResolver
    {
        #region GetDefaultValue
        /// <summary>
        /// Online connectivity gives REST and returns true. Any other value sets SOAP and returns
        /// false. Example: idConnectivitySupport = idOffline yields value SOAP with result false.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            if (TypedCompare(propertyBag, "idConnectivitySupport", "idOnline") == 0)
            {
                value = "REST";
                return true;
            }
            else
            {
                value = "SOAP";
                return false;
            }
        }

        /// <summary>
        /// Locked under the same idOnline condition that fixes the default to REST, so an online
        /// component cannot switch to SOAP here.
        /// </summary>
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "idConnectivitySupport", "idOnline") == 0)
                return true;
            else
                return false;
        }
        #endregion
        #region IsVisible
        /// <summary>
        /// Hidden if either idISBUSINESSCOMPONENT or idISBCWEBSERVICE compares equal to false. The
        /// checks run in order and the first match returns; visible only when neither matches.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "idISBUSINESSCOMPONENT", false) == 0)
                return false;
            else if (TypedCompare(propertyBag, "idISBCWEBSERVICE", false) == 0)
                return false;
            else
                return true;
        }
        #endregion
        #region GetValues
        /// <summary>
        /// The stored values SOAP and REST must match the strings GetDefaultValue produces.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]
        {
            new ValuesItem("SOAP", "SOAP Protocol"),
            new ValuesItem("REST", "ReST Protocol")
        };

        /// <summary>
        /// Both protocols are offered; there is no validity filter.
        /// </summary>
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        #endregion
        #region Get Name/Value
        public object GetValueFromName(string name)
        {
            return GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return GetName(m_values, value);
        }
        #endregion
        public bool GetNonExclusiveValuesSupported() { return false; }
        #region GetDependencies
        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        /// <summary>
        /// All three properties read by IsVisible, GetDefaultValue and IsReadOnly.
        /// </summary>
        private static string[] m_dependencies = new string[] { "idISBUSINESSCOMPONENT", "idISBCWEBSERVICE", "idConnectivitySupport" };
        #endregion
    }
    #endregion
    #region ExternalName
    /// <summary>
    /// Visibility depends only on idISBUSINESSCOMPONENT.
    /// </summary>
    internal sealed class TRNExternalNameResolver : TRNResourceResolverBase, IVisibleResolver, IResolver
    {
        #region IsVisible
        public bool IsVisible(IPropertyBag propertyBag)
        {
            // if action, then not visible, only visible for External Objects
            if (TypedCompare(propertyBag, "idISBUSINESSCOMPONENT", false) == 0)
                return false;
            
            return true;
        }
        #endregion

        #region GetDependencies
        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        /// <summary>
        /// ATTCUSTOMTYPE is listed alongside idISBUSINESSCOMPONENT, although IsVisible reads only
        /// the latter.
        /// </summary>
        private static string[] m_dependencies = new string[] { "ATTCUSTOMTYPE", "idISBUSINESSCOMPONENT" };
        #endregion
    }

    #endregion
    #region ExternalNamespace
    /// <summary>
    /// Same visibility rule and dependency list as the external name resolver above.
    /// </summary>
    internal sealed class TRNExternalNamespaceResolver : TRNResourceResolverBase, IVisibleResolver, IResolver
    {
        #region IsVisible
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "idISBUSINESSCOMPONENT", false) == 0)
                return false;

            return true;
        }
        #endregion

        #region GetDependencies
        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = new string[] { "ATTCUSTOMTYPE", "idISBUSINESSCOMPONENT" };
        #endregion
    }
    #endregion
    #endregion
    #region WS_View
    /// <summary>
    /// WS_View, WS_Insert, WS_Update and WS_Delete follow one pattern: a default of true, and
    /// hidden when idISBUSINESSCOMPONENT compares equal to false.
    /// </summary>
    internal sealed class TRNWS_ViewResolver : TRNResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
    {
        #region GetDefaultValue
        /// <summary>
        /// The default is the boolean true, not a string, and it is supplied unconditionally.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = true;
            return true;
        }
        #endregion
        #region IsVisible
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "idISBUSINESSCOMPONENT", false) == 0)
                return false;

            return true;
        }
        #endregion

        #region GetDependencies
        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = new string[] { "idISBUSINESSCOMPONENT" };
        #endregion
    }
    #endregion
    #region WS_Insert
    /// <summary>
    /// Same pattern as WS_View: a true default, visible unless idISBUSINESSCOMPONENT compares equal
    /// to false.
    /// </summary>
    internal sealed class TRNWS_InsertResolver : TRNResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
    {
        #region GetDefaultValue
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = true;
            return true;
        }
        #endregion
        #region IsVisible
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "idISBUSINESSCOMPONENT", false) == 0)
                return false;

            return true;
        }
        #endregion

        #region GetDependencies
        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = new string[] { "idISBUSINESSCOMPONENT" };
        #endregion
    }
    #endregion
    #region WS_Update
    /// <summary>
    /// Same pattern as WS_View, applied to the update flag.
    /// </summary>
    internal sealed class TRNWS_UpdateResolver : TRNResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
    {
        #region GetDefaultValue
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = true;
            return true;
        }
        #endregion
        #region IsVisible
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "idISBUSINESSCOMPONENT", false) == 0)
                return false;

            return true;
        }
        #endregion

        #region GetDependencies
        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = new string[] { "idISBUSINESSCOMPONENT" };
        #endregion

    }
    #endregion
    #region WS_Delete
    /// <summary>
    /// Same pattern as WS_View, applied to the delete flag.
    /// </summary>
    internal sealed class TRNWS_DeleteResolver : TRNResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
    {
        #region GetDefaultValue
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = true;
            return true;
        }
        #endregion
        #region IsVisible
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "idISBUSINESSCOMPONENT", false) == 0)
                return false;

            return true;
        }
        #endregion

        #region GetDependencies
        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = new string[] { "idISBUSINESSCOMPONENT" };
        #endregion
    }
    #endregion
    #endregion
    #endregion
    #endregion
    #endregion

    #region ATTCUSTOMTYPE

    #region Apps

    #region AppTitle
    /// <summary>
    /// AppTitle
    /// </summary>
    internal sealed class TRNAppTitleResolver : TRNResourceResolverBase, IReadOnlyResolver, IVisibleResolver, IResolver
    {
        #region IsReadOnly
        /// <summary>
        /// Read-only when IsMain compares equal to false, which is the same condition under which
        /// IsVisible hides it. So whenever it is read-only it is also hidden.
        /// </summary>
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "IsMain", false) == 0)
                return true;
            else
                return false;
        }
        #endregion
        #region IsVisible
        /// <summary>
        /// Visible in every case except IsMain comparing equal to false.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "IsMain", false) == 0)
                return false;

            return true;
        }
        #endregion

        #region GetDependencies
        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        /// <summary>
        /// IsMain is the only property both methods read.
        /// </summary>
        private static string[] m_dependencies = new string[] { "IsMain" };
        #endregion
    }
    #endregion
    #region AppIcon
    /// <summary>
    /// Uses the same IsMain-driven read-only and visibility rule as AppTitle.
    /// </summary>
    internal sealed class TRNAppIconResolver : TRNResourceResolverBase, IReadOnlyResolver, IVisibleResolver, IResolver
    {
        #region IsReadOnly
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "IsMain", false) == 0)
                return true;
            else
                return false;
        }
        #endregion
        #region IsVisible
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "IsMain", false) == 0)
                return false;

            return true;
        }
        #endregion

        #region GetDependencies
        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = new string[] { "IsMain" };
        #endregion
    }
    #endregion
    #region AppLocation
    /// <summary>
    /// AppLocation
    /// </summary>
    internal sealed class TRNAppLocationResolver : TRNResourceResolverBase, IReadOnlyResolver, IVisibleResolver, IResolver
    {
        #region IsReadOnly
        /// <summary>
        /// Read-only only when IsMain compares equal to false. CALL_PROTOCOL does not affect
        /// editability.
        /// </summary>
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "IsMain", false) == 0)
                return true;
            else
                return false;
        }
        #endregion
        #region IsVisible
        /// <summary>
        /// IsMain is checked first; only after it passes can CALL_PROTOCOL hide the location.
        /// Example: IsMain true with EJB gives false; IsMain true with INTERNAL gives true.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "IsMain", false) == 0)
                return false;

            // If CALL_PROTOCOL is EJB in external objects that have application properties defined
            // then we do not show AppLocation
            if (TypedCompare(propertyBag, "CALL_PROTOCOL", "EJB") == 0)
                return false;
            
            return true;
        }
        #endregion

        #region GetDependencies
        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        // ATENCION: Tambien tiene dependencia de CALL_PROTOCOL de los objetos externos
        private static string[] m_dependencies = new string[] { "IsMain", "CALL_PROTOCOL" };
        #endregion
    }
    #endregion
    #region AppGenerator
    /// <summary>
    /// AppGenerator
    /// </summary>
    internal sealed class TRNAppGeneratorResolver : TRNResourceResolverBase, IReadOnlyResolver, IVisibleResolver, IResolver
    {
        #region IsReadOnly
        /// <summary>
        /// Same IsMain rule as AppTitle: read-only exactly when it would also be hidden.
        /// </summary>
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "IsMain", false) == 0)
                return true;
            else
                return false;
        }
        #endregion
        #region IsVisible
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "IsMain", false) == 0)
                return false;

            return true;
        }
        #endregion

        #region GetDependencies
        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = new string[] { "IsMain" };
        #endregion
    }
    #endregion
    #endregion

    #region Themes
    #region Theme
    /// <summary>
    /// Theme
    /// </summary>
    internal sealed class TRNThemeResolver : TRNResourceResolverBase
    {
        #region GetDependencies
        /// <summary>
        /// The class lists no resolver interfaces besides its base type. GetDependencies returns
        /// null, so no sibling property drives it.
        /// </summary>
        public string[] GetDependencies()
        {
            return null;
        }
        #endregion
    }
    #endregion
    #endregion
    #region WEB_PANEL
    #region WEB_COMP
    /// <summary>
    /// WEB_COMP
    /// </summary>
    internal sealed class TRNWEB_COMPResolver : TRNResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver, IResolver
    {
        #region GetDefaultValue
        /// <summary>
        /// Defaults to No, whose display text is Web Page.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "No";
            return true;
        }
        #endregion
        #region IsValid
        /// <summary>
        /// Rejects only Master. GetValues therefore offers Yes and No, while Master stays in
        /// m_values for the name/value lookups.
        /// </summary>
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (TypedCompare(propertyBag, value, "Master") == 0)
                return false;

            return true;
        }
        #endregion
        #region GetValues
        /// <summary>
        /// URLACCESS and MasterPage compare WEB_COMP against these stored strings (Yes and No
        /// respectively), so renaming either entry changes their behaviour.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]
        {
            new ValuesItem("Yes", "Component"),
            new ValuesItem("No", "Web Page"),
            new ValuesItem("Master", "Master Page")
        };

        /// <summary>
        /// Filters through IsValid using each item's Value. That leaves Component and Web Page.
        /// </summary>
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return Where(m_values, v => IsValid(propertyBag, v.Value));
        }
        #endregion
        #region Get Name/Value
        public object GetValueFromName(string name)
        {
            return GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return GetName(m_values, value);
        }
        #endregion
        public bool GetNonExclusiveValuesSupported() { return false; }
        #region GetDependencies
        /// <summary>
        /// Null, because neither IsValid nor the default reads other properties.
        /// </summary>
        public string[] GetDependencies()
        {
            return null;
        }
        #endregion
    }
    #endregion
    #region URLACCESS
    /// <summary>
    /// URLACCESS
    /// </summary>
    internal sealed class TRNURLAccessResolver : TRNResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver, IResolver
    {
        #region GetDefaultValue
        /// <summary>
        /// Defaults to No.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "No";
            return true;
        }
        #endregion
        #region IsVisible
        /// <summary>
        /// Visible only when WEB_COMP compares equal to Yes. Any other value, such as No or Master,
        /// hides it.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "WEB_COMP", "Yes") != 0)
                return false;
            
            return true;
        }
        #endregion
        #region GetValues
        private static ValuesItem[] m_values = new ValuesItem[]
        {
            new ValuesItem("Yes", "Yes"),
            new ValuesItem("No", "No")
        };

        /// <summary>
        /// Offers both entries unfiltered.
        /// </summary>
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        #endregion
        #region Get Name/Value
        public object GetValueFromName(string name)
        {
            return GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return GetName(m_values, value);
        }
        #endregion
        public bool GetNonExclusiveValuesSupported() { return false; }
        #region GetDependencies
        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        /// <summary>
        /// WEB_COMP is the one property IsVisible reads.
        /// </summary>
        private static string[] m_dependencies = new string[] { "WEB_COMP" };
        #endregion
    }
    #endregion
    #region SHOWMASTERPAGE
    #region MasterPage
    /// <summary>
    /// MasterPage
    /// </summary>
    internal sealed class TRNMasterPageResolver : TRNResourceResolverBase, IApplyResolver, IResolver
    {
        #region IsApplicable
        /// <summary>
        /// MasterPage is only applicable if WEB_COMP is No
        /// </summary>
        public bool IsApplicable(IPropertyBag propertyBag)
        {

            // Returns true only when WEB_COMP is No. Both Yes and Master make the master page not
            // applicable.
            if (TypedCompare(propertyBag, "WEB_COMP", "No") == 0)
                return true;

            return false;
        }
        #endregion

        #region GetDependencies
        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        /// <summary>
        /// WEB_COMP is the one property IsApplicable reads.
        /// </summary>
        private static string[] m_dependencies = new string[] { "WEB_COMP" };
        #endregion
    }
    #endregion
    #region SHOWMASTERPAGE_POPUP
    /// <summary>
    /// Declares no resolver interfaces and a null dependency list.
    /// </summary>
    internal sealed class TRNSHOWMASTERPAGE_POPUPResolver : TRNResourceResolverBase
    {
        #region GetDependencies
        public string[] GetDependencies()
        {
            return null;
        }
        #endregion
    }
    #endregion
    #endregion
    #endregion
    #region UserSecurityLT
    #region OnSessionTimeout
    /// <summary>
    /// OnSessionTimeout
    /// </summary>
    internal sealed class TRNOnSessionTimeoutResolver : TRNResourceResolverBase, IDefaultResolver, IValuesResolver, IResolver
    {
        #region GetDefaultValue
        /// <summary>
        /// Defaults to Ignore.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "Ignore";
            return true;
        }
        #endregion
        #region GetValues
        /// <summary>
        /// Two stored values, Ignore and Warn, with matching display text.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]
        {
            new ValuesItem("Ignore", "Ignore"),
            new ValuesItem("Warn", "Warn")
        };

        /// <summary>
        /// Offers both entries unfiltered.
        /// </summary>
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }
        #endregion
        #region Get Name/Value
        public object GetValueFromName(string name)
        {
            return GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return GetName(m_values, value);
        }
        #endregion
        public bool GetNonExclusiveValuesSupported() { return false; }
        #region GetDependencies
        /// <summary>
        /// No sibling property affects this resolver.
        /// </summary>
        public string[] GetDependencies()
        {
            return null;
        }
        #endregion
    }
    #endregion
    #endregion
    #region ExternalServer
    #region USE_ENCRYPTION
    /// <summary>
    /// USE_ENCRYPTION
    /// </summary>
    internal sealed class TRNUSE_ENCRYPTIONResolver : TRNResourceResolverBase, IDefaultResolver, IValuesResolver, IResolver
    {
        #region GetDefaultValue
        /// <summary>
        /// The default is NO even though UMPV is listed first in m_values, so the first entry is
        /// not the default.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "NO";
            return true;
        }
        #endregion
        #region GetValues
        /// <summary>
        /// Four stored values. UMPV's display text is Use Environment property value.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]
        {
            new ValuesItem("UMPV", "Use Environment property value"),
            new ValuesItem("NO", "No"),
            new ValuesItem("SESSION", "Session key"),
            new ValuesItem("SITE", "Site key")
        };

        /// <summary>
        /// Offers all four entries, with no validity filter.
        /// </summary>
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }
        #endregion
        #region Get Name/Value
        public object GetValueFromName(string name)
        {
            return GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return GetName(m_values, value);
        }
        #endregion
        public bool GetNonExclusiveValuesSupported() { return false; }
        #region GetDependencies
        public string[] GetDependencies()
        {
            return null;
        }
        #endregion
    }
    #endregion
    #region HTTP_PROTOCOL
    /// <summary>
    /// HTTP_PROTOCOL
    /// </summary>
    internal sealed class TRNHTTP_PROTOCOLResolver : TRNResourceResolverBase, IDefaultResolver, IValuesResolver, IResolver
    {
        #region GetDefaultValue
        /// <summary>
        /// The default is Unsecure, not the first entry UMPV.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "Unsecure";
            return true;
        }
        #endregion
        #region GetValues
        /// <summary>
        /// Four options. None is shown as Do not specify.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]
        {
            new ValuesItem("UMPV", "Use Environment property value"),
            new ValuesItem("Unsecure", "Unsecure (HTTP:)"),
            new ValuesItem("Secure", "Secure (HTTPS:)"),
            new ValuesItem("None", "Do not specify"),
        };

        /// <summary>
        /// Returns the full list unfiltered.
        /// </summary>
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        #endregion
        #region Get Name/Value
        public object GetValueFromName(string name)
        {
            return GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return GetName(m_values, value);
        }
        #endregion
        public bool GetNonExclusiveValuesSupported() { return false; }
        #region GetDependencies
        public string[] GetDependencies()
        {
            return null;
        }
        #endregion
    }
    #endregion
    #region WEB_SECURITY_LEVEL
    /// <summary>
    /// WEB_SECURITY_LEVEL
    /// </summary>
    internal sealed class TRNWEB_SECURITY_LEVELResolver : TRNResourceResolverBase, IDefaultResolver, IValuesResolver, IResolver
    {
        #region GetDefaultValue
        /// <summary>
        /// The default is High; UMPV is listed first but is not the default.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "High";
            return true;
        }
        #endregion
        #region GetValues
        /// <summary>
        /// Three stored values: UMPV, High and Medium.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]
        {
            new ValuesItem("UMPV", "Use Environment property value"),
            new ValuesItem("High", "High"),
            new ValuesItem("Medium", "Medium")
        };

        /// <summary>
        /// Returns the full list unfiltered.
        /// </summary>
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        #endregion
        #region Get Name/Value
        public object GetValueFromName(string name)
        {
            return GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return GetName(m_values, value);
        }
        #endregion
        public bool GetNonExclusiveValuesSupported() { return false; }
        #region GetDependencies
        public string[] GetDependencies()
        {
            return null;
        }
        #endregion
    }
    #endregion
    #endregion
    #region idISBUSINESSCOMPONENT
    #region idISBCEJB
    #region ejb
    /// <summary>
    /// EJB
    /// </summary>
    internal sealed class TRNidISBCEJBResolver : TRNResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IValidResolver, IVisibleResolver, IResolver
    {
        #region GetDefaultValue
        /// <summary>
        /// Tied to CALL_PROTOCOL. EJB gives value true and result true; any other protocol sets
        /// false and returns false, so no default is reported.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            if (TypedCompare(propertyBag, "CALL_PROTOCOL", "EJB") == 0)
            {
                value = true;
                return true;
            }
            else
            {
                value = false;
                return false;
            }
        }
        #endregion
        #region IsReadOnly
        /// <summary>
        /// Locked whenever CALL_PROTOCOL is EJB, so the true default cannot be changed in that
        /// case.
        /// </summary>
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "CALL_PROTOCOL", "EJB") == 0)
                return true;
            else
                return false;
        }
        #endregion
        #region IsVisible
        /// <summary>
        /// First hidden when idISBUSINESSCOMPONENT compares equal to false.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "idISBUSINESSCOMPONENT", false) == 0)
                return false;

            // Next, visible only if the Generator value, read through CompareFromContext rather
            // than the bag, equals -1, 11 or 12. All three comparisons must be non-zero to hide
            // it.
            if (CompareFromContext(propertyBag, "Generator", "-1") != 0 && CompareFromContext(propertyBag, "Generator", "11") != 0 && CompareFromContext(propertyBag, "Generator", "12") != 0)
                return false;
            else
                return true;
        }
        #endregion
        #region IsValid
        /// <summary>
        /// Rejects false only while CALL_PROTOCOL is EJB, which keeps the locked true default
        /// consistent. Example: value false with CALL_PROTOCOL EJB returns false; the same value
        /// with INTERNAL returns true.
        /// </summary>
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (TypedCompare(propertyBag, value, false) == 0 && TypedCompare(propertyBag, "CALL_PROTOCOL", "EJB") == 0)
                return false;

            return true;
        }
        #endregion

        #region GetDependencies
        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        /// <summary>
        /// Lists the two bag properties read above. Generator comes from the context and is not
        /// listed.
        /// </summary>
        private static string[] m_dependencies = new string[] { "idISBUSINESSCOMPONENT", "CALL_PROTOCOL" };
        #endregion
    }
    #endregion
    #endregion
    #endregion

    #endregion

	#endregion

	#endregion

}
