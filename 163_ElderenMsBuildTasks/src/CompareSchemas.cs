/*
 * Compares a database schema file against a knowledge-base schema file and reports each mismatch
 * as a build error. Execute reads the DBMS name from the database file, transforms both files into
 * a common shape with XSLT, and feeds the two results to DiffXml. LogDifferences then turns the
 * diff gram into error lines. During the transforms, the stylesheets can call the public
 * GetComparison* methods, which map knowledge-base types, lengths, decimals and index names to
 * what the current DBMS would store. Those methods read m_CurrentDBMS, so it must be set before
 * any transform runs.
 */
using System;
using System.Data;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml;
using System.IO;
using System.Text;
using System.Data.SqlClient;
using Microsoft.Build.Utilities;
using Microsoft.Build.Framework;
using Jalnora.Common.Helpers.IO;
using Jalnora.Comparer.Core;
using Jalnora.Common.Exceptions;
using Elderen.MsBuild.Tasks.Resources;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.MsBuild.Common;
using CaldaTro.Common;
using Jalnora.ReverseEngineering.Data;
using Jalnora.Architecture.Common.Entities;

namespace Elderen.MsBuild.Tasks
{
	public class CompareSchemas : JalnoraTask
	{
		/// <summary>
		/// Holds the DBMS names accepted from the database schema file; they are matched exactly
		/// and case-sensitively against the text of /Metadata/Info/DBMS.
		/// </summary>
		private abstract class DBMS
		{
			public const string SQLServer = "SQL Server";
			public const string MySQL = "MySQL";
			public const string Oracle = "Oracle";
		}
		private string m_DBSchemaFile;
		private string m_KBSchemaFile;
		/// <summary>
		/// Set once per Execute from the database file, and read by every GetComparison* helper
		/// while the stylesheets run.
		/// </summary>
		private string m_CurrentDBMS;
		private string m_DiffFile;

		[Required]
		public string DBFile
		{
			get
			{
				return m_DBSchemaFile;
			}
			set
			{
				m_DBSchemaFile = ResolveFilePath(value);
			}
		}

		[Required]
		public string KBFile
		{
			get
			{
				return m_KBSchemaFile;
			}
			set
			{
				m_KBSchemaFile = ResolveFilePath(value);
			}
		}

		public string DiffFile
		{
			get
			{
				return m_DiffFile;
			}
			set
			{
				m_DiffFile = ResolveFilePath(value);
			}
		}

		public override bool Execute()
		{
			// Returns before the output section opens, so a missing required file produces no
			// error line, only a failed task.
			if (m_DBSchemaFile == null || m_KBSchemaFile == null)
				return false;

			bool result = true;
			OutputSubscribe();
			try
			{
				CommonServices.Output.StartSection("Compare Schemas Task", Messages.CompareSchemasTask);

				// The temporary names are fixed, so each run overwrites the previous run's files
				// in the temporary folder.
				string TempDBTransfFile = Path.Combine(PathHelper.TemporaryPath, "TempDBTransf.xml");
				string TempKBTransfFile = Path.Combine(PathHelper.TemporaryPath, "TempKBTransf.xml");
				string TempDiffFile = Path.Combine(PathHelper.TemporaryPath, "TempDiff.xml");
				string SchemaComparisonRulesFile = Path.Combine(PathHelper.StartupPath, "SchemasComparationRules.xml");

				string DBXslFile;
				string KBXslFile;

				XPathNavigator dbNav;
				using (XmlReader dbReader = XmlReader.Create(m_DBSchemaFile, new XmlReaderSettings { DtdProcessing = DtdProcessing.Parse, XmlResolver = null }))
				{
					dbNav = new XPathDocument(dbReader).CreateNavigator();
				}
				if (dbNav == null || dbNav.SelectSingleNode("/Metadata/Info/DBMS") == null)
				{
					throw new GxException(Messages.FormatCannotFindDBMSInformation(m_DBSchemaFile));
				}
				m_CurrentDBMS = dbNav.SelectSingleNode("/Metadata/Info/DBMS").InnerXml;
				// All three supported DBMSs share the same pair of stylesheets; any other name
				// aborts the task through the catch below.
				switch (m_CurrentDBMS)
				{
					case DBMS.SQLServer:
					case DBMS.MySQL:
					case DBMS.Oracle:
						DBXslFile = Path.Combine(PathHelper.StartupPath, "DBComparison.xsl");
						KBXslFile = Path.Combine(PathHelper.StartupPath, "KBComparison.xsl");
						break;
					default:
						throw new System.Exception(Messages.FormatUnkownDBMS_1(m_CurrentDBMS));
				}

				// The database file is transformed first, and the knowledge-base file second.
				ApplyXslT(DBXslFile, m_DBSchemaFile, TempDBTransfFile);
				XPathDocument dbXmlDoc = new XPathDocument(TempDBTransfFile);

				ApplyXslT(KBXslFile, m_KBSchemaFile, TempKBTransfFile);
				XPathDocument kbXmlDoc = new XPathDocument(TempKBTransfFile);

				using (DiffXml diffXml = new DiffXml(TempDiffFile))
				{
					diffXml.SetRules(SchemaComparisonRulesFile);
					diffXml.GetNewModelInstance(dbXmlDoc, kbXmlDoc);
					diffXml.StartComparison();

					// The result comes only from the logged differences; an exception anywhere in
					// the comparison is turned into false by the catch.
					result = LogDifferences(diffXml);
					// The diff is kept only when differences exist and a target path was given.
					// File.Move throws if the target already exists, and the catch then fails the
					// task.
					if (diffXml.HasDifferences && m_DiffFile != null && m_DiffFile != string.Empty)
					{
						// save diffFile
						File.Move(TempDiffFile, m_DiffFile);
					}
				}
			}
			catch (Exception ex)
			{
				ExceptionManager.LogException(ex);
				CommonServices.Output.AddErrorLine(ex.Message);
				result = false;
			}
			finally
			{
				CommonServices.Output.EndSection("Compare Schemas Task", Messages.CompareSchemasTask, result);
				OutputUnsubscribe();
			}
			return result;
		}

		private void ApplyXslT(string XsltFilePath, string InputXmlFilePath, string OutputXmlFilePath)
		{
			XsltArgumentList oargs = new XsltArgumentList();
			// Registers this task under the urn:CompareSchemas namespace, so the stylesheet can
			// call its public methods during Transform.
			oargs.AddExtensionObject("urn:CompareSchemas", this);

			XslCompiledTransform myXslTrans = new XslCompiledTransform();
			myXslTrans.Load(XsltFilePath);
			XmlWriter writer = new XmlTextWriter(OutputXmlFilePath, Encoding.UTF8);
			myXslTrans.Transform(InputXmlFilePath, oargs, writer);
			writer.Close();
		}

		/// <summary>
		/// Returns false if any Difference node exists, any non-table Component carries an Action,
		/// or any Table component is marked delete. Each case is written as its own error line.
		/// </summary>
		private bool LogDifferences(DiffXml diffXml)
		{
			bool result = true;
			XPathDocument diffDoc = diffXml.DiffGram;

			if (diffXml.HasDifferences)
			{
				result = false;

				XPathNodeIterator diffIter = diffDoc.CreateNavigator().Select("//Difference");
				while (diffIter.MoveNext())
				{
					// The table name is taken from the immediate parent, while the loop below
					// climbs to the nearest ancestor named Table to get its key; reaching the root
					// first raises InvalidFormat.
					XPathNavigator tableParent = diffIter.Current.SelectSingleNode("..");

					string tableName = tableParent.GetAttribute("Name", string.Empty);
					string columnKey = diffIter.Current.SelectSingleNode("KeyName").InnerXml;
					string differenceNode = diffIter.Current.SelectSingleNode("Node").InnerXml;
					string valueInDB = diffIter.Current.SelectSingleNode("OldValue").InnerXml;
					string valueInKB = diffIter.Current.SelectSingleNode("NewValue").InnerXml;

					while (tableParent.GetAttribute("Name", string.Empty) != "Table")
					{
						if (!tableParent.MoveToParent())
						{
							throw new Exception(Messages.InvalidFormat);
						}
					}
					string tableKey = tableParent.GetAttribute("KeyName", string.Empty);

					CommonServices.Output.AddErrorLine(string.Format(Messages.TableDoesNotMatchDB,
						tableName, columnKey, tableKey, differenceNode, valueInDB, valueInKB));
				}
			}

			// parents with differences
			XPathNodeIterator parentIter = diffDoc.CreateNavigator().Select("//Component[@Action != '' and @Name != 'Table']");
			if (parentIter.Count > 0)
				result = false;
			while (parentIter.MoveNext())
			{
				string componentName = parentIter.Current.GetAttribute("Name", string.Empty);
				string componentKey = parentIter.Current.GetAttribute("KeyName", string.Empty);
				// An action of "new" means the component is in the database but not in the
				// knowledge base; any other action reverses the two in the message.
				bool isNew = (parentIter.Current.GetAttribute("Action", string.Empty) == "new");

				XPathNavigator tableParent = parentIter.Current.SelectSingleNode("..");
				while (tableParent.GetAttribute("Name", string.Empty) != "Table")
				{
					if (!tableParent.MoveToParent())
					{
						throw new Exception(Messages.InvalidFormat);
					}
				}
				string tableKey = tableParent.GetAttribute("KeyName", string.Empty);

				CommonServices.Output.AddErrorLine(string.Format(Messages.TableExistsButIsNotIn,
					componentName, componentKey, tableKey, (isNew ? "DB" : "KB"), (isNew ? "KB" : "DB")));
			}

			// tables added in KB
			parentIter = diffDoc.CreateNavigator().Select("//Component[@Action = 'delete' and @Name = 'Table']");
			if (parentIter.Count > 0)
				result = false;
			while (parentIter.MoveNext())
			{
				string tableKey = parentIter.Current.GetAttribute("KeyName", string.Empty);
				CommonServices.Output.AddErrorLine(string.Format(Messages.TableExistsInKBButNotInDB, tableKey, m_CurrentDBMS));
			}

			return result;
		}

		public string GetComparisonDBType(string type, int length, int decimals)
		{
			switch (m_CurrentDBMS)
			{
				case DBMS.SQLServer:
				case DBMS.MySQL:
					if (type == eDBType.BLOB.ToString())
						return "image";
					else if (type == eDBType.BOOLEAN.ToString())
						return "bit";
					else if (type == eDBType.CHARACTER.ToString())
						return "char";
					else if (type == eDBType.DATE.ToString() || type == eDBType.DATETIME.ToString())
						return "datetime";
					else if (type == eDBType.GUID.ToString())
						return "uniqueidentifier";
					else if (type == eDBType.LONGVARCHAR.ToString())
						return "text";
					else if (type == eDBType.NUMERIC.ToString())
					{
						// For example, length 3 with no decimals gives smallint; length 7 gives
						// int; length 12 falls through to decimal. Length 10 with 2 decimals
						// leaves 8 integer digits, which is not under 7 but is under 16, so it
						// gives money.
						if (decimals == 0)
						{
							if (length < 5)
								return "smallint";
							else if (length < 10)
								return "int";
						}
						else if (decimals > 0 && decimals < 4)
						{
							if (length - decimals < 7)
								return "smallmoney";
							else if (length - decimals < 16)
								return "money";
						}
						return "decimal";
					}
					else if (type == eDBType.VARCHAR.ToString())
						return "varchar";
					// Types not listed here fall out of the switch and are returned unchanged.
					break;

				case DBMS.Oracle:
					if (type == eDBType.CHARACTER.ToString())
						return "CHAR";
					else if (type == eDBType.DATETIME.ToString())
						return "DATE";
					else if (type == eDBType.LONGVARCHAR.ToString())
						return "CLOB";
					else if (type == eDBType.NUMERIC.ToString() || type == eDBType.BOOLEAN.ToString())
						return "NUMBER";
					else if (type == eDBType.VARCHAR.ToString())
						return "VARCHAR2";
					else
						return type.ToUpperInvariant();
			}
			return type;
		}

		public int GetComparisonDBLength(string type, int length, int decimals)
		{
			switch (m_CurrentDBMS)
			{
				case DBMS.SQLServer:
				case DBMS.MySQL:
					if (type == eDBType.BLOB.ToString() || type == eDBType.LONGVARCHAR.ToString())
						return 16;
					else if (type == eDBType.BOOLEAN.ToString())
						return 1;
					else if (type == eDBType.DATETIME.ToString() || type == eDBType.DATE.ToString())
						return 8;
					else if (type == eDBType.NUMERIC.ToString())
					{
						// This mirrors the type choice above: length 10 with 2 decimals maps to
						// money and gets length 19, and 6 integer digits map to smallmoney and get
						// length 10. Any other decimal case drops one from the length, for example
						// 20 becomes 19.
						if (decimals > 0)
						{
							if (decimals < 4)
							{
								if (length - decimals < 7)
									return 10;
								else if (length - decimals < 16)
									return 19;
							}
							return length - 1; //For the .
						}
						else
						{
							// Integers map to 5 for smallint and 10 for int; length 10 and above
							// keep their own length as decimal.
							if (length < 5) return 5;
							else if (length < 10) return 10;
						}
					}
					break;

				case DBMS.Oracle:
					if (type == eDBType.BOOLEAN.ToString())
						return 1;
					if (type == eDBType.NUMERIC.ToString() && decimals > 0)
						return length - 1;
					break;
			}

			return length;
		}

		public int GetComparisonDBDecimals(string type, int length, int decimals)
		{
			switch (m_CurrentDBMS)
			{
				case DBMS.SQLServer:
				case DBMS.MySQL:
					if (type == eDBType.NUMERIC.ToString())
					{
						// Whenever the type maps to smallmoney or money, decimals become 4. Every
						// non-numeric type gets 0, while Oracle and other DBMSs keep the given
						// decimals.
						if (decimals > 0 && decimals < 4 && length - decimals < 16)
							return 4;
					}
					else
					{
						return 0;
					}
					break;
			}
			return decimals;
		}

		public string GetComparisonDBIndexName(string indexName, string type)
		{
			switch (m_CurrentDBMS)
			{
				case DBMS.SQLServer:
				case DBMS.MySQL:
					// For a primary key, the first character is dropped and at most 16 characters
					// are kept. For example, "XABC" becomes "ABC", and a 20-character name yields
					// characters 1 to 16. Other indexes are only upper-cased.
					if (type == WriteKnowledgeBaseSchema.eIndexType.PrimaryKey.ToString() && indexName.Length > 1)
					{
						if (indexName.Length > 16)
							return indexName.Substring(1, 16);
						else
							return indexName.Substring(1, indexName.Length - 1);
					}
					else
						return indexName.ToUpperInvariant();
				case DBMS.Oracle:
					return indexName.ToUpperInvariant();	
			}
			return indexName;
		}
        //This method replaces the PK name in a index created form the PK.
        public string GetComparisonKBIndexName(string indexName)
        {
            // A name such as "PK__Orders__ABCDEFGH" passes the checks: two underscores sit before
            // an eight-character tail. It yields the 6 characters after "PK__", here "Orders".
            // Names that fail any check are returned as they are.
            switch (m_CurrentDBMS)
            {
                case DBMS.SQLServer:
                case DBMS.MySQL:
                    if (indexName.StartsWith("PK__") && indexName.Length > 14 && indexName[indexName.Length - 10] == '_' && indexName[indexName.Length - 9] == '_')
                    {
                        return indexName.Substring(4, indexName.Length - 14);
                    }
                    break;
            }
            return indexName;
        }
	}
}
