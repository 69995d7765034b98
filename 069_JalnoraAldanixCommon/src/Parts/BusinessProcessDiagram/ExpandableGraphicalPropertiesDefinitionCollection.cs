/*
 * Extends the graphical property definitions with three more: an IsExpanded flag, and a saved
 * location and size as PointF and SizeF. Both constructors call Initialize after the base
 * constructor, so each instance carries these definitions whether or not an object class is given.
 */
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.Reflection;
using Jalnora.Aldanix.Diagram;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram
{
    public class ExpandableGraphicalPropertiesDefinitionCollection : GraphicalPropertiesDefinitionCollection
    {
        public ExpandableGraphicalPropertiesDefinitionCollection() : base()
        {
            Initialize();
        }

        public ExpandableGraphicalPropertiesDefinitionCollection(string objClass) : base(objClass)
        {
            Initialize();
        }

        private void Initialize()
        {
            PropDefinition propDef = new PropDefinition("IsExpanded", typeof(bool));
            this.Add(propDef);
            this.Add(new PropDefinition(GraphicalProperties.SAVED_LOCATION, typeof(System.Drawing.PointF)));
            this.Add(new PropDefinition(GraphicalProperties.SAVED_SIZE, typeof(System.Drawing.SizeF)));
        }
    }
}
