/*
 * Exports the knowledge base's tables to an indented UTF-8 XML file. The root element is Metadata,
 * with an Info block and a Tables list. Each table lists its attributes, its foreign keys and its
 * indexes. DesignModel chooses between the design model and the target model. SortByName orders
 * both the tables and each table's indexes by name. GetIndexType labels each index as PrimaryKey,
 * Logical or Physical by comparing it with the table's other indexes. On any failure, the writer
 * is closed and the partly written file is deleted.
 */
using Jalnora.Common.Collections;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Folders;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Exceptions;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.MsBuild.Common;
using Microsoft.Build.Framework;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Text;
using Jalnora.Architecture.Common.Packages;
using Elderen.MsBuild.Tasks.Resources;
using Jalnora.Architecture.Common.Services;

namespace Elderen.MsBuild.Tasks
{
	public class WriteKnowledgeBaseSchema : JalnoraTask
	{
		/// <summary>
		/// Values are written through ToString, so the file holds the member name, such as
		/// "Physical".
		/// </summary>
		public enum eIndexType
		{
			Logical = 0,
			Physical = 1,
			PrimaryKey = 2
		};

		private string m_SchemaFile;
        
		#region Task Parameters (Required)
		
		[Required]
		public string File
		{ 
			get
			{
				return m_SchemaFile;
			} 
			set
			{
				m_SchemaFile = ResolveFilePath(value);
			}
		}
		
        public bool SortByName { get; set; }
        public bool DesignModel { get; set; }
		
		#endregion

		#region Overriden Methods
		
		public override bool Execute()
		{
            // A missing path fails the task before any output subscription is made.
            if (m_SchemaFile == null)
            {
                return false;
            }

			bool result = true;
			OutputSubscribe ();
			XmlTextWriter writer = null;
			try
			{
				CommonServices.Output.StartSection("Write Knowledege Base Schema", Messages.WriteKnowledegeBaseSchemaTask);
								
				// The file at the path is created, or overwritten if it exists.
				writer = new XmlTextWriter(m_SchemaFile, Encoding.UTF8);
				writer.Formatting = Formatting.Indented;
				
				writer.WriteComment ("KnowledgeBase Schema File");
				
				CommonServices.Output.AddText ("Writing Knowledege Base Information...");
				writer.WriteStartElement("Metadata");
				writer.WriteStartElement("Info");
				// This is the version of the executing assembly, which is this task library.
				writer.WriteElementString("GXVersion", Assembly.GetExecutingAssembly().GetName().Version.ToString());
				writer.WriteElementString("KBName", KB.Name);
				writer.WriteElementString("Location", KB.Location);
				// The date uses local time and the current culture's default format.
				writer.WriteElementString("Date", DateTime.Now.ToString());
				writer.WriteEndElement();
				writer.WriteStartElement("Tables");

				KBObjectDescriptor kbObjectDescriptor = PackageManager.Manager.GetKBObjectDescriptor(ObjClass.Table);
				// The object description is used only in progress messages, so an empty string is
				// an acceptable fallback.
				string objDescription = (kbObjectDescriptor != null)? kbObjectDescriptor.Name : string.Empty;
				// When DesignModel is true, tables are read from the design model; otherwise they
				// come from the target model.
				IEnumerable<Table> tables = Table.GetAll(DesignModel? KB.DesignModel : KB.DesignModel.Environment.TargetModel);
				if (SortByName)
				{
					tables = tables.OrderBy(t => t.Name);
				}
				
				foreach (Table table in tables)
				{
					CommonServices.Output.AddText (Messages.FormatWritingObjectSchema(objDescription, table.Name));

					writer.WriteStartElement("Table");
					writer.WriteElementString("Name", table.Name);

					writer.WriteStartElement("Attributes");
					foreach (TableAttribute tableAttribute in table.TableStructure.Attributes)
					{
						writer.WriteStartElement ("Attribute");
						writer.WriteElementString ("Name", tableAttribute.Name);
						writer.WriteElementString ("Type", tableAttribute.Attribute.Type.ToString()); 
						writer.WriteElementString ("Length", tableAttribute.Attribute.Length.ToString());
						writer.WriteElementString ("Decimals", tableAttribute.Attribute.Decimals.ToString());
						writer.WriteElementString ("AllowNulls", tableAttribute.Attribute["ALLOWNULL"].ToString()); 
						writer.WriteElementString ("Autonumber", tableAttribute.Attribute["AUTONUMBER"].ToString()); 
						writer.WriteElementString ("IsPrimaryKey", tableAttribute.IsKey.ToString());
						writer.WriteElementString ("Inferred", tableAttribute.IsInferred.ToString());
						writer.WriteElementString ("Formula", tableAttribute.IsFormula.ToString());

						// The Redundant element is written only for inferred or formula
						// attributes.
						if (tableAttribute.IsInferred || tableAttribute.IsFormula)
						{
							writer.WriteElementString ("Redundant", tableAttribute.IsRedundant.ToString());
						}
						
						writer.WriteEndElement();
					}
					writer.WriteEndElement();

					writer.WriteStartElement("ForeignKeys");
					// Each superordinated table becomes one ForeignKey element, with pairs of base
					// and related attribute names.
					foreach (TableRelation tableRelation in table.SuperordinatedTables)
					{
						writer.WriteStartElement("ForeignKey");
						writer.WriteElementString ("FKTable", tableRelation.RelatedTable.Name);						
						writer.WriteStartElement("Relations");
						foreach (AttributeRelation attRelation in tableRelation.Attributes)
						{
							writer.WriteStartElement ("Relation");
							writer.WriteElementString ("Attribute", attRelation.Base.Name);
							writer.WriteElementString ("FKAttribute", attRelation.Related.Name);
							
							writer.WriteEndElement();
						}
						writer.WriteEndElement();
						
						writer.WriteEndElement();
					}
					writer.WriteEndElement();

					writer.WriteStartElement("Indexes");
					IEnumerable<TableIndex> tableIndexes = table.TableIndexes.Indexes;
					if (SortByName)
					{
						// Only the written order changes: the table's own index collection keeps
						// its order, so GetIndexType still finds the primary key at position 0.
						tableIndexes = tableIndexes.OrderBy(x => x.Index.Name);
					}
					foreach (TableIndex tableIndex in tableIndexes)
					{
						writer.WriteStartElement("Index");
						writer.WriteElementString ("Name", tableIndex.Index.Name);
						writer.WriteElementString ("Type", GetIndexType(tableIndex).ToString());
						// Unique is true only when the index type is exactly IndexType.Unique.
						writer.WriteElementString ("Unique", (tableIndex.Index.IndexType == IndexType.Unique).ToString());
						
						writer.WriteStartElement("Attributes");
						foreach (IndexMember indexMember in tableIndex.Index.IndexStructure.Members)
						{
							writer.WriteStartElement ("Attribute");
							writer.WriteElementString ("Name", indexMember.Attribute.Name);
							writer.WriteElementString ("Order", indexMember.Order.ToString());
							
							writer.WriteEndElement();
						}
						writer.WriteEndElement();
						
						writer.WriteEndElement();
					}
					writer.WriteEndElement();

					writer.WriteEndElement();
				}
				writer.WriteEndElement();

				writer.WriteEndElement();				
				
				// On success the writer is closed here; the catch block closes it on failure, and
				// nothing closes it twice.
				writer.Close();				
			}
			catch (Exception ex)
			{
				ExceptionManager.LogException(ex);				
				CommonServices.Output.AddErrorLine(ex.Message);
				if (writer != null)
				{
					writer.Close();
				}
				// The partial file is removed so that a failed run leaves no half-written schema.
				if (System.IO.File.Exists (m_SchemaFile))
				{
					System.IO.File.Delete (m_SchemaFile);
				}
				result = false;
			}
			finally
			{
				CommonServices.Output.EndSection("Write Knowledege Base Schema", Messages.WriteKnowledegeBaseSchemaTask, result);
				OutputUnsubscribe ();
			}
			return result;
		}
		
		#endregion
		
		#region Private Methods
		
		/// <summary>
		/// The first index in the table's own collection is the primary key. For any other index,
		/// each later-checked index with at least as many members is tested as a match. If a
		/// matching index has more members, or the same count but an earlier position, this index
		/// is Logical. A match with the same count at a later position stops the scan, and the
		/// index is Physical. No match also gives Physical. For example, with indexes [PK(A),
		/// I1(B), I2(B,C)] in the same order, I1 is Logical because I2 starts with B. I2 is
		/// Physical because both other indexes have fewer members.
		/// </summary>
		private static eIndexType GetIndexType (TableIndex tableIndex)
		{
			BaseCollection<TableIndex> indexes = tableIndex.TableIndexesPart.Indexes;
			if (indexes.IndexOf (tableIndex) == 0)
			{
				return eIndexType.PrimaryKey;
			}

			BaseCollection<IndexMember> tableIndexMembers = tableIndex.Index.IndexStructure.Members;
			foreach (TableIndex otherTableIndex in indexes)
			{
				IList<IndexMember> otherTableIndexMembers = otherTableIndex.Index.IndexStructure.Members;

				// discard the same index and the indexes with fewer members than this one
				if (otherTableIndex == tableIndex || otherTableIndexMembers.Count < tableIndexMembers.Count)
				{
					continue;
				}

				// if this is a unique index, check for each other index if it is unique and all of
				// its members are members of this index.
				if (tableIndex.Index.IndexType == IndexType.Unique)
				{
					if (otherTableIndex.Index.IndexType != IndexType.Unique)
					{
						continue;
					}
					
					// For a unique index, every member of the other index must appear among this
					// index's members.
					bool subset = true;
					foreach (IndexMember otherTableIndexMember in otherTableIndexMembers)
					{
						subset = tableIndexMembers.Any (tableIndexMember => tableIndexMember.Attribute == otherTableIndexMember.Attribute);
						if (!subset)
						{
							break;
						}
					}
					if (!subset)
					{
						continue;
					}
				}
				else
				{
					// check if the other index starts with
					// the members of this index in the same order
					bool indexFound = true;
					// Indexing into the other index's members is in range, because indexes with
					// fewer members were skipped above.
					for (int i = 0; i < tableIndexMembers.Count; i++)
					{
						if (otherTableIndexMembers[i].Attribute != tableIndexMembers[i].Attribute ||
						    otherTableIndexMembers[i].Order != tableIndexMembers[i].Order)
						{
							indexFound = false;
							break;
						}
					}
					if (!indexFound)
					{
						continue;
					}
				}
				// an equivalent index placed after this one leaves this index physical
				if (otherTableIndexMembers.Count == tableIndexMembers.Count &&
				    indexes.IndexOf (otherTableIndex) >= indexes.IndexOf (tableIndex))
				{
					break;
				}
				// This is reached when the other index has more members, or when it is an equal
				// match placed earlier in the collection.
				return eIndexType.Logical;
			}
			return eIndexType.Physical;
		}
		
		#endregion		
	}
}
