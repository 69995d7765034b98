/*
 * Supplies the per-property resolvers for an end event's properties, one class per property name.
 * All derive from EndEventResourceResolverBase, which lazily creates and caches one
 * ResourceManager over the "CaldaTro.Resolvers.Resources" resources of this assembly. Behaviour is
 * added through small interfaces: IDefaultResolver gives a constant default, IValuesResolver a
 * constant list of allowed values with lookups through the ResolverBase helpers, and
 * IVisibleResolver decides whether a property is shown. Only PWFEventCalendar's visibility reads
 * the property bag, through PWFEventSbmCalendar, and it is also the only resolver here that
 * declares a dependency.
 */
namespace CaldaTro.Resolvers
{
    using System.Collections.Generic;
    using System.Resources;
    using Jalnora.Common.Diagnostics;
    using Jalnora.Common.Framework.Events;
    using Jalnora.Common.Framework.Application;
    using Jalnora.Architecture.Common.Location;
    using CaldaTro.Common.CustomTypes;
    using Jalnora.Common.Framework;
    using Jalnora.Common.Properties;
    using Jalnora.Common.Helpers.Errors;
    using CaldaTro.Common.Parts;
    using CaldaTro.Common.Errors;
    using CaldaTro.Common.Resolvers;
    using CaldaTro.Common.Domains;
    using CaldaTro.Common;
    using Jalnora.Architecture.Common.Resolvers;

    //---------------------------------------------------------------------
    // EndEvent: resource resolver base
    //---------------------------------------------------------------------
    internal class EndEventResourceResolverBase : ResolverBase, IResourceManagerResolver
    {
        /// <summary>
        /// This static field belongs to this base and is separate from the document base's field.
        /// End event resolvers therefore share their own ResourceManager instance, even though both
        /// bases use the same resource base name.
        /// </summary>
        private static ResourceManager m_ResourceManager;

        /// <summary>
        /// Any resolver in this file can call this; all of them receive the same cached instance.
        /// </summary>
        public ResourceManager GetResourceManager()
        {
            if (m_ResourceManager == null)
            {
                // Built on the first call only. GetType().Assembly is the assembly of the derived
                // resolver, which for every class here is this one.
                m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
            }
            return m_ResourceManager;
        }
    }

    //---------------------------------------------------------------------
    // EndEvent: ResolversTrigger resolver
    //---------------------------------------------------------------------
    internal sealed class EndEventResolversTriggerResolver : EndEventResourceResolverBase, IVisibleResolver
    {
        #region IVisibleResolver Members

        /// <summary>
        /// Returns false for any bag, so ResolversTrigger is never reported visible for an end
        /// event.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }
        #endregion // IVisibleResolver Members
        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }
        #endregion // IResolver Members
    }

    //---------------------------------------------------------------------
    // EndEvent: PWFPrcId resolver
    //---------------------------------------------------------------------
    internal sealed class EndEventPWFPrcIdResolver : EndEventResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region IDefaultResolver Members

        /// <summary>
        /// The default is the boxed int 0. IsVisible below also always returns false, so the
        /// property has a value but is hidden.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = 0;
            return true;
        }
        #endregion // IDefaultResolver Members
        #region IVisibleResolver Members

        /// <summary>
        /// Hidden unconditionally; no bag value is read.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }
        #endregion // IVisibleResolver Members
        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }
        #endregion // IResolver Members
    }

    //---------------------------------------------------------------------
    // EndEvent: PWFTaskName resolver
    //---------------------------------------------------------------------
    internal sealed class EndEventPWFTaskNameResolver : EndEventResourceResolverBase, IDefaultResolver
    {
        #region IDefaultResolver Members

        /// <summary>
        /// The task name defaults to an empty string. Unlike PWFTaskDsc, it has no visibility
        /// resolver.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "";
            return true;
        }
        #endregion // IDefaultResolver Members
        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }
        #endregion // IResolver Members
    }

    //---------------------------------------------------------------------
    // EndEvent: PWFTaskDsc resolver
    //---------------------------------------------------------------------
    internal sealed class EndEventPWFTaskDscResolver : EndEventResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region IDefaultResolver Members

        /// <summary>
        /// Defaults to an empty string, like the task name.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "";
            return true;
        }
        #endregion // IDefaultResolver Members
        #region IVisibleResolver Members

        /// <summary>
        /// Returns false for any bag, so the task description is hidden even though it has a
        /// default.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }
        #endregion // IVisibleResolver Members
        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }
        #endregion // IResolver Members
    }

    //---------------------------------------------------------------------
    // EndEvent: PWFEventTrigger resolver
    //---------------------------------------------------------------------
    internal sealed class EndEventPWFEventTriggerResolver : EndEventResourceResolverBase
    {
        #region IResolver Members

        /// <summary>
        /// Only reports no dependencies. This property has no default, values or visibility rule
        /// here.
        /// </summary>
        public string[] GetDependencies()
        {
            return null;
        }
        #endregion // IResolver Members
    }

    //---------------------------------------------------------------------
    // EndEvent: PWFTaskRoles resolver
    //---------------------------------------------------------------------
    internal sealed class EndEventPWFTaskRolesResolver : EndEventResourceResolverBase
    {
        #region IResolver Members

        /// <summary>
        /// Like the event trigger resolver, this only reports no dependencies.
        /// </summary>
        public string[] GetDependencies()
        {
            return null;
        }
        #endregion // IResolver Members
    }

    //---------------------------------------------------------------------
    // EndEvent: PWFEventIsThrow resolver
    //---------------------------------------------------------------------
    internal sealed class EndEventPWFEventIsThrowResolver : EndEventResourceResolverBase, IDefaultResolver
    {
        #region IDefaultResolver Members

        /// <summary>
        /// Returns the boxed bool false.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }
        #endregion // IDefaultResolver Members
        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }
        #endregion // IResolver Members
    }

    //---------------------------------------------------------------------
    // EndEvent: PWFEventInterrupts resolver
    //---------------------------------------------------------------------
    internal sealed class EndEventPWFEventInterruptsResolver : EndEventResourceResolverBase, IDefaultResolver
    {
        #region IDefaultResolver Members

        /// <summary>
        /// Unlike every other boolean default in this file, PWFEventInterrupts defaults to true.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = true;
            return true;
        }
        #endregion // IDefaultResolver Members
        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }
        #endregion // IResolver Members
    }

    //---------------------------------------------------------------------
    // EndEvent: PWFEventErrorCode resolver
    //---------------------------------------------------------------------
    internal sealed class EndEventPWFEventErrorCodeResolver : EndEventResourceResolverBase
    {
        #region IResolver Members

        /// <summary>
        /// Only reports no dependencies; the error code has no default or values list here.
        /// </summary>
        public string[] GetDependencies()
        {
            return null;
        }
        #endregion // IResolver Members
    }

    //---------------------------------------------------------------------
    // EndEvent: PWFEventTimerType resolver
    //---------------------------------------------------------------------
    internal sealed class EndEventPWFEventTimerTypeResolver : EndEventResourceResolverBase, IDefaultResolver, IValuesResolver
    {
        #region IDefaultResolver Members

        /// <summary>
        /// "D" is one of the three codes in m_values, so the default always maps to a listed entry.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "D";
            return true;
        }
        #endregion // IDefaultResolver Members
        #region IValuesResolver Members

        /// <summary>
        /// Three entries, returned by GetValues in exactly this order. The codes are single-letter
        /// strings, apart from the first entry.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("","None"),
			new ValuesItem("D","Deadline"),
			new ValuesItem("W","Warning"),
		};

        /// <summary>
        /// The same static array is returned on every call, whatever the bag holds.
        /// </summary>
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        /// <summary>
        /// Both lookup directions use the ResolverBase helpers over m_values, so this table alone
        /// defines the allowed timer type codes.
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
        /// Returns false for every bag.
        /// </summary>
        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }
        #endregion // IValuesResolver Members
        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }
        #endregion // IResolver Members
    }

    //---------------------------------------------------------------------
    // EndEvent: PWFEventSbmCalendar resolver
    //---------------------------------------------------------------------
    internal sealed class EndEventPWFEventSbmCalendarResolver : EndEventResourceResolverBase, IDefaultResolver
    {
        #region IDefaultResolver Members

        /// <summary>
        /// Defaults to false. PWFEventCalendar's visibility check reads this property's value.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }
        #endregion // IDefaultResolver Members
        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }
        #endregion // IResolver Members
    }

    //---------------------------------------------------------------------
    // EndEvent: PWFEventCalendar resolver
    //---------------------------------------------------------------------
    internal sealed class EndEventPWFEventCalendarResolver : EndEventResourceResolverBase, IVisibleResolver
    {
        #region IVisibleResolver Members

        /// <summary>
        /// Visibility follows PWFEventSbmCalendar. If TypedCompare of that bag value against true
        /// returns 0, the method reaches the final return true. Any other result, for example 1 or
        /// -1, returns false at the early exit.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Only a zero comparison result keeps the calendar property visible; every nonzero
            // result hides it.
            if (TypedCompare(propertyBag, "PWFEventSbmCalendar", true) != 0)
            {
                return false;
            }
            return true;
        }
        #endregion // IVisibleResolver Members
        #region IResolver Members

        /// <summary>
        /// Names PWFEventSbmCalendar, the one property IsVisible reads, so this list and the check
        /// above must change together.
        /// </summary>
        private static string[] m_dependencies = new string[] { "PWFEventSbmCalendar" };

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
        #endregion // IResolver Members
    }

    //---------------------------------------------------------------------
    // EndEvent: PWFEventTimeUnit resolver
    //---------------------------------------------------------------------
    internal sealed class EndEventPWFEventTimeUnitResolver : EndEventResourceResolverBase, IDefaultResolver, IValuesResolver
    {
        #region IDefaultResolver Members

        /// <summary>
        /// "M" is one of the four unit codes in m_values.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "M";
            return true;
        }
        #endregion // IDefaultResolver Members
        #region IValuesResolver Members

        /// <summary>
        /// Four time units, each keyed by one letter and returned by GetValues in this order.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("D","Days"),
			new ValuesItem("H","Hours"),
			new ValuesItem("M","Minutes"),
			new ValuesItem("S","Seconds"),
		};

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        /// <summary>
        /// Looks up through the ResolverBase helper over m_values; GetNameFromValue below uses the
        /// same table for the reverse direction.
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
        /// Returns false for every bag.
        /// </summary>
        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }
        #endregion // IValuesResolver Members
        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }
        #endregion // IResolver Members
    }

    //---------------------------------------------------------------------
    // EndEvent: PWFEventTimerLapseExprType resolver
    //---------------------------------------------------------------------
    internal sealed class EndEventPWFEventTimerLapseExprTypeResolver : EndEventResourceResolverBase, IDefaultResolver, IValuesResolver
    {
        #region IDefaultResolver Members

        /// <summary>
        /// "R" is the first of the two codes in m_values. The connector's condition type definition
        /// also uses "R" as its default.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "R";
            return true;
        }
        #endregion // IDefaultResolver Members
        #region IValuesResolver Members

        /// <summary>
        /// Two entries, returned in this order.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("R","Rule"),
			new ValuesItem("P","Procedure"),
		};

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        /// <summary>
        /// Both directions use the ResolverBase helpers over this two-entry table.
        /// </summary>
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
        #endregion // IValuesResolver Members
        #region IResolver Members

        /// <summary>
        /// Returns null; this resolver lists no dependencies.
        /// </summary>
        public string[] GetDependencies()
        {
            return null;
        }
        #endregion // IResolver Members
    }
}
