/*
 * Holds three label texts for the settings tree, namely the general tab, the work-with title and
 * the detail description, and saves or loads them through a PatternInstanceElement of type
 * "Labels". Each text is paired with a default flag. Initialize sets the flags to true, the
 * setters clear them, LoadFrom copies value and flag from the element, and SaveTo writes only the
 * flagged-off, non-null texts. The parent is the WorkWithDevicesSettings root itself, not an
 * intermediate element.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns.Objects;
using CaldaTro.Common.Objects;
using Jalnora.Packages.Patterns;

namespace Jalnora.Patterns.WorkWithDevices
{
	public class SettingsLabelsElement : IWorkWithDevicesSettingsElement
	{
		/// <summary>
		/// Set from element.Name by LoadFrom and left as "&lt;Unknown&gt;" otherwise. ToString does
		/// not use it.
		/// </summary>
		protected string m_ElementName;

		#region Constructors
		public SettingsLabelsElement()
		{
			Initialize();
		}
		#endregion //Constructors

		#region Initialization

		/// <summary>
		/// Sets the three built-in label texts and marks each as default, so they are never written
		/// out by SaveTo unless a setter or LoadFrom changes the flag. The angle-bracket parts are
		/// plain text here; nothing in this class replaces them.
		/// </summary>
		public void Initialize()
		{
			m_ElementName = "<Unknown>";

			m_GeneralTab = "General";
			m_IsGeneralTabDefault = true;

			m_WorkWithTitle = "Work With <Object>";
			m_IsWorkWithTitleDefault = true;

			m_DetailDescription = "<Object> Information";
			m_IsDetailDescriptionDefault = true;
		}

		#endregion //Initialization

		#region Navigation

		/// <summary>
		/// Reaches the settings root through Parent and throws a NullReferenceException when no
		/// parent has been set.
		/// </summary>
		public WorkWithDevicesSettings Settings
		{
			get { return ((IWorkWithDevicesSettingsElement)Parent).Settings; }
		}

		WorkWithDevicesSettings m_Parent;
		public WorkWithDevicesSettings Parent
		{
			get { return m_Parent; }
			internal set { m_Parent = value; }
		}

		IWorkWithDevicesSettingsElement IWorkWithDevicesSettingsElement.Parent
		{
			get { return Parent; }
		}

		#endregion // Navigation

		#region Implementation
		internal string ElementName
		{
			get { return m_ElementName; }
		}

		#region GeneralTab
		string m_GeneralTab;
		bool m_IsGeneralTabDefault;

		/// <summary>
		/// Assigning any value, including the current default text, clears the default flag, so
		/// SaveTo will write it.
		/// </summary>
		public string GeneralTab
		{
			get { return m_GeneralTab; }
			set
			{
				m_GeneralTab = value;
				m_IsGeneralTabDefault = false;
			}
		}
		#endregion //GeneralTab

		#region WorkWithTitle
		string m_WorkWithTitle;
		bool m_IsWorkWithTitleDefault;

		public string WorkWithTitle
		{
			get { return m_WorkWithTitle; }
			set
			{
				m_WorkWithTitle = value;
				m_IsWorkWithTitleDefault = false;
			}
		}
		#endregion //WorkWithTitle

		#region DetailDescription
		string m_DetailDescription;
		bool m_IsDetailDescriptionDefault;

		public string DetailDescription
		{
			get { return m_DetailDescription; }
			set
			{
				m_DetailDescription = value;
				m_IsDetailDescriptionDefault = false;
			}
		}
		#endregion //DetailDescription

		#region InternalPath
		string m_InternalPath;

		public string InternalPath
		{
			get { return m_InternalPath; }
			internal set { m_InternalPath = value; }
		}
		#endregion //InternalPath
		#endregion // Implementation

		#region Serialization

		#region LoadFrom
		/// <summary>
		/// Accepts only elements whose Type is "Labels" and throws a PatternInstanceException for
		/// any other type. Initialize runs before the reads, so each text and flag comes only from
		/// this element.
		/// </summary>
		internal void LoadFrom(PatternInstanceElement element)
		{
			InternalPath = element.InternalPath;

			if (element == null)
				throw new ArgumentNullException("element");

			if (element.Type != "Labels")
				throw new PatternInstanceException(String.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", GetType().FullName, "Labels"));

			Initialize();
			m_ElementName = element.Name;

			// Pairing each value with IsPropertyDefault keeps a text that the element holds at its
			// default from being written back as an explicit value.
			m_GeneralTab = element.Attributes.GetPropertyValue<string>("GeneralTab");
			m_IsGeneralTabDefault = element.Attributes.IsPropertyDefault("GeneralTab");
			m_WorkWithTitle = element.Attributes.GetPropertyValue<string>("WorkWithTitle");
			m_IsWorkWithTitleDefault = element.Attributes.IsPropertyDefault("WorkWithTitle");
			m_DetailDescription = element.Attributes.GetPropertyValue<string>("DetailDescription");
			m_IsDetailDescriptionDefault = element.Attributes.IsPropertyDefault("DetailDescription");
		}
		#endregion //LoadFrom

		#region SaveTo
		/// <summary>
		/// Empties the element first, then writes the non-default texts between setting and
		/// resetting the silent serializing marker. It also copies InternalPath back from the
		/// element.
		/// </summary>
		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
				throw new ArgumentNullException("element");

			if (element.Type != "Labels")
				throw new PatternInstanceException(String.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", GetType().FullName, "Labels"));

			element.Initialize();
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);

			SaveAttribute(element, "GeneralTab", m_GeneralTab, m_IsGeneralTabDefault);
			SaveAttribute(element, "WorkWithTitle", m_WorkWithTitle, m_IsWorkWithTitleDefault);
			SaveAttribute(element, "DetailDescription", m_DetailDescription, m_IsDetailDescriptionDefault);

			InternalPath = element.InternalPath;

			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}

		/// <summary>
		/// Skips default values and nulls. For example, WorkWithTitle set to null clears its flag,
		/// but nothing is written, so the element keeps its own default.
		/// </summary>
		void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			if (!isAttDefault && attValue != null)
			{
				element.Attributes.SilentSetPropertyValue(attName, attValue);
			}
		}
		#endregion //SaveTo
		#endregion //Serialization

		#region Clone
		/// <summary>
		/// Copies the three texts through the setters, so every flag in the clone is false even
		/// when the source still holds defaults. ElementName, InternalPath and Parent are not
		/// carried over.
		/// </summary>
		public SettingsLabelsElement Clone()
		{
			return new SettingsLabelsElement
			{
				GeneralTab = this.GeneralTab,
				WorkWithTitle = this.WorkWithTitle,
				DetailDescription = this.DetailDescription,
			};
		}

		IWorkWithDevicesSettingsElement IWorkWithDevicesSettingsElement.Clone()
		{
			return this.Clone();
		}
		#endregion //Clone

		#region GetElement
		/// <summary>
		/// An empty path resolves to this element. Labels has no children, so any further segment
		/// raises an exception that names it.
		/// </summary>
		internal object GetElement(List<string> path)
		{
			if (path.Count == 0)
				return this;

			string name = path[0];
			throw new PatternInstanceException(String.Format("Child '{0}' not found in '{1}'.", name, GetType()));

		}
		#endregion //GetElement

		/// <summary>
		/// Always returns the fixed text "Labels", whatever element name was loaded.
		/// </summary>
		public override string ToString()
		{
			return "Labels";
		}
	}
}
