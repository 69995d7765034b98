/*
 * Models one action-group block in a device layout: a control name and a visibility flag, each
 * paired with a flag that records whether it still holds its initial value. LoadFrom fills values
 * and flags from a pattern element of type LayoutActionGroupBlock. SaveTo writes back only the
 * values whose flag says they were set explicitly, so defaults stay implicit in the stored
 * element. Parent is assigned from outside, and Instance and ST_ActionGroup both go through it, so
 * they need the block attached to a tree first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Engine;
using Jalnora.Common.Localization;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;

namespace Jalnora.Patterns.WorkWithDevices
{
	public class LayoutActionGroupBlockElement : IWorkWithDevicesInstanceElement
	{
		#region SD_LayoutActionGroupBlockElement

		/// <summary>
		/// Holds "&lt;Unknown&gt;" until LoadFrom copies the source element's name; no setter or
		/// Clone changes it.
		/// </summary>
		protected string m_ElementName = "<Unknown>";
		private string m_ControlName = "";
		/// <summary>
		/// Each default flag starts true, meaning SaveTo skips the value; every public setter
		/// clears it, even when it assigns the value already held.
		/// </summary>
		private bool m_IsControlNameDefault = true;
		private bool m_Visible = true;
		private bool m_IsVisibleDefault = true;

		public LayoutActionGroupBlockElement()
		{
			Initialize();
		}

		/// <summary>
		/// Walks up the Parent links from this block to the nearest LayoutElement ancestor, then
		/// returns that ancestor's first action group whose ControlName equals this block's.
		/// Returns null when there is no such ancestor or no group matches.
		/// </summary>
		public LayoutActionGroupElement ST_ActionGroup
		{
			get
			{
				IWorkWithDevicesInstanceElement element = this;

				while (element != null && !(element is LayoutElement))
				{
					element = element.Parent;
				}

				LayoutElement layoutElement = element as LayoutElement;

				if (layoutElement != null)
				{
					return layoutElement.ActionGroups.Find(ag => ag.ControlName == this.ControlName);
				}

				return null;
			}
		}

		/// <summary>
		/// Resets every value and flag to its construction state; LoadFrom calls it first, so
		/// nothing from an earlier load survives a reload.
		/// </summary>
		public void Initialize()
		{
			m_ElementName = "<Unknown>";
			m_ControlName = "";
			m_IsControlNameDefault = true;
			m_Visible = true;
			m_IsVisibleDefault = true;
		}

		public WorkWithDevicesInstance Instance
		{
			get { return this.Parent.Instance; }
		}

		private IWorkWithDevicesInstanceElement m_Parent = null;

		public IWorkWithDevicesInstanceElement Parent
		{
			get { return m_Parent; }
			internal set { m_Parent = value; }
		}

		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Parent
		{
			get { return this.Parent; }
		}

		internal string ElementName
		{
			get { return m_ElementName; }
		}

		public string ControlName
		{
			get { return m_ControlName; }
			set
			{
				m_ControlName = value;
				m_IsControlNameDefault = false;
			}
		}

		public bool Visible
		{
			get { return m_Visible; }
			set
			{
				m_Visible = value;
				m_IsVisibleDefault = false;
			}
		}

		private string m_InternalPath;

		public string InternalPath
		{
			get { return m_InternalPath; }
			internal set { m_InternalPath = value; }
		}

		#endregion //SD_LayoutActionGroupBlockElement

		#region Serialization

#pragma warning disable 162
#pragma warning disable 168
		/// <summary>
		/// Copies each attribute together with whether the source still reports it as default, so a
		/// load followed by SaveTo keeps the same set of explicit values.
		/// </summary>
		internal void LoadFrom(PatternInstanceElement element)
		{
			this.InternalPath = element.InternalPath;

			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			if (element.Type != "LayoutActionGroupBlock")
			{
				throw new PatternInstanceException(String.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", this.GetType().FullName, "LayoutActionGroupBlock"));
			}

			Initialize();

			m_ElementName = element.Name;
			m_ControlName = element.Attributes.GetPropertyValue<string>("controlName");
			m_IsControlNameDefault = element.Attributes.IsPropertyDefault("controlName");
			m_Visible = element.Attributes.GetPropertyValue<bool>("visible");
			m_IsVisibleDefault = element.Attributes.IsPropertyDefault("visible");
		}
#pragma warning restore 168
#pragma warning restore 162


		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			if (element.Type != "LayoutActionGroupBlock")
			{
				throw new PatternInstanceException(String.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", this.GetType().FullName, "LayoutActionGroupBlock"));
			}

			// The target is cleared first so stale attributes cannot survive. The serializing
			// marker is set silently around the writes and reset once they finish.
			element.Initialize();
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);

			SaveAttribute(element, "controlName", m_ControlName, m_IsControlNameDefault);
			SaveAttribute(element, "visible", m_Visible, m_IsVisibleDefault);
			this.InternalPath = element.InternalPath;
			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}

		/// <summary>
		/// Writes a value only when it was set explicitly and is not null; a boxed bool is never
		/// null, so for visible only the flag decides.
		/// </summary>
		private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			if (!isAttDefault && attValue != null)
			{
				element.Attributes.SilentSetPropertyValue(attName, attValue);
			}
		}
		#endregion //Serialization

		#region UtilityMethods Region

		/// <summary>
		/// Copies through the public setters, so both flags on the clone end up false and SaveTo
		/// will write both values even when they equal the defaults. Parent, element name and
		/// InternalPath are not copied.
		/// </summary>
		public LayoutActionGroupBlockElement Clone()
		{
			LayoutActionGroupBlockElement clone = new LayoutActionGroupBlockElement();



			clone.ControlName = this.ControlName;
			clone.Visible = this.Visible;
			return clone;
		}

		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// An empty path resolves to this block itself. Any remaining segment throws, since the
		/// block has no children, and the first segment is named in the message.
		/// </summary>
		internal object GetElement(List<string> path)
		{
			if (path.Count == 0)
			{
				return this;
			}
			string child = path[0];

			throw new PatternInstanceException(String.Format("Child '{0}' not found in '{1}'.", child, this.GetType()));
		}

		public override string ToString()
		{
			return String.Format(CultureInfo.CurrentCulture, "{0}", ControlName);
		}

		#endregion //UtilityMethods Region
	}
}
