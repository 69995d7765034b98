/*
 * Builds and runs the one statement of getallroleapptypeprm: role permissions on application types
 * in a repository, joined to the permission names and sorted by repository, role, application type
 * and permission. conditional_P003D2 assembles the WHERE clause per call from the constraint array
 * that getDynamicStatement feeds it. It returns the text together with a flag per optional
 * parameter, and setParameters reads those flags to bind only the parameters that made it into the
 * text.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The statement of getallroleapptypeprm: the permissions of the repository's roles on
	/// application types, with the filter's role, application type and permission type when given.
	/// </summary>
	public class getallroleapptypeprm__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>The statement text for the filter values given; unset ones take no parameter.</summary>
		protected Object[] conditional_P003D2( IGxContext context ,
		                                       long AV12RoleAppTypePrmFilter_gxTpr_Roleid ,
		                                       long AV12RoleAppTypePrmFilter_gxTpr_Applicationtypeid ,
		                                       string AV12RoleAppTypePrmFilter_gxTpr_Permissiontype ,
		                                       long A2RoleId ,
		                                       long A328AppTypeId ,
		                                       string A481RoleAppTypePrmType ,
		                                       int AV9CacheRepository_gxTpr_Id ,
		                                       int A1RepId )
		{
			// Slot 0 of the flags, for the repository id, is never set and so always stays 0,
			// which keeps that condition in every text. A flag of 1 marks a filter that was left
			// out.
			short[] GXv_int1 = new short[4];
			string scmdbuf = "SELECT T1.[RoleAppTypePrmType], T1.[AppTypeId], T1.[RoleId], T1.[RepId], T1.[AppTypePrmId], T1.[RoleAppTypePrmInh], T2.[AppTypePrmName], T1.[RoleAppTypePrmCreDate], T1.[RoleAppTypePrmCreUser], T1.[RoleAppTypePrmUpdDate], T1.[RoleAppTypePrmUpdUser] FROM ([RoleAppTypePrm] T1 INNER JOIN [AppTypePermission] T2 ON T2.[RepId] = T1.[RepId] AND T2.[AppTypeId] = T1.[AppTypeId] AND T2.[AppTypePrmId] = T1.[AppTypePrmId]) WHERE (T1.[RepId] = @AV9CacheRepository__Id)";
			// A role id or application type id of 0 means no filter on that column.
			if ( ! (0==AV12RoleAppTypePrmFilter_gxTpr_Roleid) )
			{
				scmdbuf = scmdbuf + " and (T1.[RoleId] = @AV12RoleAppTypePrmFilter__Roleid)";
			}
			else
			{
				GXv_int1[1] = 1;
			}
			if ( ! (0==AV12RoleAppTypePrmFilter_gxTpr_Applicationtypeid) )
			{
				scmdbuf = scmdbuf + " and (T1.[AppTypeId] = @AV12RoleAppTypePrmFilter__Applicationtypeid)";
			}
			else
			{
				GXv_int1[2] = 1;
			}
			// A permission type that is empty, or holds only trailing spaces before RTrim, counts
			// as unset.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV12RoleAppTypePrmFilter_gxTpr_Permissiontype)) )
			{
				scmdbuf = scmdbuf + " and (T1.[RoleAppTypePrmType] = @AV12RoleAppTypePrmFilter__Permissiontype)";
			}
			else
			{
				GXv_int1[3] = 1;
			}
			scmdbuf = scmdbuf + " ORDER BY T1.[RepId], T1.[RoleId], T1.[AppTypeId], T1.[AppTypePrmId]";
			return new Object[] {scmdbuf, GXv_int1};
		}

		public override Object[] getDynamicStatement( int cursor ,
		                                              IGxContext context ,
		                                              Object[] dynConstraints )
		{
			// The eight constraints are unboxed in order with exact types, so the caller must pass
			// long, long, string, long, long, string, int, int.
			return conditional_P003D2(context, (long)dynConstraints[0], (long)dynConstraints[1], (string)dynConstraints[2], (long)dynConstraints[3], (long)dynConstraints[4], (string)dynConstraints[5], (int)dynConstraints[6], (int)dynConstraints[7]);
		}

		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {new ForEachCursor(def[0])};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				// Lists every parameter the text can hold, in the order conditional_P003D2 appends
				// them; the permission type is a one-character Char.
				Object[] prmP003D2 = new Object[] {
					new ParDef("@AV9CacheRepository__Id",GXType.Int32,9,0),
					new ParDef("@AV12RoleAppTypePrmFilter__Roleid",GXType.Int64,12,0),
					new ParDef("@AV12RoleAppTypePrmFilter__Applicationtypeid",GXType.Int64,12,0),
					new ParDef("@AV12RoleAppTypePrmFilter__Permissiontype",GXType.Char,1,0)
				};
				def = new CursorDef[] {
					new CursorDef("P003D2", "scmdbuf", true, GxErrorMask.GX_NOMASK, false, this, prmP003D2, 100, 0, false)
				};
			}
		}

		/// <summary>
		/// Maps the eleven selected columns into fifteen buffer slots: starting at buf[7], each of
		/// the four audit columns gets a value slot followed by a wasNull flag.
		/// </summary>
		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			((string[]) buf[0])[0] = rslt.getVarchar(1);
			((long[]) buf[1])[0] = rslt.getLong(2);
			((long[]) buf[2])[0] = rslt.getLong(3);
			((int[]) buf[3])[0] = rslt.getInt(4);
			((long[]) buf[4])[0] = rslt.getLong(5);
			((bool[]) buf[5])[0] = rslt.getBool(6);
			((string[]) buf[6])[0] = rslt.getVarchar(7);
			((DateTime[]) buf[7])[0] = rslt.getGXDateTime(8);
			((bool[]) buf[8])[0] = rslt.wasNull(8);
			((string[]) buf[9])[0] = rslt.getVarchar(9);
			((bool[]) buf[10])[0] = rslt.wasNull(9);
			((DateTime[]) buf[11])[0] = rslt.getGXDateTime(10);
			((bool[]) buf[12])[0] = rslt.wasNull(10);
			((string[]) buf[13])[0] = rslt.getVarchar(11);
			((bool[]) buf[14])[0] = rslt.wasNull(11);
		}

		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			// Example: role id 0, application type 5 and a blank permission type give flags
			// {0,1,0,1}. So parms[4] binds as parameter 1 and parms[6] as parameter 2, matching
			// the two conditions in the text.
			short sIdx = 0;
			// parms[0..3] flag the filters that the statement leaves out (1), parms[4..7] are the
			// values: only the used ones are bound, in order.
			if ( (short)parms[0] == 0 )
			{
				sIdx = (short)(sIdx+1);
				stmt.SetParameter(sIdx, (int)parms[4]);
			}
			if ( (short)parms[1] == 0 )
			{
				sIdx = (short)(sIdx+1);
				stmt.SetParameter(sIdx, (long)parms[5]);
			}
			if ( (short)parms[2] == 0 )
			{
				sIdx = (short)(sIdx+1);
				stmt.SetParameter(sIdx, (long)parms[6]);
			}
			if ( (short)parms[3] == 0 )
			{
				sIdx = (short)(sIdx+1);
				stmt.SetParameter(sIdx, (string)parms[7]);
			}
		}
	}
}
