using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Globalization;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Common;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWithDevices
{
	public class LevelElement: IWorkWithDevicesInstanceElement
	{
	#region Base class

		#region Element name

		protected string m_ElementName;

		#endregion

		#region Constructor

		public LevelElement()
		{
			Initialize();
		}

		public LevelElement(string id)
		{
			Initialize();
			this.Id = id;
		}

		#endregion

		#region Properties

		public void Initialize()
		{
			m_ElementName = @"<Unknown>";
			m_Id = @"";
			m_IsIdDefault = true;
			m_Name = @"";
			m_IsNameDefault = true;
			m_Description = @"";
			m_IsDescriptionDefault = true;
			m_List = null;
			m_Detail = null;
		}

		#region Instance

		public WorkWithDevicesInstance Instance
		{
			get { return ((IWorkWithDevicesInstanceElement)this.Parent).Instance;}
		}

		#endregion

		#region Parent

		private WorkWithDevicesInstance m_Parent;
		public WorkWithDevicesInstance Parent
		{
			get { return m_Parent; }
			internal set { m_Parent = value; }
		}

		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Parent { get { return this.Parent; } }
		#endregion

		#region ElementName

		internal string ElementName { get { return m_ElementName; } }

		#endregion

		#region Id

		private string m_Id;
		private bool m_IsIdDefault;

		public string Id
		{
			get { return m_Id; }
			set
			{
				m_Id = value;
				m_IsIdDefault = false;
			}
		}
		#endregion

		#region Name

		private string m_Name;
		private bool m_IsNameDefault;
		public string Name
		{
			get { return m_Name; }
			set
			{
				m_Name = value;
				m_IsNameDefault = false;
			}
		}
		#endregion

		#region Description

		private string m_Description;
		private bool m_IsDescriptionDefault;
		public string Description
		{
			get { return m_Description; }
			set
			{
				m_Description = value;
				m_IsDescriptionDefault = false;
			}
		}
		#endregion

		#region List

		private ListElement m_List;

		public ListElement List
		{
			get { return m_List; }
			set
			{
				m_List = value;
				if (null != m_List)
				{
					m_List.Parent = this;
				}
			}
		}
		#endregion

		#region Detail

		private DetailElement m_Detail;

		public DetailElement Detail
		{
			get { return m_Detail; }
			set
			{
				m_Detail = value;
				if (null != m_Detail)
				{
					m_Detail.Parent = this;
				}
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
			if (element.Type != "Level")
			{
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only " +
					                                                 "be loaded from elements of type '{1}'",
					                                                 this.GetType().FullName, "Level"));
			}

			this.Initialize();

			m_ElementName = element.Name;
			m_Id = element.Attributes.GetPropertyValue<string>("id");
			m_IsIdDefault = element.Attributes.IsPropertyDefault("id");
			m_Name = element.Attributes.GetPropertyValue<string>("name");
			m_IsNameDefault = element.Attributes.IsPropertyDefault("name");
			m_Description = element.Attributes.GetPropertyValue<string>("description");
			m_IsDescriptionDefault = element.Attributes.IsPropertyDefault("description");
			foreach (PatternInstanceElement childElement in element.Children)
			{
				switch (childElement.Name)
				{
					case @"list":
						ListElement contentList = new ListElement();
						contentList.LoadFrom(childElement);
						this.List = contentList;
						break;
					case @"detail":
						DetailElement contentDetail = new DetailElement();
						contentDetail.LoadFrom(childElement);
						this.Detail = contentDetail;
						break;
				}
			}
		}

		internal void SaveTo(PatternInstanceElement element)
		{
			if (null == element)
			{
				throw new ArgumentNullException("element");
			}
			if (element.Type != "Level")
			{
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only " +
					                                                 "be saved to elements of type '{1}'",
					                                                 this.GetType().FullName, "Level"));
			}

			element.Initialize();

			element.Attributes.SilentSetPropertyValue(@"PatternInstanceElementIsSerializing", true);
			this.SaveAttribute(element, "id", m_Id, m_IsIdDefault);
			this.SaveAttribute(element, "name", m_Name, m_IsNameDefault);
			this.SaveAttribute(element, "description", m_Description, m_IsDescriptionDefault);
			if (m_List != null)
			{
				PatternInstanceElement childElemContent = element.Children.AddNewElement(@"list");
				this.m_List.SaveTo(childElemContent);
			}
			if (m_Detail != null)
			{
				PatternInstanceElement childElemContent = element.Children.AddNewElement(@"detail");
				this.m_Detail.SaveTo(childElemContent);
			}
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

		public LevelElement Clone()
		{
			LevelElement clonedElement = new LevelElement();
			clonedElement.Id = this.Id;
			clonedElement.Name = this.Name;
			clonedElement.Description = this.Description;
			if (this.List != null)
			{
				clonedElement.List = this.List.Clone();
			}
			if (this.Detail != null)
			{
				clonedElement.Detail = this.Detail.Clone();
			}
			return clonedElement;
		}

		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone() { return this.Clone(); }
		#endregion

		internal object GetElement(List<string> path)
		{
			if (path.Count == 0) { return this; }

			string partName;
			int index;
			WorkWithDevicesInstance.ParseChildPath(path[0], out partName, out index);
			path.RemoveAt(0);

			switch (partName)
			{
				case "list":
					if (this.List != null) { return this.List.GetElement(path); } else return null;
				case "detail":
					if (this.Detail != null) { return this.Detail.GetElement(path); } else return null;
			}
			throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", partName, this.GetType()));
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.CurrentCulture, "Level ({0})", Name);
		}

		#endregion
	#endregion	
	}
}
