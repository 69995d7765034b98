namespace Jalnora.ReverseEngineering.Core.Helpers
{
	using System;
	using System.IO;
	using System.Collections;
	using System.Windows.Forms;
	using Jalnora.ReverseEngineering.Core;
	using Jalnora.ReverseEngineering.Core.Util.Types;
	using Jalnora.ReverseEngineering.Core.Warnings;
	using Jalnora.ReverseEngineering.Core.Prolog;
	using Jalnora.ReverseEngineering.Core.DB;
	using Jalnora.ReverseEngineering.Core.Actions;
	using Jalnora.ReverseEngineering.Config.Util;
	using Jalnora.ReverseEngineering.Core.Util;
	using Action = Jalnora.ReverseEngineering.Core.Actions.Action;

	public class ConflictAnalyzer
	{
		#region Private members
		/// <summary>
		/// Collection containing the selected objects
		/// </summary>
		private DBObjectCollection selectedObjects;
		/// <summary>
		/// Action collection to save all generated actions
		/// </summary>
		private ActionCollection actions;
		/// <summary>
		/// Action collection to save all generated subtype actions
		/// </summary>
		private ActionCollection subtypeActions;
		/// <summary>
		/// Action collection to save all generated sublevel actions
		/// </summary>
		private ActionCollection sublevelActions;
		/// <summary>
		/// DBObject collection with the extended table (including a level) for the entire selection.
		/// </summary>
		private DBObjectCollection selectionExtendedTable;
		private PrologRuntime prologRuntime;
		private bool genTRNs;
		private bool identMLevelTrns;
		private bool trnCreated;
		private Hashtable gxIndexesNames;
		private Hashtable gxGroupsNames;
		private string sep;
		private int atts = 0;
		private DBObject cDBObject;
		private string currObjectAnalysisName = "";

		#endregion

		#region Public members
		public ConflictAnalyzer(DBObjectCollection selObjects, ActionCollection acts)
		{
			selectedObjects = selObjects;
			actions = acts;
			subtypeActions = new ActionCollection();
			sublevelActions = new ActionCollection();
			prologRuntime = DVGSystemClass.Instance.Runtime;
			genTRNs = false;
			identMLevelTrns = false;
			selectionExtendedTable = null;

			gxIndexesNames = new Hashtable();
			gxGroupsNames = new Hashtable();

			// The Prolog answer is read first, but with the C# runtime the settings win over it.
			prologRuntime.ExecuteCommand("generate_trns.");
			if (prologRuntime.GetResponse() == "YES" || prologRuntime.GetResponse() == "BIND")
			{
				genTRNs = true;
			}
			prologRuntime.ExecuteCommand("identify_mlevel_trns.");
			if (prologRuntime.GetResponse() == "YES" ||
				prologRuntime.GetResponse() == "BIND")
			{
				identMLevelTrns = true;
			}
			// The C# runtime does not use the Prolog options, so the user settings replace both
			// flags.
			if (prologRuntime.GetType().Equals(typeof(CSharpRuntime)))
			{
				genTRNs = DVGSystemClass.Instance.Settings.GenerateTrns;
				identMLevelTrns = DVGSystemClass.Instance.Settings.IdentifyMLevelTrns;
			}
		}

		public void Analyze()
		{
			// List all possible conflicts within the selected objects
			int k = 0;
			Action act = null;
			DBObject dbc = null;

			DateTime dt1 = System.DateTime.Now;

			// These empty facts must exist before any object is analyzed, since the Prolog rules
			// add to these lists as names get used.
			prologRuntime.ExecuteCommand("assert( gx_atts( [] ) ).");
			prologRuntime.ExecuteCommand("assert( gx_tables( [] ) ).");
			prologRuntime.ExecuteCommand("assert( gx_subtype_groups( [] ) ).");

			try
			{
				if (Jalnora.ReverseEngineering.Config.Logger.Log.IsDebugEnabled)
				{
					Jalnora.ReverseEngineering.Config.Logger.Log.Debug("Starting Objects Analysis");
				}
				if (DVGSystemClass.Instance.KBConnected)
				{
					MergeSelectedObjectsWithKBObjects();
				}
				DVGSystemClass.Instance.StartListeners();
				DVGSystemClass.Instance.NotifyProcessName(Jalnora.ReverseEngineering.Core.Resources.Messages.msganaobjs);
				DVGSystemClass.Instance.NotifyObjectsQuantity(selectedObjects.Count);
				ApplyRulesForAllObjects();
				System.Collections.IEnumerator myEnumerator = selectedObjects.GetEnumerator();
				myEnumerator.Reset();
				atts = 0;
				while (myEnumerator.MoveNext())
				{
					k++;
					dbc = (DBObject)myEnumerator.Current;
					cDBObject = dbc;
					if (!dbc.AvoidChangesInAnalysis)
					{
						if (Jalnora.ReverseEngineering.Config.Logger.Log.IsDebugEnabled && dbc.IsTable())
						{
							Jalnora.ReverseEngineering.Config.Logger.Log.Debug("Analyzing Table " + dbc.Name);
						}
						if (Jalnora.ReverseEngineering.Config.Logger.Log.IsDebugEnabled && dbc.IsView())
						{
							Jalnora.ReverseEngineering.Config.Logger.Log.Debug("Analyzing View " + dbc.Name);
						}
						DVGSystemClass.Instance.NotifyListenersAboutObject(string.Format(Jalnora.ReverseEngineering.Core.Resources.Messages.msganaobj, dbc.Name));
						// With this runtime everything is done by Prolog commands inside the else
						// branch; the other runtimes build actions directly in C#.
						if (!prologRuntime.GetType().Equals(typeof(AmziRuntime)))
						{
							if (prologRuntime.GetType().Equals(typeof(CSharpRuntime)))
							{
								((CSharpRuntime)DVGSystemClass.Instance.Runtime).ObjName(dbc);

							}
							currObjectAnalysisName = dbc.Name;
							// Add Create Action
							act = Action.NewAction(Action.ActionType.CreateTable);
							((CreateAction)act).ObjectName = currObjectAnalysisName;
							if (dbc.IsView())
							{
								((CreateAction)act).AssocTableName = "";
							}
							else if (dbc.IsTable())
							{
								((CreateAction)act).AssocTableName = currObjectAnalysisName;
							}
							((CreateAction)act).ExternalName = dbc.ExternalName;
							((CreateAction)act).ExternalSchema = dbc.Schema;
							((CreateAction)act).RecordFormat = dbc.RecordFormat;
							// Position 0 puts the create action before the attribute actions
							// already queued, so the object exists before anything is added to it.
							actions.Add(act, 0);
							dbc.Actions.Add(act);
							// Create transaction action
							trnCreated = false;
							if (dbc.IsTable())
							{
								AnalyzeTransactionCreation(dbc);
							}

							// FixPrimaryKeyOrder must be before AnalyzeAttributesCreation
							if (dbc.IsTable())
							{
								FixPrimaryKeyOrder(dbc);
							}

							// Add attributes actions corresponding to fields
							// Warnings for table must be added before attributes warnings
							if (!trnCreated)
							{
								((CreateAction)act).Warnings = dbc.Warnings;
							}
							AnalyzeAttributesCreation(dbc);
							// Add indexes actions corresponding to indexes
							if (dbc.IsTable())
							{
								CreateIndexesActions(dbc);
							}
						}
						else
						{
							prologRuntime.ExecuteCommand("start_object( '" + EscapeAtom(dbc.Schema) + "', '" + EscapeAtom(dbc.Name) + "' ).");
							prologRuntime.ExecuteCommand("analyze_attributes.");
							prologRuntime.ExecuteCommand("analyze_indexes.");
							// Finish analyzing db object
							prologRuntime.ExecuteCommand("end_object.");
						}
					}
				}
				System.Console.WriteLine("# of attributes = " + atts);


				// Sub-levels are decided only after every table has its attribute analysis names,
				// since the check compares the key names of parent and child.
				if (identMLevelTrns)
				{
					// Sub levels are not subtypes, must be after all attributes are created.
					UpdateSublevelActions();
				}

				// Subtype groups read AnalysisKeyName from attributes of several tables, so they
				// are built after every object has been analyzed.
				CreateSubtypeActionsAux();
				DVGSystemClass.Instance.StopListeners();
				DateTime dt2 = System.DateTime.Now;
				System.Console.WriteLine("Convertion Took: " + (dt2 - dt1));
			}
			catch (Exception ex)
			{
				if (Jalnora.ReverseEngineering.Config.Logger.Log.IsDebugEnabled)
				{
					Jalnora.ReverseEngineering.Config.Logger.Log.Error("Error in Objects Analysis", ex);
				}
				DVGSystemClass.Instance.ResetSituation();
				DVGSystemClass.Instance.HandleError("Error in Objects Analysis", ex);
			}
		}

		/// <summary>
		/// Escapes a value so it can be placed inside a quoted Prolog atom.
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		private static string EscapeAtom(string value)
		{
			// A null value is returned unchanged, so the Prolog command gets an empty atom text.
			if (value == null)
			{
				return value;
			}
			// Backslashes are doubled first; doing the quotes first would leave their added
			// characters open to the later replace. A single quote is doubled, which is how a
			// quote is written inside a quoted Prolog atom.
			return value.Replace("\\", "\\\\").Replace("'", "''");
		}

		/// <summary>
		/// Replace actions for Sub-Levels when attributes have different names.
		/// </summary>
		private void UpdateSublevelActions()
		{
			// Find position after all create actions
			int index1 = 0;
			foreach (Action ac in actions)
			{
				if (!(ac.GetType().Equals(typeof(CreateAction))))
				{
					break;
				}
				index1++;
			}

			// Insert sub-levels
			int index2 = 0;
			foreach (Action ac in sublevelActions)
			{
				// for sub level action check if all attributes have the same name after analysis
				if (AreSameAttributeAfterAnalisys((AddSublevelAction)ac))
				{
					((AddSublevelAction)ac).ObjectName = DVGSystemClass.Instance.GetSelectedObject(((AddSublevelAction)ac).ObjectName).Name;
					// index2 keeps the inserted sub-levels in the order they were found.
					actions.Add(ac, index1 + index2);
					index2++;
				}
				else
				{
					AddTransactionAction(DVGSystemClass.Instance.GetSelectedObject(((AddSublevelAction)ac).ObjectExternalName));
				}
			}
		}

		/// <summary>
		/// Check if the key attributes of the sub-level have the same analysis name as the parent ones
		/// </summary>
		/// <param name="action"></param>
		/// <returns></returns>
		private bool AreSameAttributeAfterAnalisys(AddSublevelAction action)
		{
			DBTable dbTable1 = (DBTable)DVGSystemClass.Instance.GetSelectedObject(action.ObjectName);
			DBTable dbTable2 = (DBTable)DVGSystemClass.Instance.GetSelectedObject(action.ObjectExternalName);
			// The return value is not used; only the call is made.
			dbTable1.GetKey();
			DBAttributeCollection childKey = dbTable2.GetKey();

			// Only the first foreign key to the parent decides the result; when no key attribute
			// references the parent, the names are taken as equal.
			foreach (DBAttribute att in childKey)
			{
				if (att.IsForeignKey)
				{
					DBForeignKeyCollection fks = dbTable2.GetFKsForAttribute((DBFKAttribute)att);
					foreach (DBForeignKey fk in fks)
					{
						if (fk.FKTableName.Equals(dbTable1.ExternalName))
						{
							DBAttribute dbAtt = dbTable1.GetAttribute(((DBFKAttribute)att).ForeignKeys.GetById(fk.DBFKId).FKAttributeName);
							return dbAtt.AnalysisKeyName.Equals(att.AnalysisKeyName);
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Merge the selected objects with the objects of the actual KB. This is because the selected objects
		/// can reference other tables in the KB (that probably are not selected), then reverse engineering
		/// can't be done over this tables.For that reason, tables from the KB are imported and change
		/// management warning is set for then
		/// </summary>
		private void MergeSelectedObjectsWithKBObjects()
		{
			if (Jalnora.ReverseEngineering.Config.Logger.Log.IsDebugEnabled)
			{
				Jalnora.ReverseEngineering.Config.Logger.Log.Debug("Analyzing " + Jalnora.ReverseEngineering.Core.Util.ProductData.Project + " Tables");
			}
			// Tables in the KB without a data view are internal to it: they stay unchanged, but
			// their names, attributes and indexes are reserved so new names do not clash with
			// them.
			foreach (DBTable tableInKB in DVGSystemClass.Instance.DBObjectsFromKB)
			{
				if (!tableInKB.HasDataviewInKB)
				{
					if (Jalnora.ReverseEngineering.Config.Logger.Log.IsDebugEnabled)
					{
						Jalnora.ReverseEngineering.Config.Logger.Log.Debug(tableInKB.ExternalName + " is an internal table in the " + Jalnora.ReverseEngineering.Core.Util.ProductData.Project + " it will not be changed");
					}
					AvoidChangesInAnalysis(tableInKB, true, true);
				}
				else
				{
					// Is Object in the KB, check if selected or not
					DBObject selectedObject = DVGSystemClass.Instance.GetSelectedObject(tableInKB.ExternalName);

					// A KB table that was not selected is still added to the selection so
					// references to it resolve, but it is analyzed only when it relates to the
					// selection and still exists in the database.
					if (selectedObject == null)
					{
						if (Jalnora.ReverseEngineering.Config.Logger.Log.IsDebugEnabled)
						{
							Jalnora.ReverseEngineering.Config.Logger.Log.Debug(tableInKB.ExternalName + " is in the " + ProductData.Project + " and not selected");
						}
						DBObject dbTable = DVGSystemClass.Instance.GetDBObject( tableInKB.ExternalName );
						if ( dbTable != null )
						{
							if ( !RelatedToAnySelectedObject( tableInKB, dbTable ) )
							{
								if ( Jalnora.ReverseEngineering.Config.Logger.Log.IsDebugEnabled )
								{
									Jalnora.ReverseEngineering.Config.Logger.Log.Debug( tableInKB.ExternalName + " is in the " + ProductData.Project + " but has no relation with any selected table" );
								}
								AvoidChangesInAnalysis( tableInKB, false, true );
							}
							else
							{
								if ( Jalnora.ReverseEngineering.Config.Logger.Log.IsDebugEnabled )
								{
									Jalnora.ReverseEngineering.Config.Logger.Log.Debug( tableInKB.ExternalName + " is in the " + ProductData.Project + " and in the database" );
								}
								if ( dbTable.IsTable() )
								{
									if ( Jalnora.ReverseEngineering.Config.Logger.Log.IsDebugEnabled )
									{
										Jalnora.ReverseEngineering.Config.Logger.Log.Debug( "Loading " + tableInKB.ExternalName + " relations and indexes from database" );
									}
									// Attributes, relations and indexes are refreshed from the
									// database copy so the foreign key and index checks see the
									// current structure.
									tableInKB.CopyAttsAndRelationsFrom((DBTable)dbTable);
									tableInKB.CopyIndexesFrom((DBTable)dbTable);
								}
								tableInKB.Warnings.Add( new Warning( String.Format( Jalnora.ReverseEngineering.Core.Resources.Messages.wrntblfromkb, Jalnora.ReverseEngineering.Core.Util.ProductData.Project ) ) );
							}
						}
						else
						{
							if ( Jalnora.ReverseEngineering.Config.Logger.Log.IsDebugEnabled )
							{
								Jalnora.ReverseEngineering.Config.Logger.Log.Debug(tableInKB.ExternalName + " is in the " + ProductData.Project + " and not in the database");
							}
							AvoidChangesInAnalysis( tableInKB, false, true );
						}
						// Every unselected KB table with a data view joins the selection, whether
						// it is analyzed or kept unchanged.
						selectedObjects.Add( tableInKB );
					}
					else
					{
						if ( Jalnora.ReverseEngineering.Config.Logger.Log.IsDebugEnabled )
						{
							Jalnora.ReverseEngineering.Config.Logger.Log.Debug( tableInKB.ExternalName + " is in the " + ProductData.Project + " and it was also selected." );
						}

						Warning w = new Warning( String.Format( Jalnora.ReverseEngineering.Core.Resources.Messages.wrntblkbdb, Jalnora.ReverseEngineering.Core.Util.ProductData.Project ) );
						selectedObject.Warnings.Add( w );
					}
				}
			}
		}
/// <summary>
/// Check if the table is related to any of the selected object excluding itself
/// </summary>
/// <param name="dbTable"></param>
/// <param name="notSelectedObject"></param>
/// <returns></returns>
		private bool RelatedToAnySelectedObject( DBTable dbTable, DBObject notSelectedObject )
		{
			// The extended table is built once and cached until ResetAnalysis clears it.
			LoadSelectionExtendedTable();
			DBObjectCollection objs = new DBObjectCollection();
			DVGSystemClass.Instance.LoadRelated(dbTable, DVGSystemClass.Instance.DBObjectsFromKB, objs, true );

			if ( Jalnora.ReverseEngineering.Config.Logger.Log.IsDebugEnabled )
			{
				Jalnora.ReverseEngineering.Config.Logger.Log.Debug( " *** " + dbTable.ExternalName + " extended table ***" );
				foreach( DBObject dbObj in objs )
				{
					Jalnora.ReverseEngineering.Config.Logger.Log.Debug( dbObj.ExternalName );
				}
				Jalnora.ReverseEngineering.Config.Logger.Log.Debug( " ********************************" );
			}

			// A table that is one level from any selected table counts as related.
			foreach (DBObject extendedTable in selectionExtendedTable)
			{
				if (extendedTable.ExternalName.Equals(dbTable.ExternalName))
				{
					return true;
				}
			}
			// A foreign key on the database copy of the table that points at a selected object
			// also makes it related.
			foreach ( DBObject dbObj in DVGSystemClass.Instance.SelectedObjects )
			{
				// The table with the FK is the one that declares the attribute
				foreach ( DBAttribute dba in notSelectedObject.Attributes )
				{
					if ( dba.IsForeignKey && ( ( DBFKAttribute ) dba ).ForeignKeys.RelatedTables.Contains( dbObj.ExternalName ) )
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Load a DBObjectCollection with all tables that are selected or are a level of a table of the entire selection 
		/// with the use of the One Level rule.
		/// </summary>
		private void LoadSelectionExtendedTable()
		{
			// Only tables take part; views add nothing to the extended table.
			if (selectionExtendedTable == null)
			{
				selectionExtendedTable = new DBObjectCollection();

				foreach (DBObject dbObj in DVGSystemClass.Instance.SelectedObjects)
				{
					if (dbObj.IsTable())
					{
						DBObjectCollection extendedTable = new DBObjectCollection();
						DVGSystemClass.Instance.LoadRelated((DBTable)dbObj, DVGSystemClass.Instance.SelectedObjects, extendedTable, false);
						selectionExtendedTable.AddRange(extendedTable);
					}
				}
				if (Jalnora.ReverseEngineering.Config.Logger.Log.IsDebugEnabled)
				{
					Jalnora.ReverseEngineering.Config.Logger.Log.Debug(" *** Selection extended table ***");
					foreach (DBObject dbObj in selectionExtendedTable)
					{
						Jalnora.ReverseEngineering.Config.Logger.Log.Debug(dbObj.ExternalName);
					}
					Jalnora.ReverseEngineering.Config.Logger.Log.Debug(" ********************************");
				}
			}
		}

		/// <summary>
		/// Don't modify the table, attributes or indexes
		/// </summary>
		/// <param name="dbTable"></param>
		/// <param name="addAttributes"></param>
		/// <param name="addIndexes"></param>
		private void AvoidChangesInAnalysis(DBTable dbTable, bool addAttributes, bool addIndexes)
		{
			dbTable.AvoidChangesInAnalysis = true;
			// These name tables exist only in the C# runtime, so they are updated only when it is
			// in use.
			if (DVGSystemClass.Instance.Runtime is CSharpRuntime && ((CSharpRuntime)DVGSystemClass.Instance.Runtime).syneNorNames[dbTable.Name.ToLower()] == null)
			{
				((CSharpRuntime)DVGSystemClass.Instance.Runtime).syneNorNames.Add(dbTable.Name.ToLower(), 1);
			}

			if (addAttributes && DVGSystemClass.Instance.Runtime is CSharpRuntime)
			{
				foreach (DBAttribute att in dbTable.Attributes)
				{
					if (((CSharpRuntime)DVGSystemClass.Instance.Runtime).gxAttributesNames[att.Name.ToLower()] == null)
					{
						((CSharpRuntime)DVGSystemClass.Instance.Runtime).gxAttributesNames.Add(att.Name.ToLower(), 1);
					}
				}
			}
			if (addIndexes)
			{
				foreach (DBIndex index in dbTable.Indexes)
				{
					// Names are stored lowercase, so reserving is case-insensitive, and a name
					// already present is not added twice.
					if (gxIndexesNames[index.Name.ToLower()] == null)
					{
						gxIndexesNames.Add(index.Name.ToLower(), 1);
					}
				}
			}
		}

		/// <summary>
		/// Create sentences for create a new Transaction with the supplied table, check if
		/// transaction have PK or index with duplications allowed
		/// </summary>
		/// <param name="currObject">Currently DBObjet analized</param>
		private void AnalyzeTransactionCreation( DBObject currObject )
		{
			// trnCreated is reset for every object because Analyze reads it after this call to
			// choose where the table warnings go.
			trnCreated = false;
			// The VALLEVAN product always gets transactions, whatever the setting says.
			if ( genTRNs || DVGSystemClass.Product == DVGSystemClass.Products.VALLEVAN )
		{
				// CanCreateTransaction can change the table: it may mark key attributes, add an
				// index and add warnings.
				if ( currObject.IsTable() && CanCreateTransaction( currObject ) )
				{
					trnCreated = true;
					Action act = null;
					if ( !identMLevelTrns )
					{
						AddTransactionAction( currObject );
					}
					else
					{
						// A table with parent tables in the selection becomes a sub-level of each
						// closest parent rather than a transaction of its own;
						// UpdateSublevelActions may later turn it back into a transaction.
						DBObjectCollection dbTablesContainer = GetParentTables( currObject );
						if ( dbTablesContainer.Count == 0 )
						{
							AddTransactionAction( currObject );
						}
						else
						{
							foreach ( Jalnora.ReverseEngineering.Core.DB.DBObject db in dbTablesContainer )
							{
								act = Action.NewAction( Action.ActionType.AddSublevelAttribute );
								( ( AddSublevelAction ) act ).ExternalObjectName = db.ExternalName;
								( ( AddSublevelAction ) act ).ObjectName = db.ExternalName;
								( ( AddSublevelAction ) act ).BaseTableName = currObjectAnalysisName;
								( ( AddSublevelAction ) act ).ObjectExternalName = currObject.ExternalName;
								sublevelActions.Add( act );
								db.Actions.Add( act );
							}
						}
					}
					act = Action.NewAction( Action.ActionType.CreateTransactionLevel );
					( ( CreateAction ) act ).DBObjectName = currObject.ExternalName;
					( ( CreateAction ) act ).ObjectName = currObjectAnalysisName;
					( ( CreateAction ) act ).Warnings = currObject.Warnings;
					if ( currObject.Description != null && currObject.Description.Length > 0 )
					{
						( ( CreateAction ) act ).Description = currObject.Description;
					}
					// Added at position 0 after the transaction action, so the level comes before
					// the transaction in the list.
					actions.Add( act, 0 );
					currObject.Actions.Add( act );
				}
			}
		}
		/// <summary>
		/// Create the transaction for the given object
		/// </summary>
		/// <param name="currObject"></param>
		private void AddTransactionAction( DBObject currObject )
		{
			Action act;
			act = Action.NewAction( Action.ActionType.CreateTransaction );
			( ( CreateAction ) act ).ObjectName = currObject.AnalysisKeyName;
			actions.Add( act, 0 );
			currObject.Actions.Add( act );
		}

		/// <summary>
		/// Find all tables that can be parent
		/// </summary>
		/// <param name="currObject"></param>
		/// <returns></returns>
		private DBObjectCollection GetParentTables( DBObject currObject )
		{
			DBObjectCollection parents = new DBObjectCollection();
			foreach ( DBObject dbObj in DVGSystemClass.Instance.SelectedObjects )
			{
				if ( dbObj.IsTable() && !dbObj.ExternalName.Equals( currObject.ExternalName ) )
				{
					if ( IsParentTable( ( DBTable ) dbObj, ( DBTable ) currObject ) )
					{
						parents.Add( dbObj );
						if ( Jalnora.ReverseEngineering.Config.Logger.Log.IsDebugEnabled )
						{
							Jalnora.ReverseEngineering.Config.Logger.Log.Debug( "The table " + currObject.ExternalName + " is sublevel of the table " + dbObj.ExternalName );
						}
					}
				}
			}
			// A candidate that is itself the parent of another candidate sits higher in the
			// hierarchy, so it is removed and only the nearest parents stay. Example: for keys A,
			// A+B and A+B+C, table A+B+C keeps only A+B.
			DBObjectCollection parentWithParents = new DBObjectCollection();
			if ( parents.Count > 0 )
			{
				foreach ( DBObject dbObjChild in parents )
				{
					foreach ( DBObject dbObjParent in parents )
					{
						if ( dbObjChild != dbObjParent )
						{
							if ( IsParentTable( ( DBTable ) dbObjChild, ( DBTable ) dbObjParent ) )
							{
								parentWithParents.Add( dbObjChild );
								// One match is enough to remove the candidate, so the inner loop
								// stops.
								break;
							}
						}
					}
				}
				foreach ( DBObject dbObj in parentWithParents )
				{
					parents.Remove( dbObj );
				}
			}
			return parents;
		}
		/// <summary>
		/// If parentTable is a parent table from childTable returns true
		/// otherwise returns false
		/// </summary>
		/// <param name="parentTable"></param>
		/// <param name="childTable"></param>
		/// <returns></returns>
		private bool IsParentTable(DBTable parentTable, DBTable childTable)
		{
			DBAttributeCollection parentAtts = parentTable.GetKey();
			DBAttributeCollection childAtts = childTable.GetKey();
			// A child needs more key columns than the parent, and a parent without a key is never
			// a parent.
			if (childAtts.Count <= parentAtts.Count || parentAtts.Count == 0)
			{
				return false;
			}
			int i;
			DBAttribute parentAttribute;
			DBAttribute childAttribute;
			// With named keys, each parent key column in order must match the child key column at
			// the same position through a foreign key to the parent; with a surrogate rule it is
			// enough that the child key contains columns of the same names.
			if (DVGSystemClass.Instance.Settings.NammingRule != NameRule.Surrogate)
			{
				i = 0;
				foreach (DBAttribute parentAtt in parentAtts)
				{
					parentAttribute = parentAtt;
					childAttribute = childAtts[i++];
					if (childAttribute.IsForeignKey)
					{
						DBAttributeFKCollection fks = ((DBFKAttribute)childAttribute).ForeignKeys[parentTable.ExternalName];
						bool foundFK = false;
						foreach (DBAttributeFK att in fks)
						{
							if (att.FKAttributeName.Equals(parentAttribute.ExternalName))
							{
								foundFK = true;
								break;
							}
						}
						if (foundFK)
						{
							continue;
						}
						return false;
					}
					// A leading child key column that is not a foreign key ends the check at once.
					return false;
				}
				int matches = 0;
				foreach (DBAttribute childAtt in childAtts)
				{
					if (childAtt.IsForeignKey)
					{
						bool match = false;
						DBForeignKeyCollection fks = childTable.GetFKsForAttribute((DBFKAttribute)childAtt);

						foreach (DBForeignKey fk in fks)
						{
							if (fk.FKTableName.Equals(parentTable.ExternalName))
							{
								match = true;
							}
						}
						if (match)
						{
							matches++;
						}
					}
				}
				// The number of child key columns pointing at the parent must equal the size of
				// the parent key.
				return (matches == parentAtts.Count);
			}
			else // if using surrogate, FK name match not allowed
			{
				foreach (DBAttribute att in parentAtts)
				{
					//Find parent att in child table
					bool found = false;
					foreach (DBAttribute att2 in childAtts)
					{
						if (att2.Name.Equals(att.Name))
						{
							found = true;
						}
					}
					if (!found)
					{
						return false;
					}
				}
				return true;
			}
		}
		private bool CanCreateTransaction( DBObject currObject )
		{
			// If transaction and not PK, fix or warn
			if ( HasPrimaryKey( currObject ) )
			{
				return true;
			}
			if ( HasUniqueIndex( currObject ) )
			{
				return true;
			}
			// Option: Create transactions for autonumber attributes
			if ( HasAutonumberAttribute( currObject ) )
			{
				return true;
			}
			// Warning: Transaction without primary keys will not be created
			// Fix: Choose a primary key for this transaction
			Warning w = new Warning( Jalnora.ReverseEngineering.Core.Resources.Messages.wrnnotblpk, Warning.WarningType.WarningWEntity );
			WarningFix wf = new ChoosePrimaryKeyFix( currObject.ExternalName );
			w.Fixes.Add( wf );
			DVGSystemClass.Instance.WarningFixes.Add( wf );
			currObject.Warnings.Add( w );
			return false;
		}
		/// <summary>
		/// Check if the passed table has a Primary Key
		/// </summary>
		/// <param name="currObject"></param>
		/// <returns></returns>
		private bool HasPrimaryKey(DBObject currObject)
		{
			DBAttribute att = null;
			foreach (DBAttribute iatt in currObject.Attributes)
			{
				att = iatt;
				if (att.IsPrimaryKey)
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Check if the table has a unique index that is the primary key,
		/// if so, moves its attributes to the beginning of the table
		/// </summary>
		/// <param name="currObject">DBTable to be analized</param>
		private void FixPrimaryKeyOrder(DBObject currObject)
		{
			foreach (DBIndex index in ((DBTable)currObject).Indexes)
			{
				// Only the first unique index covering exactly the key columns is used; its
				// columns are moved to the front in index order.
				if (index.UniqueDuplicate.Equals("Unique"))
				{
					DBAttributeCollection atts = new DBAttributeCollection();
					foreach (AttributeOrder attOrder in index.Attributes)
					{
						DBAttribute att = currObject.GetAttribute(attOrder.attributeName);
						atts.Add(att);
					}
					// Set equality only: order and duplicate columns are not compared.
					if (IsPKIndex(currObject, index, atts))
					{
						int position = 0;
						foreach (DBAttribute att in atts)
						{
							currObject.Attributes.Remove(att);
							currObject.Attributes.Insert(position++, att);
						}
						return;
					}
				}
			}
		}
		/// <summary>
		/// Check if there is an index that contains the same atts in the same order.
		/// </summary>
		/// <param name="currObject">Table to be analized.</param>
		/// <param name="atts">Attributes list.</param>
		/// <param name="partialMatching">True to check if attributes list is contained in index attributes list</param>
		/// <returns>A DBIndex if a similar index is found or null</returns>
		private DBIndex GetIndexForAttributes(DBTable currObject, DBAttributeCollection atts, bool partialMatching)
		{
			// With partial matching an index longer than the list is allowed; a list of two or
			// more must match the leading index columns in order, while a single attribute may
			// appear at any position in the index.
			int attCount = atts.Count;
			int indexObjCount;
			bool found;
			int pos;
			AttributeOrder attOrder;
			int i;
			AttributeOrder att;
			foreach (DBIndex cIndex in currObject.Indexes)
			{
				indexObjCount = cIndex.Attributes.Count;
				if (!(partialMatching || attCount == indexObjCount))
				{
					continue;
				}
				if (attCount > 1)
				{
					// When the list is longer than the index, only the index columns are compared,
					// so with partial matching an index that is a prefix of the list also counts.
					if (attCount < indexObjCount)
					{
						indexObjCount = attCount;
					}
					found = true;
					for (pos = 0; pos < indexObjCount; pos++)
					{
						attOrder = (AttributeOrder)cIndex.Attributes[pos];
						if (!attOrder.attributeName.Equals(atts[pos].ExternalName))
						{
							found = false;
						}
						if (!found)
						{
							break;
						}
					}
					if (!found)
					{
						continue;
					}
					return cIndex;
				}
				if (attCount == 1)
				{
					for (i = 0; i < indexObjCount; i++)
					{
						att = (AttributeOrder)cIndex.Attributes[i];
						if (att.attributeName.Equals(atts[0].ExternalName))
						{
							return cIndex;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Checks if a given index is the primary key index
		/// </summary>
		/// <param name="currObject"></param>
		/// <param name="currIndex"></param>
		/// <param name="indexDBAtts"></param>
		/// <returns></returns>
		private bool IsPKIndex(DBObject currObject, DBIndex currIndex, DBAttributeCollection indexDBAtts)
		{
			bool isPKIndex = true;
			DBAttributeCollection currObjPrimaryKey = ((DBTable)currObject).GetKey();
			foreach (DBAttribute dbAtt in currObjPrimaryKey)
			{
				if (!indexDBAtts.Contains(dbAtt))
				{
					isPKIndex = false;
					break;
				}
			}
			if (isPKIndex)
			{
				foreach (DBAttribute dbAtt in indexDBAtts)
				{
					if (!currObjPrimaryKey.Contains(dbAtt))
					{
						isPKIndex = false;
						break;
					}
				}
			}
			return isPKIndex;
		}

		private bool HasUniqueIndex(DBObject currObject)
		{
			foreach (DBIndex currIndex in ((DBTable)currObject).Indexes)
			{
				// The first unique index found becomes the key: its columns are marked as primary
				// and forced, and a warning lists them. Example: columns CODE and BRANCH give
				// "CODE, BRANCH".
				if (currIndex.UniqueDuplicate.Equals("Unique"))
				{
					// Option: Create primary keys for unique indexes
					string atts = "";
					int i = 0;
					foreach (AttributeOrder attOrder in currIndex.Attributes)
					{
						// A column in the index that does not exist on the table leads to a null
						// result here and so to an exception.
						currObject.GetAttribute(attOrder.attributeName).IsPrimaryKey = true;
						currObject.GetAttribute(attOrder.attributeName).ForcedPrimaryKey = true;
						if (i == 0)
						{
							atts = attOrder.attributeName;
						}
						else
						{
							atts = atts + ", " + attOrder.attributeName;
						}
						i++;
					}
					currObject.Warnings.Add(new Warning(String.Format(Jalnora.ReverseEngineering.Core.Resources.Messages.wrnattaspk, atts)));
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Check if the DBObject has a attribute with property Autonumber
		/// </summary>
		/// <returns>true if a attribute with Autonumber=true is found, if else returns false</returns>
		private bool HasAutonumberAttribute(DBObject currObject)
		{
			DBAttribute att = null;
			foreach (DBAttribute iatt in currObject.Attributes)
			{
				att = iatt;
				// Only the first autonumber column becomes the key.
				if (att.Autonumber)
				{
					att.IsPrimaryKey = true;
					CheckAddUniqueIndex(currObject, att);
					att.ForcedPrimaryKey = true;
					Warning warning = new Warning(String.Format(Jalnora.ReverseEngineering.Core.Resources.Messages.wrnautnumpk, att.ExternalName), Warning.WarningType.Warning);
					currObject.Warnings.Add(warning);
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Check if a unique ascending index with only the given attribute exist,
		/// if not, create the index and add it to the currObject
		/// </summary>
		/// <param name="attribute">The alone attribute for a unique index</param>
		/// <param name="currObject">The DBobj to be added the unique index</param>
		private void CheckAddUniqueIndex(DBObject currObject, DBAttribute attribute)
		{
			DBAttributeCollection atts = new DBAttributeCollection();
			atts.Add(attribute);
			DBIndex index = null;

			if (this.HasAnIndex((DBTable)currObject, atts, ref index))
			{
				// An existing one-column index is kept only if it is unique and ascending;
				// otherwise a new unique index is added next to it.
				if ( ! index.UniqueDuplicate.Equals( "Unique" ) || ! ( ( AttributeOrder ) index.Attributes[ 0 ] ).order.Equals( "Ascending" ) )
				{
					index = GetNewUniqueIndex( currObject, attribute );
					( ( DBTable ) currObject ).Indexes.Add( index );
				}
			}
			else
			{
				index = GetNewUniqueIndex(currObject, attribute);
				((DBTable)currObject).Indexes.Add(index);
			}
		}
		private DBIndex GetNewUniqueIndex(DBObject currObject, DBAttribute attribute)
		{
			DBIndex index = new DBIndex();
			// The name is "IPK_" plus the table name, so calling this twice for one table gives
			// the same name; SetIndexCorrectName numbers it later.
			index.Name = "IPK_" + currObject.ExternalName;
			index.ExternalName = index.Name;
			index.UniqueDuplicate = "Unique";
			AttributeOrder attOrder;
			attOrder = new AttributeOrder();
			attOrder.attributeName = attribute.ExternalName;
			attOrder.order = "Ascending";
			index.AddAttribute(attOrder);
			return index;
		}
		/// <summary>
		/// Create the AddAttributeActions for a given currObject
		/// </summary>
		/// <param name="currObject"></param>
		private void AnalyzeAttributesCreation(DBObject currObject)
		{
			string op;
			DBAttribute att = null;
			string attrName = "";
			Action act = null;
			DataTypeConverter converter = DataTypeConverter.Converter;

			foreach (DBAttribute iatt in currObject.Attributes)
			{
				atts++;
				att = iatt;
				// A BLOb column with a ShortVarChar partner named with _GXI becomes a Bitmap; a
				// copy is changed so the table's own attribute keeps its type.
				if (GXFieldName(converter, att.Type.Name).Equals("BLOb", StringComparison.OrdinalIgnoreCase))
				{
					DBAttribute gxiAtt = currObject.Attributes[att.Name + "_GXI", StringComparison.OrdinalIgnoreCase];
					if (gxiAtt != null && GXFieldName(converter, gxiAtt.Type.Name).Equals("ShortVarChar", StringComparison.OrdinalIgnoreCase))
					{
						att = new DBAttribute(att);
						att.Type.Name = "Bitmap";
						att.TypeChangedByRule = true;
					}
				}

				// The _GXI partner of such a BLOb is skipped, since the Bitmap already covers it.
				if (att.Name.EndsWith("_GXI", System.StringComparison.OrdinalIgnoreCase) && GXFieldName(converter, att.Type.Name).Equals("ShortVarChar", StringComparison.OrdinalIgnoreCase))
				{
					DBAttribute baseAtt = currObject.Attributes[att.Name.Substring(0, att.Name.Length - 4), StringComparison.OrdinalIgnoreCase];
					if (baseAtt != null && GXFieldName(converter, baseAtt.Type.Name).Equals("BLOb", StringComparison.OrdinalIgnoreCase))
					{
						continue;
					}
				}
				// SQL Server timestamp columns are never imported as attributes.
				if (!(DVGSystemClass.Instance.DBMS.Equals("SQL Server") && att.Type.Name.Equals("timestamp")))
				{
					if (Jalnora.ReverseEngineering.Config.Logger.Log.IsDebugEnabled)
					{
						Jalnora.ReverseEngineering.Config.Logger.Log.Debug("Analyzing Attribute: " + att.ExternalName);
					}
					if (att.IsForeignKey)
					{
						DBForeignKeyCollection fks = ((DBTable)currObject).GetFKsForAttribute((DBFKAttribute)att);
						foreach (DBForeignKey fk in fks)
						{
							// A foreign key to an unselected table gets a warning with a fix that
							// selects it; a selected target only triggers a check for a supporting
							// index.
							if (DVGSystemClass.Instance.GetSelectedObject(fk.FKTableName) == null)
							{
								Warning w = new Warning(String.Format(Jalnora.ReverseEngineering.Core.Resources.Messages.wrnfknosel, att.ExternalName, fk.FKTableName));
								WarningFix wf = new SelectObjectFix(fk.FKTableName);
								w.Fixes.Add(wf);
								DVGSystemClass.Instance.WarningFixes.Add(wf);
								currObject.Warnings.Add(w);
							}
							else if ( currObject.IsTable() )
							{
								DBIndex index = null;
								if (!HasAnIndex((DBTable)currObject, fk.FKAttributes, ref index))
								{
									// A warning comes only when no exact index exists and no index
									// starts with the key columns.
									DBIndex equivIndex = GetIndexForAttributes( (DBTable)currObject, fk.FKAttributes, true );
									if ( equivIndex == null )
									{
										currObject.Warnings.Add( new Warning( String.Format( Jalnora.ReverseEngineering.Core.Resources.Messages.wrnnofkidx, AttributesToString( fk.FKAttributes ) ) ) );
									}
								}
							}
						}
					}
					string attName = att.ExternalName;
					string objName = currObject.ExternalName;
					if (!prologRuntime.GetType().Equals(typeof(CSharpRuntime)))
					{
						prologRuntime.ExecuteCommand("attribute('" + EscapeAtom(objName) + "', '" + EscapeAtom(attName) + "', N, T, L, D).");
						op = prologRuntime.GetResponse();
						if (op == "BIND")
						{
							string attributeName;
							string attributeType;
							string attributeLength;
							string attributeDecimals;
							attributeName = prologRuntime.GetBinding("N");
							attributeType = prologRuntime.GetBinding("T");
							attributeLength = prologRuntime.GetBinding("L");
							attributeDecimals = prologRuntime.GetBinding("D");
							// A generated name that starts with "Sub" marks a subtype attribute,
							// which is also kept in subtypeActions.
							if (attributeName.StartsWith("Sub"))
							{
								act = Action.NewAction(Action.ActionType.AddSubtypeAttribute);
							}
							else
							{
								act = Action.NewAction(Action.ActionType.AddAttribute);
							}
							((AddAttributeAction)act).ExternalObjectName = currObject.ExternalName;
							((AddAttributeAction)act).ObjectName = currObjectAnalysisName;
							((AddAttributeAction)act).ExternalName = attName;
							((AddAttributeAction)act).AttributeName = DVGUtilities.ReplaceInvalidCharacters(attributeName);
							((AddAttributeAction)act).ColumnHeading = att.ColumnHeading;
							((AddAttributeAction)act).ColumnText = att.ColumnText;
							((AddAttributeAction)act).AttributeLength = long.Parse(attributeLength);
							((AddAttributeAction)act).AttributeDecimals = int.Parse(attributeDecimals);
							((AddAttributeAction)act).AttributeType = attributeType;
							((AddAttributeAction)act).AllowNulls = att.AllowNulls;
							((AddAttributeAction)act).IsPrimaryKey = att.IsPrimaryKey;
							((AddAttributeAction)act).IsForeignKey = att.IsForeignKey;
							((AddAttributeAction)act).IsSigned = att.IsSigned;
							((AddAttributeAction)act).DdsType = att.DdsType;
							// Position -1 adds the action at the end, after the create actions.
							actions.Add(act, -1);
							currObject.Actions.Add(act);
							if (attributeName.StartsWith("Sub"))
							{
								subtypeActions.Add(act);
							}
						}
					}
					else
					{
						attrName = attName;
						string si = att.Type.Length.ToString();
						string sd = att.Type.Decimals.ToString();
						string t = att.Type.Name;
						((CSharpRuntime)DVGSystemClass.Instance.Runtime).AttName(currObject, att, ref attrName);
						((CSharpRuntime)DVGSystemClass.Instance.Runtime).AttType(currObject, att, ref t, ref si, ref sd);
						// An empty name from the runtime means the column is dropped.
						if (!attrName.Equals(""))
						{
							act =
								Jalnora.ReverseEngineering.Core.Actions.Action.NewAction(
									Jalnora.ReverseEngineering.Core.Actions.Action.ActionType.AddAttribute);
							((AddAttributeAction)act).ExternalObjectName = currObject.ExternalName;
							((AddAttributeAction)act).ObjectName = currObjectAnalysisName;
							((AddAttributeAction)act).ExternalName = attName;
							((AddAttributeAction)act).AttributeName = attrName;
							((AddAttributeAction)act).ColumnHeading = att.ColumnHeading;
							((AddAttributeAction)act).ColumnText = att.ColumnText;
							((AddAttributeAction)act).AttributeDescription = att.Description;
							// The analysis name is stored on the column because index, sub-level
							// and subtype actions read it later.
							att.AnalysisKeyName = ((AddAttributeAction)act).AttributeName;
							((AddAttributeAction)act).AttributeLength = long.Parse(si);
							((AddAttributeAction)act).AttributeDecimals = System.Int32.Parse(sd);
							((AddAttributeAction)act).AttributeType = t;
							((AddAttributeAction)act).AllowNulls = att.AllowNulls;
							((AddAttributeAction)act).Autonumber = att.Autonumber;
							((AddAttributeAction)act).Enumerated = att.Enumerated;
							((AddAttributeAction)act).EnumValues = att.EnumValues;
							((AddAttributeAction)act).ValueRange = att.ValueRange;
							((AddAttributeAction)act).IsPrimaryKey = att.IsPrimaryKey;
							((AddAttributeAction)act).IsForeignKey = att.IsForeignKey;
							((AddAttributeAction)act).IsSigned = att.IsSigned;
							((AddAttributeAction)act).DdsType = att.DdsType;
							((AddAttributeAction)act).AttributePosition = att.Position;
							actions.Add(act, -1);
							currObject.Actions.Add(act);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the mapped type name for a database type, or the same name if it is not mapped
		/// </summary>
		private string GXFieldName( DataTypeConverter converter, string field )
		{
			if ( converter.TypesMap.Contains( field ) )
			{
				return converter.TypesMap[field];
			}
			else
			{
				return field;
			}
		}

		private string AttributesToString(DBAttributeCollection attributes)
		{
			string atts = "";
			int i = 0;
			int l = attributes.Count;
			while (i < l)
			{
				if (i == 0)
				{
					atts = attributes[i].ExternalName;
				}
				else
				{
					atts += ", " + attributes[i].ExternalName;
				}
				i++;
			}
			return atts;
		}


		/// <summary>
		/// Create indexes based on the indexes of the curr DB Table
		/// </summary>
		/// <param name="currObject">DBObject</param>
		private void CreateIndexesActions(DBObject currObject)
		{
			DBIndex index;
			AttributeOrder attAction;
			Action act = null;
			sep = DVGSystemClass.Instance.Settings.NameSeparator;
			DBIndexCollection addedIndexes = new DBIndexCollection();
			foreach (DBIndex i in ((DBTable)currObject).Indexes)
			{
				index = i;
				// Search for similar indexes, maybe the currIndex is repeated and have the same structure
				// or perhaps the currIndex is a "Not unique index" but other "Unique" index with same structure exists.
				DBIndex similarIndex = HasEquivalentIndex((DBTable)currObject, index, addedIndexes);
				// When an equivalent index was chosen, the ignored index is reported with the name
				// that replaces it.
				if (!similarIndex.Equals(index))
				{
					Warning warning = new Warning(String.Format(Jalnora.ReverseEngineering.Core.Resources.Messages.wrnidxigno, index.Name, similarIndex.ExternalName));
					currObject.Warnings.Add(warning);
				}
				index = similarIndex;
				// Duplicates found earlier map to the same index, so each structure is added only
				// once.
				if (!addedIndexes.Contains(index))
				{
					addedIndexes.Add(index);

					bool OkForIndex = true;
					act = Action.NewAction(Action.ActionType.AddIndex);
					((AddIndexAction)act).ExternalObjectName = currObject.ExternalName;
					((AddIndexAction)act).ObjectName = currObjectAnalysisName;
					((AddIndexAction)act).IndexName = SetIndexCorrectName(index.Name);
					((AddIndexAction)act).ExternalName = index.ExternalName;
					((AddIndexAction)act).RecordFormat = index.RecordFormat;
					DBAttributeCollection addedAtts = new DBAttributeCollection();
					DBAttribute attfound;
					foreach (AttributeOrder AttObj in index.Attributes)
					{
						attAction = new AttributeOrder();
						attfound = currObject.GetAttribute(AttObj.attributeName);

						// One column that is missing or has no analysis name drops the whole
						// index, with a warning.
						if (attfound == null)
						{
							Warning w = new Warning(String.Format(Jalnora.ReverseEngineering.Core.Resources.Messages.wrnidxattnfd, AttObj.attributeName, index.Name));
							currObject.Warnings.Add(w);
							OkForIndex = false;
							break;
						}
						else if (String.IsNullOrEmpty(attfound.AnalysisKeyName))
						{
							Warning w = new Warning(String.Format(Jalnora.ReverseEngineering.Core.Resources.Messages.wrnidxattnfd, "E:" + attfound.AnalysisKeyName, index.Name));
							currObject.Warnings.Add(w);
							OkForIndex = false;
							break;
						}
						else
						{
							addedAtts.Add(attfound);
							attAction.attributeName = attfound.AnalysisKeyName;
							attAction.externalAttributeName = attfound.ExternalName;
							attAction.order = AttObj.order;
							((AddIndexAction)act).AddAttribute(attAction);
						}
					}
					if (OkForIndex)
					{
						// Only the columns that were added are passed, so a partly built index is
						// not marked as key.
						MarkIndexProperties(currObject, index, addedAtts);
						((AddIndexAction)act).UniqueDuplicate = index.UniqueDuplicate;
						((AddIndexAction)act).IsPKIndex = index.IsPKIndex;
						((AddIndexAction)act).IsFKIndex = index.IsFKIndex;
						actions.Add(act, -1);
						currObject.Actions.Add(act);
					}
				}
			}
		}
		/// <summary>
		/// Determines if an equivalent index already exists in currObject, if so, returns this
		/// index, else return the own currIndex
		/// </summary>
		/// <param name="currObject"></param>
		/// <param name="currIndex"></param>
		/// <param name="addedIndexes"></param>
		/// <returns></returns>
		private DBIndex HasEquivalentIndex(DBTable currObject, DBIndex currIndex, DBIndexCollection addedIndexes)
		{
			DBIndexCollection notAddedEqualIndexes = new DBIndexCollection();
			foreach (DBIndex index in currObject.Indexes)
			{
				// An equal index already added wins at once; otherwise a unique equal index beats
				// a non-unique one.
				if (!index.Equals(currIndex) && this.HaveSameComposition(index, currIndex))
				{
					if (addedIndexes.Contains(index))
					{
						return index;
					}
					else
					{
						notAddedEqualIndexes.Add(index);
					}
				}
			}
			foreach (DBIndex index in notAddedEqualIndexes)
			{
				if (!currIndex.UniqueDuplicate.Equals("Unique") && index.UniqueDuplicate.Equals("Unique"))
				{
					return index;
				}
				else if (currIndex.UniqueDuplicate.Equals(index.UniqueDuplicate))
				{
					// Between two indexes of the same kind, a name starting with "{" gives way to
					// the other index.
					if (!currIndex.Name.StartsWith("{"))
					{
						return currIndex;
					}
					else
					{
						return index;
					}
				}
			}
			return currIndex;
		}
		/// <summary>
		/// Determines if two DBIndexes have the same attributes with the same order.
		/// </summary>
		/// <param name="index1"></param>
		/// <param name="index2"></param>
		/// <returns></returns>
		private bool HaveSameComposition(DBIndex index1, DBIndex index2)
		{
			// Indexes are equal only with the same columns in the same order and with the same
			// sort order per column.
			int numberOfAtts = index1.Attributes.Count;
			if (index2.Attributes.Count == numberOfAtts)
			{
				bool equals = true;
				for (int i = 0; i < numberOfAtts; i++)
				{
					string att1 = ((AttributeOrder)index1.Attributes[i]).attributeName;
					string att2 = ((AttributeOrder)index2.Attributes[i]).attributeName;
					string order1 = ((AttributeOrder)index1.Attributes[i]).order;
					string order2 = ((AttributeOrder)index2.Attributes[i]).order;
					if (!att1.Equals(att2) || !order1.Equals(order2))
					{
						equals = false;
						break;
					}
				}
				if (equals)
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Mark PKIndexes and FKIndexes as them are marked in the DB
		/// </summary>
		/// <param name="currObject">DBObject in which the index is defined</param>
		/// <param name="currIndex">DBIndex to be analized</param>
		/// <param name="indexDBAtts">This is a secondary structure that tells exactly which attributes
		/// of the currIndex were added to the Tranasction Domain, this is important because some attributes
		/// can be not added (by any reason) but the currIndex should not be marked as PKIndex as a result
		/// of this.</param>
		private void MarkIndexProperties(DBObject currObject, DBIndex currIndex, DBAttributeCollection indexDBAtts)
		{
			bool isPKIndex = true;
			int l = indexDBAtts.Count;
			DBAttributeCollection currObjPrimaryKey = ((DBTable)currObject).GetKey();
			int i;
			// An index is the key index when it has the key columns in key order, all ascending; a
			// non-unique one is made unique with a warning.
			if (currObjPrimaryKey.Count == l)
			{
				for (i = 0; i < l; i++)
				{
					if (!StringUtil.EqualsIgnoreCase(currObjPrimaryKey[i].ExternalName, indexDBAtts[i].ExternalName))
					{
						isPKIndex = false;
						break;
					}
					else
					{
						if (!currIndex.GetAttributeOrder(currObjPrimaryKey[i].ExternalName).Equals("Ascending"))
						{
							isPKIndex = false;
							break;
						}
					}
				}
			}
			else
			{
				isPKIndex = false;
			}
			if (isPKIndex && !currIndex.UniqueDuplicate.Equals("Unique"))
			{
				currIndex.UniqueDuplicate = "Unique";
				// The warning goes to the object being analyzed in Analyze, held in cDBObject.
				cDBObject.Warnings.Add(new Warning(String.Format(Jalnora.ReverseEngineering.Core.Resources.Messages.wrnunqidx, currIndex.Name)));
			}
			currIndex.IsPKIndex = isPKIndex;
			bool isFKIndex = false;
			foreach (DBForeignKey fk in ((DBTable)currObject).ForeignKeys)
			{
				// An index is an FK index when its columns match, in order and ascending, the key
				// of a selected referenced table through one foreign key.
				if (fk.FKAttributes.Count == l)
				{
					DBObject relatedTable = DVGSystemClass.Instance.GetSelectedObject(fk.FKTableName);
					if (relatedTable != null)
					{
						DBAttributeCollection relatedTablePK = ((DBTable)relatedTable).GetKey();
						if (relatedTablePK.Count == l)
						{
							isFKIndex = true;
							for (i = 0; i < l; i++)
							{
								string currFkAttName = fk.AttNameForFKAttribute(relatedTablePK[i].ExternalName);
								if (!StringUtil.EqualsIgnoreCase(indexDBAtts[i].ExternalName, currFkAttName))
								{
									isFKIndex = false;
									break;
								}
								else
								{
									if (!currIndex.GetAttributeOrder(currFkAttName).Equals("Ascending"))
									{
										isFKIndex = false;
										break;
									}
								}
							}
							if (isFKIndex)
							{
								break;
							}
						}
					}
				}
			}
			currIndex.IsFKIndex = isFKIndex;
		}
		private void CreateSubtypeActionsAux()
		{
			Action act;
			foreach (DBObject dbObj in DVGSystemClass.Instance.SelectedObjects)
			{
				if (dbObj.IsTable())
				{
					DBTable dbTable = (DBTable)dbObj;
					foreach (DBForeignKey dbfk in dbTable.ForeignKeys)
					{
						if (dbfk.IsSubtypeGroup)
						{
							DBTable subtypeTable = (DBTable)DVGSystemClass.Instance.GetSelectedObject(dbfk.FKTableName);
							if (subtypeTable != null)
							{
								act = Action.NewAction(Action.ActionType.CreateSubtypeGroup);
								// The group name joins the object name and the referenced table
								// with the separator read in CreateIndexesActions.
								string stgName = SetSTGroupCorrectName(dbObj.Name + sep + dbfk.FKTableName);
								((CreateAction)act).ExternalName = stgName;
								((CreateAction)act).ObjectName = stgName;
								((CreateAction)act).GroupAssocTable = dbObj.ExternalName;
								actions.Add(act, 0);
								dbObj.Actions.Add(act);
								foreach (DBFKAttribute subtypeAtt in dbfk.FKAttributes)
								{
									DBAttribute superTypeAtt = subtypeTable.GetAttribute(subtypeAtt.ForeignKeys.GetById(dbfk.DBFKId).FKAttributeName);
									if (superTypeAtt != null)
									{
										if (Jalnora.ReverseEngineering.Config.Logger.Log.IsDebugEnabled)
										{
											Jalnora.ReverseEngineering.Config.Logger.Log.Debug("Creating subtype from " + dbObj.ExternalName + "." + subtypeAtt.ExternalName
														+ " to " + dbfk.FKTableName + "." + superTypeAtt.ExternalName);
										}

										AddSubtypeAttributeAction aAction = (AddSubtypeAttributeAction)Action.NewAction(Action.ActionType.AddSubtypeAttribute);
										aAction.ExternalName = subtypeAtt.ExternalName;
										aAction.AttributeDecimals = subtypeAtt.Type.Decimals;
										aAction.AttributeLength = subtypeAtt.Type.Length;
										aAction.AttributePosition = subtypeAtt.Position;
										aAction.AttributeType = subtypeAtt.Type.Name;
										aAction.AttributeName = subtypeAtt.AnalysisKeyName;
										aAction.AllowNulls = subtypeAtt.AllowNulls;
										aAction.IsForeignKey = true;
										aAction.IsPrimaryKey = subtypeAtt.IsPrimaryKey;
										aAction.ExternalObjectName = dbObj.ExternalName;
										// This is the analysis name of dbObj, as set in Analyze.
										aAction.ObjectName = dbObj.Name;
										aAction.SubtypeGroupName = stgName;
										aAction.SupertypeName = superTypeAtt.AnalysisKeyName;
										aAction.SupertypeTableName = subtypeTable.ExternalName;
										aAction.AddOnlySubtype = true;
										// Subtype attribute actions are appended after everything
										// else, after the group actions added at the front.
										actions.Add(aAction);
										dbObj.Actions.Add(aAction);
									}
									else
									{
										if (Jalnora.ReverseEngineering.Config.Logger.Log.IsDebugEnabled)
										{
											Jalnora.ReverseEngineering.Config.Logger.Log.Debug("ERROR: Foreign key from " + dbObj.ExternalName + "." + subtypeAtt.ExternalName
														+ " to " + dbfk.FKTableName + " not found");
										}
									}
								}
							}
							else
							{
								if (Jalnora.ReverseEngineering.Config.Logger.Log.IsDebugEnabled)
								{
									Jalnora.ReverseEngineering.Config.Logger.Log.Debug("ERROR: " + dbfk.FKTableName + " not found as selected object");
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns a string following the speficication in the File Name Rule for indexes
		/// </summary>
		/// <param name="givenName">External Name for the Index</param>
		/// <returns>The transformed name that complies with File Name Rule</returns>
		private string SetIndexCorrectName(string givenName)
		{
			String Name = DVGUtilities.ReplaceInvalidCharacters(givenName);
			// Truncation and numbering only run when names must be truncated or the limit differs
			// from 60; otherwise the name keeps its full length and only gets a counter suffix.
			// Example with limit 8: "IDX_CUSTOMER" is cut to "IDX_CUST"; a second use gets counter
			// 2, rest = 8 + 1 - 8 = 1, so the name becomes "IDX_CUS2".
			if (DVGSystemClass.Instance.MustTruncateNames() || (int)(DVGSystemClass.Instance.Settings.TablesName) != 60)
			{
				int tableNameMaxLength = (int)(DVGSystemClass.Instance.Settings.TablesName);
				string ini;
				object o;
				ini = Name;
				if (ini.Length > tableNameMaxLength)
				{
					ini = ini.Substring(0, tableNameMaxLength);
				}
				o = this.gxIndexesNames[ini.ToLower()];
				if (o != null)
				{
					int cont = ((int)o) + 1;
					gxIndexesNames[ini.ToLower()] = cont;
					int numLen = cont.ToString().Length;
					// rest is how many characters must be dropped so that the base plus the
					// counter digits still fit within the limit.
					int rest = ini.Length + numLen - tableNameMaxLength;
					if (rest > 0)
					{
						Name = ini.Substring(0, ini.Length - rest);
					}
					Name = Name + cont;
				}
				else
				{
					gxIndexesNames.Add(ini.ToLower(), 1);
					Name = ini;
				}
			}
			else
			{
				Object o = gxIndexesNames[Name.ToLower()];
				if (o != null)
				{
					int cont = ((int)o) + 1;
					gxIndexesNames[Name.ToLower()] = cont;
					Name = Name + cont;
				}
				else
				{
					gxIndexesNames.Add(Name.ToLower(), 1);
				}
			}
			// Registers the final suffixed name as taken too, so a later index whose own name
			// equals a generated one gets a counter instead of colliding.
			if (gxIndexesNames[Name.ToLower()] == null)
				gxIndexesNames.Add(Name.ToLower(), 1);
			return Name;
		}
		/// <summary>
		/// Returns a string following the speficication in the File Name Rule for trn subtype
		/// </summary>
		/// <param name="givenName">External Name for the subtype group name</param>
		/// <returns>The transformed name that complies with File Name Rule</returns>
		private string SetSTGroupCorrectName(string givenName)
		{
			String Name = DVGUtilities.ReplaceInvalidCharacters(givenName);
			// Same truncation and counter scheme as index names, but bounded by the object name
			// length setting and tracked in its own table, so group names and index names never
			// collide with each other's counters.
			if (DVGSystemClass.Instance.MustTruncateNames() || (int)(DVGSystemClass.Instance.Settings.ObjectsName) != 60)
			{
				int objNameMaxLength = (int)(DVGSystemClass.Instance.Settings.ObjectsName);
				string ini = Name;
				if (ini.Length > objNameMaxLength)
				{
					ini = ini.Substring(0, objNameMaxLength);
				}
				Object o = gxGroupsNames[ini.ToLower()];
				if (o != null)
				{
					int cont = ((int)o) + 1;
					gxGroupsNames[ini.ToLower()] = cont;
					int numLen = cont.ToString().Length;
					int rest = ini.Length + numLen - objNameMaxLength;
					if (rest > 0)
					{
						Name = ini.Substring(0, ini.Length - rest);
					}
					Name = Name + cont;
				}
				else
				{
					gxGroupsNames.Add(ini.ToLower(), 1);
					Name = ini;
				}
			}
			else
			{
				Object o = gxGroupsNames[Name.ToLower()];
				if (o != null)
				{
					int cont = ((int)o) + 1;
					gxGroupsNames[Name.ToLower()] = cont;
					Name = Name + cont;
				}
				else
				{
					gxGroupsNames.Add(Name.ToLower(), 1);
				}
			}
			// Registers the final suffixed name as taken, so a later group whose name equals a
			// generated one is also numbered.
			if (gxGroupsNames[Name.ToLower()] == null)
				gxGroupsNames.Add(Name.ToLower(), 1);
			return Name;
		}

		/// <summary>
		/// Applies the rules to every selected object that can be changed, its attributes and its indexes.
		/// </summary>
		private void ApplyRulesForAllObjects()
		{
			DBObject currentObject;
			IEnumerator objectEnum = selectedObjects.GetEnumerator();
			while (objectEnum.MoveNext())
			{
				currentObject = (DBObject)objectEnum.Current;
				if (!currentObject.AvoidChangesInAnalysis)
				{
					this.ApplyRules(currentObject, currentObject.ExternalName);
					foreach (DBAttribute dba in currentObject.Attributes)
					{
						this.ApplyRules(dba, currentObject.ExternalName);
					}
					if (currentObject.IsTable())
					{
						foreach (DBIndex dbindex in ((DBTable)currentObject).Indexes)
						{
							this.ApplyRules(dbindex, currentObject.ExternalName);
						}
					}
				}
			}
		}

		/// <summary>
		/// Applies the global rules and the rules that correspond to the type of the object.
		/// </summary>
		/// <param name="obj">Object</param>
		/// <param name="tableName">Name of the table the object belongs to</param>
		private void ApplyRules(object obj, string tableName)
		{
			Jalnora.ReverseEngineering.Core.Rules.Rule r;
			IEnumerator ie;
			// Global rules run for every object; then the rules for its exact type. Subclasses
			// other than those listed get only the global rules.
			ie = DVGSystemClass.Instance.GlobalRules.GetEnumerator();
			while (ie.MoveNext())
			{
				r = (Jalnora.ReverseEngineering.Core.Rules.Rule)ie.Current;
				r.Apply(obj, tableName);
			}

			if (obj.GetType().Equals(typeof(DBAttribute)) || obj.GetType().Equals(typeof(DBFKAttribute)))
			{
				ie = DVGSystemClass.Instance.AttributeRules.GetEnumerator();
				while (ie.MoveNext())
				{
					r = (Jalnora.ReverseEngineering.Core.Rules.Rule)ie.Current;
					r.Apply(obj, tableName);
				}
			}
			if (obj.GetType().Equals(typeof(DBIndex)))
			{
				ie = DVGSystemClass.Instance.IndexRules.GetEnumerator();
				while (ie.MoveNext())
				{
					r = (Jalnora.ReverseEngineering.Core.Rules.Rule)ie.Current;
					r.Apply(obj, tableName);
				}
			}
			if (obj.GetType().Equals(typeof(DBTable)) || obj.GetType().Equals(typeof(DBView)))
			{
				ie = DVGSystemClass.Instance.TableRules.GetEnumerator();
				while (ie.MoveNext())
				{
					r = (Jalnora.ReverseEngineering.Core.Rules.Rule)ie.Current;
					r.Apply(obj, tableName);
				}
			}
		}
		/// <summary>
		/// Determines if a table has an index with the same list of attributes
		/// of the argument
		/// </summary>
		/// <param name="currTable">Table to be analized</param>
		/// <param name="attributes">Attributes to be found in the index</param>
		/// <param name="index">If an index is found, it will be in this parameter. Used as a return of an index if found</param>
		/// <returns>true if an index with the given collection of attributes is found, false otherwise</returns>
		private bool HasAnIndex(DBTable currTable, DBAttributeCollection attributes, ref DBIndex index)
		{
			index = null;
			int l = attributes.Count;
			DBIndex currIndex;
			AttributeOrder currAttOrder;
			foreach (DBIndex i in currTable.Indexes)
			{
				bool match = true;
				currIndex = i;
				if (currIndex.Attributes.Count != l)
				{
					match = false;
				}
				else
				{
					// Exact match: same number of columns, same names in order; sort order is not
					// compared.
					for (int curr = 0; curr < l; curr++)
					{
						currAttOrder = (AttributeOrder)currIndex.Attributes[curr];
						if (!(currAttOrder.attributeName.Equals(attributes[curr].ExternalName)))
						{
							match = false;
						}
						if (!match)
						{
							break;
						}
					}
				}
				if (match)
				{
					index = currIndex;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Clears the cached extended table and the index and group name counters, and resets the
		/// runtime, so a new analysis starts with no names taken.
		/// </summary>
		public void ResetAnalysis()
		{
			selectionExtendedTable = null;
			gxIndexesNames.Clear();
			gxGroupsNames.Clear();
			prologRuntime.Reset();
		}
		#endregion
	}
}
