using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Common.Helpers.Reflection;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Errors;

namespace Jalnora.Patterns.WorkWithDevices
{
	#region NotificationsElement

	/// <summary>
	/// Represents a "Notifications" configuration element for WorkWithDevices.
	/// </summary>
	public class NotificationsElement : IWorkWithDevicesInstanceElement
	{
		#region Fields

		protected string m_ElementName;
		private WorkWithDevicesInstance m_Parent;
		private string m_InternalPath;

		#endregion

		#region Constructors
		
		public NotificationsElement()
		{
			this.Initialize();
		}

		#endregion

		#region Initialize

		/// <summary>
		/// Initializes itself from scratch. Can be re-called by the user to reset the object at any moment.
		/// </summary>
		public void Initialize()
		{
			// Placeholder name until LoadFrom supplies the stored one.
			m_ElementName = "<Unknown>";
		}

		#endregion

		#region Parent Property

		/// <summary>
		/// Gets the Instance that owns this element.
		/// </summary>
		public WorkWithDevicesInstance Instance
		{
			// Needs Parent to be set: with no parent the cast yields null and reading Instance
			// throws NullReferenceException.
			get { return ((IWorkWithDevicesInstanceElement)Parent).Instance; }
		}

		/// <summary>
		/// Gets the parent element (if any).
		/// </summary>
		public WorkWithDevicesInstance Parent
		{
			get { return m_Parent; }
			internal set { m_Parent = value; }
		}

		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Parent
		{
			get { return Parent; }
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the name of this element.
		/// </summary>
		internal string ElementName
		{
			get { return m_ElementName; }
		}

        public string InternalPath
        {
            get
            {
                return m_InternalPath;
            }
            internal set
            {
                m_InternalPath = value;
            }
        }

		#endregion

		#region LoadFrom / SaveTo

		/// <summary>
		/// Loads the data for this object from a given element.
		/// </summary>
		/// <param name="element">The element from which to load.</param>
		internal void LoadFrom(PatternInstanceElement element)
		{
			if (element == null)
				throw new ArgumentNullException("element");
            // The path is copied before the type check, so it is kept even when the element is
            // then rejected.
            this.InternalPath = element.InternalPath;

			if (element.Type != "Notifications")
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", this.GetType().FullName, "Notifications"));

			// Resetting first drops any state from an earlier load before the stored name is read.
			Initialize();

			m_ElementName = element.Name;
		}

		/// <summary>
		/// Saves the data for this object to a given element.
		/// </summary>
		/// <param name="element">The element to which to save.</param>
		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
				throw new ArgumentNullException("element");

			if (element.Type != "Notifications")
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", this.GetType().FullName, "Notifications"));

			// The target element is reset before its path is read back, so the path stored here is
			// the one it has after that reset.
			element.Initialize();
            InternalPath = element.InternalPath;

            // Runs last, once the element has been reset, so the serializing attribute is not left
            // set.
            element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");

		}

		private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			// Default and null values are not written, so only non-default attributes are stored.
			if (!isAttDefault && attValue != null)
				element.Attributes.SilentSetPropertyValue(attName, attValue);
		}
		#endregion

		#region Clone

		public NotificationsElement Clone()
		{
			// The copy holds only the state set by Initialize.
			NotificationsElement clone = new NotificationsElement();
			return clone;
		}

		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
		{
			return this.Clone();
		}

		#endregion

		#region IWWDElement

		internal object GetElement(List<string> path)
		{
			// An empty path addresses this element itself.
			if (path.Count == 0)
				return this;

			string rootName = path[0];

			// This element resolves no children, so any non-empty path fails, naming its first
			// segment.
			throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", rootName, GetType()));
		}

		#endregion

		#region ToString
		public override string ToString()
		{
			return "Notifications";
		}
		#endregion

	}

	#endregion
}
