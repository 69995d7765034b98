/*
 * Builds a token of the requested length by drawing that many bytes from RandomNumberGenerator and
 * mapping each byte to one character of Characters. The token is returned through aP2_Token.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data.NTier;
namespace Jalnora.Security.API
{
   /// <summary>
   /// A random token of the given length (letters and digits, from a cryptographic random source),
   /// as the repository's client ids and secrets take it.
   /// </summary>
   public class gamgeneratetoken : GXProcedure
   {
      /// <summary>
      /// 62 characters; each token character is the one at index byte value modulo this length.
      /// </summary>
      const string Characters = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";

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
                           out string aP2_Token )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9Length = aP1_Length;
         this.AV10Token = "" ;
         initialize();
         executePrivate();
         aP2_Token=this.AV10Token;
      }

      void executePrivate( )
      {
         // One random byte per token character. A length of 0 gives an empty token, and a negative
         // length makes this allocation throw.
         byte[] random = new byte[AV9Length];
         // The using block disposes the generator once the bytes are drawn.
         using ( RandomNumberGenerator generator = RandomNumberGenerator.Create() )
         {
            generator.GetBytes(random);
         }
         StringBuilder token = new StringBuilder(AV9Length);
         foreach ( byte b in random )
         {
            // Example: byte 200 gives 200 % 62 = 14, which is 'O', and byte 61 gives '9'.
            token.Append(Characters[b % Characters.Length]);
         }
         AV10Token = token.ToString();
         cleanup();
      }

      public void cleanup( )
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

      private short AV9Length ;
      private string AV10Token ;
      private SdtCacheRepository AV8CacheRepository ;
   }

}
