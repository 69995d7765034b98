/*
 * Reads the connection file from the application's physical folder into a collection of GAM
 * connections and returns it. execute creates the empty collection before anything is read, so the
 * caller always gets a list.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using SdtConnection = GAM.API.SdtConnection;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// The connections of the connection file (connection.gam in the application's folder, the ConnectionCollection that
   /// gamrepositoryconnectionfile writes); none when there is no file.
   /// </summary>
   public class gamgetfileconnectiongam : GXProcedure
   {
      public gamgetfileconnectiongam( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public gamgetfileconnectiongam( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( out GXBaseCollection<SdtConnection> aP0_Connections )
      {
         this.AV8Connections = new GXBaseCollection<SdtConnection>( context, "Connection", "");
         initialize();
         executePrivate();
         aP0_Connections=this.AV8Connections;
      }

      void executePrivate( )
      {
         // The file name is fixed, and the file sits directly in the folder given by the context's
         // physical path.
         AV9FileName = System.IO.Path.Combine(context.GetPhysicalPath(), "connection.gam");
         // A missing file is not an error: the collection comes back empty and nothing is
         // reported.
         if ( System.IO.File.Exists(AV9FileName) )
         {
            // The whole file is read at once and parsed as XML whose collection element is
            // ConnectionCollection.
            AV8Connections.FromXml(System.IO.File.ReadAllText(AV9FileName), "ConnectionCollection");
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

      private string AV9FileName ;
      private GXBaseCollection<SdtConnection> AV8Connections ;
   }
}
