/*
 * Holds one break-by attribute of a work-with-devices pattern instance and moves it to and from a
 * stored element of type "BreakByAttribute". LoadFrom resets the object and then reads the
 * "attribute" value together with whether the stored value is the default. SaveTo writes that
 * value back only when it was set explicitly. The default flag is the state all of these share:
 * Initialize sets it, the Attribute setter clears it, and LoadFrom copies it from the element.
 * Instance and the interface Parent both go through the BreakByElement parent, so Parent must be
 * assigned before Instance is read.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Unicode;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework.IO;
using Jalnora.Common.Framework.Selection;
using Jalnora.Common.Framework.Storage;
using Jalnora.Common.Services;
using Jalnora.Common.Properties;
using Jalnora.Common.Util.UID;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.BL.Framework;
using Jalnora.Architecture.BL.Framework.Helpers;
using Jalnora.Architecture.Common.Classes;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Storage;
using Jalnora.Architecture.UI.Framework.Classes;
using Jalnora.Architecture.UI.Framework.ExplorerViews;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Architecture.UI.Framework.Properties;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.Storage;
using Jalnora.Architecture.UI.Framework;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Objects;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.WorkWithDevices.Parts;
using Jalnora.Patterns.WorkWithDevices.Properties;
namespace Jalnora.Patterns.WorkWithDevices
{
	/// <summary>
	/// Represents the instance of the breakbyattribute.
	/// </summary>
	public class BreakByAttributeElement : IWorkWithDevicesInstanceElement
	{
		/// <summary>
		/// Name taken from the stored element; it stays "&lt;Unknown&gt;" until LoadFrom runs.
		/// </summary>
		protected string m_ElementName;
		private AttributeReferenceOrVariable m_Attribute;
		/// <summary>
		/// True while the attribute has not been set explicitly; SaveTo skips writing the attribute
		/// while this is true.
		/// </summary>
		private bool m_IsAttributeDefault;
		private BreakByElement m_Parent;
		#region Constructors
		public BreakByAttributeElement()
		{
			Initialize();
		}
		
		public BreakByAttributeElement(AttributeReferenceOrVariable attribute)
		{
			
			// Initialize runs first so that the setter below can clear the default flag that
			// Initialize set.
			Initialize();
			Attribute = attribute;
			
			
		}
		
		/// <summary>
		/// Initializes the instance.
		/// </summary>
		public void Initialize()
		{
			m_ElementName = "<Unknown>";
			m_Attribute = null;  m_IsAttributeDefault = true; 
			
		}
		#endregion
		
		#region Public Properties
		/// <summary>
		/// Gets the owner instance.
		/// </summary>
		public WorkWithDevicesInstance Instance
		{
			// Works only after Parent is assigned: with a null Parent, reading Instance through
			// the cast throws.
			get { return ((IWorkWithDevicesInstanceElement)Parent).Instance; }
		}
		
		/// <summary>
		/// Gets the owner element.
		/// </summary>
		public BreakByElement Parent
		{
			get { return this.m_Parent; }
			internal set { this.m_Parent = value; }
		}
		
		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Parent
		{
			get { return Parent; }
		}
		#endregion
		
		#region Internal Properties
		internal string ElementName
		{
			get { return m_ElementName; }
		}
		#endregion
		
		#region Custom Properties
		#region Attribute
		
		/// <summary>
		/// Gets or sets the parameter Attribute.
		/// </summary>
		public AttributeReferenceOrVariable Attribute
		{
			get { return m_Attribute; }
			// Any assignment, null included, marks the value as explicit, so SaveTo will consider
			// writing it.
			set { m_Attribute = value; m_IsAttributeDefault = false; }
		}
		#endregion
		#region InternalPath
		private string m_InternalPath;
		public string InternalPath
		{
			get { return m_InternalPath; }
			internal set { m_InternalPath = value; }
		}
		#endregion
		#endregion
		
		#region Save - Load
		internal void LoadFrom(PatternInstanceElement element)
		{
			InternalPath = element.InternalPath;
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			if (element.Type != "BreakByAttribute")
			{
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'",
																 GetType().FullName,
																 "BreakByAttribute"));
			}
			// Resets the name, the value and the default flag before reading, so nothing from the
			// earlier state survives the load.
			Initialize();
			m_ElementName = element.Name;
			
			m_Attribute = element.Attributes.GetPropertyValue<AttributeReferenceOrVariable>("attribute");
			// The default flag is kept apart from the value, so a later SaveTo can leave a default
			// attribute unwritten.
			m_IsAttributeDefault = element.Attributes.IsPropertyDefault("attribute");
			
		}
		
		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			if (element.Type != "BreakByAttribute")
			{
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'",
																 GetType().FullName,
																 "BreakByAttribute"));
			}
			// The target is reinitialized before the serializing marker is set and the attribute
			// is written.
			element.Initialize();
			// The marker is set before the write and reset only after InternalPath is read, so it
			// brackets the whole save.
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);
			
			SaveAttribute(element, "attribute", Attribute, m_IsAttributeDefault);
			
			// InternalPath is read from the element after the save, so it follows whichever
			// element this object was last saved to or loaded from.
			InternalPath = element.InternalPath;
			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}
		
		private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			// Writes only values that are explicit and not null; a default or null attribute is
			// left unwritten in the element.
			if (!isAttDefault && attValue != null)
			{
				element.Attributes.SilentSetPropertyValue(attName, attValue);
			}
		}
		#endregion
		
		/// <summary>
		/// Copies only Attribute; ElementName, InternalPath and Parent stay unset on the clone.
		/// Because the setter is used, the clone's attribute counts as explicit even when the
		/// source's attribute was default.
		/// </summary>
		public BreakByAttributeElement Clone()
		{
			return new BreakByAttributeElement
			{
				Attribute = Attribute
			};
		}
		
		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
		{
			return Clone();
		}
		
		internal object GetElement(List<string> path)
		{
			// An empty path addresses this element itself.
			if (path.Count == 0)
			{
				return this;
			}
			string name = path[0];
			
			
			// This element has no children, so the error names the first remaining path segment.
			throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", name, GetType()));
		}
		
		public override string ToString()
		{
			// A null Attribute formats as an empty string.
			return string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}", Attribute);
		}
	}
}
