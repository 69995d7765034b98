/*
 * Defines the DB2 statements, parameter bindings and result mappings for a migration helper on the
 * "GAM" data store. It locks and reads Repository rows, lists repository ids, reads and rewrites
 * RepositoryConnection credentials, updates repository version fields, and reads, updates or
 * inserts a SysPar row. A single cursor index links the three entry points: def[i] builds cursor i
 * in getCursors, setParameters fills the "?" placeholders of cursor i, and getResults copies the
 * row columns of cursor i into the caller's one-element typed arrays. The static def table is
 * built on the first getCursors call and then reused by every instance.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace Jalnora.Security.API.Db2Udb
{
	public class gammigra302to303__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		/// <summary>
		/// Static and shared by all instances; stays null until cursorDefinitions fills it with
		/// nine entries whose indices match the switch cases below.
		/// </summary>
		private static GeneXus.Data.NTier.ADO.CursorDef[] def;

		public GeneXus.Data.NTier.ICursor[] getCursors( )
		{
			// Must run before def is indexed, because on the first call def is still null.
			cursorDefinitions();
			// SELECT statements are wrapped in ForEachCursor and UPDATE/INSERT statements in
			// UpdateCursor, so slots 4, 5, 7 and 8 return no rows.
			GeneXus.Data.NTier.ADO.Cursor[] cursors = new GeneXus.Data.NTier.ADO.Cursor[9];
			cursors[0] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[0]);
			cursors[1] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[1]);
			cursors[2] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[2]);
			cursors[3] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[3]);
			cursors[4] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[4]);
			cursors[5] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[5]);
			cursors[6] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[6]);
			cursors[7] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[7]);
			cursors[8] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[8]);
			return cursors ;
		}

		private void cursorDefinitions( )
		{
			// Built only once per process; later calls return immediately and reuse the same
			// definitions.
			if ( def == null )
			{
				Object[] prmP00992;
				// Each entry gives a parameter name and its DB2 type, and the entries follow the
				// order of the "?" placeholders in the matching SQL.
				prmP00992 = new Object[] {
				new object[] {"RepId",IBM.Data.DB2.DB2Type.Integer,9,0}
				} ;
				Object[] prmP00993;
				prmP00993 = new Object[] {
				} ;
				Object[] prmP00994;
				prmP00994 = new Object[] {
				new object[] {"RepId",IBM.Data.DB2.DB2Type.Integer,9,0} ,
				new object[] {"RepConName",IBM.Data.DB2.DB2Type.Char,120,0}
				} ;
				Object[] prmP00995;
				prmP00995 = new Object[] {
				new object[] {"RepId",IBM.Data.DB2.DB2Type.Integer,9,0} ,
				new object[] {"RepId",IBM.Data.DB2.DB2Type.Integer,9,0}
				} ;
				Object[] prmP00996;
				// The order is the SET values first and then the WHERE keys: user, password,
				// RepId, RepConName.
				prmP00996 = new Object[] {
				new object[] {"RepConUser",IBM.Data.DB2.DB2Type.Char,100,0} ,
				new object[] {"RepConPwd",IBM.Data.DB2.DB2Type.Char,254,0} ,
				new object[] {"RepId",IBM.Data.DB2.DB2Type.Integer,9,0} ,
				new object[] {"RepConName",IBM.Data.DB2.DB2Type.Char,120,0}
				} ;
				Object[] prmP00997;
				prmP00997 = new Object[] {
				new object[] {"RepVer",IBM.Data.DB2.DB2Type.Char,60,0} ,
				new object[] {"RepUpg",IBM.Data.DB2.DB2Type.Char,60,0} ,
				new object[] {"RepId",IBM.Data.DB2.DB2Type.Integer,9,0}
				} ;
				// Empty because P00998 compares SysParId against a literal in the SQL rather than
				// a placeholder.
				Object[] prmP00998;
				prmP00998 = new Object[] {
				} ;
				Object[] prmP00999;
				prmP00999 = new Object[] {
				new object[] {"SysParVal",IBM.Data.DB2.DB2Type.Char,254,0} ,
				new object[] {"SysParId",IBM.Data.DB2.DB2Type.Char,30,0}
				} ;
				Object[] prmP009910;
				prmP009910 = new Object[] {
				new object[] {"SysParId",IBM.Data.DB2.DB2Type.Char,30,0} ,
				new object[] {"SysParVal",IBM.Data.DB2.DB2Type.Char,254,0}
				} ;
				// The FOR UPDATE OF clauses on cursors 0, 2 and 6 lock the columns that cursors 5,
				// 4 and 7 later set. Only the INSERT (cursor 8) omits GX_MASKLOOPLOCK.
				def = new GeneXus.Data.NTier.ADO.CursorDef[] {
					new GeneXus.Data.NTier.ADO.CursorDef("P00992", "SELECT RepId, RepCanRegUser, RepVer, RepUpg, RepGUID FROM gam.Repository WHERE RepId = ?  FOR UPDATE OF RepVer, RepUpg", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, true, this, prmP00992,1, 2,true, false )
					,new GeneXus.Data.NTier.ADO.CursorDef("P00993", "SELECT RepId FROM gam.Repository ORDER BY RepId ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, true, this, prmP00993,1, 2,true, false )
					,new GeneXus.Data.NTier.ADO.CursorDef("P00994", "SELECT RepId, RepConUser, RepConPwd, RepConName FROM gam.RepositoryConnection WHERE RepId = ? AND RepConName = ?  FOR UPDATE OF RepConUser, RepConPwd", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, true, this, prmP00994,1, 0,true, false )
					,new GeneXus.Data.NTier.ADO.CursorDef("P00995", "SELECT RepConName, RepId FROM gam.RepositoryConnection WHERE (RepId = ?) AND (RepId = ?) ORDER BY RepId ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, true, this, prmP00995,1, 0,true, false )
					,new GeneXus.Data.NTier.ADO.CursorDef("P00996", "UPDATE gam.RepositoryConnection SET RepConUser=?, RepConPwd=?  WHERE RepId = ? AND RepConName = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00996)
					,new GeneXus.Data.NTier.ADO.CursorDef("P00997", "UPDATE gam.Repository SET RepVer=?, RepUpg=?  WHERE RepId = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00997)
					,new GeneXus.Data.NTier.ADO.CursorDef("P00998", "SELECT SysParId, SysParVal FROM gam.SysPar WHERE (SysParId = 'GAMVersion') AND (SysParId = 'GAMVersion')  FOR UPDATE OF SysParVal", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, true, this, prmP00998,1, 0,true, false )
					,new GeneXus.Data.NTier.ADO.CursorDef("P00999", "UPDATE gam.SysPar SET SysParVal=?  WHERE SysParId = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00999)
					,new GeneXus.Data.NTier.ADO.CursorDef("P009910", "INSERT INTO gam.SysPar(SysParId, SysParVal) VALUES(?, ?)", GxErrorMask.GX_NOMASK, prmP009910)
				};
			}
		}

		/// <summary>
		/// Column ordinals are 1-based, and the getString width matches the declared column size.
		/// For example, RepVer is read with width 60, the same length that prmP00997 binds. Cursors
		/// 4, 5, 7 and 8 have no case, so calling this method with them changes nothing.
		/// </summary>
		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
			switch ( cursor )
			{
				// Buffer order follows the SELECT list: RepId, the boolean RepCanRegUser, RepVer,
				// RepUpg, and RepGUID with width 40.
				case 0 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((bool[]) buf[1])[0] = rslt.getBool(2);
					((string[]) buf[2])[0] = rslt.getString(3, 60) ;
					((string[]) buf[3])[0] = rslt.getString(4, 60) ;
					((string[]) buf[4])[0] = rslt.getString(5, 40) ;
					break;
				case 1 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					break;
				case 2 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((string[]) buf[1])[0] = rslt.getString(2, 100) ;
					((string[]) buf[2])[0] = rslt.getString(3, 254) ;
					((string[]) buf[3])[0] = rslt.getString(4, 120) ;
					break;
				// Cursor 3 selects RepConName first, so here buf[0] is a string and buf[1] an int,
				// which is the reverse of the RepId-first layout in cursor 2.
				case 3 :
					((string[]) buf[0])[0] = rslt.getString(1, 120) ;
					((int[]) buf[1])[0] = rslt.getInt(2);
					break;
				case 6 :
					((string[]) buf[0])[0] = rslt.getString(1, 30) ;
					((string[]) buf[1])[0] = rslt.getString(2, 254) ;
					break;
			}
		}

		/// <summary>
		/// Placeholder position n takes parms[n-1]. The casts throw InvalidCastException if a
		/// caller passes the wrong type. Cursors 1 and 6 have no placeholders and therefore no
		/// case.
		/// </summary>
		public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
		{
			switch ( cursor )
			{
				case 0 :
					stmt.SetParameter(1, (int)parms[0]);
					break;
				case 2 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					break;
				case 3 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					break;
				// For example, parms {"u", "p", 5, "c"} yields SET RepConUser='u', RepConPwd='p'
				// WHERE RepId=5 AND RepConName='c'.
				case 4 :
					stmt.SetParameter(1, (string)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					stmt.SetParameter(3, (int)parms[2]);
					stmt.SetParameter(4, (string)parms[3]);
					break;
				case 5 :
					stmt.SetParameter(1, (string)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					stmt.SetParameter(3, (int)parms[2]);
					break;
				// The value is bound before the id here because the UPDATE lists SET SysParVal
				// before WHERE SysParId.
				case 7 :
					stmt.SetParameter(1, (string)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					break;
				// The id comes first here because the INSERT column list is (SysParId, SysParVal),
				// which is the reverse of cursor 7.
				case 8 :
					stmt.SetParameter(1, (string)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					break;
			}
		}

		/// <summary>
		/// Returns the same fixed name for every instance and for every cursor.
		/// </summary>
		public string getDataStoreName()
		{
			return "GAM";
		}

	}

}
