/*
 * Static helpers shared by the core. ReplaceInvalidCharacters turns free text into an identifier
 * through a fixed character map. UnsortObjects visits a collection in random order and regroups
 * it, pairing tables and transactions that share a name. SortAttributes orders attributes by
 * position, and the three name-length methods read a limit from DVGSystemClass settings or derive
 * one from the longest current names.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using Jalnora.ReverseEngineering.Config.Util;
using Jalnora.ReverseEngineering.Core.GX;
using Jalnora.ReverseEngineering.Core;
using Jalnora.ReverseEngineering.Core.DB;

namespace Jalnora.ReverseEngineering.Core.Util
{
	/// <summary>
	/// Summary description for Utilities.
	/// </summary>
	public abstract class DVGUtilities
	{
		/// <summary>
		/// Maps single-character string keys to replacement strings, filled once by the static
		/// constructor.
		/// </summary>
		private static Hashtable charsMap;
		
		static DVGUtilities()
		{
			charsMap = new Hashtable();


			// Accented and other Latin letters map to their unaccented ASCII letter, and ß maps to
			// "ss".
			charsMap.Add("Á","A");
			charsMap.Add("É","E");
			charsMap.Add("Í","I");
			charsMap.Add("Ó","O");
			charsMap.Add("Ú","U");
			charsMap.Add("á","a");
			charsMap.Add("é","e");
			charsMap.Add("í","i");
			charsMap.Add("ó","o");
			charsMap.Add("ú","u");
			charsMap.Add("À","A");
			charsMap.Add("È","E");
			charsMap.Add("Ì","I");
			charsMap.Add("Ò","O");
			charsMap.Add("Ù","U");
			charsMap.Add("à","a");
			charsMap.Add("è","e");
			charsMap.Add("ì","i");
			charsMap.Add("ò","o");
			charsMap.Add("ù","u");
			charsMap.Add("Â","A");
			charsMap.Add("Ê","E");
			charsMap.Add("Î","I");
			charsMap.Add("Ô","O");
			charsMap.Add("Û","U");
			charsMap.Add("â","a");
			charsMap.Add("ê","e");
			charsMap.Add("î","i");
			charsMap.Add("ô","o");
			charsMap.Add("û","u");
			charsMap.Add("Ä","A");
			charsMap.Add("Ë","E");
			charsMap.Add("Ï","I");
			charsMap.Add("Ö","O");
			charsMap.Add("Ü","U");
			charsMap.Add("ä","a");
			charsMap.Add("ë","e");
			charsMap.Add("ï","i");
			charsMap.Add("ö","o");
			charsMap.Add("ü","u");
			charsMap.Add("Ñ","N");
			charsMap.Add("ñ","n");
			charsMap.Add("Ç","C");
			charsMap.Add("ç","c");
			charsMap.Add("Å","A");
			charsMap.Add("å","a");
			charsMap.Add("Õ","O");
			charsMap.Add("ß","ss");
			
			// Spaces and punctuation all map to an underscore.
			charsMap.Add(" ","_");
			charsMap.Add(".","_");
			charsMap.Add(",","_");
			charsMap.Add(";","_");
			charsMap.Add(":","_");
			charsMap.Add("-","_");
			charsMap.Add("{","_");
			charsMap.Add("}","_");
			charsMap.Add("[","_");
			charsMap.Add("]","_");
			charsMap.Add("(","_");
			charsMap.Add(")","_");
			charsMap.Add("$","_");
			charsMap.Add("%","_");
			charsMap.Add("@","_");
			charsMap.Add("#","_");
			charsMap.Add("=","_");
			charsMap.Add("º","_");
			charsMap.Add("ª","_");
			charsMap.Add("!","_");
			charsMap.Add("¡","_");
			charsMap.Add("|","_");
			charsMap.Add("?","_");
			charsMap.Add("¿","_");
			charsMap.Add("`","_");
			charsMap.Add("´","_");
			charsMap.Add("^","_");
			charsMap.Add("¨","_");
			charsMap.Add("~","_");
			charsMap.Add("+","_");
			charsMap.Add("*","_");
			charsMap.Add("\\","_");
			charsMap.Add("//","_");
			
		}

		/// <summary>
		/// Each character is mapped through charsMap, and a character not in the map that
		/// StringUtil.IsValidGXCharacter rejects becomes "_". Consecutive underscores collapse into
		/// one, so the tail ".. ú" contributes "_u": the first dot maps to "_", the second dot and
		/// the space also map to "_" but are dropped, and "ú" maps to "u". A null argument throws
		/// at Trim.
		/// </summary>
		public static string ReplaceInvalidCharacters(string str)
		{
			str = str.Trim();
			StringBuilder result= new StringBuilder ();
			char[] chars = str.ToCharArray();
			string lastChar ="";
			for (int i = 0; i < chars.Length; i++)
			{
				string idxChar = chars[i].ToString();
				object charsMapValue = charsMap[idxChar];
				
				if (charsMapValue!= null)
					idxChar = charsMapValue.ToString();
				else
				{
					if (!StringUtil.IsValidGXCharacter(idxChar))
						idxChar = "_";

				}

				// The first character is checked after mapping: a value StringUtil.IsNumber
				// accepts becomes "N", and an underscore becomes "U", so a leading "." turns into
				// "_" and then "U".
				if (i==0)
				{
					if (StringUtil.IsNumber(idxChar))
						idxChar = "N";
					if (idxChar.Equals("_"))
						idxChar = "U";
				} 

				if (!(idxChar.Equals("_") && idxChar.Equals("_") && lastChar.Equals("_")))
				{
					result.Append (idxChar);
					lastChar = idxChar;
				}
			}
			
			return result.ToString();
		}

		/// <summary>
		/// Visits every object once in random order and sorts it into one of five groups. When a
		/// table is picked, the transaction of the same name is taken along and marked processed,
		/// and the other way round. The result is data views, then transactions, tables, subtype
		/// groups and reports, with order inside each group set by the random visit. An empty
		/// collection returns an empty result.
		/// </summary>
		public static GXObjectCollection UnsortObjects(GXObjectCollection syneNor)
		{
			GXObjectCollection results = new GXObjectCollection();
			GXObjectCollection newTables = new GXObjectCollection();
			GXObjectCollection newTransactions = new GXObjectCollection();
			GXObjectCollection dataViews = new GXObjectCollection();
			GXObjectCollection subTypeGroups = new GXObjectCollection();
			GXObjectCollection gxReports = new GXObjectCollection();
			
			Random rnd =new Random();
			int nObjs = syneNor.Count;
			int[] processedObjects = new int[nObjs];
			
			for(int i=0; i<nObjs; i++)
			{
				processedObjects[i] = 0;
			}
			
			while (!AllProdcessed(processedObjects))
			{
				// rnd.Next(nObjs - 1) yields 0 to nObjs - 2, or 0 when nObjs is 1. GetNextObjIndex
				// then walks forward with wrap-around to the next unprocessed slot, so the last
				// object is still reached.
				int idx = GetNextObjIndex((rnd.Next(nObjs-1)), processedObjects);
				processedObjects[idx] = 1;
				GXObject obj = syneNor[idx];
				int idxAux = -1;
				GXObject objAux = null;
					
				if(obj.IsTable())
				{
				
					objAux = GetGXObject("TRN", obj.Name, syneNor, ref idxAux);
					if(objAux != null)
					{
						processedObjects[idxAux] = 1;
						newTransactions.Add(objAux);
			
					}
					
					newTables.Add(obj);
				}
				else if (obj.IsTransaction())
				{
				
					objAux = GetGXObject("TBL", obj.Name, syneNor, ref idxAux);
					newTransactions.Add(obj);		
					if(objAux != null)
					{
					
						processedObjects[idxAux] = 1;
						newTables.Add(objAux);
					}
				}
				else if (obj.IsDataView())
				{
					dataViews.Add(obj);
				}else if (obj.IsSubTypeGroup()){

					subTypeGroups.Add(obj);
				}else if (obj.IsReport())
				{
					gxReports.Add(obj);
				}
				
			}
			
			results.AddRange(dataViews);
			results.AddRange(newTransactions);		
			results.AddRange(newTables);
			results.AddRange(subTypeGroups);
			results.AddRange(gxReports);
			
			return results;
			
		}
		
		/// <summary>
		/// Returns the first object whose name matches exactly and whose kind matches the prefix,
		/// "TBL" for a table or "TRN" for a transaction; any other prefix finds nothing. objIdx is
		/// set only on a match, so the caller's -1 survives a miss.
		/// </summary>
		public static GXObject GetGXObject(string objPreffix, string objName, GXObjectCollection syneNor, ref int objIdx)
		{
			
			GXObject result;
			
			for (int i=0; i<syneNor.Count; i++)
			{
				result = (GXObject)syneNor[i];

				if(result.Name.Equals(objName))
				{
					if (result.IsTable() && objPreffix.Equals("TBL"))
					{
						objIdx = i;
						return result;
					}
					if (result.IsTransaction() && objPreffix.Equals("TRN"))
					{
						objIdx = i;
						return result;
					}
					
					
					
				}
				
				
			}
			return null;
			
		}
		
		/// <summary>
		/// True when every flag is nonzero, which includes an empty array.
		/// </summary>
		private static bool AllProdcessed(int[] processedObjects)
		{
			for (int i=0; i<processedObjects.Length; i++)
			{
				if (processedObjects[i] == 0)
					return false;
			}
			return true;
		}
		
		/// <summary>
		/// Loops until it finds a 0 flag, so it ends only while some object is unprocessed, which
		/// the caller's AllProdcessed check ensures. For example, flags 1, 0, 1 and rndIdx 2 wrap
		/// to index 0, still 1, then stop at index 1.
		/// </summary>
		private static int GetNextObjIndex(int rndIdx, int[] processedObjects)
		{
			while(processedObjects[rndIdx] != 0)
			{
				rndIdx++;
				if (rndIdx >= processedObjects.Length)
					rndIdx = 0;

			}
			return rndIdx;
		}
		
		/// <summary>
		/// Insertion sort into a new collection: an attribute goes before the first one with a
		/// strictly larger Position, so equal positions keep input order. Positions 3, 1, 3, 2
		/// build [3], [1, 3], [1, 3, 3], then [1, 2, 3, 3]. The input collection is left unchanged.
		/// </summary>
		public static DBAttributeCollection SortAttributes(DBAttributeCollection attributes)
		{
			DBAttributeCollection newAttributes  = new DBAttributeCollection();
			
			
			for(int i=0; i<attributes.Count; i++)
			{
				bool inserted = false;
				DBAttribute curAtt = attributes[i];
				for (int j=0; j<newAttributes.Count; j++)
				{
					DBAttribute auxAtt = newAttributes[j];
					
					if(curAtt.Position < auxAtt.Position)
					{
				
						newAttributes.Insert(j, curAtt);
						inserted = true;
						break;
					}
				
				
				}
				if (!inserted)
					newAttributes.Add(curAtt);
			
			}
			
			
			return newAttributes;
			
		}

		public static int GetAttributeNameLength()
		{
			
			// When truncation is required or the setting is not 60, the setting is returned as it
			// is. Only at 60 is the length computed as the longest attribute name, never below 30:
			// names of at most 30 characters give 30, and a longest name of 42 gives 42.
			if (DVGSystemClass.Instance.MustTruncateNames() || DVGSystemClass.Instance.Settings.AttributesName != 60) 
				return DVGSystemClass.Instance.Settings.AttributesName;
			
			int result = 30;
			
			foreach(GXAttribute att in DVGSystemClass.Instance.GXAttributes){
				if (att.Name.Length > result)
					result = att.Name.Length;
			}
			
			
			return result;

		}
		
		public static int GetObjectNameLength()
		{
			// Same rule as GetAttributeNameLength, but measured only over the names of
			// transactions in SyneNor.
			if (DVGSystemClass.Instance.MustTruncateNames() || DVGSystemClass.Instance.Settings.ObjectsName != 60) 
				return DVGSystemClass.Instance.Settings.ObjectsName;
			
			int result = 30;
			
			foreach(GXObject gxObject in DVGSystemClass.Instance.SyneNor)
				if(gxObject.IsTransaction() && gxObject.Name.Length > result)
					result = gxObject.Name.Length;


			return result;
		}

		/* Adding the lenght of idexes helps when I generate the foreign key index names, they are based on table but are bigger
		 */
		public static int GetTableNameLength()
		{

			// Same rule again, measured over the names of tables and data views and the names of
			// their indexes, whichever is longest.
			if (DVGSystemClass.Instance.MustTruncateNames() || DVGSystemClass.Instance.Settings.TablesName != 60)
				return DVGSystemClass.Instance.Settings.TablesName;

			int result = 30;

			foreach(GXObject gxObject in DVGSystemClass.Instance.SyneNor)
			{
				if (gxObject.IsDataView() || gxObject.IsTable())
				{
					if(gxObject.Name.Length > result)
						result = gxObject.Name.Length;

					if (gxObject.IsDataView())
					{
						foreach (GXIndex index in ((GXDataView)gxObject).Indexes)
						{
							if(index.Name.Length > result)
								result = index.Name.Length;
						}

					}

					if (gxObject.IsTable())
					{
						foreach (GXIndex index in ((GXTable)gxObject).Indexes)
						{
							if(index.Name.Length > result)
								result = index.Name.Length;
						}

					}
				}

			}

			return result;
		}

	}
}
