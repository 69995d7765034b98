using System;
using System.Linq;
using Jalnora.Architecture.Common.Collections;
using Jalnora.KM.Framework.Objects;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Services.KMW;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Common.Hierarchy;
using Jalnora.Common.Properties;
using Jalnora.KM.Framework.Services.ForeignIdentityMap;
using Jalnora.Packages.KnowledgeManager.Helpers;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;
using Jalnora.Common.Diagnostics;

namespace Jalnora.Packages.KnowledgeManager.Services.ExportItems
{    
    class ModuleReferenceExportItem : ExportItem
    {
        /// <summary>
        /// Builds a minimal element with name, full name and guid; parent attributes are added only
        /// when the map has a parent, typed as a module.
        /// </summary>
        static private string GetXml(IdentityMapItem map)
        {
            string parentName, name;
            QualifiedName.Partition(map.FullName, out parentName, out name);
            return String.Format("<TemporaryObject {0}=\"{1}\" {2}=\"{3}\" {4}=\"{5}\"{6}/>",
                "name", map.Name,
                "fullyQualifiedName", map.FullName,
                "guid", map.Guid,
                String.IsNullOrEmpty(map.Parent) ? null : String.Format(" {0}=\"{1}\" {2}=\"{3}\"",
                    "parent", map.Parent,
                    "parentType", KBObjectClasses.Module));
        }

        public ModuleReferenceExportItem(IdentityMapItem map) : base(GetXml(map), map.Type, null)            
        {
            ((IExportItemSaveObserver)this).SetAfterSaveHandler(OnAfterSaveItem);
        }
        
        /// <summary>
        /// Never chosen for import on its own; it is saved only as a reference another item needs.
        /// </summary>
        public override bool MustImport(OutputMessages messages)
        {
            return false;
        }

        protected override bool MustSaveObject(KBObject kbObject)
        {
            // Only saved if its object does not exist yet.
            return IsNew;
        }

        /// <summary>
        /// Returns true if the object for this item was never created before, and 
        /// it does not have other dependencies besides the package to which it will
        /// belong (Not being pointed by transactions, web panels, themes, etc).
        /// </summary>
        public bool IsNewAndUnused()
        {
            if (IsNew)
            {
                if (InternalObject == null)
                    return true;
                // Weak references are ignored; any strong reference counts as use.
                return ((Entity)InternalObject).GetReferencesTo().Where(objRef => !objRef.IsWeak()).FirstOrDefault() == null;
            }
            return false;
        }

        /// <summary>
        /// Make sure that the messages are only hold internally if it's a new object
        /// We want to avoid accumulating messages when saving the same item serveral
        /// times, since that might cause the environment savepoint to fail
        /// </summary>
        static private void OnAfterSaveItem(object sender, EntityStatusArgs args)
        {
            ModuleReferenceExportItem item = sender as ModuleReferenceExportItem;
            // Messages are kept only for new objects so repeated saves of an existing one do not
            // pile up.
            if(item != null && !item.IsNew)
                item.InternalOutput.Clear();
        }
    }
}
