/*
 * Collects summary figures for one KB version when it is constructed. These are per-type object
 * counts, the total of those counts, separate attribute, table and index counts, and the keys of
 * unreferenced objects. LoadInfo runs once from the constructor and fills fields that the
 * properties then return without recomputing. The two lists are returned directly, so callers
 * share them and can modify them.
 */
using System;
using System.Collections.Generic;
using Jalnora.Udm.Framework;
using CaldaTro.WebIdeProxy.Objects;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Structure;
using CaldaTro.Common.Objects;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Packages;

namespace CaldaTro.WebIdeProxy
{
	public class VersionInformation
	{
		private KBVersion m_version;
        private int m_total = 0;
        private int m_attCount = 0;
        private int m_tableCount = 0;
        private int m_indexCount = 0;
        private List<ObjTypeCountItem> m_data = new List<ObjTypeCountItem>();
        private List<GxEntityKey> m_unreferenced = new List<GxEntityKey>();
		
		/// <summary>
		/// All KB queries happen here, so any exception from LoadInfo propagates out of the
		/// constructor.
		/// </summary>
		internal VersionInformation(GxKbVersion version)
		{
			m_version = version.InnerKBVersion;
            LoadInfo();
		}

        public int TotalObjectCount
        { get { return m_total; } }

        public int AttributeCount
        {
            get { return m_attCount; }
        }

        public int TableCount
        {
            get { return m_tableCount; }
        }

        public int IndexCount
        {
            get { return m_indexCount; }
        }

        public List<ObjTypeCountItem> ObjectTypeCount
        { get { return m_data; } }

        public List<GxEntityKey> UnreferencedObjects
        {
            get { return m_unreferenced; }
        }

        private void LoadInfo()
        {
            // Cantidad de objetos por tipo
            Guid[] priorityTypeGuids = new Guid[] { typeof(DataProvider).GUID, 
                                                    typeof(DataSelector).GUID, 
                                                    typeof(DataView).GUID, 
                                                    typeof(ExternalObject).GUID,
                                                    typeof(Group).GUID,
                                                    typeof(CaldaTro.Common.Objects.Language).GUID, 
                                                    typeof(Procedure).GUID, 
                                                    typeof(Report).GUID, 
                                                    typeof(SDT).GUID, 
                                                    typeof(Theme).GUID,
                                                    typeof(Transaction).GUID,
                                                    typeof(WebPanel).GUID, 
                                                    typeof(WorkPanel).GUID, 
                                                    typeof(CaldaTro.Common.Objects.Attribute).GUID, 
                                                    typeof(Table).GUID, 
                                                    typeof(Index).GUID };

            // The Guid list passed here is the set of types queried. Attributes, tables and
            // indexes are kept out of the per-type list and out of the total; each is stored in
            // its own field. Example: 5 procedures, 3 transactions and 40 attributes give
            // TotalObjectCount 8 and AttributeCount 40.
            foreach (var type in m_version.ModelVersion.KB.GetEntitiesTypeCount(m_version.ModelVersion, new List<Guid>(priorityTypeGuids)))
            {
                if (type.Key == ObjClass.Attribute)
                {
                    m_attCount = type.Value;
                    continue;
                }
                if (type.Key == ObjClass.Table)
                {
                    m_tableCount = type.Value;
                    continue;
                }
                if (type.Key == ObjClass.Index)
                {
                    m_indexCount = type.Value;
                    continue;
                }

                Guid tGuid = type.Key;
                // The type name shown for each entry comes from the package manager's descriptor
                // for that type Guid.
                KBObjectDescriptor desc = PackageManager.Manager.GetKBObjectDescriptor(tGuid);
                ObjTypeCountItem cItem = new ObjTypeCountItem();
                cItem.ObjTypeName = desc.Name;
                cItem.Count = type.Value;
                m_data.Add(cItem);
                m_total += type.Value;
            }

            // Keeps only keys that still resolve to an object in this model version. Keys for
            // which KBObject.Get returns null are dropped.
            IEnumerable<EntityKey> unreferenced = m_version.ModelVersion.KB.GetUnReferencedEntities(m_version.ModelVersion);
            foreach (var ekey in unreferenced)
            {
                if (KBObject.Get(m_version.ModelVersion, ekey) != null)
                {
                    m_unreferenced.Add(new GxEntityKey(ekey));
                }
            }
        }
	}

    /// <summary>
    /// One name and count pair, one entry per object type in ObjectTypeCount.
    /// </summary>
    public class ObjTypeCountItem
    {
        public string ObjTypeName;
        public int Count;
    }
}
