/*
 * Holds the display settings of one LayoutTextblock element (control name, caption, auto-grow,
 * theme class, visibility, invisible mode and enabled state) and copies them to and from a
 * PatternInstanceElement. Every setting has a matching is-default flag. Setters clear it, LoadFrom
 * copies it from the attribute store, and SaveTo writes a setting only when its flag is clear and
 * its value is not null. LoadFrom resets through Initialize, reads every attribute, then reads
 * custom properties. Class and Instance go through Parent and need it to be set.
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
	public class LayoutTextblockElement : IWorkWithDevicesInstanceElement
	{
		#region Constructor

		public LayoutTextblockElement()
		{
			Initialize();
		}

		/// <summary>
		/// The defaults are an empty name and caption, no auto-grow, no class, visible, Keep Space
		/// and enabled. Each has its flag set, so SaveTo omits it.
		/// </summary>
		public void Initialize()
        {

			m_ElementName = "<Unknown>";
		
		  
			m_ControlName = "";
			m_IsControlNameDefault = true;

				
		
		  
			m_Caption = "";
			m_IsCaptionDefault = true;

				
		
		  
			m_AutoGrow = false;
			m_IsAutoGrowDefault = true;

				
		
		  
			m_Class = null;
			m_IsClassDefault = true;

				
		
		  
			m_Visible = true;
			m_IsVisibleDefault = true;

				
		
		  
			m_InvisibleMode = "Keep Space";
			m_IsInvisibleModeDefault = true;

				
		
		  
			m_Enabled = true;
			m_IsEnabledDefault = true;
		}
        #endregion

        #region Private static methods
        #endregion

        #region Private methods


        /// <summary>
        /// Fills ST_CustomProperties from the element once all attributes have been read.
        /// </summary>
        private void OnLoadedFrom(PatternInstanceElement element)
        {

				m_CustomProps = LayoutDataItemElement.ReadCustomProperties(element);

        }

        #endregion

        #region Public static methods

		/// <summary>
		/// Named values for InvisibleMode; KeepSpace is the value Initialize assigns. The
		/// InvisibleMode setter accepts any string and does not compare it with these.
		/// </summary>
		public static class InvisibleModeValue
        {
			public const string KeepSpace = "Keep Space";
			public const string CollapseSpace = "Collapse Space";
        }
			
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


		string m_CustomProps;
		public string ST_CustomProperties { get { return m_CustomProps; } }
			

		public string ControlName
        {
            get { return m_ControlName; }
            set
            {
                m_ControlName = value;
                m_IsControlNameDefault = false;
            }
        }

		public string Caption
        {
            get { return m_Caption; }
            set
            {
                m_Caption = value;
                m_IsCaptionDefault = false;
            }
        }

		/// <summary>
		/// A boxed boolean is never null, so after any assignment SaveTo always writes AutoGrow,
		/// even when it is set to false.
		/// </summary>
		public bool AutoGrow
        {
            get { return m_AutoGrow; }
            set
            {
                m_AutoGrow = value;
                m_IsAutoGrowDefault = false;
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
		/// Returns an empty string when no class is set. Assigning null leaves the reference and
		/// flag as they are, and any other value needs Parent in order to reach the model.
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

		/// <summary>
		/// Setting this to false or true marks it non-default, and it is then written under the
		/// lowercase key visible.
		/// </summary>
		public bool Visible
        {
            get { return m_Visible; }
            set
            {
                m_Visible = value;
                m_IsVisibleDefault = false;
            }
        }

		public string InvisibleMode
        {
            get { return m_InvisibleMode; }
            set
            {
                m_InvisibleMode = value;
                m_IsInvisibleModeDefault = false;
            }
        }

		public bool Enabled
        {
            get { return m_Enabled; }
            set
            {
                m_Enabled = value;
                m_IsEnabledDefault = false;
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
        /// Initialize runs before the reads so that no setting from an earlier load remains, and
        /// custom properties are read last. AutoGrow uses the key AutoGrow with a capital letter,
        /// while the other keys start in lowercase; SaveTo uses the same keys.
        /// </summary>
        internal void LoadFrom(PatternInstanceElement element)
        {
            this.InternalPath = element.InternalPath;

			if (element == null)
                throw new ArgumentNullException("element");
            if (element.Type != "LayoutTextblock")
                throw new PatternInstanceException(String.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", this.GetType().FullName, "LayoutTextblock"));
            this.Initialize();


		   m_ElementName = element.Name;
		
			m_ControlName = element.Attributes.GetPropertyValue<String>("controlName");
			m_IsControlNameDefault = element.Attributes.IsPropertyDefault("controlName");

			m_Caption = element.Attributes.GetPropertyValue<String>("caption");
			m_IsCaptionDefault = element.Attributes.IsPropertyDefault("caption");

			m_AutoGrow = element.Attributes.GetPropertyValue<Boolean>("AutoGrow");
			m_IsAutoGrowDefault = element.Attributes.IsPropertyDefault("AutoGrow");

			m_Class = element.Attributes.GetPropertyValue<Jalnora.Packages.Patterns.Specification.PatternThemeClassReference>("class");
			m_IsClassDefault = element.Attributes.IsPropertyDefault("class");

			m_Visible = element.Attributes.GetPropertyValue<Boolean>("visible");
			m_IsVisibleDefault = element.Attributes.IsPropertyDefault("visible");

			m_InvisibleMode = element.Attributes.GetPropertyValue<String>("invisibleMode");
			m_IsInvisibleModeDefault = element.Attributes.IsPropertyDefault("invisibleMode");

			m_Enabled = element.Attributes.GetPropertyValue<Boolean>("enabled");
			m_IsEnabledDefault = element.Attributes.IsPropertyDefault("enabled");

            OnLoadedFrom(element);
                 
        }

        /// <summary>
        /// Writes the seven settings into a freshly initialized element, each only if it is
        /// non-default. For example, if only Caption was assigned after construction, SaveTo writes
        /// just the caption attribute and omits the other six.
        /// </summary>
        internal void SaveTo(PatternInstanceElement element)
        {
            if (element == null)
                throw new ArgumentNullException("element");
            if (element.Type != "LayoutTextblock")
                throw new PatternInstanceException(String.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", this.GetType().FullName, "LayoutTextblock"));

			element.Initialize();
			
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);

				 SaveAttribute(element, "controlName", m_ControlName, m_IsControlNameDefault);
						
				 SaveAttribute(element, "caption", m_Caption, m_IsCaptionDefault);
						
				 SaveAttribute(element, "AutoGrow", m_AutoGrow, m_IsAutoGrowDefault);
						 
				 SaveAttribute(element, "class", m_Class, m_IsClassDefault);
						
				 SaveAttribute(element, "visible", m_Visible, m_IsVisibleDefault);
						
				 SaveAttribute(element, "invisibleMode", m_InvisibleMode, m_IsInvisibleModeDefault);
						
				 SaveAttribute(element, "enabled", m_Enabled, m_IsEnabledDefault);
                 
		
				this.InternalPath = element.InternalPath;
				
						
			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}

        /// <summary>
        /// The null check can only drop strings or a class reference, because boxed booleans always
        /// pass it.
        /// </summary>
        private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
        {
            if (!isAttDefault && attValue != null)
                element.Attributes.SilentSetPropertyValue(attName, attValue);
        }
					
		/// <summary>
		/// All seven settings go through the setters, so the copy marks each as non-default, and a
		/// SaveTo of the copy writes every non-null one, defaults included. The copy keeps no
		/// parent, element name or custom properties.
		/// </summary>
		public LayoutTextblockElement Clone()
		{

			 LayoutTextblockElement clonedItem = new LayoutTextblockElement();
			
			
			  clonedItem.ControlName = this.ControlName;  

			  clonedItem.Caption = this.Caption;  

			  clonedItem.AutoGrow = this.AutoGrow;  

			  clonedItem.ClassReference = this.ClassReference;  

			  clonedItem.Visible = this.Visible;  

			  clonedItem.InvisibleMode = this.InvisibleMode;  

			  clonedItem.Enabled = this.Enabled;  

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
        /// Textblocks have no children, so an empty path returns this object and any other path
        /// throws PatternInstanceException naming its first entry.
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
        /// Formats the control name with the current culture; an element that has not been loaded
        /// shows as an empty string.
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

		
		private string m_Caption;
		private bool m_IsCaptionDefault;

		
		private bool m_AutoGrow;
		private bool m_IsAutoGrowDefault;

		
		private Jalnora.Packages.Patterns.Specification.PatternThemeClassReference m_Class;
		private bool m_IsClassDefault;

		
		private bool m_Visible;
		private bool m_IsVisibleDefault;

		
		private string m_InvisibleMode;
		private bool m_IsInvisibleModeDefault;

		
		private bool m_Enabled;
		private bool m_IsEnabledDefault;
		

        private IWorkWithDevicesInstanceElement m_Parent;

		private string m_InternalPath;
        #endregion
    }
}
