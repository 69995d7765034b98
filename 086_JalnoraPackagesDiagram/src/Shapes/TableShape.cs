/*
 * Diagram shape for a table. It lists the table's attributes as detail lines with icons for key
 * and formula attributes. It saves its id, bounds and expanded state into a TableNode. It also
 * yields new shapes for tables related through subordinate or superordinate relations. Every
 * constructor assigns the "Table" style sheet.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using Jalnora.Common.Helpers.GDI;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.Diagram;
using CaldaTro.Common.Services;
using CaldaTro.UI.Resources;
using Jalnora.Common.Helpers.Strings;
using CaldaTro.Common;
using Nevron.Dom;
using Nevron.Diagram;
using Jalnora.Packages.Diagram.Shapes.Filters;

namespace Jalnora.Packages.Diagram.Shapes
{
    [Serializable]
    public class TableShape : KBObjectDataShape
    {
        public TableShape()
        {
            StyleSheetName = "Table";
        }

        public TableShape(TableNode tableNode, KBModel model)
            : base(tableNode, model)
        {
            StyleSheetName = "Table";
        }

        public TableShape(Table table)
            : base(table)
        {
            StyleSheetName = "Table";
        }

        public TableShape(KBModel model, EntityKey entity)
            : base(model, entity)
        {
            StyleSheetName = "Table";
        }

        /// <summary>
        /// Builds the entity key from the Table object class and the given id.
        /// </summary>
        public TableShape(KBModel model, int tableId)
            : this(model, new EntityKey(ObjClass.Table, tableId))
        { 
        }

        /// <summary>
        /// Captures what is needed to rebuild the shape: its unique id, bounds, referenced object
        /// id and expanded state.
        /// </summary>
        public override Node CreateNode()
        {
            TableNode node = new TableNode(UniqueId);
            node.Bounds = Bounds.ToRectangleF();
            node.KBObjectReference = this.ObjectId;
            node.Expanded = Expanded;
            return node;
        }

        public Table Table
        {
            get
            {
                return Object as Table;
            }
            set
            {
                Object = value;
            }
        }

        /// <summary>
        /// Checks in priority order: key, then formula that is also redundant, then formula. A key
        /// attribute that is also a formula gets the key icon, and a plain attribute gets null.
        /// </summary>
        public Bitmap GetBitmap(TableAttribute att)
        {
            if (att.IsKey)
                return GdiHelper.ToBitmap(Images.AttributeKey);

            if (att.IsFormula && att.IsRedundant)
                return GdiHelper.ToBitmap(Images.AttributeFormulaRedundant);

            if (att.IsFormula)
                return GdiHelper.ToBitmap(Images.AttributeFormula);

            return null;
        }

        /// <summary>
        /// Base info is applied first. RemoveDetail then clears the existing rows, so repeated
        /// calls rebuild the list instead of appending duplicates.
        /// </summary>
        public override void UpdateShapeFromKBObjectInfo()
        {
            base.UpdateShapeFromKBObjectInfo();

            Table table = Object as Table;
            RemoveDetail();

            if (table != null)
            {
                foreach (TableAttribute tableAttribute in table.TableStructure.Attributes)
                {
                    // Inferred attributes get no row.
                    if (!tableAttribute.IsInferred)
                    {
                        string description = "";
                        // The description is appended only when that option is on, the description
                        // is non-empty, and the description with spaces removed differs from the
                        // name. For name "CustomerName", description "Customer Name" is dropped,
                        // while "Client name" gives "CustomerName Client name".
                        if (ConfigurationOptions.Options.ShowDescriptions && !String.IsNullOrEmpty(tableAttribute.Attribute.Description) && tableAttribute.Attribute.Description.Replace(" ", "") != tableAttribute.Name)
                            description = " " + tableAttribute.Attribute.Description;

                        AddDetailLine(1, tableAttribute.Name + description, GetBitmap(tableAttribute));
                    }
                }
            }
        }

        /// <summary>
        /// Lazy; yields nothing when no object is bound. With onlyNew set, it skips related tables
        /// that already have a shape in Document.
        /// </summary>
        public override IEnumerable<KBObjectDataShape> GetSubordinatedShapes(bool onlyNew)
        {
            if (Object != null)
            {
                IEnumerable<TableRelation> relations = CalroRaServices.TableRelations.GetSubordinated(Object as Table);
                foreach (TableRelation rel in relations)
                {
                    if (onlyNew && ShapeUtils.ExistTableShape(Document, rel.RelatedTable.Id))
                        continue;

                    yield return new TableShape(rel.RelatedTable);
                }
            }
        }

        /// <summary>
        /// Mirrors GetSubordinatedShapes but walks superordinated relations.
        /// </summary>
        public override IEnumerable<KBObjectDataShape> GetSuperordinatedShapes(bool onlyNew)
        {
            if (Object != null)
            {
                IEnumerable<TableRelation> relations = CalroRaServices.TableRelations.GetSuperordinated(Object as Table);
                foreach (TableRelation rel in relations)
                {
                    if (onlyNew && ShapeUtils.ExistTableShape(Document, rel.RelatedTable.Id))
                        continue;

                    yield return new TableShape(rel.RelatedTable);
                }
            }
        }
    }
}
