using System;
using System.Collections.Generic;
using System.Globalization;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Common;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;

namespace Jalnora.Patterns.WorkWithDevices
{
	public class LayoutNamedTableElement: LayoutTableElement, IWorkWithDevicesInstanceElement
	{
	#region Base class

		#region Constructor

		public LayoutNamedTableElement()
		{
			Initialize();
		}

		public LayoutNamedTableElement(string id)
		{
			Initialize();
			this.Id = id;
		}

		#endregion

		#region Properties

		public override void Initialize()
		{
			base.Initialize();
			m_LayoutName = @"";
			m_IsLayoutNameDefault = true;
		}

		#region Parent
		public new LayoutGridElement Parent
		{
			get { return (LayoutGridElement)base.Parent; }
			internal set { base.Parent = value; }
		}
		#endregion

		#region LayoutName

		private string m_LayoutName;
		private bool m_IsLayoutNameDefault;
		public string LayoutName
		{
			get { return m_LayoutName; }
			set
			{
				m_LayoutName = value;
				m_IsLayoutNameDefault = false;
			}
		}
		#endregion

		#endregion

		#region Methods

		#region Load, save

		internal override void LoadFrom(PatternInstanceElement element)
		{
			this.InternalPath = element.InternalPath;
			if (null == element)
			{
				throw new ArgumentNullException("element");
			}
			if (element.Type != "LayoutNamedTable")
			{
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only " +
					                                                 "be loaded from elements of type '{1}'",
					                                                 this.GetType().FullName, "LayoutNamedTable"));
			}

			this.Initialize();

			base.LoadFrom(element);
			m_ElementName = element.Name;
			m_LayoutName = element.Attributes.GetPropertyValue<string>("layoutName");
			m_IsLayoutNameDefault = element.Attributes.IsPropertyDefault("layoutName");
		}

		internal override void SaveTo(PatternInstanceElement element)
		{
			if (null == element)
			{
				throw new ArgumentNullException("element");
			}
			if (element.Type != "LayoutNamedTable")
			{
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only " +
					                                                 "be saved to elements of type '{1}'",
					                                                 this.GetType().FullName, "LayoutNamedTable"));
			}

			element.Initialize();
			base.SaveTo(element);
			element.Attributes.SilentSetPropertyValue(@"PatternInstanceElementIsSerializing", true);
			this.SaveAttribute(element, "layoutName", m_LayoutName, m_IsLayoutNameDefault);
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

		public LayoutNamedTableElement Clone()
		{
			LayoutNamedTableElement clonedElement = new LayoutNamedTableElement();
			clonedElement.Id = this.Id;
			clonedElement.ControlName = this.ControlName;
			clonedElement.ColumnsStyle = this.ColumnsStyle;
			clonedElement.RowsStyle = this.RowsStyle;
			clonedElement.Width = this.Width;
			clonedElement.Height = this.Height;
			clonedElement.AutoGrow = this.AutoGrow;
			clonedElement.ClassReference = this.ClassReference;
			clonedElement.ScrollFactor = this.ScrollFactor;
			clonedElement.ScrollAttachment = this.ScrollAttachment;
			clonedElement.Visible = this.Visible;
			clonedElement.InvisibleMode = this.InvisibleMode;
			clonedElement.Enabled = this.Enabled;
			clonedElement.Background = this.Background;
			clonedElement.TableType = this.TableType;
			clonedElement.FormClassReference = this.FormClassReference;
			clonedElement.ResponsiveSizes = this.ResponsiveSizes;
			clonedElement.LayoutName = this.LayoutName;
			foreach (var row in this.Rows) { clonedElement.Rows.Add(row.Clone()); }
			return clonedElement;
		}
		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone() { return this.Clone(); }

		#endregion

		internal override object GetElement(List<string> path)
		{
			if (path.Count == 0) { return this; }

			string partName;
			int index;
			WorkWithDevicesInstance.ParseChildPath(path[0], out partName, out index);
			path.RemoveAt(0);

			switch (partName)
			{
				case "row":
					if (this.Rows != null && 0 <= index && index < this.Rows.Count) { return this.Rows[index].GetElement(path); } else return null;
			}
			throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", partName, this.GetType()));
		}
		public override string ToString()
		{
			return string.Format(CultureInfo.CurrentCulture, "{0}", ControlName);
		}

		#endregion
		#endregion	
	}
}
