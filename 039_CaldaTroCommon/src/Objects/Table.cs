/*
 * Defines the knowledge-base object for a database table, made of a structure part that lists its
 * attributes and an indexes part that lists its indexes. Finding tables, associated transactions
 * and table relations is handed to CalroRaServices.Tables and CalroRaServices.TableRelations, and
 * the results are cached in fields on first use. A table is reachable from another object when any
 * of its associated transactions is. Saving sets the static Index.IgnoreDuplicateNamesInSameTable
 * flag for the length of the save. RenameTemporaryIndexNames renames indexes whose names start
 * with the temporary prefix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Collections;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Parts;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Common.Events;
using CaldaTro.Common.Types;
using CaldaTro.Common.Services;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects.Enums;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common;

namespace CaldaTro.Common.Objects
{
    [KBObjectComposition(true, typeof(TableStructurePart), typeof(TableIndexesPart))]
    [ObjectPropertyDefinition("TBL", DefinitionLoader = "CaldaTro.Resolvers.TBLDefinitionLoader, CaldaTro.Resolvers")]
    [KBObjectDescriptor("00000000-0000-0000-0000-000000000000", "Table", "Table", "CaldaTro.Common.Resources.Images, Table", Namespace = "PhysicalModel", NamespaceDescription = "Tables", Flags = ObjectTypeFlags.SupportsVersioning | ObjectTypeFlags.ImportPropertiesFromEvents, ModuleAssociation = ModuleAssociation.Owner, SupportDefault = false)]
    [System.Runtime.InteropServices.GuidAttribute("857CA50E-7905-0000-0007-C5D9FF2975EC")]
    public class Table : KBObject, IAttributeContainer
    {
        /// <summary>
        /// Prefix that marks temporary index names; RenameTemporaryIndexNames searches for indexes
        /// whose names begin with it.
        /// </summary>
        private const string TemporalIndexPrefix = "_I";

        /// <summary>
        /// Adds table-specific default resolvers to the Folder and ObjectVisibility properties,
        /// inserting each at position 0 of that property's resolver list; a property missing from
        /// the definition is left alone.
        /// </summary>
        protected override void ExtendObjectPropertyDefinition(PropertiesDefinition propDefinition)
        {
            base.ExtendObjectPropertyDefinition(propDefinition);
            if (propDefinition.Contains("Folder"))
            {
                propDefinition["Folder"].Resolvers.Insert(new TableModuleDefaultResolver(), 0);
            }
            if (propDefinition.Contains("ObjectVisibility"))
            {
                propDefinition["ObjectVisibility"].Resolvers.Insert(new TableObjectVisibilityDefaultResolver(), 0);
            }
        }

        public bool IsAccessibleFrom(KBObject other)
        {
            //A table will be accessible if and only if the caller model can access one of the transactions associated 
            //with the table. So it is enough to find a transaction that is accessible from the other model (caller model)
            //Complexity is O(O(#Objects_Calling_Table) + O(#Objects_Called_By_Table)). But in a complete model #Objects_Calling_Table
            //will very likely be the highest.
            foreach (Transaction trn in this.AssociatedTransactions)
            {
                if (other.CanAccess(trn))
                    return true;
            }
            // Reached when no associated transaction is accessible, including when the table has
            // none.
            return false;
        }

        /// <summary>
        /// Exposes the base Id with a public setter as well as a getter.
        /// </summary>
        public int Id
        {
            get { return base.Id; }
            set { base.Id = value; }
        }

        /// <summary>
        /// The significant name length for tables comes from the model property TBLNAME_LEN and is
        /// read on every call.
        /// </summary>
        public override int SignificantNameLength
        {
            get
            {
                return Model.GetPropertyValue<int>("TBLNAME_LEN");
            }
        }

        /// <summary>
        /// Names must start with a letter or underscore and go on with letters, digits or
        /// underscores only; for example "_Cust1" passes, while "1Cust" and "Cust-1" fail.
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex m_RegexValidateName =
            new System.Text.RegularExpressions.Regex(@"^[_a-zA-Z][a-zA-Z0-9_]*$",
System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        protected override System.Text.RegularExpressions.Regex RegexValidateName
        {
            get
            {
                return m_RegexValidateName;
            }
        }

        /// <summary>
        /// Hands the search to the table service, which finds the table whose primary key is the
        /// given list of attribute keys.
        /// </summary>
        public static Table GetWithKey(KBModel model, IList<EntityKey> primaryKey)
        {
            return CalroRaServices.Tables.GetTableWithKey(model, primaryKey);
        }

        public static IList<Table> GetWithKeyAttribute(KBModel model, EntityKey att)
        {
            return CalroRaServices.Tables.GetTablesWithKeyAttribute(model, att);
        }

        /// <summary>
        /// Rebuilds the name of every index whose name starts with the temporary prefix and saves
        /// it without creating a new version. A failed save is caught so the loop goes on with the
        /// remaining indexes. Returns true if any save failed and false otherwise.
        /// </summary>
        public static bool RenameTemporaryIndexNames(KBModel model)
        {
            bool error = false;
            foreach (Index ind in model.GetObjects<Index>().GetByPartialName(TemporalIndexPrefix))
            {
                ind.CreateIndexName();
                SavePreferences preferences = new SavePreferences();
                preferences.CreateNewVersion = false;
                try
                {
                    EntityManager.Save(ind, preferences);
                }
                catch
                {
                    error = true;
                }
            }

            return error;
        }

        public override void Save(KBObjectSavePreferences preferences)
        {
            // The IndexName rename method will fail if an index is beeing saved to a table 
            // where there already exists one real index and one temporary index. This will 
            // only happen if a transaction is imported and the index key was renamed. In 
            // this case, there will be two indexes with the same name until the 
            // next RenameTempIndexNames call. This flag taxes this scenario as true avoiding the conflict.
            bool previousValue = Index.IgnoreDuplicateNamesInSameTable;
            // The flag is static, so it affects every index name check made during this save; the
            // finally block restores the previous value even when the save throws.
            Index.IgnoreDuplicateNamesInSameTable = true;

            try
            {
                base.Save(preferences);
            }
            finally
            {
                Index.IgnoreDuplicateNamesInSameTable = previousValue;
            }
        }

        /// <summary>
        /// Returns the smallest index Id among this table's indexes that is greater than or equal
        /// to indexId, or 0 when none qualifies. For example, with index Ids 2, 5 and 7 and indexId
        /// 4, the candidates are 5 and 7 and the result is 5; with indexId 8 the result is 0.
        /// </summary>
        public int GetNextIndexId(int indexId)
        {
            int minValue = 0;
            foreach (TableIndex tableIndex in this.TableIndexes.Indexes)
            {
                // Entries without an Index are skipped; a minValue of 0 means no candidate yet, so
                // the first qualifying Id is always taken.
                if (tableIndex.Index != null
                    && tableIndex.Index.Id >= indexId
                    && (minValue == 0 || tableIndex.Index.Id <= minValue))
                {
                    minValue = tableIndex.Index.Id;
                }
            }
            return minValue;
        }

        #region Associated objects

        /// <summary>
        /// Cache of the associated transactions held as weak references, filled from the table
        /// service on first access.
        /// </summary>
        private IList<KBObjectWeakReference<Transaction>> m_AssociatedTransactions = null;
        public IBaseCollection<Transaction> AssociatedTransactions
        {
            get
            {
                if (m_AssociatedTransactions == null)
                {
                    m_AssociatedTransactions = CalroRaServices.Tables.GetAssociatedTransactions(this).Select(trn => new KBObjectWeakReference<Transaction>(trn)).ToList();

                }
                // Each call wraps the instances behind the cached references in a new read-only
                // collection.
                return new BaseCollection<Transaction>(m_AssociatedTransactions.Select(w_trn => w_trn.Instance)).AsReadOnly();

            }
        }

        /// <summary>
        /// Subordination and Superordination return the cached lists directly. SubAndSuper builds a
        /// new read-only list with the subordinated relations first and the superordinated after.
        /// Any other value throws a GxException with an unexpected-enum message.
        /// </summary>
        public IBaseCollection<TableRelation> GetRelatedTables(RelationType type)
        {
            if (type == RelationType.Subordination)
            {
                return this.SubordinatedTables;
            }
            else if (type == RelationType.Superordination)
            {
                return this.SuperordinatedTables;
            }
            else if (type == RelationType.SubAndSuper)
            {
                BaseCollection<TableRelation> relatedTables = new BaseCollection<TableRelation>();
                relatedTables.AddRange(this.SubordinatedTables);
                relatedTables.AddRange(this.SuperordinatedTables);
                return relatedTables.AsReadOnly();
            }

            throw new GxException(Resources.Messages.FormatUnexpectedEnum("RelationType", type));
        }

        /// <summary>
        /// Superordinated relations, filled from the relation service on first access and reused by
        /// later calls.
        /// </summary>
        private BaseCollection<TableRelation> m_SuperordinatedTables = null;
        public IBaseCollection<TableRelation> SuperordinatedTables
        {
            get
            {
                if (m_SuperordinatedTables == null)
                {
                    m_SuperordinatedTables = new BaseCollection<TableRelation>(CalroRaServices.TableRelations.GetSuperordinated(this));
                }
                return m_SuperordinatedTables.AsReadOnly();
            }
        }

        /// <summary>
        /// Subordinated relations, cached the same way as the superordinated ones.
        /// </summary>
        private BaseCollection<TableRelation> m_SubordinatedTables = null;
        public IBaseCollection<TableRelation> SubordinatedTables
        {
            get
            {
                if (m_SubordinatedTables == null)
                {
                    m_SubordinatedTables = new BaseCollection<TableRelation>(CalroRaServices.TableRelations.GetSubordinated(this));
                }
                return m_SubordinatedTables.AsReadOnly();
            }
        }

        #endregion //Associated objects

        #region Attributes

        /// <summary>
        /// Returns the attribute of each entry in the table structure, in the structure's order, as
        /// a new list the caller may change.
        /// </summary>
        public List<IKBObject> GetAttributes()
        {
            List<IKBObject> attributes = new List<IKBObject>();
            foreach (TableAttribute tableAttribute in this.TableStructure.Attributes)
            {
                attributes.Add(tableAttribute.Attribute);
            }
            return attributes;
        }

        #endregion Attributes

        #region Characteristics

        /// <summary>
        /// Passes the class GUID taken from the Guid attribute to the base constructor.
        /// </summary>
        public Table(KBModel model) : base(model, typeof(Table).GUID)
        {
        }

        public static Table Create(KBModel model)
        {
            return KBObject.Create<Table>(model);
        }

        public static Table Get(KBModel model, Int32 id)
        {
            return model.GetObjects<Table>().Get(id);
        }

        /// <summary>
        /// Looks the table up by its name qualified with the Table object class.
        /// </summary>
        public static Table Get(KBModel model, string name)
        {
            QualifiedName qualifiedName = new QualifiedName(ObjClass.Table, name);
            return model.GetObjects<Table>().Get(qualifiedName);
        }

        public static EntityKey GetKey(KBModel model, string name)
        {
            QualifiedName qualifiedName = new QualifiedName(ObjClass.Table, name);
            return model.GetObjects<Table>().GetKey(qualifiedName);
        }

        public static Table Get(KBModel model, Guid guid)
        {
            return model.GetObjects<Table>().Get(guid);
        }

        public static IEnumerable<Table> GetAll(KBModel model)
        {
            return model.GetObjects<Table>();
        }

        #endregion Characteristics

        #region Parts
        /// <summary>
        /// Returns null if the parts collection holds no TableStructurePart under this part type.
        /// </summary>
        public TableStructurePart TableStructure
        {
            get { return Parts[PartType.TableStructure] as TableStructurePart; }
        }

        public TableIndexesPart TableIndexes
        {
            get { return this.Parts[PartType.TableIndexes] as TableIndexesPart; }
        }

        #endregion
    }   
}
