/*
 * Resolves per-property editor behaviour for column properties. For each property it decides
 * whether the property is visible, applicable or read-only, what its default is, and which values
 * are valid. Each sealed class answers for one property by reading sibling properties in the
 * IPropertyBag (AttType, ControlType, IsAbstractLayoutControl, BorderStyle and others) and context
 * values such as UserMode and ReadOnly. Every check goes through the base class helpers
 * TypedCompare and TypedCompareFromContext, where a result of 0 means equal. Classes that
 * implement both IValidResolver and IValuesResolver build GetValues by filtering their static
 * ValuesItem table through IsValid, so the offered list and validation always agree.
 */
using System;
using System.Collections.Generic;
using System.Resources;

using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	#region HTMLSFLCOL

	/// <summary>
	/// Alignment property with a fixed default of "left" and three string values. It is hidden for
	/// several AttType codes, for ControlType 3, and for abstract layout controls when the context
	/// UserMode is 1.
	/// </summary>
	internal sealed class HTMLSFLCOLHorizontalAlignmentResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		#region Variables
		/// <summary>
		/// Property names this resolver reports through GetDependencies; the table is static and
		/// shared by all instances.
		/// </summary>
		private static string[] m_dependencies = new string[] { "AttID", "AttType", "ControlType", "IsAbstractLayoutControl" };
		/// <summary>
		/// Stored values are lowercase strings, unlike the numeric codes used by most other tables
		/// in this file, so comparisons against this property must use strings.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem("left", "Left"),
			new ValuesItem("center", "Center"),
			new ValuesItem("right", "Right"),
		};
		#endregion

		#region IDefaultResolver Members
		/// <summary>
		/// Ignores the bag and always reports a resolved default, so alignment starts as "left" for
		/// every column.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "left";
			return true;
		}
		#endregion

		#region IVisibleResolver Members
		/// <summary>
		/// Each early return is independent, so their order does not change the result. For
		/// example, AttType 7 hides the property whatever the ControlType is.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AttType", 45)==0) return false;
			if (TypedCompare(propertyBag, "ControlType", 3)==0) return false;
			if (TypedCompare(propertyBag, "AttType", 7)==0) return false;
			if (TypedCompare(propertyBag, "AttType", 93)==0) return false;
			if (TypedCompare(propertyBag, "AttType", 92)==0) return false;
	

			// Both conditions must hold: an abstract layout control is still visible when the
			// context UserMode is anything other than 1, such as 0.
			if (TypedCompare(propertyBag, "IsAbstractLayoutControl", true) == 0 &&
				TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
				return false;

			return true;
		}
		#endregion

		#region IValuesResolver Members
		/// <summary>
		/// Returns the table unfiltered because there is no IsValid here, so all three alignments
		/// are always offered.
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
		/// <summary>
		/// False means exactly one value is chosen, never a combination of flags.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies() { return m_dependencies; }
		#endregion
	}
	/// <summary>
	/// Format property with four numeric codes. Codes other than 0 are tied to ControlType 2:
	/// outside it, the property is hidden and read-only, defaults to 1, and code 0 is rejected.
	/// </summary>
	internal sealed class HTMLSFLCOLGxFormatResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IValidResolver, IVisibleResolver, IValuesResolver
	{
		#region Variables
		private static string[] m_dependencies = new string[] { "AttID", "AttType", "ControlType", "ColReadOnly" };
		private static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem(0, "Text"),
			new ValuesItem(1, "HTML"),
			new ValuesItem(2, "Raw HTML"),
			new ValuesItem(3, "Text with meaningful spaces"),			
		};
		#endregion

		#region IDefaultResolver Members
		/// <summary>
		/// Example: ControlType 2 gives 0 ("Text"), and any other ControlType gives 1 ("HTML"). A
		/// default is reported in both cases.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			if (TypedCompare(propertyBag, "ControlType", 2)!=0)
				value = 1;
			else
				value = 0;
			return true;
		}
		#endregion

		#region IReadOnlyResolver Members
		/// <summary>
		/// Editable only when ControlType is 2 and ColReadOnly does not compare equal to false. If
		/// either condition fails, the property is locked.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ColReadOnly", false) == 0 || TypedCompare(propertyBag, "ControlType", 2) != 0)
				return true;
			return false;
		}
		#endregion 
			
		#region IVisibleResolver Members
		/// <summary>
		/// Visible only when ControlType is 2 and AttType is none of 7, 14, 45, 92 or 93.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AttType", 45)==0) return false;
			if (TypedCompare(propertyBag, "ControlType", 2) != 0 ||
				TypedCompare(propertyBag, "AttType", 7)==0 ||
				TypedCompare(propertyBag, "AttType", 14)==0 ||
				TypedCompare(propertyBag, "AttType", 45)==0)
				return false;

			if (TypedCompare(propertyBag, "AttType", 93)==0) return false;
			if (TypedCompare(propertyBag, "AttType", 92)==0) return false;
			return true;
		}
		#endregion

		#region IValidResolver Members
		/// <summary>
		/// Code 0 is invalid outside ControlType 2. For ControlType 1, value 0 is rejected while 1,
		/// 2 and 3 pass, which matches the default of 1 there.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, 0) == 0 && 
				TypedCompare(propertyBag, "ControlType", 2) != 0) 
				return false;

			return true;
		}
		#endregion

		#region IValuesResolver Members
		/// <summary>
		/// Passes every table entry to IsValid. For a ControlType other than 2, the list shrinks to
		/// HTML, Raw HTML and Text with meaningful spaces.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return Where(m_values, delegate(ValuesItem v)
			{
				return IsValid(propertyBag, v.Value);
			});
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
		public string[] GetDependencies() { return m_dependencies; }
		#endregion
	}
	/// <summary>
	/// Resolves only a default: the column starts visible. There are no visibility or validation
	/// rules.
	/// </summary>
	internal sealed class HTMLSFLCOLColVisibleResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		#endregion
		#region IResolver Members
		/// <summary>
		/// Null reports that no other property affects this resolver.
		/// </summary>
		public string[] GetDependencies() { return null; }
		#endregion
	}
	/// <summary>
	/// Border style with numeric codes 0 to 2. It is never shown, but its default and its valid
	/// values follow AttType 7 and, for non-abstract ControlType 2 controls, the context ReadOnly
	/// flag.
	/// </summary>
	internal sealed class HTMLSFLCOLBorderStyleResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		#region Variables
		private static string[] m_dependencies = new string[] { "ControlType", "IsAbstractLayoutControl", "AttType" };
		private static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem(0, "None"),
			new ValuesItem(1, "Single"),
			new ValuesItem(2, "3D"),
		};
		#endregion

		#region IDefaultResolver Members
		/// <summary>
		/// AttType 7 always yields 1 ("Single"). Otherwise only non-abstract ControlType 2 controls
		/// get a resolved default: 0 when the context ReadOnly is true and 2 when it is false.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			if (TypedCompare(propertyBag, "AttType", 7)==0)
			{
				value = 1;
				return true;
			}
			else
			{
				// The AttType-not-7 test repeats the else-branch condition, so only the
				// abstract-layout, ControlType and ReadOnly tests decide between the two inner
				// cases.
				if (TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0 &&
					TypedCompare(propertyBag, "ControlType", 2)== 0 && 
					TypedCompare(propertyBag, "AttType", 7)!=0 &&
					TypedCompareFromContext(propertyBag, "ReadOnly", true) == 0)
				{
					value = 0;
					return true;
				}
				else if (	TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0 &&
							TypedCompare(propertyBag, "ControlType", 2)== 0 && 
							TypedCompare(propertyBag, "AttType", 7)!=0 &&
							TypedCompareFromContext(propertyBag, "ReadOnly", false) == 0)
				{
					value = 2;
					return true;
				}
			}
	

			// Reached when no rule matched, for example an abstract layout control. The value is
			// set to 2, but false is returned, so no default is reported as resolved.
			value = 2;
			return false;
		}
		#endregion

		#region IVisibleResolver Members
		/// <summary>
		/// Always hidden. The default, validity and applicability rules still take effect through
		/// the other interfaces.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		#endregion

		#region IValidResolver Members
		/// <summary>
		/// The six checks narrow the choice to the value each default rule picks. AttType 7 allows
		/// only 1. A non-abstract ControlType 2 control allows only 0 when the context ReadOnly is
		/// true and only 2 when it is false. Every other case allows all three.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, 0) == 0 &&
				TypedCompare(propertyBag, "AttType", 7)==0)
				return false;

			if (TypedCompare(propertyBag, value, 2) == 0 &&
				TypedCompare(propertyBag, "AttType", 7)==0)
				return false;

			if (TypedCompare(propertyBag, value, 1) == 0 &&
				TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0 &&
				TypedCompare(propertyBag, "ControlType", 2) == 0 &&
				TypedCompare(propertyBag, "AttType", 7)!=0 &&
				TypedCompareFromContext(propertyBag, "ReadOnly", true) == 0)
				return false;

			if (TypedCompare(propertyBag, value, 2) == 0 &&
				TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0 &&
				TypedCompare(propertyBag, "ControlType", 2) == 0 &&
				TypedCompare(propertyBag, "AttType", 7)!=0 &&
				TypedCompareFromContext(propertyBag, "ReadOnly", true) == 0)
				return false;

			if (TypedCompare(propertyBag, value, 1) == 0 &&
				TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0 &&
				TypedCompare(propertyBag, "ControlType", 2) == 0 &&
				TypedCompare(propertyBag, "AttType", 7)!=0 &&
				TypedCompareFromContext(propertyBag, "ReadOnly", false) == 0)
				return false;

			if (TypedCompare(propertyBag, value, 0) == 0 &&
				TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0 &&
				TypedCompare(propertyBag, "ControlType", 2) == 0 &&
				TypedCompare(propertyBag, "AttType", 7)!=0 &&
				TypedCompareFromContext(propertyBag, "ReadOnly", false) == 0)
				return false;

			return true;
		}
		#endregion

		#region IApplyResolver Members
		/// <summary>
		/// Applicable only for ControlType 2, and then when either the context UserMode is 0 or the
		/// control is not an abstract layout control.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ControlType", 2)==0)
			{
				if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0 ||
					TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0)
					return true;
			}
			return false;
		}
		#endregion

		#region IValuesResolver Members
		/// <summary>
		/// Filters through IsValid. For example, a non-abstract ControlType 2 control whose context
		/// ReadOnly is false is offered only "3D".
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return Where(m_values, delegate(ValuesItem v)
			{
				return IsValid(propertyBag, v.Value);
			});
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
		public string[] GetDependencies() { return m_dependencies; }
		#endregion
	}
	/// <summary>
	/// Border width companion to BorderStyle. Its defaults are strings ("0" and "2") rather than
	/// the numeric codes used there.
	/// </summary>
	internal sealed class HTMLSFLCOLBorderResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		#region Variables
		private static string[] m_dependencies = new string[] { "AttType", "BorderStyle", "IsAbstractLayoutControl" };
		#endregion

		#region IDefaultResolver Members
		/// <summary>
		/// Only AttType 7 yields a resolved default of "0". For every other AttType the value is
		/// set to "2" but false is returned, so no default is reported.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			if (TypedCompare(propertyBag, "AttType", 7)==0)
			{
				value = "0";
				return true;
			}
			else
			{
				value = "2";
			}

			return false;
		}
		#endregion

		#region IVisibleResolver Members
		/// <summary>
		/// Both tests must pass: shown only when BorderStyle equals 1 and AttType equals 7.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "BorderStyle", 1) != 0)
				return false;

			if (TypedCompare(propertyBag, "AttType", 7)!=0)
				return false;

			return true;
		}
		#endregion

		#region IApplyResolver Members
		/// <summary>
		/// Unlike BorderStyle, there is no ControlType condition. Either UserMode 0 in the context
		/// or a non-abstract control makes the property apply.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0 ||
				TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0)
				return true;
			return false;
		}
		#endregion
		#region IResolver Members
		public string[] GetDependencies() { return m_dependencies; }
		#endregion
	}
	/// <summary>
	/// Applies only when AttType is 7 or 14. Every other AttType excludes the property.
	/// </summary>
	internal sealed class HTMLSFLCOLaltResolver : HTMLSFLCOLResourceResolverBase, IApplyResolver
	{
		#region Variables
		private static string[] m_dependencies = new string[] { "AttType" };
		#endregion

		#region IApplyResolver Members
		/// <summary>
		/// Either of the two AttType codes is enough; the order of the tests does not matter.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AttType", 7)==0 ||
				TypedCompare(propertyBag, "AttType", 14)==0)
				return true;
			return false;
		}
		#endregion
		#region IResolver Members
		public string[] GetDependencies() { return m_dependencies; }
		#endregion
	}
	/// <summary>
	/// Adds no interface beyond the base class and reports no dependencies, so only the base
	/// behaviour applies to this property.
	/// </summary>
	internal sealed class HTMLSFLCOLtitleResolver : HTMLSFLCOLResourceResolverBase
	{
		#region IResolver Members
		public string[] GetDependencies() { return null; }
		#endregion
	}
	/// <summary>
	/// Hidden for AttType 92 and 93, and applicable only when AttType is none of 6, 14 or 7. Both
	/// rules read only AttType.
	/// </summary>
	internal sealed class HTMLSFLCOLinvitemsgResolver : HTMLSFLCOLResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		#region Variables
		private static string[] m_dependencies = new string[] { "AttType" };
		#endregion

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AttType", 93)==0) return false;
			if (TypedCompare(propertyBag, "AttType", 92)==0) return false;
			return true;
		}
		#endregion

		#region IApplyResolver Members
		/// <summary>
		/// Example: AttType 6 makes the property not applicable, while AttType 1 passes all three
		/// tests and makes it applicable.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AttType", 6) != 0 &&
				TypedCompare(propertyBag, "AttType", 14) != 0 &&
				TypedCompare(propertyBag, "AttType", 7) != 0)
				return true;
			return false;
		}
		#endregion
		#region IResolver Members
		public string[] GetDependencies() { return m_dependencies; }
		#endregion
	}
	/// <summary>
	/// Applies when AttType is 7 or 14 and, in addition, either the context UserMode is 0 or the
	/// control is not an abstract layout control.
	/// </summary>
	internal sealed class HTMLSFLCOLhspaceResolver : HTMLSFLCOLResourceResolverBase, IApplyResolver
	{
		#region Variables
		private static string[] m_dependencies = new string[] { "AttType", "IsAbstractLayoutControl" };
		#endregion

		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AttType", 7)==0 ||
				TypedCompare(propertyBag, "AttType", 14)==0)
			{
				if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0 ||
					TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0)
					return true;
			}
			return false;
		}
		#endregion
		#region IResolver Members
		public string[] GetDependencies() { return m_dependencies; }
		#endregion
	}
	/// <summary>
	/// Uses the same rule as the horizontal spacing resolver above, so the two spacing properties
	/// appear and disappear together.
	/// </summary>
	internal sealed class HTMLSFLCOLvspaceResolver : HTMLSFLCOLResourceResolverBase, IApplyResolver
	{
		#region Variables
		private static string[] m_dependencies = new string[] { "AttType", "IsAbstractLayoutControl" };
		#endregion

		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AttType", 7)==0 ||
				TypedCompare(propertyBag, "AttType", 14)==0)
			{
				if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0 ||
					TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0)
					return true;
			}
		  return false;
		}
		#endregion
		#region IResolver Members
		public string[] GetDependencies() { return m_dependencies; }
		#endregion
	}
	/// <summary>
	/// Enabled flag defaulting to true. It is visible for a fixed set of ControlType codes, and
	/// applicable for controls flagged by idIsSDControl or when the context UserMode is 0.
	/// </summary>
	internal sealed class HTMLSFLCOLenabledResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		#region Variables
		private static string[] m_dependencies = new string[] { "idIsSDControl", "ControlType" };
		#endregion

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
			// Hidden only when ControlType matches none of 2, 0, 1, 3, 4, 6, 7 or 20. For example,
			// ControlType 5 fails every comparison and returns false.
			if (TypedCompare(propertyBag, "ControlType", 2)!= 0 && 
				TypedCompare(propertyBag, "ControlType", 0)!= 0 && 
				TypedCompare(propertyBag, "ControlType", 1)!= 0 && 
				TypedCompare(propertyBag, "ControlType", 3)!= 0 && 
				TypedCompare(propertyBag, "ControlType", 4)!= 0 && 
				TypedCompare(propertyBag, "ControlType", 6)!= 0 && 
				TypedCompare(propertyBag, "ControlType", 7)!= 0 && 
				TypedCompare(propertyBag, "ControlType", 20)!= 0 )
	

				return false;
			return true;
		}
		#endregion

		#region IApplyResolver Members
		/// <summary>
		/// Either condition alone makes the property apply. For example, idIsSDControl true with
		/// UserMode 1 still applies.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "idIsSDControl", true) == 0 ||
				TypedCompareFromContext(propertyBag, "UserMode", 0) == 0)
				return true;
			return false;
		}
		#endregion
		#region IResolver Members
		public string[] GetDependencies() { return m_dependencies; }
		#endregion
	}
	/// <summary>
	/// Date picker switch. It is tied to AttDateFormat: when that equals "idDATEFORMAT_NONE", the
	/// switch is forced off, locked and may not be set to true.
	/// </summary>
	internal sealed class HTMLSFLCOLUSE_DATEPICKERResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IValidResolver, IApplyResolver
	{
		#region Variables
		private static string[] m_dependencies = new string[] { "AttType", "AttDateFormat" };
		#endregion

		#region IDefaultResolver Members
		/// <summary>
		/// Only the "idDATEFORMAT_NONE" case reports a resolved default of false. Any other format
		/// sets the value to true but returns false.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			if (TypedCompare(propertyBag, "AttDateFormat", "idDATEFORMAT_NONE") == 0)
			{
				value = false;
				return true;
			}
	

			value = true;
			return false;
		}
		#endregion

		#region IReadOnlyResolver Members
		/// <summary>
		/// Read-only under exactly the condition where the default is forced to false, so the user
		/// cannot turn the picker back on.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AttDateFormat", "idDATEFORMAT_NONE") == 0)
				return true;
			return false;
		}
		#endregion

		#region IValidResolver Members
		/// <summary>
		/// Rejects true only when there is no date format. False, and any value under another
		/// format, passes.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, true) == 0 &&
				TypedCompare(propertyBag, "AttDateFormat", "idDATEFORMAT_NONE") == 0)
				return false;

			return true;
		}
		#endregion

		#region IApplyResolver Members
		/// <summary>
		/// AttType must be 6 or 12, and then the context UserMode must be 1. Example: AttType 6
		/// with UserMode 1 gives true, while AttType 12 with UserMode 0 gives false.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AttType", 6) != 0 &&
				TypedCompare(propertyBag, "AttType", 12) != 0)
				return false;
			
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
				return true;
			return false;
		}
		#endregion
		#region IResolver Members
		public string[] GetDependencies() { return m_dependencies; }
		#endregion
	}
	/// <summary>
	/// Secondary date picker option that depends on the USE_DATEPICKER property resolved by the
	/// class above. Its default is false.
	/// </summary>
	internal sealed class HTMLSFLCOLFLAT_DATEPICKERResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		#region Variables
		private static string[] m_dependencies = new string[] { "AttType", "USE_DATEPICKER" };
		#endregion

		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		#endregion

		#region IApplyResolver Members
		/// <summary>
		/// Needs AttType 6 or 12, USE_DATEPICKER equal to true, and UserMode 1 in the context.
		/// Turning USE_DATEPICKER off therefore makes this option no longer apply.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AttType", 6) != 0 &&
				TypedCompare(propertyBag, "AttType", 12) != 0)
				return false;
			
			if (TypedCompare(propertyBag, "USE_DATEPICKER", true) == 0 &&
				TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
				return true;
			return false;
		}
		#endregion
		#region IResolver Members
		public string[] GetDependencies() { return m_dependencies; }
		#endregion
	}
	/// <summary>
	/// Always read-only and always hidden, with no dependencies, so no bag contents can change this
	/// property's state.
	/// </summary>
	internal sealed class HTMLSFLCOLAttEditNameProtectedResolver : HTMLSFLCOLResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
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
		public string[] GetDependencies() { return null; }
		#endregion
	}
	/// <summary>
	/// Same fixed locked and hidden behaviour: the property can be neither edited nor shown,
	/// whatever the bag holds.
	/// </summary>
	internal sealed class HTMLSFLCOLIsStandardVariableResolver : HTMLSFLCOLResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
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
		public string[] GetDependencies() { return null; }
		#endregion
	}
	/// <summary>
	/// Defaults to false and is never shown. Without an IReadOnlyResolver here, read-only state
	/// comes only from the base class.
	/// </summary>
	internal sealed class HTMLSFLCOLidIsAutoDefinedVariableResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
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
		public string[] GetDependencies() { return null; }
		#endregion
	}
	/// <summary>
	/// Always read-only and hidden. Null dependencies mean no other property changes this result.
	/// </summary>
	internal sealed class HTMLSFLCOLAttEditDisableArraysResolver : HTMLSFLCOLResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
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
		public string[] GetDependencies() { return null; }
		#endregion
	}
	/// <summary>
	/// Always read-only and hidden, with no dependencies.
	/// </summary>
	internal sealed class HTMLSFLCOLAttEditNewVariableResolver: HTMLSFLCOLResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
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
		public string[] GetDependencies() { return null; }
		#endregion
	}
	/// <summary>
	/// Always read-only and hidden, with no dependencies. Like the other locked flags above, it
	/// keeps whatever value it already has.
	/// </summary>
	internal sealed class HTMLSFLCOLAttEditDontAssignResolver: HTMLSFLCOLResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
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
		public string[] GetDependencies() { return null; }
		#endregion
	}
	#endregion
}
