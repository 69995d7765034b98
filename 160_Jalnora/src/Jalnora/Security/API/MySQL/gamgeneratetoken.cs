/*
 * Builds the token by drawing one random byte per character and mapping each byte onto a
 * 62-character alphabet. execute copies the inputs into fields, runs executePrivate and copies the
 * token back to the caller.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// A token (client ids and secrets) of the length asked: letters and digits from a cryptographic random source, as the
   /// DBMS-neutral gamgeneratetoken makes them. The date is handed back as it came.
   /// </summary>
   public class gamgeneratetoken : GXProcedure
   {
      public gamgeneratetoken( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public gamgeneratetoken( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           short aP1_Length ,
                           ref DateTime aP2_Now ,
                           out string aP3_Token )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9Length = aP1_Length;
         this.AV10Now = aP2_Now;
         this.AV11Token = "" ;
         initialize();
         executePrivate();
         aP2_Now=this.AV10Now;
         aP3_Token=this.AV11Token;
      }

      void executePrivate( )
      {
         const string letters = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
         // One byte is drawn per character, so the token is exactly AV9Length characters long. A
         // length of 0 gives an empty token, and a negative one makes this allocation throw.
         byte[] random = new byte[AV9Length];
         // The using block disposes of the generator as soon as the bytes are filled.
         using ( System.Security.Cryptography.RandomNumberGenerator generator = System.Security.Cryptography.RandomNumberGenerator.Create() )
         {
            generator.GetBytes(random);
         }
         System.Text.StringBuilder token = new System.Text.StringBuilder(AV9Length);
         foreach ( byte b in random )
         {
            // Each byte picks a character by its remainder modulo 62. For example, byte 200 gives
            // 200 % 62 = 14, the letter 'O', and byte 61 gives '9'.
            token.Append(letters[b % letters.Length]);
         }
         AV11Token = token.ToString();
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

      private SdtCacheRepository AV8CacheRepository ;
      private short AV9Length ;
      private DateTime AV10Now ;
      private string AV11Token ;
   }
}
