/*
 * Holds a control's properties in a dictionary keyed by property name. A name that was never set,
 * or was reset, reads as null. That same absence is what makes the property count as default.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace Jalnora.GXplorer.Tests
{
	/// <summary>
	/// The properties of a control as the property grid hands them to the resolvers.
	/// </summary>
	sealed class Bag : IPropertyBag
	{
		readonly Dictionary<string, object> m_values = new Dictionary<string, object>();

		public object this[string name]
		{
			get { return ((IPropertyBag)this).GetPropertyValue(name); }
			set { m_values[name] = value; }
		}

		object IPropertyBag.GetPropertyValue(string propName)
		{
			object value;
			return m_values.TryGetValue(propName, out value) ? value : null;
		}

		/// <summary>
		/// Gives default(T) both when the name is missing and when the stored value is not a T; for
		/// example, an int stored under "Width" read as string gives null.
		/// </summary>
		T IPropertyBag.GetPropertyValue<T>(string propName)
		{
			object value = this[propName];
			return value is T ? (T)value : default(T);
		}

		void IPropertyBag.SetPropertyValue(string propName, object value)
		{
			m_values[propName] = value;
		}

		bool IPropertyBag.IsPropertyDefault(string propName)
		{
			// Default means only that no entry exists, so a property explicitly set to null still
			// counts as not default.
			return !m_values.ContainsKey(propName);
		}

		void IPropertyBag.ResetProperty(string propName)
		{
			m_values.Remove(propName);
		}

		void IPropertyBag.Reset()
		{
			m_values.Clear();
		}
	}
}
