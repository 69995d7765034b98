/*
 * Defines seven cursors over the gam."User" table in the GAM data store and maps their rows into
 * caller buffers. Five cursors have fixed SQL and each looks up users in one namespace and
 * authentication type by external id, email or name. The other two have SQL built at run time for
 * a login-style lookup. getCursors lazily builds the shared definitions and wraps them, getResults
 * copies a fetched row into buffers laid out per cursor, and getDynamicStatement supplies the text
 * for the two run-time cursors. Every query skips deleted users, device users and users whose name
 * is blank.
 */
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
using GeneXus.Data;
using System;
using System.Text;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API {
public class gamsearchuserbyexternalidemail__default : DataStoreHelperBase, IDataStoreHelper
{
   /// <summary>
   /// The position in this array is the cursor number that getResults and getDynamicStatement
   /// switch on, so entry i must wrap def[i] and the order must match the definitions.
   /// </summary>
   public ICursor[] getCursors( )
   {
      cursorDefinitions();
      return new Cursor[] {
       new ForEachCursor(def[0])
      ,new ForEachCursor(def[1])
      ,new ForEachCursor(def[2])
      ,new ForEachCursor(def[3])
      ,new ForEachCursor(def[4])
      ,new ForEachCursor(def[5])
      ,new ForEachCursor(def[6])
      };
   }

   /// <summary>
   /// Static, so the definitions are built once and then shared by every instance of this helper.
   /// </summary>
   private static CursorDef[] def;
   private void cursorDefinitions( )
   {
      if ( def == null )
      {
         // Each parameter list binds its entries in order to the placeholders of the matching
         // cursor; each ParDef gives the placeholder name and its type.
         Object[] prmP00N92;
         prmP00N92 = new Object[] {
         new ParDef("AV10Cach_1Namespace",GXType.VarChar,60,0) ,
         new ParDef("AV8AuthenticationTypeName",GXType.VarChar,60,0) ,
         new ParDef("AV15User__Externalid",GXType.LongVarChar,100,60)
         };
         // Same shape as the first list, except that the authentication type comes from the
         // original authentication type name rather than the current one.
         Object[] prmP00N93;
         prmP00N93 = new Object[] {
         new ParDef("AV10Cach_1Namespace",GXType.VarChar,60,0) ,
         new ParDef("AV14OriginalAuthenticationTypeName",GXType.VarChar,60,0) ,
         new ParDef("AV15User__Externalid",GXType.LongVarChar,100,60)
         };
         // Binds an email value in the third slot, for the email lookups under the current
         // authentication type.
         Object[] prmP00N94;
         prmP00N94 = new Object[] {
         new ParDef("AV10Cach_1Namespace",GXType.VarChar,60,0) ,
         new ParDef("AV8AuthenticationTypeName",GXType.VarChar,60,0) ,
         new ParDef("AV15User__Email",GXType.LongVarChar,100,0)
         };
         // Email lookup again, this time under the original authentication type name.
         Object[] prmP00N95;
         prmP00N95 = new Object[] {
         new ParDef("AV10Cach_1Namespace",GXType.VarChar,60,0) ,
         new ParDef("AV14OriginalAuthenticationTypeName",GXType.VarChar,60,0) ,
         new ParDef("AV15User__Email",GXType.LongVarChar,100,0)
         };
         // Binds a user name in the third slot, for the lookup by name.
         Object[] prmP00N96;
         prmP00N96 = new Object[] {
         new ParDef("AV10Cach_1Namespace",GXType.VarChar,60,0) ,
         new ParDef("AV8AuthenticationTypeName",GXType.VarChar,60,0) ,
         new ParDef("AV15User__Name",GXType.LongVarChar,100,60)
         };
         // The user name appears four times because the run-time SQL can use it in up to four
         // optional conditions, and each use has its own slot. Slots 0 to 6 line up with the seven
         // flag entries returned by the conditional builders.
         Object[] prmP00N97;
         prmP00N97 = new Object[] {
         new ParDef("AV28Userlogin_2_auttypename",GXType.VarChar,60,0) ,
         new ParDef("AV27User_2Anonymoususerguid",GXType.VarChar,40,0) ,
         new ParDef("AV27User_3Namespace",GXType.VarChar,60,0) ,
         new ParDef("AV29Userlogin_3_username",GXType.LongVarChar,100,60) ,
         new ParDef("AV29Userlogin_3_username",GXType.LongVarChar,100,60) ,
         new ParDef("AV29Userlogin_3_username",GXType.LongVarChar,100,60) ,
         new ParDef("AV29Userlogin_3_username",GXType.LongVarChar,100,60)
         };
         // Same slot layout as the previous list, because the two run-time cursors are built by
         // the same logic.
         Object[] prmP00N98;
         prmP00N98 = new Object[] {
         new ParDef("AV28Userlogin_2_auttypename",GXType.VarChar,60,0) ,
         new ParDef("AV27User_2Anonymoususerguid",GXType.VarChar,40,0) ,
         new ParDef("AV27User_3Namespace",GXType.VarChar,60,0) ,
         new ParDef("AV29Userlogin_3_username",GXType.LongVarChar,100,60) ,
         new ParDef("AV29Userlogin_3_username",GXType.LongVarChar,100,60) ,
         new ParDef("AV29Userlogin_3_username",GXType.LongVarChar,100,60) ,
         new ParDef("AV29Userlogin_3_username",GXType.LongVarChar,100,60)
         };
         // P00N92 and P00N93 match on external id, P00N94 and P00N95 on email, and P00N96 on name,
         // each under either the current or the original authentication type. The blank-name test
         // trims trailing spaces first, so a name made only of spaces counts as blank. P00N97 and
         // P00N98 hold the placeholder text "scmdbuf", which getDynamicStatement replaces with
         // built SQL.
         def= new CursorDef[] {
             new CursorDef("P00N92", "SELECT UserName, UserIsDevice, UserIsDlt, UserExtId, UserAutTypeName, UserNameSpace, UserGUID FROM gam.\"User\" WHERE (UserNameSpace = ( :AV10Cach_1Namespace) and UserAutTypeName = ( :AV8AuthenticationTypeName) and UserExtId = ( :AV15User__Externalid)) AND (Not UserIsDlt) AND (Not UserIsDevice) AND (Not (char_length(trim(trailing ' ' from UserName))=0)) ORDER BY UserNameSpace, UserAutTypeName, UserExtId, UserIsDlt ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00N92,1, GxCacheFrequency.OFF ,false,true )
            ,new CursorDef("P00N93", "SELECT UserName, UserIsDevice, UserIsDlt, UserExtId, UserAutTypeName, UserNameSpace, UserGUID FROM gam.\"User\" WHERE (UserNameSpace = ( :AV10Cach_1Namespace) and UserAutTypeName = ( :AV14OriginalAuthenticationTypeName) and UserExtId = ( :AV15User__Externalid)) AND (Not UserIsDlt) AND (Not UserIsDevice) AND (Not (char_length(trim(trailing ' ' from UserName))=0)) ORDER BY UserNameSpace, UserAutTypeName, UserExtId, UserIsDlt ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00N93,1, GxCacheFrequency.OFF ,false,true )
            ,new CursorDef("P00N94", "SELECT UserName, UserIsDevice, UserIsDlt, UserEMail, UserAutTypeName, UserNameSpace, UserGUID FROM gam.\"User\" WHERE (UserNameSpace = ( :AV10Cach_1Namespace) and UserAutTypeName = ( :AV8AuthenticationTypeName) and UserEMail = ( :AV15User__Email)) AND (Not UserIsDlt) AND (Not UserIsDevice) AND (Not (char_length(trim(trailing ' ' from UserName))=0)) ORDER BY UserNameSpace, UserAutTypeName, UserEMail, UserIsDlt ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00N94,1, GxCacheFrequency.OFF ,false,true )
            ,new CursorDef("P00N95", "SELECT UserName, UserIsDevice, UserIsDlt, UserEMail, UserAutTypeName, UserNameSpace, UserGUID FROM gam.\"User\" WHERE (UserNameSpace = ( :AV10Cach_1Namespace) and UserAutTypeName = ( :AV14OriginalAuthenticationTypeName) and UserEMail = ( :AV15User__Email)) AND (Not UserIsDlt) AND (Not UserIsDevice) AND (Not (char_length(trim(trailing ' ' from UserName))=0)) ORDER BY UserNameSpace, UserAutTypeName, UserEMail, UserIsDlt ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00N95,1, GxCacheFrequency.OFF ,false,true )
            ,new CursorDef("P00N96", "SELECT UserIsDevice, UserIsDlt, UserName, UserAutTypeName, UserNameSpace, UserGUID FROM gam.\"User\" WHERE (UserNameSpace = ( :AV10Cach_1Namespace) and UserAutTypeName = ( :AV8AuthenticationTypeName) and UserName = ( :AV15User__Name)) AND (Not UserIsDlt) AND (Not UserIsDevice) AND (Not (char_length(trim(trailing ' ' from UserName))=0)) ORDER BY UserNameSpace, UserAutTypeName, UserName, UserIsDlt ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00N96,100, GxCacheFrequency.OFF ,false,false )
            ,new CursorDef("P00N97", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00N97,1, GxCacheFrequency.OFF ,false,true )
            ,new CursorDef("P00N98", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00N98,1, GxCacheFrequency.OFF ,false,true )
         };
      }
   }

   /// <summary>
   /// Each buf slot is a one-element array, and rslt columns are numbered from 1 in the order of
   /// that cursor's SELECT list. The layouts differ per cursor, so any change to a SELECT list must
   /// be mirrored here.
   /// </summary>
   public void getResults( int cursor ,
                           IFieldGetter rslt ,
                           Object[] buf )
   {
      switch ( cursor )
      {
            // The external-id cursors also store a null flag for UserExtId in buf[4], which moves
            // authentication type, namespace and GUID to slots 5, 6 and 7.
            case 0 :
               ((string[]) buf[0])[0] = rslt.getVarchar(1);
               ((bool[]) buf[1])[0] = rslt.getBool(2);
               ((bool[]) buf[2])[0] = rslt.getBool(3);
               ((string[]) buf[3])[0] = rslt.getVarchar(4);
               ((bool[]) buf[4])[0] = rslt.wasNull(4);
               ((string[]) buf[5])[0] = rslt.getString(5, 60);
               ((string[]) buf[6])[0] = rslt.getString(6, 60);
               ((string[]) buf[7])[0] = rslt.getString(7, 40);
               break;
            case 1 :
               ((string[]) buf[0])[0] = rslt.getVarchar(1);
               ((bool[]) buf[1])[0] = rslt.getBool(2);
               ((bool[]) buf[2])[0] = rslt.getBool(3);
               ((string[]) buf[3])[0] = rslt.getVarchar(4);
               ((bool[]) buf[4])[0] = rslt.wasNull(4);
               ((string[]) buf[5])[0] = rslt.getString(5, 60);
               ((string[]) buf[6])[0] = rslt.getString(6, 60);
               ((string[]) buf[7])[0] = rslt.getString(7, 40);
               break;
            // The email cursors store no null flag, so authentication type, namespace and GUID sit
            // in slots 4, 5 and 6.
            case 2 :
               ((string[]) buf[0])[0] = rslt.getVarchar(1);
               ((bool[]) buf[1])[0] = rslt.getBool(2);
               ((bool[]) buf[2])[0] = rslt.getBool(3);
               ((string[]) buf[3])[0] = rslt.getVarchar(4);
               ((string[]) buf[4])[0] = rslt.getString(5, 60);
               ((string[]) buf[5])[0] = rslt.getString(6, 60);
               ((string[]) buf[6])[0] = rslt.getString(7, 40);
               break;
            case 3 :
               ((string[]) buf[0])[0] = rslt.getVarchar(1);
               ((bool[]) buf[1])[0] = rslt.getBool(2);
               ((bool[]) buf[2])[0] = rslt.getBool(3);
               ((string[]) buf[3])[0] = rslt.getVarchar(4);
               ((string[]) buf[4])[0] = rslt.getString(5, 60);
               ((string[]) buf[5])[0] = rslt.getString(6, 60);
               ((string[]) buf[6])[0] = rslt.getString(7, 40);
               break;
            // The name cursor's SELECT starts with the two flags, so the user name is column 3 and
            // the GUID is the last column, read as 40 characters.
            case 4 :
               ((bool[]) buf[0])[0] = rslt.getBool(1);
               ((bool[]) buf[1])[0] = rslt.getBool(2);
               ((string[]) buf[2])[0] = rslt.getVarchar(3);
               ((string[]) buf[3])[0] = rslt.getString(4, 60);
               ((string[]) buf[4])[0] = rslt.getString(5, 60);
               ((string[]) buf[5])[0] = rslt.getString(6, 40);
               break;
            // The run-time cursors select UserGUID first, so slot 0 holds the GUID and the
            // namespace is read last as 60 characters.
            case 5 :
               ((string[]) buf[0])[0] = rslt.getString(1, 40);
               ((bool[]) buf[1])[0] = rslt.getBool(2);
               ((bool[]) buf[2])[0] = rslt.getBool(3);
               ((string[]) buf[3])[0] = rslt.getVarchar(4);
               ((string[]) buf[4])[0] = rslt.getVarchar(5);
               ((string[]) buf[5])[0] = rslt.getString(6, 60);
               ((string[]) buf[6])[0] = rslt.getString(7, 60);
               break;
            case 6 :
               ((string[]) buf[0])[0] = rslt.getString(1, 40);
               ((bool[]) buf[1])[0] = rslt.getBool(2);
               ((bool[]) buf[2])[0] = rslt.getBool(3);
               ((string[]) buf[3])[0] = rslt.getVarchar(4);
               ((string[]) buf[4])[0] = rslt.getVarchar(5);
               ((string[]) buf[5])[0] = rslt.getString(6, 60);
               ((string[]) buf[6])[0] = rslt.getString(7, 60);
               break;
      }
   }

   /// <summary>
   /// Names the data store these cursors run against.
   /// </summary>
   public override String getDataStoreName( )
   {
      return "GAM";
   }

   /// <summary>
   /// Only cursors 5 and 6 build SQL at run time; every other cursor number falls through to the
   /// base implementation.
   /// </summary>
   public override Object[] getDynamicStatement( int cursor ,
                                                 IGxContext context ,
                                                 Object[] dynConstraints )
   {
      switch ( cursor )
      {
            case 5 :
                  // dynConstraints is read by position and cast to the types the builder expects,
                  // so its order must match the builder's parameter list: namespace,
                  // identification mode, flag, column values, then the anonymous user GUID in
                  // index 12.
                  return conditional_P00N97(context, ((string)dynConstraints[0]) , ((string)dynConstraints[1]) , ((bool)dynConstraints[2]) , ((string)dynConstraints[3]) , ((string)dynConstraints[4]) , ((string)dynConstraints[5]) , ((string)dynConstraints[6]) , ((string)dynConstraints[7]) , ((string)dynConstraints[8]) , ((bool)dynConstraints[9]) , ((bool)dynConstraints[10]) , ((string)dynConstraints[11]) , ((string)dynConstraints[12]) );
            case 6 :
                  return conditional_P00N98(context, ((string)dynConstraints[0]) , ((string)dynConstraints[1]) , ((bool)dynConstraints[2]) , ((string)dynConstraints[3]) , ((string)dynConstraints[4]) , ((string)dynConstraints[5]) , ((string)dynConstraints[6]) , ((string)dynConstraints[7]) , ((string)dynConstraints[8]) , ((bool)dynConstraints[9]) , ((bool)dynConstraints[10]) , ((string)dynConstraints[11]) , ((string)dynConstraints[12]) );
      }
      return base.getDynamicStatement(cursor, context, dynConstraints);
   }

   /// <summary>
   /// Returns a two-element array holding the SQL text and a flag array. A flag entry is set to 1
   /// exactly when its optional condition is left out, and each entry's index matches the same
   /// position in the cursor's parameter list.
   /// </summary>
   protected Object[] conditional_P00N97(IGxContext context, string AV27Userlogin_1_cacherepository_gxTpr_Namespace, string AV27Userlogin_1_cacherepository_gxTpr_Useridentification, bool AV30Udparg4, string A437UserNameSpace, string A40UserName, string AV29Userlogin_3_username, string A41UserEMail, string A358UserAutTypeName, string AV28Userlogin_2_auttypename, bool A1040UserIsDevice, bool A39UserIsDlt, string A286UserGUID, string AV27Userlogin_1_cacherepository_gxTpr_Anonymoususerguid)
   {
      StringBuilder sWhereString = new StringBuilder();
      String scmdbuf;
      // Entries 0 and 1 stay 0 because the conditions on authentication type and anonymous GUID
      // are always added.
      short[] GXv_int12 = new short[7];
      Object[] GXv_Object13 = new Object[2];
      scmdbuf = "SELECT UserGUID, UserIsDlt, UserIsDevice, UserEMail, UserName, UserAutTypeName, UserNameSpace FROM gam.\"User\"";
      // The authentication type column is compared with the lowercased parameter, so stored values
      // must be lowercase to match.
      AddWhere(sWhereString, "(UserAutTypeName = ( LOWER(:AV28Userlogin_2_auttypename)))");
      AddWhere(sWhereString, "(Not UserIsDevice)");
      AddWhere(sWhereString, "(Not UserIsDlt)");
      AddWhere(sWhereString, "(Not (char_length(trim(trailing ' ' from UserName))=0))");
      // Always excludes the anonymous user by GUID, whatever the other inputs are.
      AddWhere(sWhereString, "(UserGUID <> ( :AV27User_2Anonymoususerguid))");
      // A namespace that is empty or only spaces adds no namespace condition, so users in any
      // namespace can match.
      if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV27Userlogin_1_cacherepository_gxTpr_Namespace))) )
      {
         AddWhere(sWhereString, "(UserNameSpace = ( :AV27User_3Namespace))");
      }
      else
      {
         GXv_int12[2] = 1;
      }
      // The identification mode decides which column the user name is compared with: "name" uses
      // UserName, "email" uses UserEMail, and "namema" uses UserName or UserEMail depending on the
      // flag. For any other mode no user-name condition is added and all four slots are flagged.
      if ( StringUtil.StrCmp(AV27Userlogin_1_cacherepository_gxTpr_Useridentification, "name") == 0 )
      {
         AddWhere(sWhereString, "(UserName = ( :AV29Userlogin_3_username))");
      }
      else
      {
         GXv_int12[3] = 1;
      }
      if ( StringUtil.StrCmp(AV27Userlogin_1_cacherepository_gxTpr_Useridentification, "email") == 0 )
      {
         AddWhere(sWhereString, "(UserEMail = ( :AV29Userlogin_3_username))");
      }
      else
      {
         GXv_int12[4] = 1;
      }
      // For example, mode "namema" with the flag false and a non-blank namespace adds the
      // namespace and UserName conditions and sets entries 4, 5 and 6. Only slots 0, 1, 2 and 3
      // are bound.
      if ( ( StringUtil.StrCmp(AV27Userlogin_1_cacherepository_gxTpr_Useridentification, "namema") == 0 ) && ( ! AV30Udparg4 ) )
      {
         AddWhere(sWhereString, "(UserName = ( :AV29Userlogin_3_username))");
      }
      else
      {
         GXv_int12[5] = 1;
      }
      // The two "namema" branches differ only in the flag, so at most one of the four user-name
      // conditions is ever added.
      if ( ( StringUtil.StrCmp(AV27Userlogin_1_cacherepository_gxTpr_Useridentification, "namema") == 0 ) && ( AV30Udparg4 ) )
      {
         AddWhere(sWhereString, "(UserEMail = ( :AV29Userlogin_3_username))");
      }
      else
      {
         GXv_int12[6] = 1;
      }
      scmdbuf = scmdbuf + sWhereString;
      // The ORDER BY stays the same whichever conditions were added.
      scmdbuf = scmdbuf + " ORDER BY UserNameSpace, UserAutTypeName, UserName, UserIsDlt";
      GXv_Object13[0] = scmdbuf;
      GXv_Object13[1] = GXv_int12;
      return GXv_Object13 ;
   }

   /// <summary>
   /// Builds the same SQL and flag layout as conditional_P00N97, with the flag taken from its own
   /// argument, so cursors 5 and 6 give identical text for identical inputs.
   /// </summary>
   protected Object[] conditional_P00N98(IGxContext context, string AV27Userlogin_1_cacherepository_gxTpr_Namespace, string AV27Userlogin_1_cacherepository_gxTpr_Useridentification, bool AV32Udparg5, string A437UserNameSpace, string A40UserName, string AV29Userlogin_3_username, string A41UserEMail, string A358UserAutTypeName, string AV28Userlogin_2_auttypename, bool A1040UserIsDevice, bool A39UserIsDlt, string A286UserGUID, string AV27Userlogin_1_cacherepository_gxTpr_Anonymoususerguid)
   {
      StringBuilder sWhereString = new StringBuilder();
      String scmdbuf;
      short[] GXv_int14 = new short[7];
      Object[] GXv_Object15 = new Object[2];
      scmdbuf = "SELECT UserGUID, UserIsDlt, UserIsDevice, UserEMail, UserName, UserAutTypeName, UserNameSpace FROM gam.\"User\"";
      // The same fixed conditions as the other builder: lowercase authentication type, no device
      // or deleted users, non-blank name and not the anonymous GUID.
      AddWhere(sWhereString, "(UserAutTypeName = ( LOWER(:AV28Userlogin_2_auttypename)))");
      AddWhere(sWhereString, "(Not UserIsDevice)");
      AddWhere(sWhereString, "(Not UserIsDlt)");
      AddWhere(sWhereString, "(Not (char_length(trim(trailing ' ' from UserName))=0))");
      AddWhere(sWhereString, "(UserGUID <> ( :AV27User_2Anonymoususerguid))");
      // As in the other builder, the namespace condition and the user-name conditions are
      // optional, and each one left out sets its flag entry.
      if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV27Userlogin_1_cacherepository_gxTpr_Namespace))) )
      {
         AddWhere(sWhereString, "(UserNameSpace = ( :AV27User_3Namespace))");
      }
      else
      {
         GXv_int14[2] = 1;
      }
      if ( StringUtil.StrCmp(AV27Userlogin_1_cacherepository_gxTpr_Useridentification, "name") == 0 )
      {
         AddWhere(sWhereString, "(UserName = ( :AV29Userlogin_3_username))");
      }
      else
      {
         GXv_int14[3] = 1;
      }
      if ( StringUtil.StrCmp(AV27Userlogin_1_cacherepository_gxTpr_Useridentification, "email") == 0 )
      {
         AddWhere(sWhereString, "(UserEMail = ( :AV29Userlogin_3_username))");
      }
      else
      {
         GXv_int14[4] = 1;
      }
      if ( ( StringUtil.StrCmp(AV27Userlogin_1_cacherepository_gxTpr_Useridentification, "namema") == 0 ) && ( ! AV32Udparg5 ) )
      {
         AddWhere(sWhereString, "(UserName = ( :AV29Userlogin_3_username))");
      }
      else
      {
         GXv_int14[5] = 1;
      }
      if ( ( StringUtil.StrCmp(AV27Userlogin_1_cacherepository_gxTpr_Useridentification, "namema") == 0 ) && ( AV32Udparg5 ) )
      {
         AddWhere(sWhereString, "(UserEMail = ( :AV29Userlogin_3_username))");
      }
      else
      {
         GXv_int14[6] = 1;
      }
      // The WHERE text is appended only after all conditions are collected, followed by the fixed
      // ordering.
      scmdbuf = scmdbuf + sWhereString;
      scmdbuf = scmdbuf + " ORDER BY UserNameSpace, UserAutTypeName, UserName, UserIsDlt";
      GXv_Object15[0] = scmdbuf;
      GXv_Object15[1] = GXv_int14;
      return GXv_Object15 ;
   }

}

}
