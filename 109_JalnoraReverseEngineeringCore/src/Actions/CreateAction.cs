/*
 * Builds one model object (a dataview, transaction, table or subtype group), chosen by the integer
 * objectType, from values set on the action. Callers fill the name and related fields through the
 * properties, then call Execute, which hands off to the matching Add method. Each Add method
 * creates the object and takes its folder from the shared DVGSystemClass settings. It then stores
 * the object under objectName in a collection that this class does not declare, and registers it
 * with DVGSystemClass.Instance.SyneNor. Message and ToString describe the action as text.
 */
using System;
using System.Collections.Generic;
using Jalnora.ReverseEngineering.Core.GX;
using Jalnora.ReverseEngineering.Data.Schema;
using Jalnora.ReverseEngineering.Core.Util;
using Jalnora.ReverseEngineering.Core.Warnings;

namespace Jalnora.ReverseEngineering.Core.Actions
{
    public class CreateAction : Action
    {
        /// <summary>
        /// Any objectType other than these four values makes Execute create nothing and leaves the
        /// type word empty in Message.
        /// </summary>
        public struct ObjectTypes
        {
            public const int DATAVIEW = 1;
            public const int TRANSACTION = 2;
            public const int TABLE = 3;
            public const int SUBTYPE_GROUP = 4;
        }

        private int objectType;
        private string dbObjectName;
        private string objectName;
        private string assocTableName;
        private string externalName;
        private string externalSchema;
        private string recordFormat;
        private string groupAssocTable;
        private string description;
        /// <summary>
        /// Copied into the warnings of a created dataview or table; the parameterless constructor
        /// starts it empty, while the objType constructor leaves it null until the Warnings setter
        /// assigns one.
        /// </summary>
        private WarningCollection warnings;
        
        public CreateAction()
            : base()
        {
            warnings = new WarningCollection();
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one sets only the type and does not create a
        /// warnings collection.
        /// </summary>
        public CreateAction(int objType)
            : base()
        {
            objectType = objType;
        }

        public string DBObjectName
        {
            get
            {
                return dbObjectName;
            }
            set
            {
                dbObjectName = value;
            }
        }

        public string ObjectName
        {
            get
            {
                return objectName;
            }
            set
            {
                objectName = value;
            }
        }

        public string AssocTableName
        {
            get
            {
                return assocTableName;
            }
            set
            {
                assocTableName = value;
            }
        }

        public int ObjectType
        {
            get
            {
                return objectType;
            }
            set
            {
                objectType = value;
            }
        }

        public string ExternalName
        {
            get { return externalName; }
            set { externalName = value; }
        }

        public string ExternalSchema
        {
            get { return externalSchema; }
            set { externalSchema = value; }
        }

        public string RecordFormat
        {
            get { return recordFormat; }
            set { recordFormat = value; }
        }

        public string GroupAssocTable
        {
            get { return groupAssocTable; }
            set { groupAssocTable = value; }
        }

        public WarningCollection Warnings
        {
            get { return warnings; }
            set { warnings = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }
		
		public override string Message
		{
			get
			{
				// Example: with objectType 3 and objectName "CUSTOMER", the result is "Generating
				// " + ProductData.Table + " CUSTOMER"; types 2 and 3 take their words from
				// ProductData, while types 1 and 4 use fixed text.
				string name = "";
				switch( this.objectType )
                {
					case ObjectTypes.DATAVIEW:
						name = "dataview";
						break;
					case ObjectTypes.TRANSACTION:
						name = ProductData.Transaction;
						break;
					case ObjectTypes.TABLE:
						name = ProductData.Table;
						break;
					case ObjectTypes.SUBTYPE_GROUP:
						name = "subtype group";
						break;
				}

				return "Generating " + name + " " + objectName;

			}
		}

		public override void Execute()
		{
			// Exactly one Add method runs for a known type; every Add method keys what it creates
			// by objectName.
			switch( objectType)
            {
				case ObjectTypes.DATAVIEW:
					AddDataview();
					break;
				case ObjectTypes.TRANSACTION:
					AddTransaction();
					break;
				case ObjectTypes.TABLE:
					AddTable();
					break;
				case ObjectTypes.SUBTYPE_GROUP:
					AddSubtypeGroup();
					break;
			}
		}

		private void AddDataview()
		{
            GXDataView dataview = new GXDataView();
            dataview.AssociatedTableName = assocTableName;
			dataview.Name = objectName;
            dataview.ExternalName = externalName;
            dataview.ExternalSchema = externalSchema;
            dataview.RecordFormat = recordFormat;
            // Folder and datastore are read from the settings when Execute runs, not when the
            // action is built, so any settings change made before execution is applied.
            dataview.Folder = DVGSystemClass.Instance.Settings.Folder;
            dataview.Datastore = DVGSystemClass.Instance.Settings.Datastore;

            dataview.Warnings.AddRange(warnings);

            // The dataview is stored under its name before it is registered with SyneNor, and any
            // report is added after both.
            dataviews.Add(objectName, dataview);
            DVGSystemClass.Instance.SyneNor.Add(dataview);

            // A standard-output report with the same name is created only for a dataview with no
            // associated table, and only under the VALLEVAN product; Trim throws if assocTableName
            // is null.
            if (assocTableName.Trim().Equals("") && DVGSystemClass.Product.Equals(DVGSystemClass.Products.VALLEVAN))
            {
                GXReport stardardOutput = new GXReport();
                stardardOutput.Name = objectName;
                stardardOutput.Folder = DVGSystemClass.Instance.Settings.Folder;
                reports.Add(objectName, stardardOutput);
                DVGSystemClass.Instance.SyneNor.Add(stardardOutput);
            }
		}

		private void AddTransaction()
		{
            GXTransaction transaction = new GXTransaction();
            // The base table is resolved by the transaction's own name, objectName, rather than by
            // any separate table field.
            transaction.BaseTable = GetTable(objectName);
			transaction.Name = objectName;
            transaction.Folder = DVGSystemClass.Instance.Settings.Folder;
			transactions.Add(objectName, transaction);
            DVGSystemClass.Instance.SyneNor.Add(transaction);
		}

		private void AddTable()
		{
            GXTable table = new GXTable();
			table.Name = objectName;
            table.Folder = DVGSystemClass.Instance.Settings.Folder;
			table.Warnings.AddRange(warnings);
            // A description is applied only when it is non-null, non-empty and the
            // UseDatabaseDescriptions setting is on; otherwise the table keeps its default
            // description.
            if (description != null && !description.Equals("") && DVGSystemClass.Instance.Settings.UseDatabaseDescriptions)
            {
                table.Description = description;
            }

			tables.Add(objectName, table);
            // Subordinations are filled from dbObjectName (the database object's name) rather than
            // objectName, after the table is stored and before it is registered.
            DVGSystemClass.Instance.FillGXTableSubordinations(table, this.dbObjectName);            
            DVGSystemClass.Instance.SyneNor.Add(table);
		}

		private void AddSubtypeGroup()
		{
            GXSubTypeGroup group = new GXSubTypeGroup();
			group.Name = objectName;
            group.Folder = DVGSystemClass.Instance.Settings.Folder;
            // Subtype groups take their associated table from groupAssocTable, not from
            // assocTableName, which only dataviews use.
            group.AssociatedDBTableName = groupAssocTable;
			groups.Add(objectName, group);
            DVGSystemClass.Instance.SyneNor.Add(group);
		}

		public override string ToString()
		{
			// Uses fixed capitalized words instead of the ProductData text that Message uses; for
			// type 4 or an unknown type the result reads "Create " followed by an empty word and
			// the name.
			string name = "";
			if(objectType == ObjectTypes.DATAVIEW) name = "Dataview";
			if(objectType == ObjectTypes.TRANSACTION) name = "Transaction";
			if(objectType == ObjectTypes.TABLE) name = "Table";
			return "Create " + name + " " + ObjectName;
		}
    }
}
