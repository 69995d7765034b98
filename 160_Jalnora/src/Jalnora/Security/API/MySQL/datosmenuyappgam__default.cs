using System;
using System.Data;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// The statement of datosmenuyappgam: 0 inserts the application's property row (repository, application, property id, token,
	/// the value's null flag and the value), the main menu id of the GAM application.
	/// </summary>
	public class datosmenuyappgam__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {new UpdateCursor(def[0])};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				def = new CursorDef[] {
					new CursorDef("P00DM2", "INSERT INTO `ApplicationProp`(`RepId`, `AppId`, `AppPropId`, `AppPropToken`, `AppPropValue`) VALUES(?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK)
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
			stmt.SetParameter(1, (int)parms[0]);
			stmt.SetParameter(2, (long)parms[1]);
			stmt.SetParameter(3, (string)parms[2]);
			stmt.SetParameter(4, (string)parms[3]);
			if ( (bool)parms[4] )
			{
				stmt.setNull( 5 , SqlDbType.VarChar );
			}
			else
			{
				stmt.SetParameter(5, (string)parms[5]);
			}
		}
	}
}
