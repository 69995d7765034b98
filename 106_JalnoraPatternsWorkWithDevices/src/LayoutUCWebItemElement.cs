/*
 * Represents one LayoutUCWebItem element, a user control identified by a numeric control type that
 * holds a collection of LayoutTableElement children, and copies it to and from a
 * PatternInstanceElement. Tables added to the collection by any route get this object as their
 * Parent through the ItemAdded handler. LoadFrom reads the control type, loads each child named
 * table, and only then looks up the control definition to read custom properties. SaveTo writes
 * the type and one table child per table in collection order, and GetElement resolves a path by
 * descending into the indexed table.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Common.Objects;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Common.Collections;
using Jalnora.Packages.Patterns;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWithDevices
{
	public class LayoutUCWebItemElement : IWorkWithDevicesInstanceElement
	{
		#region Constructor

		public LayoutUCWebItemElement()
		{
			Initialize();
		}

		/// <summary>
		/// Creates a new table collection and hooks ItemAdded on it. A reload through LoadFrom
		/// therefore starts with no tables, and the parent link keeps working for the new
		/// collection.
		/// </summary>
		public void Initialize()
        {

			m_ElementName = "<Unknown>";
		
		  
			m_GxControlType = 0;
			m_IsGxControlTypeDefault = true;


			m_Tables = new BaseCollection<LayoutTableElement>();			
			m_Tables.ItemAdded += new EventHandler<CollectionItemEventArgs<LayoutTableElement>>(Tables_ItemAdded);

		}
        #endregion

        #region Private static methods
        #endregion

        #region Private methods


        /// <summary>
        /// Looks up the control definition for GxControlType and reads custom properties against
        /// its property definitions, so it must run after gxControlType has been loaded.
        /// </summary>
        private void OnLoadedFrom(PatternInstanceElement element)
        {
				CaldaTro.Common.Services.ControlDefinition dynCtrlDef = CaldaTro.Common.Services.CalroRaServices.UserControlsManager.GetControlInfoById(this.GxControlType);
				m_CustomProps = LayoutDataItemElement.ReadCustomProperties(element, dynCtrlDef.GetPropertiesDefinition());

        }

        #endregion

        #region Public static methods
        #endregion

        #region Public properties

        public WorkWithDevicesInstance Instance
        {
            get { return Parent.Instance; }
        }

        public IWorkWithDevicesInstanceElement Parent
        {
            get { return m_Parent; }
            internal set { m_Parent = value; }
        }

        IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Parent
        {
            get { return Parent; }
        }


        internal string ElementName
        {
            get { return m_ElementName; }
        }


				/// <summary>
				/// Queries the user controls manager on every read and returns the name of the
				/// definition for the current GxControlType.
				/// </summary>
				public string ST_UserControlType
			{
				get{ CaldaTro.Common.Services.ControlDefinition ctrlInfo = CaldaTro.Common.Services.CalroRaServices.UserControlsManager.GetControlInfoById(this.GxControlType);
						return ctrlInfo.Name;}
			}
			
			
			string m_CustomProps;
			public string ST_CustomProperties { get { return m_CustomProps; } }
			

		public int GxControlType
        {
            get { return m_GxControlType; }
            set
            {
                m_GxControlType = value;
                m_IsGxControlTypeDefault = false;
            }
        }

		
		public IBaseCollection<LayoutTableElement> Tables
		{
			get
			{
				return m_Tables;
			}			
		}

		/// <summary>
		/// The table joins the collection, and the ItemAdded handler sets its Parent before it is
		/// returned.
		/// </summary>
		public LayoutTableElement AddLayoutTable()
		{
			LayoutTableElement table = new LayoutTableElement();
			m_Tables.Add(table);
			return table;
		}

        public LayoutTableElement AddLayoutTable(string id)
		{
            LayoutTableElement table = new LayoutTableElement(id);
			m_Tables.Add(table);
			return table;
		}
		
		public LayoutTableElement FindLayoutTable(string id)
        {
            return Tables.Find(delegate(LayoutTableElement layoutTableElement)
            {
                return layoutTableElement.Id == id;
            }
            );
        }

		/// <summary>
		/// Every route into the collection (AddLayoutTable, LoadFrom and Clone) passes through
		/// here, so each table's Parent is this item.
		/// </summary>
		void Tables_ItemAdded(object sender, CollectionItemEventArgs<LayoutTableElement> e)
		{
			e.Data.Parent = this;
		}			


        public string InternalPath
        {
            get { return m_InternalPath; }
            internal set { m_InternalPath = value; }
        }


        #endregion

        #region Internal methods

        /// <summary>
        /// Children whose name is not table are skipped. Tables are added in the order of the
        /// stored children, and that order is also the index GetElement uses.
        /// </summary>
        internal void LoadFrom(PatternInstanceElement element)
        {
            this.InternalPath = element.InternalPath;

			if (element == null)
                throw new ArgumentNullException("element");
            if (element.Type != "LayoutUCWebItem")
                throw new PatternInstanceException(String.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", this.GetType().FullName, "LayoutUCWebItem"));
            this.Initialize();


		   m_ElementName = element.Name;
		
			m_GxControlType = element.Attributes.GetPropertyValue<Int32>("gxControlType");
			m_IsGxControlTypeDefault = element.Attributes.IsPropertyDefault("gxControlType");

						
					foreach ( PatternInstanceElement childElement in element.Children)
					{
								
			  switch ( childElement.Name)
            {
				  case "table":       
						  LayoutTableElement layoutTable = new LayoutTableElement();
							layoutTable.LoadFrom(childElement); 
							this.Tables.Add(layoutTable);
						break;                    
			}
		}

            OnLoadedFrom(element);
                 
        }

        /// <summary>
        /// Each table gets its own new child element named table, added after the gxControlType
        /// attribute, so a reload rebuilds the same list in the same order.
        /// </summary>
        internal void SaveTo(PatternInstanceElement element)
        {
            if (element == null)
                throw new ArgumentNullException("element");
            if (element.Type != "LayoutUCWebItem")
                throw new PatternInstanceException(String.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", this.GetType().FullName, "LayoutUCWebItem"));

			element.Initialize();
			
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);

				 SaveAttribute(element, "gxControlType", m_GxControlType, m_IsGxControlTypeDefault);
						
				if (this.Tables != null)
				{

					foreach (LayoutTableElement table in this.Tables)
					{
						PatternInstanceElement childElement = element.Children.AddNewElement("table");

						table.SaveTo(childElement);
					}				
				}
                 
		
				this.InternalPath = element.InternalPath;
				
						
			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}

        private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
        {
            if (!isAttDefault && attValue != null)
                element.Attributes.SilentSetPropertyValue(attName, attValue);
        }
					
		/// <summary>
		/// Tables are cloned one by one and added to the copy's collection, so each cloned table
		/// gets the copy as its parent. GxControlType is marked non-default in the copy.
		/// </summary>
		public LayoutUCWebItemElement Clone()
		{

			 LayoutUCWebItemElement clonedItem = new LayoutUCWebItemElement();
			
			
			  clonedItem.GxControlType = this.GxControlType;
			
			
			foreach(LayoutTableElement table in this.Tables)
			{
				clonedItem.Tables.Add( table.Clone() );
			}			

			return clonedItem;

		}


        #endregion

        #region IWorkWithDevicesInstanceElement Members

        IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
        {
            return Clone();
        }


        #endregion

        #region Internal Methods

        /// <summary>
        /// The first path entry is split into a child name and an index and removed from the list,
        /// which the caller sees changed, before the rest is passed to the table. For example, with
        /// three tables, an entry naming table with index 1 continues in Tables[1], while an index
        /// of 3 or below 0 returns null instead of throwing. Unknown names throw
        /// PatternInstanceException.
        /// </summary>
        internal object GetElement(List<string> path)
        {
            if (path.Count == 0)
                return this;
            string childName;
        int childIndex;
            WorkWithDevicesInstance.ParseChildPath(path[0], out childName, out childIndex);
            path.RemoveAt(0);
            switch (childName)
            {
        
			case "table":
				if (this.Tables != null && childIndex >= 0 && childIndex < Tables.Count)
					return Tables[childIndex].GetElement(path);
				else
					return null;
			
            }
            throw new PatternInstanceException(String.Format("Child '{0}' not found in '{1}'.", childName, this.GetType()));
        }
        #endregion
        #region Overriden Methods

        public override string ToString()
        {
            // Always returns the fixed label UCWeb, whatever the control type.
            return "UCWeb";
        }

        #endregion

        #region Private Fields

		 
		protected string m_ElementName;
		
		
		private int m_GxControlType;
        private bool m_IsGxControlTypeDefault;
    
		private BaseCollection<LayoutTableElement> m_Tables;		
	
        private IWorkWithDevicesInstanceElement m_Parent;

		private string m_InternalPath;
        #endregion
    }
}
