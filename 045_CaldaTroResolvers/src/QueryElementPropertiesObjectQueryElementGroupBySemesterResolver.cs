/*
 * Supplies default values and visibility rules for the date-grouping options of a query element in
 * a property grid. Each grouping (semester, quarter, month, day of week) has a flag resolver,
 * whose default is false, and a title resolver, whose default is a caption string. A value-hiding
 * resolver is also included. Every visibility test reads other entries of the same IPropertyBag
 * through the inherited TypedCompare, and treats a result of 0 as a match. GetDependencies returns
 * a static list that includes every property name its IsVisible reads.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Objects.GenericSearch;
using Jalnora.Architecture.Common.Objects.UserControls;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Collections;

using CaldaTro.Common.Collections.Description;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.WCF;
using CaldaTro.Common.Parts.WorkWith;
using CaldaTro.Common.Parts.Actions;
using CaldaTro.Common.Parts.Procedures;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Variables;
using CaldaTro.Common.CodeModel;
using CaldaTro.Common.CodeModel.Expressions;
using CaldaTro.Common.Types;
using CaldaTro.Common;
using CaldaTro.Common.Tipos;
using Jalnora.Common.Framework.Properties;
using Jalnora.Common.Framework.ItemSelector;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Images;
using Jalnora.Common.Helpers.Structure;

using Jalnora.Common.Properties.Visibility;
using Jalnora.Common.Properties.Categories;
using Jalnora.Common.Framework.Commands;
using System.Windows.Forms;
using Jalnora.Common.Framework.UI;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Semester flag resolver. It is off by default and shows only when the element passes the
	/// common gate described in IsVisible.
	/// </summary>
	internal sealed class QueryElementPropertiesObjectQueryElementGroupBySemesterResolver : QueryElementPropertiesObjectResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is the boolean false, not a string, so the grouping starts disabled.
			value = false;
			// Returning true alongside the value signals that this resolver does provide a
			// default.
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The common gate hides the property in five cases: the element is a filter, an order
			// node, not at the first tree level, or a child of the filters node, or its data type
			// is neither "D" nor "T". For example, a first-level element of type "D" with the
			// other flags false passes every test. An element of type "N" fails both data-type
			// comparisons, so the && is true and the property is hidden.
			if(TypedCompare(propertyBag, "QueryElementIsFilter", true) == 0 
			|| TypedCompare(propertyBag, "QueryElementIsOrderNode", true) == 0 
			|| TypedCompare(propertyBag, "QueryElementFirstTreeLevel", false) == 0 
			|| TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", true) == 0 
			|| (TypedCompare(propertyBag, "QueryElementDataType", "D") != 0 && TypedCompare(propertyBag, "QueryElementDataType", "T") != 0))
			{
				return false;
			}
			// Reached only when none of the five hiding conditions matched.
			return true;
		}

		public string[] GetDependencies()
		{
			// Returns the shared static array itself, not a copy, so every caller sees the same
			// instance.
			return m_dependencies;
		}

		/// <summary>
		/// These are the five property names read by IsVisible above, in the same order as the
		/// tests.
		/// </summary>
		private static string[] m_dependencies = new string[] { "QueryElementIsFilter", "QueryElementIsOrderNode", "QueryElementFirstTreeLevel", "QueryElementIsNodeChildOfFiltersNode", "QueryElementDataType" };
	}

	/// <summary>
	/// Caption for the semester grouping. It is visible only where the semester flag could be seen
	/// and that flag is also turned on.
	/// </summary>
	internal sealed class QueryElementPropertiesObjectQueryElementGroupBySemesterTitleResolver : QueryElementPropertiesObjectResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default caption is a literal English string rather than a looked-up resource.
			value = "Semester";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(TypedCompare(propertyBag, "QueryElementIsFilter", true) == 0 
			|| TypedCompare(propertyBag, "QueryElementIsOrderNode", true) == 0 
			|| TypedCompare(propertyBag, "QueryElementFirstTreeLevel", false) == 0 
			|| TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", true) == 0 
			|| (TypedCompare(propertyBag, "QueryElementDataType", "D") != 0 && TypedCompare(propertyBag, "QueryElementDataType", "T") != 0))
			{
				return false;
			}
			// This test runs only after the common gate has passed. If QueryElementGroupBySemester
			// compares equal to false, the caption is hidden, so it appears only once the flag is
			// set.
			if(TypedCompare(propertyBag, "QueryElementGroupBySemester", false) == 0)
			{
				return false;
			}
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		/// <summary>
		/// Extends the common five names with QueryElementGroupBySemester, because IsVisible also
		/// reads that flag.
		/// </summary>
		private static string[] m_dependencies = new string[] { "QueryElementIsFilter", "QueryElementIsOrderNode", "QueryElementFirstTreeLevel", "QueryElementIsNodeChildOfFiltersNode", "QueryElementDataType", "QueryElementGroupBySemester" };
	}

	/// <summary>
	/// Quarter flag resolver. It has the same default and the same five-condition gate as the
	/// semester flag.
	/// </summary>
	internal sealed class QueryElementPropertiesObjectQueryElementGroupByQuarterResolver : QueryElementPropertiesObjectResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(TypedCompare(propertyBag, "QueryElementIsFilter", true) == 0 
			|| TypedCompare(propertyBag, "QueryElementIsOrderNode", true) == 0 
			|| TypedCompare(propertyBag, "QueryElementFirstTreeLevel", false) == 0 
			|| TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", true) == 0 
			|| (TypedCompare(propertyBag, "QueryElementDataType", "D") != 0 && TypedCompare(propertyBag, "QueryElementDataType", "T") != 0))
			{
				return false;
			}
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies = new string[] { "QueryElementIsFilter", "QueryElementIsOrderNode", "QueryElementFirstTreeLevel", "QueryElementIsNodeChildOfFiltersNode", "QueryElementDataType" };
	}

	/// <summary>
	/// Caption resolver for quarter grouping. It follows the gate and then requires
	/// QueryElementGroupByQuarter to be on.
	/// </summary>
	internal sealed class QueryElementPropertiesObjectQueryElementGroupByQuarterTitleResolver : QueryElementPropertiesObjectResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Quarter";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(TypedCompare(propertyBag, "QueryElementIsFilter", true) == 0 
			|| TypedCompare(propertyBag, "QueryElementIsOrderNode", true) == 0 
			|| TypedCompare(propertyBag, "QueryElementFirstTreeLevel", false) == 0 
			|| TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", true) == 0 
			|| (TypedCompare(propertyBag, "QueryElementDataType", "D") != 0 && TypedCompare(propertyBag, "QueryElementDataType", "T") != 0))
			{
				return false;
			}
			// Hides the caption while the quarter flag still compares equal to false.
			if(TypedCompare(propertyBag, "QueryElementGroupByQuarter", false) == 0)
			{
				return false;
			}
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies = new string[] { "QueryElementIsFilter", "QueryElementIsOrderNode", "QueryElementFirstTreeLevel", "QueryElementIsNodeChildOfFiltersNode", "QueryElementDataType", "QueryElementGroupByQuarter" };
	}

	/// <summary>
	/// Month flag resolver. It is off by default and its visibility depends only on the common
	/// gate.
	/// </summary>
	internal sealed class QueryElementPropertiesObjectQueryElementGroupByMonthResolver : QueryElementPropertiesObjectResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(TypedCompare(propertyBag, "QueryElementIsFilter", true) == 0 
			|| TypedCompare(propertyBag, "QueryElementIsOrderNode", true) == 0 
			|| TypedCompare(propertyBag, "QueryElementFirstTreeLevel", false) == 0 
			|| TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", true) == 0 
			|| (TypedCompare(propertyBag, "QueryElementDataType", "D") != 0 && TypedCompare(propertyBag, "QueryElementDataType", "T") != 0))
			{
				return false;
			}
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies = new string[] { "QueryElementIsFilter", "QueryElementIsOrderNode", "QueryElementFirstTreeLevel", "QueryElementIsNodeChildOfFiltersNode", "QueryElementDataType" };
	}

	/// <summary>
	/// Caption resolver for month grouping. Its default text is "Month", and it is shown only when
	/// QueryElementGroupByMonth is not false.
	/// </summary>
	internal sealed class QueryElementPropertiesObjectQueryElementGroupByMonthTitleResolver : QueryElementPropertiesObjectResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Month";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(TypedCompare(propertyBag, "QueryElementIsFilter", true) == 0 
			|| TypedCompare(propertyBag, "QueryElementIsOrderNode", true) == 0 
			|| TypedCompare(propertyBag, "QueryElementFirstTreeLevel", false) == 0 
			|| TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", true) == 0 
			|| (TypedCompare(propertyBag, "QueryElementDataType", "D") != 0 && TypedCompare(propertyBag, "QueryElementDataType", "T") != 0))
			{
				return false;
			}
			// Second-stage test, reached only when the element already qualifies for date
			// grouping.
			if(TypedCompare(propertyBag, "QueryElementGroupByMonth", false) == 0)
			{
				return false;
			}
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies = new string[] { "QueryElementIsFilter", "QueryElementIsOrderNode", "QueryElementFirstTreeLevel", "QueryElementIsNodeChildOfFiltersNode", "QueryElementDataType", "QueryElementGroupByMonth" };
	}

	/// <summary>
	/// Day-of-week flag resolver. It follows the same pattern as the other flag resolvers.
	/// </summary>
	internal sealed class QueryElementPropertiesObjectQueryElementGroupByDayOfWeekResolver : QueryElementPropertiesObjectResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(TypedCompare(propertyBag, "QueryElementIsFilter", true) == 0 
			|| TypedCompare(propertyBag, "QueryElementIsOrderNode", true) == 0 
			|| TypedCompare(propertyBag, "QueryElementFirstTreeLevel", false) == 0 
			|| TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", true) == 0 
			|| (TypedCompare(propertyBag, "QueryElementDataType", "D") != 0 && TypedCompare(propertyBag, "QueryElementDataType", "T") != 0))
			{
				return false;
			}
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies = new string[] { "QueryElementIsFilter", "QueryElementIsOrderNode", "QueryElementFirstTreeLevel", "QueryElementIsNodeChildOfFiltersNode", "QueryElementDataType" };
	}

	/// <summary>
	/// Caption resolver for day-of-week grouping. Its default is "Day of week", and it is gated on
	/// QueryElementGroupByDayOfWeek.
	/// </summary>
	internal sealed class QueryElementPropertiesObjectQueryElementGroupByDayOfWeekTitleResolver : QueryElementPropertiesObjectResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Day of week";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(TypedCompare(propertyBag, "QueryElementIsFilter", true) == 0 
			|| TypedCompare(propertyBag, "QueryElementIsOrderNode", true) == 0 
			|| TypedCompare(propertyBag, "QueryElementFirstTreeLevel", false) == 0 
			|| TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", true) == 0 
			|| (TypedCompare(propertyBag, "QueryElementDataType", "D") != 0 && TypedCompare(propertyBag, "QueryElementDataType", "T") != 0))
			{
				return false;
			}
			// The flag read here is QueryElementGroupByDayOfWeek, so a false value hides the
			// caption.
			if(TypedCompare(propertyBag, "QueryElementGroupByDayOfWeek", false) == 0)
			{
				return false;
			}
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		/// <summary>
		/// Besides the common five names, this list holds two day-of-week names:
		/// QueryElementGroupByDateOfWeek and QueryElementGroupByDayOfWeek.
		/// </summary>
		private static string[] m_dependencies = new string[] { "QueryElementIsFilter", "QueryElementIsOrderNode", "QueryElementFirstTreeLevel", "QueryElementIsNodeChildOfFiltersNode", "QueryElementDataType", "QueryElementGroupByDateOfWeek", "QueryElementGroupByDayOfWeek" };
	}

	/// <summary>
	/// Resolver for hiding the value, off by default. It is visible only for date-groupable
	/// elements on which at least one grouping flag is set.
	/// </summary>
	internal sealed class QueryElementPropertiesObjectQueryElementHideValueResolver : QueryElementPropertiesObjectResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The same five-condition gate as the grouping resolvers is applied first.
			if(TypedCompare(propertyBag, "QueryElementIsFilter", true) == 0 
			|| TypedCompare(propertyBag, "QueryElementIsOrderNode", true) == 0 
			|| TypedCompare(propertyBag, "QueryElementFirstTreeLevel", false) == 0 
			|| TypedCompare(propertyBag, "QueryElementIsNodeChildOfFiltersNode", true) == 0 
			|| (TypedCompare(propertyBag, "QueryElementDataType", "D") != 0 && TypedCompare(propertyBag, "QueryElementDataType", "T") != 0))
			{
				return false;
			}
			// All five flags must compare equal to false for the property to be hidden. This
			// includes QueryElementGroupByYear, which no resolver here defines. For example, with
			// Month true and the others false, the Month comparison is non-zero, the && chain is
			// false, and the property stays visible.
			if(TypedCompare(propertyBag, "QueryElementGroupByYear", false) == 0 
			&& TypedCompare(propertyBag, "QueryElementGroupBySemester", false) == 0 
			&& TypedCompare(propertyBag, "QueryElementGroupByQuarter", false) == 0 
			&& TypedCompare(propertyBag, "QueryElementGroupByMonth", false) == 0 
			&& TypedCompare(propertyBag, "QueryElementGroupByDayOfWeek", false) == 0)
			{
				// No grouping is active, so hiding the value is not offered.
				return false;
			}
			// At least one of the year, semester, quarter, month or day-of-week flags is set.
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		/// <summary>
		/// Lists the gate names and the grouping flags read above, and also
		/// QueryElementGroupByDateOfWeek.
		/// </summary>
		private static string[] m_dependencies = new string[] { "QueryElementIsFilter", "QueryElementIsOrderNode", "QueryElementFirstTreeLevel", "QueryElementIsNodeChildOfFiltersNode", "QueryElementDataType", "QueryElementGroupByYear", "QueryElementGroupBySemester", "QueryElementGroupByQuarter", "QueryElementGroupByMonth", "QueryElementGroupByDateOfWeek", "QueryElementGroupByDayOfWeek" };
	}

}
