/*
 * Builds the property resolvers for a start-event element and registers them under string property
 * keys. Each small sealed class on a shared base handles one property: it may give a constant
 * default, hide the property always or depending on a sibling value, offer a fixed choice table,
 * and list the keys it depends on. The factory constructor fills several keyed maps. Basic
 * resolvers are created directly here, while custom valid, visible and default resolvers and
 * after-set handlers are created by reflection from type names. Some custom resolvers and handlers
 * are read back from the maps and reused under later keys, so the order of the Add calls matters.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Common;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Services;

namespace CaldaTro.Resolvers
{
    #region Basic Event

    #region Common Properties

    #region Resource Resolvers

    /// <summary>
    /// Resolver for PWFPrcId. It gives a boxed integer zero as the default and reports the property
    /// as not visible for every bag, so the value is held without being offered for display.
    /// </summary>
    internal sealed class StartEventPWFPrcIdResolver : StartEventResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region IDefaultResolver members

        /// <summary>
        /// The bag is ignored. Returning true signals that a default was produced, and the int 0 is
        /// boxed because the out parameter is typed object.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = 0;
            return true;
        }

        #endregion

        #region IVisibleResolver members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

        #endregion

        #region IResolver members

        /// <summary>
        /// Null means no other keys are declared. Neither the default nor the visibility reads the
        /// bag, so no sibling property can change either result.
        /// </summary>
        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }

	/// <summary>
	/// Gives PWFTaskName an empty-string default. It does not implement IVisibleResolver, so unlike
	/// the description resolver it adds no visibility rule for this key.
	/// </summary>
	internal sealed class StartEventPWFTaskNameResolver : StartEventResourceResolverBase, IDefaultResolver
    {
        #region IDefaultResolver members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
			value = string.Empty;
            return true;
        }

        #endregion

		#region IResolver members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	/// <summary>
	/// Has the same empty-string default as the task name resolver, but also reports PWFTaskDsc as
	/// not visible for every bag.
	/// </summary>
	internal sealed class StartEventPWFTaskDscResolver : StartEventResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = string.Empty;
			return true;
		}

		#endregion

		#region IVisibleResolver members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion
		#region IResolver members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	/// <summary>
	/// Declares only a null dependency list. The factory pairs this key with a custom valid
	/// resolver created by reflection, so validation for PWFEventTrigger comes from that object and
	/// not from this class.
	/// </summary>
	internal sealed class StartEventPWFEventTriggerResolver : StartEventResourceResolverBase
	{
		#region IResolver members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	/// <summary>
	/// Like the trigger resolver, it adds only a null dependency list. Visibility for PWFTaskRoles
	/// is registered separately in the factory through a reflected visible resolver.
	/// </summary>
	internal sealed class StartEventPWFTaskRolesResolver : StartEventResourceResolverBase
	{
		#region IResolver members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	#endregion

	#endregion

	#endregion

	#region Catch Event

	#region Resource Resolvers

	/// <summary>
	/// Defaults PWFEventIsThrow to false. The factory also registers both a reflected default
	/// resolver and a reflected visible resolver under the same key.
	/// </summary>
	internal sealed class StartEventPWFEventIsThrowResolver : StartEventResourceResolverBase, IDefaultResolver
    {
		#region IDefaultResolver members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }

        #endregion

        #region IResolver members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }

	/// <summary>
	/// Defaults PWFEventInterrupts to true. The only visibility rule for this key is the reflected
	/// visible resolver that the factory adds.
	/// </summary>
	internal sealed class StartEventPWFEventInterruptsResolver : StartEventResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		#endregion

		#region IResolver members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	/// <summary>
	/// Has no default or visibility of its own. In the factory, PWFEventErrorCode gets its
	/// visibility from a reflected resolver.
	/// </summary>
	internal sealed class StartEventPWFEventErrorCodeResolver : StartEventResourceResolverBase
    {
        #region IResolver members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }

	#endregion

	#endregion

	#region Timer event

	#region Resource resolvers

	/// <summary>
	/// Offers a fixed three-entry choice table for PWFEventTimerType and defaults to "D", which the
	/// table pairs with "Deadline". The choice list and both conversions use the same static table,
	/// so the default stays valid only while an entry with "D" remains in m_values.
	/// </summary>
	internal sealed class StartEventPWFEventTimerTypeResolver : StartEventResourceResolverBase, IValuesResolver, IDefaultResolver
    {
        #region IValuesResolver members

        /// <summary>
        /// Returns the shared static array itself without consulting the bag, so every element sees
        /// the same choices.
        /// </summary>
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        #endregion

        #region IDefaultResolver members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "D";
            return true;
        }
        #endregion

        #region IPropertyResolver members

        /// <summary>
        /// Passes the name and this class's table to the base helper, so lookups are limited to the
        /// three entries below. GetNameFromValue uses the same table for the reverse direction.
        /// </summary>
        public object GetValueFromName(string name)
        {
            return GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return GetName(m_values, value);
        }

		/// <summary>
		/// Returns false whatever the bag holds. The same constant is used by every choice-table
		/// resolver in this file.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

        #endregion

        #region ResolverBase members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion


        #region private members

        /// <summary>
        /// Static table shared by all instances. The default "D" matches the first argument of the
        /// second entry, so the first argument is the stored form and the second is the label.
        /// </summary>
        static ValuesItem[] m_values = new ValuesItem[]
        {
            new ValuesItem("", "None"),
            new ValuesItem("D", "Deadline"),
            new ValuesItem("W", "Warning")
        };

        #endregion

    }

    /// <summary>
    /// Defaults PWFEventSbmCalendar to false. The calendar resolver below reads this key, and the
    /// factory reuses this key's reflected visible resolver for several other timer keys.
    /// </summary>
    internal sealed class StartEventPWFEventSbmCalendarResolver : StartEventResourceResolverBase, IDefaultResolver
    {
        #region IDefaultResolver members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }
        #endregion

        #region IResolver members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }

    internal sealed class StartEventPWFEventCalendarResolver : StartEventResourceResolverBase, IVisibleResolver
    {
        #region IVisibleResolver members

        /// <summary>
        /// Visible exactly when TypedCompare of PWFEventSbmCalendar against true returns zero. Any
        /// nonzero result, negative or positive, hides PWFEventCalendar.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "PWFEventSbmCalendar", true) != 0)
                return false;

            return true;
        }

        #endregion

        #region IResolver members

        public string[] GetDependencies()
        {
            // Lists the single key that IsVisible reads, tying this property's visibility to
            // changes in PWFEventSbmCalendar.
            return m_dependencies;
        }
        #endregion

        #region Private members

        /// <summary>
        /// Static and shared by every instance of this resolver.
        /// </summary>
        static string[] m_dependencies = new string[] { "PWFEventSbmCalendar" };

        #endregion
    }

    /// <summary>
    /// Gives PWFEventTimeUnit a fixed four-entry choice table and defaults to "M", which the table
    /// pairs with "Minutes". It uses the same table-backed pattern as the timer type resolver.
    /// </summary>
    internal sealed class StartEventPWFEventTimeUnitResolver : StartEventResourceResolverBase, IValuesResolver, IDefaultResolver
    {
        #region IValuesResolver members

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        #endregion

        #region IDefaultResolver members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "M";
            return true;
        }
        #endregion

        #region IPropertyResolver members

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

		#region ResolverBase members

		public string[] GetDependencies()
        {
            return null;
        }

        #endregion


        #region private members

        /// <summary>
        /// The first argument of each entry is the stored code, which is matched by the "M"
        /// default, and the second is the label.
        /// </summary>
        static ValuesItem[] m_values = new ValuesItem[]
        {
            new ValuesItem("D", "Days"),
            new ValuesItem("H", "Hours"),
            new ValuesItem("M", "Minutes"),
            new ValuesItem("S", "Seconds")
        };

        #endregion
    }

    /// <summary>
    /// Gives PWFEventTimerLapseExprType two choices and defaults to "R". The rule-text and app
    /// resolvers below each compare against this key, so the default "R" makes the rule text
    /// visible and the app hidden.
    /// </summary>
    internal sealed class StartEventPWFEventTimerLapseExprTypeResolver : StartEventResourceResolverBase, IValuesResolver, IDefaultResolver
    {
        #region IValuesResolver members

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        #endregion

        #region IDefaultResolver members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "R";
            return true;
        }
        #endregion

        #region IPropertyResolver members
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

		#region ResolverBase members

		public string[] GetDependencies()
        {
            return null;
        }
        #endregion

        #region private members

        /// <summary>
        /// "R" and "P" are the exact strings that the two visibility checks below compare against,
        /// so renaming a code here also requires changing those checks.
        /// </summary>
        static ValuesItem[] m_values = new ValuesItem[]
        {
            new ValuesItem("R", "Rule"),
            new ValuesItem("P", "Procedure")
        };

        #endregion
    }

    /// <summary>
    /// Reports PWFEventTimerLapseExprRule as not visible for every bag. The factory attaches a
    /// reflected after-set handler to this key.
    /// </summary>
    internal sealed class StartEventPWFEventTimerLapseExprRuleResolver : StartEventResourceResolverBase, IVisibleResolver
    {
        #region IVisibleResolver members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        #endregion

        #region IResolver members
        public string[] GetDependencies()
        {
            return null;
        }
        #endregion
    }

    /// <summary>
    /// Defaults the timer rule text to an empty string. It is shown only while the lapse expression
    /// type compares equal to "R".
    /// </summary>
    internal sealed class StartEventPWFEventTimerLapseExprRuleTxtResolver : StartEventResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region IDefaultResolver members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = string.Empty;
            return true;
        }

        #endregion

        #region IVisibleResolver members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // With the type at its default "R", the comparison is expected to yield zero and the
            // text is shown. After switching to "P", a nonzero result hides it, and the app
            // resolver below becomes the visible one.
            if (TypedCompare(propertyBag, "PWFEventTimerLapseExprType", "R") != 0)
                return false;

            return true;
        }

        #endregion
        #region IResolver members
        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion

        #region PRIVATE
        /// <summary>
        /// Lists both the rule key and the type key, although IsVisible reads only
        /// PWFEventTimerLapseExprType.
        /// </summary>
        private static string[] m_dependencies = new string[] 
        { 
            "PWFEventTimerLapseExprRule",		    
		    "PWFEventTimerLapseExprType"	  
        };
        #endregion
    }

    /// <summary>
    /// Reports PWFEventTimerLapseExprRuleApp as not visible for every bag and declares no
    /// dependencies.
    /// </summary>
    internal sealed class StartEventPWFEventTimerLapseExprRuleAppResolver : StartEventResourceResolverBase, IVisibleResolver
    {
        #region IVisibleResolver members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        #endregion
        #region IResolver members
        public string[] GetDependencies()
        {
            return null;
        }
        #endregion
    }

    internal sealed class StartEventPWFEventTimerLapseExprAppResolver : StartEventResourceResolverBase, IVisibleResolver
    {
        #region IVisibleResolver members

        /// <summary>
        /// This is the mirror of the rule-text check. The app key is shown only when
        /// PWFEventTimerLapseExprType compares equal to "P", so at most one of the two is visible
        /// for a given type value.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "PWFEventTimerLapseExprType", "P") != 0)
                return false;

            return true;
        }
        #endregion

        #region IResolver members
        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion

        #region PRIVATE
        /// <summary>
        /// Holds the single key that IsVisible compares.
        /// </summary>
        private static string[] m_dependencies = new string[] 
        { 		    
		    "PWFEventTimerLapseExprType"	  
        };
        #endregion
    }

    #endregion

    #endregion

    #region Conditional Event

    #region Resource Resolvers

    /// <summary>
    /// Gives the conditional event type the same "R"/"P" table and "R" default as the timer lapse
    /// type. The two conditional resolvers below switch on this key in the same way.
    /// </summary>
    internal sealed class StartEventPWFEventCndTypeResolver : StartEventResourceResolverBase, IValuesResolver, IDefaultResolver
    {
        #region IValuesResolver members

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            // Returns the static two-entry table no matter which bag is passed.
            return m_values;
        }

        #endregion

        #region IDefaultResolver members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "R";
            return true;
        }
        #endregion

        #region IPropertyResolver members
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

		#region ResolverBase members	

		public string[] GetDependencies()
        {
            return null;
        }
        #endregion

        #region private members

        static ValuesItem[] m_values = new ValuesItem[]
        {
            new ValuesItem("R", "Rule"),
            new ValuesItem("P", "Procedure")
        };

        #endregion
    }

    /// <summary>
    /// Shown only when PWFEventCndType compares equal to "P", and so hidden under the default "R".
    /// </summary>
    internal sealed class StartEventPWFEventCndAppResolver : StartEventResourceResolverBase, IVisibleResolver
    {
        #region IVisibleResolver members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "PWFEventCndType", "P") != 0)
                return false;

            return true;
        }

        #endregion

        #region IResolver members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
        #endregion

        #region PRIVATE
        private static string[] m_dependencies = new string[] 
        { 		    
		    "PWFEventCndType"	  
        };
        #endregion
    }

    /// <summary>
    /// Reports PWFEventCndRule as not visible for every bag. The factory registers a reflected
    /// after-set handler for this key.
    /// </summary>
    internal sealed class StartEventPWFEventCndRuleResolver : StartEventResourceResolverBase, IVisibleResolver
    {
        #region IVisibleResolver members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        #endregion

        #region IResolver members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }

    /// <summary>
    /// Defaults the condition rule text to an empty string. It is shown only while PWFEventCndType
    /// compares equal to "R", which is the type's own default.
    /// </summary>
    internal sealed class StartEventPWFEventCndRuleTxtResolver : StartEventResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region IDefaultResolver members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = string.Empty;
            return true;
        }

        #endregion

        #region IVisibleResolver members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "PWFEventCndType", "R") != 0)
                return false;

            return true;
        }

        #endregion
        #region IResolver members
        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion

        #region PRIVATE
        /// <summary>
        /// Lists the rule key and the type key, matching the layout of the timer rule-text
        /// dependencies.
        /// </summary>
        private static string[] m_dependencies = new string[] 
        { 
            "PWFEventCndRule",		    
		    "PWFEventCndType"	  
        };
        #endregion
    }



    #endregion

    #endregion

    #region Compensate Event

    #region Resources Resolvers

    /// <summary>
    /// Declares only a null dependency list. PWFEventActivityToCom gets its visibility from a
    /// reflected resolver registered in the factory.
    /// </summary>
    internal sealed class StartEventPWFEventActivityToComResolver : StartEventResourceResolverBase
	{
		#region IResolver members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

    #endregion

    #endregion

    /// <summary>
    /// Maps property keys to resolvers for a start event. Every registration happens in the
    /// constructor, and the maps themselves come from ResolverFactoryBase.
    /// </summary>
    public sealed class StartEventPropertyResolverFactory : ResolverFactoryBase
    {
        public StartEventPropertyResolverFactory()
        {
            m_BasicResolvers.Add("ResolversTrigger", new Resolvers.StartEventResolversTriggerResolver());


            m_BasicResolvers.Add("PWFPrcId", new Resolvers.StartEventPWFPrcIdResolver());
            m_BasicResolvers.Add("PWFTaskName", new Resolvers.StartEventPWFTaskNameResolver());
            m_BasicResolvers.Add("PWFTaskDsc", new Resolvers.StartEventPWFTaskDscResolver());
            // Creates the valid resolver from an assembly-qualified type name by reflection. The
            // explicit cast throws InvalidCastException if the created object does not implement
            // IValidResolver.
            m_CustomValidResolver.Add("PWFEventTrigger", (IValidResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.FlowEventTriggerValidResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
            m_BasicResolvers.Add("PWFEventTrigger", new Resolvers.StartEventPWFEventTriggerResolver());



            // Visibility for task roles comes only from this reflected resolver, because the basic
            // resolver registered next implements no visibility interface.
            m_CustomVisibleResolver.Add("PWFTaskRoles", (IVisibleResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.TaskRolesVisibleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
            m_BasicResolvers.Add("PWFTaskRoles", new Resolvers.StartEventPWFTaskRolesResolver());

            // The same key receives a reflected default, a reflected visibility rule and a basic
            // resolver that has its own false default.
            m_CustomDefaultResolver.Add("PWFEventIsThrow", (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.FlowEventIsThrowDefaultResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
            m_CustomVisibleResolver.Add("PWFEventIsThrow", (IVisibleResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.FlowEventIsThrowVisibleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
            m_BasicResolvers.Add("PWFEventIsThrow", new Resolvers.StartEventPWFEventIsThrowResolver());

            m_CustomVisibleResolver.Add("PWFEventInterrupts", (IVisibleResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.FlowEventInterruptsVisibleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
            m_BasicResolvers.Add("PWFEventInterrupts", new Resolvers.StartEventPWFEventInterruptsResolver());

            m_CustomVisibleResolver.Add("PWFEventErrorCode", (IVisibleResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.FlowEventErrorCodeVisibleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
            m_BasicResolvers.Add("PWFEventErrorCode", new Resolvers.StartEventPWFEventErrorCodeResolver());


            m_CustomVisibleResolver.Add("PWFEventTimerType", (IVisibleResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.TimerEventTypeVisibleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
            m_BasicResolvers.Add("PWFEventTimerType", new Resolvers.StartEventPWFEventTimerTypeResolver());

            // This visible resolver instance is read back by later lines and shared by five other
            // timer keys, so this Add must come before all of those lookups.
            m_CustomVisibleResolver.Add("PWFEventSbmCalendar", (IVisibleResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.TimerEventPropVisibleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
            m_BasicResolvers.Add("PWFEventSbmCalendar", new Resolvers.StartEventPWFEventSbmCalendarResolver());

            m_BasicResolvers.Add("PWFEventCalendar", new Resolvers.StartEventPWFEventCalendarResolver());
            // PWFEventCalendar has both the basic resolver's IsVisible and the reflected visible
            // resolver added next. That resolver is the instance registered for
            // PWFEventSbmCalendar, not a new object.
            m_CustomDefaultResolver.Add("PWFEventCalendar", (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.ActivityCalendarDefaultResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
            m_CustomVisibleResolver.Add("PWFEventCalendar", m_CustomVisibleResolver["PWFEventSbmCalendar"]);
            // The time unit shares the same visible resolver instance, read back from the entry
            // added above.
            m_CustomVisibleResolver.Add("PWFEventTimeUnit", m_CustomVisibleResolver["PWFEventSbmCalendar"]);
            m_BasicResolvers.Add("PWFEventTimeUnit", new Resolvers.StartEventPWFEventTimeUnitResolver());

            // Shares the same instance again, so the lapse type's visibility follows the same rule
            // as the calendar switch.
            m_CustomVisibleResolver.Add("PWFEventTimerLapseExprType", m_CustomVisibleResolver["PWFEventSbmCalendar"]);
            m_BasicResolvers.Add("PWFEventTimerLapseExprType", new Resolvers.StartEventPWFEventTimerLapseExprTypeResolver());

            // This after-set handler comes from a different assembly than the other reflected
            // types, and it is attached to the rule key, which is always hidden.
            m_AfterSetHandlersResolver.Add("PWFEventTimerLapseExprRule", (IAfterSetValueHandler)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Parser.Resolvers.Handlers.MathematicalRuleAfterSetHandler, Jalnora.Aldanix.Parser, PublicKeyToken=6f5bf81c27b6b8aa")));
            m_BasicResolvers.Add("PWFEventTimerLapseExprRule", new Resolvers.StartEventPWFEventTimerLapseExprRuleResolver());
            m_BasicResolvers.Add("PWFEventTimerLapseExprRuleTxt", new Resolvers.StartEventPWFEventTimerLapseExprRuleTxtResolver());
            // The rule text has both the basic empty-string default and this reflected default
            // resolver under the same key.
            m_CustomDefaultResolver.Add("PWFEventTimerLapseExprRuleTxt", (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.LapseExpressionRuleDeclarationDescriptionDefaultResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
            m_CustomVisibleResolver.Add("PWFEventTimerLapseExprRuleTxt", m_CustomVisibleResolver["PWFEventSbmCalendar"]);
            // Creates the reset handler once. The condition rule text reuses this instance later,
            // so this line must stay ahead of that lookup.
            m_AfterSetHandlersResolver.Add("PWFEventTimerLapseExprRuleTxt", (IAfterSetValueHandler)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.Handlers.ResetValueAfterSetHandler, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
            m_BasicResolvers.Add("PWFEventTimerLapseExprRuleApp", new Resolvers.StartEventPWFEventTimerLapseExprRuleAppResolver());
            m_BasicResolvers.Add("PWFEventTimerLapseExprApp", new Resolvers.StartEventPWFEventTimerLapseExprAppResolver());
            // The timer app key combines its own "P" check with the shared calendar visible
            // resolver.
            m_CustomVisibleResolver.Add("PWFEventTimerLapseExprApp", m_CustomVisibleResolver["PWFEventSbmCalendar"]);


            // Creates the conditional visible resolver, which is then reused for the app and
            // rule-text keys.
            m_CustomVisibleResolver.Add("PWFEventCndType", (IVisibleResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.ConditionalEventPropVisibleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
            m_BasicResolvers.Add("PWFEventCndType", new Resolvers.StartEventPWFEventCndTypeResolver());

            m_BasicResolvers.Add("PWFEventCndApp", new Resolvers.StartEventPWFEventCndAppResolver());
            m_CustomVisibleResolver.Add("PWFEventCndApp", m_CustomVisibleResolver["PWFEventCndType"]);
            // Created from the same assembly as the timer rule handler, and attached to the
            // always-hidden PWFEventCndRule.
            m_AfterSetHandlersResolver.Add("PWFEventCndRule", (IAfterSetValueHandler)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Parser.Resolvers.Handlers.ConditionalRuleAfterSetHandler, Jalnora.Aldanix.Parser, PublicKeyToken=6f5bf81c27b6b8aa")));
            m_BasicResolvers.Add("PWFEventCndRule", new Resolvers.StartEventPWFEventCndRuleResolver());
            m_BasicResolvers.Add("PWFEventCndRuleTxt", new Resolvers.StartEventPWFEventCndRuleTxtResolver());
            m_CustomDefaultResolver.Add("PWFEventCndRuleTxt", (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.ConditionEventRuleDeclarationDescriptionDefaultResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
            // Shares the conditional visible resolver instance read back from the PWFEventCndType
            // entry.
            m_CustomVisibleResolver.Add("PWFEventCndRuleTxt", m_CustomVisibleResolver["PWFEventCndType"]);

            // Reuses the reset handler instance created for the timer rule text, so both text keys
            // share one handler object.
            m_AfterSetHandlersResolver.Add("PWFEventCndRuleTxt", m_AfterSetHandlersResolver["PWFEventTimerLapseExprRuleTxt"]);


            m_CustomVisibleResolver.Add("PWFEventActivityToCom", (IVisibleResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.FlowEventActivityToCompensateVisibleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
            m_BasicResolvers.Add("PWFEventActivityToCom", new Resolvers.StartEventPWFEventActivityToComResolver());
            // Set after all key registrations. The context resolver's only dependency is
            // PWFTaskType.
            m_ContextResolver = new UseCaseDiagramNodeContextResolver();
        }

        /// <summary>
        /// Nested context resolver whose only customisation is its dependency list. One instance is
        /// created per factory.
        /// </summary>
        class UseCaseDiagramNodeContextResolver : ContextResolverBase
        {
            public override string[] GetDependencies()
            {
                return m_Dependencies;
            }

            #region PRIVATE
            /// <summary>
            /// An instance field rather than static, so each context resolver holds its own
            /// one-element array.
            /// </summary>
            private string[] m_Dependencies = new string[]
            {
                "PWFTaskType"
            };
            #endregion
        }
    }
}
