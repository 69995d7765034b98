/*
 * Supplies an empty cursor set for the data store named "GAM": getCursors first ensures the shared
 * definition array exists, then returns no cursors, and the result and parameter hooks do nothing.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
namespace Jalnora.Security.API.MySQL
{
	public class apppermission_bc__gam : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		static GeneXus.Data.NTier.ADO.CursorDef[] def;
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new GeneXus.Data.NTier.ADO.Cursor[] {  };
		}
		private void cursorDefinitions( )
		{
			// The static array is built only on the first call and reused by every instance
			// afterward.
			if ( def == null )
			{
				def = new GeneXus.Data.NTier.ADO.CursorDef[]{  };
			}
		}
		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
		}
		public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
		{
		}
		public string getDataStoreName( )
		{
			return "GAM";
		}
	}
}
