/*
 * Keeps the text and theme class of one LayoutHyperLink element and moves them between this object
 * and a PatternInstanceElement. Each value carries a flag recording whether it is still the
 * default. The setters clear that flag, LoadFrom takes it from the stored attributes, and SaveTo
 * writes only the values whose flag is clear and that are not null. Instance and Class depend on
 * Parent being set.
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
	public class LayoutHyperLinkElement : IWorkWithDevicesInstanceElement
	{
		#region Constructor

		public LayoutHyperLinkElement()
		{
			Initialize();
		}

		/// <summary>
		/// Brings text and class back to their defaults with their flags set, and names the element
		/// &lt;Unknown&gt; until a load replaces the name.
		/// </summary>
		public void Initialize()
        {

			m_ElementName = "<Unknown>";
		
		  
			m_Text = "";
			m_IsTextDefault = true;

				
		
		  
			m_Class = null;
			m_IsClassDefault = true;

		}
        #endregion

        #region Private static methods
        #endregion

        #region Private methods


        /// <summary>
        /// Called as the last step of LoadFrom, after every attribute is in place; until then
        /// ST_CustomProperties is null.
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
        /// Needs Parent to be set; with a null Parent this throws a NullReferenceException.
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
		/// Setting Text marks it non-default so that SaveTo will store it, even when it is set to
		/// the empty string it already holds.
		/// </summary>
		public string Text
        {
            get { return m_Text; }
            set
            {
                m_Text = value;
                m_IsTextDefault = false;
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
		/// The getter returns an empty string when no class is set; otherwise it formats the
		/// reference with the instance's model. A null assignment changes nothing, not even the
		/// default flag.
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
        /// The element must be of type LayoutHyperLink; otherwise PatternInstanceException is
        /// thrown before Initialize runs. Values and their default flags come straight from the
        /// attribute store.
        /// </summary>
        internal void LoadFrom(PatternInstanceElement element)
        {
            this.InternalPath = element.InternalPath;

			if (element == null)
                throw new ArgumentNullException("element");
            if (element.Type != "LayoutHyperLink")
                throw new PatternInstanceException(String.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", this.GetType().FullName, "LayoutHyperLink"));
            this.Initialize();


		   m_ElementName = element.Name;
		
			m_Text = element.Attributes.GetPropertyValue<String>("text");
			m_IsTextDefault = element.Attributes.IsPropertyDefault("text");

			m_Class = element.Attributes.GetPropertyValue<Jalnora.Packages.Patterns.Specification.PatternThemeClassReference>("class");
			m_IsClassDefault = element.Attributes.IsPropertyDefault("class");

            OnLoadedFrom(element);
                 
        }

        /// <summary>
        /// Writes into a freshly initialized element. A value still flagged as default is left out
        /// of the element entirely, and InternalPath afterwards points at this target.
        /// </summary>
        internal void SaveTo(PatternInstanceElement element)
        {
            if (element == null)
                throw new ArgumentNullException("element");
            if (element.Type != "LayoutHyperLink")
                throw new PatternInstanceException(String.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", this.GetType().FullName, "LayoutHyperLink"));

			element.Initialize();
			
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);

				 SaveAttribute(element, "text", m_Text, m_IsTextDefault);
						 
				 SaveAttribute(element, "class", m_Class, m_IsClassDefault);
                 
		
				this.InternalPath = element.InternalPath;
				
						
			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}

        /// <summary>
        /// Drops the value when it is default or null, so a non-default text set to null is also
        /// left out.
        /// </summary>
        private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
        {
            if (!isAttDefault && attValue != null)
                element.Attributes.SilentSetPropertyValue(attName, attValue);
        }
					
		/// <summary>
		/// Text and class pass through the setters, so the copy treats both as explicitly set. The
		/// copy's ElementName stays &lt;Unknown&gt; and it has no parent.
		/// </summary>
		public LayoutHyperLinkElement Clone()
		{

			 LayoutHyperLinkElement clonedItem = new LayoutHyperLinkElement();
			
			
			  clonedItem.Text = this.Text;  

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
        /// Hyperlinks hold no child elements, so only an empty path resolves, to this object.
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
        /// Returns the stored element name, which is &lt;Unknown&gt; for an object not yet loaded,
        /// including a clone.
        /// </summary>
        public override string ToString()
        {
            return this.ElementName;
        }

        #endregion

        #region Private Fields

		 
		protected string m_ElementName;
		
		
		private string m_Text;
		private bool m_IsTextDefault;

		
		private Jalnora.Packages.Patterns.Specification.PatternThemeClassReference m_Class;
		private bool m_IsClassDefault;
		

        private IWorkWithDevicesInstanceElement m_Parent;

		private string m_InternalPath;
        #endregion
    }
}
