/*
 * Defines the resolvers for intermediate event properties: defaults, hidden fields, fixed code
 * lists, and visibility that follows another property's value. Several properties come in pairs
 * driven by a type selector: "PWFEventTimerLapseExprType" and "PWFEventCndType" each choose
 * between a rule ("R") and a procedure ("P"), and each of their dependent fields becomes visible
 * only for the matching code. The calendar field is shown only when the "PWFEventSbmCalendar" flag
 * is true. All resolvers share one base that opens the "CaldaTro.Resolvers.Resources" resource
 * set.
 */
namespace CaldaTro.Resolvers
{
	using System.Collections.Generic;
	using System.Resources;
	using CaldaTro.Common.Resolvers;
	using Jalnora.Common.Properties;
	using Jalnora.Architecture.Common.Properties;

	/// <summary>
	/// Same lazy resource-manager logic as the other resolver bases, opening the same resource set
	/// name.
	/// </summary>
	internal class IntermediateEventResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// This static field belongs to this base class, so the intermediate event resolvers share
		/// one ResourceManager that is separate from the one in the AldanixInfo base.
		/// </summary>
		private static ResourceManager m_ResourceManager;

		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}

	#region ResolversTrigger
	/// <summary>
	/// Returns false in every case, so the trigger property never appears in the property grid.
	/// </summary>
	internal sealed class IntermediateEventResolversTriggerResolver : IntermediateEventResourceResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion

        public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion

	#region PWFPrcId
	internal sealed class IntermediateEventPWFPrcIdResolver : IntermediateEventResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

		/// <summary>
		/// Returns default 0 and reports it as supplied; the property is also hidden, so a user
		/// never edits it here.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 0;
			return true;
		}

		#endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion

        public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion

	#region PWFTaskName
	internal sealed class IntermediateEventPWFTaskNameResolver : IntermediateEventResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}

		#endregion

        public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion

	#region PWFTaskDsc
	internal sealed class IntermediateEventPWFTaskDscResolver : IntermediateEventResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}

		#endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion

        public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion

	#region PWFEventTrigger
	/// <summary>
	/// No default, visibility or value list, so the property is shown and edited as a plain field.
	/// </summary>
	internal sealed class IntermediateEventPWFEventTriggerResolver : IntermediateEventResourceResolverBase
	{
        public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion

	#region PWFTaskRoles
	internal sealed class IntermediateEventPWFTaskRolesResolver : IntermediateEventResourceResolverBase
	{
        public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion

	#region PWFEventIsThrow
	/// <summary>
	/// Events default to not throwing; the companion "PWFEventInterrupts" defaults to true.
	/// </summary>
	internal sealed class IntermediateEventPWFEventIsThrowResolver : IntermediateEventResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}


		#endregion

        public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion

	#region PWFEventInterrupts
	internal sealed class IntermediateEventPWFEventInterruptsResolver : IntermediateEventResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		#endregion

        public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion

	#region PWFEventErrorCode
	internal sealed class IntermediateEventPWFEventErrorCodeResolver : IntermediateEventResourceResolverBase
	{
        public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion

	#region PWFEventTimerType
	internal sealed class IntermediateEventPWFEventTimerTypeResolver : IntermediateEventResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// The first entry stores an empty code labelled "None", yet the default is "D", so a new
		/// event starts with Deadline rather than None.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("", "None"), new ValuesItem("D", "Deadline"), new ValuesItem("W", "Warning") };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "D";
			return true;
		}
		#endregion
		#region IValuesResolver Members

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

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion

	#region PWFEventSbmCalendar
	/// <summary>
	/// Defaults to false, which keeps "PWFEventCalendar" hidden until the flag is turned on.
	/// </summary>
	internal sealed class IntermediateEventPWFEventSbmCalendarResolver : IntermediateEventResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		#endregion

        public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion

	#region PWFEventCalendar
	internal sealed class IntermediateEventPWFEventCalendarResolver : IntermediateEventResourceResolverBase, IVisibleResolver
	{
		/// <summary>
		/// Lists the flag that IsVisible reads, so the calendar's visibility depends on that one
		/// property.
		/// </summary>
		private static string[] m_dependencies = new string[] { "PWFEventSbmCalendar" };

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// A non-zero comparison hides the field: with the default false, "PWFEventSbmCalendar"
			// compares unequal to true, so the calendar stays hidden; setting the flag to true
			// shows it.
			if (TypedCompare(propertyBag, "PWFEventSbmCalendar", true) != 0)
			{
				return false;
			}
			return true;
		}

		#endregion

		#region IDependentResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
	#endregion

	#region PWFEventTimeUnit
	internal sealed class IntermediateEventPWFEventTimeUnitResolver : IntermediateEventResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// Four time-unit codes (D, H, M, S); the default picks "M".
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("D", "Days"), new ValuesItem("H", "Hours"), new ValuesItem("M", "Minutes"), new ValuesItem("S", "Seconds") };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "M";
			return true;
		}
		#endregion
		#region IValuesResolver Members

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

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion

	#region PWFEventTimerLapseExprType
	internal sealed class IntermediateEventPWFEventTimerLapseExprTypeResolver : IntermediateEventResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// The selector for the timer lapse expression; its code decides which of the rule text and
		/// procedure fields is visible.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("R", "Rule"), new ValuesItem("P", "Procedure") };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Defaulting to "R" means a new event starts with the rule text visible and the
			// procedure field hidden.
			value = "R";
			return true;
		}
		#endregion
		#region IValuesResolver Members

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

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion

	#region PWFEventTimerLapseExprRule
	internal sealed class IntermediateEventPWFEventTimerLapseExprRuleResolver : IntermediateEventResourceResolverBase, IVisibleResolver
	{
        #region IVisibleResolver Members

        /// <summary>
        /// Returns false in every case; only the companion "…RuleTxt" property is ever shown for
        /// rule editing.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion

        public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion

	#region PWFEventTimerLapseExprRuleTxt
	internal sealed class IntermediateEventPWFEventTimerLapseExprRuleTxtResolver : IntermediateEventResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		/// <summary>
		/// Both properties are listed as dependencies, though IsVisible compares only
		/// "PWFEventTimerLapseExprType".
		/// </summary>
		private static string[] m_dependencies = new string[] { "PWFEventTimerLapseExprRule", "PWFEventTimerLapseExprType" };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Visible only while the type is "R": with the default "R" the comparison gives 0 and
			// the text shows; switching to "P" hides it and reveals "PWFEventTimerLapseExprApp".
			if (TypedCompare(propertyBag, "PWFEventTimerLapseExprType", "R") != 0)
			{
				return false;
			}
			return true;
		}

		#endregion

		#region IDependentResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
	#endregion

	#region PWFEventTimerLapseExprRuleApp
	internal sealed class IntermediateEventPWFEventTimerLapseExprRuleAppResolver : IntermediateEventResourceResolverBase, IVisibleResolver
	{
        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion

        public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion

	#region PWFEventTimerLapseExprApp
	internal sealed class IntermediateEventPWFEventTimerLapseExprAppResolver : IntermediateEventResourceResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "PWFEventTimerLapseExprType" };

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The mirror of the rule-text check: visible only when the type compares equal to "P",
			// so one of the pair is always hidden.
			if (TypedCompare(propertyBag, "PWFEventTimerLapseExprType", "P") != 0)
			{
				return false;
			}
			return true;
		}

		#endregion

		#region IDependentResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
	#endregion

	#region PWFEventCndType
	internal sealed class IntermediateEventPWFEventCndTypeResolver : IntermediateEventResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// Same two codes and same "R" default as the timer lapse selector, here choosing how the
		/// event condition is expressed.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("R", "Rule"), new ValuesItem("P", "Procedure") };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "R";
			return true;
		}
		#endregion
		#region IValuesResolver Members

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

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	#endregion

	#region PWFEventCndApp
	internal sealed class IntermediateEventPWFEventCndAppResolver : IntermediateEventResourceResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "PWFEventCndType" };

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Shown only when the condition type is "P"; under the default "R" it stays hidden and
			// "PWFEventCndRuleTxt" is shown instead.
			if (TypedCompare(propertyBag, "PWFEventCndType", "P") != 0)
			{
				return false;
			}
			return true;
		}

		#endregion

		#region IDependentResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
	#endregion

	#region PWFEventCndRule
	internal sealed class IntermediateEventPWFEventCndRuleResolver : IntermediateEventResourceResolverBase, IVisibleResolver
	{
        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion

        public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion

	#region PWFEventCndRuleTxt
	internal sealed class IntermediateEventPWFEventCndRuleTxtResolver : IntermediateEventResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		/// <summary>
		/// Depends on both the rule property and the type selector, but only the selector's value
		/// affects visibility below.
		/// </summary>
		private static string[] m_dependencies = new string[] { "PWFEventCndRule", "PWFEventCndType" };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Visible only for condition type "R", the opposite of "PWFEventCndApp", so exactly
			// one of the two is shown at a time.
			if (TypedCompare(propertyBag, "PWFEventCndType", "R") != 0)
			{
				return false;
			}
			return true;
		}

		#endregion

		#region IDependentResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
	#endregion

	#region PWFEventActivityToCom
	/// <summary>
	/// Like the other plain resolvers, it adds nothing beyond the base and reports no dependencies.
	/// </summary>
	internal sealed class IntermediateEventPWFEventActivityToComResolver : IntermediateEventResourceResolverBase
	{
        public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion
}
