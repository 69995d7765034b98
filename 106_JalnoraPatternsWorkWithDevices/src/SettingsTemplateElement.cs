/*
 * Holds the "TabsForParallelTransactions" option from the template section of the
 * work-with-devices settings and moves it to and from a stored element of type "Template".
 * LoadFrom resets the object and then reads the flag along with whether the stored value is the
 * default. SaveTo writes the flag back only when it was set explicitly, between setting and
 * resetting a serializing marker on the element. The Settings property reaches the owning settings
 * through the WorkWithDevicesSettings parent, which must be assigned first.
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
	/// Represents the element of the template.
	/// </summary>
	public class SettingsTemplateElement : IWorkWithDevicesSettingsElement
	{
		/// <summary>
		/// Name of the stored element; it stays "&lt;Unknown&gt;" until LoadFrom reads it.
		/// </summary>
		protected string m_ElementName;
		private bool m_TabsForParallelTransactions;
		/// <summary>
		/// True until the option is set through the property or loaded as a non-default value;
		/// while it is true, SaveTo leaves the option unwritten.
		/// </summary>
		private bool m_IsTabsForParallelTransactionsDefault;
		private WorkWithDevicesSettings m_Parent;
		#region Constructors
		public SettingsTemplateElement()
		{
			Initialize();
		}
		
		/// <summary>
		/// Initializes the instance.
		/// </summary>
		public void Initialize()
		{
			m_ElementName = "<Unknown>";
			
			m_TabsForParallelTransactions = false;  m_IsTabsForParallelTransactionsDefault = true;
			
		}
		#endregion
		
		#region Public Properties
		/// <summary>
		/// Gets the owner settings.
		/// </summary>
		public WorkWithDevicesSettings Settings
		{
			// Reads through the interface view of Parent, so Parent has to be set first or this
			// throws.
			get { return ((IWorkWithDevicesSettingsElement)Parent).Settings; }
		}
		
		/// <summary>
		/// Gets the owner settings.
		/// </summary>
		public WorkWithDevicesSettings Parent
		{
			get { return this.m_Parent; }
			internal set { this.m_Parent = value; }
		}
		
		IWorkWithDevicesSettingsElement IWorkWithDevicesSettingsElement.Parent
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
		#region TabsForParallelTransactions
		
		/// <summary>
		/// Gets or sets the parameter TabsForParallelTransactions.
		/// </summary>
		public bool TabsForParallelTransactions
		{
			get { return m_TabsForParallelTransactions; }
			// Any assignment, even of false, marks the option as explicit.
			set { m_TabsForParallelTransactions = value; m_IsTabsForParallelTransactionsDefault = false; }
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
			if (element.Type != "Template")
			{
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'",
																 GetType().FullName,
																 "Template"));
			}
			// Initialize clears the name, the value and the default flag before the element's
			// values are read.
			Initialize();
			m_ElementName = element.Name;
			
			m_TabsForParallelTransactions = element.Attributes.GetPropertyValue<bool>("TabsForParallelTransactions");
			// The default state is kept separately, so a load followed by a save does not write a
			// value that was only the default.
			m_IsTabsForParallelTransactionsDefault = element.Attributes.IsPropertyDefault("TabsForParallelTransactions");
			
		}
		
		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			if (element.Type != "Template")
			{
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'",
																 GetType().FullName,
																 "Template"));
			}
			// The element is reinitialized first, then marked as serializing until the write and
			// the InternalPath read are done.
			element.Initialize();
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);
			
			// A boxed bool is never null, so the option is written whenever its default flag is
			// cleared, even when its value is false.
			SaveAttribute(element, "TabsForParallelTransactions", m_TabsForParallelTransactions, m_IsTabsForParallelTransactionsDefault);
			
			// InternalPath is refreshed from the element the object was just saved to.
			InternalPath = element.InternalPath;
			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}
		
		private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			// Values that are unchanged from the default, or null, are not written to the element.
			if (!isAttDefault && attValue != null)
			{
				element.Attributes.SilentSetPropertyValue(attName, attValue);
			}
		}
		#endregion
		
		/// <summary>
		/// Only the option value is copied, and it is copied through the setter, so the clone
		/// counts it as explicit even if the source held the default. Name, path and parent are not
		/// copied.
		/// </summary>
		public SettingsTemplateElement Clone()
		{
			return new SettingsTemplateElement
			{
				TabsForParallelTransactions = TabsForParallelTransactions
			};
		}
		
		IWorkWithDevicesSettingsElement IWorkWithDevicesSettingsElement.Clone()
		{
			return Clone();
		}
		
		internal object GetElement(List<string> path)
		{
			// An empty path resolves to this element.
			if (path.Count == 0)
			{
				return this;
			}
			string name = path[0];
			
			
			// There are no child elements, so any non-empty path fails on its first segment.
			throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", name, GetType()));
		}
		
		public override string ToString()
		{
			// The label is fixed and does not reflect the option's value.
			return "Defaults";
		}
	}
}
