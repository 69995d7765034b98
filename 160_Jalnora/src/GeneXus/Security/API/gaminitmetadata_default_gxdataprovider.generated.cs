/*
 * Defines the single read cursor used by gaminitmetadata's default provider. It selects the
 * GAMVersion row's id and value from gam.SysPar and copies them into the caller's buffers.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API
{
	public class gaminitmetadata__default : DataStoreHelperBase, IDataStoreHelper
	{
		private static CursorDef[] def;
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[]{
			new ForEachCursor(def[0])
			};
		}

		private void cursorDefinitions( )
		{
			// The definitions are static: built on the first getCursors call, then shared by every
			// instance.
			if ( def == null )
			{
				 Object[] prmP00272;
				 prmP00272 = new Object[] {
				 } ;
				 def= new CursorDef[] {
					 new CursorDef("P00272", "SELECT SysParId, SysParVal FROM gam.SysPar WHERE SysParId = ( 'GAMVersion') ORDER BY SysParId ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00272,1, GxCacheFrequency.OFF,false,true )
				 };
			}
		}

		public  void getResults( int cursor ,
                                 IFieldGetter rslt ,
                                 Object[] buf )
		{
          switch ( cursor )
          {
						 // Column 1 is read up to 30 characters and column 2 up to 254, into the
						 // one-element arrays passed as buf.
						 case 0 :
							((String[]) buf[0])[0] = rslt.getString(1, 30);
							((String[]) buf[1])[0] = rslt.getString(2, 254);
                             return;
          }
		}

		public override string getDataStoreName( )
		{
			return "GAM" ;
		}

	}

}
