/*
 * Writes a user's dynamic attributes into the GAM tables UserAtt and UserAttMultiValue, but only
 * when the authentication type allows it. execute copies its inputs into fields and calls
 * initialize, which builds pr_default over the gamauthenticationadduserdynamicattributes__default
 * helper; it then calls executePrivate. For each attribute with a non-blank id, executePrivate
 * locks and updates the existing row, or inserts a new one when none is found. It then inserts
 * that attribute's multi-values. The helper holds the five SQL statements, which pr_default
 * addresses by index 0 to 4. It also copies each fetched row of the SELECT into the P00MZ2 arrays
 * that executePrivate reads.
 */
using System;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;

namespace GeneXus.Security.API
{
    using System;

    public class gamauthenticationadduserdynamicattributes : GeneXus.Procedure.GXProcedure
    {
        /// <summary>
        /// Set to 1 inside the SELECT loop once a row is found. If it is still 0 after the loop,
        /// the attribute is new and the insert path runs.
        /// </summary>
        private short AV18GXLvl29;
        /// <summary>
        /// One-based index over User.Attributes; AV20GXV2 plays the same role for an attribute's
        /// Multivalues.
        /// </summary>
        private int AV17GXV1;
        private int GX_INS145;
        private int AV20GXV2;
        private int GX_INS146;
        private string scmdbuf ;
        private string A68UserAttId;
        private string A286UserGUID;
        private string Gx_emsg;
        private string A72UserAttMVId;
        private bool AV14LoadDynAtt;
        private bool A70UserAttIsMV;
        /// <summary>
        /// Null indicators sent to the cursors with their values. Every path sets them false, so
        /// the value columns are always written as non-null.
        /// </summary>
        private bool n71UserAttVal;
        private bool n73UserAttMVVal;
        private string A71UserAttVal;
        private string A73UserAttMVVal;
        private IGxDataStore dsGAM;
        private IGxDataStore dsDefault;
        /// <summary>
        /// Single-element output buffers that getResults fills for cursor 0 on each fetch. Their
        /// order in initialize must match the buf indexes used in getResults.
        /// </summary>
        private string[] P00MZ2_A68UserAttId ;
        private string[] P00MZ2_A286UserGUID ;
        private bool[] P00MZ2_A70UserAttIsMV ;
        private string[] P00MZ2_A71UserAttVal ;
        private bool[] P00MZ2_n71UserAttVal ;
        private IDataStoreProvider pr_default ;
        private GeneXus.Utils.GXBaseCollection<SdtErrorSDT> aP3_Errors;
        private GeneXus.Utils.GXBaseCollection<SdtErrorSDT> AV12Errors;
        private SdtCacheRepository AV8CAcheRepository;
        private SdtCacheRepository_Authentication AV13AuthenticationType;
        private SdtUserSDT AV9User;
        private SdtUserAttributeSDT AV10UserAttribute;
        private SdtUserAttributeSDT_MultiValue AV11UserAttributeMV;
        /// <summary>
        /// Creates its own context and loads the data stores. IsMain true makes cleanup close the
        /// connections afterwards.
        /// </summary>
        public gamauthenticationadduserdynamicattributes()
        {
            context = new GeneXus.Application.GxContext();
            GeneXus.Data.NTier.DataStoreUtil.LoadDataStores(context);
            dsGAM = context.GetDataStore("GAM");
            dsDefault = context.GetDataStore("Default");
            IsMain = true;
            context.SetDefaultTheme("Modern");
        }
        /// <summary>
        /// Shares the caller's context. IsMain false leaves its connections open for the caller.
        /// </summary>
        public gamauthenticationadduserdynamicattributes(GeneXus.Application.IGxContext context)
        {
            this.context = context;
            IsMain = false;
            this.dsGAM = context.GetDataStore("GAM");
            this.dsDefault = context.GetDataStore("Default");
        }
        public void release()
        {
        }
        /// <summary>
        /// Runs synchronously. initialize must come before executePrivate because it creates
        /// pr_default and the buffers the cursors use.
        /// </summary>
        public void execute(SdtCacheRepository aP0_CAcheRepository, SdtCacheRepository_Authentication aP1_AuthenticationType, SdtUserSDT aP2_User, out GeneXus.Utils.GXBaseCollection<SdtErrorSDT> aP3_Errors)
        {
            this.AV8CAcheRepository = aP0_CAcheRepository;
            this.AV13AuthenticationType = aP1_AuthenticationType;
            this.AV9User = aP2_User;
            this.AV12Errors = new GeneXus.Utils.GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
            initialize();
            executePrivate();
            aP3_Errors=this.AV12Errors;
        }
        /// <summary>
        /// Same as execute, but returns the error collection instead of using an out parameter.
        /// </summary>
        public GeneXus.Utils.GXBaseCollection<SdtErrorSDT> executeUdp(SdtCacheRepository aP0_CAcheRepository, SdtCacheRepository_Authentication aP1_AuthenticationType, SdtUserSDT aP2_User)
        {
            execute(aP0_CAcheRepository, aP1_AuthenticationType, aP2_User, out aP3_Errors);
            return AV12Errors ;
        }
        /// <summary>
        /// Prepares a separate instance with its own context and queues its executePrivate on the
        /// thread pool, then returns without waiting for the database work.
        /// </summary>
        public void executeSubmit(SdtCacheRepository aP0_CAcheRepository, SdtCacheRepository_Authentication aP1_AuthenticationType, SdtUserSDT aP2_User, out GeneXus.Utils.GXBaseCollection<SdtErrorSDT> aP3_Errors)
        {
            gamauthenticationadduserdynamicattributes objgamauthenticationadduserdynamicattributes;
            objgamauthenticationadduserdynamicattributes = new gamauthenticationadduserdynamicattributes();
            objgamauthenticationadduserdynamicattributes.AV8CAcheRepository = aP0_CAcheRepository;
            objgamauthenticationadduserdynamicattributes.AV13AuthenticationType = aP1_AuthenticationType;
            objgamauthenticationadduserdynamicattributes.AV9User = aP2_User;
            objgamauthenticationadduserdynamicattributes.AV12Errors = new GeneXus.Utils.GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
            objgamauthenticationadduserdynamicattributes.context.SetSubmitInitialConfig(context);
            objgamauthenticationadduserdynamicattributes.initialize();
            System.Threading.ThreadPool.QueueUserWorkItem(GeneXus.Procedure.GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgamauthenticationadduserdynamicattributes);
            aP3_Errors=this.AV12Errors;
        }

        /// <summary>
        /// Runs on a pool thread with the prepared instance as stateInfo. An exception is written
        /// to the event log and not rethrown.
        /// </summary>
        private void executePrivateCatch(object stateInfo)
        {
            try
            {
                ((gamauthenticationadduserdynamicattributes)stateInfo).executePrivate();
            }
            catch ( Exception e )
            {
                GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
            }
        }

        private void executePrivate()
        {
            // With tracing on, the cache id and the authentication and user objects are written as
            // status messages, the objects as JSON.
            if ( AV8CAcheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-==+++"+"GAMAuthenticationAddUserDynamicAttributes"+" ====== START ---");
               context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Str( (decimal)(AV8CAcheRepository.gxTpr_Id), 9, 0));
               context.StatusMessage( "GAMTrace-Parm2:"+((GxUserType)AV13AuthenticationType).ToJSonString(false, true));
               context.StatusMessage( "GAMTrace-Parm3:"+((GxUserType)AV9User).ToJSonString(false, true));
            }
            // Example: Type "GAMRemote" with the scope flag false but AdditionalScope containing
            // "gam_user_additional_data" gives true. "GAMRemoteRest" looks only at its flag. Any
            // other type always loads.
            AV14LoadDynAtt = false;
            if ( StringUtil.StrCmp(AV13AuthenticationType.gxTpr_Type, "GAMRemote") == 0 )
            {
               if ( AV13AuthenticationType.gxTpr_Gamremote.gxTpr_Adduseradditionaldatascope || StringUtil.Contains( AV13AuthenticationType.gxTpr_Gamremote.gxTpr_Additionalscope, "gam_user_additional_data") )
               {
                  AV14LoadDynAtt = true;
               }
            }
            else if ( StringUtil.StrCmp(AV13AuthenticationType.gxTpr_Type, "GAMRemoteRest") == 0 )
            {
               if ( AV13AuthenticationType.gxTpr_Gamremoterest.gxTpr_Adduseradditionaldatascope )
               {
                  AV14LoadDynAtt = true;
               }
            }
            else
            {
               AV14LoadDynAtt = true;
            }
            if ( AV14LoadDynAtt && (AV9User.gxTpr_Attributes.Count>0) )
            {
               AV17GXV1 = 1;
               // The collection is indexed from 1 through Count inclusive.
               while ( AV17GXV1 <= AV9User.gxTpr_Attributes.Count )
               {
                  AV10UserAttribute = ((SdtUserAttributeSDT)AV9User.gxTpr_Attributes.Item(AV17GXV1));
                  // Ids that are blank after RTrim are skipped entirely, so neither the attribute
                  // row nor its multi-values are written.
                  if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV10UserAttribute.gxTpr_Id))) )
                  {
                     AV18GXLvl29 = 0;
                     /* Using cursor P00MZ2 */
                     pr_default.execute(0, new Object[] {AV9User.gxTpr_Guid, AV10UserAttribute.gxTpr_Id});
                     while ( (pr_default.getStatus(0) != 101) )
                     {
                        A68UserAttId = P00MZ2_A68UserAttId[0];
                        A286UserGUID = P00MZ2_A286UserGUID[0];
                        A70UserAttIsMV = P00MZ2_A70UserAttIsMV[0];
                        A71UserAttVal = P00MZ2_A71UserAttVal[0];
                        n71UserAttVal = P00MZ2_n71UserAttVal[0];
                        AV18GXLvl29 = 1;
                        // The multi-value flag stored on the row is replaced by the incoming one,
                        // whatever it was before.
                        A70UserAttIsMV = AV10UserAttribute.gxTpr_Ismultivalue;
                        if ( AV10UserAttribute.gxTpr_Ismultivalue )
                        {
                           // For a multi-value attribute, the scalar value is cleared. Cursor 1
                           // deletes all existing multi-value rows for this user and attribute, so
                           // the inserts further down replace the old set rather than adding to
                           // it.
                           A71UserAttVal = "";
                           n71UserAttVal = false;
                           /* Using cursor P00MZ3 */
                           pr_default.execute(1, new Object[] {A286UserGUID, A68UserAttId});
                           pr_default.close(1);
                           // Marks the table as changed in the smart cache so that cached reads of
                           // it are refreshed.
                           dsDefault.SmartCacheProvider.SetUpdated("UserAttMultiValue") ;
                        }
                        else
                        {
                           A71UserAttVal = AV10UserAttribute.gxTpr_Value;
                           n71UserAttVal = false;
                        }
                        /* Using cursor P00MZ4 */
                        pr_default.execute(2, new Object[] {A70UserAttIsMV, n71UserAttVal, A71UserAttVal, A286UserGUID, A68UserAttId});
                        pr_default.close(2);
                        dsDefault.SmartCacheProvider.SetUpdated("UserAtt") ;
                        pr_default.readNext(0);
                     }
                     pr_default.close(0);
                     // No row matched, so a new one is inserted. The id is trimmed here, matching
                     // the trimmed comparison used by the SELECT.
                     if ( AV18GXLvl29 == 0 )
                     {
                        A286UserGUID = AV9User.gxTpr_Guid;
                        A68UserAttId = StringUtil.Trim( AV10UserAttribute.gxTpr_Id);
                        A70UserAttIsMV = AV10UserAttribute.gxTpr_Ismultivalue;
                        if ( AV10UserAttribute.gxTpr_Ismultivalue )
                        {
                           A71UserAttVal = "";
                           n71UserAttVal = false;
                        }
                        else
                        {
                           A71UserAttVal = AV10UserAttribute.gxTpr_Value;
                           n71UserAttVal = false;
                        }
                        GX_INS145 = 0;
                        /* Using cursor P00MZ5 */
                        pr_default.execute(3, new Object[] {A286UserGUID, A68UserAttId, A70UserAttIsMV, n71UserAttVal, A71UserAttVal});
                        pr_default.close(3);
                        dsDefault.SmartCacheProvider.SetUpdated("UserAtt") ;
                        // The result goes only into context.Gx_err and Gx_emsg. Processing
                        // continues with the multi-values either way.
                        if ( (pr_default.getStatus(3) == 1) )
                        {
                           context.Gx_err = 1;
                           Gx_emsg = (String)(context.GetMessage( "GXM_noupdate", ""));
                        }
                        else
                        {
                           context.Gx_err = 0;
                           Gx_emsg = "";
                        }
                     }
                     // Multi-values are inserted after both the update path and the insert path.
                     // In the update path the old rows were already deleted by cursor 1.
                     if ( AV10UserAttribute.gxTpr_Ismultivalue )
                     {
                        if ( AV10UserAttribute.gxTpr_Multivalues.Count > 0 )
                        {
                           AV20GXV2 = 1;
                           while ( AV20GXV2 <= AV10UserAttribute.gxTpr_Multivalues.Count )
                           {
                              AV11UserAttributeMV = ((SdtUserAttributeSDT_MultiValue)AV10UserAttribute.gxTpr_Multivalues.Item(AV20GXV2));
                              A286UserGUID = AV9User.gxTpr_Guid;
                              A68UserAttId = StringUtil.Trim( AV10UserAttribute.gxTpr_Id);
                              // Multi-value ids are trimmed, but their values are stored as given.
                              A72UserAttMVId = StringUtil.Trim( AV11UserAttributeMV.gxTpr_Id);
                              A73UserAttMVVal = AV11UserAttributeMV.gxTpr_Value;
                              n73UserAttMVVal = false;
                              GX_INS146 = 0;
                              /* Using cursor P00MZ6 */
                              pr_default.execute(4, new Object[] {A286UserGUID, A68UserAttId, A72UserAttMVId, n73UserAttMVVal, A73UserAttMVVal});
                              pr_default.close(4);
                              dsDefault.SmartCacheProvider.SetUpdated("UserAttMultiValue") ;
                              if ( (pr_default.getStatus(4) == 1) )
                              {
                                 context.Gx_err = 1;
                                 Gx_emsg = (String)(context.GetMessage( "GXM_noupdate", ""));
                              }
                              else
                              {
                                 context.Gx_err = 0;
                                 Gx_emsg = "";
                              }
                              // Each multi-value gets its own insert through cursor 4, with the
                              // same savepoint handling as the attribute insert.
                              AV20GXV2 = (int)(AV20GXV2+1);
                           }
                        }
                     }
                  }
                  AV17GXV1 = (int)(AV17GXV1+1);
               }
            }
            if ( AV8CAcheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-&LoadDynAtt:"+StringUtil.BoolToStr( AV14LoadDynAtt));
               context.StatusMessage( "GAMTrace-&Errors:"+AV12Errors.ToJSonString(false));
               context.StatusMessage( "GAMTrace-==++-"+"GAMAuthenticationAddUserDynamicAttributes"+" ====== END !!!");
            }
            // Runs after tracing in every case, including when nothing was loaded.
            cleanup();
        }

        /// <summary>
        /// Connections are closed only by an instance that created its own context; ExitApp runs in
        /// every case.
        /// </summary>
        public override void cleanup()
        {
            CloseOpenCursors();
            if (IsMain)
            {
                context.CloseConnections();
            }
            ExitApp();
        }
        protected void CloseOpenCursors()
        {
        }

        /// <summary>
        /// Resets all working fields and builds pr_default. Its second argument lists one
        /// output-buffer array per cursor, and only cursor 0, the SELECT, has any.
        /// </summary>
        public override void initialize()
        {
            AV12Errors = new GeneXus.Utils.GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
            AV10UserAttribute = new SdtUserAttributeSDT(context);
            scmdbuf = "";
            P00MZ2_A68UserAttId = new string[] {""} ;
            P00MZ2_A286UserGUID = new string[] {""} ;
            P00MZ2_A70UserAttIsMV = new bool[] {false} ;
            P00MZ2_A71UserAttVal = new string[] {""} ;
            P00MZ2_n71UserAttVal = new bool[] {false} ;
            A68UserAttId = "";
            A286UserGUID = "";
            A71UserAttVal = "";
            Gx_emsg = "";
            AV11UserAttributeMV = new SdtUserAttributeSDT_MultiValue(context);
            A72UserAttMVId = "";
            A73UserAttMVVal = "";
            pr_default = new DataStoreProvider(context, new gamauthenticationadduserdynamicattributes__default(),
                new Object[][] {
                    new Object[] {
                    P00MZ2_A68UserAttId, P00MZ2_A286UserGUID, P00MZ2_A70UserAttIsMV, P00MZ2_A71UserAttVal, P00MZ2_n71UserAttVal
                    }
                    , new Object[] {
                    }
                    , new Object[] {
                    }
                    , new Object[] {
                    }
                    , new Object[] {
                    }
                }
            );
            /* GeneXus formulas. */
            context.Gx_err = 0;
        }

    }

}

namespace GeneXus.Security.API
{
    /// <summary>
    /// Supplies the SQL, parameter definitions and result mapping for the cursors pr_default runs
    /// for the procedure above.
    /// </summary>
    public class gamauthenticationadduserdynamicattributes__default : DataStoreHelperBase, IDataStoreHelper
    {
        /// <summary>
        /// Static, so the definitions are built on the first getCursors call and shared by every
        /// instance afterwards.
        /// </summary>
        private static CursorDef[] def;

        /// <summary>
        /// The array position is the cursor number used in pr_default.execute: 0 selects, 1 deletes
        /// multi-values, 2 updates, 3 inserts the attribute and 4 inserts a multi-value. Only 0 is
        /// a ForEachCursor that returns rows.
        /// </summary>
        public ICursor[] getCursors( )
        {
            cursorDefinitions();
            Cursor[] cmd = new Cursor[5];
            cmd[0] = new ForEachCursor(def[0]);
            cmd[1] = new UpdateCursor(def[1]);
            cmd[2] = new UpdateCursor(def[2]);
            cmd[3] = new UpdateCursor(def[3]);
            cmd[4] = new UpdateCursor(def[4]);
            return cmd ;
        }

        private void cursorDefinitions()
        {
            if ( def == null )
            {
               Object[] prmP00MZ2;
               // The GUID is char 40 and the ids are char 60; the values are nullable varchar 400,
               // paired with the n71 and n73 flags passed ahead of them.
               prmP00MZ2 = new Object[] {
               new ParDef("AV9User__Guid",GXType.Char,40,0) ,
               new ParDef("AV10UserAttribute__Id",GXType.Char,60,0)
               } ;
               Object[] prmP00MZ3;
               prmP00MZ3 = new Object[] {
               new ParDef("UserGUID",GXType.Char,40,0) ,
               new ParDef("UserAttId",GXType.Char,60,0)
               } ;
               Object[] prmP00MZ4;
               prmP00MZ4 = new Object[] {
               new ParDef("UserAttIsMV",GXType.Boolean,4,0) ,
               new ParDef("UserAttVal",GXType.VarChar,400,0){Nullable=true} ,
               new ParDef("UserGUID",GXType.Char,40,0) ,
               new ParDef("UserAttId",GXType.Char,60,0)
               } ;
               Object[] prmP00MZ5;
               prmP00MZ5 = new Object[] {
               new ParDef("UserGUID",GXType.Char,40,0) ,
               new ParDef("UserAttId",GXType.Char,60,0) ,
               new ParDef("UserAttIsMV",GXType.Boolean,4,0) ,
               new ParDef("UserAttVal",GXType.VarChar,400,0){Nullable=true}
               } ;
               Object[] prmP00MZ6;
               prmP00MZ6 = new Object[] {
               new ParDef("UserGUID",GXType.Char,40,0) ,
               new ParDef("UserAttId",GXType.Char,60,0) ,
               new ParDef("UserAttMVId",GXType.Char,60,0) ,
               new ParDef("UserAttMVVal",GXType.VarChar,400,0){Nullable=true}
               } ;
               // Each update and insert is wrapped in a savepoint that is released on success.
               // GX_ROLLBACKSAVEPOINT lets a failing statement roll back to that savepoint.
               def= new CursorDef[] {
                   new CursorDef("P00MZ2", "SELECT UserAttId, UserGUID, UserAttIsMV, UserAttVal FROM gam.UserAtt WHERE (UserGUID = ( :AV9User__Guid)) AND (UserAttId = ( RTRIM(LTRIM(:AV10UserAttribute__Id)))) ORDER BY UserGUID  FOR UPDATE OF UserAtt",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00MZ2,1, GxCacheFrequency.OFF ,true,false )
                  ,new CursorDef("P00MZ3", "DELETE FROM gam.UserAttMultiValue  WHERE UserGUID = ( :UserGUID) and UserAttId = ( :UserAttId)", GxErrorMask.GX_ROLLBACKSAVEPOINT | GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00MZ3)
                  ,new CursorDef("P00MZ4", "SAVEPOINT gxupdate;UPDATE gam.UserAtt SET UserAttIsMV=:UserAttIsMV, UserAttVal=:UserAttVal  WHERE UserGUID = :UserGUID AND UserAttId = :UserAttId;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_ROLLBACKSAVEPOINT | GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00MZ4)
                  ,new CursorDef("P00MZ5", "SAVEPOINT gxupdate;INSERT INTO gam.UserAtt(UserGUID, UserAttId, UserAttIsMV, UserAttVal, UserAttToken) VALUES(:UserGUID, :UserAttId, :UserAttIsMV, :UserAttVal, '');RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_ROLLBACKSAVEPOINT | GxErrorMask.GX_MASKLOOPLOCK,prmP00MZ5)
                  ,new CursorDef("P00MZ6", "SAVEPOINT gxupdate;INSERT INTO gam.UserAttMultiValue(UserGUID, UserAttId, UserAttMVId, UserAttMVVal) VALUES(:UserGUID, :UserAttId, :UserAttMVId, :UserAttMVVal);RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_ROLLBACKSAVEPOINT | GxErrorMask.GX_MASKLOOPLOCK,prmP00MZ6)
               };
            }
         }

         /// <summary>
         /// Maps the columns of cursor 0 into the buffers in SELECT order. The string lengths 60
         /// and 40 match the id and GUID sizes, and wasNull(4) sets the null flag for UserAttVal.
         /// </summary>
         public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
         {
             switch ( cursor )
             {
                   case 0 :
                      ((string[]) buf[0])[0] = rslt.getString(1, 60);
                      ((string[]) buf[1])[0] = rslt.getString(2, 40);
                      ((bool[]) buf[2])[0] = rslt.getBool(3);
                      ((string[]) buf[3])[0] = rslt.getVarchar(4);
                      ((bool[]) buf[4])[0] = rslt.wasNull(4);
                      break;
             }
         }

         /// <summary>
         /// The helper runs against the GAM data store.
         /// </summary>
         public override string getDataStoreName( )
         {
            return "GAM";
         }

   }

}
