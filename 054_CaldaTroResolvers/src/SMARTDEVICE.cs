/*
 * Three resolvers with identical logic control the MAC_HOST, MAC_USER and MAC_PASS properties.
 * Each one hides its property when the IOS property compares equal to false. Each one rejects a
 * value that compares equal to null or to an empty string, and stops applying when EXEC_TYPE
 * compares equal to "KBN". GetDependencies returns the names of the two properties these checks
 * read.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	#region BasicResolvers
	/// <summary>
	/// Resolver for MAC_HOST, with the same visibility, validity and applicability rules as the
	/// MAC_USER and MAC_PASS resolvers below.
	/// </summary>
	internal sealed class SMARTDEVICEMAC_HOSTResolver : SMARTDEVICEResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver, IResolver
	{
	    public bool IsVisible(IPropertyBag propertyBag)
	    {
	        // A zero result means the IOS property matches false, so the property is hidden; any
	        // other result, including a mismatch, leaves it visible.
	        if (TypedCompare(propertyBag, "IOS", false) == 0)
	            return false;
	        else
	            return true;
	    }

	    public bool IsValid(IPropertyBag propertyBag, object value)
	    {
	        // The null check runs first, so a missing value is rejected before the typed
	        // comparison against an empty string is reached.
	        if (Compare(propertyBag, value, null) == 0)
	            return false;

	        if (TypedCompare(propertyBag, value, "") == 0)
	            return false;

	        return true;
	    }

	    public bool IsApplicable(IPropertyBag propertyBag)
	    {
	        // The test is "!= 0", so every EXEC_TYPE value except one matching "KBN" makes the
	        // property applicable.
	        if (TypedCompare(propertyBag, "EXEC_TYPE", "KBN") != 0)
	            return true;
	        return false;
	    }

        #region Dependencies

        /// <summary>
        /// Static, so one array is shared by all instances; it lists every property the three
        /// checks above read.
        /// </summary>
        private static string[] m_dependencies = { "IOS", "EXEC_TYPE" };
        public string[] GetDependencies() { return m_dependencies; }

	    #endregion
	}

	/// <summary>
	/// Resolver for MAC_USER; its rules match MAC_HOST exactly, so a change to one usually needs
	/// the same change here and in MAC_PASS.
	/// </summary>
	internal sealed class SMARTDEVICEMAC_USERResolver : SMARTDEVICEResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver, IResolver
	{
	    public bool IsVisible(IPropertyBag propertyBag)
	    {
	        if (TypedCompare(propertyBag, "IOS", false) == 0)
	            return false;
	        else
	            return true;
	    }

	    public bool IsValid(IPropertyBag propertyBag, object value)
	    {
	        // An absent value and an empty string are both treated as invalid.
	        if (Compare(propertyBag, value, null) == 0)
	            return false;

	        if (TypedCompare(propertyBag, value, "") == 0)
	            return false;

	        return true;
	    }

	    public bool IsApplicable(IPropertyBag propertyBag)
	    {
	        if (TypedCompare(propertyBag, "EXEC_TYPE", "KBN") != 0)
	            return true;
	        return false;
	    }

        #region Dependencies

        private static string[] m_dependencies = { "IOS", "EXEC_TYPE" };
        public string[] GetDependencies() { return m_dependencies; }

	    #endregion
	}

	/// <summary>
	/// Resolver for MAC_PASS, with the same IOS, EXEC_TYPE and non-empty rules as the two resolvers
	/// above.
	/// </summary>
	internal sealed class SMARTDEVICEMAC_PASSResolver : SMARTDEVICEResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver, IResolver
	{
	    public bool IsVisible(IPropertyBag propertyBag)
	    {
	        if (TypedCompare(propertyBag, "IOS", false) == 0)
	            return false;
	        else
	            return true;
	    }

	    public bool IsValid(IPropertyBag propertyBag, object value)
	    {
	        if (Compare(propertyBag, value, null) == 0)
	            return false;

	        if (TypedCompare(propertyBag, value, "") == 0)
	            return false;

	        return true;
	    }

	    public bool IsApplicable(IPropertyBag propertyBag)
	    {
	        if (TypedCompare(propertyBag, "EXEC_TYPE", "KBN") != 0)
	            return true;
	        return false;
	    }

        #region Dependencies

        private static string[] m_dependencies = { "IOS", "EXEC_TYPE" };
        /// <summary>
        /// Returns the shared static array itself rather than a copy, so a caller that changes it
        /// changes it for every instance.
        /// </summary>
        public string[] GetDependencies() { return m_dependencies; }

	    #endregion
	}

	#endregion
}
