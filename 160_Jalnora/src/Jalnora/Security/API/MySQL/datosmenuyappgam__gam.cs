using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The GAM data store's helper of datosmenuyappgam: it defines no cursors (the procedure's statements are in datosmenuyappgam__default).</summary>
	public class datosmenuyappgam__gam : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			return new Cursor[0];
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

		public override string getDataStoreName( )
		{
			return "GAM";
		}
	}
}
