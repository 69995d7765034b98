/*
 * Maps a one-letter type code to the name of the data type as the chart takes it. The switch
 * covers the known codes and defaults to "character". executeUdp runs the same procedure and
 * returns the name directly instead of through an out parameter.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   /// <summary>
   /// The name of a data type as the chart takes it.
   /// </summary>
   public class gxpl_gxtypedescription : GXProcedure
   {
      public gxpl_gxtypedescription( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public gxpl_gxtypedescription( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_GXType,
                           out string aP1_Description )
      {
         this.AVGXType = aP0_GXType;
         this.AVDescription = "";
         initialize();
         executePrivate();
         aP1_Description = this.AVDescription;
      }

      public string executeUdp( string aP0_GXType )
      {
         // The out target is the instance field itself, so it still holds the name after the call
         // and can be returned.
         execute(aP0_GXType, out AVDescription);
         return AVDescription;
      }

      void executePrivate( )
      {
         // The match is exact and case-sensitive: "I" gives "integer" but "i" gives "character". A
         // null code also falls to the default.
         switch ( AVGXType )
         {
            case "I":
               AVDescription = "integer";
               break;
            case "R":
               AVDescription = "real";
               break;
            case "D":
               AVDescription = "date";
               break;
            case "T":
               AVDescription = "datetime";
               break;
            case "B":
               AVDescription = "boolean";
               break;
            // Every unlisted code, including an empty one, is treated as text.
            default:
               AVDescription = "character";
               break;
         }
         cleanup();
      }

      public override void cleanup( )
      {
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      public override void initialize( )
      {
         context.Gx_err = 0;
      }

      string AVGXType ;
      string AVDescription ;
   }

}
