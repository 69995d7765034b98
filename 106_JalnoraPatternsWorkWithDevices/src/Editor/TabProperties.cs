/*
 * Exposes a pattern tab's properties as one property bag made from the attributes of the tab
 * element, its parent and its grandparent. Each read, write, reset or default check goes to the
 * first of those attribute objects that is a PropertiesObject and defines the named property,
 * which GetOwner finds by walking GetPropertiesExtenders. The constructor installs a type
 * description provider for TabProperties once per process, guarded by a static flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class TabProperties : IExtendsPropertiesMultiple, IExtendsProperties, IDescriptive, IPropertyBag
	{
        /// <summary>
        /// Set after the first construction so the provider is added to TypeDescriptor only once.
        /// </summary>
        static bool s_TypeDescriptionProviderInstalled = false;

        PatternInstanceElement m_Element;

        public TabProperties(PatternInstanceElement element)
        {
            m_Element = element;

            if (!s_TypeDescriptionProviderInstalled)
            {
                TypeDescriptor.AddProvider(new ExtenderMultipleTypeDescriptionProvider<TabProperties>(), typeof(TabProperties));
                s_TypeDescriptionProviderInstalled = true;
            }
        }


        /// <summary>
        /// Order matters: the tab itself comes before its parent, then the grandparent. GetOwner
        /// and GetPropertiesExtender take the first match, so a property defined on both parent and
        /// tab resolves to the tab.
        /// </summary>
        public IEnumerable<ICustomTypeDescriptor> GetPropertiesExtenders()
        {
            yield return m_Element.Attributes;

            if (m_Element.Parent != null)
                yield return m_Element.Parent.Attributes;

            // Parent is checked again so a tab without a parent yields just its own attributes
            // instead of failing on Parent.Parent.
            if (m_Element.Parent != null && m_Element.Parent.Parent != null)
                yield return m_Element.Parent.Parent.Attributes;
        }

        /// <summary>
        /// Returns the first extender in that order, which is the tab's own attributes.
        /// </summary>
        public ICustomTypeDescriptor GetPropertiesExtender()
        {
            foreach (ICustomTypeDescriptor extender in GetPropertiesExtenders())
                return extender;

            return null;
        }

        #region IDescriptive
        string IDescriptive.Type
        {
            get { return Resources.Strings.TabType; }
        }

        string IDescriptive.Description
        {
            get
            {
                // Reads caption straight from the tab's own attributes, not through GetOwner.
                return ((PropertiesObject)m_Element.Attributes).GetPropertyValue<string>("caption");
            }
        }

        bool IDescriptive.IsReadOnly
        {
            get 
            {
                // An explicit ReadOnly flag wins; otherwise the tab's own attributes decide, and
                // attributes that aren't IDescriptive count as read-only.
                if (ReadOnly)
                    return true;

                IDescriptive descriptive = GetPropertiesExtender() as IDescriptive;
                if (descriptive == null)
                    return true;

                return descriptive.IsReadOnly; 
            }
        }
        #endregion

        [Browsable(false)]
        public bool ReadOnly
        {
            get;
            // Settable only from within this assembly.
            internal set;
        }

        #region IPropertyBag
        public object GetPropertyValue(string propName)
        {
            PropertiesObject owner;
            // Unknown property names return null rather than throwing.
            if (GetOwner(propName, out owner))
                return owner.GetPropertyValue(propName);

            return null;
        }

        public T GetPropertyValue<T>(string propName)
        {
            PropertiesObject owner;
            if (GetOwner(propName, out owner))
                return owner.GetPropertyValue<T>(propName);

            return default(T);
        }

        /// <summary>
        /// A name no extender defines is ignored. A property defined only on the grandparent is
        /// written there, so the change affects the grandparent element, not just this tab.
        /// </summary>
        public void SetPropertyValue(string propName, object value)
        {
            PropertiesObject owner;
            if (GetOwner(propName, out owner))
                owner.SetPropertyValue(propName, value);
        }

        public bool IsPropertyDefault(string propName)
        {
            PropertiesObject owner;
            // A property that no extender defines is reported as being at its default.
            if (!GetOwner(propName, out owner))
                return true;

            return owner.IsPropertyDefault(propName);
        }

        public void ResetProperty(string propName)
        {
            PropertiesObject owner;
            if (GetOwner(propName, out owner))
                owner.ResetProperty(propName);
        }

        /// <summary>
        /// Resets every PropertiesObject extender, including the parent's and grandparent's
        /// attributes, not just the tab's.
        /// </summary>
        public void Reset()
        {
            foreach (ICustomTypeDescriptor extender in GetPropertiesExtenders())
            {
                if (extender is PropertiesObject)
                    ((PropertiesObject)extender).Reset();
            }
        }
        #endregion


        private bool GetOwner(string propName, out PropertiesObject owner)
        {
            owner = null;

            foreach (ICustomTypeDescriptor extender in GetPropertiesExtenders())
            {
                // Only PropertiesObject extenders are searched; others are skipped.
                if (!(extender is PropertiesObject))
                    continue;

                if (!((PropertiesObject)extender).ContainsPropertyDefinition(propName))
                    continue;

                owner = (PropertiesObject)extender;
                return true;
            }

            return false;
        }
	}
}
