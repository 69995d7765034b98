/*
 * Models one entry in an action group's item list. Each entry has four layout strings with default
 * flags (priority, position and the two alignments) and up to four optional child elements: an
 * action, a nested action group, a data item and a search. It follows the same load, save and
 * clone pattern as LayoutActionGroupElement, except that the child slots have no default flags and
 * are written only when present. Assigning a child slot makes this item the child's parent, which
 * is how the child reaches Instance. GetElement dispatches a path segment to whichever slot it
 * names.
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
	public class LayoutActionGroupItemElement : IWorkWithDevicesInstanceElement
	{
		#region Name, ToString, Initialize
		/// <summary>
		/// Set from the source element's Name by LoadFrom; otherwise "&lt;Unknown&gt;", which is
		/// also what ToString returns.
		/// </summary>
		protected string m_ElementName;

		public LayoutActionGroupItemElement()
		{
			Initialize();
		}

		/// <summary>
		/// Resets the string properties to their starting values and empties all four child slots;
		/// children dropped this way keep their Parent pointing here.
		/// </summary>
		public void Initialize()
		{
			m_ElementName = @"<Unknown>";
			
			m_Priority = @"Normal";
			m_IsPriorityDefault = true;
			
			m_Position = @"Default";
			m_IsPositionDefault = true;
			
			m_HAlign = @"Left";
			m_IsHAlignDefault = true;
			
			m_VAlign = @"Top";
			m_IsVAlignDefault = true;
			
			m_Action = null;
			m_ActionGroup = null;
			m_Data = null;
			m_Search = null;
		}
		#endregion
		#region Instance, Parent

		/// <summary>
		/// Throws NullReferenceException until Parent is set, normally by the owning group's
		/// ItemAdded handler.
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

		#region Priority

		private string m_Priority;
		private bool m_IsPriorityDefault;

		public string Priority
		{
			get { return m_Priority; }
			set { m_Priority = value; m_IsPriorityDefault = false; }
		}
		/// <summary>
		/// Names accepted for Priority; Initialize starts at Normal.
		/// </summary>
		public static class PriorityValue
		{
			public const string High = @"High";
			public const string Normal = @"Normal";
			public const string Low = @"Low";
		}
		#endregion

		#region Position

		private string m_Position;
		private bool m_IsPositionDefault;

		public string Position
		{
			get { return m_Position; }
			set { m_Position = value; m_IsPositionDefault = false; }
		}
		#endregion

		#region HAlign

		private string m_HAlign;
		private bool m_IsHAlignDefault;

		public string HAlign
		{
			get { return m_HAlign; }
			set { m_HAlign = value; m_IsHAlignDefault = false; }
		}
		/// <summary>
		/// Names accepted for HAlign; Left is the starting value.
		/// </summary>
		public static class HAlignValue
		{
			public const string Left = @"Left";
			public const string Center = @"Center";
			public const string Right = @"Right";
		}
		#endregion

		#region VAlign

		private string m_VAlign;
		private bool m_IsVAlignDefault;

		public string VAlign
		{
			get { return m_VAlign; }
			set { m_VAlign = value; m_IsVAlignDefault = false; }
		}
		/// <summary>
		/// Names accepted for VAlign; Top is the starting value.
		/// </summary>
		public static class VAlignValue
		{
			public const string Top = @"Top";
			public const string Bottom = @"Bottom";
		}
		#endregion

		#region Action
		private LayoutActionItemElement m_Action;

		public LayoutActionItemElement Action
		{
			get { return m_Action; }
			// Assigning null clears the slot without touching the former child's Parent; a
			// non-null child is re-parented to this item.
			set { m_Action = value; if(m_Action != null) m_Action.Parent=this; }
		}
		#endregion
		#region ActionGroup
		private LayoutActionGroupElement m_ActionGroup;

		public LayoutActionGroupElement ActionGroup
		{
			get { return m_ActionGroup; }
			set { m_ActionGroup = value; if(m_ActionGroup != null) m_ActionGroup.Parent=this; }
		}
		#endregion
		#region Data
		private LayoutDataItemElement m_Data;

		public LayoutDataItemElement Data
		{
			get { return m_Data; }
			set { m_Data = value; if(m_Data != null) m_Data.Parent=this; }
		}
		#endregion
		#region Search
		private LayoutSearchElement m_Search;

		public LayoutSearchElement Search
		{
			get { return m_Search; }
			set { m_Search = value; if(m_Search != null) m_Search.Parent=this; }
		}
		#endregion

		#region Path control
		/// <summary>
		/// Path of the element last loaded from or saved to; null before either runs.
		/// </summary>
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
			if (element.Type != @"LayoutActionGroupItem")
				throw new PatternInstanceException(String.Format(
					"Objects of class '{0}' can only be loaded from elements of type '{1}'",
					this.GetType().FullName,
					@"LayoutActionGroupItem"));
			
			// Clears all child slots, so slots with no matching child in the source stay null
			// after the load.
			Initialize();
			
			m_ElementName = element.Name;
			
			// Each value is read with the source's default marker, so SaveTo writes back only the
			// values that were set explicitly.
			m_Priority = element.Attributes.GetPropertyValue<string>(@"priority");
			m_IsPriorityDefault = element.Attributes.IsPropertyDefault(@"priority");
			m_Position = element.Attributes.GetPropertyValue<string>(@"position");
			m_IsPositionDefault = element.Attributes.IsPropertyDefault(@"position");
			m_HAlign = element.Attributes.GetPropertyValue<string>(@"hAlign");
			m_IsHAlignDefault = element.Attributes.IsPropertyDefault(@"hAlign");
			m_VAlign = element.Attributes.GetPropertyValue<string>(@"vAlign");
			m_IsVAlignDefault = element.Attributes.IsPropertyDefault(@"vAlign");

			// Child names other than the four known ones are skipped. If a name appears more than
			// once, the later child replaces the earlier one in its slot. Setting the slot through
			// the property parents the child after its own LoadFrom has run.
			foreach(PatternInstanceElement child in element.Children)
			{
				switch(child.Name)
				{
					case "action" :
						{
							LayoutActionItemElement childElement = new LayoutActionItemElement();
							childElement.LoadFrom(child);
							this.Action = childElement;
						}
						break;
					case "actionGroup" :
						{
							LayoutActionGroupElement childElement = new LayoutActionGroupElement();
							childElement.LoadFrom(child);
							this.ActionGroup = childElement;
						}
						break;
					case "data" :
						{
							LayoutDataItemElement childElement = new LayoutDataItemElement();
							childElement.LoadFrom(child);
							this.Data = childElement;
						}
						break;
					case "search" :
						{
							LayoutSearchElement childElement = new LayoutSearchElement();
							childElement.LoadFrom(child);
							this.Search = childElement;
						}
						break;
				}
			}
		}
		#endregion

		#region SaveTo
		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null) throw new ArgumentNullException("element");
			if (element.Type != @"LayoutActionGroupItem")
				throw new PatternInstanceException(String.Format(
					"Objects of class '{0}' can only be saved to elements of type '{1}'",
					this.GetType().FullName,
					@"LayoutActionGroupItem"));
			
			// The target is reinitialized and flagged as serializing while attributes and children
			// are written; the flag is then silently reset.
			element.Initialize();
			
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);
			
			// Example: an item loaded with priority High marked non-default and everything else
			// default writes only priority.
			SaveAttribute(element, "priority", m_Priority, m_IsPriorityDefault);
			SaveAttribute(element, "position", m_Position, m_IsPositionDefault);
			SaveAttribute(element, "hAlign", m_HAlign, m_IsHAlignDefault);
			SaveAttribute(element, "vAlign", m_VAlign, m_IsVAlignDefault);
			
			// Child slots are written in a fixed order (action, actionGroup, data, search), and
			// only the slots that are non-null.
			if (m_Action != null)
			{
				PatternInstanceElement child = element.Children.AddNewElement("action");
				m_Action.SaveTo(child);
			}
			
			if (m_ActionGroup != null)
			{
				PatternInstanceElement child = element.Children.AddNewElement("actionGroup");
				m_ActionGroup.SaveTo(child);
			}
			
			if (m_Data != null)
			{
				PatternInstanceElement child = element.Children.AddNewElement("data");
				m_Data.SaveTo(child);
			}
			
			if (m_Search != null)
			{
				PatternInstanceElement child = element.Children.AddNewElement("search");
				m_Search.SaveTo(child);
			}
			
			InternalPath = element.InternalPath;

			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}

		private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			// Default or null values are not written.
			if (!isAttDefault && attValue != null)
			{
				element.Attributes.SilentSetPropertyValue(attName, attValue);
			}
		}
		#endregion

		#region Clone

		public LayoutActionGroupItemElement Clone()
		{
			// The clone starts with empty slots and no Parent; copying through the setters marks
			// all four strings non-default.
			LayoutActionGroupItemElement clone = new LayoutActionGroupItemElement();
			
			clone.Priority = this.Priority;
			clone.Position = this.Position;
			clone.HAlign = this.HAlign;
			clone.VAlign = this.VAlign;

			// Each present child is deep-cloned and, through the property setter, parented to the
			// clone.
			if (this.Action != null) clone.Action = this.Action.Clone();
			if (this.ActionGroup != null) clone.ActionGroup = this.ActionGroup.Clone();
			if (this.Data != null) clone.Data = this.Data.Clone();
			if (this.Search != null) clone.Search = this.Search.Clone();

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
		/// <summary>
		/// Removes the first segment from the caller's list before recursing. The parsed index is
		/// not used here because each slot holds at most one child. A named but empty slot returns
		/// null, and an unknown name throws.
		/// </summary>
		internal object GetElement(List<string> path)
		{
			if (path.Count == 0)
				return this;

			string childType;
			int childIndex;

			WorkWithDevicesInstance.ParseChildPath(path[0], out childType, out childIndex);

			path.RemoveAt(0);

			switch (childType)
			{
				case "action" :
					if (this.Action != null)
						return this.Action.GetElement(path);
					break;
				case "actionGroup" :
					if (this.ActionGroup != null)
						return this.ActionGroup.GetElement(path);
					break;
				case "data" :
					if (this.Data != null)
						return this.Data.GetElement(path);
					break;
				case "search" :
					if (this.Search != null)
						return this.Search.GetElement(path);
					break;
				default :
					throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childType, this.GetType()));
			}
			return null;
		}
		#endregion
		#region ToString

		public override string ToString()
		{
			// Returns "<Unknown>" for items not loaded from an element.
			return this.ElementName;
		}
		#endregion
	}
}
