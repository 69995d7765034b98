/*
 * Supplies per-property resolvers for method descriptions. Each class decides whether its property
 * applies by comparing the bag's "ExoTypeRef" value against DBObjectType members, and some classes
 * also compare the context's "ExoType"; a comparison result of 0 counts as a match. Some classes
 * add a default value, a fixed list of selectable items, or a visibility rule driven by
 * "ExoItemIsCollection". Every item list and dependency array is a static field shared by all
 * instances. Each GetDependencies except EXOMETHExoNameResolver's names the bag properties that
 * its own IsApplicable and IsVisible read directly.
 */
using System.Collections;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Description;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Types;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.BL.Framework.ExoObjects;
using CaldaTro.Messages;
using static CaldaTro.Resolvers.Resources;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	#region SOAP61

	/// <summary>
	/// Combines a default, a SOAP-only applicability test and a fixed two-item list. The default
	/// string is the first entry of m_values, so the default is always one of the offered items.
	/// </summary>
	internal sealed class EXOMETHExoMethodStyleResolver: EXOMETHResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
        /// <summary>
        /// Ignores the bag and always returns true with "idDocument", so every object gets a
        /// default here whatever its type.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "idDocument";
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{	
            // A result of 0 means a match. An ExoTypeRef equal to DBObjectType.SOAP gives 0 and
            // the property applies; any other type, such as EXO_CSIL, gives nonzero and reaches
            // the false below.
            if (base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.SOAP) == 0)
				return true;
	
			return false;
		}

        /// <summary>
        /// Returns the shared static array itself rather than a copy, and does not read the bag, so
        /// every object and every caller sees the same items.
        /// </summary>
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
		}

		/// <summary>
		/// Looks the name up through the base helper against the same m_values that GetValues
		/// exposes, so the offered list and the name/value lookups cannot drift apart.
		/// </summary>
		public object GetValueFromName(string name)
		{
            return base.GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return base.GetName(m_values, value);
        }

        /// <summary>
        /// Reports false, so this resolver does not declare support for non-exclusive values over
        /// its list.
        /// </summary>
        public bool GetNonExclusiveValuesSupported()
        {
            return false;
		}

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        /// <summary>
        /// Each item pairs an identifier string with a second, readable string. The identifier is
        /// the form that GetDefaultValue returns, so a renamed identifier must stay in step with
        /// the default.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]
        {
            new ValuesItem("idDocument", "Document"),
            new ValuesItem("idRPC", "RPC")
		};
        /// <summary>
        /// Matches the one property that IsApplicable reads from the bag.
        /// </summary>
        private static string[] m_dependencies = new string[] { "ExoTypeRef" };

    }

    /// <summary>
    /// Follows the same shape as the resolver above: a SOAP-only test, a default that is the first
    /// listed item, and a two-item list held in its own static fields.
    /// </summary>
    internal sealed class EXOMETHExoMethodInputUseResolver : EXOMETHResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Always "idLiteral", the first entry of m_values, and true, whatever the bag holds.
            value = "idLiteral";
            return true;
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {	
            if (base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.SOAP) == 0)
                return true;
            return false;
        }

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

        /// <summary>
        /// The identifiers here are separate from the previous class's list. Each resolver's
        /// GetValue and GetName calls search only its own array.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]
        {
            new ValuesItem("idLiteral", "Literal"),
            new ValuesItem("idEncoded", "Encoded")
        };
        private static string[] m_dependencies = new string[] { "ExoTypeRef" };
    }

    /// <summary>
    /// Handles a boolean-valued property for SOAP methods. It has no value list, and
    /// GetDefaultValue always reports false, with true as its result.
    /// </summary>
    internal sealed class EXOMETHExoMethodMtomResolver : EXOMETHResourceResolverBase, IDefaultResolver, IApplyResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {	
            if (base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.SOAP) == 0)
                return true;
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = new string[] { "ExoTypeRef" };
    }

    /// <summary>
    /// Applicability-only resolver with no default, list or visibility rule. This class and the
    /// next several classes repeat the same SOAP test unchanged, so a change to the SOAP rule has
    /// to be made in each one.
    /// </summary>
    internal sealed class EXOMETHExoMethodAddressResolver : EXOMETHResourceResolverBase, IApplyResolver
    {
        /// <summary>
        /// Returns true only when ExoTypeRef compares equal to DBObjectType.SOAP; every other type
        /// yields false.
        /// </summary>
        public bool IsApplicable(IPropertyBag propertyBag)
        {	
            if (base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.SOAP) == 0)
                return true;
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = new string[] { "ExoTypeRef" };
    }

    internal sealed class EXOMETHExoMethodPortTypeNameResolver : EXOMETHResourceResolverBase, IApplyResolver
    {
        public bool IsApplicable(IPropertyBag propertyBag)
        {	
            if (base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.SOAP) == 0)
                return true;
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = new string[] { "ExoTypeRef" };
    }

    internal sealed class EXOMETHExoMethodPortTypeNamespaceResolver : EXOMETHResourceResolverBase, IApplyResolver
    {
        public bool IsApplicable(IPropertyBag propertyBag)
        {	
            if (base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.SOAP) == 0)
                return true;
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = new string[] { "ExoTypeRef" };
    }

    internal sealed class EXOMETHExoMethodActionResolver : EXOMETHResourceResolverBase, IApplyResolver
    {
        public bool IsApplicable(IPropertyBag propertyBag)
        {	
            if (base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.SOAP) == 0)
                return true;
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = new string[] { "ExoTypeRef" };
    }
    /// <summary>
    /// Implements none of the resolver interfaces used elsewhere here and has only GetDependencies.
    /// That method returns null rather than an array, so callers receive no array at all for this
    /// class.
    /// </summary>
    internal sealed class EXOMETHExoNameResolver : EXOMETHResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }

    internal sealed class EXOMETHExoMethodRequestNamespaceResolver : EXOMETHResourceResolverBase, IApplyResolver
    {
        public bool IsApplicable(IPropertyBag propertyBag)
        {	
            if (base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.SOAP) == 0)
                return true;
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = new string[] { "ExoTypeRef" };
    }

    internal sealed class EXOMETHExoMethodResponseElementNameResolver : EXOMETHResourceResolverBase, IApplyResolver
    {
        public bool IsApplicable(IPropertyBag propertyBag)
        {	
            if (base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.SOAP) == 0)
                return true;
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = new string[] { "ExoTypeRef" };
    }

    internal sealed class EXOMETHExoMethodResponseNamespaceResolver : EXOMETHResourceResolverBase, IApplyResolver
    {
        public bool IsApplicable(IPropertyBag propertyBag)
        {	
            if (base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.SOAP) == 0)
                return true;
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = new string[] { "ExoTypeRef" };
    }
    #endregion

    #region EXO

    /// <summary>
    /// Applies for a wider set of types than the SOAP resolvers. It uses ExoTypeRef equal to 1, to
    /// EXO_ObjectCS or to EXO_GXLayoutsCS, or the context's ExoType equal to EXO_ObjectCS or to
    /// EXO_GXLayoutsCS.
    /// </summary>
    internal sealed class EXOMETHExoMethodExternalNameResolver : EXOMETHResourceResolverBase, IApplyResolver
    {
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // The || chain short-circuits, so with an ExoTypeRef of EXO_ObjectCS the later context
            // comparisons never run. Control reaches the false below only when all five
            // comparisons are nonzero.
            if (base.TypedCompare(propertyBag, "ExoTypeRef", 1) == 0 || 
                base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.EXO_ObjectCS) == 0 ||
                base.TypedCompareFromContext(propertyBag, "ExoType", (int)DBObjectTypes.DBObjectType.EXO_ObjectCS) == 0 ||
                base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.EXO_GXLayoutsCS) == 0 ||
                base.TypedCompareFromContext(propertyBag, "ExoType", (int)DBObjectTypes.DBObjectType.EXO_GXLayoutsCS) == 0)
                return true;

            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = new string[] { "ExoTypeRef" };
    }

    /// <summary>
    /// Boolean property with a default of false. It applies when ExoTypeRef alone is EXO_CSIL or
    /// EXO_GXLayoutsCS; unlike the name resolvers further down, it does not consult the context's
    /// ExoType.
    /// </summary>
    internal sealed class EXOMETHExoMethodIsStaticResolver : EXOMETHResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Either comparison yielding 0 is enough. For example, an ExoTypeRef of
			// EXO_GXLayoutsCS fails the first test but matches the second, so the method returns
			// true.
			if (base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.EXO_CSIL) == 0 ||
                base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.EXO_GXLayoutsCS) == 0)
                return true;

            return false;
		}

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = new string[] { "ExoTypeRef" };

    }

	/// <summary>
	/// Adds a three-item list to the same EXO_CSIL/EXO_GXLayoutsCS applicability rule as the
	/// IsStatic resolver. The default is the list's first identifier.
	/// </summary>
	internal sealed class EXOMETHExoExternalMemberResolver : EXOMETHResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Always returns true with "idExoExternalMemberDefault", the first entry of m_values,
            // so the default is always one of the offered items.
            value = "idExoExternalMemberDefault";
			return true;
		}

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.EXO_CSIL) == 0 ||
                base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.EXO_GXLayoutsCS) == 0)
				return true;

			return false;
		}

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

        /// <summary>
        /// Three items in a fixed order. GetValues hands out this array directly, so anything
        /// reading the list sees this order.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]
        {
            new ValuesItem("idExoExternalMemberDefault", "Default"),
            new ValuesItem("idExoExternalMemberStatic", "Static"),
            new ValuesItem("idExoExternalMemberInstance", "Instance")
        };
        private static string[] m_dependencies = new string[] { "ExoTypeRef" };
	}

	/// <summary>
	/// Written as a negation: the method returns false only when all four comparisons are nonzero,
	/// which means it applies when any one matches. Example: ExoTypeRef of SOAP with a context
	/// ExoType of EXO_GXLayoutsCS makes the fourth comparison 0. The &amp;&amp; chain is then
	/// false, and the method returns true.
	/// </summary>
	internal sealed class EXOMETHExoNameCSHARPResolver : EXOMETHResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// && short-circuits at the first comparison that returns 0. So when ExoTypeRef is
			// EXO_CSIL, the three later comparisons, including both context lookups, are never
			// evaluated.
			if (
                base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.EXO_CSIL) != 0 &&
                base.TypedCompareFromContext(propertyBag, "ExoType", (int)DBObjectTypes.DBObjectType.EXO_CSIL) != 0 &&
                base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.EXO_GXLayoutsCS) != 0 &&
                base.TypedCompareFromContext(propertyBag, "ExoType", (int)DBObjectTypes.DBObjectType.EXO_GXLayoutsCS) != 0
                )
                return false;

			return true;
		}

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = new string[] { "ExoTypeRef" };
    }

	/// <summary>
	/// Uses the same four-way test as the resolver above: EXO_CSIL or EXO_GXLayoutsCS, taken from
	/// either the bag's ExoTypeRef or the context's ExoType.
	/// </summary>
	internal sealed class EXOMETHExoItemExtTypeCSHARPResolver : EXOMETHResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (
                base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.EXO_CSIL) != 0 &&
                base.TypedCompareFromContext(propertyBag, "ExoType", (int)DBObjectTypes.DBObjectType.EXO_CSIL) != 0 &&
                base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.EXO_GXLayoutsCS) != 0 &&
                base.TypedCompareFromContext(propertyBag, "ExoType", (int)DBObjectTypes.DBObjectType.EXO_GXLayoutsCS) != 0
                )
                return false;

			return true;
		}

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = new string[] { "ExoTypeRef" };
    }

	/// <summary>
	/// Uses the same four-way EXO_CSIL/EXO_GXLayoutsCS test as the C# resolvers, checked on both
	/// the bag and the context.
	/// </summary>
	internal sealed class EXOMETHExoNameJAVAResolver : EXOMETHResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (
                base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.EXO_CSIL) != 0 &&
                base.TypedCompareFromContext(propertyBag, "ExoType", (int)DBObjectTypes.DBObjectType.EXO_CSIL) != 0 &&
                base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.EXO_GXLayoutsCS) != 0 &&
                base.TypedCompareFromContext(propertyBag, "ExoType", (int)DBObjectTypes.DBObjectType.EXO_GXLayoutsCS) != 0
                )
                return false;

			return true;
		}

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = new string[] { "ExoTypeRef" };
    }

	/// <summary>
	/// Uses the same four-way test again. Each class keeps its own copy, so changing the rule means
	/// editing every one of them.
	/// </summary>
	internal sealed class EXOMETHExoItemExtTypeJAVAResolver : EXOMETHResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
            if (
                base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.EXO_CSIL) != 0 &&
                base.TypedCompareFromContext(propertyBag, "ExoType", (int)DBObjectTypes.DBObjectType.EXO_CSIL) != 0 &&
                base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.EXO_GXLayoutsCS) != 0 &&
                base.TypedCompareFromContext(propertyBag, "ExoType", (int)DBObjectTypes.DBObjectType.EXO_GXLayoutsCS) != 0
                )
                return false;

			return true;
		}

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = new string[] { "ExoTypeRef" };
    }

	/// <summary>
	/// String-valued yes/no property. It has the same four-way EXO_CSIL/EXO_GXLayoutsCS
	/// applicability as the name resolvers, plus a default and a two-item list.
	/// </summary>
	internal sealed class EXOMETHExoMethodThrowsResolver: EXOMETHResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
			// Always returns true with "NO", which matches the first item in m_values.
			value = "NO";
			return true;
		}

		/// <summary>
		/// The method returns false only if neither the bag nor the context names EXO_CSIL or
		/// EXO_GXLayoutsCS. A match in any one of the four comparisons makes it return true.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
            if (
                base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.EXO_CSIL) != 0 &&
                base.TypedCompareFromContext(propertyBag, "ExoType", (int)DBObjectTypes.DBObjectType.EXO_CSIL) != 0 &&
                base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.EXO_GXLayoutsCS) != 0 &&
                base.TypedCompareFromContext(propertyBag, "ExoType", (int)DBObjectTypes.DBObjectType.EXO_GXLayoutsCS) != 0
                )
                return false;

			return true;
		}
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

        /// <summary>
        /// Holds the strings "NO" and "YES", not booleans, so this property's value is one of these
        /// strings. The Mtom and IsStatic resolvers, by contrast, default to bool false.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("NO", "No"), new ValuesItem("YES", "Yes") };
        private static string[] m_dependencies = new string[] { "ExoTypeRef" };
    }
    #region Ruby

    /// <summary>
    /// Narrower than the C# and Java tests: only EXO_CSIL, from the bag's ExoTypeRef or the
    /// context's ExoType, makes this resolver apply. An ExoTypeRef of EXO_GXLayoutsCS fails both
    /// comparisons and returns false.
    /// </summary>
    internal sealed class EXOMETHExoNameRubyResolver : EXOMETHResourceResolverBase, IApplyResolver
    {
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (
                base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.EXO_CSIL) != 0 &&
                base.TypedCompareFromContext(propertyBag, "ExoType", (int)DBObjectTypes.DBObjectType.EXO_CSIL) != 0
                )
                return false;

            return true;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = new string[] { "ExoTypeRef" };
    }

    /// <summary>
    /// Uses the same two-way EXO_CSIL test as the resolver above, checking the bag first and the
    /// context second.
    /// </summary>
    internal sealed class EXOMETHExoItemExtTypeRubyResolver : EXOMETHResourceResolverBase, IApplyResolver
    {
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (
                base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.EXO_CSIL) != 0 &&
                base.TypedCompareFromContext(propertyBag, "ExoType", (int)DBObjectTypes.DBObjectType.EXO_CSIL) != 0
                )
                return false;

            return true;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = new string[] { "ExoTypeRef" };
    }

    #endregion

    #region iOS

    /// <summary>
    /// Applies only when EXO_CSIL appears as the bag's ExoTypeRef or the context's ExoType.
    /// EXO_GXLayoutsCS is not accepted here.
    /// </summary>
    internal sealed class EXOMETHExoNameIOSResolver : EXOMETHResourceResolverBase, IApplyResolver
    {
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (
                base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.EXO_CSIL) != 0 &&
                base.TypedCompareFromContext(propertyBag, "ExoType", (int)DBObjectTypes.DBObjectType.EXO_CSIL) != 0
                )
                return false;

            return true;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = new string[] { "ExoTypeRef" };
    }

    /// <summary>
    /// Uses the same two-way EXO_CSIL test as the resolver above.
    /// </summary>
    internal sealed class EXOMETHExoItemExtTypeIOSResolver : EXOMETHResourceResolverBase, IApplyResolver
    {
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (
                base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.EXO_CSIL) != 0 &&
                base.TypedCompareFromContext(propertyBag, "ExoType", (int)DBObjectTypes.DBObjectType.EXO_CSIL) != 0
                )
                return false;

            return true;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = new string[] { "ExoTypeRef" };
    }

    #endregion

    #region ANDROID

    /// <summary>
    /// Applies only when EXO_CSIL appears in the bag's ExoTypeRef or the context's ExoType. Both
    /// comparisons must be nonzero for the method to return false.
    /// </summary>
    internal sealed class EXOMETHExoNameANDROIDResolver : EXOMETHResourceResolverBase, IApplyResolver
    {
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (
                base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.EXO_CSIL) != 0 &&
                base.TypedCompareFromContext(propertyBag, "ExoType", (int)DBObjectTypes.DBObjectType.EXO_CSIL) != 0
                )
                return false;

            return true;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = new string[] { "ExoTypeRef" };
    }

    /// <summary>
    /// Uses the same two-way EXO_CSIL test as the resolver above.
    /// </summary>
    internal sealed class EXOMETHExoItemExtTypeANDROIDResolver : EXOMETHResourceResolverBase, IApplyResolver
    {
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (
                base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.EXO_CSIL) != 0 &&
                base.TypedCompareFromContext(propertyBag, "ExoType", (int)DBObjectTypes.DBObjectType.EXO_CSIL) != 0
                )
                return false;

            return true;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = new string[] { "ExoTypeRef" };
    }

    #endregion

    #region BLACKBERRY

    /// <summary>
    /// Applies only when EXO_CSIL appears in the bag's ExoTypeRef or the context's ExoType.
    /// </summary>
    internal sealed class EXOMETHExoNameBLACKBERRYResolver : EXOMETHResourceResolverBase, IApplyResolver
    {
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (
                base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.EXO_CSIL) != 0 &&
                base.TypedCompareFromContext(propertyBag, "ExoType", (int)DBObjectTypes.DBObjectType.EXO_CSIL) != 0
                )
                return false;

            return true;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = new string[] { "ExoTypeRef" };
    }

    /// <summary>
    /// Uses the same two-way EXO_CSIL test as the resolver above.
    /// </summary>
    internal sealed class EXOMETHExoItemExtTypeBLACKBERRYResolver : EXOMETHResourceResolverBase, IApplyResolver
    {
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (
                base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.EXO_CSIL) != 0 &&
                base.TypedCompareFromContext(propertyBag, "ExoType", (int)DBObjectTypes.DBObjectType.EXO_CSIL) != 0
                )
                return false;

            return true;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = new string[] { "ExoTypeRef" };
    }

    #endregion

    /// <summary>
    /// Applies only to SOAP types, even though it sits inside the EXO region.
    /// </summary>
    internal sealed class EXOMETHExoMethodReturnParmNameResolver : EXOMETHResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
            // Rejects every non-SOAP type here, so the second test runs only for a bag whose first
            // comparison returned 0.
            if (base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.SOAP) != 0)
                return false;
			
            if (base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.SOAP) == 0)
				return true;

			return false;
		}

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = new string[] { "ExoTypeRef" };
    }

	/// <summary>
	/// Applies only to SOAP types, using the same two-step test as the return-parameter-name
	/// resolver above.
	/// </summary>
	internal sealed class EXOMETHExoMethodReturnParmNamespaceResolver : EXOMETHResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
            if (base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.SOAP) != 0)
                return false;

            if (base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.SOAP) == 0)
				return true;

			return false;
		}

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = new string[] { "ExoTypeRef" };
    }

	/// <summary>
	/// Uses the same SOAP-only rule, written as a single negative test: any nonzero comparison
	/// returns false.
	/// </summary>
	internal sealed class EXOMETHExoItemExtTypeResolver : EXOMETHResourceResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
            if (base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.SOAP) != 0)
				return false;

			return true;
		}

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = new string[] { "ExoTypeRef" };
    }

	/// <summary>
	/// Combines all four resolver roles: a default of "idXmlCollectionWrapped", a two-item list,
	/// SOAP-only applicability, and a visibility rule keyed on ExoItemIsCollection.
	/// </summary>
	internal sealed class EXOMETHExoItemWRAPPEDCOLLECTIONResolver : EXOMETHResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
			value = "idXmlCollectionWrapped";
			return true;
		}

        /// <summary>
        /// Applicability and visibility are answered separately. A SOAP item whose
        /// ExoItemIsCollection is false still passes IsApplicable but is reported as not visible.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
			// Hides the property when ExoItemIsCollection compares equal to false. With the flag
			// set to true the comparison is nonzero, and the method returns true.
			if (base.TypedCompare(propertyBag, "ExoItemIsCollection", false) == 0)
				return false;

			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.SOAP) != 0)
				return false;

			return true;
		}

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

        /// <summary>
        /// The default identifier is the first entry here, so a new default should also be added to
        /// this list.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem("idXmlCollectionWrapped", "Wrapped"),
            new ValuesItem("idXmlCollectionSequence", "Sequence")
		};
        /// <summary>
        /// Lists both properties the checks read: ExoTypeRef for IsApplicable and
        /// ExoItemIsCollection for IsVisible.
        /// </summary>
        private static string[] m_dependencies = new string[] { "ExoTypeRef", "ExoItemIsCollection" };

    }

	/// <summary>
	/// Same applicability and visibility rules as the resolver above, but with no default or value
	/// list.
	/// </summary>
	internal sealed class EXOMETHExoItemCollectionItemNameResolver : EXOMETHResourceResolverBase, IVisibleResolver, IApplyResolver
	{
        public bool IsVisible(IPropertyBag propertyBag)
        {
			if (base.TypedCompare(propertyBag, "ExoItemIsCollection", false) == 0)
				return false;

			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (base.TypedCompare(propertyBag, "ExoTypeRef", (int)DBObjectTypes.DBObjectType.SOAP) != 0)
				return false;

			return true;
		}

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        /// <summary>
        /// Lists both properties read by IsApplicable and IsVisible.
        /// </summary>
        private static string[] m_dependencies = new string[] { "ExoTypeRef", "ExoItemIsCollection" };
    }

    #endregion
}
