/*
 * Holds one panel of a work-with-devices pattern instance: its caption, data selector, ads, panel
 * type and other attributes, plus child layout and grid-data collections. Each attribute pairs a
 * value field with an IsDefault flag. Initialize sets both, property setters clear the flag, and
 * LoadFrom copies value and flag from a PatternInstanceElement. SaveTo writes back only attributes
 * whose flag is clear and whose value is non-null. Children join through the collections'
 * ItemAdded handlers, which point their Parent at this panel, so Instance and the lazily resolved
 * DataSelector can walk up the Parent chain. GetElement follows a settings-editor path down into
 * layouts and grid data.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Language;
using CaldaTro.Common.Parts;
using Jalnora.Packages.Patterns.Objects;
using CaldaTro.Common.Objects.Patterns;
using Jalnora.Common;
using Jalnora.Common.Collections;
using Jalnora.Common.ComponentModel.InfoTip;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Properties;
using System.Windows.Forms;
using System.ComponentModel.Design;
using Jalnora.Architecture.Common.Packaging;
using System.Design;
using Jalnora.Common.ComponentModel;
using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Forms;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
using Jalnora.Packages.Patterns.Discovery;
using Jalnora.Common.Helpers.Discovery;
using Jalnora.Common.Helpers.Patterns;
using CaldaTro.Common.CustomTypes;
using Jalnora.Common.Framework.Selection;

namespace Jalnora.Patterns.WorkWithDevices
{
	/// <summary>
	/// Panel. Contains information such as Caption, DataSelector and child layouts
	/// </summary>
	public class PanelElement : IWorkWithDevicesInstanceElement
	{
		public PanelElement()
		{
			// Initialize must run here because the Layouts and GridDatas collections, and their
			// ItemAdded wiring, exist only after it.
			Initialize();
		}

        /// <summary>
        /// Clears the arrays
        /// </summary>
        public virtual void Initialize()
        {
            this.m_ElementName = "<Unknown>";
            this.m_Caption = "";
            this.m_IsCaptionDefault = true;
            this.m_Variables = null;
            this.m_IsVariablesDefault = true;
            this.m_DataSelector = null;
            this.m_DataSelectorReference = null;
            this.m_IsDataSelectorDefault = true;
            this.m_DataSelectorParameters = "";
            this.m_IsDataSelectorParametersDefault = true;
            this.m_AutoRefreshTime = 0;
            this.m_IsAutoRefreshTimeDefault = true;
            this.m_Events = "";
            this.m_IsEventsDefault = true;
            this.m_Rules = "";
            this.m_IsRulesDefault = true;
            this.m_Conditions = "";
            this.m_IsConditionsDefault = true;
            this.m_ShowAds = true;
            this.m_IsShowAdsDefault = true;
            this.m_AdsPosition = "Bottom";
            this.m_IsAdsPositionDefault = true;
            this.m_Share = "";
            this.m_IsShareDefault = true;
            // The starting values match AdsPositionValue.Bottom and PanelTypeValue.SD, declared at
            // the end of the class.
            this.m_PanelType = "SD";
            this.m_IsPanelTypeDefault = true;
            this.m_Layouts = new BaseCollection<LayoutElement>();
            // This subscription is what links every added layout back to this panel; a collection
            // replaced without it would leave added children with no Parent set.
            this.m_Layouts.ItemAdded += new EventHandler<CollectionItemEventArgs<LayoutElement>>(Layouts_ItemAdded);
            this.m_GridDatas = new BaseCollection<GridDataElement>();
            this.m_GridDatas.ItemAdded += new EventHandler<CollectionItemEventArgs<GridDataElement>>(GridDatas_ItemAdded);

        }

		public WorkWithDevicesInstance Instance
		{
			// Resolved through the parent chain, so a panel with no Parent throws
			// NullReferenceException here; the DataSelector getter depends on this.
			get { return Parent.Instance; }
		}

		/// <summary>
		/// Assigned through the internal setter by code that owns this panel; no member of this
		/// class sets it on itself.
		/// </summary>
		private IWorkWithDevicesInstanceElement m_Parent;

		public IWorkWithDevicesInstanceElement Parent
		{
			get { return m_Parent; }
			internal set { m_Parent = value; }
		}

		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Parent
		{
			get { return Parent; }
		}

        /// <summary>
        /// Stays "&lt;Unknown&gt;" until LoadFrom copies the source element's name; Clone does not
        /// copy it, and ToString returns it.
        /// </summary>
        protected string m_ElementName = null;

		internal string ElementName
		{
			get { return m_ElementName; }
		}


        String m_Caption;
        /// <summary>
        /// Each Is...Default flag records that the matching value was never set. Every setter
        /// clears it, even when the new value equals the starting one, and SaveTo skips attributes
        /// whose flag is still set.
        /// </summary>
        bool m_IsCaptionDefault;

        public string Caption
        {
            get { return m_Caption; }
            set { m_Caption = value; m_IsCaptionDefault = false; }
        }

        VariablesType m_Variables;
        bool m_IsVariablesDefault;

        public VariablesType Variables
        {
            get { return m_Variables; }
            set { m_Variables = value; m_IsVariablesDefault = false; }
        }
        

        DataSelector m_DataSelector;
        /// <summary>
        /// The selector is kept both as an object and as a reference; LoadFrom fills only the
        /// reference, leaving the object to be resolved on first read.
        /// </summary>
        KBObjectReference m_DataSelectorReference;
        bool m_IsDataSelectorDefault;

        public DataSelector DataSelector
        {
            get
            {
                // Lazy resolution: after LoadFrom only the reference is known, so the first read
                // fetches the object from the instance's model and caches it in m_DataSelector.
                // This needs Parent to be set, since Instance walks up through it.
                if (m_DataSelector == null && m_DataSelectorReference != null)
                {
                    m_DataSelector = (DataSelector)m_DataSelectorReference.GetKBObject(Instance.Model);
                }
                return m_DataSelector;
            }
            set 
            { 
                m_DataSelector = value;
                // Keeping the reference in step matters because SaveTo writes the reference, not
                // the object. Assigning null clears both, so SaveAttribute writes nothing for this
                // attribute even though the default flag is cleared.
                m_DataSelectorReference = value != null ? new KBObjectReference(value) : null;
                m_IsDataSelectorDefault = false;
            }
        }

        public string DataSelectorName
        {
            get
            {
                // Reads DataSelector, so it can trigger the lazy resolution above; returns null
                // when no selector is set or resolved.
                return (DataSelector != null) ? DataSelector.Name : null;
            }
        }


        String m_DataSelectorParameters;
        bool m_IsDataSelectorParametersDefault;

        public string DataSelectorParameters
        {
            get { return m_DataSelectorParameters; }
            set { m_DataSelectorParameters = value; m_IsDataSelectorParametersDefault = false; }
        }


        Int32 m_AutoRefreshTime;
        bool m_IsAutoRefreshTimeDefault;

        public int AutoRefreshTime
        {
            get { return m_AutoRefreshTime; }
            // No range check: zero, which Initialize sets, and negative values are stored as
            // given.
            set { m_AutoRefreshTime = value; m_IsAutoRefreshTimeDefault = false; }
        }
        

        String m_Events;
        bool m_IsEventsDefault;

        public string Events
        {
            get { return m_Events; }
            set { m_Events = value; m_IsEventsDefault = false; }
        }

        String m_Rules;
        bool m_IsRulesDefault;

        public string Rules
        {
            get { return m_Rules; }
            set { m_Rules = value; m_IsRulesDefault = false; }
        }

        String m_Conditions;
        bool m_IsConditionsDefault;

        public string Conditions
        {
            get { return m_Conditions; }
            set { m_Conditions = value; m_IsConditionsDefault = false; }
        }


        Boolean m_ShowAds;
        bool m_IsShowAdsDefault;

        public bool ShowAds
        {
            get { return m_ShowAds; }
            set { m_ShowAds = value; m_IsShowAdsDefault = false; }
        }

        String m_AdsPosition;
        bool m_IsAdsPositionDefault;

        public string AdsPosition
        {
            get { return m_AdsPosition; }
            set { m_AdsPosition = value; m_IsAdsPositionDefault = false; }
        }
        
        

        String m_Share;
        bool m_IsShareDefault;

        public string Share
        {
            get { return m_Share; }
            set { m_Share = value; m_IsShareDefault = false; }
        }
        
        

        String m_PanelType;
        bool m_IsPanelTypeDefault;

        public string PanelType
        {
            get { return m_PanelType; }
            set { m_PanelType = value; m_IsPanelTypeDefault = false; }
        }
        
        

		BaseCollection<LayoutElement> m_Layouts;
		public IBaseCollection<LayoutElement> Layouts
		{
			get { return m_Layouts; }
		}

		BaseCollection<GridDataElement> m_GridDatas;
		public IBaseCollection<GridDataElement> GridDatas
		{
			get { return m_GridDatas; }
		}

        public LayoutElement AddLayout()
		{
			// Adding through m_Layouts raises ItemAdded, whose handler sets the new layout's
			// Parent before it is returned.
			LayoutElement layoutElement = new WorkWithDevices.LayoutElement();
			m_Layouts.Add(layoutElement);
			return layoutElement;
		}

        public LayoutElement AddLayout(string id)
		{
			LayoutElement layoutElement = new WorkWithDevices.LayoutElement(id);
			m_Layouts.Add(layoutElement);
			return layoutElement;
		}

        public LayoutElement FindLayout(string id)
		{
            // Compares Id with string ==, so matching is case-sensitive, and a null id matches a
            // layout whose Id is null.
            return Layouts.Find(delegate(LayoutElement layoutElement) { return layoutElement.Id == id; });
		}

		private void Layouts_ItemAdded(object sender, CollectionItemEventArgs<LayoutElement> e)
		{
			// Runs for layouts added through this panel's collection, including those added by
			// LoadFrom and Clone, so each reports this panel as its Parent.
			e.Data.Parent = this;
		}



		public GridDataElement AddGridData()
		{
			GridDataElement gridDataElement = new WorkWithDevices.GridDataElement();
			m_GridDatas.Add(gridDataElement);
			return gridDataElement;
		}

		public GridDataElement AddGridData(string name)
		{
			GridDataElement gridDataElement = new WorkWithDevices.GridDataElement(name);
			m_GridDatas.Add(gridDataElement);
			return gridDataElement;
		}

		public GridDataElement FindGridData(string name)
		{
            // Same matching rule as FindLayout, applied to Name.
            return GridDatas.Find(delegate(GridDataElement gridDataElement) { return gridDataElement.Name == name; });
		}

		private void GridDatas_ItemAdded(object sender, CollectionItemEventArgs<GridDataElement> e)
		{
			e.Data.Parent = this;
        }

        #region Internal read-write

        /// <summary>
        /// Path of the PatternInstanceElement this panel was last loaded from or saved to.
        /// </summary>
        string m_InternalPath;
        public string InternalPath
        {
            get { return m_InternalPath; }
            internal set { m_InternalPath = value; }
        }

        /// <summary>
        /// Rebuilds the panel from a stored element. Initialize first discards current values and
        /// children. Each attribute value and its default flag are then copied straight into the
        /// fields, bypassing the setters so that the stored default flags are kept.
        /// </summary>
        internal virtual void LoadFrom(PatternInstanceElement element)
		{
            InternalPath = element.InternalPath;
			if (element == null)
				throw new System.ArgumentNullException("element");

			Initialize();

			// Element name
			m_ElementName = element.Name;

			// Attributes read
            m_Caption = element.Attributes.GetPropertyValue<String>("caption");
            m_IsCaptionDefault = element.Attributes.IsPropertyDefault("caption");            
            m_Variables = element.Attributes.GetPropertyValue<VariablesType>("variables");
            m_IsVariablesDefault = element.Attributes.IsPropertyDefault("variables");
            m_DataSelectorReference = element.Attributes.GetPropertyValue<KBObjectReference>("dataSelectorReference");
            // The value and its default flag are both read from "dataSelectorReference", the
            // attribute name the saving code writes.
            m_IsDataSelectorDefault = element.Attributes.IsPropertyDefault("dataSelectorReference");
            m_DataSelectorParameters = element.Attributes.GetPropertyValue<String>("dataSelectorParameters");
            m_IsDataSelectorParametersDefault = element.Attributes.IsPropertyDefault("dataSelectorParameters");
            m_AutoRefreshTime = element.Attributes.GetPropertyValue<Int32>("autoRefreshTime");
            m_IsAutoRefreshTimeDefault = element.Attributes.IsPropertyDefault("autoRefreshTime");
            m_Events = element.Attributes.GetPropertyValue<String>("events");
            m_IsEventsDefault = element.Attributes.IsPropertyDefault("events");
            m_Rules = element.Attributes.GetPropertyValue<String>("rules");
            m_IsRulesDefault = element.Attributes.IsPropertyDefault("rules");
            m_Conditions = element.Attributes.GetPropertyValue<String>("conditions");
            m_IsConditionsDefault = element.Attributes.IsPropertyDefault("conditions");
            m_ShowAds = element.Attributes.GetPropertyValue<Boolean>("showAds");
            m_IsShowAdsDefault = element.Attributes.IsPropertyDefault("showAds");
            m_AdsPosition = element.Attributes.GetPropertyValue<String>("adsPosition");
            m_IsAdsPositionDefault = element.Attributes.IsPropertyDefault("adsPosition");
            m_Share = element.Attributes.GetPropertyValue<String>("share");
            m_IsShareDefault = element.Attributes.IsPropertyDefault("share");
            m_PanelType = element.Attributes.GetPropertyValue<String>("PanelType");
            m_IsPanelTypeDefault = element.Attributes.IsPropertyDefault("PanelType");

			// Read child objects.
			foreach (PatternInstanceElement childElement in element.Children)
			{
				// Only children named "layout" and "gridData" are read, and any other child is
				// ignored. Each child is loaded before being added, and adding it sets its Parent
				// to this panel.
				switch (childElement.Name)
				{
                    case "layout":
						{
							LayoutElement layoutElement = new WorkWithDevices.LayoutElement();
							layoutElement.LoadFrom(childElement);
							this.Layouts.Add(layoutElement);
						}
						break;

                    case "gridData":
						{
							GridDataElement gridDataElement = new WorkWithDevices.GridDataElement();
							gridDataElement.LoadFrom(childElement);
							this.GridDatas.Add(gridDataElement);
						}
						break;

					default:
						break;
				}
			}
		}

		/// <summary>
		/// Writes the panel back into element, which is first reset by element.Initialize so
		/// previously saved children are not duplicated. The serializing marker is set before the
		/// attribute writes and reset at the end.
		/// </summary>
		internal virtual void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
				throw new System.ArgumentNullException("element");

			// First, clear out any existing child elements.
			element.Initialize();

			// Attributes saving
            element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);
            // Each call writes independently, and only non-default, non-null values are stored, so
            // an attribute never set after Initialize or loaded as default is not written at all.
            SaveAttribute(element, "caption", m_Caption, m_IsCaptionDefault);
            SaveAttribute(element, "variables", m_Variables, m_IsVariablesDefault);
            SaveAttribute(element, "dataSelectorReference", m_DataSelectorReference, m_IsDataSelectorDefault);
            SaveAttribute(element, "dataSelectorParameters", m_DataSelectorParameters, m_IsDataSelectorParametersDefault);
            SaveAttribute(element, "autoRefreshTime", m_AutoRefreshTime, m_IsAutoRefreshTimeDefault);
            SaveAttribute(element, "events", m_Events, m_IsEventsDefault);
            SaveAttribute(element, "rules", m_Rules, m_IsRulesDefault);
            SaveAttribute(element, "conditions", m_Conditions, m_IsConditionsDefault);
            SaveAttribute(element, "showAds", m_ShowAds, m_IsShowAdsDefault);
            SaveAttribute(element, "adsPosition", m_AdsPosition, m_IsAdsPositionDefault);
            SaveAttribute(element, "share", m_Share, m_IsShareDefault);
            SaveAttribute(element, "PanelType", m_PanelType, m_IsPanelTypeDefault);

			// Save child objects.
			if (m_Layouts != null)
			{
				// One new "layout" child element per layout, in collection order.
				foreach (LayoutElement layoutElement in Layouts)
				{
					PatternInstanceElement childElement_;
					childElement_ = element.Children.AddNewElement("layout");
					layoutElement.SaveTo(childElement_);
				}
			}

			if (m_GridDatas != null)
			{
				foreach (GridDataElement gridDataElement in GridDatas)
				{
					PatternInstanceElement childElement_;
					childElement_ = element.Children.AddNewElement("gridData");
					gridDataElement.SaveTo(childElement_);
				}
			}

			InternalPath = element.InternalPath;
            element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
        }

        /// <summary>
        /// Example: Caption set to "" through the setter is written, since "" is non-null and the
        /// flag is clear. After Initialize alone the same "" is skipped, because the flag is still
        /// set.
        /// </summary>
        void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			if (!isAttDefault && attValue != null)
				element.Attributes.SilentSetPropertyValue(attName, attValue);
		}

        #endregion

        /// <summary>
        /// Copies through the public setters, so every default flag on the clone ends up cleared,
        /// and a later SaveTo writes all non-null attributes, including ones that were default in
        /// the source. ElementName, Parent and InternalPath are not copied. Reading
        /// this.DataSelector can resolve the reference, so a source that holds only a reference
        /// needs a Parent.
        /// </summary>
        public PanelElement Clone()
        {
            PanelElement clone = new PanelElement();

            clone.Caption = this.Caption;
            clone.Variables = this.Variables;
            clone.DataSelector = this.DataSelector;
            clone.DataSelectorParameters = this.DataSelectorParameters;
            clone.AutoRefreshTime = this.AutoRefreshTime;
            clone.Events = this.Events;
            clone.Rules = this.Rules;
            clone.Conditions = this.Conditions;
            clone.ShowAds = this.ShowAds;
            clone.AdsPosition = this.AdsPosition;
            clone.Share = this.Share;
            clone.PanelType = this.PanelType;
            // Children are cloned and added to the clone's collections, whose ItemAdded handlers
            // set their Parent to the clone.
            foreach (LayoutElement layout in this.Layouts)
            {
                clone.Layouts.Add(layout.Clone());
            }

            foreach (GridDataElement gridData in this.GridDatas)
            {
                clone.GridDatas.Add(gridData.Clone());
            }

            return clone;
        }

		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
		{
			return Clone();
        }


        #region Path methods (for the settings editor)

        /// <summary>
        /// Recursively fetches elements from the pattern, using the path of the element.
        /// </summary>
        internal virtual object GetElement(List<string> path)
		{
			// An empty path means this panel itself is the target. The list is consumed from the
			// front, so the caller's list is changed.
			if (path.Count == 0)
				return this;

			string childName;
			int childIndex;
			// Splits the first segment into a child name and an index, which is used below as a
			// zero-based position.
			WorkWithDevicesInstance.ParseChildPath(path[0], out childName, out childIndex);
			path.RemoveAt(0);

			switch (childName)
			{
				case "layout":
					// An index out of range returns null instead of throwing; only an unknown
					// child name reaches the exception below.
					if (Layouts != null && childIndex >= 0 && childIndex < Layouts.Count)
						return Layouts[childIndex].GetElement(path);
					return null;

				case "gridData":
					if (GridDatas != null && childIndex >= 0 && childIndex < GridDatas.Count)
						return GridDatas[childIndex].GetElement(path);
					return null;

			}

			throw new Packages.Patterns.PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childName, GetType()));
		}

		#endregion

		/// <summary>
		/// Returns "&lt;Unknown&gt;" unless LoadFrom has set the element name.
		/// </summary>
		public override string ToString()
		{
            return ElementName;
        }

        /// <summary>
        /// Known AdsPosition strings; the AdsPosition property itself accepts any string.
        /// </summary>
        public static class AdsPositionValue
        {
            public const string Top = "Top";
            public const string Bottom = "Bottom";
        }

        /// <summary>
        /// Known PanelType strings; SD is the one Initialize uses.
        /// </summary>
        public static class PanelTypeValue
        {
            public const string SD = "SD";
            public const string Web = "Web";
        }

  }

}
