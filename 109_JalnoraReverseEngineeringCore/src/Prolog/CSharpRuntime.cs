/*
 * Runs the reverse-engineering naming and typing rules directly in C# behind the PrologRuntime
 * interface, whose command, binding and loading overrides do nothing here. ObjName gives each
 * selected database object a unique name. AttName picks each attribute's name from foreign-key
 * subtype rules, references to other keys and the configured naming rule. AttType maps and bounds
 * data types and lengths, adding warnings for unsupported or oversized types. AttName stores the
 * current object, its key, its foreign keys and the separator in fields that the rule helpers and
 * AttType read afterwards, so those helpers depend on an earlier AttName call. Names already
 * issued are counted in two case-insensitive registries, which Reset empties.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections;

using log4net;

using Jalnora.ReverseEngineering.Config;
using Jalnora.ReverseEngineering.Config.Util;

using Jalnora.ReverseEngineering.Data.Settings;
using Jalnora.ReverseEngineering.Core.DB;
using Jalnora.ReverseEngineering.Core.Ops;
using Jalnora.ReverseEngineering.Core.Rules;
using Jalnora.ReverseEngineering.Core.Util;
using Jalnora.ReverseEngineering.Core.Util.Types;
using Jalnora.ReverseEngineering.Core.Warnings;
using Jalnora.ReverseEngineering.Core.Resources;

namespace Jalnora.ReverseEngineering.Core.Prolog
{
	/// <summary>
	/// Runtime that answers naming and type questions through its own methods rather than a Prolog
	/// engine; name results go back both through ref parameters and through AnalysisKeyName on the
	/// objects themselves.
	/// </summary>
	public class CSharpRuntime:PrologRuntime
	{
		/// <summary>
		/// Names of objects already visited during one LoadExtendedTable walk; it is cleared before
		/// each walk so that every walk starts from nothing.
		/// </summary>
		private ArrayList analyzedObjects = new ArrayList();

		/// <summary>
		/// Separator placed between prefix parts and names, read from settings on every AttName
		/// call and also used by ObjName and PreffixTableName.
		/// </summary>
		string sep;
		/// <summary>
		/// Object whose attribute AttName is naming; MarkAttributesAsSubtype prefixes with its
		/// name, and AttType attaches type warnings to it.
		/// </summary>
		private DBObject cDBObject;
		/// <summary>
		/// Key attributes of the current table; IsTableKey compares foreign keys against this list.
		/// It is reassigned only when the current object is a table.
		/// </summary>
		private DBAttributeCollection currObjKey;
		/// <summary>
		/// Foreign keys containing the attribute being named. AttName sets it to null, and
		/// IsSubtype fills it before any subtype rule runs.
		/// </summary>
		private DBForeignKeyCollection currForeignKeys;
		private ArrayList extendedTableObjs;
		/// <summary>
		/// Foreign key currently examined by SubtypeExtendedTable; the extended-table walks leave
		/// it out so that the other paths can be compared with it.
		/// </summary>
		private DBForeignKey currFK;

		/// <summary>
		/// Lowercased attribute name mapped to how many times it has been issued; the count becomes
		/// the numeric suffix of later duplicates.
		/// </summary>
		public Hashtable gxAttributesNames;
		/// <summary>
		/// Lowercased object name mapped to its issue count, the counterpart of gxAttributesNames
		/// for objects.
		/// </summary>
		public Hashtable syneNorNames;
		public int subtypes;
		public int fkNotSubtypes;
		public int notFkNotSubtypes;

		public CSharpRuntime():base()
		{
			subtypes = 0;
			fkNotSubtypes = 0;
			notFkNotSubtypes = 0;

			gxAttributesNames = new Hashtable();
			syneNorNames = new Hashtable();
			this.extendedTableObjs = new ArrayList();
			this.currObjKey = new DBAttributeCollection();
		}

		#region OVERRIDED METHODS
		/// <summary>
		/// Does nothing, because every rule is evaluated through the public methods below.
		/// </summary>
		public override void ExecuteCommand(string command)
		{

		}
		/// <summary>
		/// Always returns an empty string.
		/// </summary>
		public override string GetResponse()
		{
			string response = "";
			return response;
		}
		/// <summary>
		/// Always reports that no further bindings exist.
		/// </summary>
		public override bool MoreBindings()
		{
			bool more = false;
			return more;
		}
		/// <summary>
		/// Always returns an empty binding, whatever the name.
		/// </summary>
		public override string GetBinding(string bindName)
		{
			string binding = "";
			return binding;
		}
		public override void LoadSource(string path)
		{

		}
		/// <summary>
		/// Empties both name registries and the cached key so that numeric suffixes start again
		/// from 1 for a new analysis.
		/// </summary>
		public override void Reset()
		{
			gxAttributesNames.Clear();
			syneNorNames.Clear();
			this.extendedTableObjs.Clear();
			this.currObjKey.Clear();
		}
		public override void LoadDefaultFiles()
		{

		}
		#endregion

		/// <summary>
		/// Sets currObj.Name and AnalysisKeyName so that no two selected objects share an external
		/// name. An object that already has a key name just copies it into Name. Otherwise every
		/// other selected object with the same external name, ignoring case, is checked, and the
		/// combination of view and table decides which object gets a longer name. For example,
		/// tables ORDERS in schemas A and B with separator "_" become "A_ORDERS" and "B_ORDERS".
		/// </summary>
		public void ObjName(DBObject currObj)
		{
			if(currObj.AnalysisKeyName.Equals(""))
			{
				foreach(DBObject otherObj in DVGSystemClass.Instance.SelectedObjects)
				{
					if(StringUtil.EqualsIgnoreCase(otherObj.ExternalName, currObj.ExternalName) && otherObj != currObj)
					{
						// When both are views, both get the "V" + schema form. Only the current
						// object's Name changes here; the other view copies its key name into Name
						// when it is processed later, in the else branch at the end.
						if(otherObj.IsView() && currObj.IsView())
						{
							otherObj.AnalysisKeyName = "V" + this.sep + otherObj.Schema + this.sep + otherObj.Name;
							otherObj.AnalysisKeyName = SetObjectCorrectName(otherObj.AnalysisKeyName);
							currObj.AnalysisKeyName = "V" + this.sep + currObj.Schema + this.sep + currObj.Name;
							currObj.AnalysisKeyName = SetObjectCorrectName(currObj.AnalysisKeyName);
							currObj.Name = currObj.AnalysisKeyName;
						}
						else if(otherObj.IsTable() && currObj.IsView())
						{
							currObj.AnalysisKeyName = "V" + this.sep + currObj.Schema + this.sep + currObj.Name;
							currObj.AnalysisKeyName = SetObjectCorrectName(currObj.AnalysisKeyName);
							currObj.Name = currObj.AnalysisKeyName;
						}
						else if(otherObj.IsView() && currObj.IsTable())
						{
							if(otherObj.AnalysisKeyName.Equals(""))
							{
								otherObj.AnalysisKeyName = "V" + this.sep + otherObj.Schema + this.sep + otherObj.Name;
								otherObj.AnalysisKeyName = SetObjectCorrectName(otherObj.AnalysisKeyName);
							}
						}
						else if(otherObj.IsTable() && currObj.IsTable())
						{
							currObj.AnalysisKeyName = currObj.Schema + this.sep + currObj.Name;
							currObj.AnalysisKeyName = SetObjectCorrectName(currObj.AnalysisKeyName);
							currObj.Name = currObj.AnalysisKeyName;
						}
					}
				}
				// No clash changed the name, so the cleaned object name is registered as it is,
				// and it is still suffixed if it was issued before.
				if(currObj.AnalysisKeyName.Equals(""))
				{
					currObj.AnalysisKeyName = SetObjectCorrectName(currObj.Name);
					currObj.Name = currObj.AnalysisKeyName;
				}
			}
			else
			{
				currObj.Name = currObj.AnalysisKeyName;
			}
		}

		/// <summary>
		/// Computes an attribute name into newName and usually caches it in AnalysisKeyName. The
		/// order is: cached name, then the subtype rules, then a reference to another table's key,
		/// then the naming rule from settings. The shared fields it sets here are what IsSubtype
		/// and the rule helpers read.
		/// </summary>
		public void AttName(DBObject currObj, DBAttribute currAtt, ref string newName)
		{
			currForeignKeys = null;
			if(Config.Logger.Log.IsDebugEnabled)
			{
				this.extendedTableObjs.Clear();
			}

			cDBObject = currObj;
			// currObjKey is reassigned only for tables, because GetKey belongs to DBTable.
			if(currObj.IsTable())
			{
				currObjKey = ((DBTable) currObj).GetKey();
			}
			sep = DVGSystemClass.Instance.Settings.NameSeparator;

			if (currAtt.AnalysisKeyName.Equals(""))
			{
				// IsSubtype usually marks and names the attribute already through
				// MarkAttributesAsSubtype. This branch names it only if no rule has flagged it
				// yet.
				if(IsSubtype(currObj, currAtt))
				{
					if(!currAtt.AnalysisIsSubtype)
					{
						newName = PreffixTableName(currObj, currAtt);
						// canRename is false, so subtype names get no numeric suffix, and
						// attributes of different subtype groups may end up with the same name.
						newName = SetAttributeCorrectName(newName, false);
						currAtt.AnalysisKeyName = newName;
						currAtt.AnalysisIsSubtype = true;
					}
					newName = currAtt.AnalysisKeyName;
				}
				else if(ConfRefDiffName(currObj, currAtt, ref newName))
				{
				}
				else
				{
					switch(DVGSystemClass.Instance.Settings.NammingRule)
					{
						case GxEnum.AttsNamingRule.Always: //TABLE_NAME+ATTRIBUTE_NAME
								newName = PreffixTableName(currObj, currAtt);
								newName = SetAttributeCorrectName(newName, true);
								currAtt.AnalysisKeyName = newName;
							break;
						case GxEnum.AttsNamingRule.Never: //ATTRIBUTE_NAME
								newName = currAtt.Name;
								newName = SetAttributeCorrectName(newName, false);
								currAtt.AnalysisKeyName = newName;
							break;
						// Adds the table prefix only when ConfNoRefSameName reports a clash with a
						// same-named attribute elsewhere. View attributes are not entered in the
						// registry (storeName is false), so they do not raise suffixes for later
						// names.
						case GxEnum.AttsNamingRule.WhenNecessary:
								if(ConfNoRefSameName(currObj, currAtt))
								{
									newName = PreffixTableName(currObj, currAtt);
								}
								else
								{
									newName = currAtt.Name;
								}
								newName = SetAttributeCorrectName(newName, true, !currObj.IsView());
                                currAtt.AnalysisKeyName = newName;
                            break;
					}
				}
			}
			else
			{
				newName = currAtt.AnalysisKeyName;
			}
		}

		/// <summary>
		/// Fills newType, newLength and newDecimals for the output model. When a rule has already
		/// changed the type, only the type name is respelled. Otherwise the type comes from
		/// DataTypeConverter, unless the attribute was loaded from the KB, and then the per-type
		/// length and decimal limits below are applied.
		/// </summary>
		public void AttType(DBObject currObj, DBAttribute currAtt, ref string newType, ref string newLength, ref string newDecimals)
		{
			if (currAtt.TypeChangedByRule) //type was changed by rule, no applying rules
			{
				// Each check reads currAtt.Type.Name and not newType, so the mappings never chain.
				// LongVarChar becomes VarChar and is not turned into ShortVarChar afterwards.
				if (currAtt.Type.Name.Equals("DateTime"))
				{
					newType = "TimeDate";
				}
				if (currAtt.Type.Name.Equals("Unique Identifier"))
				{
					newType = "GUID";
				}
				if (currAtt.Type.Name.Equals("Blob"))
				{
					newType = "BLOb";
				}
				if (currAtt.Type.Name.Equals("LongVarChar"))
				{
					newType = "VarChar";
				}
				if (currAtt.Type.Name.Equals("VarChar"))
				{
					newType = "ShortVarChar";
				}
			}
			else
			{
				int maxNumLength = DVGSystemClass.Instance.Settings.MaxNumericLength;
				// A connected KB's maximum numeric length takes precedence over the one in
				// settings.
				if (DVGSystemClass.Instance.KBConnected)
				{
					maxNumLength = DVGSystemClass.Instance.KBLoader.GetKBMaxNumericLength();
				}
				if (!currAtt.LoadedFormKB)
				{
					DataTypeConverter.Converter.GetAttributeType(ref newType, currAtt.DdsType, ref newLength, ref newDecimals);
				}
				// A length of "0" becomes "20". This runs before the numeric clamp, so a Numeric
				// of length 0 is treated as length 20.
				if (newLength.Equals("0"))
				{
					newLength = "20";
				}

				if(newType.Equals("Numeric"))
				{
					// Oversized numerics are cut to the maximum, and a warning that asks for a
					// settings update is added.
					if(int.Parse(newLength) > maxNumLength)
					{
                        Warning war = new Warning(String.Format(Messages.wrnmaxnumlen, currAtt.ExternalName, newLength, maxNumLength.ToString()), Warning.WarningType.UpdateSettings);
						currObj.Warnings.Add(war);
						newLength = maxNumLength.ToString();
					}

					// Decimals are capped at length minus 2, but never below 0. Length 5 with 4
					// decimals gives 3, and length 1 with 1 decimal gives 0. If parsing fails
					// inside this block, newDecimals is left unchanged.
					try
					{
						int len = int.Parse(newLength);
						int dec = int.Parse(newDecimals);
						if(dec > (len - 2))
						{
							dec = len - 2;
							if(dec < 0)
							{
								dec = 0;
							}
							newDecimals = dec.ToString();
						}
					}
					catch
					{}
				}

				// An empty type means the converter could not map it. At most one warning per
				// message is kept on cDBObject, with a ChangeTypeFix that is also registered
				// globally, and the method returns without adjusting the length.
				if(newType.Equals("")) //type not supported
				{
                    string str = String.Format(Messages.wrnnsuptyp, currAtt.Type.Name);
					if(!cDBObject.ContainsWarning(str))
					{
						Warning war = new Warning(str);
						WarningFix fix = new ChangeTypeFix(currObj.ExternalName, currAtt.ExternalName);
						war.Fixes.Add(fix);
						DVGSystemClass.Instance.WarningFixes.Add(fix);
						cDBObject.Warnings.Add(war);
					}
					return;
				}
				// TimeDate always gets length 10 and 8 decimals.
				if(newType.Equals("TimeDate"))
				{
					newLength = "10";
					newDecimals = "8";
				}
				// Variable-length strings without a positive length default to 200.
				if(newType.Equals("VarChar") || newType.Equals("ShortVarChar"))
				{
					if(int.Parse(newLength) <= 0)
					{
						newLength = "200";
					}
				}
                // BLOb always gets length 0, and "Blob" gets it only when its length is negative.
                if (newType.Equals("BLOb") || (newType.Equals("Blob") && int.Parse(newLength) < 0))
				{
					newLength = "0";
				}
				if(newType.Equals("Boolean")) 
				{
					newLength = "1";
				}
			}
		}

		#region SubtypesFunctions
		/*
		 *	SUB TYPES RULES:
		 *	
		 *	RULE 1: Subtype Same Table
		 *		subtype(TableName, AttributeName) :- 
		 *			attIsFK(TableName, AttributeName, FKTableName, FKAttributeName),
		 *          FKTableName==TableName
		 *	
		 *	RULE 2: Subtype Parent Table
		 *		subtype(TableName, AttributeName) :-
		 *			attIsPK(TableName, AttributeName),
		 *			attIsFk(TableName, AttributeName, FKTableName, FKAttributeName),
		 *			allKeyPointsSameTable(TableName,FKTableName)
		 *	
		 *	RULE 3: Subtype Other Table
		 *		subtype(TableName, AttributeName) :-
		 *			attIsFK(TableName, AttributeName, FKTableName, FKAttributeName),
		 *			tableHaveMoreFKs(TableName, FKTableName)
		 *	
		 *	RULE 4: Subtype Extended Table
		 *		subtype(TableName, AttributeName, FKTableName, FKAttributeName) :-
		 *			tableHaveMoreFKs(TableName, FKTableName),
		 *			extendedTable(TableName, ExtTableList),
		 *			extendedTable(FKTableName, ExtTableListP),
		 *			hasMatching(ExtTableList, ExtTableListP).
		 *	
		 *	RULE 5: cycle
		 *		subtype(TableName, AttributeName) :-
		 *			cycleDependency(TableName, AttributeName).
		 *	RULE 6: Attribute is FK and subtype and is key (subtype)
		 *		subtype(TableName, AttributeName) :-
		 *			attIsFkIsSubtypeIsPK(TableName, AttributeName).
		 */

		private bool IsSubtype(DBObject currObj, DBAttribute currAtt)
		{
			// Only FK attributes can be subtypes. The rules are tried in the order of the comment
			// above, and the first that holds wins. Rules mark and rename attributes as they
			// succeed, so reordering them changes which names are kept. Rule 5, the cycle, is
			// checked inside SubtypeExtendedTable, and rule 6 is SubtypeAttAndFKInPK.
			if (!currAtt.IsForeignKey)
			{
				return false;
			}

			// Loads the foreign keys that include this attribute into the shared field that every
			// rule helper iterates. The cast assumes that an object with FK attributes is a table.
			currForeignKeys = ((DBTable) currObj).GetFKsForAttribute((DBFKAttribute) currAtt);

			if(SubtypeSameTable(currObj, currAtt))
			{
				return true;
			}
			if(SubtypeParentTable(currObj, currAtt))
			{
				return true;
			}
			if(SubtypeOtherTable(currObj, currAtt))
			{
				return true;
			}
			if(SubtypeExtendedTable(currObj, currAtt))
			{
				return true;
			}
			if(SubtypeAttAndFKInPK(currObj, currAtt))
			{
				return true;
			}

			return false;
		}

		#region SubtypeFunctions
		private void MarkAttributesAsSubtype(DBForeignKey currForeignKey)
		{
			MarkAttributesAsSubtype(currForeignKey, true);
		}

		/// <summary>
		/// Flags the whole foreign key as a subtype group and names each of its attributes, by
		/// default with the cDBObject prefix. canRename is false, so marking the same key twice
		/// yields the same names and only registers them once.
		/// </summary>
		private void MarkAttributesAsSubtype(DBForeignKey currForeignKey, bool prefixWithTableName)
		{
			currForeignKey.IsSubtypeGroup = true;
			foreach(DBAttribute currAtt in currForeignKey.FKAttributes)
			{
				currAtt.AnalysisIsSubtype = true;
				string newAttName = currAtt.Name;
				if (prefixWithTableName)
				{
					newAttName = this.PreffixTableName(this.cDBObject, currAtt);
				}
				currAtt.AnalysisKeyName = this.SetAttributeCorrectName(newAttName, false);
			}
		}

			//Rule parts
				//regla 1:
		private bool SubtypeSameTable(DBObject currObj, DBAttribute currAtt)
		{
			// Rule 1: a self-reference, such as EMPLOYEE.MANAGER_ID pointing to EMPLOYEE, matched
			// by external name ignoring case; the first such key is marked.
			bool value = false;

			foreach(DBForeignKey currForeignKey in currForeignKeys)
			{
				if (StringUtil.EqualsIgnoreCase(currForeignKey.FKTableName, currObj.ExternalName))
				{
					MarkAttributesAsSubtype(currForeignKey);
					if (Config.Logger.Log.IsDebugEnabled)
					{
						Config.Logger.Log.Debug(currObj.ExternalName + "." + currAtt.ExternalName + " is subtype because it's FK to its table");
					}
					return value = true;
				}
			}
			return value;
		}

				//regla 2:
		private bool SubtypeParentTable(DBObject currObj, DBAttribute currAtt)
		{
			// Rule 2: a primary-key attribute is a subtype when one of its foreign keys covers the
			// table's whole key and points to a selected object.
			if(currAtt.IsForeignKey && currAtt.IsPrimaryKey)
			{
				DBForeignKey subtypeFK = null;
				if(EntireKeyPointsSameTable(ref subtypeFK))
				{
					MarkAttributesAsSubtype(subtypeFK);	
					if (Config.Logger.Log.IsDebugEnabled)
					{
						Config.Logger.Log.Debug(currObj.ExternalName + "." + currAtt.ExternalName + " is subtype because it's PK and FK");
					}
					return true;
				}
			}
			return false;
		}


		/// <summary>
		/// Returns, through subtypeFK, the first foreign key of the attribute that IsTableKey
		/// accepts and whose target is in the selection.
		/// </summary>
		private bool EntireKeyPointsSameTable(ref DBForeignKey subtypeFK)
		{
			DBObject fkTable;
			foreach(DBForeignKey currForeignKey in currForeignKeys)
			{
				if(IsTableKey(currForeignKey))
				{
					fkTable = DVGSystemClass.Instance.GetSelectedObject(currForeignKey.FKTableName);
					if(fkTable != null)
					{
						subtypeFK = currForeignKey;
						return true;
					}
				}
			}
				
			return false;
		}

        /// <summary>
        /// True when the foreign key has exactly as many attributes as currObjKey and every key
        /// attribute is an FK attribute found in it by external name, ignoring case. Key (A,B) with
        /// FK (A,B) passes; FK (A) fails on the count.
        /// </summary>
        private bool IsTableKey(DBForeignKey currForeignKey)
        {
            DBAttribute att;
            int currObjKeyCount = currObjKey.Count;
            if (currForeignKey.FKAttributes.Count != currObjKeyCount)
            {
                return false;
            }
            for (int i = 0; i < currObjKeyCount; i++)
            {
                att = currObjKey[i];
                if (att.IsForeignKey)
                {
                    bool found = false;
                    foreach (DBAttribute currFkAtt in currForeignKey.FKAttributes)
                    {
                        if (StringUtil.EqualsIgnoreCase(currFkAtt.ExternalName, att.ExternalName))
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            return true;
        }


				//regla 3:
		private bool SubtypeOtherTable(DBObject currObj, DBAttribute currAtt)
		{
			// Rule 3: two different foreign keys (different FKId) of the table point to the same
			// target, as with ORIGIN_ID and DEST_ID both pointing to AIRPORT. The table names are
			// compared case-sensitively here. The loop marks every matching key instead of
			// stopping at the first.
			bool value = false;
			foreach(DBForeignKey currForeignKey in currForeignKeys)
			{
				DBObject fkTable = DVGSystemClass.Instance.GetSelectedObject(currForeignKey.FKTableName);
				if(fkTable != null)
				{
					foreach(DBForeignKey auxForeignKey in ((DBTable) currObj).ForeignKeys)
					{
						if(auxForeignKey.FKId != currForeignKey.FKId && auxForeignKey.FKTableName.Equals(currForeignKey.FKTableName))
						{
							MarkAttributesAsSubtype(currForeignKey);
							value = true;
						}
					}
				}
			}

			return value;
		}

				//regla 4:
		private bool SubtypeExtendedTable(DBObject currObj, DBAttribute currAtt)
		{
				//Extended from ForeignKeys
			ArrayList extendedTableFromThis = new ArrayList();
			// Holds only the target of the foreign key under examination, while
			// extendedTableFromThis collects every table reachable from this one without going
			// through that key.
			ArrayList extendedTableFromOthers = new ArrayList();
			// Every path in the loop body returns, so only the first foreign key in
			// currForeignKeys is examined.
			foreach(DBForeignKey currForeignKey in currForeignKeys)
			{
                this.currFK = currForeignKey;

				extendedTableFromOthers.Add(currForeignKey.FKTableName);
				this.analyzedObjects.Clear();
				// Gathers every table reachable through the table's other foreign keys; leaving
				// out this.currFK is what makes a match mean that a second path exists.
				LoadExtendedTable(currObj, extendedTableFromThis, true);

				string objName = "";
				// Rule 4: the target is also reachable another way, as with ORDER_LINE.CUST_ID
				// pointing to CUSTOMER while ORDER_LINE to ORDER to CUSTOMER also exists. The key
				// is left unmarked when OtherSubtypeAlreadyDefined says another group already
				// covers that table.
				if(HaveAnyMatching(extendedTableFromOthers, extendedTableFromThis, ref objName))
				{
					if(!OtherSubtypeAlreadyDefined(currObj, currAtt, objName))
					{
						MarkAttributesAsSubtype(currForeignKey);
						return true;
					}
					else
					{
						return false;
					}
				}

				bool cycleDep = false;
				// Rule 5: with no match, the attribute is still a subtype if following its foreign
				// keys leads back to this table.
				CycleDependency(currObj, currObj, currAtt, new ArrayList(), ref cycleDep);
				if (cycleDep && Config.Logger.Log.IsDebugEnabled)
				{
					Config.Logger.Log.Debug(currObj.Name + "." + currAtt.Name + " is subtype because it's FK to the table: " + currForeignKey.FKTableName + " and there's a cycle dependency");
				}
				if (cycleDep)
				{
					bool prefix = false;
					// The call passes true, so cycle subtypes get the table prefix like the other
					// rules.
					MarkAttributesAsSubtype(currForeignKey, !prefix);
				}
				return cycleDep;
			}
			return false;
		}

		/// <summary>
		/// Counts the table's other foreign keys (not currFK) that are already subtype groups and
		/// whose target or extended tables contain matchingObjName. Exactly one such key means the
		/// subtype is already defined, unless the table also has a self-referencing key outside
		/// currForeignKeys. Zero, or two or more, return false.
		/// </summary>
		private bool OtherSubtypeAlreadyDefined(DBObject currObj, DBAttribute currAtt, string matchingObjName)
		{
			int cantExtended = 0;
			foreach(DBForeignKey dbFK in ((DBTable) currObj).ForeignKeys)
			{
				DBObject fkObject = DVGSystemClass.Instance.GetSelectedObject(dbFK.FKTableName);
				if(fkObject != null)
				{
					if((this.currFK != null && dbFK.FKId != this.currFK.FKId) || this.currFK == null)
					{
						ArrayList extendedTableFromOthers = new ArrayList();
						LoadExtendedTableFromFK(dbFK, extendedTableFromOthers);
                        extendedTableFromOthers.Add(fkObject.ExternalName);
						if(extendedTableFromOthers.Contains(matchingObjName) && dbFK.IsSubtypeGroup)
						{
							cantExtended++;
						}
					}
				}
			}
				//Otro subtype
			if(cantExtended == 1)
			{
				if(HasFKPointingItself(currObj))
				{
					return false;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Looks for a foreign key, not among the current attribute's keys, whose selected target
		/// is this same table.
		/// </summary>
		private bool HasFKPointingItself(DBObject currObj)
		{
			foreach(DBForeignKey dbFK in ((DBTable) currObj).ForeignKeys)
			{
				DBObject fkObject = DVGSystemClass.Instance.GetSelectedObject(dbFK.FKTableName);
				if(fkObject != null)
				{
					if(!CurrFKContainsID(dbFK.FKId))
					{
						if(StringUtil.EqualsIgnoreCase(fkObject.ExternalName, currObj.ExternalName))
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Collects the tables reachable from the key's target and makes sure the target's name
		/// itself is in the list.
		/// </summary>
		private void LoadExtendedTableFromFK(DBForeignKey currForeignKey, ArrayList extendedTable)
		{
			DBObject fkObject = DVGSystemClass.Instance.GetSelectedObject(currForeignKey.FKTableName);

			if(fkObject != null)
			{
				this.analyzedObjects.Clear();
				this.LoadExtendedTable(fkObject, extendedTable, false);
				if(!extendedTable.Contains(currForeignKey.FKTableName))
				{
					extendedTable.Add(currForeignKey.FKTableName);
				}
			}
		}

		/// <summary>
		/// Depth-first walk that appends the external names of tables reachable through foreign
		/// keys to selected objects. The starting object is added only when the list is not empty,
		/// so the root of a fresh walk is left out. For A to B to C with an empty list, the result
		/// is [C, B]. Names may appear more than once, which Contains-based callers ignore.
		/// </summary>
		private void LoadExtendedTable(DBObject currObj, ArrayList extendedTable, bool avoidCurrentFK)
		{
			if(extendedTable.Contains(currObj.ExternalName))
			{
				return;
			}

			if(extendedTable.Count != 0)
			{
				extendedTable.Add(currObj.ExternalName);
			}

			foreach(DBForeignKey fKeys in ((DBTable) currObj).ForeignKeys)
			{
				// At the top level only, the key in this.currFK is skipped; if currFK is null at
				// that level, no key is followed at all. Deeper calls follow every key.
				if((avoidCurrentFK && this.currFK != null && fKeys.FKId != this.currFK.FKId) || !avoidCurrentFK)
				{
                    DBObject objFK = DVGSystemClass.Instance.GetSelectedObject(fKeys.FKTableName);

					if(objFK != null && !analyzedObjects.Contains(objFK.ExternalName))
					{
                        analyzedObjects.Add(objFK.ExternalName);
						LoadExtendedTable(objFK, extendedTable, false);
                        extendedTable.Add(objFK.ExternalName);
					}
				}
			}
		}

		/// <summary>
		/// Returns, through matchingObjName, the first name the two lists share, scanning the first
		/// list and then the second.
		/// </summary>
		private bool HaveAnyMatching(ArrayList extendedTableFromThis, ArrayList extendedTable, ref string matchingObjName)
		{
			foreach(string objName in extendedTableFromThis)
			{
				if(extendedTable.Contains(objName))
				{
					matchingObjName = objName;
					return true;
				}
			}
			foreach(string objName in extendedTable)
			{
				if(extendedTableFromThis.Contains(objName))
				{
					matchingObjName = objName;
					return true;
				}
			}
			return false;
		}

			//regla 5:
		private void CycleDependency(DBObject origObject, DBObject currObj, DBAttribute currAtt, ArrayList list, ref bool cycleDep)
		{
			if(list.Contains(origObject.ExternalName))
			{
				cycleDep = true;
				return;
			}

			DBObject fkObj = null;

			if(StringUtil.EqualsIgnoreCase(origObject.ExternalName, currObj.ExternalName))
			{
				foreach(DBForeignKey currForeignKey in currForeignKeys)
				{
					fkObj = DVGSystemClass.Instance.GetSelectedObject(currForeignKey.FKTableName);
					if(fkObj != null)
					{
						CycleDependency(origObject, fkObj, currAtt, list, ref cycleDep);
					}
				}
			}
			else
			{
				list.Add(currObj.ExternalName);
				foreach(DBAttribute att in currObj.Attributes)
				{
					if(att.IsForeignKey)
					{
						DBForeignKeyCollection fkSkeys = ((DBTable) currObj).GetFKsForAttribute((DBFKAttribute) att);
						foreach(DBForeignKey currForeignKey in fkSkeys)
						{
							fkObj = DVGSystemClass.Instance.GetSelectedObject(currForeignKey.FKTableName);
							if(fkObj != null)
							{
								if(StringUtil.EqualsIgnoreCase(fkObj.ExternalName, origObject.ExternalName))
								{
										cycleDep = true;
										return;
								}
								if(!list.Contains(fkObj.ExternalName))
									CycleDependency(origObject, fkObj, currAtt, list, ref cycleDep);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Like CycleDependency, but at the origin it follows the foreign keys of the given
		/// attribute. The flag is set only when a path returns to the origin and lands on origAtt
		/// itself, matched through the FK's attribute mapping.
		/// </summary>
		private void AttIsInOwnFKPath(DBObject currObj, DBAttribute currAtt, DBObject origObject, DBAttribute origAtt, ArrayList list, ref bool attInOwnFKPath)
		{
			if(list.Contains(origObject.ExternalName))
			{
				return;
			}

			DBObject fkObj = null;

			if(StringUtil.EqualsIgnoreCase(origObject.ExternalName, currObj.ExternalName))
			{
				DBForeignKeyCollection currAttFKs = ((DBTable) currObj).GetFKsForAttribute((DBFKAttribute) currAtt);
				foreach(DBForeignKey currForeignKey in currAttFKs)
				{
					fkObj = DVGSystemClass.Instance.GetSelectedObject(currForeignKey.FKTableName);
					if(fkObj != null)
					{
						DBAttribute auxAtt = fkObj.GetAttribute(currForeignKey.FKAttNameForAttribute(currAtt.ExternalName));
						AttIsInOwnFKPath(fkObj, auxAtt, origObject, origAtt, list, ref attInOwnFKPath);
					}
				}
			}
			else
			{
				list.Add(currObj.ExternalName);
				foreach(DBAttribute att in currObj.Attributes)
				{
					if(att.IsForeignKey)
					{
						DBForeignKeyCollection fkSkeys = ((DBTable) currObj).GetFKsForAttribute((DBFKAttribute) att);
						foreach(DBForeignKey currForeignKey in fkSkeys)
						{
							fkObj = DVGSystemClass.Instance.GetSelectedObject(currForeignKey.FKTableName);
							if(fkObj != null)
							{
								if(StringUtil.EqualsIgnoreCase(fkObj.ExternalName, origObject.ExternalName))
								{
									DBAttribute fkAtt = fkObj.GetAttribute(currForeignKey.FKAttNameForAttribute(att.ExternalName));
									
									if(StringUtil.EqualsIgnoreCase(fkAtt.ExternalName, origAtt.ExternalName))
									{
										attInOwnFKPath = true;
										return;
									}
									// A path back to the origin through a different attribute is
									// not followed further.
									continue;
								}
								
								if(!list.Contains(fkObj.ExternalName))
									AttIsInOwnFKPath(fkObj, att, origObject, origAtt, list, ref attInOwnFKPath);
							}
						}
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// Rule 6: some combination of the table's foreign keys, together with the attribute's own
		/// keys, points at exactly the tables that another selected table uses as its key. Every
		/// key in that combination is then marked.
		/// </summary>
		private bool SubtypeAttAndFKInPK(DBObject currObj, DBAttribute currAtt)
		{
			ArrayList posibleFKCombinations = GetAllPossibleFKs(currObj, currAtt);
			foreach(DBForeignKeyCollection keyColl in posibleFKCombinations)
			{
				if(AreKeyInOtherTable(currObj, currAtt, keyColl))
				{
					foreach(DBForeignKey dbFK in keyColl)
					{
						MarkAttributesAsSubtype(dbFK);
					}
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Builds candidate key sets: each attribute key with a selected target is paired with each
		/// other selected key, then grown by adding the remaining keys one at a time. For attribute
		/// key F1 and table keys F1, F2 and F3 this gives [F1,F2], [F1,F2,F3], [F1,F3] and
		/// [F1,F3,F2].
		/// </summary>
		private ArrayList GetAllPossibleFKs(DBObject currObj, DBAttribute currAtt)
		{
			ArrayList allPossibleFKs = new ArrayList();
			foreach(DBForeignKey fkBase in currForeignKeys)
			{
				DBObject objFK = DVGSystemClass.Instance.GetSelectedObject(fkBase.FKTableName);
				if(objFK != null)
				{
					foreach(DBForeignKey fkBase2 in ((DBTable) currObj).ForeignKeys)
					{
						objFK = DVGSystemClass.Instance.GetSelectedObject(fkBase2.FKTableName);
						if(objFK != null && fkBase2.FKId != fkBase.FKId)
						{
							DBForeignKeyCollection auxFKs = new DBForeignKeyCollection();
							auxFKs.Add(fkBase);
							auxFKs.Add(fkBase2);

							// A copy is stored because auxFKs keeps growing in the loop below, and
							// that growth must not change sets already added.
							DBForeignKeyCollection newAuxFKs = new DBForeignKeyCollection();
							newAuxFKs.AddRange(auxFKs);
							allPossibleFKs.Add(newAuxFKs);

							foreach(DBForeignKey fk in ((DBTable) currObj).ForeignKeys)
							{
								DBObject objFK2 = DVGSystemClass.Instance.GetSelectedObject(fk.FKTableName);
								if(objFK2 != null && fk.FKId != fkBase.FKId && fkBase2.FKId != fk.FKId)
								{
									auxFKs.Add(fk);
									newAuxFKs = new DBForeignKeyCollection();
									newAuxFKs.AddRange(auxFKs);
									allPossibleFKs.Add(newAuxFKs);
								}
							}
						}
					}
				}
			}
			return allPossibleFKs;
		}


		/// <summary>
		/// Collects the distinct target tables, other than this one, of the attribute's keys and of
		/// the candidate set. Any target outside the selection makes the answer false straight
		/// away.
		/// </summary>
		private bool AreKeyInOtherTable(DBObject currObj, DBAttribute currAtt, DBForeignKeyCollection dbFKs)
		{
			DBObjectCollection relatedTables = new DBObjectCollection();
			foreach(DBForeignKey fkBase in currForeignKeys)
			{
				DBObject objFK = DVGSystemClass.Instance.GetSelectedObject(fkBase.FKTableName);
				if(objFK != null)
				{
					if(!StringUtil.EqualsIgnoreCase(objFK.ExternalName, currObj.ExternalName) && !relatedTables.Contains(objFK))
					{
						relatedTables.Add(objFK);
					}
				}
				else
				{
					return false;
				}
				foreach(DBForeignKey fk in dbFKs)
				{
					objFK = DVGSystemClass.Instance.GetSelectedObject(fk.FKTableName);
					if(objFK != null)
					{
                        if (!StringUtil.EqualsIgnoreCase(objFK.ExternalName, currObj.ExternalName) && !relatedTables.Contains(objFK))
						{
							relatedTables.Add(objFK);
						}
					}
					else
					{
						return false;
					}
				}
			}
			return AnyPKPointsTables(currObj, relatedTables);
		}

		/// <summary>
		/// Looks for another selected table whose key FK attributes point only into relatedTables.
		/// i counts one for each key attribute and foreign key, and stops counting an attribute's
		/// keys at the first target outside the set. For related {ORDER, PRODUCT}, an ORDER_ITEM
		/// with key (ORDER_ID, PRODUCT_ID) gives i = 2 and returns true.
		/// </summary>
		private bool AnyPKPointsTables(DBObject currObj, DBObjectCollection relatedTables)
		{
			foreach(DBObject objOther in DVGSystemClass.Instance.SelectedObjects)
			{
				if(!StringUtil.EqualsIgnoreCase(objOther.ExternalName, currObj.ExternalName))
				{
					if(objOther.IsTable())
					{
						int i = 0;
						DBAttributeCollection objOtherKey = ((DBTable) objOther).GetKey();
						foreach(DBAttribute att in objOtherKey)
						{
							if(att.IsForeignKey)
							{
								DBForeignKeyCollection currFKs = ((DBTable) objOther).GetFKsForAttribute((DBFKAttribute) att);
								foreach(DBForeignKey fkBase in currFKs)
								{
									DBObject objFK = DVGSystemClass.Instance.GetSelectedObject(fkBase.FKTableName);
									if(objFK == null || !relatedTables.Contains(objFK))
									{
										break;
									}
									i++;
								}
							}
						}
						if(i == relatedTables.Count)
						{
							return true;
						}
					}
				}
			}
			return false;
		}


		/// <summary>
		/// Names an FK attribute after the attribute it references. The referenced attribute is
		/// named first through a recursive AttName call, which reassigns the shared fields
		/// cDBObject, currObjKey and currForeignKeys. On the first key that reaches that point,
		/// proposedPKAtt is still empty, so the method returns the referenced name. For example,
		/// ORDERS.CUST_ID takes whatever name CUSTOMER.ID received.
		/// </summary>
		private bool ConfRefDiffName(DBObject currObj, DBAttribute currAtt, ref string newName)
		{
			if(currAtt.IsForeignKey)
			{
				string proposedPKAtt = "";
				int cantFK =  currForeignKeys.Count;
				foreach(DBForeignKey currForeignKey in currForeignKeys)
				{
					DBObject objFK = DVGSystemClass.Instance.GetSelectedObject(currForeignKey.FKTableName);
					if(objFK != null)
					{
						DBAttribute attFK = objFK.GetAttribute(((DBFKAttribute) currAtt).ForeignKeys.GetById(currForeignKey.DBFKId).FKAttributeName);
						if(attFK != null)
						{
							string newProposedPKAtt = attFK.ExternalName;
							this.AttName(objFK, attFK, ref newProposedPKAtt);
							if(!proposedPKAtt.Equals("") && !proposedPKAtt.Equals(newProposedPKAtt))
							{
								MarkAttributesAsSubtype(currForeignKey);
								newName = PreffixTableName(currObj, currAtt);
								return true;
							}
							else
							{
								if(proposedPKAtt.Equals(""))
								{
									proposedPKAtt = newProposedPKAtt;
								}
								newName = newProposedPKAtt;
								return true;
							}
						}
						else
						{
							// A missing referenced attribute is logged only when debug logging is
							// on, and the next key is tried.
							if (Config.Logger.Log.IsDebugEnabled)
							{
								Config.Logger.Log.Error("Inconsistent Information in object: " + objFK.ExternalName + "\nMissing attribute in: " + ((DBFKAttribute) currAtt).ForeignKeys.GetById(currForeignKey.DBFKId).FKAttributeName);
							}
						}
						
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Decides, for the WhenNecessary rule, whether the attribute's plain name would clash. The
		/// first attribute with the same name, ignoring case, in another selected object decides,
		/// since every branch returns. The clashing other attribute is given its prefixed name as a
		/// side effect if it has none yet. A reference between the two attributes is not a clash.
		/// </summary>
		private bool ConfNoRefSameName(DBObject currObj, DBAttribute currAtt)
		{
			foreach(DBObject otherObj in DVGSystemClass.Instance.SelectedObjects)
			{
				if(!StringUtil.EqualsIgnoreCase(otherObj.ExternalName, currObj.ExternalName))
				{
					foreach(DBAttribute otherAtt in otherObj.Attributes)
					{
						if(StringUtil.EqualsIgnoreCase(otherAtt.Name, currAtt.Name))
						{
							if(currObj.IsTable() && otherObj.IsTable())
							{
								if(!otherAtt.IsForeignKey && !currAtt.IsForeignKey) // sinFK/sinFK
								{
									if(otherAtt.AnalysisKeyName.Equals(""))
									{
										string newName = PreffixTableName(otherObj, otherAtt);
										newName = SetAttributeCorrectName(newName, true);
										otherAtt.AnalysisKeyName = newName;
									}
									return true;
								}
								else if(otherAtt.IsForeignKey && !currAtt.IsForeignKey)
								{
									bool containsRefToOtherTable = false;
									DBForeignKeyCollection currFKs = ((DBTable) otherObj).GetFKsForAttribute((DBFKAttribute) otherAtt);
									foreach(DBForeignKey currFK in currFKs) // conFK/sinFK 
									{
										DBObject objFK = DVGSystemClass.Instance.GetSelectedObject(currFK.FKTableName);
										if(objFK != null)
										{
											if(StringUtil.EqualsIgnoreCase(currFK.FKTableName, currObj.ExternalName) && StringUtil.EqualsIgnoreCase(((DBFKAttribute) otherAtt).ForeignKeys.GetById(currFK.DBFKId).FKAttributeName,currAtt.Name))
											{
												return false;
											}
											else
											{
												if(otherAtt.AnalysisKeyName.Equals(""))
												{
													string newName = PreffixTableName(otherObj, otherAtt);
													newName = SetAttributeCorrectName(newName, true);
													otherAtt.AnalysisKeyName = newName;
												}
												containsRefToOtherTable = true;
											}
										}
										else
										{
											if(otherAtt.AnalysisKeyName.Equals(""))
											{
												string newName = PreffixTableName(otherObj, otherAtt);
												newName = SetAttributeCorrectName(newName, true);
												otherAtt.AnalysisKeyName = newName;
											}
											containsRefToOtherTable = true;
										}
									}
									return containsRefToOtherTable;
								}
								else if(!otherAtt.IsForeignKey && currAtt.IsForeignKey) // sinFK/conFK
								{
									bool containsRefToCurrTable = false;
									foreach(DBForeignKey currFK in currForeignKeys)
									{
										DBObject objFK = DVGSystemClass.Instance.GetSelectedObject(currFK.FKTableName);
										if(objFK != null)
										{
											if(StringUtil.EqualsIgnoreCase(currFK.FKTableName, otherObj.ExternalName) && StringUtil.EqualsIgnoreCase(((DBFKAttribute) currAtt).ForeignKeys.GetById(currFK.DBFKId).FKAttributeName, otherAtt.Name))
											{
												return false;
											}
											else
											{
												if(otherAtt.AnalysisKeyName.Equals(""))
												{
													string newName = PreffixTableName(otherObj, otherAtt);
													newName = SetAttributeCorrectName(newName, true);
													otherAtt.AnalysisKeyName = newName;
												}
												containsRefToCurrTable = true;
											}
										}
										else
										{
											if(otherAtt.AnalysisKeyName.Equals(""))
											{
												string newName = PreffixTableName(otherObj, otherAtt);
												newName = SetAttributeCorrectName(newName, true);
												otherAtt.AnalysisKeyName = newName;
											}
											containsRefToCurrTable = true;
										}
									}
									return containsRefToCurrTable;
								}
								else if(otherAtt.IsForeignKey&& currAtt.IsForeignKey) //conFK/conFK
								{
									bool containsRefToAny = false;
									DBForeignKeyCollection currOtherFKs = ((DBTable) otherObj).GetFKsForAttribute((DBFKAttribute) otherAtt);
									foreach(DBForeignKey currOtherFK in currOtherFKs)
									{
										foreach(DBForeignKey currFK in currForeignKeys)
										{
											DBObject objFK = DVGSystemClass.Instance.GetSelectedObject(currOtherFK.FKTableName);
											DBObject objFK2 = DVGSystemClass.Instance.GetSelectedObject(currFK.FKTableName);
											if(objFK == null && objFK2 == null)
											{
												if(otherAtt.AnalysisKeyName.Equals(""))
												{
													string newName = PreffixTableName(otherObj, otherAtt);
													newName = SetAttributeCorrectName(newName, true);
													otherAtt.AnalysisKeyName = newName;
												}
												containsRefToAny = true;
											}
										}
									}
									return containsRefToAny;
								}
							}
							else
							{
								return CheckConflictViewTable(currObj, otherObj, currAtt, otherAtt);
							}
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Clash rules when a view is involved. A table beside a view never reports a clash, and
		/// the view attribute keeps its plain name when the types match or gets a prefix when they
		/// differ. Two views clash only when the types differ. A view beside a table clashes when
		/// the types differ.
		/// </summary>
		private bool CheckConflictViewTable(DBObject currObj, DBObject selObj, DBAttribute currAtt, DBAttribute selAtt)
        {
            if (currObj.IsTable() && selObj.IsView())
            {
                if (this.HaveSameDatatype(currAtt, selAtt))
                {
                    selAtt.AnalysisKeyName = SetAttributeCorrectName(selAtt.Name, true, false);
                    return false;
                }
                else
                {
                    selAtt.AnalysisKeyName = SetAttributeCorrectName(this.PreffixTableName(selObj, selAtt), true);
                    return false;
                }

            }
            else if (currObj.IsView() && selObj.IsView())
            {
                if (this.HaveSameDatatype(currAtt, selAtt))
                {
                    selAtt.AnalysisKeyName = SetAttributeCorrectName(selAtt.Name, false, false);
                    return false;
                }
                else
                {
				    selAtt.AnalysisKeyName = SetAttributeCorrectName(this.PreffixTableName(selObj, selAtt), true);
				    return true;
                }
            }
            else
            {
                return !this.HaveSameDatatype(currAtt, selAtt);
            }
		}
        #endregion

		/// <summary>
		/// Builds "prefix + sep + attribute name". The prefix starts as the object's Name, may be
		/// rewritten by ReplaceRules, and is then cut to MaxTablePreffix. For example, CUSTOMERS
		/// with a maximum of 4 and "_" gives "CUST_ID".
		/// </summary>
		private string PreffixTableName(DBObject currObject, DBAttribute currAttribute)
		{
			string value = currObject.Name;

			if(DVGSystemClass.Instance.Settings.ApplyRulesToPreffix)
			{
				foreach(Rule rule in DVGSystemClass.Instance.GlobalRules)
				{
					// Only rules whose exact type is ReplaceRule apply. For rules that are not
					// case-sensitive, ToReplace is used as a regular expression; otherwise it is
					// replaced literally. Global rules run before attribute rules.
					if(rule.GetType().Equals(typeof(ReplaceRule)) && rule.IsOKWithConditions(currAttribute, value))
					{
						ReplaceRule curRule = (ReplaceRule) rule;
						if (!curRule.CaseSensitive)
						{
							value = Regex.Replace(value, curRule.ToReplace, curRule.ReplaceWith, RegexOptions.IgnoreCase);
						}
						else
						{
							value = value.Replace(curRule.ToReplace, curRule.ReplaceWith);
						}
					}
				}
				foreach(Rule rule in DVGSystemClass.Instance.AttributeRules)
				{
					if(rule.GetType().Equals(typeof(ReplaceRule)) && rule.IsOKWithConditions(currAttribute, value))
					{
						ReplaceRule curRule = (ReplaceRule) rule;
						if (!curRule.CaseSensitive)
						{
							value = Regex.Replace(value, curRule.ToReplace, curRule.ReplaceWith, RegexOptions.IgnoreCase);
						}
						else
						{
							value = value.Replace(curRule.ToReplace, curRule.ReplaceWith);
						}
					}
				}
			}

			if(value.Length > DVGSystemClass.Instance.Settings.MaxTablePreffix)
			{
				value = value.Substring(0, DVGSystemClass.Instance.Settings.MaxTablePreffix);
			}

			return value + sep + currAttribute.Name;
		}

		private string SetAttributeCorrectName(string givenName, bool canRename)
		{
			return SetAttributeCorrectName(givenName, canRename, true);
		}

		/// <summary>
		/// Cleans the name and, if canRename is set, makes it unique against gxAttributesNames by
		/// appending the issue count. When storeName is false, the name is neither registered nor
		/// suffixed on the untruncated path, and is returned right after truncation on the other.
		/// Keys are lowercased, so "Name" and "NAME" count as the same.
		/// </summary>
		private string SetAttributeCorrectName(string givenName, bool canRename, bool storeName)
		{
			string finalName = DVGUtilities.ReplaceInvalidCharacters(givenName);
			// Without renaming, duplicates are allowed, and only a first use is registered.
			if(!canRename)
			{
				object value = this.gxAttributesNames[finalName.ToLower()];
				if(value == null)
				{
					if (storeName)
					{
						this.gxAttributesNames.Add(finalName.ToLower(), 1);
					}
				}
				return finalName;
			}
			else
			{
                // The length limit applies when truncation is required or the attribute-name
                // setting differs from 60. With a limit of 10, "CUSTOMER_NAME" becomes
                // "CUSTOMER_N". A second request gives count 2, with difference 10 + 1 - 10 = 1,
                // so the result is "CUSTOMER_" + "2" = "CUSTOMER_2".
                if (DVGSystemClass.Instance.MustTruncateNames() || DVGSystemClass.Instance.Settings.AttributesName != 60)
                {
                    int maxLong = DVGSystemClass.Instance.Settings.AttributesName;
                    string shortName = finalName;
                    if (shortName.Length > maxLong)
                    {
                        shortName = shortName.Substring(0, maxLong);
                    }
                    if (!storeName)
                    {
                        return shortName;
                    }
                    object value = this.gxAttributesNames[shortName.ToLower()];
                    if (value != null)
                    {
                        int sumando = int.Parse(value.ToString()) + 1;
                        this.gxAttributesNames[shortName.ToLower()] = sumando;

                        int auxLength = sumando.ToString().Length;
                        int difference = (shortName.Length + auxLength) - maxLong;
                        if (difference > 0)
                        {
                            finalName = shortName.Substring(0, shortName.Length - difference);
                        }

                        finalName = finalName + sumando;
                    }
                    else
                    {
                        this.gxAttributesNames.Add(shortName.ToLower(), 1);
                        finalName = shortName;
                    }
                }
                else if (storeName)
                {
                    object value = this.gxAttributesNames[finalName.ToLower()];
                    if (value != null)
                    {
                        int sumando = int.Parse(value.ToString()) + 1;
                        this.gxAttributesNames[finalName.ToLower()] = sumando;
                        finalName = finalName + sumando;
                    }
                    else
                    {
                        this.gxAttributesNames.Add(finalName.ToLower(), 1);
                    }
                }
			}
			// The suffixed result is registered too, so a later literal "NAME2" becomes "NAME22"
			// instead of being duplicated.
			if(this.gxAttributesNames[finalName.ToLower()] == null)
			{
				if (storeName)
				{
					this.gxAttributesNames.Add(finalName.ToLower(), 1);
				}
			}
			return finalName;
		}

		/// <summary>
		/// This is the object-name counterpart of SetAttributeCorrectName, with syneNorNames as
		/// the registry. Objects can always be renamed and are always registered.
		/// </summary>
		private string SetObjectCorrectName(string givenName)
		{
			//Crear nombre libre de caracteres inválidos
			string finalName = DVGUtilities.ReplaceInvalidCharacters(givenName);

			//Revisar si es necesario un truncamiento
            if (DVGSystemClass.Instance.MustTruncateNames() || DVGSystemClass.Instance.Settings.ObjectsName != 60)
            {

                // Same truncation and suffix scheme as the attribute names, with the object-name
                // length setting as the limit.
                int maxLong = DVGSystemClass.Instance.Settings.ObjectsName;
                    //Truncar

                string shortName = finalName;
                if(shortName.Length > maxLong)
                {
                    shortName = shortName.Substring(0, maxLong);
                }

                //Revisar si existe
                object value = this.syneNorNames[shortName.ToLower()];
                if(value != null)
                {
                    int sumando = int.Parse(value.ToString()) + 1;

                    this.syneNorNames[shortName.ToLower()] = sumando;

                    int auxLength = sumando.ToString().Length;
                    int difference = (shortName.Length + auxLength) - maxLong;
                    if(difference > 0)
                    {
                        finalName = shortName.Substring(0, shortName.Length-difference);
                    }
                    finalName = finalName + sumando;
                }
                else
                {
                    this.syneNorNames.Add(shortName.ToLower(), 1);
                    finalName = shortName;
                }
            }
            else
            {
                object value = this.syneNorNames[finalName.ToLower()];
                if(value != null)
                {
                    int sumando = int.Parse(value.ToString()) + 1;
                    this.syneNorNames[finalName.ToLower()] = sumando;
                    finalName = finalName + sumando;
                }
                else
                {
                    this.syneNorNames.Add(finalName.ToLower(), 1);
                }

            }

            // Registers the suffixed form as well, so that later requests for that exact name are
            // numbered.
            if (this.syneNorNames[finalName.ToLower()] == null)
            {
                this.syneNorNames.Add(finalName.ToLower(), 1);
            }

			return finalName;
		}

		/// <summary>
		/// True when FKId matches one of the current attribute's foreign keys.
		/// </summary>
		private bool CurrFKContainsID(long id)
		{
            foreach (DBForeignKey fk in this.currForeignKeys)
            {
                if (fk.FKId == id)
                {
                    return true;
                }
            }
            return false; 
		}

        /// <summary>
        /// Types match when the names are equal ignoring case and the length and decimals are
        /// equal.
        /// </summary>
        private bool HaveSameDatatype(DBAttribute att1, DBAttribute att2)
        {
            if (!StringUtil.EqualsIgnoreCase(att1.Type.Name, att2.Type.Name)
                || att1.Type.Length != att2.Type.Length
                || att1.Type.Decimals != att2.Type.Decimals)
            {
                return false;
            }
            return true;

        }
	}
}
