			/*
			 * Exposes an OAuth access token record to REST and WCF serialization as a data
			 * contract named OAuthAccessTokenSDT. Each property reads and writes through to the
			 * wrapped SdtOAuthAccessTokenSDT held by the base collection item, and no other state
			 * is kept here. Most string getters right-trim the stored value, and the three
			 * timestamps are converted between text and date-time on every access. A
			 * deserialization hook makes sure a wrapped object exists before any member is
			 * assigned.
			 */
			using GeneXus.Application;
			using GeneXus.Metadata;
			using GeneXus.Procedure;
			using GeneXus.Utils;
			using System.Xml.Serialization;
			using System.Runtime.Serialization;
			using System.Web.SessionState;
			using System.ServiceModel;
			using System.Web.Services;

			namespace Jalnora.Security.API.MySQL
			{
			   [DataContractAttribute(Name = @"OAuthAccessTokenSDT", Namespace = "jalnora.security")]
			public class SdtOAuthAccessTokenSDT_RESTInterface : GxGenericCollectionItem<SdtOAuthAccessTokenSDT>, IRequiresSessionState
			{
			   public SdtOAuthAccessTokenSDT_RESTInterface() : base()
			   {
			   }

			   /// <summary>
			   /// Wraps the given record so that every property below works on it through sdt.
			   /// </summary>
			   public SdtOAuthAccessTokenSDT_RESTInterface( SdtOAuthAccessTokenSDT psdt ) : base(psdt)
			   {
			   }

			   #region Rest Properties
			   /// <summary>
			   /// Order values fix the sequence of members in the serialized output, running from 0
			   /// to 11.
			   /// </summary>
			   [DataMember( Name = "Token" , Order = 0 )]
			   public  string gxTpr_Token
			   {
			      get {
			         // Trailing spaces are removed only on read; the setter stores the value as
			         // given, so a value sent with trailing spaces comes back without them.
			         return StringUtil.RTrim( sdt.gxTpr_Token) ;
			      }

			      set {
			         sdt.gxTpr_Token = value;
			      }
			      
			   }

			   [DataMember( Name = "Scope" , Order = 1 )]
			   public  string gxTpr_Scope
			   {
			      get {
			         return StringUtil.RTrim( sdt.gxTpr_Scope) ;
			      }

			      set {
			         sdt.gxTpr_Scope = value;
			      }
			   }

			   [DataMember( Name = "UserGUID" , Order = 2 )]
			   public  string gxTpr_Userguid
			   {
			      get {
			         return StringUtil.RTrim( sdt.gxTpr_Userguid) ;
			      }

			      set {
			         sdt.gxTpr_Userguid = value;
			      }
			      
			   }

			   [DataMember( Name = "UserName" , Order = 3 )]
			   public  string gxTpr_Username
			   {
			      get {
			         // Unlike most string members, user name and user login are returned
			         // untrimmed.
			         return sdt.gxTpr_Username ;
			      }

			      set {
			         sdt.gxTpr_Username = value;
			      }
			      
			   }

			   [DataMember( Name = "UserLogin" , Order = 4 )]
			   public  string gxTpr_Userlogin
			   {
			      get {
			         return sdt.gxTpr_Userlogin ;
			      }

			      set {
			         sdt.gxTpr_Userlogin = value;
			      }
			      
			   }

			   [DataMember( Name = "UserFirstName" , Order = 5 )]
			   public  string gxTpr_Userfirstname
			   {
			      get {
			         return StringUtil.RTrim( sdt.gxTpr_Userfirstname) ;
			      }

			      set {
			         sdt.gxTpr_Userfirstname = value;
			      }
			      
			   }

			   [DataMember( Name = "UserLastName" , Order = 6 )]
			   public  string gxTpr_Userlastname
			   {
			      get {
			         return StringUtil.RTrim( sdt.gxTpr_Userlastname) ;
			      }

			      set {
			         sdt.gxTpr_Userlastname = value;
			      }
			      
			   }

			   [DataMember( Name = "ApplicationClientId" , Order = 7 )]
			   public  string gxTpr_Applicationclientid
			   {
			      get {
			         return StringUtil.RTrim( sdt.gxTpr_Applicationclientid) ;
			      }

			      set {
			         sdt.gxTpr_Applicationclientid = value;
			      }
			      
			   }

			   [DataMember( Name = "Created" , Order = 8 )]
			   public  string gxTpr_Created
			   {
			      get {
			         // Created, Revoked and Expires travel as strings: TToC2 formats the stored
			         // date-time on read and CToT2 parses incoming text on write, so clients must
			         // send text that CToT2 accepts.
			         return DateTimeUtil.TToC2( sdt.gxTpr_Created) ;
			      }

			      set {
			         sdt.gxTpr_Created = DateTimeUtil.CToT2( value);
			      }
			      
			   }

			   [DataMember( Name = "Revoked" , Order = 9 )]
			   public  string gxTpr_Revoked
			   {
			      get {
			         return DateTimeUtil.TToC2( sdt.gxTpr_Revoked) ;
			      }

			      set {
			         sdt.gxTpr_Revoked = DateTimeUtil.CToT2( value);
			      }
			      
			   }

			   [DataMember( Name = "Expires" , Order = 10 )]
			   public  string gxTpr_Expires
			   {
			      get {
			         return DateTimeUtil.TToC2( sdt.gxTpr_Expires) ;
			      }

			      set {
			         sdt.gxTpr_Expires = DateTimeUtil.CToT2( value);
			      }
			      
			   }

			   [DataMember( Name = "RefreshToken" , Order = 11 )]
			   public  string gxTpr_Refreshtoken
			   {
			      get {
			         return StringUtil.RTrim( sdt.gxTpr_Refreshtoken) ;
			      }

			      set {
			         sdt.gxTpr_Refreshtoken = value;
			      }
			      
			   }

			   #endregion

			   /// <summary>
			   /// Typed view of the base class's Sdt; the cast throws InvalidCastException if Sdt
			   /// holds a non-null object of another type.
			   /// </summary>
			   public SdtOAuthAccessTokenSDT sdt
			   {
			      get {
			         return (SdtOAuthAccessTokenSDT)Sdt;
			      }

			      set {
			         Sdt = value;
			      }
			   }

			   /// <summary>
			   /// DataContract deserialization creates the object without running a constructor, so
			   /// without this hook sdt would be null and the first property setter would throw a
			   /// NullReferenceException.
			   /// </summary>
			   [System.Runtime.Serialization.OnDeserializing]
			   void checkSdt( StreamingContext ctx )
			   {
			      if ( sdt == null )
			      {
			         sdt = new SdtOAuthAccessTokenSDT() ;
			      }
			   }
			}
			}
