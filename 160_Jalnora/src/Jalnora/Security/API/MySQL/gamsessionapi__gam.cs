/*
 * Describes a data store named "GAM" that has no cursors: getCursors fills a shared static
 * definition array once and returns an empty cursor list, so the result and parameter callbacks
 * have nothing to handle.
 */
using System;
using GeneXus.Data.NTier;
namespace Jalnora.Security.API.MySQL
{
	public class gamsessionapi__gam : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		/// <summary>
		/// Static and shared by every instance; it stays null until the first getCursors call.
		/// </summary>
		static GeneXus.Data.NTier.ADO.CursorDef[] def;
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new ICursor[]{};
		}

		private static void cursorDefinitions( )
		{
			if ( def == null )
			{
				def = new GeneXus.Data.NTier.ADO.CursorDef[]{};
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
			return "GAM" ;
		}

	}

}
