/*
 * Holds the reverse-engineering options a user picks and keeps them in step with a property grid.
 * Values live in private fields. InitializeProperties builds a fresh set of named grid rows,
 * ObjectToProperties copies the fields into those rows as text or numbers, and PropertiesToObject
 * parses the rows back into the fields. RefreshProperties then hides or shows rows based on the
 * product, on whether a KB is connected and empty, and on the DBMS. The rows must exist before
 * either copy runs, so InitializeProperties comes first. ReadGXQuerySettings is a separate path
 * that loads two values from an XML file straight into the fields.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Windows.Forms;

using Jalnora.ReverseEngineering.Config.Logger;
using Jalnora.ReverseEngineering.Core.Warnings;
using Jalnora.ReverseEngineering.Config.Properties;
using Jalnora.ReverseEngineering.Config;
using Jalnora.ReverseEngineering.Core.Resources;
using Jalnora.ReverseEngineering.Core.Util;

namespace Jalnora.ReverseEngineering.Core
{
	/// <summary>
	/// Overrides the property hooks of UIBindableObject. Every GetProperty lookup by name in this
	/// class assumes InitializeProperties created a row with exactly that name.
	/// </summary>
	public class UserSettings : UIBindableObject
	{
		/// <summary>
		/// Stored as an int in nammingRule. These numbers do not follow the order of the
		/// NammingRuleConverter choices, so the property copies convert by exact display text and
		/// not by position.
		/// </summary>
		public enum Rules
		{
			PreffixAllways = 0,
			PreffixNeeded = 1,
			SameNameSameThing = 2
		}
		#region constructors
		/// <summary>
		/// Sets every option to its default and builds the rows. Unlike the copy constructor, it
		/// does not call ObjectToProperties, so the rows are not filled from these fields here.
		/// </summary>
		public UserSettings()
		{
			generateTrns = true;
			identifyMLevelTrns = false;
			generateSchema = true;
			generateLocation = false;
			attributesName = DEFAULT_ATT_LEN;
			tablesName = DEFAULT_TBL_LEN;
			objectsName = DEFAULT_OBJ_LEN;
			maxNumericLength = DEFAULT_MAX_NUM_LEN;
			vallevanLength = DEFAULT_ATT_LEN;
			maxTablePreffix = DEFAULT_TBL_MAX_PRE_LEN;
			applyRulesToPreffix = false;
			// PreffixNeeded is 1, which ObjectToProperties shows as "Prefix only when needed".
			nammingRule = (int) Rules.PreffixNeeded;
			nameSeparator = "";
			datastore = DEFAULT_DATASTORE;
			datastoreOverride = false;
			folder = "";
			// Only the VALLEVAN product gets a default folder; every other product starts with an
			// empty one.
			if(DVGSystemClass.Product == DVGSystemClass.Products.VALLEVAN)
				folder = "BusinessComponents";
			analysisDebug = false;
			backupBeforeConsolidate = true;
			useDatabaseDescriptions = true;
			generateViewsAsTransactions = false;

			InitializeProperties();
		}

		/// <summary>
		/// Copies every field, vallevanLength included, then builds a separate row set from the
		/// copied values, so edits in one object's grid rows do not reach the other's. A null
		/// settings throws on the first field read.
		/// </summary>
		public UserSettings(UserSettings settings)
		{
			generateTrns = settings.generateTrns;
			identifyMLevelTrns = settings.identifyMLevelTrns;
			objectsName = settings.objectsName;
			tablesName = settings.tablesName;
			attributesName = settings.attributesName;
			maxNumericLength = settings.maxNumericLength;
			vallevanLength = settings.vallevanLength;
			maxTablePreffix = settings.maxTablePreffix;
			applyRulesToPreffix = settings.applyRulesToPreffix;
			nammingRule = settings.nammingRule;
			nameSeparator = settings.nameSeparator;
			generateSchema = settings.generateSchema;
			generateLocation = settings.generateLocation;
			datastore = settings.datastore;
			datastoreOverride = settings.datastoreOverride;
			folder = settings.folder;
			analysisDebug = settings.analysisDebug;
			backupBeforeConsolidate = settings.backupBeforeConsolidate;
			useDatabaseDescriptions = settings.useDatabaseDescriptions;
			generateViewsAsTransactions = settings.generateViewsAsTransactions;

			// The row set must exist before ObjectToProperties writes into it. In VALLEVAN, this
			// call also replaces the "True" that InitializeProperties forces on GenerateTrns with
			// the copied generateTrns.
			InitializeProperties();
			ObjectToProperties();
		}
		#endregion

		#region Constants
		public const string DEFAULT_DATASTORE = "Default";
		/// <summary>
		/// The attribute, object and table name lengths all default to 60. The numeric length limit
		/// defaults to 18 and the table prefix limit to 200.
		/// </summary>
		public const int DEFAULT_ATT_LEN = 60;
		public const int DEFAULT_OBJ_LEN = 60;
		public const int DEFAULT_TBL_LEN = 60;
		public const int DEFAULT_MAX_NUM_LEN = 18;
		public const int DEFAULT_TBL_MAX_PRE_LEN = 200;
		#endregion



		#region propeties
		/// <summary>
		/// Backing fields that ObjectToProperties and PropertiesToObject copy to and from the grid
		/// rows. Several row names differ from these field names.
		/// </summary>
		private bool generateTrns;
		private bool identifyMLevelTrns;
		private bool generateSchema;
		private bool generateLocation;
		private int attributesName;
		private int tablesName;
		private int objectsName;
		private int maxNumericLength;
		/// <summary>
		/// Has no public property. Within this class, it is set only by the constructors and by the
		/// VallevanLength row.
		/// </summary>
		private int vallevanLength;
		private int maxTablePreffix;
		private bool applyRulesToPreffix;

		/// <summary>
		/// Holds a Rules value as an int. ReadGXQuerySettings can store any integer here, and a
		/// value outside 0 to 2 leaves the NammingRule row unchanged in ObjectToProperties.
		/// </summary>
		private int nammingRule;
		private string nameSeparator;
		private string datastore;
		private bool datastoreOverride;
		private string folder;

		private bool analysisDebug;
		private bool backupBeforeConsolidate;
		private bool useDatabaseDescriptions;
		private bool generateViewsAsTransactions;


		
		public bool GenerateTrns
		{
			get{ return generateTrns;}
			set
			{
				generateTrns = value;
			}
		}

		public bool IdentifyMLevelTrns
		{
			get{ return identifyMLevelTrns;}
			set{ identifyMLevelTrns=value;}
		}

		public bool GenerateSchema
		{
			get{ return generateSchema;}
			set{ generateSchema=value;}
		}

		public bool GenerateLocation
		{
			get{ return generateLocation;}
			set{ generateLocation=value;}
		}
		
		public int AttributesName
		{
			get{ return attributesName;}
			set{ attributesName=value;}
		}

		public int TablesName
		{
			get{ return tablesName;}
			set{ tablesName=value;}
		}

		public int ObjectsName
		{
			get{ return objectsName;}
			set{ objectsName=value;}
		}

		public int MaxNumericLength
		{
			get{return maxNumericLength;}
			set{maxNumericLength=value;}
		}

		
		public int MaxTablePreffix
		{
			get{return maxTablePreffix;}
			set{maxTablePreffix=value;}
		}
		public bool ApplyRulesToPreffix
		{
			get{return applyRulesToPreffix;}
			set{applyRulesToPreffix=value;}
		}
		


		/// <summary>
		/// The setter accepts any int without a range check.
		/// </summary>
		public int NammingRule
		{
			get{return nammingRule;}
			set{nammingRule=value;}
		}

		public string NameSeparator
		{
			get{return nameSeparator;}
			set{nameSeparator=value;}
		}

		public string Folder
		{
			get{return folder;}
			set{folder=value;}
		}

		public string Datastore
		{
			get{ return datastore; }
			set{ datastore = value; }
		}

		public bool DatastoreOverride
		{
			get{ return datastoreOverride; }
			set{ datastoreOverride = value; }
		}


		public bool AnalysisDebug
		{
			get{ return analysisDebug;}
			set{ analysisDebug=value;}
		}

		public bool BackupBeforeConsolidate
		{
			get{ return backupBeforeConsolidate;}
			set{ backupBeforeConsolidate=value;}
		}

		public bool UseDatabaseDescriptions
		{
			get{ return useDatabaseDescriptions;}
			set{ useDatabaseDescriptions=value;}
		}

		public bool GenerateViewsAsTransactions
		{
			get{ return generateViewsAsTransactions;}
			set{ generateViewsAsTransactions=value;}
		}
		#endregion

		#region customize length converters
		/// <summary>
		/// Offers "True" and "False", the exact strings that bool.ToString writes and bool.Parse
		/// reads back in the property copies.
		/// </summary>
		public class TrueFalseConverter : CustomStringConverter
		{
			public TrueFalseConverter() 
			{
				valuesArray = new string[] { "True" , "False" };
			}
		}
		/// <summary>
		/// These texts must match the literals that PropertiesToObject compares and
		/// ObjectToProperties writes. Changing one without the others leaves that rule unmapped.
		/// </summary>
		public class NammingRuleConverter : CustomStringConverter
		{
			public NammingRuleConverter() 
			{
				valuesArray = new string[] { "Prefix only when needed" ,  "Prefix always" , "Same name - Same thing"  };
			}
		}

		#endregion

		#region General read/write functions
		/// <summary>
		/// read User settings
		/// </summary>
		public void ReadGXQuerySettings()
		{
			// Scans elements in document order and stops at the closing DBRet tag, so nothing
			// after it is read. The fields change, but the grid rows only show the new values
			// after ObjectToProperties runs.
			try
			{
				XmlTextReader reader = new XmlTextReader(DVGSystemClass.Instance.FilesManager.QuerySettingsPath);
				// A null resolver stops the reader from fetching external resources, such as a
				// DTD, that the file refers to.
				reader.XmlResolver = null;
				while (reader.Read())
				{
					XmlNodeType nType = reader.NodeType;
					if(nType.Equals(XmlNodeType.Element))
					{
				
						string reader_name = reader.Name;
						// In the file the tag is named NamingRule. ReadString returns the
						// element's text, so "2" sets SameNameSameThing, and no range check is
						// made.
						if(reader_name.Equals("NamingRule"))
							nammingRule = int.Parse(reader.ReadString());
						if(reader_name.Equals("MaxTablePreffix"))
							maxTablePreffix = int.Parse(reader.ReadString());
				
					}
					if(nType.Equals(XmlNodeType.EndElement))
					{
						string reader_name = reader.Name;
						if(reader_name.Equals("DBRet"))
							break;
					}
				}
				reader.Close();
			}
			catch(Exception e)
			{
				// A failure such as a missing file or non-numeric text is swallowed and logged
				// only when debug logging is enabled. A value parsed before the failure stays set.
				if(Config.Logger.Log.IsDebugEnabled)
					Config.Logger.Log.Error("Error reading GXQuery settings",e);
			}
		
		}

		public void WriteToProlog()
		{
		}
		#endregion

		#region Generic Methods
		/// <summary>
		/// Assumes obj is not null, since obj.GetType() throws on null. Subclasses never compare
		/// equal because the type must match exactly. Folder, GenerateSchema, GenerateLocation,
		/// AnalysisDebug and vallevanLength are left out, so settings that differ only in those
		/// still compare equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (typeof(UserSettings).Equals(obj.GetType()))
			{
				UserSettings settings = (UserSettings) obj;

				// Compares string settings by content. The NameSeparator call is made on the other
				// object's value, and Datastore uses ==.
				return (settings.GenerateTrns == GenerateTrns && settings.IdentifyMLevelTrns == IdentifyMLevelTrns && settings.NammingRule == NammingRule && 
					settings.NameSeparator.Equals(NameSeparator) && settings.AttributesName == AttributesName && settings.ObjectsName == ObjectsName && 
					settings.TablesName == TablesName && settings.maxNumericLength == maxNumericLength && settings.maxTablePreffix == maxTablePreffix && 
					settings.applyRulesToPreffix == applyRulesToPreffix && settings.UseDatabaseDescriptions == UseDatabaseDescriptions && settings.Datastore == Datastore && 
					settings.DatastoreOverride == DatastoreOverride && settings.BackupBeforeConsolidate == BackupBeforeConsolidate && settings.GenerateViewsAsTransactions == GenerateViewsAsTransactions);
			}
			return false;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
		#endregion

		public override void InitializeProperties()
		{
			CustomProperty prop = null;
			// Replaces any earlier row set, so row values set before this call are lost. Call
			// ObjectToProperties afterwards to refill them.
			properties = new CustomPropertyCollection();

			// The first argument is the internal row name used by every later lookup. Several
			// differ from the field names, such as IdentMLevelTrns, UseDBDescriptions,
			// ViewsAsTransactions, BackupModel, AttNames, TblNames, ObjNames and MaxNumLength, so
			// a rename must cover all four copy and refresh methods. Some labels and descriptions
			// are formatted with ProductData.Transaction.
			prop = new CustomProperty("GenerateTrns",string.Format(UserSettingsStrings.GenerateTrns, ProductData.Transaction),string.Format(UserSettingsStrings.GenerateTrnsDescription, ProductData.Transaction),UserSettingsStrings.CategorySettings,"",false,true);
			// Boolean rows get the two choices of TrueFalseConverter, whose texts bool.Parse
			// accepts in PropertiesToObject.
			prop.Converter = new TrueFalseConverter();
			properties.Add(prop);

			prop = new CustomProperty("IdentMLevelTrns",string.Format(UserSettingsStrings.IdentMLevelTrns, ProductData.Transaction),string.Format(UserSettingsStrings.IdentMLevelTrnsDescription, ProductData.Transaction),UserSettingsStrings.CategorySettings,"",false,true);
			prop.Converter = new TrueFalseConverter();
			properties.Add(prop);
			
			prop = new CustomProperty("GenerateSchema",UserSettingsStrings.GenerateSchema,UserSettingsStrings.GenerateSchemaDescription,UserSettingsStrings.CategorySettings,"",false,true);
			prop.Converter = new TrueFalseConverter();
			properties.Add(prop);

			prop = new CustomProperty("GenerateLocation",UserSettingsStrings.GenerateLocation,UserSettingsStrings.GenerateLocationDescription,UserSettingsStrings.CategorySettings,"",false,true);
			prop.Converter = new TrueFalseConverter();
			properties.Add(prop);


			prop = new CustomProperty("NammingRule",UserSettingsStrings.NammingRule,UserSettingsStrings.NammingRuleDescription,UserSettingsStrings.CategorySettings,"",false,true);
			prop.Converter = new NammingRuleConverter();
			properties.Add(prop);

			// Text rows such as NameSeparator, Datastore and Folder get no converter, and their
			// text is copied unchanged in both directions.
			prop = new CustomProperty("NameSeparator",UserSettingsStrings.NameSeparator,UserSettingsStrings.NameSeparatorDescription,UserSettingsStrings.CategorySettings,"",false,true);
			properties.Add(prop);

			prop = new CustomProperty("Datastore",UserSettingsStrings.Datastore,UserSettingsStrings.DatastoreDescription,UserSettingsStrings.CategorySettings,"",false,true);
			properties.Add(prop);

			prop = new CustomProperty("DatastoreOverride",UserSettingsStrings.DatastoreOverride,UserSettingsStrings.DatastoreOverrideDescription,UserSettingsStrings.CategorySettings,"",false,true);
			prop.Converter = new TrueFalseConverter();
			properties.Add(prop);

			prop = new CustomProperty("Folder",UserSettingsStrings.Folder,UserSettingsStrings.FolderDescription,UserSettingsStrings.CategorySettings,"",false,true);
			properties.Add(prop);


			prop = new CustomProperty("UseDBDescriptions",UserSettingsStrings.UseDBDescriptions,UserSettingsStrings.UseDBDescriptionsDescription,UserSettingsStrings.CategorySettings,"",false,true);
			prop.Converter = new TrueFalseConverter();
			properties.Add(prop);

			prop = new CustomProperty("ViewsAsTransactions",string.Format(UserSettingsStrings.ViewsAsTransactions, ProductData.Transaction),string.Format(UserSettingsStrings.ViewsAsTransactionsDescription, ProductData.Transaction),UserSettingsStrings.CategorySettings,"",false,true);
			prop.Converter = new TrueFalseConverter();
			properties.Add(prop);

			prop = new CustomProperty("BackupModel",UserSettingsStrings.BackupModel,UserSettingsStrings.BackupModelDescription,UserSettingsStrings.CategorySettings,"",false,true);
			prop.Converter = new TrueFalseConverter();
			properties.Add(prop);

			// The length rows have no converter either. PropertiesToObject reads them back with
			// int.Parse.
			prop = new CustomProperty("AttNames",UserSettingsStrings.AttNames,UserSettingsStrings.AttNamesDescription,UserSettingsStrings.CategorySettings,"",false,true);
			properties.Add(prop);

			prop = new CustomProperty("TblNames",UserSettingsStrings.TblNames,UserSettingsStrings.TblNamesDescription,UserSettingsStrings.CategorySettings,"",false,true);
			properties.Add(prop);

			prop = new CustomProperty("ObjNames",UserSettingsStrings.ObjNames,UserSettingsStrings.ObjNamesDescription,UserSettingsStrings.CategorySettings,"",false,true);
			properties.Add(prop);

			prop = new CustomProperty("VallevanLength",UserSettingsStrings.VallevanLength,UserSettingsStrings.VallevanLengthDescription,UserSettingsStrings.CategorySettings,"",false,true);
			properties.Add(prop);

			prop = new CustomProperty("MaxNumLength",UserSettingsStrings.MaxNumLength,UserSettingsStrings.MaxNumLengthDescription,UserSettingsStrings.CategorySettings,"",false,true);
			properties.Add(prop);

			prop = new CustomProperty("MaxTablePreffix",UserSettingsStrings.MaxTablePreffix,UserSettingsStrings.MaxTablePreffixDescription,UserSettingsStrings.CategorySettings,"",false,true);
			properties.Add(prop);

			prop = new CustomProperty("ApplyRulesToPreffix",UserSettingsStrings.ApplyRulesToPreffix,UserSettingsStrings.ApplyRulesToPreffixDescription,UserSettingsStrings.CategorySettings,"",false,true);
			prop.Converter = new TrueFalseConverter();
			properties.Add(prop);

			// VALLEVAN uses one VallevanLength for all name lengths, so the separate length rows
			// are hidden. GenerateTrns is forced to true there. Other products hide VallevanLength
			// instead.
			if (DVGSystemClass.Product == DVGSystemClass.Products.VALLEVAN)
			{
				//Vallevan
				properties.GetProperty("GenerateTrns").Visible = false;
				// This forced value lasts only until ObjectToProperties writes generateTrns into
				// the row.
				properties.GetProperty("GenerateTrns").Value = true.ToString();
				properties.GetProperty("ObjNames").Visible = false;
				properties.GetProperty("TblNames").Visible = false;
				properties.GetProperty("AttNames").Visible = false;
				properties.GetProperty("MaxNumLength").Visible = false;
				properties.GetProperty("MaxTablePreffix").Visible = false;
				properties.GetProperty("Datastore").Visible = false;
				properties.GetProperty("DatastoreOverride").Visible = false;
				properties.GetProperty("BackupModel").Visible = false;
			}
			else
				properties.GetProperty("VallevanLength").Visible = false;
		}

		#region propietyGrid
		public override void PropertiesToObject()
		{
			// The bool.Parse calls sit outside the try, so a boolean row holding other text throws
			// out of this method after the earlier fields have already been updated.
			generateTrns = bool.Parse(properties.GetProperty("GenerateTrns").Value.ToString());
			identifyMLevelTrns = bool.Parse(properties.GetProperty("IdentMLevelTrns").Value.ToString());
			generateSchema = bool.Parse(properties.GetProperty("GenerateSchema").Value.ToString());
			generateLocation = bool.Parse(properties.GetProperty("GenerateLocation").Value.ToString());

			// The checks are separate ifs on the exact display text. Text that matches none of
			// them leaves nammingRule unchanged.
			string tipoGrt = properties.GetProperty("NammingRule").Value.ToString();
			if(tipoGrt.Equals("Prefix always"))
				nammingRule = (int)Rules.PreffixAllways ;
			if(tipoGrt.Equals("Prefix only when needed"))
				nammingRule = (int)Rules.PreffixNeeded;
			if(tipoGrt.Equals("Same name - Same thing"))
				nammingRule = (int)Rules.SameNameSameThing ;

			nameSeparator = properties.GetProperty("NameSeparator").Value.ToString();
			datastore = properties.GetProperty("Datastore").Value.ToString();
			datastoreOverride = bool.Parse(properties.GetProperty("DatastoreOverride").Value.ToString());
			folder = properties.GetProperty("Folder").Value.ToString();
			backupBeforeConsolidate = bool.Parse(properties.GetProperty("BackupModel").Value.ToString());
			useDatabaseDescriptions = bool.Parse(properties.GetProperty("UseDBDescriptions").Value.ToString());
			generateViewsAsTransactions = bool.Parse(properties.GetProperty("ViewsAsTransactions").Value.ToString());
			applyRulesToPreffix = bool.Parse(properties.GetProperty("ApplyRulesToPreffix").Value.ToString());

			// The empty catch ends integer parsing at the first bad value. Fields parsed before it
			// take their new values, and the rest keep their old ones. For example, a TblNames of
			// "abc" updates objectsName but leaves the table, attribute, numeric and prefix
			// lengths as they were.
			try
			{
				if(DVGSystemClass.Product == DVGSystemClass.Products.VALLEVAN)
				{
					vallevanLength = int.Parse(properties.GetProperty("VallevanLength").Value.ToString());
					// In VALLEVAN one length drives all three name lengths, so a VallevanLength of
					// 30 sets objects, tables and attributes to 30 each.
					objectsName = vallevanLength;
					tablesName = vallevanLength;
					attributesName = vallevanLength;	
					// These two rows are hidden in VALLEVAN but are still parsed, from whatever
					// ObjectToProperties last wrote.
					maxNumericLength = int.Parse(properties.GetProperty("MaxNumLength").Value.ToString());
					maxTablePreffix = int.Parse(properties.GetProperty("MaxTablePreffix").Value.ToString());
				}
				else
				{
					objectsName = int.Parse(properties.GetProperty("ObjNames").Value.ToString());
					tablesName = int.Parse(properties.GetProperty("TblNames").Value.ToString());
					attributesName = int.Parse(properties.GetProperty("AttNames").Value.ToString());
					maxNumericLength = int.Parse(properties.GetProperty("MaxNumLength").Value.ToString());
					maxTablePreffix = int.Parse(properties.GetProperty("MaxTablePreffix").Value.ToString());
				}
			}
			catch{}

		}
		public override void ObjectToProperties()
		{
			// Booleans become the strings "True" or "False" to match the converters. Lengths are
			// stored as boxed ints, which PropertiesToObject turns back into text with ToString
			// before parsing.
			properties.GetProperty("GenerateTrns").Value = generateTrns.ToString();
			properties.GetProperty("IdentMLevelTrns").Value = identifyMLevelTrns.ToString();
			properties.GetProperty("GenerateSchema").Value = generateSchema.ToString();
			properties.GetProperty("GenerateLocation").Value = generateLocation.ToString();
			// A value outside 0 to 2 matches no branch and leaves the row's previous text in
			// place.
			if(nammingRule==(int)Rules.PreffixAllways)
				properties.GetProperty("NammingRule").Value = "Prefix always";
			if(nammingRule==(int)Rules.PreffixNeeded)
				properties.GetProperty("NammingRule").Value = "Prefix only when needed";
			if(nammingRule==(int)Rules.SameNameSameThing)
				properties.GetProperty("NammingRule").Value = "Same name - Same thing";

			properties.GetProperty("NameSeparator").Value = nameSeparator;

			properties.GetProperty("Datastore").Value = datastore;
			properties.GetProperty("DatastoreOverride").Value = datastoreOverride.ToString();
			properties.GetProperty("Folder").Value = folder;
			properties.GetProperty("BackupModel").Value = backupBeforeConsolidate.ToString();
			properties.GetProperty("UseDBDescriptions").Value = useDatabaseDescriptions.ToString();
			properties.GetProperty("ViewsAsTransactions").Value = generateViewsAsTransactions.ToString();
			properties.GetProperty("ApplyRulesToPreffix").Value = applyRulesToPreffix.ToString();
			if(DVGSystemClass.Product != DVGSystemClass.Products.VALLEVAN)
			{
				properties.GetProperty("ObjNames").Value = objectsName;
				properties.GetProperty("TblNames").Value = tablesName;
				properties.GetProperty("AttNames").Value = attributesName;
				properties.GetProperty("MaxNumLength").Value = maxNumericLength;
				properties.GetProperty("MaxTablePreffix").Value = maxTablePreffix;
			}
			else
			{
				// The three hidden name lengths are mirrored from vallevanLength, so they stay
				// consistent with what PropertiesToObject assigns.
				properties.GetProperty("VallevanLength").Value = vallevanLength;	
				properties.GetProperty("ObjNames").Value = vallevanLength;
				properties.GetProperty("TblNames").Value = vallevanLength;
				properties.GetProperty("AttNames").Value = vallevanLength;
				properties.GetProperty("MaxNumLength").Value = maxNumericLength;
				properties.GetProperty("MaxTablePreffix").Value = maxTablePreffix;
			}
		}

		public override void RefreshProperties()
		{
			// This method only ever hides BackupModel and DatastoreOverride and never shows them
			// again.
			if(!DVGSystemClass.Instance.KBConnected || DVGSystemClass.Product == DVGSystemClass.Products.VALLEVAN )
			{
				properties.GetProperty("BackupModel").Visible = false;
				properties.GetProperty("DatastoreOverride").Visible = false;
			}
			if(DVGSystemClass.Product != DVGSystemClass.Products.VALLEVAN )
			{
				// This works out to !KBConnected || IsKBEmpty(). Short-circuiting means IsKBEmpty
				// runs only while a KB is connected. A connected, non-empty KB hides all five
				// length rows.
				bool emptyKB = (!DVGSystemClass.Instance.KBConnected) || (DVGSystemClass.Instance.KBConnected && DVGSystemClass.Instance.KBLoader.IsKBEmpty());
				properties.GetProperty("ObjNames").Visible = emptyKB;
				properties.GetProperty("TblNames").Visible = emptyKB;
				properties.GetProperty("AttNames").Visible = emptyKB;
				properties.GetProperty("MaxNumLength").Visible = emptyKB;
				properties.GetProperty("MaxTablePreffix").Visible = emptyKB;
			}
			
			// Only a DBMS equal to "SQL Server" shows GenerateLocation. Any other value hides it
			// each time this runs.
			if (DVGSystemClass.Instance.DBMS.Equals("SQL Server"))
				properties.GetProperty("GenerateLocation").Visible = true;
			else
				properties.GetProperty("GenerateLocation").Visible = false;
		}
		#endregion
	}
}
