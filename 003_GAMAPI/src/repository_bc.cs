/*
 * Checks a repository record together with its two child collections, properties and numerators,
 * as one unit. The confirm step validates the parent row first, then walks every properties row
 * and every numerators row. For each row it picks insert, update or delete from whether a stored
 * record was found and whether the row was changed, and it raises duplicate-key or deleted-record
 * messages. All steps share mutable state: the current mode in Gx_mode, the error flag AnyError,
 * the confirmation flag IsConfirmed and a row index per collection. After a finished transaction,
 * a completed insert moves the object into update mode for the same key.
 */
using System;

namespace GAM.API
{
   using System.Web;
   using GeneXus.Application;
   using GeneXus.Data;
   using GeneXus.Data.NTier;
   using GeneXus.Utils;
   public partial class repository_bc : GeneXus.Http.GXHttpHandler, IGxSilentTrn
   {
      /// <summary>
      /// Standalone constructor. It builds its own context and loads the data stores into it before
      /// looking up the "Default" store there. It then marks the instance as main and sets the
      /// "Modern" theme.
      /// </summary>
      public repository_bc( )
      {
         context = new GxContext( );

         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Constructor for running inside a caller's context, which it shares. Unlike the
      /// parameterless constructor it neither loads data stores nor sets a theme, so it relies on
      /// the passed context to supply the "Default" store.
      /// </summary>
      public repository_bc( IGxContext context )
      {
          this.context = context;
          IsMain = false;
          dsDefault = context.GetDataStore("Default");
      }


      protected void INITTRN( )
      {
      }

      /// <summary>
      /// Prepares a new record with default values: it reads, computes the standalone values,
      /// initializes the non-key fields and then adds the row. Gx_mode becomes "INS" only after all
      /// these calls, so they run under whatever mode was set before.
      /// </summary>
      public void GetInsDefault( )
      {
         ReadRow0J30( ) ;
         standaloneNotModal( ) ;
         InitializeNonKey0J30( ) ;
         standaloneModal( ) ;
         AddRow0J30( ) ;
         Gx_mode = "INS";
      }

      protected void AfterTrn( )
      {
         // Acts once per finished transaction. trnEnded is cleared right after the
         // after-transaction event, so a second call does nothing until something sets it back to
         // 1.
         if ( trnEnded == 1 )
         {
            /* Execute user event: e110J2 */
            E110J2 ();
            trnEnded = 0;
            // The standalone values are computed again before the mode check, in both the
            // non-modal and the modal pass.
            standaloneNotModal( ) ;
            standaloneModal( ) ;
            // After a completed insert the key is kept in Z1RepId and the mode moves to "UPD". For
            // example, an insert with A1RepId 7 leaves Z1RepId at 7 with the object in update
            // mode.
            if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
            {
               Z1RepId = A1RepId;
               SetMode( "UPD") ;
            }
         }
      }

      /// <summary>
      /// Returns an empty string, not a description of the record.
      /// </summary>
      public override string ToString( )
      {
         return "" ;
      }

      /// <summary>
      /// Returns null, so callers get no content information from this object.
      /// </summary>
      public GeneXus.Utils.GxContentInfo GetContentInfo( )
      {
         return (GeneXus.Utils.GxContentInfo)(null) ;
      }

      /// <summary>
      /// Always reports success without doing any work.
      /// </summary>
      public bool Reindex( )
      {
         return true ;
      }

      /// <summary>
      /// Validates the parent record, then the properties collection, then the numerators
      /// collection. IsConfirmed is set to 1 here only on the path where every stage left AnyError
      /// at 0.
      /// </summary>
      protected void CONFIRM_0J0( )
      {
         BeforeValidate0J30( ) ;
         if ( AnyError == 0 )
         {
            // In delete mode only the delete controls run, and the extended-table check and the
            // accessed-type steps are skipped.
            if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
            {
               OnDeleteControls0J30( ) ;
            }
            else
            {
               // Insert and update modes check the extended table. The three accessed-type calls
               // run only if that check raised no error.
               CheckExtendedTable0J30( ) ;
               if ( AnyError == 0 )
               {
                  /* Start Accessed Types */
                  ZM0J30( 37) ;
                  ZM0J30( 38) ;
                  ZM0J30( 39) ;
                  /* End Accessed Types */
               }
               // Runs whether or not the extended-table check raised an error.
               CloseExtendedTableCursors0J30( ) ;
            }
         }
         if ( AnyError == 0 )
         {
            // The child confirm loops overwrite Gx_mode row by row. The parent's mode is therefore
            // saved first and restored afterwards, on the success path and on the error path
            // alike.
            sMode30 = Gx_mode;
            // Properties are confirmed before numerators. An error in any properties row skips the
            // whole numerators loop.
            CONFIRM_0J32( ) ;
            if ( AnyError == 0 )
            {
               CONFIRM_0J76( ) ;
               if ( AnyError == 0 )
               {
                  Gx_mode = sMode30;
                  IsConfirmed = 1 ;
               }
            }
            Gx_mode = sMode30;
         }
      }

      /// <summary>
      /// Confirms each item of bcRepository.gxTpr_Num. The loop condition ignores AnyError, so one
      /// call can run every row and collect messages for several rows.
      /// </summary>
      protected void CONFIRM_0J76( )
      {
         // The index is reset to 0 here. Nothing in this loop body changes it directly, so a
         // called row method must advance it for the loop to end.
         nGXsfl_76_idx = 0;
         while ( nGXsfl_76_idx < bcRepository.gxTpr_Num.Count )
         {
            ReadRow0J76( ) ;
            // A row with no mode of its own gets one from the lookup: "INS" when RcdFound76 is 0,
            // otherwise "UPD".
            if ( String.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
            {
               if ( RcdFound76 == 0 )
               {
                  Gx_mode = "INS";
               }
               else
               {
                  Gx_mode = "UPD";
               }
            }
            // Every row is processed except an unmodified insert. A new row the caller never
            // changed is skipped: it is not checked and not written back.
            if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) || ( nIsMod_76 != 0 ) )
            {
               GetKey0J76( ) ;
               if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
               {
                  // An insert goes ahead only when the key is not already stored. An existing key
                  // adds the duplicate-primary-key message and sets AnyError.
                  if ( RcdFound76 == 0 )
                  {
                     Gx_mode = "INS";
                     BeforeValidate0J76( ) ;
                     if ( AnyError == 0 )
                     {
                        CheckExtendedTable0J76( ) ;
                        if ( AnyError == 0 )
                        {
                           /* Start Accessed Types */
                           /* End Accessed Types */
                        }
                        CloseExtendedTableCursors0J76( ) ;
                        if ( AnyError == 0 )
                        {
                           IsConfirmed = 1;
                        }
                     }
                  }
                  else
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                     AnyError = 1;
                  }
               }
               else
               {
                  // Update and delete both need the stored record to exist.
                  if ( RcdFound76 != 0 )
                  {
                     if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
                     {
                        // Before validating a delete, the stored record is fetched by key and
                        // loaded, and the delete controls then run on it.
                        Gx_mode = "DLT";
                        getByPrimaryKey0J76( ) ;
                        Load0J76( ) ;
                        BeforeValidate0J76( ) ;
                        if ( AnyError == 0 )
                        {
                           OnDeleteControls0J76( ) ;
                        }
                     }
                     else
                     {
                        // An existing row that was not modified passes in update mode with no
                        // checks at all.
                        if ( nIsMod_76 != 0 )
                        {
                           Gx_mode = "UPD";
                           BeforeValidate0J76( ) ;
                           if ( AnyError == 0 )
                           {
                              CheckExtendedTable0J76( ) ;
                              if ( AnyError == 0 )
                              {
                                 /* Start Accessed Types */
                                 /* End Accessed Types */
                              }
                              CloseExtendedTableCursors0J76( ) ;
                              if ( AnyError == 0 )
                              {
                                 IsConfirmed = 1;
                              }
                           }
                        }
                     }
                  }
                  else
                  {
                     // A missing record is an error for an update. Deleting a row whose record is
                     // already gone raises no message.
                     if ( StringUtil.StrCmp(Gx_mode, "DLT") != 0 )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                        AnyError = 1;
                     }
                  }
               }
               // Every processed row, whether valid or not, has its current values copied back
               // into the collection item at the current index.
               VarsToRow76( ((SdtRepository_RepositoryNumerators)bcRepository.gxTpr_Num.Item(nGXsfl_76_idx))) ;
            }
         }
      }

      /// <summary>
      /// Applies the same per-row rules as the numerators loop to the items of
      /// bcRepository.gxTpr_Prop. It uses its own index, found flag (RcdFound32) and modified flag
      /// (nIsMod_32).
      /// </summary>
      protected void CONFIRM_0J32( )
      {
         nGXsfl_32_idx = 0;
         while ( nGXsfl_32_idx < bcRepository.gxTpr_Prop.Count )
         {
            ReadRow0J32( ) ;
            if ( String.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
            {
               if ( RcdFound32 == 0 )
               {
                  Gx_mode = "INS";
               }
               else
               {
                  Gx_mode = "UPD";
               }
            }
            // As with numerators, an unmodified row in insert mode is skipped entirely.
            if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) || ( nIsMod_32 != 0 ) )
            {
               GetKey0J32( ) ;
               if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
               {
                  if ( RcdFound32 == 0 )
                  {
                     Gx_mode = "INS";
                     BeforeValidate0J32( ) ;
                     if ( AnyError == 0 )
                     {
                        CheckExtendedTable0J32( ) ;
                        if ( AnyError == 0 )
                        {
                           /* Start Accessed Types */
                           /* End Accessed Types */
                        }
                        CloseExtendedTableCursors0J32( ) ;
                        if ( AnyError == 0 )
                        {
                           IsConfirmed = 1;
                        }
                     }
                  }
                  else
                  {
                     // A key that is already stored rejects the insert and marks the error. The
                     // loop still goes on to the next row.
                     GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                     AnyError = 1;
                  }
               }
               else
               {
                  if ( RcdFound32 != 0 )
                  {
                     if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
                     {
                        Gx_mode = "DLT";
                        getByPrimaryKey0J32( ) ;
                        Load0J32( ) ;
                        BeforeValidate0J32( ) ;
                        if ( AnyError == 0 )
                        {
                           OnDeleteControls0J32( ) ;
                        }
                     }
                     else
                     {
                        if ( nIsMod_32 != 0 )
                        {
                           Gx_mode = "UPD";
                           BeforeValidate0J32( ) ;
                           if ( AnyError == 0 )
                           {
                              CheckExtendedTable0J32( ) ;
                              if ( AnyError == 0 )
                              {
                                 /* Start Accessed Types */
                                 /* End Accessed Types */
                              }
                              CloseExtendedTableCursors0J32( ) ;
                              if ( AnyError == 0 )
                              {
                                 IsConfirmed = 1;
                              }
                           }
                        }
                     }
                  }
                  else
                  {
                     // A delete of a row with no stored record is accepted without a message,
                     // while an update of it raises the deleted-record error.
                     if ( StringUtil.StrCmp(Gx_mode, "DLT") != 0 )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                        AnyError = 1;
                     }
                  }
               }
               // The values are copied back into the properties item, typed as
               // SdtRepository_RepositoryProperties, at the current index.
               VarsToRow32( ((SdtRepository_RepositoryProperties)bcRepository.gxTpr_Prop.Item(nGXsfl_32_idx))) ;
            }
         }
      }

      protected void E120J2( )
      {
         /* 'Load' Routine */
      }

      protected void E110J2( )
      {
         /* After Trn Routine */
      }

      /// <summary>
      /// Set to 1 by the confirm methods when a stage passes. The shown code never resets it to 0.
      /// </summary>
      private short IsConfirmed ;
      private short IsModified ;
      /// <summary>
      /// Shared error flag. A nonzero value stops the later confirm stages and the per-row checks,
      /// but not the row loops themselves.
      /// </summary>
      private short AnyError ;
      private short nKeyPressed ;
      /// <summary>
      /// Nonzero when the current numerators row was changed. Together with RcdFound76 it decides
      /// whether the row is skipped, inserted, updated or only accepted.
      /// </summary>
      private short nIsMod_76 ;
      /// <summary>
      /// Result of the key lookup for the current numerators row. Zero means no stored record,
      /// which selects insert or raises the deleted-record error.
      /// </summary>
      private short RcdFound76 ;
      /// <summary>
      /// Modified flag for the current properties row, used exactly like nIsMod_76.
      /// </summary>
      private short nIsMod_32 ;
      /// <summary>
      /// Key lookup result for the current properties row, read like RcdFound76.
      /// </summary>
      private short RcdFound32 ;
      private short GX_JID ;
      private short Z205RepUserActTimeOut ;
      private short A205RepUserActTimeOut ;
      private short Z280RepUserRemMeTimeOut ;
      private short A280RepUserRemMeTimeOut ;
      private short Z501RepUserRecPwdKeyTimeOut ;
      private short A501RepUserRecPwdKeyTimeOut ;
      private short Z284RepUserChrMinLog ;
      private short A284RepUserChrMinLog ;
      private short Z547RepUserAttLogLockUser ;
      private short A547RepUserAttLogLockUser ;
      private short Z548RepUserAttLogLockSession ;
      private short A548RepUserAttLogLockSession ;
      private short Gx_BScreen ;
      private short RcdFound30 ;
      private short nRcdExists_32 ;
      private short Gxremove32 ;
      private short nRcdExists_76 ;
      private short Gxremove76 ;
      private short i284RepUserChrMinLog ;
      private short i547RepUserAttLogLockUser ;
      private short i548RepUserAttLogLockSession ;
      /// <summary>
      /// Both start at 1, but each confirm loop sets its index to 0 before iterating.
      /// </summary>
      private short nGXsfl_76_idx=1 ;
      private short nGXsfl_32_idx=1 ;
      /// <summary>
      /// AfterTrn acts only when this is 1 and sets it back to 0.
      /// </summary>
      private int trnEnded ;
      /// <summary>
      /// Receives the value of A1RepId in AfterTrn when an insert has completed.
      /// </summary>
      private int Z1RepId ;
      private int A1RepId ;
      private int Z208RepDefSecPolId ;
      private int A208RepDefSecPolId ;
      private int O1RepId ;
      private long Z367RepDefRoleId ;
      private long A367RepDefRoleId ;
      private long Z366RepAnoUserId ;
      private long A366RepAnoUserId ;
      private long Z364RepNumLast ;
      private long A364RepNumLast ;
      private long GXt_int2 ;
      private long i366RepAnoUserId ;
      private string scmdbuf ;
      private string PreviousTooltip ;
      private string PreviousCaption ;
      /// <summary>
      /// Current mode. The shown code uses "INS", "UPD" and "DLT". An empty value lets each child
      /// row choose its mode from the lookup.
      /// </summary>
      private string Gx_mode ;
      /// <summary>
      /// Holds the parent's mode while the child confirm loops change Gx_mode.
      /// </summary>
      private string sMode30 ;
      private string Z285RepGUID ;
      private string A285RepGUID ;
      private string Z200RepVer ;
      private string A200RepVer ;
      private string Z201RepUpg ;
      private string A201RepUpg ;
      private string Z438RepNameSpace ;
      private string A438RepNameSpace ;
      private string Z206RepGenAud ;
      private string A206RepGenAud ;
      private string Z282RepGenSesSta ;
      private string A282RepGenSesSta ;
      private string Z204RepUserActType ;
      private string A204RepUserActType ;
      private string Z308RepUserRemMeType ;
      private string A308RepUserRemMeType ;
      private string Z225RepDsc ;
      private string A225RepDsc ;
      private string Z202RepDefAutTypeName ;
      private string A202RepDefAutTypeName ;
      private string Z226RepPropId ;
      private string A226RepPropId ;
      private string Z363RepNumId ;
      private string A363RepNumId ;
      private string GXt_char1 ;
      private string sMode32 ;
      private string sMode76 ;
      private string i285RepGUID ;
      private string i206RepGenAud ;
      private string E225RepDsc ;
      private DateTime Z406RepUpdDate ;
      private DateTime A406RepUpdDate ;
      private DateTime Z404RepCreDate ;
      private DateTime A404RepCreDate ;
      private DateTime Z365RepNumDate ;
      private DateTime A365RepNumDate ;
      private DateTime i404RepCreDate ;
      private bool Z288RepCanRegUser ;
      private bool A288RepCanRegUser ;
      private bool Z309RepGiveAnoSes ;
      private bool A309RepGiveAnoSes ;
      private bool Z526RepUserReqPwd ;
      private bool A526RepUserReqPwd ;
      private bool Z527RepUserReqEmail ;
      private bool A527RepUserReqEmail ;
      private bool Z528RepUserReqFirstName ;
      private bool A528RepUserReqFirstName ;
      private bool Z529RepUserReqLastName ;
      private bool A529RepUserReqLastName ;
      private bool Z530RepUserReqBir ;
      private bool A530RepUserReqBir ;
      private bool Z531RepUserReqGen ;
      private bool A531RepUserReqGen ;
      private bool Z532RepUserReqPhone ;
      private bool A532RepUserReqPhone ;
      private bool Z533RepUserReqAddress ;
      private bool A533RepUserReqAddress ;
      private bool Z534RepUserReqCity ;
      private bool A534RepUserReqCity ;
      private bool Z535RepUserReqState ;
      private bool A535RepUserReqState ;
      private bool Z536RepUserReqCountry ;
      private bool A536RepUserReqCountry ;
      private bool Z537RepUserReqPostCode ;
      private bool A537RepUserReqPostCode ;
      private bool Z538RepUserReqLng ;
      private bool A538RepUserReqLng ;
      private bool Z539RepUserReqTimeZone ;
      private bool A539RepUserReqTimeZone ;
      private bool Z540RepUserReqPhoto ;
      private bool A540RepUserReqPhoto ;
      private bool n366RepAnoUserId ;
      private bool n405RepCreUser ;
      private bool n404RepCreDate ;
      private bool n407RepUpdUser ;
      private bool n406RepUpdDate ;
      private bool n367RepDefRoleId ;
      private bool n202RepDefAutTypeName ;
      private bool n208RepDefSecPolId ;
      private bool Gx_longc ;
      private bool i540RepUserReqPhoto ;
      private bool i539RepUserReqTimeZone ;
      private bool i538RepUserReqLng ;
      private bool i537RepUserReqPostCode ;
      private bool i536RepUserReqCountry ;
      private bool i535RepUserReqState ;
      private bool i534RepUserReqCity ;
      private bool i533RepUserReqAddress ;
      private bool i532RepUserReqPhone ;
      private bool i531RepUserReqGen ;
      private bool i530RepUserReqBir ;
      private bool i526RepUserReqPwd ;
      private bool i527RepUserReqEmail ;
      private bool i528RepUserReqFirstName ;
      private bool i529RepUserReqLastName ;
      private bool Gx_first ;
      private string Z407RepUpdUser ;
      private string A407RepUpdUser ;
      private string Z405RepCreUser ;
      private string A405RepCreUser ;
      private string Z227RepPropVal ;
      private string A227RepPropVal ;
      private string Z456RepDscLocalized ;
      private string A456RepDscLocalized ;
      private string i405RepCreUser ;
      private string X444LiteralLocalized ;
      /// <summary>
      /// Supplies the two child collections, gxTpr_Prop and gxTpr_Num, that the confirm loops walk
      /// and write back into.
      /// </summary>
      private SdtRepository bcRepository ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// Groups BC000J11, BC000J7, BC000J6 and BC000J27 each declare nearly the same set of typed
      /// arrays for the repository columns. Several columns have a bool array beside them with the
      /// matching n-prefixed name, and BC000J7 adds one more such array for RepDsc.
      /// </summary>
      private string[] BC000J11_A407RepUpdUser ;
      private bool[] BC000J11_n407RepUpdUser ;
      private DateTime[] BC000J11_A406RepUpdDate ;
      private bool[] BC000J11_n406RepUpdDate ;
      private string[] BC000J11_A285RepGUID ;
      private string[] BC000J11_A200RepVer ;
      private string[] BC000J11_A201RepUpg ;
      private string[] BC000J11_A438RepNameSpace ;
      private string[] BC000J11_A206RepGenAud ;
      private string[] BC000J11_A282RepGenSesSta ;
      private string[] BC000J11_A204RepUserActType ;
      private short[] BC000J11_A205RepUserActTimeOut ;
      private string[] BC000J11_A308RepUserRemMeType ;
      private short[] BC000J11_A280RepUserRemMeTimeOut ;
      private short[] BC000J11_A501RepUserRecPwdKeyTimeOut ;
      private short[] BC000J11_A284RepUserChrMinLog ;
      private short[] BC000J11_A547RepUserAttLogLockUser ;
      private short[] BC000J11_A548RepUserAttLogLockSession ;
      private bool[] BC000J11_A288RepCanRegUser ;
      private bool[] BC000J11_A309RepGiveAnoSes ;
      private bool[] BC000J11_A526RepUserReqPwd ;
      private bool[] BC000J11_A527RepUserReqEmail ;
      private bool[] BC000J11_A528RepUserReqFirstName ;
      private bool[] BC000J11_A529RepUserReqLastName ;
      private bool[] BC000J11_A530RepUserReqBir ;
      private bool[] BC000J11_A531RepUserReqGen ;
      private bool[] BC000J11_A532RepUserReqPhone ;
      private bool[] BC000J11_A533RepUserReqAddress ;
      private bool[] BC000J11_A534RepUserReqCity ;
      private bool[] BC000J11_A535RepUserReqState ;
      private bool[] BC000J11_A536RepUserReqCountry ;
      private bool[] BC000J11_A537RepUserReqPostCode ;
      private bool[] BC000J11_A538RepUserReqLng ;
      private bool[] BC000J11_A539RepUserReqTimeZone ;
      private bool[] BC000J11_A540RepUserReqPhoto ;
      private string[] BC000J11_A225RepDsc ;
      private DateTime[] BC000J11_A404RepCreDate ;
      private bool[] BC000J11_n404RepCreDate ;
      private string[] BC000J11_A405RepCreUser ;
      private bool[] BC000J11_n405RepCreUser ;
      private int[] BC000J11_A1RepId ;
      private long[] BC000J11_A367RepDefRoleId ;
      private bool[] BC000J11_n367RepDefRoleId ;
      private string[] BC000J11_A202RepDefAutTypeName ;
      private bool[] BC000J11_n202RepDefAutTypeName ;
      private int[] BC000J11_A208RepDefSecPolId ;
      private bool[] BC000J11_n208RepDefSecPolId ;
      private long[] BC000J11_A366RepAnoUserId ;
      private bool[] BC000J11_n366RepAnoUserId ;
      private int[] BC000J8_A1RepId ;
      private int[] BC000J9_A1RepId ;
      private int[] BC000J10_A1RepId ;
      private string[] BC000J12_A285RepGUID ;
      private bool[] BC000J7_n225RepDsc ;
      private int[] BC000J13_A1RepId ;
      private string[] BC000J7_A407RepUpdUser ;
      private bool[] BC000J7_n407RepUpdUser ;
      private DateTime[] BC000J7_A406RepUpdDate ;
      private bool[] BC000J7_n406RepUpdDate ;
      private string[] BC000J7_A285RepGUID ;
      private string[] BC000J7_A200RepVer ;
      private string[] BC000J7_A201RepUpg ;
      private string[] BC000J7_A438RepNameSpace ;
      private string[] BC000J7_A206RepGenAud ;
      private string[] BC000J7_A282RepGenSesSta ;
      private string[] BC000J7_A204RepUserActType ;
      private short[] BC000J7_A205RepUserActTimeOut ;
      private string[] BC000J7_A308RepUserRemMeType ;
      private short[] BC000J7_A280RepUserRemMeTimeOut ;
      private short[] BC000J7_A501RepUserRecPwdKeyTimeOut ;
      private short[] BC000J7_A284RepUserChrMinLog ;
      private short[] BC000J7_A547RepUserAttLogLockUser ;
      private short[] BC000J7_A548RepUserAttLogLockSession ;
      private bool[] BC000J7_A288RepCanRegUser ;
      private bool[] BC000J7_A309RepGiveAnoSes ;
      private bool[] BC000J7_A526RepUserReqPwd ;
      private bool[] BC000J7_A527RepUserReqEmail ;
      private bool[] BC000J7_A528RepUserReqFirstName ;
      private bool[] BC000J7_A529RepUserReqLastName ;
      private bool[] BC000J7_A530RepUserReqBir ;
      private bool[] BC000J7_A531RepUserReqGen ;
      private bool[] BC000J7_A532RepUserReqPhone ;
      private bool[] BC000J7_A533RepUserReqAddress ;
      private bool[] BC000J7_A534RepUserReqCity ;
      private bool[] BC000J7_A535RepUserReqState ;
      private bool[] BC000J7_A536RepUserReqCountry ;
      private bool[] BC000J7_A537RepUserReqPostCode ;
      private bool[] BC000J7_A538RepUserReqLng ;
      private bool[] BC000J7_A539RepUserReqTimeZone ;
      private bool[] BC000J7_A540RepUserReqPhoto ;
      private string[] BC000J7_A225RepDsc ;
      private DateTime[] BC000J7_A404RepCreDate ;
      private bool[] BC000J7_n404RepCreDate ;
      private string[] BC000J7_A405RepCreUser ;
      private bool[] BC000J7_n405RepCreUser ;
      private int[] BC000J7_A1RepId ;
      private long[] BC000J7_A367RepDefRoleId ;
      private bool[] BC000J7_n367RepDefRoleId ;
      private string[] BC000J7_A202RepDefAutTypeName ;
      private bool[] BC000J7_n202RepDefAutTypeName ;
      private int[] BC000J7_A208RepDefSecPolId ;
      private bool[] BC000J7_n208RepDefSecPolId ;
      private long[] BC000J7_A366RepAnoUserId ;
      private bool[] BC000J7_n366RepAnoUserId ;
      private string[] BC000J6_A407RepUpdUser ;
      private bool[] BC000J6_n407RepUpdUser ;
      private DateTime[] BC000J6_A406RepUpdDate ;
      private bool[] BC000J6_n406RepUpdDate ;
      private string[] BC000J6_A285RepGUID ;
      private string[] BC000J6_A200RepVer ;
      private string[] BC000J6_A201RepUpg ;
      private string[] BC000J6_A438RepNameSpace ;
      private string[] BC000J6_A206RepGenAud ;
      private string[] BC000J6_A282RepGenSesSta ;
      private string[] BC000J6_A204RepUserActType ;
      private short[] BC000J6_A205RepUserActTimeOut ;
      private string[] BC000J6_A308RepUserRemMeType ;
      private short[] BC000J6_A280RepUserRemMeTimeOut ;
      private short[] BC000J6_A501RepUserRecPwdKeyTimeOut ;
      private short[] BC000J6_A284RepUserChrMinLog ;
      private short[] BC000J6_A547RepUserAttLogLockUser ;
      private short[] BC000J6_A548RepUserAttLogLockSession ;
      private bool[] BC000J6_A288RepCanRegUser ;
      private bool[] BC000J6_A309RepGiveAnoSes ;
      private bool[] BC000J6_A526RepUserReqPwd ;
      private bool[] BC000J6_A527RepUserReqEmail ;
      private bool[] BC000J6_A528RepUserReqFirstName ;
      private bool[] BC000J6_A529RepUserReqLastName ;
      private bool[] BC000J6_A530RepUserReqBir ;
      private bool[] BC000J6_A531RepUserReqGen ;
      private bool[] BC000J6_A532RepUserReqPhone ;
      private bool[] BC000J6_A533RepUserReqAddress ;
      private bool[] BC000J6_A534RepUserReqCity ;
      private bool[] BC000J6_A535RepUserReqState ;
      private bool[] BC000J6_A536RepUserReqCountry ;
      private bool[] BC000J6_A537RepUserReqPostCode ;
      private bool[] BC000J6_A538RepUserReqLng ;
      private bool[] BC000J6_A539RepUserReqTimeZone ;
      private bool[] BC000J6_A540RepUserReqPhoto ;
      private string[] BC000J6_A225RepDsc ;
      private DateTime[] BC000J6_A404RepCreDate ;
      private bool[] BC000J6_n404RepCreDate ;
      private string[] BC000J6_A405RepCreUser ;
      private bool[] BC000J6_n405RepCreUser ;
      private int[] BC000J6_A1RepId ;
      private long[] BC000J6_A367RepDefRoleId ;
      private bool[] BC000J6_n367RepDefRoleId ;
      private string[] BC000J6_A202RepDefAutTypeName ;
      private bool[] BC000J6_n202RepDefAutTypeName ;
      private int[] BC000J6_A208RepDefSecPolId ;
      private bool[] BC000J6_n208RepDefSecPolId ;
      private long[] BC000J6_A366RepAnoUserId ;
      private bool[] BC000J6_n366RepAnoUserId ;
      /// <summary>
      /// Groups BC000J17 to BC000J26 each pair RepId with one or two further key columns, such as
      /// role, security policy, user, session token or application ids.
      /// </summary>
      private int[] BC000J17_A1RepId ;
      private long[] BC000J17_A487AppRoleAppId ;
      private long[] BC000J17_A488AppRoleRoleId ;
      private int[] BC000J18_A1RepId ;
      private int[] BC000J18_A16SecPolId ;
      private long[] BC000J19_A38UserId ;
      private int[] BC000J19_A1RepId ;
      private int[] BC000J20_A1RepId ;
      private string[] BC000J20_A344RepAutTypeName ;
      private int[] BC000J21_A1RepId ;
      private long[] BC000J21_A131AppId ;
      private string[] BC000J21_A345AppPropId ;
      private int[] BC000J22_A1RepId ;
      private long[] BC000J22_A328AppTypeId ;
      private int[] BC000J23_A1RepId ;
      private string[] BC000J23_A307LogUser ;
      private int[] BC000J24_A1RepId ;
      private string[] BC000J24_A276SesToken ;
      private int[] BC000J25_A1RepId ;
      private int[] BC000J25_A18RoleMemRoleParRoleId ;
      private int[] BC000J25_A19RoleMemRoleChlRoleId ;
      private int[] BC000J26_A1RepId ;
      private long[] BC000J26_A2RoleId ;
      private string[] BC000J27_A407RepUpdUser ;
      private bool[] BC000J27_n407RepUpdUser ;
      private DateTime[] BC000J27_A406RepUpdDate ;
      private bool[] BC000J27_n406RepUpdDate ;
      private string[] BC000J27_A285RepGUID ;
      private string[] BC000J27_A200RepVer ;
      private string[] BC000J27_A201RepUpg ;
      private string[] BC000J27_A438RepNameSpace ;
      private string[] BC000J27_A206RepGenAud ;
      private string[] BC000J27_A282RepGenSesSta ;
      private string[] BC000J27_A204RepUserActType ;
      private short[] BC000J27_A205RepUserActTimeOut ;
      private string[] BC000J27_A308RepUserRemMeType ;
      private short[] BC000J27_A280RepUserRemMeTimeOut ;
      private short[] BC000J27_A501RepUserRecPwdKeyTimeOut ;
      private short[] BC000J27_A284RepUserChrMinLog ;
      private short[] BC000J27_A547RepUserAttLogLockUser ;
      private short[] BC000J27_A548RepUserAttLogLockSession ;
      private bool[] BC000J27_A288RepCanRegUser ;
      private bool[] BC000J27_A309RepGiveAnoSes ;
      private bool[] BC000J27_A526RepUserReqPwd ;
      private bool[] BC000J27_A527RepUserReqEmail ;
      private bool[] BC000J27_A528RepUserReqFirstName ;
      private bool[] BC000J27_A529RepUserReqLastName ;
      private bool[] BC000J27_A530RepUserReqBir ;
      private bool[] BC000J27_A531RepUserReqGen ;
      private bool[] BC000J27_A532RepUserReqPhone ;
      private bool[] BC000J27_A533RepUserReqAddress ;
      private bool[] BC000J27_A534RepUserReqCity ;
      private bool[] BC000J27_A535RepUserReqState ;
      private bool[] BC000J27_A536RepUserReqCountry ;
      private bool[] BC000J27_A537RepUserReqPostCode ;
      private bool[] BC000J27_A538RepUserReqLng ;
      private bool[] BC000J27_A539RepUserReqTimeZone ;
      private bool[] BC000J27_A540RepUserReqPhoto ;
      private string[] BC000J27_A225RepDsc ;
      private DateTime[] BC000J27_A404RepCreDate ;
      private bool[] BC000J27_n404RepCreDate ;
      private string[] BC000J27_A405RepCreUser ;
      private bool[] BC000J27_n405RepCreUser ;
      private int[] BC000J27_A1RepId ;
      private long[] BC000J27_A367RepDefRoleId ;
      private bool[] BC000J27_n367RepDefRoleId ;
      private string[] BC000J27_A202RepDefAutTypeName ;
      private bool[] BC000J27_n202RepDefAutTypeName ;
      private int[] BC000J27_A208RepDefSecPolId ;
      private bool[] BC000J27_n208RepDefSecPolId ;
      private long[] BC000J27_A366RepAnoUserId ;
      private bool[] BC000J27_n366RepAnoUserId ;
      /// <summary>
      /// Arrays for the properties child, holding RepPropId, RepPropVal and RepId. The same three
      /// columns repeat across several groups.
      /// </summary>
      private string[] BC000J28_A226RepPropId ;
      private string[] BC000J28_A227RepPropVal ;
      private int[] BC000J28_A1RepId ;
      private int[] BC000J29_A1RepId ;
      private string[] BC000J29_A226RepPropId ;
      private string[] BC000J5_A226RepPropId ;
      private string[] BC000J5_A227RepPropVal ;
      private int[] BC000J5_A1RepId ;
      private string[] BC000J4_A226RepPropId ;
      private string[] BC000J4_A227RepPropVal ;
      private int[] BC000J4_A1RepId ;
      private string[] BC000J33_A226RepPropId ;
      private string[] BC000J33_A227RepPropVal ;
      private int[] BC000J33_A1RepId ;
      /// <summary>
      /// Arrays for the numerators child, holding RepNumId, RepNumLast, RepNumDate and RepId in the
      /// groups that read all four.
      /// </summary>
      private string[] BC000J34_A363RepNumId ;
      private long[] BC000J34_A364RepNumLast ;
      private DateTime[] BC000J34_A365RepNumDate ;
      private int[] BC000J34_A1RepId ;
      private int[] BC000J35_A1RepId ;
      private string[] BC000J35_A363RepNumId ;
      private string[] BC000J3_A363RepNumId ;
      private long[] BC000J3_A364RepNumLast ;
      private DateTime[] BC000J3_A365RepNumDate ;
      private int[] BC000J3_A1RepId ;
      private string[] BC000J2_A363RepNumId ;
      private long[] BC000J2_A364RepNumLast ;
      private DateTime[] BC000J2_A365RepNumDate ;
      private int[] BC000J2_A1RepId ;
      private string[] BC000J39_A363RepNumId ;
      private long[] BC000J39_A364RepNumLast ;
      private DateTime[] BC000J39_A365RepNumDate ;
      private int[] BC000J39_A1RepId ;
      /// <summary>
      /// Two message lists kept as fields, while the confirm loops in this class add their messages
      /// to GX_msglist.
      /// </summary>
      private msglist BackMsgLst ;
      private msglist LclMsgLst ;
      /// <summary>
      /// Arrays for a literal, its language id and its localized text. They are declared next to
      /// the X444LiteralLocalized field.
      /// </summary>
      private string[] BC000J40_A443Literal ;
      private string[] BC000J40_A97LanguageId ;
      private string[] BC000J40_A444LiteralLocalized ;
   }

}
