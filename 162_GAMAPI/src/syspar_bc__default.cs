/*
 * Defines the SQL statements and bindings for the SysPar table, whose rows pair a SysParId key
 * (nchar 30) with a SysParVal value (nchar 254). The position of each cursor in getCursors and in
 * def is the cursor number that callers pass to getResults and setParameters. Cursors 0 to 3 and 7
 * are selects, and cursors 4, 5 and 6 insert, update and delete.
 */
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Reports;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using GeneXus.Configuration;
using System;
using System.Data;
using System.Web.UI;
using GeneXus.Data;
using GeneXus.Security;
using GeneXus.XML;
using System.Xml.Serialization;
namespace GAM.API
{
	public class syspar_bc__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		/// <summary>
		/// The definitions are built once and shared by all instances.
		/// </summary>
		private static GeneXus.Data.NTier.ADO.CursorDef[] def;
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			// UpdateCursor entries run statements that return no rows, so getResults has no case
			// for cursors 4, 5 and 6.
			return new Cursor[]{
			 new ForEachCursor(def[0])
			,new ForEachCursor(def[1])
			,new ForEachCursor(def[2])
			,new ForEachCursor(def[3])
			,new UpdateCursor(def[4])
			,new UpdateCursor(def[5])
			,new UpdateCursor(def[6])
			,new ForEachCursor(def[7])
			};
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				// The parameter lists are built in this order but attached by name below: def[0]
				// uses prmBC00042, up to def[7], which uses prmBC00049.
				Object[] prmBC00044 ;
				prmBC00044 = new Object[] {
				new Object[] {"@SysParId",SqlDbType.NChar,30,0}
				} ;
				Object[] prmBC00045 ;
				prmBC00045 = new Object[] {
				new Object[] {"@SysParId",SqlDbType.NChar,30,0}
				} ;
				Object[] prmBC00043 ;
				prmBC00043 = new Object[] {
				new Object[] {"@SysParId",SqlDbType.NChar,30,0}
				} ;
				Object[] prmBC00042 ;
				prmBC00042 = new Object[] {
				new Object[] {"@SysParId",SqlDbType.NChar,30,0}
				} ;
				Object[] prmBC00046 ;
				prmBC00046 = new Object[] {
				new Object[] {"@SysParId",SqlDbType.NChar,30,0} ,
				new Object[] {"@SysParVal",SqlDbType.NChar,254,0}
				} ;
				// The value comes before the key here, matching the UPDATE text, so for cursor 5
				// the caller passes the value in parms[0] and the key in parms[1].
				Object[] prmBC00047 ;
				prmBC00047 = new Object[] {
				new Object[] {"@SysParVal",SqlDbType.NChar,254,0} ,
				new Object[] {"@SysParId",SqlDbType.NChar,30,0}
				} ;
				Object[] prmBC00048 ;
				prmBC00048 = new Object[] {
				new Object[] {"@SysParId",SqlDbType.NChar,30,0}
				} ;
				Object[] prmBC00049 ;
				prmBC00049 = new Object[] {
				new Object[] {"@SysParId",SqlDbType.NChar,30,0}
				} ;
				 // In SQL Server, UPDLOCK in def[0] holds an update lock on the read row until the
				 // transaction ends, while def[1] reads with NOLOCK and takes no such lock.
				 def = new GeneXus.Data.NTier.ADO.CursorDef[] {
					 new GeneXus.Data.NTier.ADO.CursorDef("BC00042", "SELECT [SysParId], [SysParVal] FROM [SysPar] WITH (UPDLOCK) WHERE [SysParId] = @SysParId ", true, GxErrorMask.GX_NOMASK, false, this,prmBC00042,1,0,true,false )
			,new GeneXus.Data.NTier.ADO.CursorDef("BC00043", "SELECT [SysParId], [SysParVal] FROM [SysPar] WITH (NOLOCK) WHERE [SysParId] = @SysParId ", true, GxErrorMask.GX_NOMASK, false, this,prmBC00043,1,0,true,false )
			,new GeneXus.Data.NTier.ADO.CursorDef("BC00044", "SELECT TM1.[SysParId], TM1.[SysParVal] FROM [SysPar] TM1 WITH (NOLOCK) WHERE TM1.[SysParId] = @SysParId ORDER BY TM1.[SysParId]  OPTION (FAST 100)", true, GxErrorMask.GX_NOMASK, false, this,prmBC00044,100,0,true,false )
			,new GeneXus.Data.NTier.ADO.CursorDef("BC00045", "SELECT [SysParId] FROM [SysPar] WITH (NOLOCK) WHERE [SysParId] = @SysParId  OPTION (FAST 1)", true, GxErrorMask.GX_NOMASK, false, this,prmBC00045,1,0,true,false )
			,new GeneXus.Data.NTier.ADO.CursorDef("BC00046", "INSERT INTO [SysPar]([SysParId], [SysParVal]) VALUES(@SysParId, @SysParVal)", GxErrorMask.GX_NOMASK,prmBC00046)
			,new GeneXus.Data.NTier.ADO.CursorDef("BC00047", "UPDATE [SysPar] SET [SysParVal]=@SysParVal  WHERE [SysParId] = @SysParId", GxErrorMask.GX_NOMASK,prmBC00047)
			,new GeneXus.Data.NTier.ADO.CursorDef("BC00048", "DELETE FROM [SysPar]  WHERE [SysParId] = @SysParId", GxErrorMask.GX_NOMASK,prmBC00048)
			,new GeneXus.Data.NTier.ADO.CursorDef("BC00049", "SELECT TM1.[SysParId], TM1.[SysParVal] FROM [SysPar] TM1 WITH (NOLOCK) WHERE TM1.[SysParId] = @SysParId ORDER BY TM1.[SysParId]  OPTION (FAST 100)", true, GxErrorMask.GX_NOMASK, false, this,prmBC00049,100,0,true,false )
			};
			}
		}

		/// <summary>
		/// Strings are read at the declared column widths of 30 and 254, so they come back at those
		/// fixed lengths.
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
					return;
				case 1 :
					((string[]) buf[0])[0] = rslt.getString(1, 30);
					((string[]) buf[1])[0] = rslt.getString(2, 254);
					return;
				case 2 :
					((string[]) buf[0])[0] = rslt.getString(1, 30);
					((string[]) buf[1])[0] = rslt.getString(2, 254);
					return;
				// Cursor 3 selects only SysParId and so fills only buf[0].
				case 3 :
					((string[]) buf[0])[0] = rslt.getString(1, 30);
					return;
				case 7 :
					((string[]) buf[0])[0] = rslt.getString(1, 30);
					((string[]) buf[1])[0] = rslt.getString(2, 254);
					return;
			}
		}

		public void setParameters( int cursor ,
                                             IFieldSetter stmt ,
                                             Object[] parms )
		{
			// Parameters bind by position in the order of each cursor's prm list; for cursor 4
			// that order is key then value, and for cursor 5 it is value then key.
			switch ( cursor )
			{
				case 0 :
					stmt.SetParameter(1, (string)parms[0]);
					return;
				case 1 :
					stmt.SetParameter(1, (string)parms[0]);
					return;
				case 2 :
					stmt.SetParameter(1, (string)parms[0]);
					return;
				case 3 :
					stmt.SetParameter(1, (string)parms[0]);
					return;
				case 4 :
					stmt.SetParameter(1, (string)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
				case 5 :
					stmt.SetParameter(1, (string)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
				case 6 :
					stmt.SetParameter(1, (string)parms[0]);
					return;
				case 7 :
					stmt.SetParameter(1, (string)parms[0]);
					return;
			}
		}

	}

}
