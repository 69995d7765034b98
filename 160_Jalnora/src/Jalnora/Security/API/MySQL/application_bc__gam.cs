/*
 * Data store helper that defines no cursors: getCursors returns an empty array, the result and
 * parameter callbacks do nothing, and the store is named GAM.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;

namespace Jalnora.Security.API.MySQL
{
	public class application_bc__gam : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors()
		{
			cursorDefinitions();
			return new Cursor[0]{
				};
		}

		private static CursorDef[] def;
		private void cursorDefinitions()
		{
			// The static def is built on the first call only and then shared by all instances.
			if ( def == null)
			{
				 def = new CursorDef[0] ;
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
