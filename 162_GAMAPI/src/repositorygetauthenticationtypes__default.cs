/*
 * Defines the one cursor that lists the enabled authentication types of a repository, reading with
 * NOLOCK and filtering by repository id. getCursors builds the cursor from the shared definition.
 * setParameters binds the repository id, and getResults copies each row's four columns plus a null
 * flag into the caller's one-element buffers.
 */
using System.Data;
using System.Data.SqlClient;
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GAM.API
{
	public class repositorygetauthenticationtypes__default : GeneXus.Data.NTier.DataStoreHelperBase, IDataStoreHelper
	{
	 public ICursor[] getCursors()
	 {
		 cursorDefinitions();
		 Cursor[] cursors = new Cursor[1];
		 cursors[0] = new ForEachCursor(def[0]);
		 return cursors;
	}

	public void getResults( int cursor ,
			 IFieldGetter rslt ,
			 Object[] buf )
	{
		switch ( cursor )
		{
			// The buffer order is enabled flag, repository id, name up to 60 characters,
			// description up to 120 characters, then whether the description was null.
			case 0 :
			((bool[]) buf[0])[0] = rslt.getBool(1);
			((int[]) buf[1])[0] = rslt.getInt(2);
			((string[]) buf[2])[0] = rslt.getString(3, 60);
			((string[]) buf[3])[0] = rslt.getString(4, 120);
			((bool[]) buf[4])[0] = rslt.wasNull(4);
			return ;
		}
	}

	public void setParameters( int cursor ,
				IFieldSetter stmt ,
				Object[] parms )
	{
		switch ( cursor )
		{
			case 0 :
			stmt.SetParameter(1, (int)parms[0]);
			return;
		}
	}

	private static CursorDef[] def;
	private void cursorDefinitions( )
	{
		// The definition array is static, so it is built on first use and then shared by all
		// instances.
		if ( def == null )
		 {
		  Object[] prmP00142;
		  prmP00142 = new Object[] {
		  new Object[] {"@AV12CacheRepository__Id",SqlDbType.Int,9,0}
		  };
		  def= new CursorDef[] {
		      new CursorDef("P00142", "SELECT [RepAutTypeIsEna], [RepId], [RepAutTypeName], [RepAutTypeDsc] FROM [RepAutType] WITH (NOLOCK) WHERE ([RepId] = @AV12CacheRepository__Id) AND ([RepAutTypeIsEna] = 1) ORDER BY [RepId] ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00142,100, 0, false,false )
		  };
		 }
	}
	}
}
