/*
 * Builds the generated object names for pattern elements. Data provider names have the form
 * instance_level_key, and SDT names are the provider name followed by "Sdt". Service paths are
 * derived from the provider name. Each element kind maps to its own key, and layout grids borrow
 * the key of the element that holds their layout.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using Jalnora.Packages.Patterns.Objects;
using IDataSource = Jalnora.Patterns.WorkWithDevices.IDataSource;
using CaldaTro.Common.Helpers;
using Resources = Jalnora.Patterns.WorkWithDevices.Resources;

namespace Jalnora.Patterns.WorkWithDevices.Helpers
{
    internal static class ObjectNames
    {
        public static string DataProvider(IDataSource element)
        {
            string elementKey;

            if (element is ListElement)
            {
                elementKey = "List";
            }
            else if (element is DetailElement)
            {
                elementKey = "Detail";
            }
            else if (element is SectionElement)
            {
                // Sections are told apart by their code, e.g. code "A1" gives the key
                // "Section_A1".
                elementKey = string.Format("{0}_{1}", "Section", ((SectionElement)element).Code);
            }
            else
            {
                throw new ArgumentOutOfRangeException("element.Type");
            }

            return DataProvider(element.Level.Instance.Name, element.Level.Name, elementKey);
        }

        /// <summary>
        /// Splits a qualified provider name into a folder and a base name. For example,
        /// "M.Sub.X_L_List" with attribute "svc" gives directory "M/Sub/" and name "X_L_List",
        /// which results in "M/Sub/sdsvc_X_L_List/svc". A dot at index 0 is not treated as a folder
        /// separator.
        /// </summary>
        public static string ControlServices(PatternInstanceElement element, string serviceAttributeName)
        {
            string directory = "";

            string name = DataProvider(element);
            int lastIndexOf = name.LastIndexOf('.');
            if (lastIndexOf > 0)
            {
                lastIndexOf++;
                directory = name.Substring(0, lastIndexOf).Replace('.', '/');
                name = name.Substring(lastIndexOf);
            }
            return string.Format("{0}sdsvc_{1}/{2}", directory, name, serviceAttributeName);
        }

        public static string DataProvider(PatternInstanceElement element)
        {
            // The level name comes from the nearest Level ancestor, not from the element itself.
            return DataProvider(KBObjectHelper.QualifiedNameForJson(element.Instance), LevelName(element), GetElementKey(element));
        }

        private static string GetElementKey(PatternInstanceElement element)
        {
            if (element.Type == "List")
            {
                return "List";
            }
            else if (element.Type == "Detail")
            {
                return "Detail";
            }
            else if (element.Type == "Section")
            {
                return string.Format("{0}_{1}", "Section", element.Attributes.GetPropertyValue<string>("code"));
            }
            else if (element.Type == "LayoutGrid")
            {
                // A grid takes the key of the element above its Layout ancestor, followed by its
                // control name. For example, a grid "Grid1" in a Detail's layout gives
                // "Detail_Grid1".
                string controlName = element.Attributes.GetPropertyValue<string>("controlName");

                while (element.Type != "Layout")
                {
                    element = (PatternInstanceElement)element.Parent;
                }

                return string.Format("{0}_{1}", GetElementKey((PatternInstanceElement)element.Parent), controlName);
                
            }

            throw new ArgumentOutOfRangeException("element.Type");
        }

        private static string DataProvider(string instanceName, string levelName, string elementKey)
        {
            return string.Format("{0}_{1}_{2}", instanceName, levelName, elementKey);
        }

        public static string Sdt(PatternInstanceElement element)
        {
            return Sdt(DataProvider(element));
        }

        public static string Sdt(IDataSource element)
        {
            return Sdt(DataProvider(element));
        }

        private static string Sdt(string dpName)
        {
            return dpName + "Sdt";
        }

        /// <summary>
        /// Returns "Item" for every element; the argument is not read.
        /// </summary>
        public static string SdtItem(IDataSource element)
        {
            return "Item";
        }

        private static string LevelName(PatternInstanceElement element)
        {
            PatternInstanceElement startElement = element;

            // Starts at the element itself, so an element of type Level yields its own name.
            while ((element != null) && (element.Type != "Level"))
                element = (PatternInstanceElement)element.Parent;

            if (element == null)
                throw new ArgumentException(Resources.Messages.FormatElementWithNoLevel(startElement.ToString()));

            return element.Attributes.GetPropertyValue<string>("name");
        }
    }
}
