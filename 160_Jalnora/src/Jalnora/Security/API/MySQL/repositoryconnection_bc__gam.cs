/*
 * Supplies a data-store helper for the "GAM" store that defines no cursors, so it returns an empty
 * cursor array and binds or reads nothing.
 */
using System;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace Jalnora.Security.API.MySQL
{
	public class repositoryconnection_bc__gam : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		private static CursorDef[] def;
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[]{
			};
		}

		private void cursorDefinitions( )
		{
			// The static array is built once and shared by all instances, and it stays empty.
			if ( def == null )
			{
				def = new CursorDef[] {
				};
			}
		}

		public  void getResults( int cursor ,
                                 IFieldGetter rslt ,
                                 Object[] buf )
		{
		}

		public  void setParameters( int cursor ,
                                    IFieldSetter stmt ,
                                    Object[] parms )
		{
		}

		public string getDataStoreName( )
		{
			// Identifies which data store this helper serves.
			return "GAM";
		}

	}
}
