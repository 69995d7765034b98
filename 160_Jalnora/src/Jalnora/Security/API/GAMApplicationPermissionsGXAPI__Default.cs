/*
 * Holds the SQL Server statements for GAM application permission work. They read applications,
 * permissions, permission parent links, application environments and user repository rows, and
 * they insert or update permissions, links and an application's AppAccessReqPrm flag. getCursors
 * first has cursorDefinitions fill the static def array once, then wraps each SELECT in a
 * ForEachCursor and each INSERT or UPDATE in an UpdateCursor at the same index, and that index is
 * the cursor number setParameters and getResults switch on. Cursor 0's SQL comes from
 * getDynamicStatement, which builds it through conditional_P00AQ2 and returns skip flags that
 * decide which values setParameters binds. setParameters fills parameters by position, sending SQL
 * NULL when a value's flag is set, and getResults copies each fetched column into the first
 * element of a caller buffer slot.
 */
using System;
using System.Data;

namespace Jalnora.Security.API {
    /// <summary>
    /// Cursor numbers 0 through 16 are the shared key across getCursors, cursorDefinitions,
    /// setParameters and getResults. Inserting or removing a statement means renumbering all four
    /// together, or parameters and result buffers land on the wrong statement.
    /// </summary>
    public class gamapplicationpermissionsgxapi__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper {
        /// <summary>
        /// Static, so every instance shares the definitions, and they are built only by the first
        /// cursorDefinitions call that finds the field null. def[i] is the statement for cursor
        /// number i, with statement P00AQn at index n minus 2: P00AQ18 sits at index 16.
        /// </summary>
        private static GeneXus.Data.NTier.ADO.CursorDef[] def;
        protected object[] conditional_P00AQ2(GeneXus.Application.IGxContext context, short AV51ApplicationPermission_gxTpr_Type, string A311AppGUID, string AV51ApplicationPermission_gxTpr_Id, string A867AppCliId, int AV13CacheRepository_gxTpr_Id, int A1RepId) {
            string whereClause = "";
            string command;
            // Slot 0 stands for the repository parameter, slot 1 for the AppGUID filter and slot 2
            // for the AppCliId filter, and a 1 marks a parameter left out of the SQL. Slot 0 is
            // never set, because the repository clause is unconditional.
            short[] skipFlags = new short[3];
            object[] result = new object[2];
            // NOLOCK makes SQL Server read without taking shared locks, so rows written by
            // uncommitted transactions can be returned.
            command = "SELECT [AppCliId], [AppGUID], [RepId], [AppId] FROM gam.[Application] WITH (NOLOCK)";
            command += " WHERE ([RepId] = @AV13CacheRepository__Id)";
            // The two type tests are independent ifs, but one short cannot equal both 1 and 2, so
            // at most one extra clause is appended.
            if (AV51ApplicationPermission_gxTpr_Type == 1) {
                whereClause += " and ([AppGUID] = @AV51ApplicationPermission__Id)";
            } else {
                // Marks the AppGUID parameter as absent, so setParameters case 0 skips parms[4]
                // instead of binding it.
                skipFlags[1] = 1;
            }
            if (AV51ApplicationPermission_gxTpr_Type == 2) {
                whereClause += " and ([AppCliId] = @AV51ApplicationPermission__Id)";
            } else {
                // Marks the AppCliId parameter as absent, so setParameters case 0 skips parms[5].
                skipFlags[2] = 1;
            }
            // Each appended clause begins with " and", so it forms valid SQL only because the
            // fixed WHERE clause is already in the command.
            command += whereClause;
            command += " ORDER BY [RepId]";
            // The caller receives the SQL text in slot 0 and the skip flags in slot 1.
            result[0] = command;
            result[1] = skipFlags;
            return result;
        }
        /// <summary>
        /// Routes cursor 0 to conditional_P00AQ2, unpacking dynConstraints by position: a short
        /// type, three strings, then two ints. Unboxing needs the exact boxed types, so a boxed int
        /// in slot 0, for example, throws InvalidCastException instead of converting.
        /// </summary>
        public override object[] getDynamicStatement(int cursor, GeneXus.Application.IGxContext context, object[] dynConstraints) {
            int cursorIndex = cursor;
            // Only cursor 0 is built here; the empty branch lets every other cursor number fall
            // through to the base class call below.
            if (cursorIndex != 0) {
            } else return conditional_P00AQ2(context, (short)dynConstraints[0], (string)dynConstraints[1], (string)dynConstraints[2], (string)dynConstraints[3], (int)dynConstraints[4], (int)dynConstraints[5]);
            return base.getDynamicStatement(cursor, context, dynConstraints);
        }
        /// <summary>
        /// Returns a fresh array of 17 cursor objects on each call, while the definitions they wrap
        /// are the shared static ones.
        /// </summary>
        public GeneXus.Data.NTier.ICursor[] getCursors() {
            // Must run before the array is filled, because def stays null until cursorDefinitions
            // has built it, and indexing it would throw NullReferenceException.
            cursorDefinitions();
            GeneXus.Data.NTier.ADO.Cursor[] cursors;
            // The length must equal the number of entries in def; 17 matches P00AQ2 through
            // P00AQ18.
            cursors = new GeneXus.Data.NTier.ADO.Cursor[17];
            // Cursor 0 reads the applications of one repository, optionally narrowed by GUID or
            // client id, with its SQL supplied by getDynamicStatement.
            cursors[0] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[0]);
            // Cursor 1 reads the permission with a given name in an application WITH (UPDLOCK), so
            // the row stays update-locked for the rest of the transaction, ahead of a write such
            // as cursor 2.
            cursors[1] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[1]);
            // Cursor 2 rewrites a permission's IsGXAuto flag, program name, description and update
            // stamp, keyed by repository, application and permission GUID.
            cursors[2] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[2]);
            // Cursor 3 is the same locked lookup as cursor 1, with its own parameter list;
            // getResults case 3 uses the same layout as case 1.
            cursors[3] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[3]);
            // Cursor 4 is the same UPDATE as cursor 2.
            cursors[4] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[4]);
            // Cursor 5 inserts a permission from 13 parameters. AppPrmTokenTypeGUID and
            // AppPrmPgmPar are written as literals in the SQL, not bound.
            cursors[5] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[5]);
            // Cursor 6 looks up a permission by the parent name, without locks, and returns its
            // GUID along with the keys.
            cursors[6] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[6]);
            // Cursor 7 inserts one parent and child row into AppPrmMemPrm.
            cursors[7] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[7]);
            // Cursor 8 reads the TOP 1 environment of an application that matches an environment
            // GUID, returning its server host and id.
            cursors[8] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[8]);
            // Cursor 9 reads the TOP 1 environment row of an application with no further filter,
            // returning its name and id.
            cursors[9] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[9]);
            // Cursor 10 reads every permission of one application, with all 15 columns.
            cursors[10] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[10]);
            // Cursor 11 inserts a permission with all 15 columns bound, including the token type
            // GUID and program parameters.
            cursors[11] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[11]);
            // Cursor 12 reads every parent and child permission link of one application.
            cursors[12] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[12]);
            // Cursor 13 is the same AppPrmMemPrm INSERT as cursor 7.
            cursors[13] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[13]);
            // Cursor 14 finds a user's row in a repository by user GUID and returns the main role
            // id.
            cursors[14] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[14]);
            // Cursor 15 reads an application's AppAccessReqPrm flag WITH (UPDLOCK).
            cursors[15] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[15]);
            // Cursor 16 sets AppAccessReqPrm for one application in one repository.
            cursors[16] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[16]);
            return cursors;
        }
        /// <summary>
        /// Builds every parameter list and CursorDef once. Each parameter entry is an array that
        /// starts with the name used in the SQL and its SqlDbType. The entries of a list must
        /// follow the order in which those names appear in the statement, because setParameters
        /// binds by position.
        /// </summary>
        private void cursorDefinitions() {
            // Builds the array on first use only; later calls reuse it.
            if (def == null) {
                object[] prmP00AQ3;
                prmP00AQ3 = new object[3];
                // The repository id is declared Int and the application id Decimal; setParameters
                // binds them from int and long values.
                prmP00AQ3[0] = new object[] {"@AV13CacheRepository__Id",System.Data.SqlDbType.Int,9,0};
                prmP00AQ3[1] = new object[] {"@AV8AppId",System.Data.SqlDbType.Decimal,12,0};
                prmP00AQ3[2] = new object[] {"@AV11PermissionCreate__Name",System.Data.SqlDbType.NChar,254,0};
                // The order follows the UPDATE text, with the five SET columns first and then the
                // three WHERE keys, which is why setParameters case 2 binds the keys at positions
                // 6 to 8.
                object[] prmP00AQ4;
                prmP00AQ4 = new object[8];
                prmP00AQ4[0] = new object[] {"@AppPrmIsGXAuto",System.Data.SqlDbType.Bit,4,0};
                prmP00AQ4[1] = new object[] {"@AppPrmPgmName",System.Data.SqlDbType.NChar,254,0};
                prmP00AQ4[2] = new object[] {"@AppPrmDsc",System.Data.SqlDbType.NChar,254,0};
                prmP00AQ4[3] = new object[] {"@AppPrmUpdUser",System.Data.SqlDbType.NVarChar,250,60};
                prmP00AQ4[4] = new object[] {"@AppPrmUpdDate",System.Data.SqlDbType.DateTime,10,5};
                prmP00AQ4[5] = new object[] {"@RepId",System.Data.SqlDbType.Int,9,0};
                prmP00AQ4[6] = new object[] {"@AppId",System.Data.SqlDbType.Decimal,12,0};
                prmP00AQ4[7] = new object[] {"@AppPrmGUID",System.Data.SqlDbType.NChar,40,0};
                // Identical to prmP00AQ3; cursor 3 gets its own list even though its SQL is the
                // same.
                object[] prmP00AQ5;
                prmP00AQ5 = new object[3];
                prmP00AQ5[0] = new object[] {"@AV13CacheRepository__Id",System.Data.SqlDbType.Int,9,0};
                prmP00AQ5[1] = new object[] {"@AV8AppId",System.Data.SqlDbType.Decimal,12,0};
                prmP00AQ5[2] = new object[] {"@AV11PermissionCreate__Name",System.Data.SqlDbType.NChar,254,0};
                object[] prmP00AQ6;
                prmP00AQ6 = new object[8];
                prmP00AQ6[0] = new object[] {"@AppPrmIsGXAuto",System.Data.SqlDbType.Bit,4,0};
                prmP00AQ6[1] = new object[] {"@AppPrmPgmName",System.Data.SqlDbType.NChar,254,0};
                prmP00AQ6[2] = new object[] {"@AppPrmDsc",System.Data.SqlDbType.NChar,254,0};
                prmP00AQ6[3] = new object[] {"@AppPrmUpdUser",System.Data.SqlDbType.NVarChar,250,60};
                prmP00AQ6[4] = new object[] {"@AppPrmUpdDate",System.Data.SqlDbType.DateTime,10,5};
                prmP00AQ6[5] = new object[] {"@RepId",System.Data.SqlDbType.Int,9,0};
                prmP00AQ6[6] = new object[] {"@AppId",System.Data.SqlDbType.Decimal,12,0};
                prmP00AQ6[7] = new object[] {"@AppPrmGUID",System.Data.SqlDbType.NChar,40,0};
                // Thirteen entries cover fifteen inserted columns, because the last two columns
                // take literal values in the INSERT text.
                object[] prmP00AQ7;
                prmP00AQ7 = new object[13];
                prmP00AQ7[0] = new object[] {"@RepId",System.Data.SqlDbType.Int,9,0};
                prmP00AQ7[1] = new object[] {"@AppId",System.Data.SqlDbType.Decimal,12,0};
                prmP00AQ7[2] = new object[] {"@AppPrmGUID",System.Data.SqlDbType.NChar,40,0};
                prmP00AQ7[3] = new object[] {"@AppPrmName",System.Data.SqlDbType.NChar,254,0};
                prmP00AQ7[4] = new object[] {"@AppPrmDsc",System.Data.SqlDbType.NChar,254,0};
                prmP00AQ7[5] = new object[] {"@AppPrmPgmName",System.Data.SqlDbType.NChar,254,0};
                prmP00AQ7[6] = new object[] {"@AppPrmDefType",System.Data.SqlDbType.NChar,1,0};
                prmP00AQ7[7] = new object[] {"@AppPrmCreDate",System.Data.SqlDbType.DateTime,10,5};
                prmP00AQ7[8] = new object[] {"@AppPrmCreUser",System.Data.SqlDbType.NVarChar,250,60};
                prmP00AQ7[9] = new object[] {"@AppPrmUpdDate",System.Data.SqlDbType.DateTime,10,5};
                prmP00AQ7[10] = new object[] {"@AppPrmUpdUser",System.Data.SqlDbType.NVarChar,250,60};
                prmP00AQ7[11] = new object[] {"@AppPrmCurEnvId",System.Data.SqlDbType.Decimal,12,0};
                prmP00AQ7[12] = new object[] {"@AppPrmIsGXAuto",System.Data.SqlDbType.Bit,4,0};
                // The name parameter here carries the parent permission name, so cursor 6 finds
                // the parent row by name.
                object[] prmP00AQ8;
                prmP00AQ8 = new object[3];
                prmP00AQ8[0] = new object[] {"@AV13CacheRepository__Id",System.Data.SqlDbType.Int,9,0};
                prmP00AQ8[1] = new object[] {"@AV8AppId",System.Data.SqlDbType.Decimal,12,0};
                prmP00AQ8[2] = new object[] {"@AV11PermissionCreate__Parent",System.Data.SqlDbType.NChar,254,0};
                // Parent and child are declared as 40-character NChar, the same type as
                // AppPrmGUID.
                object[] prmP00AQ9;
                prmP00AQ9 = new object[8];
                prmP00AQ9[0] = new object[] {"@RepId",System.Data.SqlDbType.Int,9,0};
                prmP00AQ9[1] = new object[] {"@AppId",System.Data.SqlDbType.Decimal,12,0};
                prmP00AQ9[2] = new object[] {"@AppPrmMemPrmParent",System.Data.SqlDbType.NChar,40,0};
                prmP00AQ9[3] = new object[] {"@AppPrmMemPrmChild",System.Data.SqlDbType.NChar,40,0};
                prmP00AQ9[4] = new object[] {"@AppPrmMemPrmCreDate",System.Data.SqlDbType.DateTime,8,5};
                prmP00AQ9[5] = new object[] {"@AppPrmMemPrmCreUser",System.Data.SqlDbType.NVarChar,250,60};
                prmP00AQ9[6] = new object[] {"@AppPrmMemPrmUpdDate",System.Data.SqlDbType.DateTime,8,5};
                prmP00AQ9[7] = new object[] {"@AppPrmMemPrmUpdUser",System.Data.SqlDbType.NVarChar,250,60};
                // Three parameters for cursor 8: the two key clauses plus the environment GUID
                // clause.
                object[] prmP00AQ10;
                prmP00AQ10 = new object[3];
                prmP00AQ10[0] = new object[] {"@AV13CacheRepository__Id",System.Data.SqlDbType.Int,9,0};
                prmP00AQ10[1] = new object[] {"@AV51Appl_1Appid_db",System.Data.SqlDbType.Decimal,12,0};
                prmP00AQ10[2] = new object[] {"@AV51Appl_2Environmentguid",System.Data.SqlDbType.NChar,40,0};
                object[] prmP00AQ11;
                prmP00AQ11 = new object[2];
                prmP00AQ11[0] = new object[] {"@AV13CacheRepository__Id",System.Data.SqlDbType.Int,9,0};
                prmP00AQ11[1] = new object[] {"@AV51Appl_1Appid_db",System.Data.SqlDbType.Decimal,12,0};
                object[] prmP00AQ12;
                prmP00AQ12 = new object[2];
                prmP00AQ12[0] = new object[] {"@AV13CacheRepository__Id",System.Data.SqlDbType.Int,9,0};
                prmP00AQ12[1] = new object[] {"@AV57WebAppId",System.Data.SqlDbType.Decimal,12,0};
                // Fifteen entries, one per inserted column in INSERT column order; setParameters
                // case 11 binds positions 1 to 15 in the same order.
                object[] prmP00AQ13;
                prmP00AQ13 = new object[15];
                prmP00AQ13[0] = new object[] {"@RepId",System.Data.SqlDbType.Int,9,0};
                prmP00AQ13[1] = new object[] {"@AppId",System.Data.SqlDbType.Decimal,12,0};
                prmP00AQ13[2] = new object[] {"@AppPrmGUID",System.Data.SqlDbType.NChar,40,0};
                prmP00AQ13[3] = new object[] {"@AppPrmName",System.Data.SqlDbType.NChar,254,0};
                prmP00AQ13[4] = new object[] {"@AppPrmDsc",System.Data.SqlDbType.NChar,254,0};
                prmP00AQ13[5] = new object[] {"@AppPrmPgmName",System.Data.SqlDbType.NChar,254,0};
                prmP00AQ13[6] = new object[] {"@AppPrmDefType",System.Data.SqlDbType.NChar,1,0};
                prmP00AQ13[7] = new object[] {"@AppPrmTokenTypeGUID",System.Data.SqlDbType.NChar,40,0};
                prmP00AQ13[8] = new object[] {"@AppPrmCreDate",System.Data.SqlDbType.DateTime,10,5};
                prmP00AQ13[9] = new object[] {"@AppPrmCreUser",System.Data.SqlDbType.NVarChar,250,60};
                prmP00AQ13[10] = new object[] {"@AppPrmUpdDate",System.Data.SqlDbType.DateTime,10,5};
                prmP00AQ13[11] = new object[] {"@AppPrmUpdUser",System.Data.SqlDbType.NVarChar,250,60};
                prmP00AQ13[12] = new object[] {"@AppPrmCurEnvId",System.Data.SqlDbType.Decimal,12,0};
                prmP00AQ13[13] = new object[] {"@AppPrmPgmPar",System.Data.SqlDbType.NChar,254,0};
                prmP00AQ13[14] = new object[] {"@AppPrmIsGXAuto",System.Data.SqlDbType.Bit,4,0};
                object[] prmP00AQ14;
                prmP00AQ14 = new object[2];
                prmP00AQ14[0] = new object[] {"@AV13CacheRepository__Id",System.Data.SqlDbType.Int,9,0};
                prmP00AQ14[1] = new object[] {"@AV57WebAppId",System.Data.SqlDbType.Decimal,12,0};
                object[] prmP00AQ15;
                prmP00AQ15 = new object[8];
                prmP00AQ15[0] = new object[] {"@RepId",System.Data.SqlDbType.Int,9,0};
                prmP00AQ15[1] = new object[] {"@AppId",System.Data.SqlDbType.Decimal,12,0};
                prmP00AQ15[2] = new object[] {"@AppPrmMemPrmParent",System.Data.SqlDbType.NChar,40,0};
                prmP00AQ15[3] = new object[] {"@AppPrmMemPrmChild",System.Data.SqlDbType.NChar,40,0};
                prmP00AQ15[4] = new object[] {"@AppPrmMemPrmCreDate",System.Data.SqlDbType.DateTime,8,5};
                prmP00AQ15[5] = new object[] {"@AppPrmMemPrmCreUser",System.Data.SqlDbType.NVarChar,250,60};
                prmP00AQ15[6] = new object[] {"@AppPrmMemPrmUpdDate",System.Data.SqlDbType.DateTime,8,5};
                prmP00AQ15[7] = new object[] {"@AppPrmMemPrmUpdUser",System.Data.SqlDbType.NVarChar,250,60};
                // The user GUID comes first because it is first in the WHERE clause, so
                // setParameters case 14 binds a string at position 1 and an int at position 2.
                object[] prmP00AQ16;
                prmP00AQ16 = new object[2];
                prmP00AQ16[0] = new object[] {"@AV65User__Guid",System.Data.SqlDbType.NChar,40,0};
                prmP00AQ16[1] = new object[] {"@AV13CacheRepository__Id",System.Data.SqlDbType.Int,9,0};
                object[] prmP00AQ17;
                prmP00AQ17 = new object[2];
                prmP00AQ17[0] = new object[] {"@AV13CacheRepository__Id",System.Data.SqlDbType.Int,9,0};
                prmP00AQ17[1] = new object[] {"@AV51Appl_1Appid_db",System.Data.SqlDbType.Decimal,12,0};
                // The new flag value comes ahead of the two keys, following the SET-then-WHERE
                // order of the UPDATE.
                object[] prmP00AQ18;
                prmP00AQ18 = new object[3];
                prmP00AQ18[0] = new object[] {"@AppAccessReqPrm",System.Data.SqlDbType.Bit,4,0};
                prmP00AQ18[1] = new object[] {"@RepId",System.Data.SqlDbType.Int,9,0};
                prmP00AQ18[2] = new object[] {"@AppId",System.Data.SqlDbType.Decimal,12,0};
                // The same parameter name appears twice because both conditional filters use it.
                // At most one of those clauses is in the SQL, and setParameters case 0 binds only
                // the values whose skip flag is 0.
                object[] prmP00AQ2;
                prmP00AQ2 = new object[3];
                prmP00AQ2[0] = new object[] {"@AV13CacheRepository__Id",System.Data.SqlDbType.Int,9,0};
                prmP00AQ2[1] = new object[] {"@AV51ApplicationPermission__Id",System.Data.SqlDbType.NChar,40,0};
                prmP00AQ2[2] = new object[] {"@AV51ApplicationPermission__Id",System.Data.SqlDbType.NChar,40,0};
                // Entry order fixes the cursor numbers. SELECT entries carry their parameter array
                // and further options after the text, while INSERT and UPDATE entries take only an
                // error mask and the parameter array.
                def = new GeneXus.Data.NTier.ADO.CursorDef[] {
                    new GeneXus.Data.NTier.ADO.CursorDef("P00AQ2", "scmdbuf", false, GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00AQ2,100,0,true,false) ,new GeneXus.Data.NTier.ADO.CursorDef("P00AQ3", "SELECT [AppPrmName], [AppId], [RepId], [AppPrmGUID], [AppPrmIsGXAuto], [AppPrmPgmName], [AppPrmDsc], [AppPrmUpdUser], [AppPrmUpdDate] FROM gam.[AppPermission] WITH (UPDLOCK) WHERE [RepId] = @AV13CacheRepository__Id and [AppId] = @AV8AppId and [AppPrmName] = @AV11PermissionCreate__Name ORDER BY [RepId], [AppId], [AppPrmName] ",true, GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00AQ3,1,0,true,true) ,new GeneXus.Data.NTier.ADO.CursorDef("P00AQ4", "UPDATE gam.[AppPermission] SET [AppPrmIsGXAuto]=@AppPrmIsGXAuto, [AppPrmPgmName]=@AppPrmPgmName, [AppPrmDsc]=@AppPrmDsc, [AppPrmUpdUser]=@AppPrmUpdUser, [AppPrmUpdDate]=@AppPrmUpdDate  WHERE [RepId] = @RepId AND [AppId] = @AppId AND [AppPrmGUID] = @AppPrmGUID", GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK,prmP00AQ4)
                    ,new GeneXus.Data.NTier.ADO.CursorDef("P00AQ5", "SELECT [AppPrmName], [AppId], [RepId], [AppPrmGUID], [AppPrmIsGXAuto], [AppPrmPgmName], [AppPrmDsc], [AppPrmUpdUser], [AppPrmUpdDate] FROM gam.[AppPermission] WITH (UPDLOCK) WHERE [RepId] = @AV13CacheRepository__Id and [AppId] = @AV8AppId and [AppPrmName] = @AV11PermissionCreate__Name ORDER BY [RepId], [AppId], [AppPrmName] ",true, GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00AQ5,1,0,true,true)
                    ,new GeneXus.Data.NTier.ADO.CursorDef("P00AQ6", "UPDATE gam.[AppPermission] SET [AppPrmIsGXAuto]=@AppPrmIsGXAuto, [AppPrmPgmName]=@AppPrmPgmName, [AppPrmDsc]=@AppPrmDsc, [AppPrmUpdUser]=@AppPrmUpdUser, [AppPrmUpdDate]=@AppPrmUpdDate  WHERE [RepId] = @RepId AND [AppId] = @AppId AND [AppPrmGUID] = @AppPrmGUID", GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK,prmP00AQ6)
                    ,new GeneXus.Data.NTier.ADO.CursorDef("P00AQ7", "INSERT INTO gam.[AppPermission] ([RepId], [AppId], [AppPrmGUID], [AppPrmName], [AppPrmDsc], [AppPrmPgmName], [AppPrmDefType], [AppPrmCreDate], [AppPrmCreUser], [AppPrmUpdDate], [AppPrmUpdUser], [AppPrmCurEnvId], [AppPrmIsGXAuto], [AppPrmTokenTypeGUID], [AppPrmPgmPar]) VALUES (@RepId, @AppId, @AppPrmGUID, @AppPrmName, @AppPrmDsc, @AppPrmPgmName, @AppPrmDefType, @AppPrmCreDate, @AppPrmCreUser, @AppPrmUpdDate, @AppPrmUpdUser, @AppPrmCurEnvId, @AppPrmIsGXAuto, '', '')", GeneXus.Data.GxErrorMask.GX_NOMASK,prmP00AQ7)
                    ,new GeneXus.Data.NTier.ADO.CursorDef("P00AQ8", "SELECT [AppPrmName], [AppId], [RepId], [AppPrmGUID] FROM gam.[AppPermission] WITH (NOLOCK) WHERE [RepId] = @AV13CacheRepository__Id and [AppId] = @AV8AppId and [AppPrmName] = @AV11PermissionCreate__Parent ORDER BY [RepId], [AppId], [AppPrmName] ", false, GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00AQ8,1,0,false,true)
                    ,new GeneXus.Data.NTier.ADO.CursorDef("P00AQ9", "INSERT INTO gam.[AppPrmMemPrm] ([RepId], [AppId], [AppPrmMemPrmParent], [AppPrmMemPrmChild], [AppPrmMemPrmCreDate], [AppPrmMemPrmCreUser], [AppPrmMemPrmUpdDate], [AppPrmMemPrmUpdUser]) VALUES (@RepId, @AppId, @AppPrmMemPrmParent, @AppPrmMemPrmChild, @AppPrmMemPrmCreDate, @AppPrmMemPrmCreUser, @AppPrmMemPrmUpdDate, @AppPrmMemPrmUpdUser)", GeneXus.Data.GxErrorMask.GX_NOMASK,prmP00AQ9)
                    ,new GeneXus.Data.NTier.ADO.CursorDef("P00AQ10", "SELECT TOP 1 [AppEnvGUID], [AppId], [RepId], [AppEnvSrvHost], [AppEnvId] FROM gam.[AppEnvironment] WITH (NOLOCK) WHERE ([RepId] = @AV13CacheRepository__Id and [AppId] = @AV51Appl_1Appid_db) AND ([AppEnvGUID] = @AV51Appl_2Environmentguid) ORDER BY [RepId], [AppId] ",false, GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00AQ10,1,0,false,true)
                    ,new GeneXus.Data.NTier.ADO.CursorDef("P00AQ11", "SELECT TOP 1 [AppId], [RepId], [AppEnvName], [AppEnvId] FROM gam.[AppEnvironment] WITH (NOLOCK) WHERE [RepId] = @AV13CacheRepository__Id and [AppId] = @AV51Appl_1Appid_db ORDER BY [RepId], [AppId] ",false, GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00AQ11,1,0,false,true)
                    ,new GeneXus.Data.NTier.ADO.CursorDef("P00AQ12", "SELECT [AppPrmCurEnvId], [AppPrmUpdUser], [AppPrmUpdDate], [AppPrmCreUser], [AppPrmCreDate], [AppId], [AppPrmIsGXAuto], [AppPrmPgmPar], [AppPrmTokenTypeGUID], [AppPrmDefType], [AppPrmPgmName], [AppPrmDsc], [AppPrmName], [AppPrmGUID], [RepId] FROM gam.[AppPermission] WITH (NOLOCK) WHERE [RepId] = @AV13CacheRepository__Id and [AppId] = @AV57WebAppId ORDER BY [RepId], [AppId] ",false, GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00AQ12,100,0,true,false)
                    ,new GeneXus.Data.NTier.ADO.CursorDef("P00AQ13", "INSERT INTO gam.[AppPermission] ([RepId], [AppId], [AppPrmGUID], [AppPrmName], [AppPrmDsc], [AppPrmPgmName], [AppPrmDefType], [AppPrmTokenTypeGUID], [AppPrmCreDate], [AppPrmCreUser], [AppPrmUpdDate], [AppPrmUpdUser], [AppPrmCurEnvId], [AppPrmPgmPar], [AppPrmIsGXAuto]) VALUES (@RepId, @AppId, @AppPrmGUID, @AppPrmName, @AppPrmDsc, @AppPrmPgmName, @AppPrmDefType, @AppPrmTokenTypeGUID, @AppPrmCreDate, @AppPrmCreUser, @AppPrmUpdDate, @AppPrmUpdUser, @AppPrmCurEnvId, @AppPrmPgmPar, @AppPrmIsGXAuto)", GeneXus.Data.GxErrorMask.GX_NOMASK,prmP00AQ13)
                    ,new GeneXus.Data.NTier.ADO.CursorDef("P00AQ14", "SELECT [AppPrmMemPrmUpdUser], [AppPrmMemPrmUpdDate], [AppPrmMemPrmCreUser], [AppPrmMemPrmCreDate], [AppId], [AppPrmMemPrmChild], [AppPrmMemPrmParent], [RepId] FROM gam.[AppPrmMemPrm] WITH (NOLOCK) WHERE [RepId] = @AV13CacheRepository__Id and [AppId] = @AV57WebAppId ORDER BY [RepId], [AppId] ",false, GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00AQ14,100,0,true,false)
                    ,new GeneXus.Data.NTier.ADO.CursorDef("P00AQ15", "INSERT INTO gam.[AppPrmMemPrm] ([RepId], [AppId], [AppPrmMemPrmParent], [AppPrmMemPrmChild], [AppPrmMemPrmCreDate], [AppPrmMemPrmCreUser], [AppPrmMemPrmUpdDate], [AppPrmMemPrmUpdUser]) VALUES (@RepId, @AppId, @AppPrmMemPrmParent, @AppPrmMemPrmChild, @AppPrmMemPrmCreDate, @AppPrmMemPrmCreUser, @AppPrmMemPrmUpdDate, @AppPrmMemPrmUpdUser)", GeneXus.Data.GxErrorMask.GX_NOMASK,prmP00AQ15)
                    ,new GeneXus.Data.NTier.ADO.CursorDef("P00AQ16", "SELECT [RepId], [UserGUID], [UserRepMainRoleId] FROM gam.[UserRepository] WITH (NOLOCK) WHERE [UserGUID] = @AV65User__Guid and [RepId] = @AV13CacheRepository__Id ORDER BY [UserGUID], [RepId] ",false, GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00AQ16,1,0,false,true)
                    ,new GeneXus.Data.NTier.ADO.CursorDef("P00AQ17", "SELECT [AppId], [RepId], [AppAccessReqPrm] FROM gam.[Application] WITH (UPDLOCK) WHERE [RepId] = @AV13CacheRepository__Id and [AppId] = @AV51Appl_1Appid_db ORDER BY [RepId], [AppId] ",true, GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00AQ17,1,0,true,true)
                    ,new GeneXus.Data.NTier.ADO.CursorDef("P00AQ18", "UPDATE gam.[Application] SET [AppAccessReqPrm]=@AppAccessReqPrm  WHERE [RepId] = @RepId AND [AppId] = @AppId", GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK,prmP00AQ18)
                };
            }
        }
        /// <summary>
        /// Copies one fetched row into buf for the given cursor number. Each buf slot is a
        /// one-element typed array, and a nullable column is followed by a bool slot set from
        /// wasNull, so slot numbers run ahead of column numbers. The cast type of every slot must
        /// match what the caller placed there, or an InvalidCastException results.
        /// </summary>
        public void getResults(int cursor, GeneXus.Data.NTier.IFieldGetter rslt, object[] buf) {
            // There is a case for every ForEachCursor index (0, 1, 3, 6, 8, 9, 10, 12, 14, 15).
            // Update cursor numbers match no case, so nothing is written for them.
            switch ( cursor )
            {
                  // Cursor 0 fills five slots from four columns; only AppCliId has a null flag, in
                  // slot 1.
                  case 0 :
                     ((string[]) buf[0])[0] = rslt.getString(1, 40);
                     ((bool[]) buf[1])[0] = (bool)rslt.wasNull(1);
                     ((string[]) buf[2])[0] = rslt.getString(2, 40);
                     ((int[]) buf[3])[0] = rslt.getInt(3);
                     ((long[]) buf[4])[0] = rslt.getLong(4);
                     break;
                  // Cursor 1 fills thirteen slots from nine columns, because program name,
                  // description, update user and update date each add a null flag.
                  case 1 :
                     ((string[]) buf[0])[0] = rslt.getString(1, 254);
                     ((long[]) buf[1])[0] = rslt.getLong(2);
                     ((int[]) buf[2])[0] = rslt.getInt(3);
                     ((string[]) buf[3])[0] = rslt.getString(4, 40);
                     ((bool[]) buf[4])[0] = rslt.getBool(5);
                     ((string[]) buf[5])[0] = rslt.getString(6, 254);
                     ((bool[]) buf[6])[0] = (bool)rslt.wasNull(6);
                     ((string[]) buf[7])[0] = rslt.getString(7, 254);
                     ((bool[]) buf[8])[0] = (bool)rslt.wasNull(7);
                     ((string[]) buf[9])[0] = rslt.getVarchar(8);
                     ((bool[]) buf[10])[0] = (bool)rslt.wasNull(8);
                     ((DateTime[]) buf[11])[0] = rslt.getGXDateTime(9);
                     ((bool[]) buf[12])[0] = (bool)rslt.wasNull(9);
                     break;
                  // Same layout as case 1, because cursor 3 runs the same SELECT.
                  case 3 :
                     ((string[]) buf[0])[0] = rslt.getString(1, 254);
                     ((long[]) buf[1])[0] = rslt.getLong(2);
                     ((int[]) buf[2])[0] = rslt.getInt(3);
                     ((string[]) buf[3])[0] = rslt.getString(4, 40);
                     ((bool[]) buf[4])[0] = rslt.getBool(5);
                     ((string[]) buf[5])[0] = rslt.getString(6, 254);
                     ((bool[]) buf[6])[0] = (bool)rslt.wasNull(6);
                     ((string[]) buf[7])[0] = rslt.getString(7, 254);
                     ((bool[]) buf[8])[0] = (bool)rslt.wasNull(7);
                     ((string[]) buf[9])[0] = rslt.getVarchar(8);
                     ((bool[]) buf[10])[0] = (bool)rslt.wasNull(8);
                     ((DateTime[]) buf[11])[0] = rslt.getGXDateTime(9);
                     ((bool[]) buf[12])[0] = (bool)rslt.wasNull(9);
                     break;
                  // Cursor 6 reads name, application id, repository id and GUID, with no null
                  // flags.
                  case 6 :
                     ((string[]) buf[0])[0] = rslt.getString(1, 254);
                     ((long[]) buf[1])[0] = rslt.getLong(2);
                     ((int[]) buf[2])[0] = rslt.getInt(3);
                     ((string[]) buf[3])[0] = rslt.getString(4, 40);
                     break;
                  // Cursor 8 reads the server host with length 120 and the environment id as a
                  // long.
                  case 8 :
                     ((string[]) buf[0])[0] = rslt.getString(1, 40);
                     ((long[]) buf[1])[0] = rslt.getLong(2);
                     ((int[]) buf[2])[0] = rslt.getInt(3);
                     ((string[]) buf[3])[0] = rslt.getString(4, 120);
                     ((long[]) buf[4])[0] = rslt.getLong(5);
                     break;
                  // Cursor 9's environment name is its only nullable column, flagged in slot 3, so
                  // the environment id lands in slot 4.
                  case 9 :
                     ((long[]) buf[0])[0] = rslt.getLong(1);
                     ((int[]) buf[1])[0] = rslt.getInt(2);
                     ((string[]) buf[2])[0] = rslt.getString(3, 120);
                     ((bool[]) buf[3])[0] = (bool)rslt.wasNull(3);
                     ((long[]) buf[4])[0] = rslt.getLong(4);
                     break;
                  // Cursor 10 fills twenty-four slots from fifteen columns. Nine columns carry a
                  // null flag: current environment, update user and date, create user and date,
                  // program parameters, token type GUID, program name and description. Application
                  // id, IsGXAuto, DefType, name, GUID and repository id do not.
                  case 10 :
                     ((long[]) buf[0])[0] = rslt.getLong(1);
                     ((bool[]) buf[1])[0] = (bool)rslt.wasNull(1);
                     ((string[]) buf[2])[0] = rslt.getVarchar(2);
                     ((bool[]) buf[3])[0] = (bool)rslt.wasNull(2);
                     ((DateTime[]) buf[4])[0] = rslt.getGXDateTime(3);
                     ((bool[]) buf[5])[0] = (bool)rslt.wasNull(3);
                     ((string[]) buf[6])[0] = rslt.getVarchar(4);
                     ((bool[]) buf[7])[0] = (bool)rslt.wasNull(4);
                     ((DateTime[]) buf[8])[0] = rslt.getGXDateTime(5);
                     ((bool[]) buf[9])[0] = (bool)rslt.wasNull(5);
                     ((long[]) buf[10])[0] = rslt.getLong(6);
                     ((bool[]) buf[11])[0] = rslt.getBool(7);
                     ((string[]) buf[12])[0] = rslt.getString(8, 254);
                     ((bool[]) buf[13])[0] = (bool)rslt.wasNull(8);
                     ((string[]) buf[14])[0] = rslt.getString(9, 40);
                     ((bool[]) buf[15])[0] = (bool)rslt.wasNull(9);
                     ((string[]) buf[16])[0] = rslt.getString(10, 1);
                     ((string[]) buf[17])[0] = rslt.getString(11, 254);
                     ((bool[]) buf[18])[0] = (bool)rslt.wasNull(11);
                     ((string[]) buf[19])[0] = rslt.getString(12, 254);
                     ((bool[]) buf[20])[0] = (bool)rslt.wasNull(12);
                     ((string[]) buf[21])[0] = rslt.getString(13, 254);
                     ((string[]) buf[22])[0] = rslt.getString(14, 40);
                     ((int[]) buf[23])[0] = rslt.getInt(15);
                     break;
                  // Cursor 12 fills twelve slots from eight columns. The four audit columns carry
                  // null flags, and child and parent are read as 40-character strings into slots 9
                  // and 10.
                  case 12 :
                     ((string[]) buf[0])[0] = rslt.getVarchar(1);
                     ((bool[]) buf[1])[0] = (bool)rslt.wasNull(1);
                     ((DateTime[]) buf[2])[0] = rslt.getGXDateTime(2);
                     ((bool[]) buf[3])[0] = (bool)rslt.wasNull(2);
                     ((string[]) buf[4])[0] = rslt.getVarchar(3);
                     ((bool[]) buf[5])[0] = (bool)rslt.wasNull(3);
                     ((DateTime[]) buf[6])[0] = rslt.getGXDateTime(4);
                     ((bool[]) buf[7])[0] = (bool)rslt.wasNull(4);
                     ((long[]) buf[8])[0] = rslt.getLong(5);
                     ((string[]) buf[9])[0] = rslt.getString(6, 40);
                     ((string[]) buf[10])[0] = rslt.getString(7, 40);
                     ((int[]) buf[11])[0] = rslt.getInt(8);
                     break;
                  // Cursor 14's main role id may be null and is flagged in slot 3.
                  case 14 :
                     ((int[]) buf[0])[0] = rslt.getInt(1);
                     ((string[]) buf[1])[0] = rslt.getString(2, 40);
                     ((long[]) buf[2])[0] = rslt.getLong(3);
                     ((bool[]) buf[3])[0] = (bool)rslt.wasNull(3);
                     break;
                  // Cursor 15 reads the flag with getBool and makes no null check.
                  case 15 :
                     ((long[]) buf[0])[0] = rslt.getLong(1);
                     ((int[]) buf[1])[0] = rslt.getInt(2);
                     ((bool[]) buf[2])[0] = rslt.getBool(3);
                     break;
            }
         }
        /// <summary>
        /// Binds parms by 1-based position to the statement of the given cursor number. For a
        /// nullable value, parms carries a bool flag followed by the value. When the flag is true,
        /// setNull sends SQL NULL of the column's declared type and the value slot is ignored. A
        /// statement with k nullable columns therefore reads k more parms slots than it has
        /// positions.
        /// </summary>
        public void setParameters(int cursor, GeneXus.Data.NTier.IFieldSetter stmt, object[] parms) {
            switch ( cursor )
            {
                  // Cursor 0's SQL varies, so its positions are counted rather than fixed.
                  case 0 :
                     {
                        // Counts the parameters actually present in the SQL. parms[0] to parms[2]
                        // are flags laid out like the skipFlags array, and parms[3] to parms[5]
                        // are the matching values. With type 2, the flags {0, 1, 0} bind parms[3]
                        // at position 1, skip parms[4] and bind parms[5] at position 2, matching
                        // the two parameters in the text.
                        short gxdynitemidx = 0;
                        if ( (short)parms[0] == 0 )
                        {
                           gxdynitemidx = (short)(gxdynitemidx + 1);
                           stmt.SetParameter(gxdynitemidx, (int)parms[3]);
                        }
                        if ( (short)parms[1] == 0 )
                        {
                           gxdynitemidx = (short)(gxdynitemidx + 1);
                           stmt.SetParameter(gxdynitemidx, (string)parms[4]);
                        }
                        if ( (short)parms[2] == 0 )
                        {
                           gxdynitemidx = (short)(gxdynitemidx + 1);
                           stmt.SetParameter(gxdynitemidx, (string)parms[5]);
                        }
                        return;
                     }
                  // Cursor 1 binds the repository id, the application id as a long for the Decimal
                  // parameter, and the permission name.
                  case 1 :
                     stmt.SetParameter(1, (int)parms[0]);
                     stmt.SetParameter(2, (long)parms[1]);
                     stmt.SetParameter(3, (string)parms[2]);
                     return;
                  // Cursor 2 has four nullable values in flag and value pairs, so parms runs to
                  // index 11 for eight positions. For example, if parms[5] is true, position 4
                  // (update user) is sent as NVarChar NULL and parms[6] is not read.
                  case 2 :
                     stmt.SetParameter(1, (bool)parms[0]);
                     if ( (bool)parms[1] )
                     {
                        stmt.setNull( 2 , SqlDbType.NChar );
                     }
                     else
                     {
                        stmt.SetParameter(2, (string)parms[2]);
                     }
                     if ( (bool)parms[3] )
                     {
                        stmt.setNull( 3 , SqlDbType.NChar );
                     }
                     else
                     {
                        stmt.SetParameter(3, (string)parms[4]);
                     }
                     if ( (bool)parms[5] )
                     {
                        stmt.setNull( 4 , SqlDbType.NVarChar );
                     }
                     else
                     {
                        stmt.SetParameter(4, (string)parms[6]);
                     }
                     if ( (bool)parms[7] )
                     {
                        stmt.setNull( 5 , SqlDbType.DateTime );
                     }
                     else
                     {
                        stmt.SetParameterDatetime(5, (DateTime)parms[8]);
                     }
                     // The three keys have no null flags; they are cast straight to int, long and
                     // string.
                     stmt.SetParameter(6, (int)parms[9]);
                     stmt.SetParameter(7, (long)parms[10]);
                     stmt.SetParameter(8, (string)parms[11]);
                     return;
                  // Cursor 3 uses the same shape as cursor 1.
                  case 3 :
                     stmt.SetParameter(1, (int)parms[0]);
                     stmt.SetParameter(2, (long)parms[1]);
                     stmt.SetParameter(3, (string)parms[2]);
                     return;
                  // Cursor 4 uses the same layout as cursor 2.
                  case 4 :
                     stmt.SetParameter(1, (bool)parms[0]);
                     if ( (bool)parms[1] )
                     {
                        stmt.setNull( 2 , SqlDbType.NChar );
                     }
                     else
                     {
                        stmt.SetParameter(2, (string)parms[2]);
                     }
                     if ( (bool)parms[3] )
                     {
                        stmt.setNull( 3 , SqlDbType.NChar );
                     }
                     else
                     {
                        stmt.SetParameter(3, (string)parms[4]);
                     }
                     if ( (bool)parms[5] )
                     {
                        stmt.setNull( 4 , SqlDbType.NVarChar );
                     }
                     else
                     {
                        stmt.SetParameter(4, (string)parms[6]);
                     }
                     if ( (bool)parms[7] )
                     {
                        stmt.setNull( 5 , SqlDbType.DateTime );
                     }
                     else
                     {
                        stmt.SetParameterDatetime(5, (DateTime)parms[8]);
                     }
                     stmt.SetParameter(6, (int)parms[9]);
                     stmt.SetParameter(7, (long)parms[10]);
                     stmt.SetParameter(8, (string)parms[11]);
                     return;
                  // Cursor 5 fills thirteen positions from twenty parms slots, because seven of
                  // the values come as flag and value pairs.
                  case 5 :
                     stmt.SetParameter(1, (int)parms[0]);
                     stmt.SetParameter(2, (long)parms[1]);
                     stmt.SetParameter(3, (string)parms[2]);
                     stmt.SetParameter(4, (string)parms[3]);
                     if ( (bool)parms[4] )
                     {
                        stmt.setNull( 5 , SqlDbType.NChar );
                     }
                     else
                     {
                        stmt.SetParameter(5, (string)parms[5]);
                     }
                     if ( (bool)parms[6] )
                     {
                        stmt.setNull( 6 , SqlDbType.NChar );
                     }
                     else
                     {
                        stmt.SetParameter(6, (string)parms[7]);
                     }
                     // DefType at position 7 has no null flag, so parms[8] is cast directly to
                     // string.
                     stmt.SetParameter(7, (string)parms[8]);
                     if ( (bool)parms[9] )
                     {
                        stmt.setNull( 8 , SqlDbType.DateTime );
                     }
                     else
                     {
                        stmt.SetParameterDatetime(8, (DateTime)parms[10]);
                     }
                     if ( (bool)parms[11] )
                     {
                        stmt.setNull( 9 , SqlDbType.NVarChar );
                     }
                     else
                     {
                        stmt.SetParameter(9, (string)parms[12]);
                     }
                     if ( (bool)parms[13] )
                     {
                        stmt.setNull( 10 , SqlDbType.DateTime );
                     }
                     else
                     {
                        stmt.SetParameterDatetime(10, (DateTime)parms[14]);
                     }
                     if ( (bool)parms[15] )
                     {
                        stmt.setNull( 11 , SqlDbType.NVarChar );
                     }
                     else
                     {
                        stmt.SetParameter(11, (string)parms[16]);
                     }
                     // The current environment id is the nullable Decimal here; when present, it
                     // is bound from a long.
                     if ( (bool)parms[17] )
                     {
                        stmt.setNull( 12 , SqlDbType.Decimal );
                     }
                     else
                     {
                        stmt.SetParameter(12, (long)parms[18]);
                     }
                     // IsGXAuto closes the list without a null flag.
                     stmt.SetParameter(13, (bool)parms[19]);
                     return;
                  case 6 :
                     stmt.SetParameter(1, (int)parms[0]);
                     stmt.SetParameter(2, (long)parms[1]);
                     stmt.SetParameter(3, (string)parms[2]);
                     return;
                  // Cursor 7 binds parent and child as plain strings at positions 3 and 4. The
                  // four audit columns follow as flag and value pairs, giving twelve parms slots
                  // for eight positions.
                  case 7 :
                     stmt.SetParameter(1, (int)parms[0]);
                     stmt.SetParameter(2, (long)parms[1]);
                     stmt.SetParameter(3, (string)parms[2]);
                     stmt.SetParameter(4, (string)parms[3]);
                     if ( (bool)parms[4] )
                     {
                        stmt.setNull( 5 , SqlDbType.DateTime );
                     }
                     else
                     {
                        stmt.SetParameterDatetime(5, (DateTime)parms[5]);
                     }
                     if ( (bool)parms[6] )
                     {
                        stmt.setNull( 6 , SqlDbType.NVarChar );
                     }
                     else
                     {
                        stmt.SetParameter(6, (string)parms[7]);
                     }
                     if ( (bool)parms[8] )
                     {
                        stmt.setNull( 7 , SqlDbType.DateTime );
                     }
                     else
                     {
                        stmt.SetParameterDatetime(7, (DateTime)parms[9]);
                     }
                     if ( (bool)parms[10] )
                     {
                        stmt.setNull( 8 , SqlDbType.NVarChar );
                     }
                     else
                     {
                        stmt.SetParameter(8, (string)parms[11]);
                     }
                     return;
                  // Cursor 8's third value is the environment GUID.
                  case 8 :
                     stmt.SetParameter(1, (int)parms[0]);
                     stmt.SetParameter(2, (long)parms[1]);
                     stmt.SetParameter(3, (string)parms[2]);
                     return;
                  // Cursor 9 binds only the repository and application ids.
                  case 9 :
                     stmt.SetParameter(1, (int)parms[0]);
                     stmt.SetParameter(2, (long)parms[1]);
                     return;
                  case 10 :
                     stmt.SetParameter(1, (int)parms[0]);
                     stmt.SetParameter(2, (long)parms[1]);
                     return;
                  // Cursor 11 fills fifteen positions from twenty-four parms slots, because nine
                  // values carry a null flag. Position 8 is the token type GUID and position 14
                  // the program parameters, the two columns that cursor 5 writes as literals.
                  case 11 :
                     stmt.SetParameter(1, (int)parms[0]);
                     stmt.SetParameter(2, (long)parms[1]);
                     stmt.SetParameter(3, (string)parms[2]);
                     stmt.SetParameter(4, (string)parms[3]);
                     if ( (bool)parms[4] )
                     {
                        stmt.setNull( 5 , SqlDbType.NChar );
                     }
                     else
                     {
                        stmt.SetParameter(5, (string)parms[5]);
                     }
                     if ( (bool)parms[6] )
                     {
                        stmt.setNull( 6 , SqlDbType.NChar );
                     }
                     else
                     {
                        stmt.SetParameter(6, (string)parms[7]);
                     }
                     stmt.SetParameter(7, (string)parms[8]);
                     if ( (bool)parms[9] )
                     {
                        stmt.setNull( 8 , SqlDbType.NChar );
                     }
                     else
                     {
                        stmt.SetParameter(8, (string)parms[10]);
                     }
                     if ( (bool)parms[11] )
                     {
                        stmt.setNull( 9 , SqlDbType.DateTime );
                     }
                     else
                     {
                        stmt.SetParameterDatetime(9, (DateTime)parms[12]);
                     }
                     if ( (bool)parms[13] )
                     {
                        stmt.setNull( 10 , SqlDbType.NVarChar );
                     }
                     else
                     {
                        stmt.SetParameter(10, (string)parms[14]);
                     }
                     if ( (bool)parms[15] )
                     {
                        stmt.setNull( 11 , SqlDbType.DateTime );
                     }
                     else
                     {
                        stmt.SetParameterDatetime(11, (DateTime)parms[16]);
                     }
                     if ( (bool)parms[17] )
                     {
                        stmt.setNull( 12 , SqlDbType.NVarChar );
                     }
                     else
                     {
                        stmt.SetParameter(12, (string)parms[18]);
                     }
                     if ( (bool)parms[19] )
                     {
                        stmt.setNull( 13 , SqlDbType.Decimal );
                     }
                     else
                     {
                        stmt.SetParameter(13, (long)parms[20]);
                     }
                     if ( (bool)parms[21] )
                     {
                        stmt.setNull( 14 , SqlDbType.NChar );
                     }
                     else
                     {
                        stmt.SetParameter(14, (string)parms[22]);
                     }
                     stmt.SetParameter(15, (bool)parms[23]);
                     return;
                  // Cursor 12 binds the same two keys as cursor 10.
                  case 12 :
                     stmt.SetParameter(1, (int)parms[0]);
                     stmt.SetParameter(2, (long)parms[1]);
                     return;
                  // Cursor 13 repeats cursor 7's layout for the same INSERT.
                  case 13 :
                     stmt.SetParameter(1, (int)parms[0]);
                     stmt.SetParameter(2, (long)parms[1]);
                     stmt.SetParameter(3, (string)parms[2]);
                     stmt.SetParameter(4, (string)parms[3]);
                     if ( (bool)parms[4] )
                     {
                        stmt.setNull( 5 , SqlDbType.DateTime );
                     }
                     else
                     {
                        stmt.SetParameterDatetime(5, (DateTime)parms[5]);
                     }
                     if ( (bool)parms[6] )
                     {
                        stmt.setNull( 6 , SqlDbType.NVarChar );
                     }
                     else
                     {
                        stmt.SetParameter(6, (string)parms[7]);
                     }
                     if ( (bool)parms[8] )
                     {
                        stmt.setNull( 7 , SqlDbType.DateTime );
                     }
                     else
                     {
                        stmt.SetParameterDatetime(7, (DateTime)parms[9]);
                     }
                     if ( (bool)parms[10] )
                     {
                        stmt.setNull( 8 , SqlDbType.NVarChar );
                     }
                     else
                     {
                        stmt.SetParameter(8, (string)parms[11]);
                     }
                     return;
                  // Cursor 14 follows its WHERE clause order: user GUID, then repository id.
                  case 14 :
                     stmt.SetParameter(1, (string)parms[0]);
                     stmt.SetParameter(2, (int)parms[1]);
                     return;
                  // Cursor 15 binds the repository and application ids for the locked read of the
                  // flag.
                  case 15 :
                     stmt.SetParameter(1, (int)parms[0]);
                     stmt.SetParameter(2, (long)parms[1]);
                     return;
                  // Cursor 16 binds the new AppAccessReqPrm value at position 1, then the two
                  // keys.
                  case 16 :
                     stmt.SetParameter(1, (bool)parms[0]);
                     stmt.SetParameter(2, (int)parms[1]);
                     stmt.SetParameter(3, (long)parms[2]);
                     return;
            }
         }
        /// <summary>
        /// Names the data store these cursors belong to; every statement above targets tables in
        /// the gam schema.
        /// </summary>
        public string getDataStoreName() {
            return "GAM";
        }
        /// <summary>
        /// Holds no state; getCursors builds the definitions on first use, not this constructor.
        /// </summary>
        public gamapplicationpermissionsgxapi__default() {
        }
    }
}
