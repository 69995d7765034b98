/*
 * Supplies property resolvers for a model's settings. Each sealed class extends
 * MODELResourceResolverBase and opts into behaviour by implementing some of these interfaces:
 * IDefaultResolver for GetDefaultValue, IApplyResolver for IsApplicable, IVisibleResolver for
 * IsVisible, and IValuesResolver for a fixed list of choices. Most resolvers gate on the base
 * Compare helper matching "ModelType" against "Design", while the prompt resolvers gate on
 * "PromptDefaults" and "ColorPrompt" through TypedCompare. GetDependencies returns the property
 * names a resolver's checks read, or null when it reads none. Value tables and dependency lists
 * are static arrays shared by every instance and handed out as they are.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Carries no default or value list, only the Design-only applicability check and the name of
	/// the property that check reads.
	/// </summary>
	internal sealed class MODELDATEPICKER_IMAGEResolver : MODELResourceResolverBase, IApplyResolver
	{
		/// <summary>
		/// The same array instance is returned by every GetDependencies call, so a caller that
		/// wrote into it would change it for all callers; it holds exactly the one property
		/// IsApplicable reads.
		/// </summary>
		private static string[] m_dependencies = new string[]
			{
				"ModelType"
			};

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// A zero result from Compare is the match condition; any other result, for a model of
			// any other type, makes the property not applicable.
			if (Compare(propertyBag, "ModelType", "Design") == 0)
				return true;
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Offers a closed choice of two entries whose default, "Images", exists only for Design
	/// models.
	/// </summary>
	internal sealed class MODELDELETE_ROW_METHODResolver : MODELResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		/// <summary>
		/// The first argument of each item is the same kind of string GetDefaultValue hands back,
		/// so the default "Images" stays a member of this table and GetNameFromValue can translate
		/// it.
		/// </summary>
		private static ValuesItem[] m_values =
			{
				new ValuesItem("Images", "Alternating images"),				
				new ValuesItem("Menu", "Context menu - Delete")
			};

		private static string[] m_dependencies = new string[]
			{
				"ModelType"
			};

		/// <summary>
		/// For ModelType "Design" Compare yields 0, value becomes "Images" and the call reports
		/// success; for any other type value is set to null and false is returned, so there is no
		/// default.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			if (Compare(propertyBag, "ModelType", "Design") == 0)
			{
				value = "Images";
				return true;
			}

			value = null;
			return false;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "ModelType", "Design") == 0)
				return true;
			return false;
		}

		/// <summary>
		/// The property bag is ignored: the same two items come back whatever the model state.
		/// </summary>
		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			// Both lookups delegate to the base helpers over m_values, so adding an entry to the
			// table makes it translatable in both directions without touching these methods.
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			// A constant answer that does not depend on the model or the chosen value.
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Like the other image resolvers here, it only decides applicability, which holds for Design
	/// models alone.
	/// </summary>
	internal sealed class MODELDELETE_ROW_IMAGEResolver : MODELResourceResolverBase, IApplyResolver
	{
		private static string[] m_dependencies = new string[]
			{
				"ModelType"
			};

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "ModelType", "Design") == 0)
				return true;
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Design-only applicability with no default or value list, the same shape as the delete-row
	/// image resolver.
	/// </summary>
	internal sealed class MODELUNDELETE_ROW_IMAGEResolver : MODELResourceResolverBase, IApplyResolver
	{
		private static string[] m_dependencies = new string[]
			{
				"ModelType"
			};

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "ModelType", "Design") == 0)
				return true;
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Design-only applicability; like the other applicability-only resolvers, it contributes no
	/// default.
	/// </summary>
	internal sealed class MODELPROMPT_IMAGEResolver : MODELResourceResolverBase, IApplyResolver
	{
		private static string[] m_dependencies = new string[]
			{
				"ModelType"
			};

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "ModelType", "Design") == 0)
				return true;
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// A two-item choice whose default, "Left", is supplied only when the model is Design.
	/// </summary>
	internal sealed class MODELDELETE_COLUMN_POSITIONResolver : MODELResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		private static ValuesItem[] m_values =
			{
				new ValuesItem("Left", "Leftmost column"),				
				new ValuesItem("Right", "Rightmost column")
			};

		private static string[] m_dependencies = new string[]
			{
				"ModelType"
			};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Trace: ModelType "Design" gives Compare 0, so value is "Left" and true is returned;
			// otherwise value is null and the result is false.
			if (Compare(propertyBag, "ModelType", "Design") == 0)
			{
				value = "Left";
				return true;
			}

			value = null;
			return false;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "ModelType", "Design") == 0)
				return true;
			return false;
		}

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

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// A four-item choice whose default, "TopLeft", is the last table entry, showing that the
	/// default need not be the first item.
	/// </summary>
	internal sealed class MODELDELETE_COLUMN_POSITION_FREEResolver : MODELResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		/// <summary>
		/// GetValues yields the items in this order, which is independent of which entry is the
		/// default.
		/// </summary>
		private static ValuesItem[] m_values =
			{
				new ValuesItem("BottomRight", "Bottom right"),				
				new ValuesItem("BottomLeft", "Bottom left"),				
				new ValuesItem("TopRight", "Top right"),				
				new ValuesItem("TopLeft", "Top left")
			};

		private static string[] m_dependencies = new string[]
			{
				"ModelType"
			};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			if (Compare(propertyBag, "ModelType", "Design") == 0)
			{
				// Returned only for Design models; elsewhere GetDefaultValue reports no default.
				value = "TopLeft";
				return true;
			}

			value = null;
			return false;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "ModelType", "Design") == 0)
				return true;
			return false;
		}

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

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Applicability only, gated on the same Design check as the rest of the file.
	/// </summary>
	internal sealed class MODELDELETE_COLUMN_TOOLTIPResolver : MODELResourceResolverBase, IApplyResolver
	{
		private static string[] m_dependencies = new string[]
			{
				"ModelType"
			};

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "ModelType", "Design") == 0)
				return true;
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Applicability only; GetDependencies names "ModelType" because IsApplicable reads it.
	/// </summary>
	internal sealed class MODELDELETE_COLUMN_TITLEResolver : MODELResourceResolverBase, IApplyResolver
	{
		private static string[] m_dependencies = new string[]
			{
				"ModelType"
			};

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "ModelType", "Design") == 0)
				return true;
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Unlike the position resolvers above, this one supplies its default without checking
	/// ModelType.
	/// </summary>
	internal sealed class MODELSTOP_ON_ERRORResolver : MODELResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		private static ValuesItem[] m_values =
			{
				new ValuesItem("Yes", "Yes"),				
				new ValuesItem("No", "No")
			};

		private static string[] m_dependencies = new string[]
			{
				"ModelType"
			};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// "No" is supplied for every model, including one where IsApplicable returns false.
			value = "No";
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "ModelType", "Design") == 0)
				return true;
			return false;
		}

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

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// The stored strings are lowercase while the display texts are capitalized.
	/// </summary>
	internal sealed class MODELVALIDATION_MESSAGE_POSITIONResolver : MODELResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		private static ValuesItem[] m_values =
			{
				new ValuesItem("top", "Top"),				
				new ValuesItem("right", "Right"),				
				new ValuesItem("bottom", "Bottom"),				
				new ValuesItem("left", "Left")
			};

		private static string[] m_dependencies = new string[]
			{
				"ModelType"
			};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Uses the same lowercase spelling as the "right" entry, so the default is a member of
			// m_values; it is supplied whatever ModelType holds.
			value = "right";
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "ModelType", "Design") == 0)
				return true;
			return false;
		}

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

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// A Yes/No choice whose default, "Yes", is given unconditionally, while applicability still
	/// requires a Design model.
	/// </summary>
	internal sealed class MODELVALIDATION_MESSAGE_OVERLAPResolver : MODELResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		private static ValuesItem[] m_values =
			{
				new ValuesItem("Yes", "Yes"),				
				new ValuesItem("No", "No")
			};

		private static string[] m_dependencies = new string[]
			{
				"ModelType"
			};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Yes";
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "ModelType", "Design") == 0)
				return true;
			return false;
		}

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

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Two stored codes, "all" and "one", with longer display texts; the default "one" is supplied
	/// for every model.
	/// </summary>
	internal sealed class MODELVALIDATION_MESSAGE_DISPLAYResolver : MODELResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		private static ValuesItem[] m_values =
			{
				new ValuesItem("all", "All at once"),				
				new ValuesItem("one", "One at a time")
			};

		private static string[] m_dependencies = new string[]
			{
				"ModelType"
			};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "one";
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "ModelType", "Design") == 0)
				return true;
			return false;
		}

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

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Implements none of the optional interfaces, so only GetDependencies is defined; it returns
	/// null rather than an empty array, and callers must expect null.
	/// </summary>
	internal sealed class MODELidFormClassListResolver : MODELResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Same null-dependency shape as the neighbouring button resolvers: nothing is read from the
	/// property bag.
	/// </summary>
	internal sealed class MODELADD_BUTTONResolver : MODELResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class MODELUPD_BUTTONResolver : MODELResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class MODELCNF_BUTTONResolver : MODELResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class MODELDLT_BUTTONResolver : MODELResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Supplies a font description string holding a family and a size as its unconditional default;
	/// it reads no other property, hence the null dependencies.
	/// </summary>
	internal sealed class MODELPROP_ATT_FONTResolver : MODELResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Courier New,9";
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class MODELPROP_TEXT_FONTResolver : MODELResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Besides family and size, this string also carries a style part.
			value = "Microsoft Sans Serif,8,style=Bold";
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class MODELPROP_BTN_FONTResolver : MODELResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Microsoft Sans Serif,8";
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class MODELPromptDefaultsResolver : MODELResourceResolverBase, IDefaultResolver
	{
		/// <summary>
		/// The default is the boolean true, not a string; the prompt resolvers below compare
		/// "PromptDefaults" with TypedCompare against bool values rather than with Compare against
		/// text.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Applicability depends on "PromptDefaults" instead of "ModelType", and the dependency list
	/// names that property accordingly.
	/// </summary>
	internal sealed class MODELButtonpPromptResolver : MODELResourceResolverBase, IApplyResolver
	{
		private static string[] m_dependencies = new string[]
			{
				"PromptDefaults"
			};

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// TypedCompare receives the bool false, so a zero result means the flag holds false;
			// any other stored value makes the property not applicable.
			if (TypedCompare(propertyBag, "PromptDefaults", false) == 0)
				return true;
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Same gate as MODELButtonpPromptResolver: applicable only while "PromptDefaults" compares
	/// equal to false.
	/// </summary>
	internal sealed class MODELColorPromptResolver : MODELResourceResolverBase, IApplyResolver
	{
		private static string[] m_dependencies = new string[]
			{
				"PromptDefaults"
			};

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "PromptDefaults", false) == 0)
				return true;
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Applies only when both flags line up, and supplies "Black" as a default regardless of either
	/// flag.
	/// </summary>
	internal sealed class MODELPromptColorResolver : MODELResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		/// <summary>
		/// Both names are listed because IsApplicable reads both properties.
		/// </summary>
		private static string[] m_dependencies = new string[]
			{
				"PromptDefaults", "ColorPrompt"
			};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Black";
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Trace: PromptDefaults false and ColorPrompt true gives two zero results and true;
			// PromptDefaults true fails the first test, so false is returned whatever ColorPrompt
			// holds.
			if (TypedCompare(propertyBag, "PromptDefaults", false) == 0
				&& TypedCompare(propertyBag, "ColorPrompt", true) == 0)
				return true;
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Unconditional font default with no dependencies, the same string as the button font
	/// resolver.
	/// </summary>
	internal sealed class MODELPROP_RPT_ATT_FONTResolver : MODELResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Microsoft Sans Serif,8";
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class MODELPROP_RPT_TEXT_FONTResolver : MODELResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Microsoft Sans Serif,8";
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// A four-code choice with the default "FIL", supplied for every model, while applicability is
	/// Design-only.
	/// </summary>
	internal sealed class MODELDefaultReportOutputResolver : MODELResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		private static ValuesItem[] m_values =
			{
				new ValuesItem("ASK", "Ask User"),				
				new ValuesItem("SCR", "Only To Screen"),				
				new ValuesItem("PRN", "Only To Printer"),				
				new ValuesItem("FIL", "Only To File")
			};

		private static string[] m_dependencies = new string[]
			{
				"ModelType"
			};

		/// <summary>
		/// The default does not consult the property bag, so it is the same for models of any type.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "FIL";
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "ModelType", "Design") == 0)
				return true;
			return false;
		}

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

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Controls visibility only; it supplies no default, value list or applicability.
	/// </summary>
	internal sealed class MODELExternalNamespaceResolver : MODELResourceResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = new string[]
			{
				"ModelType"
			};

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Any nonzero Compare result hides the property, so it is visible for Design models
			// alone.
			if (Compare(propertyBag, "ModelType", "Design") != 0)
				return false;

			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// A Yes/No choice defaulting to "No" for every model, applicable only to Design models.
	/// </summary>
	internal sealed class MODELURLAccessResolver : MODELResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		private static ValuesItem[] m_values =
			{
				new ValuesItem("Yes", "Yes"),				
				new ValuesItem("No", "No")
			};

		private static string[] m_dependencies = new string[]
			{
				"ModelType"
			};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "No";
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "ModelType", "Design") == 0)
				return true;
			return false;
		}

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

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Uses visibility instead of applicability for the Design check, and lists "No" before "Yes",
	/// unlike the other Yes/No tables here.
	/// </summary>
	internal sealed class MODELDefaultNLS_SUPPORTResolver : MODELResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		private static ValuesItem[] m_values =
			{
				new ValuesItem("No", "No"),				
				new ValuesItem("Yes", "Yes")
			};

		private static string[] m_dependencies = new string[]
			{
				"ModelType"
			};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "No";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// A nonzero Compare hides the property; only a Design model makes it visible.
			if (Compare(propertyBag, "ModelType", "Design") != 0)
				return false;

			return true;
		}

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

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Combines an unconditional "High" default with Design-only applicability, yet IsVisible
	/// returns false for every property bag.
	/// </summary>
	internal sealed class MODELAjaxRequestsSecurityResolver : MODELResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[]
            {
                new ValuesItem("High", "High"),				
                new ValuesItem("Medium", "Medium"),				
                new ValuesItem("Low", "Low")
            };

		private static string[] m_dependencies = new string[]
			{
				"ModelType"
			};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "High";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Constant false, independent of ModelType, so this property is never reported as
			// visible even when IsApplicable returns true.
			return false;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "ModelType", "Design") == 0)
				return true;
			return false;
		}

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

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// A two-item choice whose default, "Ignore", is supplied for every model; applicability is
	/// Design-only.
	/// </summary>
	internal sealed class MODELOnSessionTimeoutResolver : MODELResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		private static ValuesItem[] m_values =
			{
				new ValuesItem("Ignore", "Ignore"),				
				new ValuesItem("Warn", "Warn")
			};

		private static string[] m_dependencies = new string[]
			{
				"ModelType"
			};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Ignore";
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "ModelType", "Design") == 0)
				return true;
			return false;
		}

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

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// The stored identifiers differ from their display texts; the default "idXmlIncludeAlways" is
	/// the first entry and is supplied for every model.
	/// </summary>
	internal sealed class MODELidXmlIncludeResolver : MODELResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[]
            {
                new ValuesItem("idXmlIncludeAlways", "Empty Tag"),				
                new ValuesItem("idXmlIncludeNotNull", "No Tag"),				
                new ValuesItem("idXmlIncludeAsNil", "Nil Tag")
            };

		private static string[] m_dependencies = new string[]
			{
				"ModelType"
			};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "idXmlIncludeAlways";
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "ModelType", "Design") == 0)
				return true;
			return false;
		}

		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			// Lookups go through the same base helpers over the three-entry table; a string absent
			// from m_values gets whatever those helpers return for a miss.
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

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
