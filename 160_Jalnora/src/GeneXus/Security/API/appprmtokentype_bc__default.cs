/*
 * Maps the SQL used to read and write token types, their per-language texts and their named
 * elements in the gam schema, plus existence checks against Application, AppPermission and
 * AppRole. getCursors builds the shared statement table once through cursorDefinitions, then wraps
 * each entry in a read cursor or a write cursor at the same index. getResults later copies the
 * current row of a read cursor into the caller's one-element arrays, choosing the layout by that
 * same index. The index therefore ties together three places: the def array, the cursor array and
 * the switch cases, and all three must change together. Each parameter list follows the order its
 * placeholders appear in the SQL text.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
namespace GeneXus.Security.API
{
/// <summary>
/// Supplies the GAM datastore with a fixed table of statements for one business component, and
/// decodes rows for the reading statements.
/// </summary>
public class appprmtokentype_bc__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
{
	/// <summary>
	/// Statement definitions shared by every instance of this helper, filled on the first call to
	/// cursorDefinitions and reused afterwards; element i is named BC001I(i+2), so def[0] is
	/// BC001I2 and def[27] is BC001I29.
	/// </summary>
	private static GeneXus.Data.NTier.ADO.CursorDef[] def;
	/// <summary>
	/// Returns a fresh cursor array on each call, but every cursor wraps the same shared
	/// definition, so callers get their own cursor objects over one static set of SQL.
	/// </summary>
	public GeneXus.Data.NTier.ICursor[] getCursors( )
	{
		// Must run first because the loop below indexes def directly; on a first call def would
		// still be null without it.
		cursorDefinitions();
		// Length 28 matches the 28 definitions, so cursor i always wraps def[i] and an
		// out-of-range cursor number fails here as well as in def.
		GeneXus.Data.NTier.ADO.Cursor[] cursors = new GeneXus.Data.NTier.ADO.Cursor[28];
		// Indices 0 to 5 pair a row-locking read with a plain read of the same key: 0/1 for
		// elements, 2/3 for language rows, 4/5 for token types.
		cursors[0] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[0]);
		cursors[1] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[1]);
		cursors[2] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[2]);
		cursors[3] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[3]);
		cursors[4] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[4]);
		cursors[5] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[5]);
		// Index 6 only checks that the owning application row exists for the given RepId and
		// AppId.
		cursors[6] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[6]);
		// Indices 7 and 8 read a token type: 7 returns all columns, 8 returns only the key, which
		// is enough to test existence.
		cursors[7] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[7]);
		cursors[8] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[8]);
		// Indices 9, 10 and 11 insert, update and delete a token type row; as write cursors they
		// have no case in getResults.
		cursors[9] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[9]);
		cursors[10] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[10]);
		cursors[11] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[11]);
		// Indices 12 and 13 look for AppPermission and AppRole rows that point at the token type,
		// so a caller can find references before deleting it.
		cursors[12] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[12]);
		cursors[13] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[13]);
		// Index 14 re-reads a token type with the same SQL as index 7; indices 15 and 16 read one
		// language row in full or by key only.
		cursors[14] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[14]);
		cursors[15] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[15]);
		cursors[16] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[16]);
		// Indices 17, 18 and 19 insert, update and delete one language row of a token type.
		cursors[17] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[17]);
		cursors[18] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[18]);
		cursors[19] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[19]);
		// Index 20 lists every language row of one token type in key order; indices 21 and 22 read
		// one element in full or by key only.
		cursors[20] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[20]);
		cursors[21] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[21]);
		cursors[22] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[22]);
		// Indices 23, 24 and 25 insert, update and delete one element row of a token type.
		cursors[23] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[23]);
		cursors[24] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[24]);
		cursors[25] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[25]);
		// Index 26 lists every element of one token type ordered by element name; index 27 repeats
		// the application existence check of index 6.
		cursors[26] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[26]);
		cursors[27] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[27]);
		return cursors;
	}

	/// <summary>
	/// Builds the shared parameter lists and statement table; the work is done only while def is
	/// still null.
	/// </summary>
	private void cursorDefinitions( )
	{
		// After the first complete run def is non-null, so later calls skip the whole build and
		// keep the existing table.
		if ( def == null )
		 {
			 // Full key of an element row: repository, application, token type GUID and element
			 // name, in the order of the WHERE clause.
			 Object[] prmBC001I2;
			 prmBC001I2 = new Object[] {
			new ParDef("RepId",GXType.Int32,9,0) ,
			new ParDef("AppId",GXType.Int64,12,0) ,
			new ParDef("AppPrmTokenTypeGUID",GXType.Char,40,0){Nullable=true} ,
			new ParDef("AppPrmTokenEleName",GXType.Char,60,0)
			} ;
			// Same key as the locking variant above, used by the plain read.
			Object[] prmBC001I3;
			prmBC001I3 = new Object[] {
			new ParDef("RepId",GXType.Int32,9,0) ,
			new ParDef("AppId",GXType.Int64,12,0) ,
			new ParDef("AppPrmTokenTypeGUID",GXType.Char,40,0){Nullable=true} ,
			new ParDef("AppPrmTokenEleName",GXType.Char,60,0)
			} ;
			// Full key of a language row; the language id is a three-character code placed after
			// the GUID.
			Object[] prmBC001I4;
			prmBC001I4 = new Object[] {
			new ParDef("RepId",GXType.Int32,9,0) ,
			new ParDef("AppId",GXType.Int64,12,0) ,
			new ParDef("AppPrmTokenTypeGUID",GXType.Char,40,0){Nullable=true} ,
			new ParDef("AppPrmTokenTypeLngId",GXType.Char,3,0)
			} ;
			// Same language key for the non-locking read.
			Object[] prmBC001I5;
			prmBC001I5 = new Object[] {
			new ParDef("RepId",GXType.Int32,9,0) ,
			new ParDef("AppId",GXType.Int64,12,0) ,
			new ParDef("AppPrmTokenTypeGUID",GXType.Char,40,0){Nullable=true} ,
			new ParDef("AppPrmTokenTypeLngId",GXType.Char,3,0)
			} ;
			// Token type key of three values; the GUID is declared nullable, while RepId and AppId
			// are not.
			Object[] prmBC001I6;
			prmBC001I6 = new Object[] {
			new ParDef("RepId",GXType.Int32,9,0) ,
			new ParDef("AppId",GXType.Int64,12,0) ,
			new ParDef("AppPrmTokenTypeGUID",GXType.Char,40,0){Nullable=true}
			} ;
			// Same key for the plain token type read.
			Object[] prmBC001I7;
			prmBC001I7 = new Object[] {
			new ParDef("RepId",GXType.Int32,9,0) ,
			new ParDef("AppId",GXType.Int64,12,0) ,
			new ParDef("AppPrmTokenTypeGUID",GXType.Char,40,0){Nullable=true}
			} ;
			// Two values only, since the Application lookup filters on RepId and AppId.
			Object[] prmBC001I8;
			prmBC001I8 = new Object[] {
			new ParDef("RepId",GXType.Int32,9,0) ,
			new ParDef("AppId",GXType.Int64,12,0)
			} ;
			// Used by the full token type read; the GUID placeholder is wrapped in parentheses in
			// the SQL, but the binding is the same three values.
			Object[] prmBC001I9;
			prmBC001I9 = new Object[] {
			new ParDef("RepId",GXType.Int32,9,0) ,
			new ParDef("AppId",GXType.Int64,12,0) ,
			new ParDef("AppPrmTokenTypeGUID",GXType.Char,40,0){Nullable=true}
			} ;
			// Key-only existence check of a token type.
			Object[] prmBC001I10;
			prmBC001I10 = new Object[] {
			new ParDef("RepId",GXType.Int32,9,0) ,
			new ParDef("AppId",GXType.Int64,12,0) ,
			new ParDef("AppPrmTokenTypeGUID",GXType.Char,40,0){Nullable=true}
			} ;
			// Insert values in VALUES-list order: GUID first, then the descriptive and audit
			// columns, then RepId and AppId last; reordering entries would pair values with the
			// wrong columns.
			Object[] prmBC001I11;
			prmBC001I11 = new Object[] {
			new ParDef("AppPrmTokenTypeGUID",GXType.Char,40,0){Nullable=true} ,
			new ParDef("AppPrmTokenTypeName",GXType.Char,254,0) ,
			new ParDef("AppPrmTokenTypeDsc",GXType.Char,254,0){Nullable=true} ,
			new ParDef("AppPrmTokenTypeCreDate",GXType.DateTime,8,5){Nullable=true} ,
			new ParDef("AppPrmTokenTypeCreUser",GXType.VarChar,250,60){Nullable=true} ,
			new ParDef("AppPrmTokenTypeUpdDate",GXType.DateTime,8,5){Nullable=true} ,
			new ParDef("AppPrmTokenTypeUpdUser",GXType.VarChar,250,60){Nullable=true} ,
			new ParDef("RepId",GXType.Int32,9,0) ,
			new ParDef("AppId",GXType.Int64,12,0)
			} ;
			// SET columns come first and the three key values last, because the WHERE clause
			// follows the SET list in the SQL text; the GUID is therefore the final entry, not the
			// first.
			Object[] prmBC001I12;
			prmBC001I12 = new Object[] {
			new ParDef("AppPrmTokenTypeName",GXType.Char,254,0) ,
			new ParDef("AppPrmTokenTypeDsc",GXType.Char,254,0){Nullable=true} ,
			new ParDef("AppPrmTokenTypeCreDate",GXType.DateTime,8,5){Nullable=true} ,
			new ParDef("AppPrmTokenTypeCreUser",GXType.VarChar,250,60){Nullable=true} ,
			new ParDef("AppPrmTokenTypeUpdDate",GXType.DateTime,8,5){Nullable=true} ,
			new ParDef("AppPrmTokenTypeUpdUser",GXType.VarChar,250,60){Nullable=true} ,
			new ParDef("RepId",GXType.Int32,9,0) ,
			new ParDef("AppId",GXType.Int64,12,0) ,
			new ParDef("AppPrmTokenTypeGUID",GXType.Char,40,0){Nullable=true}
			} ;
			// Key of the token type row to delete.
			Object[] prmBC001I13;
			prmBC001I13 = new Object[] {
			new ParDef("RepId",GXType.Int32,9,0) ,
			new ParDef("AppId",GXType.Int64,12,0) ,
			new ParDef("AppPrmTokenTypeGUID",GXType.Char,40,0){Nullable=true}
			} ;
			// Key used to search AppPermission rows that carry this token type GUID.
			Object[] prmBC001I14;
			prmBC001I14 = new Object[] {
			new ParDef("RepId",GXType.Int32,9,0) ,
			new ParDef("AppId",GXType.Int64,12,0) ,
			new ParDef("AppPrmTokenTypeGUID",GXType.Char,40,0){Nullable=true}
			} ;
			// Same three values for AppRole, where the SQL compares them with AppRoleAppId and
			// AppRoleTokenTypeGUID.
			Object[] prmBC001I15;
			prmBC001I15 = new Object[] {
			new ParDef("RepId",GXType.Int32,9,0) ,
			new ParDef("AppId",GXType.Int64,12,0) ,
			new ParDef("AppPrmTokenTypeGUID",GXType.Char,40,0){Nullable=true}
			} ;
			// Parameters for the second full token type read at index 14.
			Object[] prmBC001I16;
			prmBC001I16 = new Object[] {
			new ParDef("RepId",GXType.Int32,9,0) ,
			new ParDef("AppId",GXType.Int64,12,0) ,
			new ParDef("AppPrmTokenTypeGUID",GXType.Char,40,0){Nullable=true}
			} ;
			// Full language key for the ordered single-row language read.
			Object[] prmBC001I17;
			prmBC001I17 = new Object[] {
			new ParDef("RepId",GXType.Int32,9,0) ,
			new ParDef("AppId",GXType.Int64,12,0) ,
			new ParDef("AppPrmTokenTypeGUID",GXType.Char,40,0){Nullable=true} ,
			new ParDef("AppPrmTokenTypeLngId",GXType.Char,3,0)
			} ;
			// Full language key for the key-only language existence check.
			Object[] prmBC001I18;
			prmBC001I18 = new Object[] {
			new ParDef("RepId",GXType.Int32,9,0) ,
			new ParDef("AppId",GXType.Int64,12,0) ,
			new ParDef("AppPrmTokenTypeGUID",GXType.Char,40,0){Nullable=true} ,
			new ParDef("AppPrmTokenTypeLngId",GXType.Char,3,0)
			} ;
			// Language insert values in column order: GUID, language id, the two texts, then RepId
			// and AppId.
			Object[] prmBC001I19;
			prmBC001I19 = new Object[] {
			new ParDef("AppPrmTokenTypeGUID",GXType.Char,40,0){Nullable=true} ,
			new ParDef("AppPrmTokenTypeLngId",GXType.Char,3,0) ,
			new ParDef("AppPrmTokenTypeNameLng",GXType.Char,254,0) ,
			new ParDef("AppPrmTokenTypeDscLng",GXType.Char,254,0){Nullable=true} ,
			new ParDef("RepId",GXType.Int32,9,0) ,
			new ParDef("AppId",GXType.Int64,12,0)
			} ;
			// Language update: the two texts come first and the four key values after them,
			// matching SET before WHERE.
			Object[] prmBC001I20;
			prmBC001I20 = new Object[] {
			new ParDef("AppPrmTokenTypeNameLng",GXType.Char,254,0) ,
			new ParDef("AppPrmTokenTypeDscLng",GXType.Char,254,0){Nullable=true} ,
			new ParDef("RepId",GXType.Int32,9,0) ,
			new ParDef("AppId",GXType.Int64,12,0) ,
			new ParDef("AppPrmTokenTypeGUID",GXType.Char,40,0){Nullable=true} ,
			new ParDef("AppPrmTokenTypeLngId",GXType.Char,3,0)
			} ;
			// Full key of the language row to delete.
			Object[] prmBC001I21;
			prmBC001I21 = new Object[] {
			new ParDef("RepId",GXType.Int32,9,0) ,
			new ParDef("AppId",GXType.Int64,12,0) ,
			new ParDef("AppPrmTokenTypeGUID",GXType.Char,40,0){Nullable=true} ,
			new ParDef("AppPrmTokenTypeLngId",GXType.Char,3,0)
			} ;
			// Only three values, so the language read at index 20 returns every language of the
			// token type, not one row.
			Object[] prmBC001I22;
			prmBC001I22 = new Object[] {
			new ParDef("RepId",GXType.Int32,9,0) ,
			new ParDef("AppId",GXType.Int64,12,0) ,
			new ParDef("AppPrmTokenTypeGUID",GXType.Char,40,0){Nullable=true}
			} ;
			// Full element key for the ordered single-row element read.
			Object[] prmBC001I23;
			prmBC001I23 = new Object[] {
			new ParDef("RepId",GXType.Int32,9,0) ,
			new ParDef("AppId",GXType.Int64,12,0) ,
			new ParDef("AppPrmTokenTypeGUID",GXType.Char,40,0){Nullable=true} ,
			new ParDef("AppPrmTokenEleName",GXType.Char,60,0)
			} ;
			// Full element key for the key-only element existence check.
			Object[] prmBC001I24;
			prmBC001I24 = new Object[] {
			new ParDef("RepId",GXType.Int32,9,0) ,
			new ParDef("AppId",GXType.Int64,12,0) ,
			new ParDef("AppPrmTokenTypeGUID",GXType.Char,40,0){Nullable=true} ,
			new ParDef("AppPrmTokenEleName",GXType.Char,60,0)
			} ;
			// Element insert in column order: GUID, name, order, description, the two web-service
			// texts, then RepId and AppId.
			Object[] prmBC001I25;
			prmBC001I25 = new Object[] {
			new ParDef("AppPrmTokenTypeGUID",GXType.Char,40,0){Nullable=true} ,
			new ParDef("AppPrmTokenEleName",GXType.Char,60,0) ,
			new ParDef("AppPrmTokenEleOrder",GXType.Int32,9,0) ,
			new ParDef("AppPrmTokenEleDsc",GXType.Char,254,0) ,
			new ParDef("AppPrmTokenEleWSHost",GXType.Char,254,0) ,
			new ParDef("AppPrmTokenELWSName",GXType.Char,254,0) ,
			new ParDef("RepId",GXType.Int32,9,0) ,
			new ParDef("AppId",GXType.Int64,12,0)
			} ;
			// Element update sets the four non-key columns first, then binds the four key values
			// used by the WHERE clause.
			Object[] prmBC001I26;
			prmBC001I26 = new Object[] {
			new ParDef("AppPrmTokenEleOrder",GXType.Int32,9,0) ,
			new ParDef("AppPrmTokenEleDsc",GXType.Char,254,0) ,
			new ParDef("AppPrmTokenEleWSHost",GXType.Char,254,0) ,
			new ParDef("AppPrmTokenELWSName",GXType.Char,254,0) ,
			new ParDef("RepId",GXType.Int32,9,0) ,
			new ParDef("AppId",GXType.Int64,12,0) ,
			new ParDef("AppPrmTokenTypeGUID",GXType.Char,40,0){Nullable=true} ,
			new ParDef("AppPrmTokenEleName",GXType.Char,60,0)
			} ;
			// Full key of the element row to delete.
			Object[] prmBC001I27;
			prmBC001I27 = new Object[] {
			new ParDef("RepId",GXType.Int32,9,0) ,
			new ParDef("AppId",GXType.Int64,12,0) ,
			new ParDef("AppPrmTokenTypeGUID",GXType.Char,40,0){Nullable=true} ,
			new ParDef("AppPrmTokenEleName",GXType.Char,60,0)
			} ;
			// Three values, so the element read at index 26 returns all elements of one token
			// type.
			Object[] prmBC001I28;
			prmBC001I28 = new Object[] {
			new ParDef("RepId",GXType.Int32,9,0) ,
			new ParDef("AppId",GXType.Int64,12,0) ,
			new ParDef("AppPrmTokenTypeGUID",GXType.Char,40,0){Nullable=true}
			} ;
			// Same two values as the first Application lookup.
			Object[] prmBC001I29;
			prmBC001I29 = new Object[] {
			new ParDef("RepId",GXType.Int32,9,0) ,
			new ParDef("AppId",GXType.Int64,12,0)
			} ;
			// Reads use the long constructor form; writes use the short form with an error mask
			// and their parameters. Each write runs between SAVEPOINT gxupdate and RELEASE
			// SAVEPOINT gxupdate in one command text. The language and element inserts pass only
			// GX_MASKLOOPLOCK, while every other write also adds GX_NOMASK. The two Application
			// lookups are the only entries with HARDLY_EVER cache frequency, and the AppPermission
			// and AppRole lookups are the only reads whose last flag is true.
			def= new GeneXus.Data.NTier.ADO.CursorDef[] {
				new GeneXus.Data.NTier.ADO.CursorDef("BC001I2", "SELECT AppPrmTokenTypeGUID, AppPrmTokenEleName, AppPrmTokenEleOrder, AppPrmTokenEleDsc, AppPrmTokenEleWSHost, AppPrmTokenELWSName, RepId, AppId FROM gam.AppPrmTokenTypeEle WHERE RepId = :RepId AND AppId = :AppId AND AppPrmTokenTypeGUID = :AppPrmTokenTypeGUID AND AppPrmTokenEleName = :AppPrmTokenEleName  FOR UPDATE OF AppPrmTokenTypeEle", true, GxErrorMask.GX_NOMASK, false, this,prmBC001I2,1, GxCacheFrequency.OFF ,true,false )
				,new GeneXus.Data.NTier.ADO.CursorDef("BC001I3", "SELECT AppPrmTokenTypeGUID, AppPrmTokenEleName, AppPrmTokenEleOrder, AppPrmTokenEleDsc, AppPrmTokenEleWSHost, AppPrmTokenELWSName, RepId, AppId FROM gam.AppPrmTokenTypeEle WHERE RepId = :RepId AND AppId = :AppId AND AppPrmTokenTypeGUID = :AppPrmTokenTypeGUID AND AppPrmTokenEleName = :AppPrmTokenEleName ", true, GxErrorMask.GX_NOMASK, false, this,prmBC001I3,1, GxCacheFrequency.OFF ,true,false )
				,new GeneXus.Data.NTier.ADO.CursorDef("BC001I4", "SELECT AppPrmTokenTypeGUID, AppPrmTokenTypeLngId, AppPrmTokenTypeNameLng, AppPrmTokenTypeDscLng, RepId, AppId FROM gam.AppPrmTokenTypeLng WHERE RepId = :RepId AND AppId = :AppId AND AppPrmTokenTypeGUID = :AppPrmTokenTypeGUID AND AppPrmTokenTypeLngId = :AppPrmTokenTypeLngId  FOR UPDATE OF AppPrmTokenTypeLng", true, GxErrorMask.GX_NOMASK, false, this,prmBC001I4,1, GxCacheFrequency.OFF ,true,false )
				,new GeneXus.Data.NTier.ADO.CursorDef("BC001I5", "SELECT AppPrmTokenTypeGUID, AppPrmTokenTypeLngId, AppPrmTokenTypeNameLng, AppPrmTokenTypeDscLng, RepId, AppId FROM gam.AppPrmTokenTypeLng WHERE RepId = :RepId AND AppId = :AppId AND AppPrmTokenTypeGUID = :AppPrmTokenTypeGUID AND AppPrmTokenTypeLngId = :AppPrmTokenTypeLngId ", true, GxErrorMask.GX_NOMASK, false, this,prmBC001I5,1, GxCacheFrequency.OFF ,true,false )
				,new GeneXus.Data.NTier.ADO.CursorDef("BC001I6", "SELECT AppPrmTokenTypeGUID, AppPrmTokenTypeName, AppPrmTokenTypeDsc, AppPrmTokenTypeCreDate, AppPrmTokenTypeCreUser, AppPrmTokenTypeUpdDate, AppPrmTokenTypeUpdUser, RepId, AppId FROM gam.AppPrmTokenType WHERE RepId = :RepId AND AppId = :AppId AND AppPrmTokenTypeGUID = :AppPrmTokenTypeGUID  FOR UPDATE OF AppPrmTokenType", true, GxErrorMask.GX_NOMASK, false, this,prmBC001I6,1, GxCacheFrequency.OFF ,true,false )
				,new GeneXus.Data.NTier.ADO.CursorDef("BC001I7", "SELECT AppPrmTokenTypeGUID, AppPrmTokenTypeName, AppPrmTokenTypeDsc, AppPrmTokenTypeCreDate, AppPrmTokenTypeCreUser, AppPrmTokenTypeUpdDate, AppPrmTokenTypeUpdUser, RepId, AppId FROM gam.AppPrmTokenType WHERE RepId = :RepId AND AppId = :AppId AND AppPrmTokenTypeGUID = :AppPrmTokenTypeGUID ", true, GxErrorMask.GX_NOMASK, false, this,prmBC001I7,1, GxCacheFrequency.OFF ,true,false )
				,new GeneXus.Data.NTier.ADO.CursorDef("BC001I8", "SELECT RepId FROM gam.Application WHERE RepId = :RepId AND AppId = :AppId ", true, GxErrorMask.GX_NOMASK, false, this,prmBC001I8,1, GxCacheFrequency.HARDLY_EVER ,true,false )
				,new GeneXus.Data.NTier.ADO.CursorDef("BC001I9", "SELECT TM1.AppPrmTokenTypeGUID, TM1.AppPrmTokenTypeName, TM1.AppPrmTokenTypeDsc, TM1.AppPrmTokenTypeCreDate, TM1.AppPrmTokenTypeCreUser, TM1.AppPrmTokenTypeUpdDate, TM1.AppPrmTokenTypeUpdUser, TM1.RepId, TM1.AppId FROM gam.AppPrmTokenType TM1 WHERE TM1.RepId = :RepId and TM1.AppId = :AppId and TM1.AppPrmTokenTypeGUID = ( :AppPrmTokenTypeGUID) ORDER BY TM1.RepId, TM1.AppId, TM1.AppPrmTokenTypeGUID ", true, GxErrorMask.GX_NOMASK, false, this,prmBC001I9,100, GxCacheFrequency.OFF ,true,false )
				,new GeneXus.Data.NTier.ADO.CursorDef("BC001I10", "SELECT RepId, AppId, AppPrmTokenTypeGUID FROM gam.AppPrmTokenType WHERE RepId = :RepId AND AppId = :AppId AND AppPrmTokenTypeGUID = :AppPrmTokenTypeGUID ", true, GxErrorMask.GX_NOMASK, false, this,prmBC001I10,1, GxCacheFrequency.OFF ,true,false )
				,new GeneXus.Data.NTier.ADO.CursorDef("BC001I11", "SAVEPOINT gxupdate;INSERT INTO gam.AppPrmTokenType(AppPrmTokenTypeGUID, AppPrmTokenTypeName, AppPrmTokenTypeDsc, AppPrmTokenTypeCreDate, AppPrmTokenTypeCreUser, AppPrmTokenTypeUpdDate, AppPrmTokenTypeUpdUser, RepId, AppId) VALUES(:AppPrmTokenTypeGUID, :AppPrmTokenTypeName, :AppPrmTokenTypeDsc, :AppPrmTokenTypeCreDate, :AppPrmTokenTypeCreUser, :AppPrmTokenTypeUpdDate, :AppPrmTokenTypeUpdUser, :RepId, :AppId);RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmBC001I11)
				,new GeneXus.Data.NTier.ADO.CursorDef("BC001I12", "SAVEPOINT gxupdate;UPDATE gam.AppPrmTokenType SET AppPrmTokenTypeName=:AppPrmTokenTypeName, AppPrmTokenTypeDsc=:AppPrmTokenTypeDsc, AppPrmTokenTypeCreDate=:AppPrmTokenTypeCreDate, AppPrmTokenTypeCreUser=:AppPrmTokenTypeCreUser, AppPrmTokenTypeUpdDate=:AppPrmTokenTypeUpdDate, AppPrmTokenTypeUpdUser=:AppPrmTokenTypeUpdUser  WHERE RepId = :RepId AND AppId = :AppId AND AppPrmTokenTypeGUID = :AppPrmTokenTypeGUID;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmBC001I12)
				,new GeneXus.Data.NTier.ADO.CursorDef("BC001I13", "SAVEPOINT gxupdate;DELETE FROM gam.AppPrmTokenType  WHERE RepId = :RepId AND AppId = :AppId AND AppPrmTokenTypeGUID = :AppPrmTokenTypeGUID;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmBC001I13)
				,new GeneXus.Data.NTier.ADO.CursorDef("BC001I14", "SELECT RepId, AppId, AppPrmGUID FROM gam.AppPermission WHERE RepId = :RepId AND AppId = :AppId AND AppPrmTokenTypeGUID = :AppPrmTokenTypeGUID ", true, GxErrorMask.GX_NOMASK, false, this,prmBC001I14,1, GxCacheFrequency.OFF ,true,true )
				,new GeneXus.Data.NTier.ADO.CursorDef("BC001I15", "SELECT RepId, AppRoleAppId, AppRoleRoleId FROM gam.AppRole WHERE RepId = :RepId AND AppRoleAppId = :AppId AND AppRoleTokenTypeGUID = :AppPrmTokenTypeGUID ", true, GxErrorMask.GX_NOMASK, false, this,prmBC001I15,1, GxCacheFrequency.OFF ,true,true )
				,new GeneXus.Data.NTier.ADO.CursorDef("BC001I16", "SELECT TM1.AppPrmTokenTypeGUID, TM1.AppPrmTokenTypeName, TM1.AppPrmTokenTypeDsc, TM1.AppPrmTokenTypeCreDate, TM1.AppPrmTokenTypeCreUser, TM1.AppPrmTokenTypeUpdDate, TM1.AppPrmTokenTypeUpdUser, TM1.RepId, TM1.AppId FROM gam.AppPrmTokenType TM1 WHERE TM1.RepId = :RepId and TM1.AppId = :AppId and TM1.AppPrmTokenTypeGUID = ( :AppPrmTokenTypeGUID) ORDER BY TM1.RepId, TM1.AppId, TM1.AppPrmTokenTypeGUID ", true, GxErrorMask.GX_NOMASK, false, this,prmBC001I16,100, GxCacheFrequency.OFF ,true,false )
				,new GeneXus.Data.NTier.ADO.CursorDef("BC001I17", "SELECT AppPrmTokenTypeGUID, AppPrmTokenTypeLngId, AppPrmTokenTypeNameLng, AppPrmTokenTypeDscLng, RepId, AppId FROM gam.AppPrmTokenTypeLng WHERE RepId = :RepId and AppId = :AppId and AppPrmTokenTypeGUID = ( :AppPrmTokenTypeGUID) and AppPrmTokenTypeLngId = ( :AppPrmTokenTypeLngId) ORDER BY RepId, AppId, AppPrmTokenTypeGUID, AppPrmTokenTypeLngId ", true, GxErrorMask.GX_NOMASK, false, this,prmBC001I17,11, GxCacheFrequency.OFF ,true,false )
				,new GeneXus.Data.NTier.ADO.CursorDef("BC001I18", "SELECT RepId, AppId, AppPrmTokenTypeGUID, AppPrmTokenTypeLngId FROM gam.AppPrmTokenTypeLng WHERE RepId = :RepId AND AppId = :AppId AND AppPrmTokenTypeGUID = :AppPrmTokenTypeGUID AND AppPrmTokenTypeLngId = :AppPrmTokenTypeLngId ", true, GxErrorMask.GX_NOMASK, false, this,prmBC001I18,1, GxCacheFrequency.OFF ,true,false )
				,new GeneXus.Data.NTier.ADO.CursorDef("BC001I19", "SAVEPOINT gxupdate;INSERT INTO gam.AppPrmTokenTypeLng(AppPrmTokenTypeGUID, AppPrmTokenTypeLngId, AppPrmTokenTypeNameLng, AppPrmTokenTypeDscLng, RepId, AppId) VALUES(:AppPrmTokenTypeGUID, :AppPrmTokenTypeLngId, :AppPrmTokenTypeNameLng, :AppPrmTokenTypeDscLng, :RepId, :AppId);RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_MASKLOOPLOCK,prmBC001I19)
				,new GeneXus.Data.NTier.ADO.CursorDef("BC001I20", "SAVEPOINT gxupdate;UPDATE gam.AppPrmTokenTypeLng SET AppPrmTokenTypeNameLng=:AppPrmTokenTypeNameLng, AppPrmTokenTypeDscLng=:AppPrmTokenTypeDscLng  WHERE RepId = :RepId AND AppId = :AppId AND AppPrmTokenTypeGUID = :AppPrmTokenTypeGUID AND AppPrmTokenTypeLngId = :AppPrmTokenTypeLngId;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmBC001I20)
				,new GeneXus.Data.NTier.ADO.CursorDef("BC001I21", "SAVEPOINT gxupdate;DELETE FROM gam.AppPrmTokenTypeLng  WHERE RepId = :RepId AND AppId = :AppId AND AppPrmTokenTypeGUID = :AppPrmTokenTypeGUID AND AppPrmTokenTypeLngId = :AppPrmTokenTypeLngId;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmBC001I21)
				,new GeneXus.Data.NTier.ADO.CursorDef("BC001I22", "SELECT AppPrmTokenTypeGUID, AppPrmTokenTypeLngId, AppPrmTokenTypeNameLng, AppPrmTokenTypeDscLng, RepId, AppId FROM gam.AppPrmTokenTypeLng WHERE RepId = :RepId and AppId = :AppId and AppPrmTokenTypeGUID = ( :AppPrmTokenTypeGUID) ORDER BY RepId, AppId, AppPrmTokenTypeGUID, AppPrmTokenTypeLngId ", true, GxErrorMask.GX_NOMASK, false, this,prmBC001I22,11, GxCacheFrequency.OFF ,true,false )
				,new GeneXus.Data.NTier.ADO.CursorDef("BC001I23", "SELECT AppPrmTokenTypeGUID, AppPrmTokenEleName, AppPrmTokenEleOrder, AppPrmTokenEleDsc, AppPrmTokenEleWSHost, AppPrmTokenELWSName, RepId, AppId FROM gam.AppPrmTokenTypeEle WHERE RepId = :RepId and AppId = :AppId and AppPrmTokenTypeGUID = ( :AppPrmTokenTypeGUID) and AppPrmTokenEleName = ( :AppPrmTokenEleName) ORDER BY RepId, AppId, AppPrmTokenTypeGUID, AppPrmTokenEleName ", true, GxErrorMask.GX_NOMASK, false, this,prmBC001I23,11, GxCacheFrequency.OFF ,true,false )
				,new GeneXus.Data.NTier.ADO.CursorDef("BC001I24", "SELECT RepId, AppId, AppPrmTokenTypeGUID, AppPrmTokenEleName FROM gam.AppPrmTokenTypeEle WHERE RepId = :RepId AND AppId = :AppId AND AppPrmTokenTypeGUID = :AppPrmTokenTypeGUID AND AppPrmTokenEleName = :AppPrmTokenEleName ", true, GxErrorMask.GX_NOMASK, false, this,prmBC001I24,1, GxCacheFrequency.OFF ,true,false )
				,new GeneXus.Data.NTier.ADO.CursorDef("BC001I25", "SAVEPOINT gxupdate;INSERT INTO gam.AppPrmTokenTypeEle(AppPrmTokenTypeGUID, AppPrmTokenEleName, AppPrmTokenEleOrder, AppPrmTokenEleDsc, AppPrmTokenEleWSHost, AppPrmTokenELWSName, RepId, AppId) VALUES(:AppPrmTokenTypeGUID, :AppPrmTokenEleName, :AppPrmTokenEleOrder, :AppPrmTokenEleDsc, :AppPrmTokenEleWSHost, :AppPrmTokenELWSName, :RepId, :AppId);RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_MASKLOOPLOCK,prmBC001I25)
				,new GeneXus.Data.NTier.ADO.CursorDef("BC001I26", "SAVEPOINT gxupdate;UPDATE gam.AppPrmTokenTypeEle SET AppPrmTokenEleOrder=:AppPrmTokenEleOrder, AppPrmTokenEleDsc=:AppPrmTokenEleDsc, AppPrmTokenEleWSHost=:AppPrmTokenEleWSHost, AppPrmTokenELWSName=:AppPrmTokenELWSName  WHERE RepId = :RepId AND AppId = :AppId AND AppPrmTokenTypeGUID = :AppPrmTokenTypeGUID AND AppPrmTokenEleName = :AppPrmTokenEleName;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmBC001I26)
				,new GeneXus.Data.NTier.ADO.CursorDef("BC001I27", "SAVEPOINT gxupdate;DELETE FROM gam.AppPrmTokenTypeEle  WHERE RepId = :RepId AND AppId = :AppId AND AppPrmTokenTypeGUID = :AppPrmTokenTypeGUID AND AppPrmTokenEleName = :AppPrmTokenEleName;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmBC001I27)
				,new GeneXus.Data.NTier.ADO.CursorDef("BC001I28", "SELECT AppPrmTokenTypeGUID, AppPrmTokenEleName, AppPrmTokenEleOrder, AppPrmTokenEleDsc, AppPrmTokenEleWSHost, AppPrmTokenELWSName, RepId, AppId FROM gam.AppPrmTokenTypeEle WHERE RepId = :RepId and AppId = :AppId and AppPrmTokenTypeGUID = ( :AppPrmTokenTypeGUID) ORDER BY RepId, AppId, AppPrmTokenTypeGUID, AppPrmTokenEleName ", true, GxErrorMask.GX_NOMASK, false, this,prmBC001I28,11, GxCacheFrequency.OFF ,true,false )
				,new GeneXus.Data.NTier.ADO.CursorDef("BC001I29", "SELECT RepId FROM gam.Application WHERE RepId = :RepId AND AppId = :AppId ", true, GxErrorMask.GX_NOMASK, false, this,prmBC001I29,1, GxCacheFrequency.HARDLY_EVER ,true,false )
			};
		 }
	}

	/// <summary>
	/// Copies the current row of a read cursor into buf, where each slot is a one-element array of
	/// the exact type cast here; a slot of another type raises an InvalidCastException. Write
	/// cursors and any unmatched number fall through the switch and leave buf untouched.
	/// </summary>
	public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
	{
		// Each case reads columns in SELECT order, starting at 1, and passes string widths that
		// match the declared column sizes: 40 for the GUID, 60 for an element name, 3 for a
		// language id and 254 for texts.
		switch ( cursor )
		{
			// Element row with eight slots and no null flags: slot 2 holds the integer order, slot
			// 6 RepId and slot 7 the long AppId.
			case 0 :
				((String[]) buf[0])[0] = rslt.getString(1, 40);
				((String[]) buf[1])[0] = rslt.getString(2, 60);
				((int[]) buf[2])[0] = rslt.getInt(3);
				((String[]) buf[3])[0] = rslt.getString(4, 254);
				((String[]) buf[4])[0] = rslt.getString(5, 254);
				((String[]) buf[5])[0] = rslt.getString(6, 254);
				((int[]) buf[6])[0] = rslt.getInt(7);
				((long[]) buf[7])[0] = rslt.getLong(8);
				// Returning here keeps control from reaching the next case.
				return;
			// Same eight-slot element layout as case 0, for the non-locking read.
			case 1 :
				((String[]) buf[0])[0] = rslt.getString(1, 40);
				((String[]) buf[1])[0] = rslt.getString(2, 60);
				((int[]) buf[2])[0] = rslt.getInt(3);
				((String[]) buf[3])[0] = rslt.getString(4, 254);
				((String[]) buf[4])[0] = rslt.getString(5, 254);
				((String[]) buf[5])[0] = rslt.getString(6, 254);
				((int[]) buf[6])[0] = rslt.getInt(7);
				((long[]) buf[7])[0] = rslt.getLong(8);
				return;
			// Language row layout: the nullable description sits in slot 3 and its null flag in
			// slot 4, which shifts RepId to slot 5 and AppId to slot 6.
			case 2 :
				((String[]) buf[0])[0] = rslt.getString(1, 40);
				((String[]) buf[1])[0] = rslt.getString(2, 3);
				((String[]) buf[2])[0] = rslt.getString(3, 254);
				((String[]) buf[3])[0] = rslt.getString(4, 254);
				((bool[]) buf[4])[0] = rslt.wasNull(4);
				((int[]) buf[5])[0] = rslt.getInt(5);
				((long[]) buf[6])[0] = rslt.getLong(6);
				return;
			// Same language layout as case 2.
			case 3 :
				((String[]) buf[0])[0] = rslt.getString(1, 40);
				((String[]) buf[1])[0] = rslt.getString(2, 3);
				((String[]) buf[2])[0] = rslt.getString(3, 254);
				((String[]) buf[3])[0] = rslt.getString(4, 254);
				((bool[]) buf[4])[0] = rslt.wasNull(4);
				((int[]) buf[5])[0] = rslt.getInt(5);
				((long[]) buf[6])[0] = rslt.getLong(6);
				return;
			// Token type layout of 14 slots, where each nullable column is followed by its null
			// flag. For example, the description is in slot 2 with its flag in 3, the creation
			// date in 4 with its flag in 5, and RepId and AppId end up in slots 12 and 13.
			case 4 :
				((String[]) buf[0])[0] = rslt.getString(1, 40);
				((String[]) buf[1])[0] = rslt.getString(2, 254);
				((String[]) buf[2])[0] = rslt.getString(3, 254);
				((bool[]) buf[3])[0] = rslt.wasNull(3);
				((DateTime[]) buf[4])[0] = rslt.getGXDateTime(4);
				((bool[]) buf[5])[0] = rslt.wasNull(4);
				((String[]) buf[6])[0] = rslt.getVarchar(5);
				((bool[]) buf[7])[0] = rslt.wasNull(5);
				((DateTime[]) buf[8])[0] = rslt.getGXDateTime(6);
				((bool[]) buf[9])[0] = rslt.wasNull(6);
				((String[]) buf[10])[0] = rslt.getVarchar(7);
				((bool[]) buf[11])[0] = rslt.wasNull(7);
				((int[]) buf[12])[0] = rslt.getInt(8);
				((long[]) buf[13])[0] = rslt.getLong(9);
				return;
			// Same 14-slot layout as case 4, for the non-locking token type read.
			case 5 :
				((String[]) buf[0])[0] = rslt.getString(1, 40);
				((String[]) buf[1])[0] = rslt.getString(2, 254);
				((String[]) buf[2])[0] = rslt.getString(3, 254);
				((bool[]) buf[3])[0] = rslt.wasNull(3);
				((DateTime[]) buf[4])[0] = rslt.getGXDateTime(4);
				((bool[]) buf[5])[0] = rslt.wasNull(4);
				((String[]) buf[6])[0] = rslt.getVarchar(5);
				((bool[]) buf[7])[0] = rslt.wasNull(5);
				((DateTime[]) buf[8])[0] = rslt.getGXDateTime(6);
				((bool[]) buf[9])[0] = rslt.wasNull(6);
				((String[]) buf[10])[0] = rslt.getVarchar(7);
				((bool[]) buf[11])[0] = rslt.wasNull(7);
				((int[]) buf[12])[0] = rslt.getInt(8);
				((long[]) buf[13])[0] = rslt.getLong(9);
				return;
			// Only RepId is read; the caller needs to know whether a row was found, not its
			// contents.
			case 6 :
				((int[]) buf[0])[0] = rslt.getInt(1);
				return;
			// Same 14-slot token type layout, for the ordered read at index 7.
			case 7 :
				((String[]) buf[0])[0] = rslt.getString(1, 40);
				((String[]) buf[1])[0] = rslt.getString(2, 254);
				((String[]) buf[2])[0] = rslt.getString(3, 254);
				((bool[]) buf[3])[0] = rslt.wasNull(3);
				((DateTime[]) buf[4])[0] = rslt.getGXDateTime(4);
				((bool[]) buf[5])[0] = rslt.wasNull(4);
				((String[]) buf[6])[0] = rslt.getVarchar(5);
				((bool[]) buf[7])[0] = rslt.wasNull(5);
				((DateTime[]) buf[8])[0] = rslt.getGXDateTime(6);
				((bool[]) buf[9])[0] = rslt.wasNull(6);
				((String[]) buf[10])[0] = rslt.getVarchar(7);
				((bool[]) buf[11])[0] = rslt.wasNull(7);
				((int[]) buf[12])[0] = rslt.getInt(8);
				((long[]) buf[13])[0] = rslt.getLong(9);
				return;
			// Key-only token type row: RepId, AppId and the 40-character GUID.
			case 8 :
				((int[]) buf[0])[0] = rslt.getInt(1);
				((long[]) buf[1])[0] = rslt.getLong(2);
				((String[]) buf[2])[0] = rslt.getString(3, 40);
				return;
			// The AppPermission row comes back as RepId, AppId and the permission GUID in slot 2.
			case 12 :
				((int[]) buf[0])[0] = rslt.getInt(1);
				((long[]) buf[1])[0] = rslt.getLong(2);
				((String[]) buf[2])[0] = rslt.getString(3, 40);
				return;
			// The AppRole row comes back as RepId and two long ids in slots 1 and 2, so slot 2
			// must be a long array here, not a string array.
			case 13 :
				((int[]) buf[0])[0] = rslt.getInt(1);
				((long[]) buf[1])[0] = rslt.getLong(2);
				((long[]) buf[2])[0] = rslt.getLong(3);
				return;
			// Same 14-slot token type layout, for the repeated read at index 14.
			case 14 :
				((String[]) buf[0])[0] = rslt.getString(1, 40);
				((String[]) buf[1])[0] = rslt.getString(2, 254);
				((String[]) buf[2])[0] = rslt.getString(3, 254);
				((bool[]) buf[3])[0] = rslt.wasNull(3);
				((DateTime[]) buf[4])[0] = rslt.getGXDateTime(4);
				((bool[]) buf[5])[0] = rslt.wasNull(4);
				((String[]) buf[6])[0] = rslt.getVarchar(5);
				((bool[]) buf[7])[0] = rslt.wasNull(5);
				((DateTime[]) buf[8])[0] = rslt.getGXDateTime(6);
				((bool[]) buf[9])[0] = rslt.wasNull(6);
				((String[]) buf[10])[0] = rslt.getVarchar(7);
				((bool[]) buf[11])[0] = rslt.wasNull(7);
				((int[]) buf[12])[0] = rslt.getInt(8);
				((long[]) buf[13])[0] = rslt.getLong(9);
				return;
			// Same seven-slot language layout as case 2, for the ordered single-row language read.
			case 15 :
				((String[]) buf[0])[0] = rslt.getString(1, 40);
				((String[]) buf[1])[0] = rslt.getString(2, 3);
				((String[]) buf[2])[0] = rslt.getString(3, 254);
				((String[]) buf[3])[0] = rslt.getString(4, 254);
				((bool[]) buf[4])[0] = rslt.wasNull(4);
				((int[]) buf[5])[0] = rslt.getInt(5);
				((long[]) buf[6])[0] = rslt.getLong(6);
				return;
			// Key-only language row: the language id lands in slot 3 as a three-character string.
			case 16 :
				((int[]) buf[0])[0] = rslt.getInt(1);
				((long[]) buf[1])[0] = rslt.getLong(2);
				((String[]) buf[2])[0] = rslt.getString(3, 40);
				((String[]) buf[3])[0] = rslt.getString(4, 3);
				return;
			// Seven-slot language layout again; the caller receives one row per fetch while
			// walking all languages of a token type.
			case 20 :
				((String[]) buf[0])[0] = rslt.getString(1, 40);
				((String[]) buf[1])[0] = rslt.getString(2, 3);
				((String[]) buf[2])[0] = rslt.getString(3, 254);
				((String[]) buf[3])[0] = rslt.getString(4, 254);
				((bool[]) buf[4])[0] = rslt.wasNull(4);
				((int[]) buf[5])[0] = rslt.getInt(5);
				((long[]) buf[6])[0] = rslt.getLong(6);
				return;
			// Eight-slot element layout, for the ordered single-row element read.
			case 21 :
				((String[]) buf[0])[0] = rslt.getString(1, 40);
				((String[]) buf[1])[0] = rslt.getString(2, 60);
				((int[]) buf[2])[0] = rslt.getInt(3);
				((String[]) buf[3])[0] = rslt.getString(4, 254);
				((String[]) buf[4])[0] = rslt.getString(5, 254);
				((String[]) buf[5])[0] = rslt.getString(6, 254);
				((int[]) buf[6])[0] = rslt.getInt(7);
				((long[]) buf[7])[0] = rslt.getLong(8);
				return;
			// Key-only element row, with the element name in slot 3 read at width 60.
			case 22 :
				((int[]) buf[0])[0] = rslt.getInt(1);
				((long[]) buf[1])[0] = rslt.getLong(2);
				((String[]) buf[2])[0] = rslt.getString(3, 40);
				((String[]) buf[3])[0] = rslt.getString(4, 60);
				return;
			// Eight-slot element layout while walking every element of a token type in name order.
			case 26 :
				((String[]) buf[0])[0] = rslt.getString(1, 40);
				((String[]) buf[1])[0] = rslt.getString(2, 60);
				((int[]) buf[2])[0] = rslt.getInt(3);
				((String[]) buf[3])[0] = rslt.getString(4, 254);
				((String[]) buf[4])[0] = rslt.getString(5, 254);
				((String[]) buf[5])[0] = rslt.getString(6, 254);
				((int[]) buf[6])[0] = rslt.getInt(7);
				((long[]) buf[7])[0] = rslt.getLong(8);
				return;
			// Application check again: a single RepId slot, as in case 6.
			case 27 :
				((int[]) buf[0])[0] = rslt.getInt(1);
				return;
		}
	}

	/// <summary>
	/// Names the datastore that this helper's statements belong to; it matches the gam schema used
	/// in every SQL text above.
	/// </summary>
	public override String getDataStoreName( )
	{
		return "GAM";
	}

}

}
