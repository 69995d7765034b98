/*
 * Resolvers for general model properties, each keyed on ModelType through the inherited Compare
 * helper. Each class either controls visibility (IsVisible) or applicability (IsApplicable)
 * according to whether ModelType equals Design, or, for the document type, Prototype. Many also
 * supply a fixed default and a static list of ValuesItem choices, and convert between names and
 * values by passing that list to the inherited GetValue and GetName helpers. The lists never read
 * propertyBag, so ModelType affects only which properties show or apply. It is the only name
 * returned by every GetDependencies here except one, which returns null. Wherever a class has a
 * list, its default equals a key of that list and has the same type.
 */
namespace CaldaTro.Resolvers
{
	using System.Collections.Generic;
	using Jalnora.Common.Properties;

	/// <summary>
	/// The four WS_ resolvers share one shape: the default is true, and the property is visible
	/// only for Design models.
	/// </summary>
	internal sealed class MODELWS_ViewResolver : MODELResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// A boxed bool; no values list exists here, so the default is the value itself.
			value = true;
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Shown only when ModelType compares equal to Design; any other type, Prototype
			// included, hides it.
			if (Compare(propertyBag, "ModelType", "Design") != 0)
				return false;
			
			return true;
		}

		#endregion

		#region Dependencies

		private static string[] m_dependencies = { "ModelType" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}

	/// <summary>
	/// Same default and visibility as the WS_View resolver.
	/// </summary>
	internal sealed class MODELWS_InsertResolver : MODELResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "ModelType", "Design") != 0)
				return false;
			
			return true;
		}

		#endregion

		#region Dependencies

		private static string[] m_dependencies = { "ModelType" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}

	/// <summary>
	/// Same default and visibility as the WS_View resolver.
	/// </summary>
	internal sealed class MODELWS_UpdateResolver : MODELResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "ModelType", "Design") != 0)
				return false;
			
			return true;
		}

		#endregion

		#region Dependencies

		private static string[] m_dependencies = { "ModelType" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}

	/// <summary>
	/// Same default and visibility as the WS_View resolver.
	/// </summary>
	internal sealed class MODELWS_DeleteResolver : MODELResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "ModelType", "Design") != 0)
				return false;
			
			return true;
		}

		#endregion

		#region Dependencies

		private static string[] m_dependencies = { "ModelType" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}

	/// <summary>
	/// Yes/No choice, visible on the opposite side of ModelType from the WS_ settings.
	/// </summary>
	internal sealed class MODELCommitOnExitResolver : MODELResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Matches the first field of the first m_values entry.
			value = "Yes";
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
            // The inverse of the WS_ checks: hidden for Design models and shown for every other
            // type.
            if (Compare(propertyBag, "ModelType", "Design") == 0)
				return false;
			
			return true;
		}

		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// Key and text are the same string in both entries, so GetValueFromName and
		/// GetNameFromValue each look up within this same two-entry array.
		/// </summary>
		private static ValuesItem[] m_values = { new ValuesItem("Yes", "Yes"), 
										new ValuesItem("No", "No") };

		/// <summary>
		/// The list is fixed; propertyBag is not consulted.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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

		#region Dependencies

		private static string[] m_dependencies = { "ModelType" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}

	/// <summary>
	/// Uses an applicability rule rather than visibility, with four choices.
	/// </summary>
	internal sealed class MODELUSE_ENCRYPTIONResolver : MODELResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is NO, the second entry, not the first entry UMPV.
			value = "NO";
			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applies to every model type except Design.
			if (Compare(propertyBag, "ModelType", "Design") == 0)
				return false;
			
			return true;
		}

		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// Four keys: UMPV, NO, SESSION and SITE. Changing a key also changes what GetValueFromName
		/// accepts and what the default must match.
		/// </summary>
		private static ValuesItem[] m_values = { new ValuesItem("UMPV", "Use Environment property value"), 
										new ValuesItem("NO", "No"), 
										new ValuesItem("SESSION", "Session key"), 
										new ValuesItem("SITE", "Site key")};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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

		#region Dependencies

		private static string[] m_dependencies = { "ModelType" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}

	/// <summary>
	/// Protocol setting with the same non-Design applicability as the encryption resolver.
	/// </summary>
	internal sealed class MODELHTTP_PROTOCOLResolver : MODELResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Unsecure is the key of the second entry.
			value = "Unsecure";
			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Not applicable for Design models; every other type applies.
			if (Compare(propertyBag, "ModelType", "Design") == 0)
				return false;
			
			return true;
		}

		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// Same leading UMPV entry as the encryption list, followed by three protocol keys.
		/// </summary>
		private static ValuesItem[] m_values = { new ValuesItem("UMPV", "Use Environment property value"), 
										new ValuesItem("Unsecure", "Unsecure (HTTP:)"), 
										new ValuesItem("Secure", "Secure (HTTPS:)"), 
										new ValuesItem("None", "Do not specify")};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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

		#region Dependencies

		private static string[] m_dependencies = { "ModelType" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}

	/// <summary>
	/// Level choice with the same non-Design applicability as the two resolvers above.
	/// </summary>
	internal sealed class MODELWEB_SECURITY_LEVELResolver : MODELResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// High is the second of three keys.
			value = "High";
			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Returns false only for Design models.
			if (Compare(propertyBag, "ModelType", "Design") == 0)
				return false;
			
			return true;
		}

		#endregion

		#region IValuesResolver Members

		private static ValuesItem[] m_values = { new ValuesItem("UMPV", "Use Environment property value"), 
										new ValuesItem("High", "High"), 
										new ValuesItem("Medium", "Medium")};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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

		#region Dependencies

		private static string[] m_dependencies = { "ModelType" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}

	/// <summary>
	/// Unlike the three settings above, this one applies only to Design models.
	/// </summary>
	internal sealed class MODELidNULLS_BEHAVIORResolver : MODELResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The first key in the list.
			value = "idNB_Current";
			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applies only when ModelType compares equal to Design.
			if (Compare(propertyBag, "ModelType", "Design") == 0)
				return true;
			
			return false;
		}

		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// Holds the same two entries as the idEMPTY_BEHAVIOR list, but as a separate array, so
		/// editing one leaves the other unchanged.
		/// </summary>
		private static ValuesItem[] m_values = { new ValuesItem("idNB_Current", "Current Version"), 
										new ValuesItem("idNB_Ver8AndPrior", "Version 8.0 and prior (Deprecated)")};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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

		#region Dependencies

		private static string[] m_dependencies = { "ModelType" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}

	/// <summary>
	/// Same default, choices and Design-only rule as idNULLS_BEHAVIOR.
	/// </summary>
	internal sealed class MODELidEMPTY_BEHAVIORResolver : MODELResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The same default key as the nulls resolver, matched against this class's own array.
			value = "idNB_Current";
			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "ModelType", "Design") == 0)
				return true;
			
			return false;
		}

		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// Kept separate from the nulls list; changing one list does not change the other.
		/// </summary>
		private static ValuesItem[] m_values = { new ValuesItem("idNB_Current", "Current Version"), 
										new ValuesItem("idNB_Ver8AndPrior", "Version 8.0 and prior (Deprecated)")};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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

		#region Dependencies

		private static string[] m_dependencies = { "ModelType" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}

	/// <summary>
	/// A boolean Design-only setting with no values list.
	/// </summary>
	internal sealed class MODELSHOWMASTERPAGE_POPUPResolver : MODELResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// A boxed bool false.
			value = false;
			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "ModelType", "Design") == 0)
				return true;
			
			return false;
		}

		#endregion

		#region Dependencies

		private static string[] m_dependencies = { "ModelType" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}

	/// <summary>
	/// Only an applicability rule: no default or values are defined, so this decides only whether
	/// the setting applies.
	/// </summary>
	internal sealed class MODELThemeResolver : MODELResourceResolverBase, IApplyResolver
	{
		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "ModelType", "Design") == 0)
				return true;
			
			return false;
		}

		#endregion

		#region Dependencies

		private static string[] m_dependencies = { "ModelType" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}


	/// <summary>
	/// The only resolver here keyed on Prototype instead of Design.
	/// </summary>
	internal sealed class MODELDocumentTypeResolver : MODELResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// HTML5 is the last of the five entries.
			value = "HTML5";
			return true;
		}
		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Shown only when ModelType compares equal to Prototype, so a Design model hides it.
			if (Compare(propertyBag, "ModelType", "Prototype") != 0)
				return false;
			
			return true;
		}

		#endregion
		
		#region IValuesResolver Members

		/// <summary>
		/// Five string keys in this order: None, HTML4, HTML4S, XHTML1 and HTML5.
		/// </summary>
		private static ValuesItem[] m_values = { new ValuesItem("None", "Do not specify"), 
			new ValuesItem("HTML4", "HTML 4.01 Transitional"), 
			new ValuesItem("HTML4S", "HTML 4.01 Strict"),
			new ValuesItem("XHTML1", "XHTML 1.0 Transitional") ,
			new ValuesItem("HTML5", "HTML 5") };

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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

		#region Dependencies

		private static string[] m_dependencies = { "ModelType" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
	
	/// <summary>
	/// Design-only choice between two keys.
	/// </summary>
	internal sealed class MODELWebUXResolver : MODELResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The first key in the list.
			value = "SMOOTH";
			return true;
		}
		#endregion

		#region IApplyResolver Members

		/// <summary>
		/// Applies only when ModelType compares equal to Design.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "ModelType", "Design") == 0)
				return true;
			
			return false;
		}

		#endregion
		
		#region IValuesResolver Members

		private static ValuesItem[] m_values = {
			new ValuesItem("SMOOTH", "Smooth"), 
			new ValuesItem("COMPATIBLE", "Previous versions compatible")};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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

		#region Dependencies

		private static string[] m_dependencies = { "ModelType" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}

	/// <summary>
	/// Unlike the string-keyed lists above, this resolver uses int keys.
	/// </summary>
	internal sealed class MODELDefaultWebFormEditorResolver : MODELResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// A boxed int 1, matching the int first field of the HTML entry; a string "1" would
			// not be the same type as the list's keys.
			value = 1;
			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "ModelType", "Design") == 0)
				return true;
			
			return false;
		}

		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// The keys are the ints 0 and 1, not strings.
		/// </summary>
		private static ValuesItem[] m_values = { 
			new ValuesItem(0, "Abstract Layout"), 
			new ValuesItem(1, "HTML"),
			};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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

		#region Dependencies

		private static string[] m_dependencies = { "ModelType" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}

	/// <summary>
	/// Another int-keyed, Design-only choice.
	/// </summary>
	internal sealed class MODELWebFormDefaultsResolver : MODELResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Int 1 again, the key of the second entry.
			value = 1;
			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "ModelType", "Design") == 0)
				return true;
			
			return false;
		}

		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// The order puts key 0 first and key 1 second, matching the int default above.
		/// </summary>
		private static ValuesItem[] m_values = { 
			new ValuesItem(0, "Responsive Web Design"),
			new ValuesItem(1, "Previous versions compatible")
		};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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

		#region Dependencies

		private static string[] m_dependencies = { "ModelType" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}

	/// <summary>
	/// Defines only GetDependencies; this class declares no visibility, default or values rule of
	/// its own.
	/// </summary>
	internal sealed class MODELidMASTER_PAGEResolver : MODELResourceResolverBase
	{
		#region Dependencies

		public string[] GetDependencies()
		{
			// Returns null rather than an empty array, as the library-info resolver does.
			return null;
		}

		#endregion
	}
}
