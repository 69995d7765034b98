/*
 * Models the search box of a layout item: control name, invite message, visibility and how hidden
 * space is handled. Each value is paired with a flag that records whether it is still the default.
 * LoadFrom reads values and flags from a pattern instance element of type LayoutSearch, SaveTo
 * writes back only the values whose flags were cleared, and Clone copies through the setters. It
 * has no children, so path lookups end here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Attributes;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Collections;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Engine;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Library.Attributes;
using System.Drawing.Design;
using System.IO;

namespace Jalnora.Patterns.WorkWithDevices
{
	public class LayoutSearchElement : IWorkWithDevicesInstanceElement
	{
		#region Name, ToString, Initialize
		/// <summary>
		/// Set to the source element's Name by LoadFrom; "&lt;Unknown&gt;" otherwise.
		/// </summary>
		protected string m_ElementName;

		public LayoutSearchElement()
		{
			Initialize();
		}

		/// <summary>
		/// Starting values are empty strings, visible, and Keep Space, and every flag marks its
		/// value as default.
		/// </summary>
		public void Initialize()
		{
			m_ElementName = @"<Unknown>";
			
			m_ControlName = string.Empty;
			m_IsControlNameDefault = true;
			
			m_InviteMessage = string.Empty;
			m_IsInviteMessageDefault = true;
			
			m_Visible = true;
			m_IsVisibleDefault = true;
			
			m_InvisibleMode = @"Keep Space";
			m_IsInvisibleModeDefault = true;
		}
		#endregion
		#region Instance, Parent

		/// <summary>
		/// Throws NullReferenceException until Parent is set, for example by the Search setter of
		/// LayoutActionGroupItemElement.
		/// </summary>
		public WorkWithDevicesInstance Instance
		{
			get { return Parent.Instance; }
		}

		IWorkWithDevicesInstanceElement m_Parent = null;

		/// <summary>
		/// Gets or sets the value of the Parent.
		/// Use only when elements are created programmatically and added to a WorkWithDevicesInstance object.
		/// </summary>
		public IWorkWithDevicesInstanceElement Parent
		{
			get { return m_Parent; }
			internal set { m_Parent = value; }
		}

		/// <summary>
		/// Private implementation (for the IWorkWithDevicesInstanceElement interface).
		/// </summary>
		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Parent
		{
			get { return Parent; }
		}
		#endregion
		#region ElementName

		internal string ElementName
		{
			get { return this.m_ElementName; }
		}
		#endregion
		#region ControlName
		private string m_ControlName;
		private bool m_IsControlNameDefault;

		public string ControlName
		{
			get { return m_ControlName; }
			set { m_ControlName = value; m_IsControlNameDefault = false; }
		}
		#endregion
		#region InviteMessage
		private string m_InviteMessage;
		private bool m_IsInviteMessageDefault;

		public string InviteMessage
		{
			get { return m_InviteMessage; }
			set { m_InviteMessage = value; m_IsInviteMessageDefault = false; }
		}
		#endregion
		#region Visible
		private bool m_Visible;
		private bool m_IsVisibleDefault;

		public bool Visible
		{
			get { return m_Visible; }
			set { m_Visible = value; m_IsVisibleDefault = false; }
		}
		#endregion

		#region InvisibleMode

		private string m_InvisibleMode;
		private bool m_IsInvisibleModeDefault;

		public string InvisibleMode
		{
			get { return m_InvisibleMode; }
			set { m_InvisibleMode = value; m_IsInvisibleModeDefault = false; }
		}
		/// <summary>
		/// Names accepted for InvisibleMode; KeepSpace matches the value Initialize assigns.
		/// </summary>
		public static class InvisibleModeValue
		{
			public const string KeepSpace = @"Keep Space";
			public const string CollapseSpace = @"Collapse Space";
		}
		#endregion

		#region Path control
		private string m_InternalPath;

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

		#region LoadFrom
		internal void LoadFrom(PatternInstanceElement element)
		{
			InternalPath = element.InternalPath;
			if (element == null) throw new ArgumentNullException("element");
			if (element.Type != @"LayoutSearch")
				throw new PatternInstanceException(String.Format(
					"Objects of class '{0}' can only be loaded from elements of type '{1}'",
					this.GetType().FullName,
					@"LayoutSearch"));
			
			// Reapplies the starting values before reading, so the object keeps nothing from an
			// earlier load.
			Initialize();
			
			m_ElementName = element.Name;
			
			// Each value and its default marker are read together from the source attributes.
			m_ControlName = element.Attributes.GetPropertyValue<string>(@"controlName");
			m_IsControlNameDefault = element.Attributes.IsPropertyDefault(@"controlName");
			m_InviteMessage = element.Attributes.GetPropertyValue<string>(@"inviteMessage");
			m_IsInviteMessageDefault = element.Attributes.IsPropertyDefault(@"inviteMessage");
			m_Visible = element.Attributes.GetPropertyValue<bool>(@"visible");
			m_IsVisibleDefault = element.Attributes.IsPropertyDefault(@"visible");
			m_InvisibleMode = element.Attributes.GetPropertyValue<string>(@"invisibleMode");
			m_IsInvisibleModeDefault = element.Attributes.IsPropertyDefault(@"invisibleMode");
		}
		#endregion

		#region SaveTo
		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null) throw new ArgumentNullException("element");
			if (element.Type != @"LayoutSearch")
				throw new PatternInstanceException(String.Format(
					"Objects of class '{0}' can only be saved to elements of type '{1}'",
					this.GetType().FullName,
					@"LayoutSearch"));
			
			element.Initialize();
			
			// Marks the target as serializing while attributes are written; the marker is silently
			// reset afterwards.
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);
			
			SaveAttribute(element, "controlName", m_ControlName, m_IsControlNameDefault);
			SaveAttribute(element, "inviteMessage", m_InviteMessage, m_IsInviteMessageDefault);
			// Visible is boxed to a non-null object, so it is written whenever its flag is
			// cleared, including when it is true.
			SaveAttribute(element, "visible", m_Visible, m_IsVisibleDefault);
			SaveAttribute(element, "invisibleMode", m_InvisibleMode, m_IsInvisibleModeDefault);
			
			InternalPath = element.InternalPath;
			
			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}

		private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			// Example: after construction with only InviteMessage set to "Search...", only
			// inviteMessage is written.
			if (!isAttDefault && attValue != null)
			{
				element.Attributes.SilentSetPropertyValue(attName, attValue);
			}
		}
		#endregion

		#region Clone

		public LayoutSearchElement Clone()
		{
			// The copy has no Parent and ElementName "<Unknown>"; assigning through the setters
			// leaves all four values flagged non-default.
			LayoutSearchElement clone = new LayoutSearchElement();
			
			clone.ControlName = this.ControlName;
			clone.InviteMessage = this.InviteMessage;
			clone.Visible = this.Visible;
			clone.InvisibleMode = this.InvisibleMode;

			return clone;
		}

		/// <summary>
		/// Private implementation (for the IWorkWithDevicesInstanceElement interface).
		/// </summary>
		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
		{
			return this.Clone();
		}
		#endregion

		#region GetElement
		internal object GetElement(List<string> path)
		{
			// An empty path resolves to this element. Any further segment throws because a search
			// element has no children, and that segment appears unparsed in the message.
			if (path.Count == 0)
				return this;

			string childType = path[0];

			throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childType, this.GetType()));
		}
		#endregion
		#region ToString

		public override string ToString()
		{
			// Returns a fixed label regardless of ControlName.
			return "Search";
		}
		#endregion
	}
}
