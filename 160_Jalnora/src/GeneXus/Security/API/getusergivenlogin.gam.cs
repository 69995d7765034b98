/*
 * Supplies the database side of a login lookup against gam."User". Cursor 0 selects 30 user
 * profile and status columns with a WHERE clause assembled per call. Cursor 1 deletes a user by
 * GUID, and cursor 2 sets a user's activation date and active flag by GUID. getCursors builds the
 * shared definitions once. getDynamicStatement returns cursor 0's text and omitted-parameter flags
 * from conditional_P00182, and getResults copies each fetched row into one-element buffers,
 * pairing nullable columns with null flags.
 */
namespace GeneXus.Security.API {
   using System;
   using GeneXus.Data;
   using GeneXus.Data.ADO;
   using GeneXus.Data.NTier.ADO;
   using GeneXus.Application;
   using GeneXus.Data.NTier;
   using GeneXus.Utils;
   public class gamgetusergivenlogin__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         // Index order matters: 0 is the query, 1 the DELETE and 2 the UPDATE, each built from the
         // def entry at the same index.
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new UpdateCursor(def[1])
         ,new UpdateCursor(def[2])
       };
    }

    /// <summary>
    /// Builds the SELECT text for cursor 0 and a seven-entry flag array whose positions match the
    /// parameters in prmP00182. A 1 marks a parameter whose condition was left out of the WHERE
    /// clause.
    /// </summary>
    protected Object[] conditional_P00182(IGxContext context, String AV34Userlogin_1_cacherepository_gxTpr_Namespace ,
                                          String AV34Userlogin_1_cacherepository_gxTpr_Useridentification ,
                                          bool AV37Udparg4 ,
                                          String A437UserNameSpace ,
                                          String A40UserName ,
                                          String AV36Userlogin_3_username ,
                                          String A41UserEMail ,
                                          String A358UserAutTypeName ,
                                          String AV35Userlogin_2_auttypename ,
                                          bool A1040UserIsDevice ,
                                          bool A39UserIsDlt ,
                                          String A286UserGUID ,
                                          String AV34Userlogin_1_cacherepository_gxTpr_Anonymoususerguid )
    {
       System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
       String scmdbuf;
       short[] GXv_int9 = new short[7];
       Object[] GXv_Constr10 = new Object[2];
       scmdbuf = "SELECT UserGUID, UserIsDlt, UserIsDevice, UserEMail, UserIsAct, UserCreDate, UserExtId, UserFirstName, UserLastName, UserBirthday, UserGender, UserURLImage, UserURLProf, UserPhone, UserAddress, UserAddress2, UserCity, UserState, UserPostCode, UserLng, UserTimeZone, UserIsBlk, UserNotChgPwd, UserChgPwdNexLog, UserPwdNevExp, UserDateLastChgPwd, UserDateLastAuth, UserName, UserAutTypeName, UserNameSpace FROM gam.\"User\"";
       // These five filters are always added: authentication type compared with the lowercased
       // input, no devices, no deleted users, no blank names, and never the anonymous user's GUID.
       // Flags 0 and 1 therefore stay 0.
       AddWhere(sWhereString, "(UserAutTypeName = ( LOWER(:AV35Userlogin_2_auttypename)))");
       AddWhere(sWhereString, "(Not UserIsDevice)");
       AddWhere(sWhereString, "(Not UserIsDlt)");
       AddWhere(sWhereString, "(Not (char_length(trim(trailing ' ' from UserName))=0))");
       AddWhere(sWhereString, "(UserGUID <> ( :AV34User_1Anonymoususerguid))");
       // A namespace that is null, empty or only trailing spaces adds no namespace filter and
       // marks parameter 2 as omitted.
       if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV34Userlogin_1_cacherepository_gxTpr_Namespace)) )
       {
          AddWhere(sWhereString, "(UserNameSpace = ( :AV34User_2Namespace))");
       }
       else
       {
          GXv_int9[2] = 1;
       }
       // The next four checks choose at most one login column for the same username value: "name"
       // matches UserName, "email" matches UserEMail, and "namema" matches UserName, or UserEMail
       // when Udparg4 is true. Any other identification value adds none of them.
       if ( ( StringUtil.StrCmp(AV34Userlogin_1_cacherepository_gxTpr_Useridentification, "name") == 0 ) )
       {
          AddWhere(sWhereString, "(UserName = ( :AV36Userlogin_3_username))");
       }
       else
       {
          GXv_int9[3] = 1;
       }
       if ( ( StringUtil.StrCmp(AV34Userlogin_1_cacherepository_gxTpr_Useridentification, "email") == 0 ) )
       {
          AddWhere(sWhereString, "(UserEMail = ( :AV36Userlogin_3_username))");
       }
       else
       {
          GXv_int9[4] = 1;
       }
       if ( ( StringUtil.StrCmp(AV34Userlogin_1_cacherepository_gxTpr_Useridentification, "namema") == 0 ) && ! AV37Udparg4 )
       {
          AddWhere(sWhereString, "(UserName = ( :AV36Userlogin_3_username))");
       }
       else
       {
          GXv_int9[5] = 1;
       }
       // Example: "namema" with Udparg4 true and a non-empty namespace leaves flags
       // [0,0,0,1,1,1,0]. Only parameters 0, 1, 2 and 6 remain, matching the four placeholders in
       // the text.
       if ( ( StringUtil.StrCmp(AV34Userlogin_1_cacherepository_gxTpr_Useridentification, "namema") == 0 ) && AV37Udparg4 )
       {
          AddWhere(sWhereString, "(UserEMail = ( :AV36Userlogin_3_username))");
       }
       else
       {
          GXv_int9[6] = 1;
       }
       scmdbuf = scmdbuf + sWhereString;
       scmdbuf = scmdbuf + " ORDER BY UserNameSpace, UserAutTypeName, UserName, UserIsDlt";
       // Returns a pair: the statement text at index 0 and the flag array at index 1.
       GXv_Constr10[0] = scmdbuf;
       GXv_Constr10[1] = GXv_int9;
       return GXv_Constr10 ;
    }

    /// <summary>
    /// Cursor 0 gets its text from conditional_P00182, with the thirteen constraint values cast by
    /// position; any other cursor falls back to the base class.
    /// </summary>
    public override Object[] getDynamicStatement( int cursor ,
                                                  IGxContext context ,
                                                  Object[] dynConstraints )
    {
       switch ( cursor )
       {
             case 0 :
                   return conditional_P00182(context, (String)dynConstraints[0] , (String)dynConstraints[1] , (bool)dynConstraints[2] , (String)dynConstraints[3] , (String)dynConstraints[4] , (String)dynConstraints[5] , (String)dynConstraints[6] , (String)dynConstraints[7] , (String)dynConstraints[8] , (bool)dynConstraints[9] , (bool)dynConstraints[10] , (String)dynConstraints[11] , (String)dynConstraints[12] );
       }
       return base.getDynamicStatement(cursor, context, dynConstraints);
    }

    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             // Fills 47 buffer slots from 30 columns. Each nullable column is followed by a slot
             // set from wasNull on that same column, so slot indexes drift from column numbers:
             // column 6 lands in slot 5 and its null flag in slot 6. Columns 2, 3, 5 and 22–25 are
             // booleans read without null flags.
             case 0 :
                ((String[]) buf[0])[0] = rslt.getString(1, 40);
                ((bool[]) buf[1])[0] = rslt.getBool(2);
                ((bool[]) buf[2])[0] = rslt.getBool(3);
                ((String[]) buf[3])[0] = rslt.getVarchar(4);
                ((bool[]) buf[4])[0] = rslt.getBool(5);
                ((DateTime[]) buf[5])[0] = rslt.getGXDateTime(6);
                ((bool[]) buf[6])[0] = rslt.wasNull(6);
                ((String[]) buf[7])[0] = rslt.getVarchar(7);
                ((bool[]) buf[8])[0] = rslt.wasNull(7);
                ((String[]) buf[9])[0] = rslt.getString(8, 60);
                ((bool[]) buf[10])[0] = rslt.wasNull(8);
                ((String[]) buf[11])[0] = rslt.getString(9, 60);
                ((bool[]) buf[12])[0] = rslt.wasNull(9);
                ((DateTime[]) buf[13])[0] = rslt.getGXDate(10);
                ((bool[]) buf[14])[0] = rslt.wasNull(10);
                ((String[]) buf[15])[0] = rslt.getString(11, 1);
                ((String[]) buf[16])[0] = rslt.getVarchar(12);
                ((bool[]) buf[17])[0] = rslt.wasNull(12);
                ((String[]) buf[18])[0] = rslt.getVarchar(13);
                ((bool[]) buf[19])[0] = rslt.wasNull(13);
                ((String[]) buf[20])[0] = rslt.getString(14, 254);
                ((bool[]) buf[21])[0] = rslt.wasNull(14);
                ((String[]) buf[22])[0] = rslt.getString(15, 254);
                ((bool[]) buf[23])[0] = rslt.wasNull(15);
                ((String[]) buf[24])[0] = rslt.getString(16, 254);
                ((bool[]) buf[25])[0] = rslt.wasNull(16);
                ((String[]) buf[26])[0] = rslt.getString(17, 254);
                ((bool[]) buf[27])[0] = rslt.wasNull(17);
                ((String[]) buf[28])[0] = rslt.getString(18, 254);
                ((bool[]) buf[29])[0] = rslt.wasNull(18);
                ((String[]) buf[30])[0] = rslt.getString(19, 60);
                ((bool[]) buf[31])[0] = rslt.wasNull(19);
                ((String[]) buf[32])[0] = rslt.getString(20, 3);
                ((bool[]) buf[33])[0] = rslt.wasNull(20);
                ((String[]) buf[34])[0] = rslt.getString(21, 60);
                ((bool[]) buf[35])[0] = rslt.wasNull(21);
                ((bool[]) buf[36])[0] = rslt.getBool(22);
                ((bool[]) buf[37])[0] = rslt.getBool(23);
                ((bool[]) buf[38])[0] = rslt.getBool(24);
                ((bool[]) buf[39])[0] = rslt.getBool(25);
                ((DateTime[]) buf[40])[0] = rslt.getGXDateTime(26);
                ((bool[]) buf[41])[0] = rslt.wasNull(26);
                ((DateTime[]) buf[42])[0] = rslt.getGXDateTime(27);
                ((bool[]) buf[43])[0] = rslt.wasNull(27);
                ((String[]) buf[44])[0] = rslt.getVarchar(28);
                ((String[]) buf[45])[0] = rslt.getString(29, 60);
                ((String[]) buf[46])[0] = rslt.getString(30, 60);
                return;
       }
    }

   /// <summary>
   /// Built on the first getCursors call and shared by all instances.
   /// </summary>
   private static CursorDef[] def;

   private void cursorDefinitions( )
   {
      if ( def == null )
      {
          Object[] prmP00183;
          prmP00183 = new Object[] {
          new ParDef("AV21UserGUID",GXType.Char,40,0)
          };
          // UPDATE parameters: activation date (nullable), active flag, then the GUID that selects
          // the row.
          Object[] prmP00184;
          prmP00184 = new Object[] {
          new ParDef("UserActDate",GXType.DateTime,10,5){Nullable=true} ,
          new ParDef("UserIsAct",GXType.Boolean,4,0) ,
          new ParDef("AV21UserGUID",GXType.Char,40,0)
          };
          // Order must match the placeholders as conditional_P00182 emits them: type, anonymous
          // GUID, namespace, then the username once for each of the four login conditions.
          Object[] prmP00182;
          prmP00182 = new Object[] {
          new ParDef("AV35Userlogin_2_auttypename",GXType.Char,60,0) ,
          new ParDef("AV34User_1Anonymoususerguid",GXType.Char,40,0) ,
          new ParDef("AV34User_2Namespace",GXType.Char,60,0) ,
          new ParDef("AV36Userlogin_3_username",GXType.VarChar,100,60) ,
          new ParDef("AV36Userlogin_3_username",GXType.VarChar,100,60) ,
          new ParDef("AV36Userlogin_3_username",GXType.VarChar,100,60) ,
          new ParDef("AV36Userlogin_3_username",GXType.VarChar,100,60)
          };
        // The DELETE and UPDATE act only on rows whose UserGUID equals the bound value, and they
        // add a foreign-key mask to the masks the query uses.
        def= new CursorDef[] {
       new CursorDef("P00182", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00182,1, GxCacheFrequency.OFF ,true,true )
      ,new CursorDef("P00183", "DELETE FROM gam.\"User\"  WHERE UserGUID = ( :AV21UserGUID)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_MASKFOREIGNKEY,prmP00183)
      ,new CursorDef("P00184", "UPDATE gam.\"User\" SET UserActDate=:UserActDate, UserIsAct=:UserIsAct  WHERE UserGUID = ( :AV21UserGUID)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_MASKFOREIGNKEY,prmP00184)
     };
  }
}

public override String getDataStoreName( )
{
  // All three cursors run against the GAM data store.
  return "GAM";
}

public void setParameters( int cursor ,
                            IFieldSetter stmt ,
                            Object[] parms )
{
    base.setParameters(cursor, stmt, parms);

}

}
}
