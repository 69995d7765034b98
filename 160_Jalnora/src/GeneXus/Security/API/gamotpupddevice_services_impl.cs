/*
 * Holds two data-store helpers used to look up a user by login. The helper for the GAM store
 * defines no cursors, while the other defines two read cursors on the gam schema. Its first cursor
 * has no fixed SQL: getDynamicStatement builds the text per call in conditional_P00P82 from the
 * repository namespace and the user-identification mode. It returns that text together with flags
 * marking which bound parameters were left out. The second cursor checks that a user is linked to
 * a repository. In both helpers, cursorDefinitions fills a static def array once and getCursors
 * calls it before reading def, while getResults copies each fetched row into the caller's buffer
 * slots.
 */
using GeneXus;
using System;
using System.Text;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web;
using System.Runtime;
using GeneXus.Web.Security;
using GeneXus.Metadata;
using GeneXus.XML;
using GeneXus.Web.Controls;
using GeneXus.Web.Grid;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Data;
using GeneXus.Data.ADO;
using System.Net.Security;
#pragma warning disable GX0100
namespace GeneXus.Security.API
{
   /// <summary>
   /// Defines no cursors, so getCursors returns an empty array and getResults has nothing to read.
   /// </summary>
   public class gamotpvaliduserindb__gam : GeneXus.Data.NTier.DataStoreHelperBase, IDataStoreHelper
   {
     public ICursor[] getCursors( )
     { 
       cursorDefinitions();
       return new Cursor[]{ };
     }

     /// <summary>
     /// Shared by all instances and built on first use; cursorDefinitions fills it only while it is
     /// null.
     /// </summary>
     private static CursorDef[] def;
     private void cursorDefinitions( )
     {
       if ( def == null )
       {
         def = new CursorDef[] {
         };
       }
     }

     public void getResults( int cursor ,
                             IFieldGetter rslt ,
                             Object[] buf )
     {
     }

     public override String getDataStoreName( )
     {
        return "GAM";
     }
  }

  /// <summary>
  /// Cursor 0 finds the user row that matches a login, and cursor 1 checks whether a user belongs
  /// to a repository; both report the store name GAM.
  /// </summary>
  public class gamotpvaliduserindb__default : GeneXus.Data.NTier.DataStoreHelperBase, IDataStoreHelper
  {
     public override Object[] getDynamicStatement( int cursor ,
                                                   IGxContext context ,
                                                   Object[] dynConstraints )
     {
        // Only cursor 0 is dynamic. Its thirteen constraints must arrive in exactly the order and
        // types cast here, or a cast throws. Any other cursor goes to the base class.
        switch ( cursor )
        {
              case 0 :
                    return conditional_P00P82(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (bool)dynConstraints[2] , (string)dynConstraints[3] , (string)dynConstraints[4] , (string)dynConstraints[5] , (string)dynConstraints[6] , (string)dynConstraints[7] , (string)dynConstraints[8] , (bool)dynConstraints[9] , (bool)dynConstraints[10] , (string)dynConstraints[11] , (string)dynConstraints[12] );
        }
        return base.getDynamicStatement(cursor, context, dynConstraints);
     }

     public ICursor[] getCursors( )
     { 
       cursorDefinitions();
       // Cursor indexes 0 and 1 match def[0] (P00P82) and def[1] (P00P83), which is why
       // cursorDefinitions must run first.
       return new Cursor[]{
        new ForEachCursor(def[0]),new ForEachCursor(def[1])
       };
     }

     private static CursorDef[] def;
     private void cursorDefinitions( )
     {
       if ( def == null )
       {
         Object[] prmP00P82;
         // Seven parameters in binding order. The user name appears four times because each of the
         // four name or e-mail clauses binds it separately. The flag array returned by
         // conditional_P00P82 has one slot per entry here.
         prmP00P82 = new Object[] {
         new ParDef("AV30Userlogin_2_auttypename",GXType.Char,60,0) ,
         new ParDef("AV29User_1Anonymoususerguid",GXType.Char,40,0) ,
         new ParDef("AV29User_2Namespace",GXType.Char,60,0) ,
         new ParDef("AV31Userlogin_3_username",GXType.VarChar,100,60) ,
         new ParDef("AV31Userlogin_3_username",GXType.VarChar,100,60) ,
         new ParDef("AV31Userlogin_3_username",GXType.VarChar,100,60) ,
         new ParDef("AV31Userlogin_3_username",GXType.VarChar,100,60)
         };
         Object[] prmP00P83;
         prmP00P83 = new Object[] {
         new ParDef("UserGUID",GXType.Char,40,0) ,
         new ParDef("AV10CacheRepository__Id",GXType.Int32,9,0)
         };
         // P00P82 carries the placeholder scmdbuf instead of SQL because its text comes from
         // getDynamicStatement. P00P83 is a fixed query on one UserGUID and RepId pair, so it
         // yields a row only when the user is linked to that repository.
         def= new CursorDef[] {
             new CursorDef("P00P82", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00P82, 1,GxCacheFrequency.OFF ,true,true )
            ,new CursorDef("P00P83", "SELECT UserGUID, RepId FROM gam.UserRepository WHERE UserGUID = ( :UserGUID) and RepId = :AV10CacheRepository__Id ORDER BY UserGUID, RepId ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00P83, 1,GxCacheFrequency.OFF ,false,true )
         };
       }
     }

     public void getResults( int cursor ,
                             IFieldGetter rslt ,
                             Object[] buf )
     {
        switch ( cursor )
        {
              // One slot per SELECT column in order, with each nullable column followed by a slot
              // for its wasNull flag. Columns and slots therefore drift apart: column 7 fills
              // slots 6 and 7, and column 43 fills slot 71.
              case 0 :
                 ((string[]) buf[0])[0] = rslt.getString(1, 40);
                 ((bool[]) buf[1])[0] = rslt.getBool(2);
                 ((bool[]) buf[2])[0] = rslt.getBool(3);
                 ((string[]) buf[3])[0] = rslt.getVarchar(4);
                 ((bool[]) buf[4])[0] = rslt.getBool(5);
                 ((bool[]) buf[5])[0] = rslt.getBool(6);
                 ((DateTime[]) buf[6])[0] = rslt.getGXDateTime(7);
                 ((bool[]) buf[7])[0] = rslt.wasNull(7);
                 ((DateTime[]) buf[8])[0] = rslt.getGXDateTime(8);
                 ((bool[]) buf[9])[0] = rslt.wasNull(8);
                 ((short[]) buf[10])[0] = rslt.getShort(9);
                 ((bool[]) buf[11])[0] = rslt.wasNull(9);
                 ((short[]) buf[12])[0] = rslt.getShort(10);
                 ((bool[]) buf[13])[0] = rslt.wasNull(10);
                 ((DateTime[]) buf[14])[0] = rslt.getGXDate(11);
                 ((bool[]) buf[15])[0] = rslt.wasNull(11);
                 ((string[]) buf[16])[0] = rslt.getString(12, 60);
                 ((bool[]) buf[17])[0] = rslt.wasNull(12);
                 ((string[]) buf[18])[0] = rslt.getString(13, 60);
                 ((bool[]) buf[19])[0] = rslt.wasNull(13);
                 ((DateTime[]) buf[20])[0] = rslt.getGXDate(14);
                 ((bool[]) buf[21])[0] = rslt.wasNull(14);
                 ((string[]) buf[22])[0] = rslt.getString(15, 1);
                 ((string[]) buf[23])[0] = rslt.getString(16, 254);
                 ((bool[]) buf[24])[0] = rslt.wasNull(16);
                 ((string[]) buf[25])[0] = rslt.getString(17, 254);
                 ((bool[]) buf[26])[0] = rslt.wasNull(17);
                 ((string[]) buf[27])[0] = rslt.getString(18, 254);
                 ((bool[]) buf[28])[0] = rslt.wasNull(18);
                 ((string[]) buf[29])[0] = rslt.getString(19, 254);
                 ((bool[]) buf[30])[0] = rslt.wasNull(19);
                 ((string[]) buf[31])[0] = rslt.getString(20, 60);
                 ((bool[]) buf[32])[0] = rslt.wasNull(20);
                 ((string[]) buf[33])[0] = rslt.getString(21, 9);
                 ((bool[]) buf[34])[0] = rslt.wasNull(21);
                 ((string[]) buf[35])[0] = rslt.getString(22, 3);
                 ((bool[]) buf[36])[0] = rslt.wasNull(22);
                 ((string[]) buf[37])[0] = rslt.getString(23, 60);
                 ((bool[]) buf[38])[0] = rslt.wasNull(23);
                 ((string[]) buf[39])[0] = rslt.getVarchar(24);
                 ((bool[]) buf[40])[0] = rslt.wasNull(24);
                 ((string[]) buf[41])[0] = rslt.getVarchar(25);
                 ((bool[]) buf[42])[0] = rslt.wasNull(25);
                 ((string[]) buf[43])[0] = rslt.getVarchar(26);
                 ((bool[]) buf[44])[0] = rslt.wasNull(26);
                 ((string[]) buf[45])[0] = rslt.getString(27, 254);
                 ((bool[]) buf[46])[0] = rslt.wasNull(27);
                 ((bool[]) buf[47])[0] = rslt.getBool(28);
                 ((DateTime[]) buf[48])[0] = rslt.getGXDateTime(29);
                 ((bool[]) buf[49])[0] = rslt.wasNull(29);
                 ((bool[]) buf[50])[0] = rslt.getBool(30);
                 ((bool[]) buf[51])[0] = rslt.getBool(31);
                 ((bool[]) buf[52])[0] = rslt.getBool(32);
                 ((DateTime[]) buf[53])[0] = rslt.getGXDateTime(33);
                 ((bool[]) buf[54])[0] = rslt.wasNull(33);
                 ((DateTime[]) buf[55])[0] = rslt.getGXDateTime(34);
                 ((bool[]) buf[56])[0] = rslt.wasNull(34);
                 ((bool[]) buf[57])[0] = rslt.getBool(35);
                 ((bool[]) buf[58])[0] = rslt.wasNull(35);
                 ((short[]) buf[59])[0] = rslt.getShort(36);
                 ((bool[]) buf[60])[0] = rslt.wasNull(36);
                 ((DateTime[]) buf[61])[0] = rslt.getGXDateTime(37);
                 ((bool[]) buf[62])[0] = rslt.wasNull(37);
                 ((string[]) buf[63])[0] = rslt.getVarchar(38);
                 ((bool[]) buf[64])[0] = rslt.wasNull(38);
                 ((DateTime[]) buf[65])[0] = rslt.getGXDateTime(39);
                 ((bool[]) buf[66])[0] = rslt.wasNull(39);
                 ((string[]) buf[67])[0] = rslt.getVarchar(40);
                 ((bool[]) buf[68])[0] = rslt.wasNull(40);
                 ((string[]) buf[69])[0] = rslt.getVarchar(41);
                 ((string[]) buf[70])[0] = rslt.getString(42, 60);
                 ((string[]) buf[71])[0] = rslt.getString(43, 60);
                 break;
              // Reads the UserGUID and RepId pair selected by P00P83.
              case 1 :
                 ((string[]) buf[0])[0] = rslt.getString(1, 40);
                 ((int[]) buf[1])[0] = rslt.getInt(2);
                 break;
        }
     }

     public override String getDataStoreName( )
     {
        return "GAM";
     }

     protected Object[] conditional_P00P82( IGxContext context ,
                                            string AV29Userlogin_1_cacherepository_gxTpr_Namespace ,
                                            string AV29Userlogin_1_cacherepository_gxTpr_Useridentification ,
                                            bool AV32Udparg4 ,
                                            string A437UserNameSpace ,
                                            string A40UserName ,
                                            string AV31Userlogin_3_username ,
                                            string A41UserEMail ,
                                            string A358UserAutTypeName ,
                                            string AV30Userlogin_2_auttypename ,
                                            bool A1040UserIsDevice ,
                                            bool A39UserIsDlt ,
                                            string A286UserGUID ,
                                            string AV29Userlogin_1_cacherepository_gxTpr_Anonymoususerguid )
     {
        StringBuilder sWhereString = new StringBuilder();
        String scmdbuf;
        // Seven flags, one per parameter of prmP00P82 in the same order; a 1 marks a parameter
        // whose clause was not added. Slots 0 and 1 are never set, because their clauses are
        // always present.
        short[] GXv_int232 = new short[7];
        Object[] GXv_Object233 = new Object[2];
        scmdbuf = "SELECT UserGUID, UserIsDlt, UserIsDevice, UserEMail, UserIsAct, UserIsBlk, UserBlkLastDate, UserOTPLastLockedDate, UserOTPNumberLocked, UserOTPDailyNumberCodes, UserOTPLastDateRequestCode, UserFirstName, UserLastName, UserBirthday, UserGender, UserPhone, UserAddress, UserCity, UserState, UserPostCode, CountryId, UserLng, UserTimeZone, UserURLImage, UserExtId, UserURLProf, UserAddress2, UserNotRcvInf, UserActDate, UserNotChgPwd, UserChgPwdNexLog, UserPwdNevExp, UserDateLastChgPwd, UserDateLastAuth, UserEnableTwoFactorAuth, UserOTPFailedAttempts, UserCreDate, UserCreUser, UserUpdDate, UserUpdUser, UserName, UserAutTypeName, UserNameSpace FROM gam.\"User\"";
        // These five filters are always added: authentication type equal to the lower-cased
        // argument, no devices, no deleted users, a non-blank UserName, and not the anonymous
        // user.
        AddWhere(sWhereString, "(UserAutTypeName = ( LOWER(:AV30Userlogin_2_auttypename)))");
        AddWhere(sWhereString, "(Not UserIsDevice)");
        AddWhere(sWhereString, "(Not UserIsDlt)");
        AddWhere(sWhereString, "(Not (char_length(trim(trailing ' ' from UserName))=0))");
        AddWhere(sWhereString, "(UserGUID <> ( :AV29User_1Anonymoususerguid))");
        // A blank repository namespace searches every namespace and flags parameter 2 as unused.
        if ( (StringUtil.StrCmp(StringUtil.RTrim( AV29Userlogin_1_cacherepository_gxTpr_Namespace), "")!=0) )
        {
           AddWhere(sWhereString, "(UserNameSpace = ( :AV29User_2Namespace))");
        }
        else
        {
           GXv_int232[2] = 1;
        }
        // At most one of the next four blocks adds a user-name clause. Mode name matches UserName,
        // mode email matches UserEMail, and mode namema matches UserName or UserEMail depending on
        // AV32Udparg4. Any other mode adds none and leaves all four flagged. For example, mode
        // email with a blank namespace ends with flags 0,0,1,1,0,1,1.
        if ( ( StringUtil.StrCmp(AV29Userlogin_1_cacherepository_gxTpr_Useridentification, "name") == 0 ) )
        {
           AddWhere(sWhereString, "(UserName = ( :AV31Userlogin_3_username))");
        }
        else
        {
           GXv_int232[3] = 1;
        }
        if ( ( StringUtil.StrCmp(AV29Userlogin_1_cacherepository_gxTpr_Useridentification, "email") == 0 ) )
        {
           AddWhere(sWhereString, "(UserEMail = ( :AV31Userlogin_3_username))");
        }
        else
        {
           GXv_int232[4] = 1;
        }
        if ( ( StringUtil.StrCmp(AV29Userlogin_1_cacherepository_gxTpr_Useridentification, "namema") == 0 ) && ( ! AV32Udparg4 ) )
        {
           AddWhere(sWhereString, "(UserName = ( :AV31Userlogin_3_username))");
        }
        else
        {
           GXv_int232[5] = 1;
        }
        if ( ( StringUtil.StrCmp(AV29Userlogin_1_cacherepository_gxTpr_Useridentification, "namema") == 0 ) && ( AV32Udparg4 ) )
        {
           AddWhere(sWhereString, "(UserEMail = ( :AV31Userlogin_3_username))");
        }
        else
        {
           GXv_int232[6] = 1;
        }
        // The accumulated filters follow the FROM clause, and the fixed ordering comes after them.
        scmdbuf = scmdbuf + sWhereString;
        scmdbuf = scmdbuf + " ORDER BY UserNameSpace, UserAutTypeName, UserName, UserIsDlt";
        // The caller gets the SQL text in slot 0 and the parameter flags in slot 1.
        GXv_Object233[0] = scmdbuf;
        GXv_Object233[1] = GXv_int232;
        return GXv_Object233 ;
     }
  }

}
