using System;
using System.Globalization;
using Jalnora.Common;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;

namespace Jalnora.Patterns.WorkWithDevices
{
	public class LayoutAllContentElement : IWorkWithDevicesInstanceElement
	{
	#region Base class

		#region Element name

		protected string m_ElementName;

		#endregion

		#region Constructor

		public LayoutAllContentElement()
		{
			this.Initialize();
		}

		#endregion

		#region Properties

		public void Initialize()
		{
			m_ElementName = @"<Unknown>";
			m_ControlName = @"";
			m_IsControlNameDefault = true;
			m_Display = @"Platform Default";
			m_IsDisplayDefault = true;
			m_AutoGrow = true;
			m_IsAutoGrowDefault = true;
			m_ShowSectionTitle = false;
			m_IsShowSectionTitleDefault = true;
			m_TabSectionClass = null;
			m_IsTabSectionClassDefault = true;
			m_Visible = true;
			m_IsVisibleDefault = true;
			m_InvisibleMode = @"Keep Space";
			m_IsInvisibleModeDefault = true;
		}

		#region Instance

		public WorkWithDevicesInstance Instance
		{
			get { return this.Parent.Instance;}
		}

		#endregion

		#region Parent

		private IWorkWithDevicesInstanceElement m_Parent;
		public IWorkWithDevicesInstanceElement Parent
		{
			get { return m_Parent; }
			internal set { m_Parent = value; }
		}

		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Parent { get { return this.Parent; } }
		#endregion

		#region ElementName

		internal string ElementName { get { return m_ElementName; } }

		#endregion

		#region ControlName

		private string m_ControlName;
		private bool m_IsControlNameDefault;

		public string ControlName
		{
			get { return m_ControlName; }
			set
			{
				m_ControlName = value;
				m_IsControlNameDefault = false;
			}
		}
		#endregion

		#region Display

		private string m_Display;
		private bool m_IsDisplayDefault;
		public string Display
		{
			get { return m_Display; }
			set
			{
				m_Display = value;
				m_IsDisplayDefault = false;
			}
		}
		#endregion

		#region AutoGrow

		private bool m_AutoGrow;
		private bool m_IsAutoGrowDefault;
		public bool AutoGrow
		{
			get { return m_AutoGrow; }
			set
			{
				m_AutoGrow = value;
				m_IsAutoGrowDefault = false;
			}
		}
		#endregion

		#region ShowSectionTitle

		private bool m_ShowSectionTitle;
		private bool m_IsShowSectionTitleDefault;
		public bool ShowSectionTitle
		{
			get { return m_ShowSectionTitle; }
			set
			{
				m_ShowSectionTitle = value;
				m_IsShowSectionTitleDefault = false;
			}
		}
		#endregion

		#region TabSectionClass

		private PatternThemeClassReference m_TabSectionClass;
		private bool m_IsTabSectionClassDefault;
		public PatternThemeClassReference TabSectionClassReference
		{
			get { return m_TabSectionClass; }
			set
			{
				m_TabSectionClass = value;
				m_IsTabSectionClassDefault = false;
			}
		}

		public string TabSectionClass
		{
			get { return m_TabSectionClass != null ? m_TabSectionClass.ToString(this.Instance.Model) : string.Empty; }
			set
			{
				if (value != null)
				{
					m_TabSectionClass = new PatternThemeClassReference(this.Instance.Model, value);
					m_IsTabSectionClassDefault = false;
				}
			}
		}
		#endregion

		#region Visible

		private bool m_Visible;
		private bool m_IsVisibleDefault;
		public bool Visible
		{
			get { return m_Visible; }
			set
			{
				m_Visible = value;
				m_IsVisibleDefault = false;
			}
		}
		#endregion

		#region InvisibleMode

		private string m_InvisibleMode;
		private bool m_IsInvisibleModeDefault;
		public string InvisibleMode
		{
			get { return m_InvisibleMode; }
			set
			{
				m_InvisibleMode = value;
				m_IsInvisibleModeDefault = false;
			}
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

		#region Methods

		#region Load, save

		internal void LoadFrom(PatternInstanceElement element)
		{
			this.InternalPath = element.InternalPath;
			if (null == element)
			{
				throw new ArgumentNullException("element");
			}
			if (element.Type != "LayoutAllContent")
			{
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only " +
					                                                 "be loaded from elements of type '{1}'",
					                                                 this.GetType().FullName, "LayoutAllContent"));
			}

			this.Initialize();

			m_ElementName = element.Name;
			m_ControlName = element.Attributes.GetPropertyValue<string>("controlName");
			m_IsControlNameDefault = element.Attributes.IsPropertyDefault("controlName");
			m_Display = element.Attributes.GetPropertyValue<string>("display");
			m_IsDisplayDefault = element.Attributes.IsPropertyDefault("display");
			m_AutoGrow = element.Attributes.GetPropertyValue<bool>("AutoGrow");
			m_IsAutoGrowDefault = element.Attributes.IsPropertyDefault("AutoGrow");
			m_ShowSectionTitle = element.Attributes.GetPropertyValue<bool>("showSectionTitle");
			m_IsShowSectionTitleDefault = element.Attributes.IsPropertyDefault("showSectionTitle");
			m_TabSectionClass = element.Attributes.GetPropertyValue<PatternThemeClassReference >("tabSectionClass");
			m_IsTabSectionClassDefault = element.Attributes.IsPropertyDefault("tabSectionClass");
			m_Visible = element.Attributes.GetPropertyValue<bool>("visible");
			m_IsVisibleDefault = element.Attributes.IsPropertyDefault("visible");
			m_InvisibleMode = element.Attributes.GetPropertyValue<string>("invisibleMode");
			m_IsInvisibleModeDefault = element.Attributes.IsPropertyDefault("invisibleMode");
		}

		internal void SaveTo(PatternInstanceElement element)
		{
			if (null == element)
			{
				throw new ArgumentNullException("element");
			}
			if (element.Type != "LayoutAllContent")
			{
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only " +
					                                                 "be saved to elements of type '{1}'",
					                                                 this.GetType().FullName, "LayoutAllContent"));
			}

			element.Initialize();

			element.Attributes.SilentSetPropertyValue(@"PatternInstanceElementIsSerializing", true);
			this.SaveAttribute(element, "controlName", m_ControlName, m_IsControlNameDefault);
			this.SaveAttribute(element, "display", m_Display, m_IsDisplayDefault);
			this.SaveAttribute(element, "AutoGrow", m_AutoGrow, m_IsAutoGrowDefault);
			this.SaveAttribute(element, "showSectionTitle", m_ShowSectionTitle, m_IsShowSectionTitleDefault);
			this.SaveAttribute(element, "tabSectionClass", m_TabSectionClass, m_IsTabSectionClassDefault);
			this.SaveAttribute(element, "visible", m_Visible, m_IsVisibleDefault);
			this.SaveAttribute(element, "invisibleMode", m_InvisibleMode, m_IsInvisibleModeDefault);
			this.InternalPath = element.InternalPath;
			element.Attributes.SilentResetProperty(@"PatternInstanceElementIsSerializing");
		}

		private void SaveAttribute(PatternInstanceElement element, string attName, object attValue,
		                           bool isAttDefault)
		{
			if (!isAttDefault && attValue != null)
			{
				element.Attributes.SilentSetPropertyValue(attName, attValue);
			}
		}

		#endregion

		#region Clone

		public LayoutAllContentElement Clone()
		{
			return new LayoutAllContentElement
			{
				ControlName = this.ControlName,
				Display = this.Display,
				AutoGrow = this.AutoGrow,
				ShowSectionTitle = this.ShowSectionTitle,
				TabSectionClassReference = this.TabSectionClassReference,
				Visible = this.Visible,
				InvisibleMode = this.InvisibleMode
			};
		}

		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone() {
			return this.Clone();
		}

		#endregion

		internal object GetElement(System.Collections.Generic.List<string> path)
		{
			if (path.Count == 0) { return this; }

			string partName = path[0];
			throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", partName, this.GetType()));
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.CurrentCulture, "{0}", ControlName);
		}

		#endregion

	#endregion

		#region Nested types

		public static class DisplayValue
		{
			public const string PlatformDefault = "Platform Default";
			public const string Tab = "Tab";
			public const string Inline = "Inline";
			public const string Link = "Link";
		}

		public static class InvisibleModeValue
		{
			public const string KeepSpace = "Keep Space";
			public const string CollapseSpace = "Collapse Space";
		}

		#endregion

	}
}
