/*
 * Wraps a connection-info object in a data contract named gxpl_ConnectionInfo for the
 * GXplorerServices namespace, so it can cross a REST boundary. Each of the five serialized string
 * members reads from and writes to the wrapped object through the typed sdt property. Getters
 * strip trailing spaces, while setters pass values through unchanged. A deserialization hook makes
 * sure a wrapped instance exists before any setter runs.
 */
using System.Runtime.Serialization;
using System.Security;
using System.Xml.Serialization;
using GeneXus.Web.Security;
using GeneXus.Utils;
namespace GXplorer.Services
{
   [DataContract(Name="gxpl_ConnectionInfo", Namespace="GXplorerServices")]
   public class Sdtgxpl_ConnectionInfo_RESTInterface : GxGenericCollectionItem<Sdtgxpl_ConnectionInfo>,System.Web.SessionState.IRequiresSessionState
   {
      public Sdtgxpl_ConnectionInfo_RESTInterface() : base()
      {
      }

      public Sdtgxpl_ConnectionInfo_RESTInterface( Sdtgxpl_ConnectionInfo psdt ) : base(psdt)
      {
      }


      /// <summary>
      /// Order fixes the serialized sequence as Name, Datastore, UserName, UserPassword,
      /// ConnectionData. A stored "abc  " is emitted as "abc", but an incoming "abc  " is kept as
      /// is.
      /// </summary>
      [DataMember( Name="Name" , Order=0 )]
      public  string gxTpr_Name
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Name) ;
         }

         set {
            sdt.gxTpr_Name = value;
         }

      }

      [DataMember( Name="Datastore" , Order=1 )]
      public  string gxTpr_Datastore
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Datastore) ;
         }

         set {
            sdt.gxTpr_Datastore = value;
         }

      }

      [DataMember( Name="UserName" , Order=2 )]
      public  string gxTpr_Username
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Username) ;
         }

         set {
            sdt.gxTpr_Username = value;
         }

      }

      [DataMember( Name="UserPassword" , Order=3 )]
      public  string gxTpr_Userpassword
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Userpassword) ;
         }

         set {
            sdt.gxTpr_Userpassword = value;
         }

      }

      [DataMember( Name="ConnectionData" , Order=4 )]
      public  string gxTpr_Connectiondata
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Connectiondata) ;
         }

         set {
            sdt.gxTpr_Connectiondata = value;
         }

      }

      /// <summary>
      /// Casts the base class's Sdt to the concrete type, and every gxTpr_ accessor goes through
      /// it.
      /// </summary>
      public Sdtgxpl_ConnectionInfo sdt
      {
         get {
            return (Sdtgxpl_ConnectionInfo)Sdt ;
         }

         set {
            Sdt = value;
         }

      }

      /// <summary>
      /// Data contract deserialization skips constructors, so without this the member setters would
      /// dereference a null sdt. An instance that already exists is kept.
      /// </summary>
      [OnDeserializing]
      private void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new Sdtgxpl_ConnectionInfo() ;
         }
      }

   }
}
