/*
 * Defines the DB2 statements for the GAM data store as five groups of three cursors: a locked
 * SELECT of one counter row, an UPDATE of that row, and an INSERT that creates it. Group 0
 * (cursors 0–2) works on the gam.SysPar row whose SysParId is 'LastRepId'. Groups 1–4 (cursors
 * 3–14) work on gam.RepositoryNum rows for one RepId, with RepNumId 'SecurityPolicy', 'Role',
 * 'AppType' and 'Application'. The runtime gets the array from getCursors, binds inputs with
 * setParameters and copies fetched rows with getResults, all keyed by the same cursor index, so
 * the array order, switch cases and SQL placeholders must stay aligned.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using System.Data.SqlTypes;
using IBM.Data.DB2;
namespace Jalnora.Security.API.Db2Udb
{
	/// <summary>
	/// Holds no instance state beyond the shared static definitions, and every method is keyed by
	/// the cursor index into def.
	/// </summary>
	public class gamreturnidentificator__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Built once by cursorDefinitions and shared by all instances; indexes 0–14 match the
		/// cursors returned by getCursors.
		/// </summary>
		private static GeneXus.Data.NTier.ADO.CursorDef[] def;

		public ICursor[] getCursors( )
		{
			// getCursors calls this on every use, but the null check means the definitions are
			// built only on the first call.
			cursorDefinitions();
			// SELECT definitions, at indexes divisible by 3, become ForEachCursor so rows can be
			// fetched, and the UPDATE and INSERT definitions become UpdateCursor. Example: index 7
			// = 2*3+1, so it is the UPDATE of group 2, the 'Role' counter.
			return new Cursor[]
			{
					new ForEachCursor(def[0]),
					new UpdateCursor(def[1]),
					new UpdateCursor(def[2]),
					new ForEachCursor(def[3]),
					new UpdateCursor(def[4]),
					new UpdateCursor(def[5]),
					new ForEachCursor(def[6]),
					new UpdateCursor(def[7]),
					new UpdateCursor(def[8]),
					new ForEachCursor(def[9]),
					new UpdateCursor(def[10]),
					new UpdateCursor(def[11]),
					new ForEachCursor(def[12]),
					new UpdateCursor(def[13]),
					new UpdateCursor(def[14])
			};
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 // The SysPar SELECT has its key written into the SQL, so it binds nothing and
				 // cursor 0 has no case in setParameters.
				 Object[] prmP00092;
				 prmP00092 = new Object[] {};
				 Object[] prmP00093;
				 // Each entry is {placeholder name, DB2 type, length, decimals}, listed in the
				 // order of the ? marks. Here the SET value comes before the WHERE key, so the
				 // caller passes SysParVal first.
				 prmP00093 = new Object[] {
				 new Object[] {"SysParVal",DB2Type.Char,254,0} ,
				 new Object[] {"SysParId",DB2Type.Char,30,0}
				 };
				 Object[] prmP00094;
				 // The INSERT lists SysParId before SysParVal, the reverse of the UPDATE, so
				 // cursors 1 and 2 take the same two values in opposite order.
				 prmP00094 = new Object[] {
				 new Object[] {"SysParId",DB2Type.Char,30,0} ,
				 new Object[] {"SysParVal",DB2Type.Char,254,0}
				 };
				 Object[] prmP00095;
				 // AV8RepId is listed twice because the WHERE clause tests RepId twice, and the
				 // caller supplies a value for both positions.
				 prmP00095 = new Object[] {
				 new Object[] {"AV8RepId",DB2Type.Integer,9,0} ,
				 new Object[] {"AV8RepId",DB2Type.Integer,9,0}
				 };
				 Object[] prmP00096;
				 // UPDATE order: the new RepNumLast and RepNumDate first, then the RepId and
				 // RepNumId key of the row.
				 prmP00096 = new Object[] {
				 new Object[] {"RepNumLast",DB2Type.BigInt,12,0} ,
				 new Object[] {"RepNumDate",DB2Type.Timestamp,10,5} ,
				 new Object[] {"RepId",DB2Type.Integer,9,0} ,
				 new Object[] {"RepNumId",DB2Type.Char,30,0}
				 };
				 // INSERT order follows the column list: the key first, then RepNumLast and
				 // RepNumDate. The later groups repeat these three layouts unchanged.
				 Object[] prmP00097;
				 prmP00097 = new Object[] {
				 new Object[] {"RepId",DB2Type.Integer,9,0} ,
				 new Object[] {"RepNumId",DB2Type.Char,30,0} ,
				 new Object[] {"RepNumLast",DB2Type.BigInt,12,0} ,
				 new Object[] {"RepNumDate",DB2Type.Timestamp,10,5}
				 };
				 Object[] prmP00098;
				 prmP00098 = new Object[] {
				 new Object[] {"AV8RepId",DB2Type.Integer,9,0} ,
				 new Object[] {"AV8RepId",DB2Type.Integer,9,0}
				 };
				 Object[] prmP00099;
				 prmP00099 = new Object[] {
				 new Object[] {"RepNumLast",DB2Type.BigInt,12,0} ,
				 new Object[] {"RepNumDate",DB2Type.Timestamp,10,5} ,
				 new Object[] {"RepId",DB2Type.Integer,9,0} ,
				 new Object[] {"RepNumId",DB2Type.Char,30,0}
				 };
				 Object[] prmP000910;
				 prmP000910 = new Object[] {
				 new Object[] {"RepId",DB2Type.Integer,9,0} ,
				 new Object[] {"RepNumId",DB2Type.Char,30,0} ,
				 new Object[] {"RepNumLast",DB2Type.BigInt,12,0} ,
				 new Object[] {"RepNumDate",DB2Type.Timestamp,10,5}
				 };
				 Object[] prmP000911;
				 prmP000911 = new Object[] {
				 new Object[] {"AV8RepId",DB2Type.Integer,9,0} ,
				 new Object[] {"AV8RepId",DB2Type.Integer,9,0}
				 };
				 Object[] prmP000912;
				 prmP000912 = new Object[] {
				 new Object[] {"RepNumLast",DB2Type.BigInt,12,0} ,
				 new Object[] {"RepNumDate",DB2Type.Timestamp,10,5} ,
				 new Object[] {"RepId",DB2Type.Integer,9,0} ,
				 new Object[] {"RepNumId",DB2Type.Char,30,0}
				 };
				 Object[] prmP000913;
				 prmP000913 = new Object[] {
				 new Object[] {"RepId",DB2Type.Integer,9,0} ,
				 new Object[] {"RepNumId",DB2Type.Char,30,0} ,
				 new Object[] {"RepNumLast",DB2Type.BigInt,12,0} ,
				 new Object[] {"RepNumDate",DB2Type.Timestamp,10,5}
				 };
				 Object[] prmP000914;
				 prmP000914 = new Object[] {
				 new Object[] {"AV8RepId",DB2Type.Integer,9,0} ,
				 new Object[] {"AV8RepId",DB2Type.Integer,9,0}
				 };
				 Object[] prmP000915;
				 prmP000915 = new Object[] {
				 new Object[] {"RepNumLast",DB2Type.BigInt,12,0} ,
				 new Object[] {"RepNumDate",DB2Type.Timestamp,10,5} ,
				 new Object[] {"RepId",DB2Type.Integer,9,0} ,
				 new Object[] {"RepNumId",DB2Type.Char,30,0}
				 };
				 Object[] prmP000916;
				 prmP000916 = new Object[] {
				 new Object[] {"RepId",DB2Type.Integer,9,0} ,
				 new Object[] {"RepNumId",DB2Type.Char,30,0} ,
				 new Object[] {"RepNumLast",DB2Type.BigInt,12,0} ,
				 new Object[] {"RepNumDate",DB2Type.Timestamp,10,5}
				 };
				 // Selects and updates include GX_MASKLOOPLOCK in their error mask, while inserts
				 // use only GX_NOMASK. Each SELECT ends with FOR UPDATE OF its value columns, so
				 // the fetched counter row stays locked for the following UPDATE in the same
				 // transaction.
				 def= new GeneXus.Data.NTier.ADO.CursorDef[] {
					  new GeneXus.Data.NTier.ADO.CursorDef("P00092", "SELECT SysParId, SysParVal FROM gam.SysPar WHERE (SysParId = 'LastRepId') AND (SysParId = 'LastRepId')  FOR UPDATE OF SysParVal", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, true, this, prmP00092,1, 0 ,true,false )
					 ,new GeneXus.Data.NTier.ADO.CursorDef("P00093", "UPDATE gam.SysPar SET SysParVal=?  WHERE SysParId = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00093)
					 ,new GeneXus.Data.NTier.ADO.CursorDef("P00094", "INSERT INTO gam.SysPar(SysParId, SysParVal) VALUES(?, ?)", GxErrorMask.GX_NOMASK,prmP00094)
					 ,new GeneXus.Data.NTier.ADO.CursorDef("P00095", "SELECT RepNumId, RepId, RepNumLast, RepNumDate FROM gam.RepositoryNum WHERE (RepId = ? AND RepNumId = 'SecurityPolicy') AND (RepId = ? and RepNumId = 'SecurityPolicy')  FOR UPDATE OF RepNumLast, RepNumDate", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, true, this, prmP00095,1, 0 ,true,false )
					 ,new GeneXus.Data.NTier.ADO.CursorDef("P00096", "UPDATE gam.RepositoryNum SET RepNumLast=?, RepNumDate=?  WHERE RepId = ? AND RepNumId = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00096)
					 ,new GeneXus.Data.NTier.ADO.CursorDef("P00097", "INSERT INTO gam.RepositoryNum(RepId, RepNumId, RepNumLast, RepNumDate) VALUES(?, ?, ?, ?)", GxErrorMask.GX_NOMASK,prmP00097)
					 ,new GeneXus.Data.NTier.ADO.CursorDef("P00098", "SELECT RepNumId, RepId, RepNumLast, RepNumDate FROM gam.RepositoryNum WHERE (RepId = ? AND RepNumId = 'Role') AND (RepId = ? and RepNumId = 'Role')  FOR UPDATE OF RepNumLast, RepNumDate", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, true, this, prmP00098,1, 0 ,true,false )
					 ,new GeneXus.Data.NTier.ADO.CursorDef("P00099", "UPDATE gam.RepositoryNum SET RepNumLast=?, RepNumDate=?  WHERE RepId = ? AND RepNumId = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00099)
					 ,new GeneXus.Data.NTier.ADO.CursorDef("P000910", "INSERT INTO gam.RepositoryNum(RepId, RepNumId, RepNumLast, RepNumDate) VALUES(?, ?, ?, ?)", GxErrorMask.GX_NOMASK,prmP000910)
					 ,new GeneXus.Data.NTier.ADO.CursorDef("P000911", "SELECT RepNumId, RepId, RepNumLast, RepNumDate FROM gam.RepositoryNum WHERE (RepId = ? AND RepNumId = 'AppType') AND (RepId = ? and RepNumId = 'AppType')  FOR UPDATE OF RepNumLast, RepNumDate", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, true, this, prmP000911,1, 0 ,true,false )
					 ,new GeneXus.Data.NTier.ADO.CursorDef("P000912", "UPDATE gam.RepositoryNum SET RepNumLast=?, RepNumDate=?  WHERE RepId = ? AND RepNumId = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP000912)
					 ,new GeneXus.Data.NTier.ADO.CursorDef("P000913", "INSERT INTO gam.RepositoryNum(RepId, RepNumId, RepNumLast, RepNumDate) VALUES(?, ?, ?, ?)", GxErrorMask.GX_NOMASK,prmP000913)
					 ,new GeneXus.Data.NTier.ADO.CursorDef("P000914", "SELECT RepNumId, RepId, RepNumLast, RepNumDate FROM gam.RepositoryNum WHERE (RepId = ? AND RepNumId = 'Application') AND (RepId = ? and RepNumId = 'Application')  FOR UPDATE OF RepNumLast, RepNumDate", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, true, this, prmP000914,1, 0 ,true,false )
					 ,new GeneXus.Data.NTier.ADO.CursorDef("P000915", "UPDATE gam.RepositoryNum SET RepNumLast=?, RepNumDate=?  WHERE RepId = ? AND RepNumId = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP000915)
					 ,new GeneXus.Data.NTier.ADO.CursorDef("P000916", "INSERT INTO gam.RepositoryNum(RepId, RepNumId, RepNumLast, RepNumDate) VALUES(?, ?, ?, ?)", GxErrorMask.GX_NOMASK,prmP000916)
				};
			}
		}

		/// <summary>
		/// Copies the current row of a SELECT cursor into buf, where each element is a one-item
		/// typed array supplied by the caller. The casts must match those array types or an
		/// InvalidCastException is thrown. Update and insert cursors return no rows, so their
		/// indexes match no case and the method does nothing.
		/// </summary>
		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			switch ( cursor )
			{
						// SysPar row: SysParId is read as 30 characters and SysParVal as 254, the
						// same lengths as their parameter definitions.
						case 0 :
						((string[]) buf[0])[0] = rslt.getString(1, 30);
						((string[]) buf[1])[0] = rslt.getString(2, 254);
						return;
						// RepositoryNum rows come back in SELECT column order: RepNumId (30
						// chars), RepId as int, RepNumLast as long and RepNumDate as a date-time.
						// Cases 6, 9 and 12 are identical because their queries differ only in the
						// RepNumId literal.
						case 3 :
						((string[]) buf[0])[0] = rslt.getString(1, 30);
						((int[]) buf[1])[0] = rslt.getInt(2);
						((long[]) buf[2])[0] = rslt.getLong(3);
						((DateTime[]) buf[3])[0] = rslt.getGXDateTime(4);
						return;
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
		/// Binds parms to the ? markers of the chosen cursor by 1-based position, so parms must
		/// hold values of the cast types in SQL placeholder order. Cursor 0 and any unknown index
		/// bind nothing.
		/// </summary>
		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			switch ( cursor )
			{
						// SysPar UPDATE: parms[0] is the new value and parms[1] is the key.
						case 1 :
						stmt.SetParameter(1, (string)parms[0]);
						stmt.SetParameter(2, (string)parms[1]);
						return;
						// SysPar INSERT: parms[0] is the key and parms[1] is the value.
						case 2 :
						stmt.SetParameter(1, (string)parms[0]);
						stmt.SetParameter(2, (string)parms[1]);
						return;
						// Locked SELECT for 'SecurityPolicy': both markers take a RepId.
						case 3 :
						stmt.SetParameter(1, (int)parms[0]);
						stmt.SetParameter(2, (int)parms[1]);
						return;
						// Dates are bound with SetParameterDatetime rather than SetParameter, and
						// positions 3 and 4 are the row key.
						case 4 :
						stmt.SetParameter(1, (long)parms[0]);
						stmt.SetParameterDatetime(2, (DateTime)parms[1]);
						stmt.SetParameter(3, (int)parms[2]);
						stmt.SetParameter(4, (string)parms[3]);
						return;
						// INSERT: RepId, RepNumId, then the counter and its date, mirroring the
						// column list.
						case 5 :
						stmt.SetParameter(1, (int)parms[0]);
						stmt.SetParameter(2, (string)parms[1]);
						stmt.SetParameter(3, (long)parms[2]);
						stmt.SetParameterDatetime(4, (DateTime)parms[3]);
						return;
						// Cases 6–8, 9–11 and 12–14 repeat cases 3–5 for the 'Role', 'AppType' and
						// 'Application' rows.
						case 6 :
						stmt.SetParameter(1, (int)parms[0]);
						stmt.SetParameter(2, (int)parms[1]);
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
						stmt.SetParameter(2, (int)parms[1]);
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
						stmt.SetParameter(2, (int)parms[1]);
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

		/// <summary>
		/// Names the data store the runtime uses to run these cursors.
		/// </summary>
		public override string getDataStoreName( )
		{
			return "GAM";
		}

	}

}
