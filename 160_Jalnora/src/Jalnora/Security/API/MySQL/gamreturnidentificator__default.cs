/*
 * Supplies the SQL and parameter binding for fifteen MySQL cursors on the GAM data store, arranged
 * as five groups of three: a row-locking SELECT, an UPDATE and an INSERT. The first group works on
 * SysPar. The other four work on the RepositoryNum row of one RepId whose RepNumId is
 * SecurityPolicy, Role, AppType or Application. getCursors wraps the shared definitions in cursor
 * objects, and the cursor number the runtime passes to setParameters and getResults is the index
 * into that array. Because each SELECT uses FOR UPDATE, rows it reads stay locked until the
 * transaction ends, so the paired UPDATE can write them back without another transaction locking
 * them in between.
 */
using System;
using System.Data;
using GeneXus.Data;
using GeneXus.Utils;
using GeneXus.Web;
using Jalnora.Security;
using System.Web;
   using System;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace Jalnora.Security.API.MySQL
{
   public class gamreturnidentificator__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Selects become ForEachCursor, and updates and inserts become UpdateCursor. Reordering this
      /// list without also reordering def and the switch cases would bind parameters and read
      /// results for the wrong statement.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new UpdateCursor(def[1])
         ,new UpdateCursor(def[2])
         ,new ForEachCursor(def[3])
         ,new UpdateCursor(def[4])
         ,new UpdateCursor(def[5])
         ,new ForEachCursor(def[6])
         ,new UpdateCursor(def[7])
         ,new UpdateCursor(def[8])
         ,new ForEachCursor(def[9])
         ,new UpdateCursor(def[10])
         ,new UpdateCursor(def[11])
         ,new ForEachCursor(def[12])
         ,new UpdateCursor(def[13])
         ,new UpdateCursor(def[14])
       };
    }

    /// <summary>
    /// Built once and shared by every instance of this helper; cursorDefinitions fills it on first
    /// use.
    /// </summary>
    private static CursorDef[] def;
    private void cursorDefinitions()
    {
		if ( def == null )
		{
		   // No parameters: the SysPar SELECT reads the whole table, ordered by SysParId.
		   Object[] prmP00092;
		   prmP00092 = new Object[] {
		   };
		   Object[] prmP00093;
		   // Placeholders bind by position, so this order follows the statement: the new SysParVal
		   // in SET, then SysParId in WHERE. The sizes 30 and 254 match the string lengths
		   // getResults reads.
		   prmP00093 = new Object[] {
		   new object[] {"SysParVal", DbType.String,254,0} ,
		   new object[] {"SysParId", DbType.String,30,0}
		   };
		   Object[] prmP00094;
		   // The INSERT names SysParId first, so this order is the reverse of the UPDATE above.
		   prmP00094 = new Object[] {
		   new object[] {"SysParId", DbType.String,30,0} ,
		   new object[] {"SysParVal", DbType.String,254,0}
		   };
		   Object[] prmP00095;
		   // Only RepId is a parameter. The RepNumId value is written into the SQL text, so each
		   // kind of RepositoryNum row has its own SELECT.
		   prmP00095 = new Object[] {
		   new object[] {"AV8RepId", DbType.Int32,9,0}
		   };
		   Object[] prmP00096;
		   // The SET values RepNumLast and RepNumDate come before the WHERE keys RepId and
		   // RepNumId.
		   prmP00096 = new Object[] {
		   new object[] {"RepNumLast", DbType.Int64,12,0} ,
		   new object[] {"RepNumDate", DbType.DateTime,10,5} ,
		   new object[] {"RepId", DbType.Int32,9,0} ,
		   new object[] {"RepNumId", DbType.String,30,0}
		   };
		   Object[] prmP00097;
		   // Follows the INSERT column list: RepId, RepNumId, RepNumLast, RepNumDate.
		   prmP00097 = new Object[] {
		   new object[] {"RepId", DbType.Int32,9,0} ,
		   new object[] {"RepNumId", DbType.String,30,0} ,
		   new object[] {"RepNumLast", DbType.Int64,12,0} ,
		   new object[] {"RepNumDate", DbType.DateTime,10,5}
		   };
		   // The Role, AppType and Application groups below repeat the same three parameter shapes
		   // as the SecurityPolicy group.
		   Object[] prmP00098;
		   prmP00098 = new Object[] {
		   new object[] {"AV8RepId", DbType.Int32,9,0}
		   };
		   Object[] prmP00099;
		   prmP00099 = new Object[] {
		   new object[] {"RepNumLast", DbType.Int64,12,0} ,
		   new object[] {"RepNumDate", DbType.DateTime,10,5} ,
		   new object[] {"RepId", DbType.Int32,9,0} ,
		   new object[] {"RepNumId", DbType.String,30,0}
		   };
		   Object[] prmP000910;
		   prmP000910 = new Object[] {
		   new object[] {"RepId", DbType.Int32,9,0} ,
		   new object[] {"RepNumId", DbType.String,30,0} ,
		   new object[] {"RepNumLast", DbType.Int64,12,0} ,
		   new object[] {"RepNumDate", DbType.DateTime,10,5}
		   };
		   Object[] prmP000911;
		   prmP000911 = new Object[] {
		   new object[] {"AV8RepId", DbType.Int32,9,0}
		   };
		   Object[] prmP000912;
		   prmP000912 = new Object[] {
		   new object[] {"RepNumLast", DbType.Int64,12,0} ,
		   new object[] {"RepNumDate", DbType.DateTime,10,5} ,
		   new object[] {"RepId", DbType.Int32,9,0} ,
		   new object[] {"RepNumId", DbType.String,30,0}
		   };
		   Object[] prmP000913;
		   prmP000913 = new Object[] {
		   new object[] {"RepId", DbType.Int32,9,0} ,
		   new object[] {"RepNumId", DbType.String,30,0} ,
		   new object[] {"RepNumLast", DbType.Int64,12,0} ,
		   new object[] {"RepNumDate", DbType.DateTime,10,5}
		   };
		   Object[] prmP000914;
		   prmP000914 = new Object[] {
		   new object[] {"AV8RepId", DbType.Int32,9,0}
		   };
		   Object[] prmP000915;
		   prmP000915 = new Object[] {
		   new object[] {"RepNumLast", DbType.Int64,12,0} ,
		   new object[] {"RepNumDate", DbType.DateTime,10,5} ,
		   new object[] {"RepId", DbType.Int32,9,0} ,
		   new object[] {"RepNumId", DbType.String,30,0}
		   };
		   Object[] prmP000916;
		   prmP000916 = new Object[] {
		   new object[] {"RepId", DbType.Int32,9,0} ,
		   new object[] {"RepNumId", DbType.String,30,0} ,
		   new object[] {"RepNumLast", DbType.Int64,12,0} ,
		   new object[] {"RepNumDate", DbType.DateTime,10,5}
		   };
		   // Entry order fixes each cursor number. Cursors 0 to 2 are for SysPar, and 3 to 5, 6 to
		   // 8, 9 to 11 and 12 to 14 are for SecurityPolicy, Role, AppType and Application. The
		   // inserts carry only GX_NOMASK, while the selects and updates also carry
		   // GX_MASKLOOPLOCK.
		   def = new CursorDef[] {
			      new CursorDef("P00092", "SELECT `SysParId`, `SysParVal` FROM `SysPar` ORDER BY `SysParId`  FOR UPDATE ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP00092,1, 0,true,false )
			     ,new CursorDef("P00093", "UPDATE `SysPar` SET `SysParVal`=?  WHERE `SysParId` = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00093)
			     ,new CursorDef("P00094", "INSERT INTO `SysPar`(`SysParId`, `SysParVal`) VALUES(?, ?)", GxErrorMask.GX_NOMASK,prmP00094)
			     ,new CursorDef("P00095", "SELECT `RepNumId`, `RepId`, `RepNumLast`, `RepNumDate` FROM `RepositoryNum` WHERE `RepId` = ? and `RepNumId` = 'SecurityPolicy' ORDER BY `RepId`, `RepNumId`  FOR UPDATE ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP00095,1, 0,true,true )
			     ,new CursorDef("P00096", "UPDATE `RepositoryNum` SET `RepNumLast`=?, `RepNumDate`=?  WHERE `RepId` = ? AND `RepNumId` = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00096)
			     ,new CursorDef("P00097", "INSERT INTO `RepositoryNum`(`RepId`, `RepNumId`, `RepNumLast`, `RepNumDate`) VALUES(?, ?, ?, ?)", GxErrorMask.GX_NOMASK,prmP00097)
			     ,new CursorDef("P00098", "SELECT `RepNumId`, `RepId`, `RepNumLast`, `RepNumDate` FROM `RepositoryNum` WHERE `RepId` = ? and `RepNumId` = 'Role' ORDER BY `RepId`, `RepNumId`  FOR UPDATE ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP00098,1, 0,true,true )
			     ,new CursorDef("P00099", "UPDATE `RepositoryNum` SET `RepNumLast`=?, `RepNumDate`=?  WHERE `RepId` = ? AND `RepNumId` = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00099)
			     ,new CursorDef("P000910", "INSERT INTO `RepositoryNum`(`RepId`, `RepNumId`, `RepNumLast`, `RepNumDate`) VALUES(?, ?, ?, ?)", GxErrorMask.GX_NOMASK,prmP000910)
			     ,new CursorDef("P000911", "SELECT `RepNumId`, `RepId`, `RepNumLast`, `RepNumDate` FROM `RepositoryNum` WHERE `RepId` = ? and `RepNumId` = 'AppType' ORDER BY `RepId`, `RepNumId`  FOR UPDATE ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP000911,1, 0,true,true )
			     ,new CursorDef("P000912", "UPDATE `RepositoryNum` SET `RepNumLast`=?, `RepNumDate`=?  WHERE `RepId` = ? AND `RepNumId` = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP000912)
			     ,new CursorDef("P000913", "INSERT INTO `RepositoryNum`(`RepId`, `RepNumId`, `RepNumLast`, `RepNumDate`) VALUES(?, ?, ?, ?)", GxErrorMask.GX_NOMASK,prmP000913)
			     ,new CursorDef("P000914", "SELECT `RepNumId`, `RepId`, `RepNumLast`, `RepNumDate` FROM `RepositoryNum` WHERE `RepId` = ? and `RepNumId` = 'Application' ORDER BY `RepId`, `RepNumId`  FOR UPDATE ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP000914,1, 0,true,true )
			     ,new CursorDef("P000915", "UPDATE `RepositoryNum` SET `RepNumLast`=?, `RepNumDate`=?  WHERE `RepId` = ? AND `RepNumId` = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP000915)
			     ,new CursorDef("P000916", "INSERT INTO `RepositoryNum`(`RepId`, `RepNumId`, `RepNumLast`, `RepNumDate`) VALUES(?, ?, ?, ?)", GxErrorMask.GX_NOMASK,prmP000916)
			  };
		}
    }

	/// <summary>
	/// Only the SELECT cursors 0, 3, 6, 9 and 12 produce rows; any other number leaves buf
	/// untouched. Each buf slot is an array whose element 0 receives one column, read by 1-based
	/// position in SELECT-list order, so the caller must supply arrays of exactly the cast types.
	/// </summary>
	public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
			   case 0 :
			   ((string[]) buf[0])[0] = rslt.getString(1, 30);
			   ((string[]) buf[1])[0] = rslt.getString(2, 254);
			   break;
			   // For cursors 3, 6, 9 and 12 the columns come back as RepNumId, RepId, RepNumLast,
			   // RepNumDate. That is neither the key order of the WHERE clause nor the INSERT's
			   // column order.
			   case 3 :
			   ((string[]) buf[0])[0] = rslt.getString(1, 30);
			   ((int[]) buf[1])[0] = rslt.getInt(2);
			   ((long[]) buf[2])[0] = rslt.getLong(3);
			   ((DateTime[]) buf[3])[0] = rslt.getGXDateTime(4);
			   break;
			   case 6 :
			   ((string[]) buf[0])[0] = rslt.getString(1, 30);
			   ((int[]) buf[1])[0] = rslt.getInt(2);
			   ((long[]) buf[2])[0] = rslt.getLong(3);
			   ((DateTime[]) buf[3])[0] = rslt.getGXDateTime(4);
			   break;
			   case 9 :
			   ((string[]) buf[0])[0] = rslt.getString(1, 30);
			   ((int[]) buf[1])[0] = rslt.getInt(2);
			   ((long[]) buf[2])[0] = rslt.getLong(3);
			   ((DateTime[]) buf[3])[0] = rslt.getGXDateTime(4);
			   break;
			   case 12 :
			   ((string[]) buf[0])[0] = rslt.getString(1, 30);
			   ((int[]) buf[1])[0] = rslt.getInt(2);
			   ((long[]) buf[2])[0] = rslt.getLong(3);
			   ((DateTime[]) buf[3])[0] = rslt.getGXDateTime(4);
			   break;
       }
    }

	public void setParameters( int cursor ,
							   IFieldSetter stmt ,
							   Object[] parms )
	{
       // Binds parms by 1-based position, in the order of the matching prm array. Cursor 0 has no
       // case because its SELECT takes no parameters. Each cast unboxes, so passing a boxed long
       // where an int is expected throws InvalidCastException.
       switch ( cursor )
       {
			   // Cursor 1 expects the value first and the id second; cursor 2 expects the id
			   // first, matching their SQL.
			   case 1 :
			   stmt.SetParameter(1, (String)parms[0]);
			   stmt.SetParameter(2, (String)parms[1]);
			   break;
			   case 2 :
			   stmt.SetParameter(1, (String)parms[0]);
			   stmt.SetParameter(2, (String)parms[1]);
			   break;
			   // The locking SELECTs 3, 6, 9 and 12 take only the RepId.
			   case 3 :
			   stmt.SetParameter(1, (int)parms[0]);
			   break;
			   // For UPDATEs 4, 7, 10 and 13, parms[0] is the new RepNumLast and parms[1] its
			   // date, followed by the row's RepId and RepNumId.
			   case 4 :
			   stmt.SetParameter(1, (long)parms[0]);
			   stmt.SetParameterDatetime(2, (DateTime)parms[1]);
			   stmt.SetParameter(3, (int)parms[2]);
			   stmt.SetParameter(4, (String)parms[3]);
			   break;
			   // INSERTs 5, 8, 11 and 14 take the key first: RepId and RepNumId, then RepNumLast
			   // and RepNumDate.
			   case 5 :
			   stmt.SetParameter(1, (int)parms[0]);
			   stmt.SetParameter(2, (String)parms[1]);
			   stmt.SetParameter(3, (long)parms[2]);
			   stmt.SetParameterDatetime(4, (DateTime)parms[3]);
			   break;
			   case 6 :
			   stmt.SetParameter(1, (int)parms[0]);
			   break;
			   case 7 :
			   stmt.SetParameter(1, (long)parms[0]);
			   stmt.SetParameterDatetime(2, (DateTime)parms[1]);
			   stmt.SetParameter(3, (int)parms[2]);
			   stmt.SetParameter(4, (String)parms[3]);
			   break;
			   case 8 :
			   stmt.SetParameter(1, (int)parms[0]);
			   stmt.SetParameter(2, (String)parms[1]);
			   stmt.SetParameter(3, (long)parms[2]);
			   stmt.SetParameterDatetime(4, (DateTime)parms[3]);
			   break;
			   case 9 :
			   stmt.SetParameter(1, (int)parms[0]);
			   break;
			   case 10 :
			   stmt.SetParameter(1, (long)parms[0]);
			   stmt.SetParameterDatetime(2, (DateTime)parms[1]);
			   stmt.SetParameter(3, (int)parms[2]);
			   stmt.SetParameter(4, (String)parms[3]);
			   break;
			   case 11 :
			   stmt.SetParameter(1, (int)parms[0]);
			   stmt.SetParameter(2, (String)parms[1]);
			   stmt.SetParameter(3, (long)parms[2]);
			   stmt.SetParameterDatetime(4, (DateTime)parms[3]);
			   break;
			   case 12 :
			   stmt.SetParameter(1, (int)parms[0]);
			   break;
			   case 13 :
			   stmt.SetParameter(1, (long)parms[0]);
			   stmt.SetParameterDatetime(2, (DateTime)parms[1]);
			   stmt.SetParameter(3, (int)parms[2]);
			   stmt.SetParameter(4, (String)parms[3]);
			   break;
			   case 14 :
			   stmt.SetParameter(1, (int)parms[0]);
			   stmt.SetParameter(2, (String)parms[1]);
			   stmt.SetParameter(3, (long)parms[2]);
			   stmt.SetParameterDatetime(4, (DateTime)parms[3]);
			   break;
       }
    }

	/// <summary>
	/// Tells the runtime which data store these cursors belong to.
	/// </summary>
	public override String getDataStoreName( )
	{
	   return "GAM";
	}

 }
}
