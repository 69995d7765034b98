/*
 * Property resolvers for a model's integrated-security settings. Each class takes a property bag
 * and answers whether one setting is shown (IsVisible) or applies (IsApplicable); the level
 * resolver also supplies a default and a fixed list of choices. Every condition combines two
 * inherited checks: TypedCompare on EnableIntegratedSecurity and Compare of ModelType against
 * Design. GetDependencies returns the property names those checks read. Visibility splits on
 * ModelType: the level and application id show only for Design models, while the repository id and
 * the administrator and connection credentials show only for other model types. All of them hide
 * when EnableIntegratedSecurity compares equal to false.
 */
namespace CaldaTro.Resolvers
{
	using System.Collections.Generic;
	using Jalnora.Common.Properties;

	/// <summary>
	/// Resolver for the security level: a fixed default, a three-entry choice list, and a
	/// visibility rule that is the only part reading the property bag.
	/// </summary>
	internal sealed class MODELIntegratedSecurityLevelResolver : MODELResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The key must stay equal to the first field of one m_values entry, here the second,
			// so that the default is one of the offered choices.
			value = "SecurityLow";
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Hidden when EnableIntegratedSecurity compares equal to false, or when ModelType does
			// not compare equal to Design. Example: with the switch true and ModelType Prototype,
			// the second test is non-zero, so this returns false.
			if (TypedCompare(propertyBag, "EnableIntegratedSecurity", false) == 0 || Compare(propertyBag, "ModelType", "Design") != 0)
				return false;

			return true;
		}

		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// Static, so every instance shares it, and GetValues hands out this same array; a caller
		/// that wrote into it would change the list for all later calls. The order is None, Low,
		/// High.
		/// </summary>
		private static ValuesItem[] m_values = { new ValuesItem("SecurityNone", "None"), 
										new ValuesItem("SecurityLow", "Authentication"), 
										new ValuesItem("SecurityHigh", "Authorization")};

		/// <summary>
		/// propertyBag is not read, so the choices are the same for every model.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Delegates to the inherited lookup over m_values, so a new entry in the array becomes
		/// resolvable by name without further code.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		/// <summary>
		/// Reverse lookup over the same array, so name and value conversions always share one
		/// source of entries.
		/// </summary>
		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			// A fixed false, independent of any property value.
			return false;
		}

		#endregion

		#region Dependencies

		/// <summary>
		/// Must name every property that IsVisible reads; a name dropped here would be missing from
		/// what this resolver reports as its inputs.
		/// </summary>
		private static string[] m_dependencies = { "EnableIntegratedSecurity", "ModelType" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}

	/// <summary>
	/// Never visible, whatever the bag holds, and it reports no dependencies.
	/// </summary>
	internal sealed class MODELidLibraryInfoResolver : MODELResourceResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		#endregion

		#region Dependencies

		public string[] GetDependencies()
		{
			// Returns null rather than an empty array, so a caller must handle null.
			return null;
		}

		#endregion
	}


	internal sealed class MODELIntegratedSecurityRepositoryIdResolver : MODELResourceResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The reverse of the level rule on ModelType: hidden when the switch compares equal to
			// false or when ModelType is Design, so it shows only outside Design models. Example:
			// with the switch true and ModelType Prototype, both tests are non-zero and this
			// returns true.
			if (TypedCompare(propertyBag, "EnableIntegratedSecurity", false) == 0 || Compare(propertyBag, "ModelType", "Design") == 0)
				return false;

			return true;
		}
		#endregion

		#region Dependencies

		private static string[] m_dependencies = { "EnableIntegratedSecurity", "ModelType" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}

	internal sealed class MODELIntegratedSecurityApplicationIdResolver : MODELResourceResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Same condition as the level resolver, so the application id is shown only for Design
			// models with the switch not false.
			if (TypedCompare(propertyBag, "EnableIntegratedSecurity", false) == 0 || Compare(propertyBag, "ModelType", "Design") != 0)
				return false;

			return true;
		}
		#endregion

		#region Dependencies

		private static string[] m_dependencies = { "EnableIntegratedSecurity", "ModelType" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}

	internal sealed class MODELIntegratedSecurityAdministratorUserNameResolver : MODELResourceResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Same test as the repository id, so administrator credentials show only for
			// non-Design models.
			if (TypedCompare(propertyBag, "EnableIntegratedSecurity", false) == 0 || Compare(propertyBag, "ModelType", "Design") == 0)
				return false;

			return true;
		}
		#endregion

		#region Dependencies

		private static string[] m_dependencies = { "EnableIntegratedSecurity", "ModelType" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}

	internal sealed class MODELIntegratedSecurityAdministratorUserPasswordResolver : MODELResourceResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Identical to the user-name rule above, so name and password always show or hide
			// together.
			if (TypedCompare(propertyBag, "EnableIntegratedSecurity", false) == 0 || Compare(propertyBag, "ModelType", "Design") == 0)
				return false;

			return true;
		}
		#endregion

		#region Dependencies

		private static string[] m_dependencies = { "EnableIntegratedSecurity", "ModelType" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}

	internal sealed class MODELIntegratedSecurityConnectionUserNameResolver : MODELResourceResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Same non-Design rule as the repository id and administrator settings.
			if (TypedCompare(propertyBag, "EnableIntegratedSecurity", false) == 0 || Compare(propertyBag, "ModelType", "Design") == 0)
				return false;

			return true;
		}
		#endregion

		#region Dependencies

		private static string[] m_dependencies = { "EnableIntegratedSecurity", "ModelType" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}

	internal sealed class MODELIntegratedSecurityConnectionUserPasswordResolver : MODELResourceResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Matches the connection user-name rule, keeping the pair in step.
			if (TypedCompare(propertyBag, "EnableIntegratedSecurity", false) == 0 || Compare(propertyBag, "ModelType", "Design") == 0)
				return false;

			return true;
		}
		#endregion

		#region Dependencies

		private static string[] m_dependencies = { "EnableIntegratedSecurity", "ModelType" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}

	/// <summary>
	/// Apply-only resolver: it defines no visibility, default or values rule.
	/// </summary>
	internal sealed class MODELIntegratedSecurityLoginWebResolver : MODELResourceResolverBase, IApplyResolver
	{
		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applies only when both comparisons return zero: the switch compares equal to true
			// and ModelType equals Design. This is stricter than the visibility tests, which
			// reject only a value equal to false; a value that compares equal to neither true nor
			// false would pass those and fail this.
			if (TypedCompare(propertyBag, "EnableIntegratedSecurity", true) == 0 && Compare(propertyBag, "ModelType", "Design") == 0)
				return true;

			return false;
		}
		#endregion

		#region Dependencies

		/// <summary>
		/// Also names IntegratedSecurityLevel, although IsApplicable reads only the other two
		/// names.
		/// </summary>
		private static string[] m_dependencies = { "IntegratedSecurityLevel", "EnableIntegratedSecurity", "ModelType" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}

	internal sealed class MODELIntegratedSecurityNotAuthorizedWebResolver : MODELResourceResolverBase, IApplyResolver
	{
		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Same Design-and-enabled rule as the login resolver above.
			if (TypedCompare(propertyBag, "EnableIntegratedSecurity", true) == 0 && Compare(propertyBag, "ModelType", "Design") == 0)
				return true;
			
			return false;
		}
		#endregion

		#region Dependencies

		private static string[] m_dependencies = { "IntegratedSecurityLevel", "EnableIntegratedSecurity", "ModelType" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	
	internal sealed class MODELIntegratedSecurityLoginSDResolver : MODELResourceResolverBase, IApplyResolver
	{
		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Same rule again, so all of these apply resolvers switch on and off together.
			if (TypedCompare(propertyBag, "EnableIntegratedSecurity", true) == 0 && Compare(propertyBag, "ModelType", "Design") == 0)
				return true;
			
			return false;
		}
		#endregion

		#region Dependencies

		private static string[] m_dependencies = { "IntegratedSecurityLevel", "EnableIntegratedSecurity", "ModelType" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}

	internal sealed class MODELIntegratedSecurityNotAuthorizedSDResolver : MODELResourceResolverBase, IApplyResolver
	{
		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Identical Design-and-enabled test.
			if (TypedCompare(propertyBag, "EnableIntegratedSecurity", true) == 0 && Compare(propertyBag, "ModelType", "Design") == 0)
				return true;
			
			return false;
		}
		#endregion

		#region Dependencies

		private static string[] m_dependencies = { "IntegratedSecurityLevel", "EnableIntegratedSecurity", "ModelType" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	

	internal sealed class MODELIntegratedSecurityChangePasswordObjectSDResolver : MODELResourceResolverBase, IApplyResolver
	{
		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Identical Design-and-enabled test.
			if (TypedCompare(propertyBag, "EnableIntegratedSecurity", true) == 0 && Compare(propertyBag, "ModelType", "Design") == 0)
				return true;
			
			return false;
		}
		#endregion

		#region Dependencies

		private static string[] m_dependencies = { "IntegratedSecurityLevel", "EnableIntegratedSecurity", "ModelType" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}

	/// <summary>
	/// Always hidden, yet it applies under the same Design-and-enabled rule as the other apply
	/// resolvers; the two answers are computed independently.
	/// </summary>
	internal sealed class MODELIntegratedSecurityCompleteUserDataObjectSDResolver : MODELResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "EnableIntegratedSecurity", true) == 0 && Compare(propertyBag, "ModelType", "Design") == 0)
				return true;
			
			return false;
		}
        #endregion

		#region Dependencies

		private static string[] m_dependencies = { "IntegratedSecurityLevel", "EnableIntegratedSecurity", "ModelType" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
}
