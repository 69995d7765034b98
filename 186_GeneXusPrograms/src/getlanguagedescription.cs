/*
 * Turns a language name into a display description and builds a list of supported languages with
 * those descriptions. getlanguagedescription returns the given name unchanged unless it matches
 * one of six names. For those six it substitutes a fixed native-language label, or a context
 * message for Japanese. supportedlanguages calls getlanguagedescription once per entry, passing
 * its own context, and fills a collection of four items with a name and a description. In both
 * procedures initialize runs before executePrivate, and executePrivate ends by calling cleanup.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Application;
namespace GeneXus.Programs {
   public class getlanguagedescription : GXProcedure
   {
      /// <summary>
      /// Creates and owns a new context and loads its data stores. IsMain is true, so cleanup
      /// closes this context's connections.
      /// </summary>
      public getlanguagedescription( )
      {
         context = new GeneXus.Application.GxContext( ) ;
         DataStoreUtil.LoadDataStores( context) ;
         IsMain = true;
         context.SetDefaultTheme("IDE_WEB");
      }

      /// <summary>
      /// Shares the caller's context. IsMain is false, so cleanup leaves the caller's connections
      /// open; supportedlanguages uses this constructor for its nested lookups.
      /// </summary>
      public getlanguagedescription( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// The description starts empty and initialize resets the error code. executePrivate then
      /// fills AV9langDescription, which is copied to the out parameter.
      /// </summary>
      public void execute( string aP0_langName ,
                           out string aP1_langDescription )
      {
         this.AV8langName = aP0_langName;
         this.AV9langDescription = "" ;
         initialize();
         executePrivate();
         aP1_langDescription=this.AV9langDescription;
      }

      /// <summary>
      /// Follows the same path as execute but returns the description, after also storing it in the
      /// aP1_langDescription field.
      /// </summary>
      public string executeUdp( string aP0_langName )
      {
         this.AV8langName = aP0_langName;
         this.AV9langDescription = "" ;
         initialize();
         executePrivate();
         aP1_langDescription=this.AV9langDescription;
         return AV9langDescription ;
      }

      /// <summary>
      /// Queues executePrivate on a pool thread, run on a fresh instance configured from this
      /// context. The out value is read from this instance's field, not from the queued instance,
      /// and the method does not wait for the queued run.
      /// </summary>
      public void executeSubmit( string aP0_langName ,
                                 out string aP1_langDescription )
      {
         getlanguagedescription objgetlanguagedescription;
         objgetlanguagedescription = new getlanguagedescription();
         objgetlanguagedescription.AV8langName = aP0_langName;
         objgetlanguagedescription.AV9langDescription = "" ;
         objgetlanguagedescription.context.SetSubmitInitialConfig(context);
         objgetlanguagedescription.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objgetlanguagedescription);
         aP1_langDescription=this.AV9langDescription;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((getlanguagedescription)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // Logged and not rethrown because a pool thread has no caller to receive the
            // exception.
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      private void executePrivate( )
      {
         // Any name that matches no branch comes back unchanged, for example "French" gives
         // "French". Each test is StrCmp equal to zero against one fixed name.
         AV9langDescription = AV8langName;
         if ( StringUtil.StrCmp(AV8langName, "English") == 0 )
         {
            AV9langDescription = "English";
         }
         else
         {
            if ( StringUtil.StrCmp(AV8langName, "Spanish") == 0 )
            {
               AV9langDescription = "Español";
            }
            else
            {
               if ( StringUtil.StrCmp(AV8langName, "Portuguese") == 0 )
               {
                  AV9langDescription = "Português";
               }
               else
               {
                  if ( StringUtil.StrCmp(AV8langName, "Japanese") == 0 )
                  {
                     // This label is not a literal; it comes from two nested message lookups in
                     // the context, so it depends on that context's messages.
                     AV9langDescription = context.GetMessage( context.GetMessage( "nihongo", ""), "");
                  }
                  else
                  {
                     if ( StringUtil.StrCmp(AV8langName, "German") == 0 )
                     {
                        AV9langDescription = "Deutsch";
                     }
                     else
                     {
                        if ( StringUtil.StrCmp(AV8langName, "Italian") == 0 )
                        {
                           AV9langDescription = "Italiano";
                        }
                     }
                  }
               }
            }
         }
         // Every lookup ends here, whichever branch set the description.
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Only the instance that created its own context closes connections, so a shared context
         // stays usable by its caller.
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
         // Resets the context error code before each run.
         context.Gx_err = 0;
      }

      /// <summary>
      /// AV8langName is the name being looked up, and AV9langDescription is the result handed back.
      /// </summary>
      private string AV8langName ;
      private string AV9langDescription ;
      private string aP1_langDescription ;
   }

   public class supportedlanguages : GXProcedure
   {
      public supportedlanguages( )
      {
         context = new GeneXus.Application.GxContext( ) ;
         DataStoreUtil.LoadDataStores( context) ;
         IsMain = true;
         context.SetDefaultTheme("IDE_WEB");
      }

      public supportedlanguages( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// Creates a new collection typed to SdtLanguages_LanguagesItem on every call, so entries do
      /// not build up across calls.
      /// </summary>
      public void execute( out GeneXus.Utils.IGxCollection aP0_Gxm2rootcol )
      {
         this.Gxm2rootcol = new GxObjectCollection(context, "Languages.LanguagesItem", "NormeTra_Manager", "SdtLanguages_LanguagesItem", "GeneXus.Programs") ;
         initialize();
         executePrivate();
         aP0_Gxm2rootcol=this.Gxm2rootcol;
      }

      public GeneXus.Utils.IGxCollection executeUdp( )
      {
         this.Gxm2rootcol = new GxObjectCollection(context, "Languages.LanguagesItem", "NormeTra_Manager", "SdtLanguages_LanguagesItem", "GeneXus.Programs") ;
         initialize();
         executePrivate();
         aP0_Gxm2rootcol=this.Gxm2rootcol;
         return Gxm2rootcol ;
      }

      public void executeSubmit( out GeneXus.Utils.IGxCollection aP0_Gxm2rootcol )
      {
         supportedlanguages objsupportedlanguages;
         objsupportedlanguages = new supportedlanguages();
         // The collection is created on the queued instance, while the out parameter returns this
         // instance's Gxm2rootcol.
         objsupportedlanguages.Gxm2rootcol = new GxObjectCollection(context, "Languages.LanguagesItem", "NormeTra_Manager", "SdtLanguages_LanguagesItem", "GeneXus.Programs") ;
         objsupportedlanguages.context.SetSubmitInitialConfig(context);
         objsupportedlanguages.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objsupportedlanguages);
         aP0_Gxm2rootcol=this.Gxm2rootcol;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((supportedlanguages)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      private void executePrivate( )
      {
         // Each entry follows the same four steps: create an item, add it to the collection, set
         // its name, then fetch and set its description.
         Gxm1languages = new SdtLanguages_LanguagesItem(context);
         Gxm2rootcol.Add(Gxm1languages, 0);
         Gxm1languages.gxTpr_Langname = "English";
         GXt_char1 = "";
         // Passes this procedure's context, so the nested call runs with IsMain false and does not
         // close the shared connections.
         new getlanguagedescription(context ).execute(  "English", out  GXt_char1) ;
         Gxm1languages.gxTpr_Langdescription = GXt_char1;
         Gxm1languages = new SdtLanguages_LanguagesItem(context);
         Gxm2rootcol.Add(Gxm1languages, 0);
         Gxm1languages.gxTpr_Langname = "Spanish";
         GXt_char1 = "";
         // "Español" matches none of the names tested by getlanguagedescription, so the default
         // returns the input, giving "Español". The Portuguese entry below works the same way with
         // "Português".
         new getlanguagedescription(context ).execute(  "Español", out  GXt_char1) ;
         Gxm1languages.gxTpr_Langdescription = GXt_char1;
         Gxm1languages = new SdtLanguages_LanguagesItem(context);
         Gxm2rootcol.Add(Gxm1languages, 0);
         Gxm1languages.gxTpr_Langname = "Portuguese";
         GXt_char1 = "";
         new getlanguagedescription(context ).execute(  "Português", out  GXt_char1) ;
         Gxm1languages.gxTpr_Langdescription = GXt_char1;
         Gxm1languages = new SdtLanguages_LanguagesItem(context);
         Gxm2rootcol.Add(Gxm1languages, 0);
         Gxm1languages.gxTpr_Langname = "Japanese";
         GXt_char1 = "";
         // Japanese is passed by its English name, so its description comes from the message
         // lookup.
         new getlanguagedescription(context ).execute(  "Japanese", out  GXt_char1) ;
         Gxm1languages.gxTpr_Langdescription = GXt_char1;
         // Only these four entries are added; German and Italian, which getlanguagedescription
         // also maps, are not listed.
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
         context.Gx_err = 0;
         // Prepares a scratch item and a scratch string; executePrivate replaces the item before
         // its first use.
         Gxm1languages = new SdtLanguages_LanguagesItem(context);
         GXt_char1 = "";
      }

      /// <summary>
      /// Receives each description from the out parameter and is reused for every entry.
      /// </summary>
      private string GXt_char1 ;
      private GeneXus.Utils.IGxCollection aP0_Gxm2rootcol ;
      [ObjectCollection(ItemType=typeof( SdtLanguages_LanguagesItem ))]
      private GeneXus.Utils.IGxCollection Gxm2rootcol ;
      private SdtLanguages_LanguagesItem Gxm1languages ;
   }

}
