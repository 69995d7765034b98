/*
 * Defines and binds the single user query of getallusers, and copies its thirteen columns into the
 * caller's buffers in select order.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GAM.API
{
	/// <summary>The statement of getallusers: the users of a name space, by the filter (a blank value matches all).</summary>
	public class getallusers__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {new ForEachCursor(def[0])};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// Built once into the static def and shared by every later instance.
			if ( def == null )
			{
				// WITH (NOLOCK) reads without shared locks, so a row being changed by another
				// transaction can be seen in its uncommitted state.
				def = new CursorDef[] {
					new CursorDef("P_GAU1", "SELECT [UserId], [UserGUID], [UserNameSpace], [UserAutTypeName], [UserName], [UserEMail], [UserFirstName], [UserLastName], [UserPwd], [UserIsAct], [UserIsBlk], [UserIsDlt], [UserDateLastChgPwd] FROM [User] WITH (NOLOCK) WHERE [UserNameSpace] = ? and (? = '' or [UserAutTypeName] = ?) and (? = '' or [UserName] = ?) and [UserIsDlt] = ? ORDER BY [UserName]", true, GxErrorMask.GX_NOMASK, false, this, 100, 0, false)
				};
			}
		}

		/// <summary>
		/// The first nine columns map one to one. Columns 10 to 12 are read as bool into buf[9] to
		/// buf[11], and column 13 is read as a date into buf[12].
		/// </summary>
		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			((long[]) buf[0])[0] = rslt.getLong(1);
			((string[]) buf[1])[0] = rslt.getVarchar(2);
			((string[]) buf[2])[0] = rslt.getVarchar(3);
			((string[]) buf[3])[0] = rslt.getVarchar(4);
			((string[]) buf[4])[0] = rslt.getVarchar(5);
			((string[]) buf[5])[0] = rslt.getVarchar(6);
			((string[]) buf[6])[0] = rslt.getVarchar(7);
			((string[]) buf[7])[0] = rslt.getVarchar(8);
			((string[]) buf[8])[0] = rslt.getVarchar(9);
			((bool[]) buf[9])[0] = rslt.getBool(10);
			((bool[]) buf[10])[0] = rslt.getBool(11);
			((bool[]) buf[11])[0] = rslt.getBool(12);
			((DateTime[]) buf[12])[0] = rslt.getGXDateTime(13);
		}

		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			// Parameters 2 and 3 both carry the authentication type and parameters 4 and 5 both
			// carry the name; the sixth is the deleted flag as a bool.
			stmt.SetParameter(1, (string)parms[0]);
			stmt.SetParameter(2, (string)parms[1]);
			stmt.SetParameter(3, (string)parms[2]);
			stmt.SetParameter(4, (string)parms[3]);
			stmt.SetParameter(5, (string)parms[4]);
			stmt.SetParameter(6, (bool)parms[5]);
		}
	}
}
