/*
 * Adds three hidden properties, Type, Guid and DeletionDate, to the export action's property
 * definition and exposes them as typed accessors that read and write the inherited property store
 * by name.
 */
using System;
using System.ComponentModel;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Properties;

namespace Jalnora.Packages.KnowledgeManager.KmwActions
{
    internal class DeleteAction : ExportAction
    {
        internal DeleteAction(IKmwAction kmwAction) : base(kmwAction) { }

        protected override void ExtendObjectPropertyDefinition(PropertiesDefinition propDefinition)
        {
            base.ExtendObjectPropertyDefinition(propDefinition);
            // The same non-browsable attribute array is shared by all three definitions, so none
            // of them appears in property browsing.
            Attribute[] noBrowseable = new Attribute[] { BrowsableAttribute.No };
            // Defaults are Guid.Empty and DateTime.MinValue, so an action whose values were never
            // set returns those values from the accessors.
            propDefinition.AddDefinition("Type", typeof(Guid), Guid.Empty, noBrowseable);
            propDefinition.AddDefinition("Guid", typeof(Guid), Guid.Empty, noBrowseable);
            propDefinition.AddDefinition("DeletionDate", typeof(DateTime), DateTime.MinValue, noBrowseable);
        }

        #region Public Properties
        public Guid Type
        {
            get { return GetPropertyValue<Guid>("Type"); }
            set { SetPropertyValue("Type", value); }
        }

        public Guid Guid
        {
            get { return GetPropertyValue<Guid>("Guid"); }
            set { SetPropertyValue("Guid", value); }
        }

        public DateTime DeletionDate
        {
            get { return GetPropertyValue<DateTime>("DeletionDate"); }
            set { SetPropertyValue("DeletionDate", value); }
        }
        #endregion
    }
}
