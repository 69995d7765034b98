/*
 * Holds the control name and theme class of one LayoutEmbeddedPage element and copies them to and
 * from a PatternInstanceElement. Each setting is paired with a flag telling whether it still holds
 * its default. Setters clear that flag, LoadFrom copies it from the stored attributes, and SaveTo
 * writes only the settings whose flag is clear. Class and Instance are reached through Parent, so
 * they need the element to be attached to a parent first.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Common.Objects;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Common.Collections;
using Jalnora.Packages.Patterns;
using Jalnora.Common.Properties;
using System.Globalization;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWithDevices
{
	public class LayoutEmbeddedPageElement : IWorkWithDevicesInstanceElement
	{
		#region Constructor

		public LayoutEmbeddedPageElement()
		{
			Initialize();
		}

		/// <summary>
		/// Resets each setting to its default and marks it as default. LoadFrom calls this first so
		/// that no setting from an earlier load survives.
		/// </summary>
		public void Initialize()
        {

			m_ElementName = "<Unknown>";
		
		  
			m_ControlName = "";
			m_IsControlNameDefault = true;

				
		
		  
			m_Class = null;
			m_IsClassDefault = true;

		}
        #endregion

        #region Private static methods
        #endregion

        #region Private methods


        /// <summary>
        /// Runs after the attributes are read. ST_CustomProperties returns null until this has run
        /// once.
        /// </summary>
        private void OnLoadedFrom(PatternInstanceElement element)
        {

				m_CustomProps = LayoutDataItemElement.ReadCustomProperties(element);

        }

        #endregion

        #region Public static methods
        #endregion

        #region Public properties

        /// <summary>
        /// Throws a NullReferenceException while Parent is still null.
        /// </summary>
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


		string m_CustomProps;
		public string ST_CustomProperties { get { return m_CustomProps; } }
			

		/// <summary>
		/// Any assignment clears the default flag, even one of an empty string, so SaveTo writes
		/// the value unless it is null.
		/// </summary>
		public string ControlName
        {
            get { return m_ControlName; }
            set
            {
                m_ControlName = value;
                m_IsControlNameDefault = false;
            }
        }

		public Jalnora.Packages.Patterns.Specification.PatternThemeClassReference ClassReference
        {
            get { return m_Class; }
            set
            {
                m_Class = value;
                m_IsClassDefault = false;
            }
        }

		/// <summary>
		/// Gives the text form of ClassReference, resolved against the instance's model, or an
		/// empty string when no class is set. Setting null is ignored; any other value builds a new
		/// reference and needs Parent to be set.
		/// </summary>
		public string Class
        {
          get
          {
             if (m_Class != null)
             {
               return m_Class.ToString(Instance.Model);
             }
             else
             {
               return string.Empty;
             }
          }
          set
          {
             if (value != null)
             {
                m_Class = new PatternThemeClassReference(Instance.Model, value);
                m_IsClassDefault = false;
             }
          }
        }

        public string InternalPath
        {
            get { return m_InternalPath; }
            internal set { m_InternalPath = value; }
        }


        #endregion

        #region Internal methods

        /// <summary>
        /// Checks the element type, resets through Initialize, then takes each value together with
        /// its is-default state from the attributes. Custom properties are read last.
        /// </summary>
        internal void LoadFrom(PatternInstanceElement element)
        {
            this.InternalPath = element.InternalPath;

			if (element == null)
                throw new ArgumentNullException("element");
            if (element.Type != "LayoutEmbeddedPage")
                throw new PatternInstanceException(String.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", this.GetType().FullName, "LayoutEmbeddedPage"));
            this.Initialize();


		   m_ElementName = element.Name;
		
			m_ControlName = element.Attributes.GetPropertyValue<String>("controlName");
			m_IsControlNameDefault = element.Attributes.IsPropertyDefault("controlName");

			m_Class = element.Attributes.GetPropertyValue<Jalnora.Packages.Patterns.Specification.PatternThemeClassReference>("class");
			m_IsClassDefault = element.Attributes.IsPropertyDefault("class");

            OnLoadedFrom(element);
                 
        }

        /// <summary>
        /// Clears the target element, then writes only the non-default settings while the
        /// PatternInstanceElementIsSerializing flag is set. An object that was loaded and left
        /// unchanged therefore writes back no controlName or class attribute.
        /// </summary>
        internal void SaveTo(PatternInstanceElement element)
        {
            if (element == null)
                throw new ArgumentNullException("element");
            if (element.Type != "LayoutEmbeddedPage")
                throw new PatternInstanceException(String.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", this.GetType().FullName, "LayoutEmbeddedPage"));

			element.Initialize();
			
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);

				 SaveAttribute(element, "controlName", m_ControlName, m_IsControlNameDefault);
						 
				 SaveAttribute(element, "class", m_Class, m_IsClassDefault);
                 
		
				this.InternalPath = element.InternalPath;
				
						
			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}

        /// <summary>
        /// For example, the empty ControlName set by Initialize is skipped, but the same empty
        /// string assigned through the property is written.
        /// </summary>
        private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
        {
            if (!isAttDefault && attValue != null)
                element.Attributes.SilentSetPropertyValue(attName, attValue);
        }
					
		/// <summary>
		/// Copies through the setters, so the copy marks both settings as non-default even if they
		/// were defaults here. The copy gets no parent, element name or custom properties.
		/// </summary>
		public LayoutEmbeddedPageElement Clone()
		{

			 LayoutEmbeddedPageElement clonedItem = new LayoutEmbeddedPageElement();
			
			
			  clonedItem.ControlName = this.ControlName;  

			  clonedItem.ClassReference = this.ClassReference;  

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
        /// There are no children, so an empty path returns this and any other path throws. A path
        /// of x raises Child 'x' not found.
        /// </summary>
        internal object GetElement(List<string> path)
        {
            if (path.Count == 0)
                return this;
            string childName = path[0];
            throw new PatternInstanceException(String.Format("Child '{0}' not found in '{1}'.", childName, this.GetType()));
        }
        #endregion
        #region Overriden Methods

        /// <summary>
        /// An element that has not been loaded shows as an empty string.
        /// </summary>
        public override string ToString()
        {
            return String.Format(CultureInfo.CurrentCulture, "{0}", this.ControlName);
        }

        #endregion

        #region Private Fields

		 
		protected string m_ElementName;
		
		
		private string m_ControlName;
		private bool m_IsControlNameDefault;

		
		private Jalnora.Packages.Patterns.Specification.PatternThemeClassReference m_Class;
		private bool m_IsClassDefault;
		

        private IWorkWithDevicesInstanceElement m_Parent;

		private string m_InternalPath;
        #endregion
    }
}
