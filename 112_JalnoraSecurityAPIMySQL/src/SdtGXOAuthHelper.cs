using System;
using System.Collections;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Search;
using GeneXus.Resources;
using GeneXus.Services;
using Jalnora.Security.API.OAuth;
namespace Jalnora.Security.API.MySQL
{
	[Serializable]
#if NETCORE
	[GxExternalObject("JalnoraSecurityAPI.OAuthLib.OAuthHelper")]
#endif
	public class SdtGXOAuthHelper : GxUserType, IGxExternalObject
	{
		private static Hashtable mapper;
		protected Jalnora.Security.API.OAuth.OAuthHelper GXOAuthHelper_externalReference = null ;
		public SdtGXOAuthHelper( )
		{
			initialize();
		}

		public SdtGXOAuthHelper( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		public override string JsonMap( string value )
		{
			if ( mapper == null )
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		public string getoauthaccesstoken( ) {
			if ( GXOAuthHelper_externalReference == null )
			{
				GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
			}
			string returnstring ;
			returnstring = GXOAuthHelper_externalReference.GetOAuthAccessToken();
			return returnstring ;
		}

		public string getoauthapiheader(  string gxTp_method,
								 string gxTp_url,
								 string gxTp_body) {
			if ( GXOAuthHelper_externalReference == null )
			{
				GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
			}
			string returnstring ;
			returnstring = GXOAuthHelper_externalReference.GetOauthApiHeader(gxTp_method, gxTp_url, gxTp_body);
			return returnstring ;
		}

		public string getauthenticateurl( ) {
			if ( GXOAuthHelper_externalReference == null )
			{
				GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
			}
			string returnstring ;
			returnstring = GXOAuthHelper_externalReference.GetAuthenticateURL();
			return returnstring ;
		}

		public string getauthorizeurl( ) {
			if ( GXOAuthHelper_externalReference == null )
			{
				GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
			}
			string returnstring ;
			returnstring = GXOAuthHelper_externalReference.GetAuthorizeURL();
			return returnstring ;
		}

		public string getrequesttoken( ) {
			if ( GXOAuthHelper_externalReference == null )
			{
				GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
			}
			string returnstring ;
			returnstring = GXOAuthHelper_externalReference.GetRequestToken();
			return returnstring ;
		}

		public string getaccesstoken(  string gxTp_username,
								  string gxTp_password) {
			if ( GXOAuthHelper_externalReference == null )
			{
				GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
			}
			string returnstring ;
			returnstring = GXOAuthHelper_externalReference.GetAccessToken(gxTp_username, gxTp_password);
			return returnstring ;
		}

		public string getnonce( ) {
			if ( GXOAuthHelper_externalReference == null )
			{
				GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
			}
			string returnstring ;
			returnstring = GXOAuthHelper_externalReference.GetNonce();
			return returnstring ;
		}

		public string signbasestring(  string gxTp_signatureBase,
								string gxTp_oAuthSecret) {
			if ( GXOAuthHelper_externalReference == null )
			{
				GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
			}
			string returnstring ;
			returnstring = GXOAuthHelper_externalReference.SignBaseString(gxTp_signatureBase, gxTp_oAuthSecret);
			return returnstring ;
		}

		public string gettimestamp( ) {
			if ( GXOAuthHelper_externalReference == null )
			{
				GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
			}
			string returnstring ;
			returnstring = GXOAuthHelper_externalReference.GetTimestamp();
			return returnstring ;
		}

		public string requesttokenheader(  string gxTp_nonce,
									 string gxTp_signature,
									 string gxTp_timestamp,
									 string gxTp_callBackUrl) {
			if ( GXOAuthHelper_externalReference == null )
			{
				GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
			}
			string returnstring ;
			returnstring = GXOAuthHelper_externalReference.RequestTokenHeader(gxTp_nonce, gxTp_signature, gxTp_timestamp, gxTp_callBackUrl);
			return returnstring ;
		}

		public string authorizationheader(  string gxTp_nonce,
									  string gxTp_signature,
									  string gxTp_timestamp,
									  string gxTp_oAuthToken) {
			if ( GXOAuthHelper_externalReference == null )
			{
				GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
			}
			string returnstring ;
			returnstring = GXOAuthHelper_externalReference.AuthorizationHeader(gxTp_nonce, gxTp_signature, gxTp_timestamp, gxTp_oAuthToken);
			return returnstring ;
		}

		public string accesstokenheader(  string gxTp_nonce,
									  string gxTp_signature,
									  string gxTp_timestamp,
									  string gxTp_oAuthToken,
									  string gxTp_verifier) {
			if ( GXOAuthHelper_externalReference == null )
			{
				GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
			}
			string returnstring ;
			returnstring = GXOAuthHelper_externalReference.AccessTokenHeader(gxTp_nonce, gxTp_signature, gxTp_timestamp, gxTp_oAuthToken, gxTp_verifier);
			return returnstring ;
		}

		public string apiheader(  string gxTp_nonce,
							string gxTp_signature,
							string gxTp_timestamp,
							string gxTp_oAuthToken) {
			if ( GXOAuthHelper_externalReference == null )
			{
				GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
			}
			string returnstring ;
			returnstring = GXOAuthHelper_externalReference.ApiHeader(gxTp_nonce, gxTp_signature, gxTp_timestamp, gxTp_oAuthToken);
			return returnstring ;
		}

		public string getuserdata( ) {
			if ( GXOAuthHelper_externalReference == null )
			{
				GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
			}
			string returnstring ;
			returnstring = GXOAuthHelper_externalReference.GetUserData();
			return returnstring ;
		}

		public string gxTpr_Consumerkey
		{
			get {
				if ( GXOAuthHelper_externalReference == null )
				{
					GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
				}
				return GXOAuthHelper_externalReference.ConsumerKey ;
			}

			set {
				if ( GXOAuthHelper_externalReference == null )
				{
					GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
				}
				GXOAuthHelper_externalReference.ConsumerKey = (string)(value);
			}

		}

		public string gxTpr_Consumersecret
		{
			get {
				if ( GXOAuthHelper_externalReference == null )
				{
					GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
				}
				return GXOAuthHelper_externalReference.ConsumerSecret ;
			}

			set {
				if ( GXOAuthHelper_externalReference == null )
				{
					GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
				}
				GXOAuthHelper_externalReference.ConsumerSecret = (string)(value);
			}

		}

		public string gxTpr_Callbackconfirmed
		{
			get {
				if ( GXOAuthHelper_externalReference == null )
				{
					GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
				}
				return GXOAuthHelper_externalReference.CallBackConfirmed ;
			}

		}

		public string gxTpr_Userid
		{
			get {
				if ( GXOAuthHelper_externalReference == null )
				{
					GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
				}
				return GXOAuthHelper_externalReference.UserId ;
			}

		}

		public string gxTpr_Userscreenname
		{
			get {
				if ( GXOAuthHelper_externalReference == null )
				{
					GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
				}
				return GXOAuthHelper_externalReference.UserScreenName ;
			}

		}

		public string gxTpr_Accesstokenurl
		{
			get {
				if ( GXOAuthHelper_externalReference == null )
				{
					GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
				}
				return GXOAuthHelper_externalReference.AccessTokenURL ;
			}

			set {
				if ( GXOAuthHelper_externalReference == null )
				{
					GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
				}
				GXOAuthHelper_externalReference.AccessTokenURL = (string)(value);
			}

		}

		public string gxTpr_Requesttokenurl
		{
			get {
				if ( GXOAuthHelper_externalReference == null )
				{
					GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
				}
				return GXOAuthHelper_externalReference.RequestTokenURL ;
			}

			set {
				if ( GXOAuthHelper_externalReference == null )
				{
					GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
				}
				GXOAuthHelper_externalReference.RequestTokenURL = (string)(value);
			}

		}

		public string gxTpr_Authorizeurl
		{
			get {
				if ( GXOAuthHelper_externalReference == null )
				{
					GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
				}
				return GXOAuthHelper_externalReference.AuthorizeURL ;
			}

			set {
				if ( GXOAuthHelper_externalReference == null )
				{
					GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
				}
				GXOAuthHelper_externalReference.AuthorizeURL = (string)(value);
			}

		}

		public string gxTpr_Authenticateurl
		{
			get {
				if ( GXOAuthHelper_externalReference == null )
				{
					GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
				}
				return GXOAuthHelper_externalReference.AuthenticateURL ;
			}

			set {
				if ( GXOAuthHelper_externalReference == null )
				{
					GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
				}
				GXOAuthHelper_externalReference.AuthenticateURL = (string)(value);
			}

		}

		public string gxTpr_Oauthversion
		{
			get {
				if ( GXOAuthHelper_externalReference == null )
				{
					GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
				}
				return GXOAuthHelper_externalReference.OAuthVersion ;
			}

			set {
				if ( GXOAuthHelper_externalReference == null )
				{
					GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
				}
				GXOAuthHelper_externalReference.OAuthVersion = (string)(value);
			}

		}

		public string gxTpr_Oauthverifier
		{
			get {
				if ( GXOAuthHelper_externalReference == null )
				{
					GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
				}
				return GXOAuthHelper_externalReference.OAuthVerifier ;
			}

			set {
				if ( GXOAuthHelper_externalReference == null )
				{
					GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
				}
				GXOAuthHelper_externalReference.OAuthVerifier = (string)(value);
			}

		}

		public string gxTpr_Oauthtoken
		{
			get {
				if ( GXOAuthHelper_externalReference == null )
				{
					GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
				}
				return GXOAuthHelper_externalReference.OAuthToken ;
			}

			set {
				if ( GXOAuthHelper_externalReference == null )
				{
					GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
				}
				GXOAuthHelper_externalReference.OAuthToken = (string)(value);
			}

		}

		public string gxTpr_Oauthtokensecret
		{
			get {
				if ( GXOAuthHelper_externalReference == null )
				{
					GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
				}
				return GXOAuthHelper_externalReference.OAuthTokenSecret ;
			}

			set {
				if ( GXOAuthHelper_externalReference == null )
				{
					GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
				}
				GXOAuthHelper_externalReference.OAuthTokenSecret = (string)(value);
			}

		}

		public string gxTpr_Callbackurl
		{
			get {
				if ( GXOAuthHelper_externalReference == null )
				{
					GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
				}
				return GXOAuthHelper_externalReference.CallBackURL ;
			}

			set {
				if ( GXOAuthHelper_externalReference == null )
				{
					GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
				}
				GXOAuthHelper_externalReference.CallBackURL = (string)(value);
			}

		}

		public string gxTpr_Requesttoken
		{
			get {
				if ( GXOAuthHelper_externalReference == null )
				{
					GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
				}
				return GXOAuthHelper_externalReference.RequestToken ;
			}

		}

		public string gxTpr_Requesttokensecret
		{
			get {
				if ( GXOAuthHelper_externalReference == null )
				{
					GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
				}
				return GXOAuthHelper_externalReference.RequestTokenSecret ;
			}

		}

		public string gxTpr_Authorizationtoken
		{
			get {
				if ( GXOAuthHelper_externalReference == null )
				{
					GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
				}
				return GXOAuthHelper_externalReference.AuthorizationToken ;
			}

		}

		public string gxTpr_Accesstoken
		{
			get {
				if ( GXOAuthHelper_externalReference == null )
				{
					GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
				}
				return GXOAuthHelper_externalReference.AccessToken ;
			}

			set {
				if ( GXOAuthHelper_externalReference == null )
				{
					GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
				}
				GXOAuthHelper_externalReference.AccessToken = (string)(value);
			}

		}

		public string gxTpr_Accessverifier
		{
			get {
				if ( GXOAuthHelper_externalReference == null )
				{
					GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
				}
				return GXOAuthHelper_externalReference.AccessVerifier ;
			}

			set {
				if ( GXOAuthHelper_externalReference == null )
				{
					GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
				}
				GXOAuthHelper_externalReference.AccessVerifier = (string)(value);
			}

		}

		#region ExternalInstance
		public object ExternalInstance
		{
			get 
			{
				if ( GXOAuthHelper_externalReference == null )
				{
					GXOAuthHelper_externalReference = new Jalnora.Security.API.OAuth.OAuthHelper();
				}
				return GXOAuthHelper_externalReference;
			}

			set 
			{
				GXOAuthHelper_externalReference = (Jalnora.Security.API.OAuth.OAuthHelper)(value);
			}

		}

		#endregion
		public void initialize( )
		{
		}

	}

}
