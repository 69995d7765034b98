/*
 * Supplies per-property behaviour for end-event timer and conditional settings: whether a property
 * is shown, its default value, its allowed values and the other properties it names as
 * dependencies. A type selector property holds "R" or "P". The rule-text resolvers show their
 * property only when TypedCompare of the selector against "R" returns zero, and the app resolvers
 * do the same against "P". The plain rule resolvers and the rule-app resolver always report
 * hidden. The classes keep no instance state; their only data are static arrays shared by every
 * instance.
 */
using System.Collections.Generic;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Always reports hidden and returns null dependencies, so nothing in this class ties its
	/// visibility to another property.
	/// </summary>
	internal sealed class EndEventPWFEventTimerLapseExprRuleResolver : EndEventResourceResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	internal sealed class EndEventPWFEventTimerLapseExprRuleTxtResolver : EndEventResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		/// <summary>
		/// Lists the rule property and the type selector, though IsVisible reads only the selector;
		/// being static, the same array object is returned to every caller.
		/// </summary>
		static string[] m_dependencies = new string[] { "PWFEventTimerLapseExprRule", "PWFEventTimerLapseExprType" };
		
		#region IDefaultResolver Members

		/// <summary>
		/// Always succeeds, so the default is an empty string rather than null.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = string.Empty;			
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// A nonzero result means the selector did not compare equal to "R"; for example, a
			// selector of "P" hides this text field.
			if (TypedCompare(propertyBag, "PWFEventTimerLapseExprType", "R") != 0)
				return false;

			return true;			
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}

	/// <summary>
	/// Always hidden with no dependencies, like the plain rule resolver above.
	/// </summary>
	internal sealed class EndEventPWFEventTimerLapseExprRuleAppResolver : EndEventResourceResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	internal sealed class EndEventPWFEventTimerLapseExprAppResolver : EndEventResourceResolverBase, IVisibleResolver
	{
		static string[] m_dependencies = new string[] { "PWFEventTimerLapseExprType" };
		
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Mirror of the rule-text check: shown only when the selector compares equal to "P",
			// so the app field and the rule text field depend on opposite codes.
			if (TypedCompare(propertyBag, "PWFEventTimerLapseExprType", "P") != 0)
				return false;

			return true;			
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}

	internal sealed class EndEventPWFEventCndTypeResolver : EndEventResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// Each pair holds a stored code and its display text; "R" and "P" are the codes the
		/// conditional visibility checks below compare PWFEventCndType against.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("R", "Rule"), new ValuesItem("P", "Procedure") };
		
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default "R" is the first entry's code, so a new event starts with the
			// conditional rule text field passing its check and the app field failing it.
			value = "R";			
			return true;
		}

		#endregion
		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Both conversions delegate to base helpers over the same m_values table, so a pair added
		/// there is seen in both directions.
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
		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	internal sealed class EndEventPWFEventCndAppResolver : EndEventResourceResolverBase, IVisibleResolver
	{
		static string[] m_dependencies = new string[] { "PWFEventCndType" };
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Shown only when PWFEventCndType compares equal to "P", the second code offered by
			// the type resolver above.
			if (TypedCompare(propertyBag, "PWFEventCndType", "P") != 0)
				return false;

			return true;			
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}

	internal sealed class EndEventPWFEventCndRuleResolver : EndEventResourceResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
	internal sealed class EndEventPWFEventCndRuleTxtResolver : EndEventResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		/// <summary>
		/// Same pairing as the timer rule text: the rule property plus the selector that IsVisible
		/// actually reads.
		/// </summary>
		static string[] m_dependencies = new string[] { "PWFEventCndRule", "PWFEventCndType" };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = string.Empty;			
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Shown only for selector "R", the default code, so this field is the one a new
			// conditional event starts with.
			if (TypedCompare(propertyBag, "PWFEventCndType", "R") != 0)
				return false;

			return true;			
		}
		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}

	/// <summary>
	/// Supplies only an empty dependency list; the factory also registers a custom visible resolver
	/// under the same property name.
	/// </summary>
	internal sealed class EndEventPWFEventActivityToComResolver : EndEventResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
