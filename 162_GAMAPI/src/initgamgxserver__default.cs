/*
 * Defines one update cursor that writes a repository's RepDefRoleId, with the value or NULL chosen
 * by a flag passed in the parameters. The cursor returns no rows, so getResults does nothing.
 */
using System;
using System.Data;
using GeneXus;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
namespace GAM.API
{
	public class initgamgxserver__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
					 new UpdateCursor(def[0])
			};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 Object[] prmP002R2;
				 prmP002R2 = new Object[] {
				 new Object[] {"@RepDefRoleId",SqlDbType.Decimal,12,0} ,
				 new Object[] {"@AV9RepositoryNewOut__Id",SqlDbType.SmallInt,4,0}
				 };
				 def = new CursorDef[] {
					 new CursorDef("P002R2", "UPDATE [Repository] SET [RepDefRoleId]=@RepDefRoleId  WHERE [RepId] = @AV9RepositoryNewOut__Id", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP002R2)
				 };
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
			switch ( cursor )
			{
				case 0 :
					// parms[0] is a null flag. When it is true, column 1 is written as NULL and
					// parms[1] is ignored.
					if ( (bool)parms[0] )
					{
						stmt.setNull( 1 , SqlDbType.Decimal );
					}
					else
					{
						stmt.SetParameter( 1 , (long)parms[1]);
					}
					// The repository id is bound as a short to match the SmallInt parameter.
					stmt.SetParameter( 2 , (short)parms[2]);
					return;
			}
		}

	}

}
