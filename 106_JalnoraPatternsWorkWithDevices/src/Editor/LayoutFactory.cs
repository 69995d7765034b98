/*
 * Creates new "html" pattern elements with formType preset to "Layout", so the editor can add a
 * layout container whose HtmlBox text reads "<Layout: name>". The element itself is built by the
 * passed factory under the given parent. ValidForGroupItem keeps this item out of groups.
 */
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Patterns.WorkWithDevices.Editor;
using Jalnora.Common.Framework.Commands;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.SmartDevices.Common;
using Jalnora.Patterns.SmartDevices.Common.ExtensionMethods;
using Jalnora.Common.Properties;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
    public class LayoutFactory : ILayoutItemFactory
    {
        #region ILayoutItemFactory Members

        public PatternInstanceElement AddNewElement(Jalnora.Packages.Patterns.Custom.IPatternElementFactory factory, Jalnora.Packages.Patterns.Objects.PatternInstanceElement parent)
        {
            return factory.AddNewElement(parent, "html", (elem) =>
            {
                // The callback stamps the form type on the element the factory creates.
                elem.Attributes.SetPropertyValue("formType", "Layout");
            });
        }

        public bool ValidForGroupItem
        {
            get { return false; }
        }

        #endregion
    }
}
