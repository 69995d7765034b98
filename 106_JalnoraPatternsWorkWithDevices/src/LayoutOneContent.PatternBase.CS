using System;
using System.Collections.Generic;
using System.Globalization;
using Jalnora.Common;
using CaldaTro.Common.CustomTypes;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;

namespace Jalnora.Patterns.WorkWithDevices
{
	public class LayoutOneContentElement : IWorkWithDevicesInstanceElement
	{
	#region Base class

		#region Element name

		protected string m_ElementName;

		#endregion

		#region Constructor

		public LayoutOneContentElement()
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
			m_Content = null;
			m_IsContentDefault = true;
			m_Parameters = null;
			m_IsParametersDefault = true;
			m_Display = @"Inline";
			m_IsDisplayDefault = true;
			m_AutoGrow = true;
			m_IsAutoGrowDefault = true;
			m_ShowSectionTitle = false;
			m_IsShowSectionTitleDefault = true;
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

		#region Content

		private string m_Content;
		private bool m_IsContentDefault;
		public string Content
		{
			get { return m_Content; }
			set
			{
				m_Content = value;
				m_IsContentDefault = false;
			}
		}

		#endregion

		#region Parameters

		private ObjectParametersType m_Parameters;
		private bool m_IsParametersDefault;
		public ObjectParametersType Parameters
		{
			get { return m_Parameters; }
			set
			{
				m_Parameters = value;
				m_IsParametersDefault = false;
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
			if (element.Type != "LayoutOneContent")
			{
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only " +
					                                                 "be loaded from elements of type '{1}'",
					                                                 this.GetType().FullName, "LayoutOneContent"));
			}

			this.Initialize();

			m_ElementName = element.Name;
			m_ControlName = element.Attributes.GetPropertyValue<string>("controlName");
			m_IsControlNameDefault = element.Attributes.IsPropertyDefault("controlName");
			m_Content = element.Attributes.GetPropertyValue<string>("content");
			m_IsContentDefault = element.Attributes.IsPropertyDefault("content");
			m_Parameters = element.Attributes.GetPropertyValue<ObjectParametersType >("parameters");
			m_IsParametersDefault = element.Attributes.IsPropertyDefault("parameters");
			m_Display = element.Attributes.GetPropertyValue<string>("display");
			m_IsDisplayDefault = element.Attributes.IsPropertyDefault("display");
			m_AutoGrow = element.Attributes.GetPropertyValue<bool>("AutoGrow");
			m_IsAutoGrowDefault = element.Attributes.IsPropertyDefault("AutoGrow");
			m_ShowSectionTitle = element.Attributes.GetPropertyValue<bool>("showSectionTitle");
			m_IsShowSectionTitleDefault = element.Attributes.IsPropertyDefault("showSectionTitle");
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
			if (element.Type != "LayoutOneContent")
			{
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only " +
					                                                 "be saved to elements of type '{1}'",
					                                                 this.GetType().FullName, "LayoutOneContent"));
			}

			element.Initialize();

			element.Attributes.SilentSetPropertyValue(@"PatternInstanceElementIsSerializing", true);
			this.SaveAttribute(element, "controlName", m_ControlName, m_IsControlNameDefault);
			this.SaveAttribute(element, "content", m_Content, m_IsContentDefault);
			this.SaveAttribute(element, "parameters", m_Parameters, m_IsParametersDefault);
			this.SaveAttribute(element, "display", m_Display, m_IsDisplayDefault);
			this.SaveAttribute(element, "AutoGrow", m_AutoGrow, m_IsAutoGrowDefault);
			this.SaveAttribute(element, "showSectionTitle", m_ShowSectionTitle, m_IsShowSectionTitleDefault);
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

		public LayoutOneContentElement Clone()
		{
			return new LayoutOneContentElement
			{
				ControlName = this.ControlName,
				Content = this.Content,
				Parameters = this.Parameters,
				Display = this.Display,
				AutoGrow = this.AutoGrow,
				ShowSectionTitle = this.ShowSectionTitle,
				Visible = this.Visible,
				InvisibleMode = this.InvisibleMode
			};
		}

		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone() {
			return this.Clone();
		}

		#endregion

		internal object GetElement(List<string> path)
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
