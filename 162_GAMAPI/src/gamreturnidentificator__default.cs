/*
 * Holds the SQL statements and value binding for a fifteen-slot cursor array that reads and writes
 * counter rows. Slot 0 reads the SysPar row keyed 'LastRepId', and slots 1 and 2 update or insert
 * a SysPar row. Four further triples (3-5, 6-8, 9-11 and 12-14) each read one RepositoryNum row
 * for a given repository id and a fixed RepNumId, then update or insert a RepositoryNum row. Every
 * select takes an update lock, which SQL Server holds until the transaction ends, so a value read
 * through it can be written back by the paired update without another session taking the same row
 * in between. The cursor index is the shared key: getCursors, cursorDefinitions, getResults and
 * setParameters must all agree on it.
 */
using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.Legacy;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Data.Patterns;
using GeneXus.Procedure;
using GeneXus.Properties;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Utils;
using GeneXus.Web.Security;
namespace GAM.API
{
	public class gamreturnidentificator__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Statement definitions shared by every instance, built on first use by cursorDefinitions
		/// and indexed by cursor number.
		/// </summary>
		private static CursorDef[] def;
		public new ICursor[] getCursors( )
		{
			// The definitions must be built before they are wrapped, since def stays null until
			// the first call. Selects become ForEachCursor so their rows can be fetched through
			// getResults, while updates and inserts become UpdateCursor, which return no rows. The
			// position in this array is the cursor number passed to getResults and setParameters.
			this.cursorDefinitions();
			return new Cursor[] {new ForEachCursor(gamreturnidentificator__default.def[0]),new UpdateCursor(gamreturnidentificator__default.def[1]), new UpdateCursor(gamreturnidentificator__default.def[2]), new ForEachCursor(gamreturnidentificator__default.def[3]), new UpdateCursor(gamreturnidentificator__default.def[4]), new UpdateCursor(gamreturnidentificator__default.def[5]), new ForEachCursor(gamreturnidentificator__default.def[6]), new UpdateCursor(gamreturnidentificator__default.def[7]), new UpdateCursor(gamreturnidentificator__default.def[8]), new ForEachCursor(gamreturnidentificator__default.def[9]), new UpdateCursor(gamreturnidentificator__default.def[10]), new UpdateCursor(gamreturnidentificator__default.def[11]), new ForEachCursor(gamreturnidentificator__default.def[12]), new UpdateCursor(gamreturnidentificator__default.def[13]), new UpdateCursor(gamreturnidentificator__default.def[14])};
		}
		private void cursorDefinitions( )
		{
			// The null check makes this a one-time build, and later calls reuse the same array.
			if ( gamreturnidentificator__default.def == null )
			{
				// No parameters here, because the SysPar key is a literal in the SQL text.
				Object[] prmP00092;
				 prmP00092 = new Object[] 
				{
				};
				// Each entry gives name, SQL type, length and scale. The order of the entries, not
				// their names, decides which value setParameters binds at each position, so
				// SysParVal comes first to match the SET clause that precedes the WHERE key.
				Object[] prmP00093;
				 prmP00093 = new Object[] 
				{
				new Object[] {"@SysParVal",SqlDbType.NChar,254,0} ,
				new Object[] {"@SysParId",SqlDbType.NChar,30,0}
				};
				// The insert lists the key before the value, the reverse of the update above, to
				// match the column order of its VALUES clause.
				Object[] prmP00094;
				 prmP00094 = new Object[] 
				{
				new Object[] {"@SysParId",SqlDbType.NChar,30,0} ,
				new Object[] {"@SysParVal",SqlDbType.NChar,254,0}
				};
				// Only the repository id is bound, because the RepNumId to read is a literal in
				// each select.
				Object[] prmP00095;
				 prmP00095 = new Object[] 
				{
				new Object[] {"@AV8RepId",SqlDbType.Int,9,0}
				};
				Object[] prmP00096;
				 // Update parameters follow the SQL: the two SET values first, then the two key
				 // columns of the WHERE clause. RepNumLast is declared Decimal(12,0), but
				 // setParameters binds it from a long.
				 prmP00096 = new Object[] 
				{
				new Object[] {"@RepNumLast",SqlDbType.Decimal,12,0} ,
				new Object[] {"@RepNumDate",SqlDbType.DateTime,10,5} ,
				new Object[] {"@RepId",SqlDbType.Int,9,0} ,
				new Object[] {"@RepNumId",SqlDbType.NChar,30,0}
				};
				// Insert parameters follow the column list, with the key columns first.
				Object[] prmP00097;
				 prmP00097 = new Object[] 
				{
				new Object[] {"@RepId",SqlDbType.Int,9,0} ,
				new Object[] {"@RepNumId",SqlDbType.NChar,30,0} ,
				new Object[] {"@RepNumLast",SqlDbType.Decimal,12,0} ,
				new Object[] {"@RepNumDate",SqlDbType.DateTime,10,5}
				};
				// Same layout as the 'SecurityPolicy' triple above. Only the literal RepNumId in
				// the select differs: 'Role' here, then 'AppType' and 'Application' in the triples
				// that follow.
				Object[] prmP00098;
				 prmP00098 = new Object[] 
				{
				new Object[] {"@AV8RepId",SqlDbType.Int,9,0}
				};
				Object[] prmP00099;
				 prmP00099 = new Object[] 
				{
				new Object[] {"@RepNumLast",SqlDbType.Decimal,12,0} ,
				new Object[] {"@RepNumDate",SqlDbType.DateTime,10,5} ,
				new Object[] {"@RepId",SqlDbType.Int,9,0} ,
				new Object[] {"@RepNumId",SqlDbType.NChar,30,0}
				};
				Object[] prmP000910;
				 prmP000910 = new Object[] 
				{
				new Object[] {"@RepId",SqlDbType.Int,9,0} ,
				new Object[] {"@RepNumId",SqlDbType.NChar,30,0} ,
				new Object[] {"@RepNumLast",SqlDbType.Decimal,12,0} ,
				new Object[] {"@RepNumDate",SqlDbType.DateTime,10,5}
				};
				Object[] prmP000911;
				 prmP000911 = new Object[] 
				{
				new Object[] {"@AV8RepId",SqlDbType.Int,9,0}
				};
				Object[] prmP000912;
				 prmP000912 = new Object[] 
				{
				new Object[] {"@RepNumLast",SqlDbType.Decimal,12,0} ,
				new Object[] {"@RepNumDate",SqlDbType.DateTime,10,5} ,
				new Object[] {"@RepId",SqlDbType.Int,9,0} ,
				new Object[] {"@RepNumId",SqlDbType.NChar,30,0}
				};
				Object[] prmP000913;
				 prmP000913 = new Object[] 
				{
				new Object[] {"@RepId",SqlDbType.Int,9,0} ,
				new Object[] {"@RepNumId",SqlDbType.NChar,30,0} ,
				new Object[] {"@RepNumLast",SqlDbType.Decimal,12,0} ,
				new Object[] {"@RepNumDate",SqlDbType.DateTime,10,5}
				};
				Object[] prmP000914;
				 prmP000914 = new Object[] 
				{
				new Object[] {"@AV8RepId",SqlDbType.Int,9,0}
				};
				Object[] prmP000915;
				 prmP000915 = new Object[] 
				{
				new Object[] {"@RepNumLast",SqlDbType.Decimal,12,0} ,
				new Object[] {"@RepNumDate",SqlDbType.DateTime,10,5} ,
				new Object[] {"@RepId",SqlDbType.Int,9,0} ,
				new Object[] {"@RepNumId",SqlDbType.NChar,30,0}
				};
				Object[] prmP000916;
				 prmP000916 = new Object[] 
				{
				new Object[] {"@RepId",SqlDbType.Int,9,0} ,
				new Object[] {"@RepNumId",SqlDbType.NChar,30,0} ,
				new Object[] {"@RepNumLast",SqlDbType.Decimal,12,0} ,
				new Object[] {"@RepNumDate",SqlDbType.DateTime,10,5}
				};
				// Array position must match the index used by getCursors and the case labels
				// below. Inserts carry only GX_NOMASK, while selects and updates also add
				// GX_MASKLOOPLOCK.
				def= new CursorDef[] {
					new CursorDef("P00092", "SELECT [SysParId], [SysParVal] FROM [SysPar] WITH (UPDLOCK) WHERE [SysParId] = 'LastRepId' ORDER BY [SysParId] ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00092,1, 0,true,true )
					,new CursorDef("P00093", "UPDATE [SysPar] SET [SysParVal]=@SysParVal  WHERE [SysParId] = @SysParId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00093)
					,new CursorDef("P00094", "INSERT INTO [SysPar]([SysParId], [SysParVal]) VALUES(@SysParId, @SysParVal)", GxErrorMask.GX_NOMASK,prmP00094)
					,new CursorDef("P00095", "SELECT [RepNumId], [RepId], [RepNumLast], [RepNumDate] FROM [RepositoryNum] WITH (UPDLOCK) WHERE [RepId] = @AV8RepId and [RepNumId] = 'SecurityPolicy' ORDER BY [RepId], [RepNumId] ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00095,1, 0,true,true )
					,new CursorDef("P00096", "UPDATE [RepositoryNum] SET [RepNumLast]=@RepNumLast, [RepNumDate]=@RepNumDate  WHERE [RepId] = @RepId AND [RepNumId] = @RepNumId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00096)
					,new CursorDef("P00097", "INSERT INTO [RepositoryNum]([RepId], [RepNumId], [RepNumLast], [RepNumDate]) VALUES(@RepId, @RepNumId, @RepNumLast, @RepNumDate)", GxErrorMask.GX_NOMASK,prmP00097)
					,new CursorDef("P00098", "SELECT [RepNumId], [RepId], [RepNumLast], [RepNumDate] FROM [RepositoryNum] WITH (UPDLOCK) WHERE [RepId] = @AV8RepId and [RepNumId] = 'Role' ORDER BY [RepId], [RepNumId] ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00098,1, 0,true,true )
					,new CursorDef("P00099", "UPDATE [RepositoryNum] SET [RepNumLast]=@RepNumLast, [RepNumDate]=@RepNumDate  WHERE [RepId] = @RepId AND [RepNumId] = @RepNumId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00099)
					,new CursorDef("P000910", "INSERT INTO [RepositoryNum]([RepId], [RepNumId], [RepNumLast], [RepNumDate]) VALUES(@RepId, @RepNumId, @RepNumLast, @RepNumDate)", GxErrorMask.GX_NOMASK,prmP000910)
					,new CursorDef("P000911", "SELECT [RepNumId], [RepId], [RepNumLast], [RepNumDate] FROM [RepositoryNum] WITH (UPDLOCK) WHERE [RepId] = @AV8RepId and [RepNumId] = 'AppType' ORDER BY [RepId], [RepNumId] ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000911,1, 0,true,true )
					,new CursorDef("P000912", "UPDATE [RepositoryNum] SET [RepNumLast]=@RepNumLast, [RepNumDate]=@RepNumDate  WHERE [RepId] = @RepId AND [RepNumId] = @RepNumId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP000912)
					,new CursorDef("P000913", "INSERT INTO [RepositoryNum]([RepId], [RepNumId], [RepNumLast], [RepNumDate]) VALUES(@RepId, @RepNumId, @RepNumLast, @RepNumDate)", GxErrorMask.GX_NOMASK,prmP000913)
					,new CursorDef("P000914", "SELECT [RepNumId], [RepId], [RepNumLast], [RepNumDate] FROM [RepositoryNum] WITH (UPDLOCK) WHERE [RepId] = @AV8RepId and [RepNumId] = 'Application' ORDER BY [RepId], [RepNumId] ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000914,1, 0,true,true )
					,new CursorDef("P000915", "UPDATE [RepositoryNum] SET [RepNumLast]=@RepNumLast, [RepNumDate]=@RepNumDate  WHERE [RepId] = @RepId AND [RepNumId] = @RepNumId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP000915)
					,new CursorDef("P000916", "INSERT INTO [RepositoryNum]([RepId], [RepNumId], [RepNumLast], [RepNumDate]) VALUES(@RepId, @RepNumId, @RepNumLast, @RepNumDate)", GxErrorMask.GX_NOMASK,prmP000916)
				};
			}
		}

		/// <summary>
		/// Copies the current row of a select into the caller's buffers. Each buf entry is a
		/// one-element array whose element 0 is overwritten on every fetch, so the caller must read
		/// it before the next row. Update and insert cursors produce no rows and so have no case
		/// here.
		/// </summary>
		public new void getResults( int cursor ,
		                            IFieldGetter rslt ,
		                            Object[] buf )
		{
			switch ( cursor )
			{
				// SysPar row: the key is read at its declared width of 30 and the value at 254.
				case 0 :
					((string[]) buf[0])[0] = rslt.getString(1, 30);
					((string[]) buf[1])[0] = rslt.getString(2, 254);
					return;
				// Column order follows the SELECT list: RepNumId, RepId, RepNumLast, RepNumDate.
				// RepNumLast is read as a long, to match how setParameters binds it.
				case 3 :
					((string[]) buf[0])[0] = rslt.getString(1, 30);
					((int[]) buf[1])[0] = rslt.getInt(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					((DateTime[]) buf[3])[0] = rslt.getGXDateTime(4);
					return;
				// Same column layout as cursor 3, for the 'Role' row; cursors 9 and 12 repeat it
				// for 'AppType' and 'Application'.
				case 6 :
					((string[]) buf[0])[0] = rslt.getString(1, 30);
					((int[]) buf[1])[0] = rslt.getInt(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					((DateTime[]) buf[3])[0] = rslt.getGXDateTime(4);
					return;
				case 9 :
					((string[]) buf[0])[0] = rslt.getString(1, 30);
					((int[]) buf[1])[0] = rslt.getInt(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					((DateTime[]) buf[3])[0] = rslt.getGXDateTime(4);
					return;
				case 12 :
					((string[]) buf[0])[0] = rslt.getString(1, 30);
					((int[]) buf[1])[0] = rslt.getInt(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					((DateTime[]) buf[3])[0] = rslt.getGXDateTime(4);
					return;
			}
		}

		/// <summary>
		/// Binds the caller's values by position. parms must follow the order of the matching prm
		/// array in cursorDefinitions and hold exactly the CLR type cast here, or the unboxing cast
		/// throws InvalidCastException. Cursor 0 has no case because it takes no parameters.
		/// </summary>
		public new void setParameters( int cursor ,
		                               IFieldSetter stmt ,
		                               Object[] parms )
		{
			switch ( cursor )
			{
				// For the SysPar update, parms[0] is the new value and parms[1] is the key.
				case 1 :
					stmt.SetParameter(1, (string)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
				// For the SysPar insert, the order flips: parms[0] is the key and parms[1] is the
				// value.
				case 2 :
					stmt.SetParameter(1, (string)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
				case 3 :
					stmt.SetParameter(1, (int)parms[0]);
					return;
				// Example: to set the 'SecurityPolicy' counter of repository 7 to 42, parms is
				// {42L, a DateTime, 7, "SecurityPolicy"}. Passing 42 as an int in parms[0] would
				// fail the long cast.
				case 4 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameterDatetime(2, (DateTime)parms[1]);
					stmt.SetParameter(3, (int)parms[2]);
					stmt.SetParameter(4, (string)parms[3]);
					return;
				// Insert order: repository id, RepNumId, counter, date.
				case 5 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					stmt.SetParameterDatetime(4, (DateTime)parms[3]);
					return;
				case 6 :
					stmt.SetParameter(1, (int)parms[0]);
					return;
				case 7 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameterDatetime(2, (DateTime)parms[1]);
					stmt.SetParameter(3, (int)parms[2]);
					stmt.SetParameter(4, (string)parms[3]);
					return;
				case 8 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					stmt.SetParameterDatetime(4, (DateTime)parms[3]);
					return;
				case 9 :
					stmt.SetParameter(1, (int)parms[0]);
					return;
				case 10 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameterDatetime(2, (DateTime)parms[1]);
					stmt.SetParameter(3, (int)parms[2]);
					stmt.SetParameter(4, (string)parms[3]);
					return;
				case 11 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					stmt.SetParameterDatetime(4, (DateTime)parms[3]);
					return;
				case 12 :
					stmt.SetParameter(1, (int)parms[0]);
					return;
				case 13 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameterDatetime(2, (DateTime)parms[1]);
					stmt.SetParameter(3, (int)parms[2]);
					stmt.SetParameter(4, (string)parms[3]);
					return;
				case 14 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					stmt.SetParameterDatetime(4, (DateTime)parms[3]);
					return;
			}
		}

	}

}
