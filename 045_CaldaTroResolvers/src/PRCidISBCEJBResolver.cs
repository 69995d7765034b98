/*
 * Ties the boolean idISBCEJB to CALL_PROTOCOL. When the protocol is "EJB", the value defaults to
 * true, is read-only, and false is rejected, which pins it to true. For other protocols it is
 * editable and any value passes. It is hidden when idISBUSINESSCOMPONENT equals false, and
 * otherwise shown only for Generator "-1", "11" or "12".
 */
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Types;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Common.Properties;
using Jalnora.Common;
using System.Collections.Generic;
using System.Drawing.Design;
using System;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// EJB
	/// </summary>
	internal sealed class PRCidISBCEJBResolver : PRCResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IValidResolver, IVisibleResolver, IResolver
	{
	    #region GetDefaultValue
	    public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
	    {
	        // The return value follows the same test. With CALL_PROTOCOL "EJB" the result is true
	        // and the value true; otherwise both are false.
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
	    public bool IsReadOnly(IPropertyBag propertyBag)
	    {
	        if (TypedCompare(propertyBag, "CALL_PROTOCOL", "EJB") == 0)
	            return true;
	        else
	            return false;
	    }
	    #endregion
	    #region IsVisible
	    public bool IsVisible(IPropertyBag propertyBag)
	    {
	        if (TypedCompare(propertyBag, "idISBUSINESSCOMPONENT", false) == 0)
	            return false;

	        if (CompareFromContext(propertyBag, "Generator", "-1") != 0 && CompareFromContext(propertyBag, "Generator", "11") != 0 && CompareFromContext(propertyBag, "Generator", "12") != 0)
	            return false;
	        else
	            return true;
	    }
	    #endregion
	    #region IsValid
	    public bool IsValid(IPropertyBag propertyBag, object value)
	    {
	        // Both conditions must hold to reject. False with protocol "EJB" is invalid, while
	        // false with any other protocol passes.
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
	    /// These are the properties the methods above read; Generator is read from the context.
	    /// </summary>
	    private static string[] m_dependencies = new string[] { "idISBUSINESSCOMPONENT", "CALL_PROTOCOL" };
	    #endregion
	}
}
