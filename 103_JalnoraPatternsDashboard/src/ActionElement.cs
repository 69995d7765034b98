/*
 * Represents an action entry in a dashboard items list. It has no attributes of its own, so
 * loading, saving and copying go through BaseItemElement, and this class only checks that the
 * pattern element is of the Action type. ItemsElement creates it when loading an Action child,
 * saves it into a new Action child, and sets its Parent when it is added. As a leaf, it resolves
 * only an empty lookup path.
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
	public class ActionElement : BaseItemElement, IDashboardInstanceElement
	{
		public ActionElement()
		{
            Initialize();
		}
        public ActionElement(string name)
        {
            Initialize();
            Name = name;
        }

        public override void Initialize()
        {
            base.Initialize();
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

            // The element's Type must be the Action type. Loading a Link or Items element here
            // throws instead of reading the wrong attributes.
            if (element.Type != InstanceElements.Action)
                throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", GetType().FullName, InstanceElements.Action));

            // Resets to base defaults before the base reads the element, so no values from an
            // earlier load remain.
            Initialize();
            base.LoadFrom(element);

            m_ElementName = element.Name;
        }

        /// <summary>
        /// Saves the object's structure to the element provided.
        /// </summary>
        internal override void SaveTo(PatternInstanceElement element)
        {
            if (element == null)
                throw new ArgumentNullException("element");

            if (element.Type != InstanceElements.Action)
                throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", GetType().FullName, InstanceElements.Action));


            // The target element is initialized and the base data written before the serializing
            // flag is set. The flag is then set and cleared around the final step, as in
            // LinkElement.SaveTo.
            element.Initialize();

            base.SaveTo(element);

            #region Do not modify this region

            element.Attributes.SilentSetPropertyValue(Constants.PatternInstanceElementIsSerializing, true);

            this.InternalPath = element.InternalPath;
            element.Attributes.SilentResetProperty(Constants.PatternInstanceElementIsSerializing);
            #endregion Do not modify this region
        }

        private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
        {
            if (isAttDefault == false && attValue != null)
                element.Attributes.SilentSetPropertyValue(attName, attValue);
        }

        #endregion

        #region Clone
        /// <summary>
        /// Copies only Name, Description, Image and ClassReference. The copy has no parent until it
        /// is added to an ItemsElement, whose ItemAdded handler assigns it.
        /// </summary>
        public ActionElement Clone()
        {
            return new ActionElement()
            {
                Name = this.Name,
                Description = this.Description,
                Image = this.Image,
                ClassReference = this.ClassReference,
            };
        }
        IDashboardInstanceElement IDashboardInstanceElement.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// An action has no children. An empty path resolves to this object, and any remaining
        /// segment throws, naming that first segment.
        /// </summary>
        internal override object GetElement(List<string> path)
        {
            if (path.Count == 0)
                return this;
            string childName = path[0];
            throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childName, GetType()));
        }
        /// <summary>
        /// Produces the Action child name followed by the item's Name in parentheses, using the
        /// current culture.
        /// </summary>
        public override string ToString()
        {
            return string.Format(CultureInfo.CurrentCulture, "{0} ({1})", InstanceChildren.Items.Action, this.Name);
        }
        #endregion
    }
}
