/*
 * Base for per-DBMS converters that turn a native column type, length and decimals into an
 * analysis type. The constructor fills typesMap through the subclass's LoadTypeTables, which is
 * called before the subclass constructor body runs. Converter picks the subclass from the
 * configured DBMS name. GetAttributeType then adjusts the length and decimals, through either the
 * subclass or DefaultConvertion, and finally replaces the type with its typesMap entry.
 */
using System;
using System.Collections;
using Jalnora.ReverseEngineering.Config.Util;

namespace Jalnora.ReverseEngineering.Core.Util.Types
{
	public abstract class DataTypeConverter
	{
		protected StringDictionary typesMap;
		protected abstract void LoadTypeTables();
		protected abstract void GetLengthAndDecimals(string attType, string ddsType, ref string attLength, ref string attDecimals);
		protected abstract bool IsPackedType(string attType);
		protected abstract bool IsSmallType(string attType);
		protected abstract bool IsBigType(string attType);
		protected abstract bool IsDecimalType(string attType);
		protected abstract bool IsNLSType(string attType);

		public DataTypeConverter()
		{
			typesMap = new StringDictionary();
			LoadTypeTables();
		}

		/// <summary>
		/// Returns a new converter, and so a freshly loaded map, on every read; an unrecognized
		/// DBMS name gives null.
		/// </summary>
		public static DataTypeConverter Converter
		{
			get
			{
				string dbms = DVGSystemClass.Instance.DBMS;
				if (dbms.Equals("SQL Server"))
				{
					return new SqlServerTypesConverter();
				}
				else if (dbms.Equals("MySQL"))
				{
					return new MySqlTypesConverter();
				}
				else if (dbms.Equals("Oracle"))
				{
					return new OracleTypesConverter();
				}
				else if (dbms.Equals("Access"))
				{
					return new AccessTypesConverter();
				}
				else if (dbms.Equals("PostgreSQL"))
				{
					return new PostgreSqlTypesConverter();
				}
				else if (dbms.Equals("Informix"))
				{
					return new InformixTypesConverter();
				}
				else if (dbms.Equals("SAP Hana"))
				{
					return new HanaTypesConverter();
				}
				else if (dbms.Equals("DB2 Universal Database") || dbms.Equals("DB2 UDB for iSeries") || dbms.Equals("iSeries Native"))
				{
					return new DB2TypesConverter();
				}



				return null;
			}
		}

		public StringDictionary TypesMap
		{
			get
			{
				return typesMap;
			}
		}

		/// <summary>
		/// Rebuilt on every read, and the last entries differ by product.
		/// </summary>
		public ArrayList GXTypes
		{
			get
			{
				ArrayList types = new ArrayList();
				types.Add("Blob");
				types.Add("Boolean");
				types.Add("Character");
				types.Add("Date");
				types.Add("DateTime");
				types.Add("Numeric");
				if (DVGSystemClass.Product == DVGSystemClass.Products.VALLEVAN)
				{
					types.Add("Text");
					types.Add("Unique Identifier");
				}
				else
				{
					types.Add("LongVarChar");
				}
				types.Add("VarChar");
				return types;
			}
		}

		/// <summary>
		/// For the iSeries names the subclass sets length and decimals, and a DATE whose DDS type
		/// is L becomes DATEL with length 8. Other DBMSs go through DefaultConvertion while the
		/// type is still unchanged, and after that Oracle timestamp variants collapse to TIMESTAMP.
		/// A type missing from typesMap comes back as an empty string.
		/// </summary>
		public void GetAttributeType(ref string attType, string ddsType, ref string attLength, ref string attDecimals)
		{
			string dbms = DVGSystemClass.Instance.DBMS;
			if (dbms.Equals("DB2 UDB for iSeries") || dbms.Equals("iSeries Native"))
			{
				GetLengthAndDecimals(attType, ddsType, ref attLength, ref attDecimals);
				if (attType.Equals("DATE"))
				{
					if (ddsType.Equals("L"))
					{
						attType = "DATEL";
						attLength = "8";
					}
				}
			}
			else
			{
				DefaultConvertion(attType, ref attLength, ref attDecimals);
			}

			if (dbms.Equals("Oracle"))
			{
				if (attType.ToLower().StartsWith("timestamp"))
				{
					attType = "TIMESTAMP";
				}
			}
			attType = typesMap[attType];
			if (attType == null)
			{
				attType = "";
			}
		}

		public void DefaultConvertion(string attType, ref string attLength, ref string attDecimals)
		{
			string dbms = DVGSystemClass.Instance.DBMS;
			// attLength must hold an integer, because Int32.Parse throws otherwise.
			int length = Int32.Parse(attLength);
			// A length of 1 is returned unchanged, except for SQL Server tinyint.
			if (length == 1)
			{
				if (!(dbms.Equals("SQL Server") && (attType.ToLower().Equals("tinyint"))))
				{
					return;
				}
			}
			// Zero lengths get a default before scaling, so a packed 0 becomes 4 and then 9. As
			// further examples, a small length of 2 becomes 4, and a big length of 8 becomes 33.
			if (IsPackedType(attType) && (!IsSmallType(attType)) && (!IsBigType(attType)))
			{
				if (length == 0)
				{
					length = 4;
				}
				length = (length * 2) + 1;
				attLength = length.ToString();
			}
			else if (IsSmallType(attType))
			{
				if (length == 0)
				{
					length = 2;
				}
				length = length * 2;
				attLength = length.ToString();
			}
			else if (IsBigType(attType))
			{
				if (length == 0)
				{
					length = 4;
				}
				length = (length * 4) + 1;
				attLength = length.ToString();
			}
			if (IsDecimalType(attType))
			{
				// The decimal bands use the length after scaling: 3 to 5 gives 1, 6 to 10 gives 2,
				// 11 to 15 gives 4, and anything else, including 0, gives 6.
				if ((length >= 3) && (length <= 5))
				{
					attDecimals = "1";
				}
				else if ((length > 5) && (length <= 10))
				{
					attDecimals = "2";
				}
				else if ((length > 10) && (length <= 15))
				{
					attDecimals = "4";
				}
				else
				{
					attDecimals = "6";
				}
			}
			if (IsNLSType(attType))
			{
				length = length / 2;
				attLength = length.ToString();
			}
		}
	}
}
