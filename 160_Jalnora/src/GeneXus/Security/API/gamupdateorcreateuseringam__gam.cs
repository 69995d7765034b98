/*
 * A cursor helper for the same "GAM" data store that defines no statements: getCursors returns an
 * empty array, and getResults does nothing for any cursor number from 0 to 6.
 */
using System;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;

namespace GeneXus.Security.API
{
	public class gamupdateorcreateuseringam__gam : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors()
		{
			cursorDefinitions();
			return new Cursor[]{ };
		}

		private static CursorDef[] def;
		private void cursorDefinitions()
		{
			if ( def == null )
			{
				// The array is empty but not null, so the build runs only once.
				def = new CursorDef[] {
				  };
			}
		}

		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
			switch ( cursor )
			{
				case 0 :
				break;
				case 1 :
				break;
				case 2 :
				break;
				case 3 :
				break;
				case 4 :
				break;
				case 5 :
				break;
				case 6 :
				break;
			}
		}

		override public string getDataStoreName()
		{
			return "GAM";
		}

	}

}
