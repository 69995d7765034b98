/*
 * Holds the in-memory model of the list, detail and section panels of a device-oriented pattern
 * instance. Each class loads from and saves to a PatternInstanceElement whose Type must match its
 * own ("List", "Detail" or "Section"). A DetailElement owns a SectionsElement of SectionElement
 * children, stored under a "sections" child node. GetElement walks a list of path segments
 * downward through layouts, grid data and, for details, sections. Clone builds a new element by
 * assigning the scalar properties and cloning each child through its own Clone. A SectionElement
 * writes an attribute only when it was explicitly set and is not null.
 */
namespace Jalnora.Patterns.WorkWithDevices
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;
	using Jalnora.Common.Helpers;
	using Jalnora.Common.Properties;
	using CaldaTro.Common;
	using CaldaTro.Common.CustomTypes;
	using CaldaTro.Common.Objects;
	using Jalnora.Architecture.Common.Collections;
	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Architecture.Common.Services;
	using Jalnora.Packages.Patterns;
	using Jalnora.Packages.Patterns.Objects;
	using Jalnora.Packages.Patterns.Specification;
	using Jalnora.Packages.Patterns.UIObjects;
	using Jalnora.Patterns.SmartDevices.Common;
	using Jalnora.Patterns.SmartDevices.Common.Transactions;
	using Jalnora.Patterns.WorkWithDevices.Actions;
	using Jalnora.Patterns.WorkWithDevices.Helpers;
	using Jalnora.Patterns.WorkWithDevices.Layout;
	using Jalnora.Patterns.WorkWithDevices.UI;
	using Jalnora.Udm.Framework;

	#region ListElement

	/// <summary>
	/// A list panel: through IDataSource it reports itself as a collection whose level is its
	/// parent LevelElement.
	/// </summary>
	public class ListElement : PanelElement, IDataView, IDataSource, IWorkWithDevicesInstanceElement
	{
		#region IDataSource

		/// <summary>
		/// The data-source level is the owning LevelElement, which is the same object returned by
		/// Parent.
		/// </summary>
		LevelElement IDataSource.Level
		{
			get { return Parent; }
		}

		/// <summary>
		/// Always true, so callers can ask for both the collection SDT name and the item SDT name.
		/// </summary>
		bool IDataSource.IsCollection
		{
			get { return true; }
		}

		string IDataSource.SdtCollectionName
		{
			get { return ObjectNames.Sdt(this); }
		}

		string IDataSource.SdtItemName
		{
			get { return ObjectNames.SdtItem(this); }
		}

		#endregion

		#region Constructors and initialization

		/// <summary>
		/// The constructor runs Initialize so that a new instance starts with the base panel
		/// defaults.
		/// </summary>
		public ListElement()
		{
			Initialize();
		}

		public override void Initialize()
		{
			base.Initialize();
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Casts the base parent, so an element whose parent is not a LevelElement throws
		/// InvalidCastException on read.
		/// </summary>
		public LevelElement Parent
		{
			get { return (LevelElement)base.Parent; }
			internal set { base.Parent = value; }
		}

		#endregion

		#region Serialization

		/// <summary>
		/// Reads this list from a node of Type "List"; any other type raises
		/// PatternInstanceException.
		/// </summary>
		internal override void LoadFrom(PatternInstanceElement element)
		{
			InternalPath = element.InternalPath;
			if (element == null) throw new ArgumentNullException("element");
			if (element.Type != "List") throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", GetType().FullName, "List"));
			// Initialize runs before base.LoadFrom so the base state is reset before the node's
			// values are applied.
			Initialize();
			base.LoadFrom(element);
			m_ElementName = element.Name;
		}

		/// <summary>
		/// Writes this list into a node of Type "List". The node is initialized first, so earlier
		/// content is cleared before the base panel data is written.
		/// </summary>
		internal override void SaveTo(PatternInstanceElement element)
		{
			if (element == null) throw new ArgumentNullException("element");
			if (element.Type != "List") throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", GetType().FullName, "List"));
			element.Initialize();
			base.SaveTo(element);
			// The serializing flag is set silently here and is cleared at the end of the method.
			// The node's InternalPath is copied back in between.
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);

			InternalPath = element.InternalPath;
			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}

		private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			if (!isAttDefault && (attValue != null))
				element.Attributes.SilentSetPropertyValue(attName, attValue);
		}

		#endregion

		#region Clone

		/// <summary>
		/// The clone starts with no Parent. Scalar panel properties are assigned directly from this
		/// instance.
		/// </summary>
		public ListElement Clone()
		{
			ListElement obj = new ListElement();

			//IDataView members.
			obj.Caption = this.Caption;
			obj.Variables = this.Variables;
			obj.DataSelector = this.DataSelector;
			obj.DataSelectorParameters = this.DataSelectorParameters;
			obj.AutoRefreshTime = this.AutoRefreshTime;
			obj.Events = this.Events;
			obj.Rules = this.Rules;
			obj.Conditions = this.Conditions;
			obj.ShowAds = this.ShowAds;
			obj.AdsPosition = this.AdsPosition;
			obj.Share = this.Share;
			obj.PanelType = this.PanelType;
			
			//IDataView lists.
			foreach (LayoutElement layout in Layouts)
				obj.Layouts.Add(layout.Clone());
			// Layouts and GridDatas are rebuilt item by item through each item's own Clone, and
			// the results are added to the new object's lists.
			foreach (GridDataElement gridData in GridDatas)
				obj.GridDatas.Add(gridData.Clone());

			return obj;
		}

		/// <summary>
		/// Explicit interface form, so a caller holding only the interface still gets a
		/// ListElement.
		/// </summary>
		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
		{
			return Clone();
		}

		#endregion

		#region Path

		/// <summary>
		/// Resolves a path by taking the first segment off the shared list and handing the rest to
		/// the chosen child. The caller's list is therefore shortened as the walk goes down.
		/// </summary>
		internal override object GetElement(List<string> path)
		{
			// An empty path means this element is the target.
			if (path.Count == 0)
				return this;

			//Get the first level child and delete it from path.
			string childName;
			int childIndex;
			// ParseChildPath splits the segment into a child name and an index into that child
			// list.
			WorkWithDevicesInstance.ParseChildPath(path[0], out childName, out childIndex);
			path.RemoveAt(0);

			switch (childName)
			{
				case "layout":
					if ((Layouts != null) && (childIndex >= 0) && (childIndex < Layouts.Count))
						return Layouts[childIndex].GetElement(path);
					// An index outside the range 0 to Count-1, or a null list, yields null instead
					// of an exception.
					return null;

				case "gridData":
					if ((GridDatas != null) && (childIndex >= 0) && (childIndex < GridDatas.Count))
						return GridDatas[childIndex].GetElement(path);
					return null;
			}

			// Only a name other than "layout" or "gridData" gets here; it raises an exception
			// naming the child and this type.
			throw new PatternInstanceException(String.Format("Child '{0}' not found in '{1}'.", childName, GetType()));
		}

		#endregion

		/// <summary>
		/// Returns the fixed text "List", whatever the content.
		/// </summary>
		public override string ToString()
		{
			return "List";
		}
	}

	#endregion

	#region DetailElement

	/// <summary>
	/// A detail panel. It is a single-record data source rather than a collection, and it owns an
	/// ordered set of sections.
	/// </summary>
	public class DetailElement : PanelElement, IDataView, IDataSource, IWorkWithDevicesInstanceElement
	{
		/// <summary>
		/// Recreated on every Initialize, so loading discards any sections that were added earlier.
		/// </summary>
		private SectionsElement m_Sections;

		#region IDataSource

		/// <summary>
		/// The data-source level is the owning LevelElement.
		/// </summary>
		LevelElement IDataSource.Level
		{
			get { return this.Parent; }
		}

		/// <summary>
		/// False, so SdtItemName is the only SDT name this source offers.
		/// </summary>
		bool IDataSource.IsCollection
		{
			get { return false; }
		}

		string IDataSource.SdtCollectionName
		{
			// Because the source is not a collection, asking for a collection SDT name always
			// throws.
			get { throw new InvalidOperationException(); }
		}

		string IDataSource.SdtItemName
		{
			get { return ObjectNames.Sdt(this); }
		}

		/// <summary>
		/// Through IDataSource a detail reports no selector and no selector parameters, even when
		/// the DataSelector properties copied in Clone are set.
		/// </summary>
		DataSelector IDataSource.DataSelector
		{
			get { return null; }
		}

		string IDataSource.DataSelectorParameters
		{
			get { return null; }
		}

		#endregion

		#region Constructors and initialization

		public DetailElement()
		{
			Initialize();
		}

		/// <summary>
		/// Creates a fresh sections container owned by this detail and named "sections", which
		/// matches the child node name used in serialization.
		/// </summary>
		public override void Initialize()
		{
			base.Initialize();
			this.m_Sections = new SectionsElement();
			this.m_Sections.Parent = this;
			this.m_Sections.ElementName = "sections";
		}

		#endregion

		#region Public members

		public LevelElement Parent
		{
			get { return (LevelElement)base.Parent; }
			internal set { base.Parent = value; }
		}

		public SectionsElement Sections
		{
			get { return m_Sections; }
		}

		/// <summary>
		/// Creates a section with default values, appends it, and returns it so the caller can fill
		/// it in.
		/// </summary>
		public SectionElement AddSection()
		{
			SectionElement section = new SectionElement();
			m_Sections.Add(section);
			return section;
		}

		/// <summary>
		/// Same as AddSection(), but the Code is set, which also marks it non-default so SaveTo
		/// writes it.
		/// </summary>
		public SectionElement AddSection(string code)
		{
			SectionElement section = new SectionElement(code);
			m_Sections.Add(section);
			return section;
		}

		/// <summary>
		/// Find a section by its code.
		/// </summary>
		/// <param name="code">The code of the section.</param>
		/// <returns>The requested SectionElement or null if it's not found.</returns>
		public SectionElement FindSection(string code)
		{
			// Compares codes with ==, which is an ordinal, case-sensitive string comparison.
			return Sections.Find(delegate(SectionElement sectionElement) { return sectionElement.Code == code; });
		}

		#endregion

		#region Serialization

		/// <summary>
		/// Loads a "Detail" node. Initialize empties the sections first, then each grandchild under
		/// a "sections" child is loaded as a SectionElement in node order.
		/// </summary>
		internal override void LoadFrom(PatternInstanceElement element)
		{
			InternalPath = element.InternalPath;
			if (element == null) throw new ArgumentNullException("element");
			if (element.Type != "Detail") throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", GetType().FullName, "Detail"));
			Initialize();
			base.LoadFrom(element);
			m_ElementName = element.Name;

			// Child nodes with any other name are skipped by the switch.
			foreach (PatternInstanceElement child in element.Children)
			{
				string name = child.Name;
				switch (name)
				{
					case "sections":
						// Each grandchild goes through SectionElement.LoadFrom, which throws
						// unless that node's Type is "Section".
						foreach (PatternInstanceElement sectionsChild in child.Children)
						{
							SectionElement sectionElement = new SectionElement();
							sectionElement.LoadFrom(sectionsChild);
							this.Sections.Add(sectionElement);
						}
						break;
				}
			}
		}

		/// <summary>
		/// Writes a "Detail" node, adding one "section" grandchild under "sections" for each
		/// section, in order.
		/// </summary>
		internal override void SaveTo(PatternInstanceElement element)
		{
			if (element == null) throw new ArgumentNullException("element");
			if (element.Type != "Detail") throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", GetType().FullName, "Detail"));
			element.Initialize();
			base.SaveTo(element);
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);

			if (m_Sections != null)
			{
				// The "sections" node is created only when at least one section exists. With zero
				// sections the loop below never runs, so the lookup by name never fails.
				if (m_Sections.Count > 0)
					element.Children.AddNewElement("sections");
				foreach (SectionElement sectionElement in this.Sections)
				{
					// Each section gets a new "section" node under the "sections" child, and that
					// node is then filled by the section itself.
					PatternInstanceElement sectionsChildElement = element.Children["sections"].Children.AddNewElement("section");
					sectionElement.SaveTo(sectionsChildElement);
				}
			}

			InternalPath = element.InternalPath;
			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}

		private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			if (!isAttDefault && (attValue != null))
				element.Attributes.SilentSetPropertyValue(attName, attValue);
		}

		#endregion

		#region Clone

		/// <summary>
		/// The clone starts with no Parent and gets new sections through Initialize, so the added
		/// section clones are its only sections.
		/// </summary>
		public DetailElement Clone()
		{
			DetailElement obj = new DetailElement();

			//IDataView members.
			obj.Caption = this.Caption;
			obj.Variables = this.Variables;
			obj.DataSelector = this.DataSelector;
			obj.DataSelectorParameters = this.DataSelectorParameters;
			obj.AutoRefreshTime = this.AutoRefreshTime;
			obj.Events = this.Events;
			obj.Rules = this.Rules;
			obj.Conditions = this.Conditions;
			obj.ShowAds = this.ShowAds;
			obj.AdsPosition = this.AdsPosition;
			obj.Share = this.Share;
			obj.PanelType = this.PanelType;

			//IDataView lists.
			foreach (LayoutElement layout in Layouts)
				obj.Layouts.Add(layout.Clone());
			// Layouts, GridDatas and then Sections are each rebuilt through every item's own
			// Clone.
			foreach (GridDataElement gridData in GridDatas)
				obj.GridDatas.Add(gridData.Clone());

			//DetailElement members.
			foreach (SectionElement section in Sections)
				obj.Sections.Add(section.Clone());

			return obj;
		}

		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
		{
			return Clone();
		}

		#endregion

		#region Path

		/// <summary>
		/// Works like ListElement's path walk, with an extra "sections" branch that consumes up to
		/// two segments.
		/// </summary>
		internal override object GetElement(List<string> path)
		{
			if (path.Count == 0)
				return this;

			//Get the first level child and delete it from path.
			string childName;
			int childIndex;
			WorkWithDevicesInstance.ParseChildPath(path[0], out childName, out childIndex);
			path.RemoveAt(0);

			switch (childName)
			{
				case "layout":
					if ((Layouts != null) && (childIndex >= 0) && (childIndex < Layouts.Count))
						return Layouts[childIndex].GetElement(path);
					return null;

				case "gridData":
					if ((GridDatas != null) && (childIndex >= 0) && (childIndex < GridDatas.Count))
						return GridDatas[childIndex].GetElement(path);
					return null;

				// Example: for the segments sections then section with index 1, the first segment
				// is removed above, the second is checked and removed, and the walk continues in
				// Sections[1].
				case "sections":
					// With nothing left after "sections", the container itself is the target.
					if (path.Count == 0)
						return Sections;
					//Now get the child and make the same thing...
					string sectionsChildName;
					int sectionsChildIndex;
					WorkWithDevicesInstance.ParseChildPath(path[0], out sectionsChildName, out sectionsChildIndex);
					// Only "section" is accepted below "sections". The error reports both names,
					// joined with a slash.
					if (sectionsChildName != "section")
						throw new PatternInstanceException(String.Format("Child '{0}' not found in '{1}'.", childName + "/" + sectionsChildName, GetType()));
					// The segment is removed only after its name has been checked, so a failed
					// lookup leaves it in the list.
					path.RemoveAt(0);
					if ((Sections != null) && (sectionsChildIndex >= 0) && (sectionsChildIndex < Sections.Count))
						return Sections[sectionsChildIndex].GetElement(path);
					return null;
			}

			// Names other than layout, gridData or sections end here with an exception.
			throw new PatternInstanceException(String.Format("Child '{0}' not found in '{1}'.", childName, GetType()));
		}

		#endregion

		/// <summary>
		/// Returns the fixed text "Detail".
		/// </summary>
		public override string ToString()
		{
			return "Detail";
		}
	}

	#endregion

	#region SectionElement

	/// <summary>
	/// One section of a detail panel. Each optional setting is kept with an IsDefault flag; a
	/// setter clears the flag, and only settings whose flag is cleared are written by SaveTo.
	/// </summary>
	public class SectionElement : PanelElement, IDataView, IDataSource, IWorkWithDevicesInstanceElement
	{
		/// <summary>
		/// Each m_Is...Default flag starts true in Initialize and becomes false once the paired
		/// value is set, either by a setter or by loading a node where the attribute is not
		/// default.
		/// </summary>
		private string m_Caption;
		private bool m_IsCaptionDefault;
		private string m_Code;
		private bool m_IsCodeDefault;
		private PatternThemeClassReference m_LinkClass;
		private bool m_IsLinkClassDefault;

		/// <summary>
		/// An image is held both as a resolved object and as a reference. The object may be null
		/// until first read, and the reference is what gets serialized.
		/// </summary>
		private Image m_Image;
		private KBObjectReference m_ImageReference;
		private bool m_IsImageDefault;

		private Image m_UnselectedImage;
		private KBObjectReference m_UnselectedImageReference;
		private bool m_IsUnselectedImageDefault;

		#region IDataSource

		/// <summary>
		/// A section's data level is its detail's LevelElement, reached through two parents, so a
		/// section with no parent detail throws here.
		/// </summary>
		LevelElement IDataSource.Level
		{
			get { return this.Parent.Parent; }
		}

		/// <summary>
		/// IsCollection is always false for a section, so this getter always throws
		/// InvalidOperationException.
		/// </summary>
		string IDataSource.SdtCollectionName
		{
			get
			{
				if (!((IDataSource)this).IsCollection)
					throw new InvalidOperationException();
				return ObjectNames.Sdt(this);
			}
		}

		/// <summary>
		/// Since IsCollection is false, this always returns ObjectNames.Sdt(this), not the item
		/// form.
		/// </summary>
		string IDataSource.SdtItemName
		{
			get
			{
				if (((IDataSource)this).IsCollection)
					return ObjectNames.SdtItem(this);
				else
					return ObjectNames.Sdt(this);
			}
		}

		bool IDataSource.IsCollection
		{
			get { return false; }
		}

		#endregion

		#region Constructors and initialization

		public SectionElement()
		{
			Initialize();
		}

		/// <summary>
		/// Setting Code through its property, rather than the field, marks it non-default so it is
		/// saved.
		/// </summary>
		public SectionElement(string code)
		{
			Initialize();
			Code = code;
		}

		/// <summary>
		/// Resets every setting to empty or null with its default flag true, so a freshly
		/// initialized section writes none of them.
		/// </summary>
		public override void Initialize()
		{
			base.Initialize();
			this.m_Caption = "";
			this.m_IsCaptionDefault = true;
			this.m_Code = "";
			this.m_IsCodeDefault = true;
			this.m_LinkClass = null;
			this.m_IsLinkClassDefault = true;
			this.m_Image = null;
			this.m_ImageReference = null;
			this.m_IsImageDefault = true;
			this.m_UnselectedImage = null;
			this.m_UnselectedImageReference = null;
			this.m_IsUnselectedImageDefault = true;
		}

		#endregion Constructors and initialization

		#region Public members

		/// <summary>
		/// Casts the base parent to DetailElement, so a section must sit under a detail for Parent
		/// and the data level to work.
		/// </summary>
		public DetailElement Parent
		{
			get { return (DetailElement)base.Parent; }
			internal set { base.Parent = value; }
		}

		/// <summary>
		/// Any assignment, including the same value or null, marks the caption non-default. SaveTo
		/// still skips a null value.
		/// </summary>
		public string Caption
		{
			get { return m_Caption; }
			set
			{
				m_Caption = value;
				m_IsCaptionDefault = false;
			}
		}

		public string Code
		{
			get { return m_Code; }
			set
			{
				m_Code = value;
				m_IsCodeDefault = false;
			}
		}

		public PatternThemeClassReference LinkClassReference
		{
			get { return m_LinkClass; }
			set
			{
				m_LinkClass = value;
				m_IsLinkClassDefault = false;
			}
		}

		/// <summary>
		/// A string view of LinkClassReference that converts through the instance model in both
		/// directions.
		/// </summary>
		public string LinkClass
		{
			// Reading with no link class gives an empty string rather than null.
			get { return m_LinkClass != null ? m_LinkClass.ToString(this.Instance.Model) : string.Empty; }
			set
			{
				// Assigning null is ignored: the previous link class and its default flag stay
				// unchanged.
				if (value != null)
				{
					m_LinkClass = new PatternThemeClassReference(this.Instance.Model, value);
					m_IsLinkClassDefault = false;
				}
			}
		}

		/// <summary>
		/// Reads resolve lazily. If only the reference is known, for example right after LoadFrom,
		/// the first read fetches the object from Instance.Model and caches it.
		/// </summary>
		public Image Image
		{
			get
			{
				if (m_Image == null && m_ImageReference != null)
					m_Image = (Image)m_ImageReference.GetKBObject(Instance.Model);
				return m_Image;
			}
			set
			{
				this.m_Image = value;
				// Setting null clears both the object and the reference, but still marks the image
				// non-default. SaveTo then writes nothing, because the reference is null.
				this.m_ImageReference = value != null ? new KBObjectReference(value) : null;
				this.m_IsImageDefault = false;
			}
		}

		/// <summary>
		/// Reads through Image, so it can trigger the lazy lookup; it is null when there is no
		/// image.
		/// </summary>
		public string ImageName
		{
			get
			{
				return (Image != null) ? Image.Name : null;
			}
		}

		public Image UnselectedImage
		{
			get
			{
				if (m_UnselectedImage == null && m_UnselectedImageReference != null)
					m_UnselectedImage = (Image)m_UnselectedImageReference.GetKBObject(Instance.Model);
				return m_UnselectedImage;
			}
			set
			{
				this.m_UnselectedImage = value;
				this.m_UnselectedImageReference = value != null ? new KBObjectReference(value) : null;
				this.m_IsUnselectedImageDefault = false;
			}
		}

		/// <summary>
		/// Same lazy lookup and null rule as ImageName, applied to the unselected image.
		/// </summary>
		public string UnselectedImageName
		{
			get
			{
				return (UnselectedImage != null) ? UnselectedImage.Name : null;
			}
		}

		#endregion Public members

		#region Serialization

		/// <summary>
		/// Loads a "Section" node. Each value is read together with whether the attribute is still
		/// at its default, so a later SaveTo writes back only what was set in the node.
		/// </summary>
		internal override void LoadFrom(PatternInstanceElement element)
		{
			InternalPath = element.InternalPath;
			if (element == null) throw new ArgumentNullException("element");
			if (element.Type != "Section") throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", GetType().FullName, "Section"));
			Initialize();
			base.LoadFrom(element);
			m_ElementName = element.Name;
			// Images are loaded only as references. The Image and UnselectedImage objects are
			// resolved on first read.
			m_Caption = element.Attributes.GetPropertyValue<String>("caption");
			m_IsCaptionDefault = element.Attributes.IsPropertyDefault("caption");
			m_Code = element.Attributes.GetPropertyValue<String>("code");
			m_IsCodeDefault = element.Attributes.IsPropertyDefault("code");
			m_LinkClass = element.Attributes.GetPropertyValue<PatternThemeClassReference>("linkClass");
			m_IsLinkClassDefault = element.Attributes.IsPropertyDefault("linkClass");
			m_ImageReference = element.Attributes.GetPropertyValue<KBObjectReference>("imageReference");
			m_IsImageDefault = element.Attributes.IsPropertyDefault("imageReference");
			m_UnselectedImageReference = element.Attributes.GetPropertyValue<KBObjectReference>("unselectedImageReference");
			m_IsUnselectedImageDefault = element.Attributes.IsPropertyDefault("unselectedImageReference");
		}

		/// <summary>
		/// Writes a "Section" node. Each attribute goes through SaveAttribute, so defaults and null
		/// values are left out of the node.
		/// </summary>
		internal override void SaveTo(PatternInstanceElement element)
		{
			if (element == null) throw new ArgumentNullException("element");
			if (element.Type != "Section") throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", GetType().FullName, "Section"));
			element.Initialize();
			base.SaveTo(element);
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);
			// Example: after new SectionElement("A"), only code "A" is written; caption "" keeps
			// its default flag and is skipped.
			SaveAttribute(element, "caption", m_Caption, m_IsCaptionDefault);
			SaveAttribute(element, "code", m_Code, m_IsCodeDefault);
			SaveAttribute(element, "linkClass", m_LinkClass, m_IsLinkClassDefault);
			SaveAttribute(element, "imageReference", m_ImageReference, m_IsImageDefault);
			SaveAttribute(element, "unselectedImageReference", m_UnselectedImageReference, m_IsUnselectedImageDefault);

			InternalPath = element.InternalPath;
			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}

		/// <summary>
		/// Writes the value only if it is non-default and not null; otherwise the node keeps the
		/// state set by element.Initialize.
		/// </summary>
		private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			if (!isAttDefault && (attValue != null))
				element.Attributes.SilentSetPropertyValue(attName, attValue);
		}

		#endregion

		#region Clone

		/// <summary>
		/// Builds a new section by assigning the panel properties, then the section settings
		/// through their setters, then cloning the layouts and grid data.
		/// </summary>
		public SectionElement Clone()
		{
			SectionElement obj = new SectionElement();

			//IDataView members.
			obj.Variables = this.Variables;
			obj.DataSelector = this.DataSelector;
			obj.DataSelectorParameters = this.DataSelectorParameters;
			obj.AutoRefreshTime = this.AutoRefreshTime;
			obj.Events = this.Events;
			obj.Rules = this.Rules;
			obj.Conditions = this.Conditions;
			obj.ShowAds = this.ShowAds;
			obj.AdsPosition = this.AdsPosition;
			obj.Share = this.Share;
			obj.PanelType = this.PanelType;

			//Detail section members.
			obj.Caption = this.Caption;
			obj.Code = this.Code;
			obj.LinkClassReference = this.LinkClassReference;
			// Reading Image and UnselectedImage here resolves them against this section's
			// Instance.Model. The setters then rebuild the references from the resolved objects.
			obj.Image = this.Image;
			obj.UnselectedImage = this.UnselectedImage;

			//IDataView lists.
			foreach (LayoutElement layout in Layouts)
				obj.Layouts.Add(layout.Clone());
			foreach (GridDataElement gridData in GridDatas)
				obj.GridDatas.Add(gridData.Clone());

			return obj;
		}

		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
		{
			return Clone();
		}

		#endregion

		#region Path

		/// <summary>
		/// Accepts only "layout" and "gridData" segments, consuming the first segment from the
		/// shared list as the other panels do.
		/// </summary>
		internal override object GetElement(List<string> path)
		{
			if (path.Count == 0)
				return this;

			//Get the first level child and delete it from path.
			string childName;
			int childIndex;
			WorkWithDevicesInstance.ParseChildPath(path[0], out childName, out childIndex);
			path.RemoveAt(0);

			switch (childName)
			{
				case "layout":
					if ((Layouts != null) && (childIndex >= 0) && (childIndex < Layouts.Count))
						return Layouts[childIndex].GetElement(path);
					return null;

				case "gridData":
					if ((GridDatas != null) && (childIndex >= 0) && (childIndex < GridDatas.Count))
						return GridDatas[childIndex].GetElement(path);
					return null;
			}

			throw new PatternInstanceException(String.Format("Child '{0}' not found in '{1}'.", childName, GetType()));
		}

		#endregion

		/// <summary>
		/// Includes the code, using the current culture; for example, Code "info" gives "Section
		/// (info)", and an empty code gives "Section ()".
		/// </summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.CurrentCulture, "Section ({0})", this.Code);
		}
	}

	#endregion
}
