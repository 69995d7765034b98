/*
 * Represents a link entry in a dashboard items list. It adds a Link target and a LinkType to the
 * common item data of BaseItemElement. Each of the two values has a flag that is true while the
 * value holds its Initialize default and becomes false on any assignment through its setter.
 * LoadFrom takes both values and flags from the pattern element, and SaveTo writes a value only
 * when its flag is false and the value is not null. ItemsElement creates, saves and parents these
 * entries.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Reflection;
using Jalnora.Common.Helpers.Interfaces;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns;
using System.Globalization;
using Jalnora.Common.Collections;

#pragma warning disable 1591

namespace Jalnora.Patterns.Dashboard
{
	public class LinkElement : BaseItemElement, IDashboardInstanceElement
	{
        public LinkElement()
        {
            Initialize();
        }

        public LinkElement(string name)
        {
            Initialize();
            this.Name = name;
        }

        /// <summary>
        /// Link defaults to an empty string and LinkType to Page, both marked as default. A fresh
        /// link therefore saves neither attribute.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();

            m_Link = "";
            m_IsLinkDefault = true;
            m_LinkType = LinkTypeValue.Page;
            m_IsLinkTypeDefault = true;

        }

        /// <summary>
        /// Hides the base Parent with an ItemsElement-typed view over the same stored value.
        /// Reading it throws an invalid cast if the base parent is some other type.
        /// </summary>
        new public ItemsElement Parent
        {
            get { return (ItemsElement)base.Parent; }
            internal set { base.Parent = value; }
        }

        #region Serializacion de Objetos

        /// <summary>
        /// Loads the specific structure of the object form the Element.
        /// </summary>
        internal override void LoadFrom(PatternInstanceElement element)
        {
            this.InternalPath = element.InternalPath;
            if (element == null)
                throw new ArgumentNullException("element");

            // Only elements of the Link type are accepted. Other types throw before anything is
            // read.
            if (element.Type != InstanceElements.Link)
                throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", GetType().FullName, InstanceElements.Link));

            Initialize();
            base.LoadFrom(element);

            m_ElementName = element.Name;

            // Values and default flags are read as pairs, so an attribute the element reports as
            // default is not written back on the next save.
            m_Link = element.Attributes.GetPropertyValue<string>("Link");
            m_IsLinkDefault = element.Attributes.IsPropertyDefault("Link");

            m_LinkType = element.Attributes.GetPropertyValue<string>("LinkType");
            m_IsLinkTypeDefault = element.Attributes.IsPropertyDefault("LinkType");

        }

        /// <summary>
        /// Saves the object's structure to the element provided.
        /// </summary>
        internal override void SaveTo(PatternInstanceElement element)
        {
            if (element == null)
                throw new ArgumentNullException("element");

            if (element.Type != InstanceElements.Link)
                throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", GetType().FullName, InstanceElements.Link));


            element.Initialize();

            // Base item data is written first. The two link attributes follow while the
            // serializing flag is set, and the flag is cleared at the end.
            base.SaveTo(element);

            #region Do not modify this region

            element.Attributes.SilentSetPropertyValue(Constants.PatternInstanceElementIsSerializing, true);

            SaveAttribute(element, "Link", m_Link, m_IsLinkDefault);
            SaveAttribute(element, "LinkType", m_LinkType, m_IsLinkTypeDefault);

            this.InternalPath = element.InternalPath;
            element.Attributes.SilentResetProperty(Constants.PatternInstanceElementIsSerializing);
            #endregion Do not modify this region
        }

        /// <summary>
        /// Skips any value still at its default or null. For example, a link with only Link
        /// assigned writes Link and leaves LinkType out.
        /// </summary>
        private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
        {
            if (isAttDefault == false && attValue != null)
                element.Attributes.SilentSetPropertyValue(attName, attValue);
        }

        #region Definicion y Acceso a los Atributos

        string m_Link;
        bool m_IsLinkDefault;
        string m_LinkType;
        bool m_IsLinkTypeDefault;
        public string Link
        {
            get
            {
                return m_Link;
            }
            set
            {
                m_Link = value;
                // Any assignment clears the default flag, even one that sets the same value or an
                // empty string. After that, the value is saved explicitly.
                m_IsLinkDefault = false;
            }
        }
        public string LinkType
        {
            get
            {
                return m_LinkType;
            }

            set
            {
                m_LinkType = value;
                m_IsLinkTypeDefault = false;
            }
        }

        /// <summary>
        /// Named values for LinkType. Page is the value Initialize starts with.
        /// </summary>
        public static class LinkTypeValue
        {
            public const string Page = "Page";
            public const string Feed = "Feed";
        }

        #endregion

        #endregion

        #region Clone

        /// <summary>
        /// Link and LinkType go through their setters, so the copy's default flags are false. Its
        /// next SaveTo writes both values unless they are null.
        /// </summary>
        public LinkElement Clone()
        {
            return new LinkElement()
            {
                Name = this.Name,
                Description = this.Description,
                Image = this.Image,
                ClassReference = this.ClassReference,
                Link = this.Link,
                LinkType = this.LinkType,
            };
        }

        IDashboardInstanceElement IDashboardInstanceElement.Clone()
        {
            return Clone();
        }
        /// <summary>
        /// A link has no children. An empty path resolves to this object, and any remaining segment
        /// throws, naming that segment.
        /// </summary>
        internal override object GetElement(List<string> path)
        {
            if (path.Count == 0)
                return this;
            string childName = path[0];

            throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childName, GetType()));
        }
        /// <summary>
        /// Produces the Link child name followed by the item's Name in parentheses, using the
        /// current culture.
        /// </summary>
        public override string ToString()
        {
            return string.Format(CultureInfo.CurrentCulture, "{0} ({1})", InstanceChildren.Items.Link, this.Name);
        }
        #endregion
    }
}
