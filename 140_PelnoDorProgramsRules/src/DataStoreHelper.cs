/*
 * Describes a single read-only cursor over an arbitrary SQL text to the GeneXus data layer and
 * copies each fetched row into typed buffers. The constructor builds the cursor definition and
 * getCursors exposes it as a ForEachCursor. getResults fills one buffer slot per column, following
 * the order of the type list. setParameters does nothing because the cursor is defined with an
 * empty parameter list.
 */
using System;
using System.Collections.Generic;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;

namespace PelnoDor.Programs.Rules
{
	public class DataStoreHelper : DataStoreHelperBase, IDataStoreHelper
	{
		private string m_DataStoreName;
		private string m_SqlSentence;
		private List<AttributeType> m_DBFieldTypes;
		private bool m_DateAsChar;

		public DataStoreHelper(string dataStoreName, string sqlSentence, List<AttributeType> dbFieldTypes, bool dateAsChar)
		{
			m_DataStoreName = dataStoreName;
			m_SqlSentence = sqlSentence;
			m_DBFieldTypes = dbFieldTypes;
			m_DateAsChar = dateAsChar;
			// The SQL text is used exactly as given, with no parameter placeholders bound, and the
			// GX_MASKNOTFOUND and GX_MASKLOOPLOCK error masks are combined for this cursor.
			m_Cursor = new CursorDef("gxpl0001",
				m_SqlSentence, false, GeneXus.Data.GxErrorMask.GX_MASKNOTFOUND | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK, false, this, new object[] {}, 100, 0, false, false);
		}

		CursorDef m_Cursor;

		public ICursor[] getCursors()
		{
			return new Cursor[] { new ForEachCursor(m_Cursor) };
		}

		public void getResults(int cursor, IFieldGetter rslt, object[] buf)
		{
			int index = 0;
			// The getter is addressed with index + 1, so buffer slot 0 receives result column 1,
			// slot 1 receives column 2, and so on, one slot per declared type.
			foreach (AttributeType dbFieldType in m_DBFieldTypes)
			{
				switch (dbFieldType)
				{
					case AttributeType.Long:
						((long[])buf[index])[0] = rslt.getLong(index + 1);
						break;
					case AttributeType.Decimal:
						((decimal[])buf[index])[0] = rslt.getDecimal(index + 1);
						break;
					case AttributeType.Character:
						((string[])buf[index])[0] = rslt.getString(index + 1, 0);
						break;
					case AttributeType.Boolean:
						((bool[])buf[index])[0] = rslt.getBool(index + 1);
						break;
					case AttributeType.Date:
						// This must agree with the dateAsChar passed to DBAccess.CreateDataBuffer,
						// which allocates either a string or a DateTime array; if they differ, the
						// cast below throws.
						if (m_DateAsChar)
						{
							((string[])buf[index])[0] = rslt.getString(index + 1, 0);
						}
						else
						{
							((DateTime[])buf[index])[0] = rslt.getDateTime(index + 1);
						}
						break;
					case AttributeType.DateTime:
						((DateTime[])buf[index])[0] = rslt.getDateTime(index + 1);
						break;
					default:
						((string[])buf[index])[0] = rslt.getString(index + 1, 0);
						break;
				}
				index++;
			}
		}

		public void setParameters(int cursor, IFieldSetter rslt, object[] parms)
		{
		}
	}
}
