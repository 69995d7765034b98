/*
 * Implements the GeneXus data store helper contract without defining any cursors: getCursors
 * returns an empty array, the result and parameter hooks do nothing, and the store reports its
 * name as GAM.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;

namespace Jalnora.Security.API.MySQL
{
	public class appmenuoption_bc__gam : GeneXus.Data.NTier.DataStoreHelperBase , GeneXus.Data.NTier.IDataStoreHelper
	{
		#region Cursors

		private static GeneXus.Data.NTier.ADO.CursorDef[] def;

		public GeneXus.Data.NTier.ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new GeneXus.Data.NTier.ADO.Cursor[] {};
		}

		private void cursorDefinitions()
		{
			// Because def is static, the empty definition array is built on the first call and
			// then shared by all instances.
			if ( def == null )
			{
				def = new GeneXus.Data.NTier.ADO.CursorDef[] {};
			}
		}
		#endregion
		#region Getting results

		public void getResults( int cursor ,
                                GeneXus.Data.NTier.IFieldGetter rslt ,
                                Object[] buf )
		{
		}
		#endregion
		#region Setting parameters

		public void setParameters( int cursor ,
                                   GeneXus.Data.NTier.IFieldSetter stmt ,
                                   Object[] parms )
		{
		}
		#endregion

		public string getDataStoreName()
		{
			return "GAM";
		}

	}
}
