/*
 * Resolves the values of declared parameters from runtime parameters, checking and normalizing
 * each value by its declared type code, and reports the first problem as a message. For each
 * declared parameter, executePrivate clones it and finds the runtime parameter that feeds it, by
 * position or by case-insensitive name. It splits that value into items, parses each item, and
 * writes the result back as the clone's Value. Clones are appended to ParametersOut until the
 * first error, which stops the run and leaves its message in ErrDsc. An empty ErrDsc means
 * success.
 */
namespace GXplorer.Services
{
   using System;
   using System.Data;
   using GeneXus.Data;
   using GeneXus.Data.NTier;
   using GeneXus.Procedure;
   using GeneXus.Application;
   using GeneXus.Utils;
   public class gxpl_substituteparametervalues : GXProcedure
   {
      /// <summary>
      /// Standalone use: own context and data stores, with IsMain set so cleanup closes the
      /// connections.
      /// </summary>
      public gxpl_substituteparametervalues( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      /// <summary>
      /// Nested use: shares the caller's context; its connections stay open after cleanup.
      /// </summary>
      public gxpl_substituteparametervalues( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( IGxCollection aP0_ParametersIn ,
                           IGxCollection aP1_RuntimeParameters ,
                           bool aP2_Positional ,
                           out IGxCollection aP3_ParametersOut ,
                           out string aP4_ErrDsc )
      {
         this.AV14ParametersIn = aP0_ParametersIn;
         this.AV19RuntimeParameters = aP1_RuntimeParameters;
         this.AV16Positional = aP2_Positional;
         this.AV15ParametersOut = new GxObjectCollection( context, "gxpl_Parameter", "GXplorerServices", "Sdtgxpl_Parameter", "GXplorer.Services")  ;
         this.AV10ErrDsc = "" ;
         initialize();
         executePrivate();
         aP3_ParametersOut=this.AV15ParametersOut;
         aP4_ErrDsc=this.AV10ErrDsc;
      }

      /// <summary>
      /// Returns the error text, which is empty on success; the resolved parameters come back
      /// through the out parameter.
      /// </summary>
      public string executeUdp( IGxCollection aP0_ParametersIn ,
                                IGxCollection aP1_RuntimeParameters ,
                                bool aP2_Positional ,
                                out IGxCollection aP3_ParametersOut )
      {
         this.AV14ParametersIn = aP0_ParametersIn;
         this.AV19RuntimeParameters = aP1_RuntimeParameters;
         this.AV16Positional = aP2_Positional;
         this.AV15ParametersOut = new GxObjectCollection( context, "gxpl_Parameter", "GXplorerServices", "Sdtgxpl_Parameter", "GXplorer.Services")  ;
         this.AV10ErrDsc = "" ;
         initialize();
         executePrivate();
         aP3_ParametersOut=this.AV15ParametersOut;
         aP4_ErrDsc=this.AV10ErrDsc;
         return AV10ErrDsc ;
      }

      public void executeSubmit( IGxCollection aP0_ParametersIn ,
                                 IGxCollection aP1_RuntimeParameters ,
                                 bool aP2_Positional ,
                                 out IGxCollection aP3_ParametersOut ,
                                 out string aP4_ErrDsc )
      {
         gxpl_substituteparametervalues objgxpl_substituteparametervalues;
         objgxpl_substituteparametervalues = new gxpl_substituteparametervalues();
         objgxpl_substituteparametervalues.AV14ParametersIn = aP0_ParametersIn;
         objgxpl_substituteparametervalues.AV19RuntimeParameters = aP1_RuntimeParameters;
         objgxpl_substituteparametervalues.AV16Positional = aP2_Positional;
         objgxpl_substituteparametervalues.AV15ParametersOut = new GxObjectCollection( context, "gxpl_Parameter", "GXplorerServices", "Sdtgxpl_Parameter", "GXplorer.Services")  ;
         objgxpl_substituteparametervalues.AV10ErrDsc = "" ;
         objgxpl_substituteparametervalues.context.SetSubmitInitialConfig(context);
         objgxpl_substituteparametervalues.initialize();
         // Returns without waiting; the queued run logs any exception instead of rethrowing it.
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgxpl_substituteparametervalues);
         aP3_ParametersOut=this.AV15ParametersOut;
         aP4_ErrDsc=this.AV10ErrDsc;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gxpl_substituteparametervalues)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      protected void executePrivate( )
      {
         // ErrDsc also works as the stop signal: later steps test it against the empty string.
         AV10ErrDsc = "";
         AV11i = 1;
         while ( AV11i <= AV14ParametersIn.Count )
         {
            // Works on a clone so substitution does not touch the caller's ParametersIn items; the
            // clone is what goes into ParametersOut.
            AV13Parameter = ((Sdtgxpl_Parameter)((Sdtgxpl_Parameter)AV14ParametersIn.Item(AV11i)).Clone());
            // Reset for each declared parameter and increased once per runtime parameter examined,
            // so it holds the 1-based position of the current runtime parameter.
            AV17PosRuntimeParam = 0;
            AV28GXV1 = 1;
            while ( AV28GXV1 <= AV19RuntimeParameters.Count )
            {
               AV18RuntimePar = ((Sdtgxpl_Parameter)AV19RuntimeParameters.Item(AV28GXV1));
               AV17PosRuntimeParam = (int)(AV17PosRuntimeParam+1);
               if ( AV16Positional )
               {
                  // Positional mode pairs by index: declared parameter 2 takes the second runtime
                  // parameter, whatever its name. A declared parameter beyond the number of
                  // runtime parameters finds no match.
                  AV20Substitute = (bool)(AV17PosRuntimeParam==AV11i);
               }
               else
               {
                  // Both names are upper-cased before comparing, so a runtime name "year" matches
                  // a declared "Year".
                  AV20Substitute = (bool)(StringUtil.StrCmp(StringUtil.Upper( AV18RuntimePar.gxTpr_Name), StringUtil.Upper( AV13Parameter.gxTpr_Name))==0);
               }
               if ( AV20Substitute )
               {
                  // Cleared before each use, because the same working list serves every parameter.
                  AV24ValuesIn.Clear();
                  if ( AV13Parameter.gxTpr_Iscollection )
                  {
                     // A collection parameter expects JSON text in the runtime value;
                     // gxpl_safefromjson fills ValuesIn with its items and reports through
                     // ValidJSON whether the text could be read.
                     new gxpl_safefromjson(context ).execute( AV18RuntimePar.gxTpr_Value, out  AV24ValuesIn, out  AV21ValidJSON) ;
                  }
                  else
                  {
                     // A scalar value becomes a one-item list, so the same per-item loop handles
                     // both kinds.
                     AV24ValuesIn.Add((string)(AV18RuntimePar.gxTpr_Value), 0);
                     AV21ValidJSON = true;
                  }
                  if ( AV21ValidJSON )
                  {
                     AV25ValuesOut.Clear();
                     AV29GXV2 = 1;
                     while ( AV29GXV2 <= AV24ValuesIn.Count )
                     {
                        AV22ValueIn = AV24ValuesIn.GetString(AV29GXV2);
                        // The declared Type code picks the parser: I, R, B, D and T each have
                        // their own. Each parser returns the normalized text in ValueOut and a
                        // validity flag.
                        if ( StringUtil.StrCmp(AV13Parameter.gxTpr_Type, "I") == 0 )
                        {
                           new gxpl_parseinteger(context ).execute( AV22ValueIn, out  AV23ValueOut, out  AV12IsValid) ;
                        }
                        else if ( StringUtil.StrCmp(AV13Parameter.gxTpr_Type, "R") == 0 )
                        {
                           new gxpl_parsereal(context ).execute( AV22ValueIn, out  AV23ValueOut, out  AV12IsValid) ;
                        }
                        else if ( StringUtil.StrCmp(AV13Parameter.gxTpr_Type, "B") == 0 )
                        {
                           new gxpl_parseboolean(context ).execute( AV22ValueIn, out  AV23ValueOut, out  AV12IsValid) ;
                        }
                        else if ( StringUtil.StrCmp(AV13Parameter.gxTpr_Type, "D") == 0 )
                        {
                           new gxpl_parsedate(context ).execute( AV22ValueIn, out  AV23ValueOut, out  AV12IsValid) ;
                        }
                        else if ( StringUtil.StrCmp(AV13Parameter.gxTpr_Type, "T") == 0 )
                        {
                           new gxpl_parsedatetime(context ).execute( AV22ValueIn, out  AV23ValueOut, out  AV12IsValid) ;
                        }
                        else
                        {
                           // Any other type code passes the text through unchanged and is always
                           // accepted.
                           AV12IsValid = true;
                           AV23ValueOut = AV22ValueIn;
                        }
                        if ( AV12IsValid )
                        {
                           AV25ValuesOut.Add((string)(AV23ValueOut), 0);
                        }
                        else
                        {
                           GXt_char1 = AV10ErrDsc;
                           new gxpl_getmessage(context ).execute( "CollectionValueNotValid", out  GXt_char1) ;
                           GXt_char2 = AV10ErrDsc;
                           new gxpl_getmessage(context ).execute( "CollectionValueNotValid", out  GXt_char2) ;
                           GXt_char3 = AV10ErrDsc;
                           new gxpl_getmessage(context ).execute( "ValueNotValid", out  GXt_char3) ;
                           // Collection and scalar parameters get different message templates. In
                           // the template, %2 becomes the parameter name and %1 the rejected item,
                           // so declared name Year with item abc puts Year in place of %2 and abc
                           // in place of %1.
                           AV10ErrDsc = (AV13Parameter.gxTpr_Iscollection ? GXt_char2 : GXt_char3);
                           AV10ErrDsc = StringUtil.StringReplace( StringUtil.StringReplace( AV10ErrDsc, "%2", AV13Parameter.gxTpr_Name), "%1", AV22ValueIn);
                           // The first bad item ends the item loop; the partly filled ValuesOut is
                           // then not written back, because ErrDsc is no longer empty.
                           if (true) break;
                        }
                        AV29GXV2 = (int)(AV29GXV2+1);
                     }
                     // Value is replaced only when every item parsed successfully.
                     if ( StringUtil.StrCmp(AV10ErrDsc, "") == 0 )
                     {
                        if ( AV13Parameter.gxTpr_Iscollection )
                        {
                           // A collection result is written back as the JSON text of the parsed
                           // items.
                           AV13Parameter.gxTpr_Value = AV25ValuesOut.ToJSonString(false);
                        }
                        else
                        {
                           // A scalar has exactly one item, read with the 1-based GetString(1).
                           AV13Parameter.gxTpr_Value = AV25ValuesOut.GetString(1);
                        }
                     }
                  }
                  else
                  {
                     GXt_char3 = AV10ErrDsc;
                     new gxpl_getmessage(context ).execute( "JSONCollectionNotValid", out  GXt_char3) ;
                     AV10ErrDsc = GXt_char3;
                     // For unreadable JSON, %1 receives the whole raw runtime value rather than a
                     // single item.
                     AV10ErrDsc = StringUtil.StringReplace( StringUtil.StringReplace( AV10ErrDsc, "%2", AV13Parameter.gxTpr_Name), "%1", AV18RuntimePar.gxTpr_Value);
                  }
                  // Only the first matching runtime parameter is used, valid or not; later runtime
                  // parameters with the same name or position are ignored.
                  if (true) break;
               }
               AV28GXV1 = (int)(AV28GXV1+1);
            }
            // A declared parameter with no matching runtime parameter also reaches this point with
            // an empty ErrDsc, and is added with its original Value.
            if ( StringUtil.StrCmp(AV10ErrDsc, "") == 0 )
            {
               AV15ParametersOut.Add(AV13Parameter, 0);
            }
            else
            {
               // Stops at the first failing parameter, so that parameter and every one after it
               // are left out of ParametersOut.
               if (true) break;
            }
            AV11i = (int)(AV11i+1);
         }
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         // Working objects are created once per run. AV13Parameter and AV18RuntimePar are
         // reassigned inside the loops, while the two value lists are reused and cleared before
         // each use.
         AV13Parameter = new Sdtgxpl_Parameter(context);
         AV18RuntimePar = new Sdtgxpl_Parameter(context);
         AV24ValuesIn = new GxSimpleCollection();
         AV25ValuesOut = new GxSimpleCollection();
         AV22ValueIn = "";
         AV23ValueOut = "";
         GXt_char1 = "";
         GXt_char2 = "";
         GXt_char3 = "";
         context.Gx_err = 0 ;
      }

      /// <summary>
      /// 1-based position in ParametersIn, also the position that positional mode matches against.
      /// </summary>
      private int AV11i ;
      private int AV17PosRuntimeParam ;
      private int AV28GXV1 ;
      private int AV29GXV2 ;
      private string AV10ErrDsc ;
      private string AV22ValueIn ;
      private string AV23ValueOut ;
      private string GXt_char1 ;
      private string GXt_char2 ;
      private string GXt_char3 ;
      private bool AV16Positional ;
      private bool AV20Substitute ;
      private bool AV21ValidJSON ;
      private bool AV12IsValid ;
      private IGxCollection aP3_ParametersOut ;
      private string aP4_ErrDsc ;
      [ObjectCollection(ItemType=typeof( string ))]
      private IGxCollection AV24ValuesIn ;
      [ObjectCollection(ItemType=typeof( string ))]
      private IGxCollection AV25ValuesOut ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Parameter ))]
      private IGxCollection AV14ParametersIn ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Parameter ))]
      private IGxCollection AV19RuntimeParameters ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Parameter ))]
      private IGxCollection AV15ParametersOut ;
      private Sdtgxpl_Parameter AV13Parameter ;
      private Sdtgxpl_Parameter AV18RuntimePar ;
   }

}
