/*
 * Keeps a lazily built, process-wide registry of page components keyed by full type name. The
 * first GetComponent call scans this assembly and creates one shared instance of every type
 * implementing IPageComponent, using its parameterless constructor. Later calls only look up that
 * cache, and an unknown name yields null.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Jalnora.Common.Helpers.Reflection;

namespace Jalnora.Wiki.UI.Common.Components
{
    public class ComponentFactory
    {
        static Dictionary<string, IPageComponent> m_components = new Dictionary<string, IPageComponent>();
        static Assembly m_thisAssembly = Assembly.GetExecutingAssembly();
        static bool m_componentsLoaded = false;

        public static IPageComponent GetComponent(string name)
        {
            if (!m_componentsLoaded)
            {
                LoadComponents();
            }

            if (m_components.ContainsKey(name))
            {
                return m_components[name];
            }
            return null;
        }

        private static void LoadComponents()
        {
            foreach (Type component in m_thisAssembly.GetTypes())
            {
                if (component.GetInterface("Jalnora.Wiki.UI.Common.Components.IPageComponent")!=null)
                {
                    m_components.Add(component.FullName, (IPageComponent)Activator.CreateInstance(component));
                }
            }

            m_componentsLoaded = true;
        }
    }
}
