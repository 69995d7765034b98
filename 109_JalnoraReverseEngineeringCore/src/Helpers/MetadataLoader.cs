/*
 * Fills a caller-supplied DBObjectCollection with tables and views read from an XML metadata file,
 * and stores the file's DBMS, database name and ODBC data source on DVGSystemClass.Instance. Load
 * opens one XmlTextReader held in a field, and every reader method advances that same cursor.
 * Connection data is read up to the closing Info tag; then ReadObjects hands each Tables or Views
 * element to a reader that builds the objects, and that reader in turn hands Attributes,
 * ForeignKeys and Indexes sections to nested readers. Each nested reader loops until the closing
 * tag of its own section and breaks, so control returns to its caller just past that section.
 * Connection data has to be read first because attribute reading looks up the DBMS stored there.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections;
using Jalnora.ReverseEngineering.Core.DB;
using Jalnora.ReverseEngineering.Config.Logger;
using Jalnora.ReverseEngineering.Core.Util;

namespace Jalnora.ReverseEngineering.Core.Helpers
{
	/// <summary>
	/// Creates an in memory structure of DBObject items by reading
	/// a DVG metadata file
	/// </summary>
	public class MetadataLoader
	{
		private struct FK
		{
			public string fromTable;
			public string toTable;
			public ArrayList fromAtts;
			public ArrayList toAtts;
		}

		private struct PKString
		{
			public string tableName;
			public string pksString;
		}

		private ArrayList fksList;
		private ArrayList pksStringsList;
		/// <summary>
		/// Collection owned by the caller: Load clears it and the readers add each finished table
		/// and view to it, so the results are seen through the reference passed to the constructor.
		/// </summary>
		private DBObjectCollection dbObjects;
		/// <summary>
		/// Single forward-only cursor shared by every reader method. Its position is the only state
		/// passed between them, so the methods must run in the nesting order of the file's
		/// elements.
		/// </summary>
		private XmlTextReader reader;

		public MetadataLoader(DBObjectCollection dbObjs)
		{
			dbObjects = dbObjs;
			fksList = new ArrayList();
			pksStringsList = new ArrayList();
		}

		/// <summary>
		/// Reads the whole file in one pass. Errors in the connection section propagate, while
		/// errors in later sections are logged and end that section's loop. The ReadState check
		/// then turns a broken file into an XmlException, and the reader is closed in every case.
		/// </summary>
		public void Load(string filePath)
		{
			// The stream is opened before the collection is cleared, so a path that cannot be
			// opened throws here and leaves the previously loaded objects in place.
			this.reader = new XmlTextReader(new StreamReader(filePath));
			// Cleared before reading, so a second Load on the same loader replaces the earlier
			// contents instead of appending to them.
			dbObjects.Clear();
			try
			{
				this.ReadConnectionInformation();
				this.ReadObjects();
				// The object readers only log their errors, but a file that breaks off or is not
				// well-formed leaves the reader in its error state, and then Load fails too.
				if (reader.ReadState == ReadState.Error)
					throw new XmlException("The metadata file is incomplete or not well-formed");
			}
			finally
			{
				reader.Close();
			}
		}

		/// <summary>
		/// Scans element by element, keeping the text of DBMS, Database and ODBCDatasource, and
		/// stops at the closing Info tag. The values are stored only after the loop, so an element
		/// that is absent leaves an empty string.
		/// </summary>
		private void ReadConnectionInformation()
		{
			string element = ""; 
			string dbms = ""; 
			string databaseName = ""; 
			string odbc = "";
			
			try
			{
				while (reader.Read())
				{
					XmlNodeType nType = reader.NodeType;
					if (nType.Equals(XmlNodeType.Element))
					{
						element = reader.Name;
						// ReadString leaves the reader on the element's end tag, which the next
						// Read moves past, so the end tags of these three elements never reach the
						// EndElement branch.
						if (element.Equals("DBMS"))
							dbms = reader.ReadString();
						if (element.Equals("Database"))
							databaseName = reader.ReadString();
						if (element.Equals("ODBCDatasource"))
							odbc = reader.ReadString();
					}
					else if (nType.Equals(XmlNodeType.EndElement))
					{
						element = reader.Name;
						if (element.Equals("Info"))
							break;					
					}
				}

                // Stored on the shared instance because ReadAttributes reads the DBMS back from
                // there while tables and views are loaded.
                DVGSystemClass.Instance.DBMS = dbms;
                DVGSystemClass.Instance.DatabaseName = databaseName;
                DVGSystemClass.Instance.ODBCDatasource = odbc;
			}
			catch (Exception e)
			{
                // Errors are only logged when debug logging is on, and are then rethrown so the
                // caller learns the file could not be read. The readers below only log them;
                // Load checks afterwards whether the file broke off.
                if (Log.IsDebugEnabled)
					Log.Error("Error reading connection information", e);
				throw;
			}
		}

		/// <summary>
		/// Reads on to the end of the document and dispatches only Tables and Views elements;
		/// anything else at this level is passed over. Each dispatched reader stops at its own
		/// closing tag, so elements nested inside a table, such as its Name, never reach this loop.
		/// </summary>
		private void ReadObjects()
		{
			string element = "";

			try
			{
				while (reader.Read())
				{
					XmlNodeType nType = reader.NodeType;
					if (nType.Equals(XmlNodeType.Element))
					{
						element = reader.Name;
						if (element.Equals("Tables"))
							ReadTables();
						if(element.Equals("Views"))
							ReadViews();
					}
				}

			}
			catch (Exception e)
			{
                if (Log.IsDebugEnabled)
                    Log.Error("Error reading objects information", e);
			}
		}

		/// <summary>
		/// Builds one DBTable per Table element. Child sections are read by nested readers that
		/// consume up to their own end tag, so a Name inside Attributes or Indexes is handled
		/// there, and only the table's own Name reaches this loop. At the table's end tag its
		/// attributes go through DVGUtilities.SortAttributes and the table is added to the
		/// collection.
		/// </summary>
		private void ReadTables()
		{
			string element = "";
			XmlNodeType nType;
			DBTable newTable = null;

			try
			{
				while (reader.Read())
				{
					nType = reader.NodeType;
					if (nType.Equals(XmlNodeType.Element))
					{
						element = reader.Name;
						// Table must open before Name, Schema or any child section, since those
						// all use newTable. The variable is replaced for each new table.
						if (element.Equals("Table"))
							newTable = new DBTable();

						// An empty element such as <Attributes/> produces no end tag, and the
						// nested reader only stops at a closing Attributes. For that reason empty
						// sections are not handed to it.
						if (element.Equals("Attributes") && !reader.IsEmptyElement)
							ReadAttributes(newTable);
                    
						if (element.Equals("ForeignKeys") && !reader.IsEmptyElement)
							ReadForeignKeys(newTable);

						if (element.Equals("Indexes") && !reader.IsEmptyElement)
							ReadIndexes(newTable);
                    
						if (element.Equals("Name"))
						{
							newTable.Name = reader.ReadString();
							// ExternalName starts out equal to the name read from the file.
							newTable.ExternalName = newTable.Name;
						}
						if (element.Equals("Schema"))
							newTable.Schema = reader.ReadString();
						if (element.Equals("RecordFormat"))
							newTable.RecordFormat = reader.ReadString();
						if (element.Equals("SynonymOf"))
							newTable.SynonymOf = reader.ReadString();
						if (element.Equals("Description"))
							newTable.Description = reader.ReadString();
					}
					else if (nType.Equals(XmlNodeType.EndElement))
					{
						element = reader.Name;
						if (element.Equals("Table"))
						{	
							// The sorted collection replaces the table's attribute collection
							// before the table is added.
							newTable.Attributes = DVGUtilities.SortAttributes(newTable.Attributes);
							dbObjects.Add(newTable);	
						}
						if (element.Equals("Tables"))
							break;					
					}
				}
			}
			catch (Exception e)
			{
                if (Log.IsDebugEnabled)
                    Log.Error("Error reading tables information", e);
			}
		}

		/// <summary>
		/// Same pattern as ReadTables, applied to View elements. Only Attributes, Name, Schema and
		/// RecordFormat are read; views get no foreign key or index sections here.
		/// </summary>
		private void ReadViews()
		{
			string element = "";
			XmlNodeType nType;
			DBView newView =null;
			try
			{
				while(reader.Read())
				{
					nType=reader.NodeType;
					if (nType.Equals(XmlNodeType.Element))
					{
						element = reader.Name;
						if (element.Equals("View"))
							newView= new DBView();
                    
						if(element.Equals("Attributes") && !reader.IsEmptyElement)
							ReadAttributes(newView);
						if(element.Equals("Name"))
						{
							newView.Name=reader.ReadString();
							newView.ExternalName = newView.Name;
						}

						if(element.Equals("Schema"))
							newView.Schema=reader.ReadString();	
						if (element.Equals("RecordFormat"))
							newView.RecordFormat=reader.ReadString();	
					}
					else if (nType.Equals(XmlNodeType.EndElement))
					{
						element=reader.Name;
						if(element.Equals("View"))
						{
							newView.Attributes=DVGUtilities.SortAttributes(newView.Attributes);
							dbObjects.Add(newView);
						}
						if(element.Equals("Views"))
							break;
					}
				}
			}
			catch(Exception e)
			{
                if (Log.IsDebugEnabled)
                    Log.Error("Error reading views information", e);
			}

		}

		/// <summary>
		/// Collects one DBAttribute per Attribute element into currentObject.Attributes. Each child
		/// value is kept in a local until the attribute's end tag, where the object is assembled.
		/// Numeric and boolean children are parsed inside their own try blocks, so a bad value is
		/// logged, the field keeps its default, and reading continues.
		/// </summary>
		private void ReadAttributes(DBObject currentObject)
		{
			string element = "";
			string name = "";
			string colHeading = "";
			bool signed = false;
			string ddsType = "";
			string columnText = "";
			string description = "";
			bool isPK = false;
			bool allowNulls = true;
			bool autonumber = false;
			bool enumerated = false;
			ArrayList enumValues = null;
			string range = "";
			int pos = 0;
			int auxReadPos = 0;
			XmlNodeType nType;
			DBAttribute newAttribute = null;
			DBDataType dataType = null;
			//Workaround : Because this is reading from Vallevan, then it is supposed that DBMS was already established
			string _dbms = DVGSystemClass.Instance.DBMS;
			
			try
			{
				while(reader.Read())
				{
					nType = reader.NodeType;
					if (nType.Equals(XmlNodeType.Element))
					{
						element = reader.Name;
						if (element.Equals("Attribute"))
						{
							// Per-attribute reset. allowNulls is set to false here, so an
							// attribute without an AllowNulls element ends up not nullable.
							isPK = false;
							allowNulls = false;
							autonumber = false;
							enumerated = false;
							enumValues = null;
							name = "";
							description = "";
							colHeading = "";
							columnText = "";
							range = "";
							ddsType = "";
							// auxReadPos counts Attribute elements in document order, so without a
							// Position element the first attribute gets 1, the second 2, and so
							// on. A Position element overrides the count: for example, a third
							// attribute with <Position>7</Position> gets 7, and a following one
							// without Position gets 4.
							auxReadPos++;
							pos = auxReadPos;
							dataType = new DBDataType();
						}
						if (element.Equals("Name"))
							name = reader.ReadString();
						if (element.Equals("Description"))
							description = reader.ReadString();
						if (element.Equals("Type"))
						{
							dataType.Name = reader.ReadString();
							// Example: with DBMS "SQL Server" and Type "TINYINT", ToLower gives
							// "tinyint", so the attribute's ValueRange becomes "0:255". Other
							// types and other DBMS values leave range empty. Type must come after
							// Attribute, since dataType is created there.
							if (_dbms.Equals("SQL Server") && dataType.Name.ToLower().Equals("tinyint"))
								range = "0:255";
						}
						if (element.Equals("Length"))
						{
							try
							{
								// Length is parsed as Int64. Empty or non-numeric text throws, is
								// logged, and leaves the Length that the new DBDataType already
								// has.
								dataType.Length = Int64.Parse(reader.ReadString());
							}
							catch (Exception e)
							{
                                if (Log.IsDebugEnabled)
                                    Log.Error("Error reading length information", e);
							}
						}
						if (element.Equals("Decimals"))
						{
							try
							{
								dataType.Decimals = Int32.Parse(reader.ReadString());
							}
							catch (Exception e)
							{
                                if (Log.IsDebugEnabled)
                                    Log.Error("Error reading decimals information", e);
							}
						}
						if (element.Equals("IsPrimaryKey"))
						{
							try
							{
								// Boolean.Parse accepts "true" or "false" in any letter case and
								// ignores surrounding whitespace. Text such as "1" or "yes"
								// throws, and isPK stays false.
								isPK = Boolean.Parse(reader.ReadString());
							}
							catch (Exception e)
							{
                                if (Log.IsDebugEnabled)
                                    Log.Error("Error reading PK information", e);
							}
						}
						if (element.Equals("AllowNulls"))
						{
							try
							{
								allowNulls = Boolean.Parse(reader.ReadString());
							}
							catch (Exception e)
							{
                                if (Log.IsDebugEnabled)
                                    Log.Error("Error reading allownulls information", e);
							}
						}
						if (element.Equals("Autonumber"))
						{
							try
							{
								autonumber = Boolean.Parse(reader.ReadString());
							}
							catch (Exception e)
							{
                                if (Log.IsDebugEnabled)
                                    Log.Error("Error reading autonumber information", e);
							}
						}
						if (element.Equals("Position"))
						{
							try
							{
								pos = Int32.Parse(reader.ReadString());
							}
							catch (Exception e)
							{
                                if (Log.IsDebugEnabled)
                                    Log.Error("Error reading position information", e);
							}
						}
						if (element.Equals("EnumValues"))
						{	
							// Enumerated is set as soon as the element appears, even if it holds
							// no Value children. ReadAttributeEnumValues consumes everything
							// through </EnumValues>.
							enumerated = true;
							enumValues = ReadAttributeEnumValues();
						}
						if (element.Equals("ColumnHeading"))
							colHeading = reader.ReadString();
						if (element.Equals("ColumnText"))
							columnText = reader.ReadString();
						if (element.Equals("DdsType"))
						{
							ddsType = reader.ReadString();
							// Only a DdsType of exactly "S" marks the attribute as signed. Any
							// other value, including lowercase "s", sets signed to false.
							if (ddsType.Equals("S"))
								signed = true;
							else
								signed = false;
						}
					}
					else  if (nType.Equals(XmlNodeType.EndElement))
					{
						element = reader.Name;
						if (element.Equals("Attribute"))
						{
							// The attribute is built only at its end tag, once all child values
							// have been read. Enum values are copied one by one into the
							// attribute's own EnumValues collection.
							newAttribute = new DBAttribute();
							newAttribute.Name = name;
							newAttribute.ColumnHeading = colHeading;
							newAttribute.ColumnText = columnText;
							newAttribute.Description = description;
							newAttribute.ExternalName = name;
							newAttribute.IsPrimaryKey = isPK;
							newAttribute.IsSigned = signed;
							newAttribute.DdsType = ddsType;
							newAttribute.AllowNulls = allowNulls;
							newAttribute.Autonumber = autonumber;
							newAttribute.Enumerated = enumerated;
							if (enumValues != null)
							{
								foreach (string s in enumValues)
									newAttribute.EnumValues.Add(s);
							}
							newAttribute.ValueRange = range;
							newAttribute.Type = dataType;
							newAttribute.Position = pos;
							currentObject.Attributes.Add(newAttribute);
						}
						if (element.Equals("Attributes"))
							break;
					}
				}
			}
			catch (Exception e)
			{
                if (Log.IsDebugEnabled)
                    Log.Error("Error reading attributes information", e);
			}
		}

		/// <summary>
		/// Returns the text of each Value child in document order, stopping at &lt;/EnumValues&gt;.
		/// If an exception occurs, the values gathered so far are returned.
		/// </summary>
		private ArrayList ReadAttributeEnumValues()
		{
			string element = "";
			XmlNodeType nType;
			ArrayList values = new ArrayList();
			try
			{
				while(reader.Read())
				{
					nType = reader.NodeType;
					if (nType.Equals(XmlNodeType.Element)) 
					{
						element = reader.Name;
						if (element.Equals("Value"))
							values.Add(reader.ReadString());
					}
					else if (nType.Equals(XmlNodeType.EndElement))
					{
						element = reader.Name;
						if (element.Equals("EnumValues"))
							break;
					}
				}
			}
			catch (Exception e)
			{
                if (Log.IsDebugEnabled)
                    Log.Error("Error reading enumerated attribute", e);
			}
			return values;
		}

		/// <summary>
		/// Builds one DBForeignKey per ForeignKey element and adds it to the table at its end tag.
		/// FKId and FKTable are copied onto the key only when Relations opens, so they must come
		/// before Relations in the file; values that appear after it stay in the locals.
		/// </summary>
		private void ReadForeignKeys(DBTable newTable)
		{
			string element = "";
			XmlNodeType nType;
			string table = "";
			string fkID = "";
			DBForeignKey newTableFK = null;
			try
			{
				while(reader.Read())
				{
					nType = reader.NodeType;
					if (nType.Equals(XmlNodeType.Element)) 
					{
						element = reader.Name;
						if (element.Equals("ForeignKey"))
						{
							newTableFK = new DBForeignKey();
							fkID = "";
							table = "";
						}
						if (element.Equals("FKId"))
							fkID = reader.ReadString();
						if (element.Equals("FKTable"))
							table = reader.ReadString();
						if (element.Equals("Relations"))
						{
							newTableFK.DBFKId = fkID;
							newTableFK.FKTableName = table;
							ReadForeignKeyRelations(newTable, newTableFK);
						}
					}
					else if (nType.Equals(XmlNodeType.EndElement))
					{
						element = reader.Name;
						if (element.Equals("ForeignKey"))
							newTable.ForeignKeys.Add(newTableFK);
						if (element.Equals("ForeignKeys"))
							break;
					}
				}
			}
			catch (Exception e)
			{
                if (Log.IsDebugEnabled)
                    Log.Error("Error reading table foreign keys", e);
			}
		}

		/// <summary>
		/// For each Relation, pairs a local attribute name with a foreign attribute name and passes
		/// both, together with the key, to DBTable.AttributeAsFK at the Relation's end tag. Both
		/// names are reset at each Relation, so a missing child is passed as an empty string.
		/// </summary>
		private void ReadForeignKeyRelations(DBTable newTable, DBForeignKey foreignKey)
		{
			string element = "";
			XmlNodeType nType;
			string attTable = "";
			string attFKTable = "";
			try
			{
				while(reader.Read())
				{
					nType = reader.NodeType;
					if (nType.Equals(XmlNodeType.Element)) 
					{
						element = reader.Name;
						if (element.Equals("Relation"))
						{
							attTable = "";
							attFKTable = "";
						}
						if (element.Equals("Attribute"))
							attTable = reader.ReadString();
						if (element.Equals("FKAttribute"))
							attFKTable = reader.ReadString();
 					}
					else if (nType.Equals(XmlNodeType.EndElement))
					{
						element = reader.Name;
						if (element.Equals("Relation")) {
							newTable.AttributeAsFK(foreignKey, attTable, attFKTable);
						}
						if (element.Equals("Relations"))
							break;
					}
				}
			}
			catch (Exception e)
			{
                if (Log.IsDebugEnabled)
                    Log.Error("Error reading foreign key relations", e);
			}
		}

		private void ReadAttributeForeignKeys(DBAttributeFKCollection foreignKeys)
		{
			string element = "";
			XmlNodeType nType;
			string table = "";
			string attFKTable = "";
			string fkID = "";
			try
			{
				while(reader.Read())
				{
					nType = reader.NodeType;
					if (nType.Equals(XmlNodeType.Element)) 
					{
						element = reader.Name;
						if (element.Equals("ForeignKey"))
						{
							table = "";
							attFKTable = "";
						}
						if (element.Equals("FKId"))
							fkID = reader.ReadString();
						if (element.Equals("FKTable"))
							table = reader.ReadString();
						if (element.Equals("FKAttribute"))
							attFKTable = reader.ReadString();
					}
					else if (nType.Equals(XmlNodeType.EndElement))
					{
						element = reader.Name;
						if (element.Equals("ForeignKey"))
							foreignKeys.Add(new DBAttributeFK(fkID, table, attFKTable));
						if (element.Equals("ForeignKeys"))
							break;
					}
				}
			}
			catch (Exception e)
			{
                if (Log.IsDebugEnabled)
                    Log.Error("Error reading attributes foreign keys", e);
			}
		}

		/// <summary>
		/// Builds one DBIndex per Index element and adds it to the table's Indexes at its end tag.
		/// The index's columns are read by ReadIndexAttributes, and Name, Unique and RecordFormat
		/// are read from the index's own children.
		/// </summary>
		private void ReadIndexes(DBTable currentTable)
		{
			string element = "";
			XmlNodeType nType;
			DBIndex newIndex = null;
			string idxLine = "";
			string tmpStr = "table_idxs( '" + currentTable.Name + "', [";
			int cont = 0;
			try
			{
				while(reader.Read())
				{
					nType = reader.NodeType;
					if (nType.Equals(XmlNodeType.Element)) 
					{
						element = reader.Name;
						if (element.Equals("Index"))
							newIndex = new DBIndex();
						if (element.Equals("Name"))
						{
							newIndex.Name = reader.ReadString();
							newIndex.ExternalName = newIndex.Name;
						}
						if (element.Equals("Unique"))
						{
							// Unique is parsed without a guard of its own. Text other than true or
							// false throws to the catch below, which ends reading of this table's
							// remaining indexes; true maps to "Unique" and false to "Duplicate".
							bool unique = Boolean.Parse(reader.ReadString());
							if (unique)
								newIndex.UniqueDuplicate = "Unique";
							else
								newIndex.UniqueDuplicate = "Duplicate";
							idxLine = "index( '"+currentTable.Name+"', '"+newIndex.Name+"', '"+newIndex.UniqueDuplicate+"', [";
						}
						if (element.Equals("RecordFormat"))
							newIndex.RecordFormat = reader.ReadString();
						if (element.Equals("Attributes") && !reader.IsEmptyElement)
							ReadIndexAttributes(newIndex, ref idxLine);
					}
					else if (nType.Equals(XmlNodeType.EndElement))
					{
						element = reader.Name;
						if (element.Equals("Index"))
						{
							if (cont == 0)
								tmpStr += "'"+newIndex.Name+"'";
							else
								tmpStr += ", '"+newIndex.Name+"'";
							cont++;
							idxLine+=("] ).");
							currentTable.Indexes.Add(newIndex);
						}
						if (element.Equals("Indexes"))
						{
							tmpStr +=("] ).");
							break;
						}
					}
				}
			}
			catch (Exception e)
			{
                if (Log.IsDebugEnabled)
                    Log.Error("Error reading indexes information", e);
			}
		}

		/// <summary>
		/// Adds one AttributeOrder per Attribute element to the index at that attribute's end tag,
		/// filled from its Name and Order text. A new AttributeOrder is created at each Attribute,
		/// so each entry added to the index gets its own values.
		/// </summary>
		private void ReadIndexAttributes(DBIndex currentIndex, ref string idxLine)
		{
			string element = "";
			XmlNodeType nType;
			AttributeOrder att = new AttributeOrder();
			int i = 0;
			try
			{
				while(reader.Read())
				{
					nType = reader.NodeType;
					if (nType.Equals(XmlNodeType.Element)) 
					{
						element = reader.Name;
						if (element.Equals("Attribute"))
							att = new AttributeOrder();
						if (element.Equals("Name"))
							att.attributeName = reader.ReadString();
						if (element.Equals("Order"))
							att.order = reader.ReadString();
					}
					else if (nType.Equals(XmlNodeType.EndElement))
					{
						element = reader.Name;
						if (element.Equals("Attribute"))
						{
							if (i==0)
								idxLine += "['"+att.attributeName+"', '"+att.order+"']";
							else
								idxLine += ", ['"+att.attributeName+"', '"+att.order+"']";
							i++;
							currentIndex.Attributes.Add(att);
						}
						if (element.Equals("Attributes"))
							break;
					}
				}
			}
			catch (Exception e)
			{
                if (Log.IsDebugEnabled)
                    Log.Error("Error reading index attributes information", e);
			}
		}

		private void WritePKAndAtts(string tableName, string pkStr, string attStr)
		{
			PKString aux;
			aux.tableName = tableName;
			aux.pksString = pkStr;
			pksStringsList.Add(aux);
			
			string str = "table_atts( '"+tableName+"', "+attStr+" ).";
		}

		private void UpdateFK(string fromTable, string toTable, string fromAtt, string toAtt)
		{
			FK newFK;
			bool found = false;
			IEnumerator enumerator = fksList.GetEnumerator();
			while (enumerator.MoveNext())
			{
				newFK = (FK) enumerator.Current;
				if (fromTable.Equals(newFK.fromTable) && 
						toTable.Equals(newFK.toTable) && 
						!newFK.toAtts.Contains(toAtt))
				{
					newFK.fromAtts.Add(fromAtt);
					newFK.toAtts.Add(toAtt);
					found = true;
					break;
				}
			}
			if (!found)
			{
				FK newFK2;
				newFK2.fromTable = fromTable;
				newFK2.toTable = toTable;
				newFK2.fromAtts = new ArrayList();
				newFK2.toAtts = new ArrayList();
				newFK2.fromAtts.Add(fromAtt);
				newFK2.toAtts.Add(toAtt);
				fksList.Add(newFK2);
			}
		}

		private void WriteFKs(string tableName)
		{
			string str;
			string subordTables = "subord_tables( '"+tableName+"', [";
			int cont = 0;
			FK fk;
			IEnumerator enum2 = fksList.GetEnumerator();
			while (enum2.MoveNext())
			{
				fk = (FK) enum2.Current;
				if (fk.fromTable.Equals(tableName))
				{
					str = "table_fk( '"+fk.fromTable+"', [";
					int i = 0;
					IEnumerator enumerator = fk.fromAtts.GetEnumerator();
					while (enumerator.MoveNext())
					{
						if (i == 0)
							str += "'"+((string)enumerator.Current)+"'";
						else
							str += ", '"+((string)enumerator.Current)+"'";
						i++;
					}
                 
					str +="], '"+fk.toTable +"', [";
					if (cont == 0)
						subordTables += "'"+fk.toTable+"'";
					else
						subordTables += ", '"+fk.toTable+"'";
					cont++;
					i = 0;
					enumerator = fk.toAtts.GetEnumerator();
					while (enumerator.MoveNext())
					{
						if (i == 0)
							str += "'"+((string)enumerator.Current)+"'";
						else
							str += ", '"+((string)enumerator.Current)+"'";
						i++;
					}
					str+="] ).";
				}
			}
			subordTables+="] ).";
			fksList.Clear();
		}
	}
}
