/*
 * Builds the connection-file text for one named connection of a repository. execute seeds empty
 * outputs, and initialize prepares the five one-element buffers and the data store. executePrivate
 * then runs the single join statement, fills one Connection from the row and serializes a one-item
 * collection. The text and isOK are set only on success. Otherwise the text stays empty, isOK
 * stays false and the error list holds one entry. The element name ConnectionCollection is the one
 * gamgetfileconnectiongam parses, so the two must change together.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Encryption;
using GeneXus.Procedure;
using GeneXus.Utils;
using SdtConnection = GAM.API.SdtConnection;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// The text of a repository connection file (connection.gam) for one connection of a repository, as the DBMS-neutral
   /// gamrepositoryconnectionfile writes it: its name, the repository GUID, the connection user, the password re-encrypted
   /// from the repository key to the connection's own key, that key and the type LAN. A repository without the named
   /// connection gives error 30.
   /// </summary>
   public class gamrepositoryconnectionfile : GXProcedure
   {
      /// <summary>
      /// In standalone use the procedure has its own context, whose connections cleanup closes.
      /// </summary>
      public gamrepositoryconnectionfile( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Here the procedure shares the caller's context, and the connections stay open for the
      /// caller.
      /// </summary>
      public gamrepositoryconnectionfile( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( string aP0_RepositoryGUID ,
                           string aP1_ConnectionName ,
                           out string aP2_TextXML ,
                           out bool aP3_isOK ,
                           out GXBaseCollection<SdtErrorSDT> aP4_Errors )
      {
         this.AV8RepositoryGUID = aP0_RepositoryGUID;
         this.AV9ConnectionName = aP1_ConnectionName;
         this.AV10TextXML = "" ;
         this.AV11isOK = false ;
         this.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         initialize();
         executePrivate();
         aP2_TextXML=this.AV10TextXML;
         aP3_isOK=this.AV11isOK;
         aP4_Errors=this.AV12Errors;
      }

      void executePrivate( )
      {
         // The GUID and name are bound as given, untrimmed; only the output values are trimmed.
         pr_default.execute(0, new Object[] {AV8RepositoryGUID, AV9ConnectionName});
         // Status 101 means no row came back. Either no repository has this GUID, or it has no
         // connection of that name.
         bool found = pr_default.getStatus(0) != 101;
         if ( found )
         {
            string repKey;
            // The repository key is derived from RepVer and RepUpg of the joined repository row.
            // It is needed only to read the stored password.
            new GAM.API.gamreturnrepositorykey(context ).execute( "", P00CF2_RepVer[0], "", P00CF2_RepUpg[0], out  repKey) ;
            SdtConnection connection = new SdtConnection(context);
            connection.gxTpr_Name = StringUtil.Trim( AV9ConnectionName);
            connection.gxTpr_Repository = StringUtil.Trim( AV8RepositoryGUID);
            connection.gxTpr_Username = StringUtil.Trim( P00CF2_RepConUser[0]);
            // The stored password is encrypted under the repository key. It is decrypted with that
            // key and encrypted again under the connection's trimmed key, so it can be decrypted
            // with the key written next to it.
            connection.gxTpr_Userpassword = Crypto.Encrypt64( Crypto.Decrypt64( P00CF2_RepConPwd[0], repKey), StringUtil.Trim( P00CF2_RepConKey[0]));
            connection.gxTpr_Key = StringUtil.Trim( P00CF2_RepConKey[0]);
            connection.gxTpr_Type = "LAN";
            // The connection is wrapped in a collection, so the text is a ConnectionCollection
            // element rather than a single Connection.
            GXBaseCollection<SdtConnection> connections = new GXBaseCollection<SdtConnection>( context, "Connection", "jalnora.security");
            connections.Add(connection, 0);
            AV10TextXML = connections.ToXml(false, false, "ConnectionCollection", "");
            AV11isOK = true;
         }
         // The cursor is closed on both paths, before any error is added.
         pr_default.close(0);
         if ( ! found )
         {
            SdtErrorSDT error = new SdtErrorSDT(context);
            error.gxTpr_Code = 30;
            error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,30);
            AV12Errors.Add(error, 0);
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
         // The order here must match getResults of the statement: user, key, password, RepVer,
         // RepUpg.
         P00CF2_RepConUser = new string[] {""} ;
         P00CF2_RepConKey = new string[] {""} ;
         P00CF2_RepConPwd = new string[] {""} ;
         P00CF2_RepVer = new string[] {""} ;
         P00CF2_RepUpg = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new gamrepositoryconnectionfile__default(),
            new Object[][] {
                new Object[] {P00CF2_RepConUser, P00CF2_RepConKey, P00CF2_RepConPwd, P00CF2_RepVer, P00CF2_RepUpg}
            }
         );
         context.Gx_err = 0;
      }

      private string AV8RepositoryGUID ;
      private string AV9ConnectionName ;
      private string AV10TextXML ;
      private bool AV11isOK ;
      private GXBaseCollection<SdtErrorSDT> AV12Errors ;
      private IDataStoreProvider pr_default ;
      private string[] P00CF2_RepConUser ;
      private string[] P00CF2_RepConKey ;
      private string[] P00CF2_RepConPwd ;
      private string[] P00CF2_RepVer ;
      private string[] P00CF2_RepUpg ;
   }

   /// <summary>The statement of gamrepositoryconnectionfile: 0 the named connection of a repository, with the repository's
   /// key parts.</summary>
   public class gamrepositoryconnectionfile__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {new ForEachCursor(def[0])};
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            // The join ties each connection to its repository by RepId. LIMIT 1 with the ORDER BY
            // yields at most one row for a GUID and name.
            def = new CursorDef[] {
               new CursorDef("P00CF2", "SELECT T1.`RepConUser`, T1.`RepConKey`, T1.`RepConPwd`, T2.`RepVer`, T2.`RepUpg` FROM `RepositoryConnection` T1 INNER JOIN `Repository` T2 ON T2.`RepId` = T1.`RepId` WHERE T2.`RepGUID` = ? AND T1.`RepConName` = ? ORDER BY T1.`RepId`, T1.`RepConName` LIMIT 1", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         ((string[]) buf[0])[0] = rslt.getVarchar(1);
         ((string[]) buf[1])[0] = rslt.getVarchar(2);
         ((string[]) buf[2])[0] = rslt.getVarchar(3);
         ((string[]) buf[3])[0] = rslt.getVarchar(4);
         ((string[]) buf[4])[0] = rslt.getVarchar(5);
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         // Placeholder 1 is the GUID and placeholder 2 is the connection name, in the order
         // executePrivate passes them.
         stmt.SetParameter(1, (string)parms[0]);
         stmt.SetParameter(2, (string)parms[1]);
      }

      public override string getDataStoreName( )
      {
         // Names GAM as the data store this statement runs on.
         return "GAM" ;
      }
   }
}
