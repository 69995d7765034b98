/*
 * Reorders bind parameters so they follow the order of their &name& placeholders in an SQL
 * sentence, for certain generator and DBMS combinations. Each placeholder occurrence yields a
 * key-value pair holding its padded position and the parameter's number. The pairs are
 * bubble-sorted only if they were found out of order. The processed list is then rebuilt from the
 * pairs, so a parameter used twice appears twice and an unused one is dropped. For any other
 * combination, the input collection is returned as it is.
 */
namespace GXplorer.Services {
   using System;
   using System.Threading;
   using GeneXus.Application;
   using GeneXus.Procedure;
   using GeneXus.Data;
   using GeneXus.Http;
   using GeneXus.Http.Client;
   using GeneXus.XML;
   using GeneXus.Utils;
   using GeneXus.Data.ADO;
   using GeneXus.Http.Server;
   using GeneXus.Data.NTier;
   using GeneXus.Data.NTier.ADO;
   using System.Web.UI;
   /// <summary>
   /// gxpl_ProcessBindParameters
   /// </summary>
   public class gxpl_processbindparameters : GXProcedure
   {
      /// <summary>
      /// Standalone constructor: it builds its own context, and IsMain set to true makes cleanup
      /// close that context's connections.
      /// </summary>
      public gxpl_processbindparameters( )
      {
         context = (IGxContext)(new GxContext( ));
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      /// <summary>
      /// Constructor for calls from another procedure: it shares the caller's context, which stays
      /// open at cleanup.
      /// </summary>
      public gxpl_processbindparameters( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// The result starts as a new empty gxpl_Parameter collection. On the pass-through branch it
      /// is replaced by the input collection itself.
      /// </summary>
      public void execute( string aP0_DBMS ,
                           string aP1_SQLSentence ,
                           IGxCollection aP2_BindParameters ,
                           out IGxCollection aP3_ProcessedBindParameters )
      {
         this.AV10DBMS = aP0_DBMS;
         this.AV16SQLSentence = aP1_SQLSentence;
         this.AV9BindParameters = aP2_BindParameters;
         this.AV21ProcessedBindParameters = new GxObjectCollection( context, "gxpl_Parameter", "GXplorerServices", "Sdtgxpl_Parameter", "GXplorer.Services")  ;
         initialize();
         executePrivate();
         aP3_ProcessedBindParameters=this.AV21ProcessedBindParameters;
      }

      /// <summary>
      /// Same run as execute, with the processed collection returned directly.
      /// </summary>
      public IGxCollection executeUdp( string aP0_DBMS ,
                                       string aP1_SQLSentence ,
                                       IGxCollection aP2_BindParameters )
      {
         this.AV10DBMS = aP0_DBMS;
         this.AV16SQLSentence = aP1_SQLSentence;
         this.AV9BindParameters = aP2_BindParameters;
         this.AV21ProcessedBindParameters = new GxObjectCollection( context, "gxpl_Parameter", "GXplorerServices", "Sdtgxpl_Parameter", "GXplorer.Services")  ;
         initialize();
         executePrivate();
         aP3_ProcessedBindParameters=this.AV21ProcessedBindParameters;
         return AV21ProcessedBindParameters ;
      }

      /// <summary>
      /// Runs on a thread pool worker with a new standalone instance and returns without waiting
      /// for it.
      /// </summary>
      public void executeSubmit( string aP0_DBMS ,
                                 string aP1_SQLSentence ,
                                 IGxCollection aP2_BindParameters ,
                                 out IGxCollection aP3_ProcessedBindParameters )
      {
         gxpl_processbindparameters objgxpl_processbindparameters;
         objgxpl_processbindparameters = new gxpl_processbindparameters();
         objgxpl_processbindparameters.AV10DBMS = aP0_DBMS;
         objgxpl_processbindparameters.AV16SQLSentence = aP1_SQLSentence;
         objgxpl_processbindparameters.AV9BindParameters = aP2_BindParameters;
         objgxpl_processbindparameters.AV21ProcessedBindParameters = new GxObjectCollection( context, "gxpl_Parameter", "GXplorerServices", "Sdtgxpl_Parameter", "GXplorer.Services")  ;
         objgxpl_processbindparameters.context.SetSubmitInitialConfig(context);
         objgxpl_processbindparameters.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgxpl_processbindparameters);
         aP3_ProcessedBindParameters=this.AV21ProcessedBindParameters;
      }

      /// <summary>
      /// Worker-thread body: exceptions are logged to the event log and not rethrown.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gxpl_processbindparameters)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // The generator name comes from gxpl_getgenerator by way of the GXt_char1 temporary.
         GXt_char1 = AV22Generator;
         new gxpl_getgenerator(context ).execute( out  GXt_char1) ;
         AV22Generator = GXt_char1;
         // Reordering applies when the generator is Java or Ruby, or when the DBMS is MySQL,
         // Informix, DB2iSeries or DB2UDB. For example, any generator with MySQL reorders, while
         // another generator with a DBMS outside that list takes the else branch.
         if ( ! ( ( StringUtil.StrCmp(AV22Generator, "Java") != 0 ) && ( StringUtil.StrCmp(AV22Generator, "Ruby") != 0 ) && ( ( StringUtil.StrCmp(AV10DBMS, "MySQL") != 0 ) && ( StringUtil.StrCmp(AV10DBMS, "Informix") != 0 ) && ( StringUtil.StrCmp(AV10DBMS, "DB2iSeries") != 0 ) && ( StringUtil.StrCmp(AV10DBMS, "DB2UDB") != 0 ) ) ) )
         {
            // Sorted stays true unless a match is found at a lower position than the match
            // recorded just before it.
            AV15Sorted = true;
            AV12KeyValuePairList.Clear();
            AV14ParNumber = 1;
            while ( AV14ParNumber <= AV9BindParameters.Count )
            {
               AV8BindParameter = ((Sdtgxpl_Parameter)AV9BindParameters.Item(AV14ParNumber));
               // The placeholder is the parameter name wrapped in ampersands; for example,
               // parameter CustId is searched for as &CustId&.
               AV13ParName = "&"+AV8BindParameter.gxTpr_Name+"&";
               AV17StartPosition = 1;
               // The search restarts one character past each match, so every occurrence is found,
               // and a result of 0 ends the loop.
               while ( AV17StartPosition > 0 )
               {
                  AV17StartPosition = StringUtil.StringSearch( AV16SQLSentence, AV13ParName, AV17StartPosition);
                  if ( AV17StartPosition > 0 )
                  {
                     AV11KeyValuePair = new Sdtgxpl_KeyValuePair(context);
                     // Keys are fixed width: the position in an 8-wide field, left-padded to 10
                     // with zeros. Equal lengths let a character comparison order the keys by
                     // position.
                     AV11KeyValuePair.gxTpr_Key = StringUtil.PadL( StringUtil.Str( (decimal)(AV17StartPosition), 8, 0), 10, "0");
                     // The value is the trimmed parameter number zero-padded to 10; for example, 3
                     // becomes 0000000003. It is turned back into an index when the list is
                     // rebuilt.
                     AV11KeyValuePair.gxTpr_Value = StringUtil.PadL( StringUtil.Trim( StringUtil.Str( (decimal)(AV14ParNumber), 8, 0)), 10, "0");
                     AV12KeyValuePairList.Add(AV11KeyValuePair, 0);
                     // Positions can jump backwards between parameters. For example, parameter 1
                     // found at 50 and then parameter 2 found at 20 clears Sorted.
                     if ( AV17StartPosition < AV20LastPosition )
                     {
                        AV15Sorted = false;
                     }
                     AV20LastPosition = AV17StartPosition;
                     // Stepping one past the match keeps the next search from finding the same
                     // occurrence again.
                     AV17StartPosition = (int)(AV17StartPosition+1);
                  }
               }
               AV14ParNumber = (int)(AV14ParNumber+1);
            }
            // The bubble sort runs ascending on the pairs only when some match came earlier than
            // the one before it.
            if ( ! AV15Sorted )
            {
               AV18Ascending = true;
               new gxpl_bubblesort(context ).execute(  AV18Ascending,  "C", ref  AV12KeyValuePairList) ;
            }
            // The list is rebuilt in placeholder order, with each pair's value giving the 1-based
            // index into the original collection. For example, a sentence using &B& then &A& then
            // &B& yields B, A, B.
            AV21ProcessedBindParameters.Clear();
            AV19i = 1;
            while ( AV19i <= AV12KeyValuePairList.Count )
            {
               AV11KeyValuePair = ((Sdtgxpl_KeyValuePair)AV12KeyValuePairList.Item(AV19i));
               AV14ParNumber = (int)(NumberUtil.Val( AV11KeyValuePair.gxTpr_Value, "."));
               AV21ProcessedBindParameters.Add(((Sdtgxpl_Parameter)AV9BindParameters.Item(AV14ParNumber)), 0);
               AV19i = (int)(AV19i+1);
            }
         }
         else
         {
            // Pass-through hands back the caller's own collection, not a copy.
            AV21ProcessedBindParameters = AV9BindParameters;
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
         AV22Generator = "";
         GXt_char1 = "";
         AV12KeyValuePairList = new GxObjectCollection( context, "gxpl_KeyValuePair", "GXplorerServices", "Sdtgxpl_KeyValuePair", "GXplorer.Services")  ;
         AV8BindParameter = new Sdtgxpl_Parameter(context);
         AV13ParName = "";
         AV11KeyValuePair = new Sdtgxpl_KeyValuePair(context);
         context.Gx_err = 0;
      }

      private int AV14ParNumber ;
      private int AV17StartPosition ;
      private int AV20LastPosition ;
      private int AV19i ;
      private string AV10DBMS ;
      private string AV16SQLSentence ;
      private string AV22Generator ;
      private string GXt_char1 ;
      private string AV13ParName ;
      private bool AV15Sorted ;
      private bool AV18Ascending ;
      private IGxCollection aP3_ProcessedBindParameters ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Parameter ))]
      private IGxCollection AV9BindParameters ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Parameter ))]
      private IGxCollection AV21ProcessedBindParameters ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_KeyValuePair ))]
      private IGxCollection AV12KeyValuePairList ;
      private Sdtgxpl_Parameter AV8BindParameter ;
      private Sdtgxpl_KeyValuePair AV11KeyValuePair ;
   }

}
