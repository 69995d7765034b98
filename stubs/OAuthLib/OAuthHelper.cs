// Stand-in for the outside OAuthLib library (the security API's SdtGXOAuthHelper external object,
// 112): an OAuth 1.0a client with HMAC-SHA1 signatures. It asks the request-token URL for a token,
// gives the authorize/authenticate URLs, trades the verified token (or an xAuth user name and
// password) for the access token at the access-token URL, and signs API calls with it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace Jalnora.Security.API.OAuth
{
	public class OAuthHelper
	{
		public string ConsumerKey { get; set; } = "";
		public string ConsumerSecret { get; set; } = "";
		public string CallBackConfirmed { get; private set; } = "";
		public string UserId { get; private set; } = "";
		public string UserScreenName { get; private set; } = "";
		public string AccessTokenURL { get; set; } = "";
		public string RequestTokenURL { get; set; } = "";
		public string AuthorizeURL { get; set; } = "";
		public string AuthenticateURL { get; set; } = "";
		public string OAuthVersion { get; set; } = "1.0";
		public string OAuthVerifier { get; set; } = "";
		public string OAuthToken { get; set; } = "";
		public string OAuthTokenSecret { get; set; } = "";
		public string CallBackURL { get; set; } = "";
		public string RequestToken { get; private set; } = "";
		public string RequestTokenSecret { get; private set; } = "";
		public string AuthorizationToken { get; private set; } = "";
		public string AccessToken { get; set; } = "";
		public string AccessVerifier { get; set; } = "";

		string userData = "";

		public string GetNonce()
		{
			return Guid.NewGuid().ToString("N");
		}

		public string GetTimestamp()
		{
			return ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds).ToString();
		}

		/// <summary>The HMAC-SHA1 of the signature base string, keyed by the secret, in base 64.</summary>
		public string SignBaseString(string signatureBase, string oAuthSecret)
		{
			using (var hmac = new HMACSHA1(Encoding.ASCII.GetBytes(oAuthSecret)))
				return Convert.ToBase64String(hmac.ComputeHash(Encoding.ASCII.GetBytes(signatureBase)));
		}

		public string RequestTokenHeader(string nonce, string signature, string timestamp, string callBackUrl)
		{
			return Header(new[] { "oauth_callback", callBackUrl }, nonce, signature, timestamp);
		}

		public string AuthorizationHeader(string nonce, string signature, string timestamp, string oAuthToken)
		{
			return Header(new[] { "oauth_token", oAuthToken }, nonce, signature, timestamp);
		}

		public string AccessTokenHeader(string nonce, string signature, string timestamp, string oAuthToken, string verifier)
		{
			return Header(new[] { "oauth_token", oAuthToken, "oauth_verifier", verifier }, nonce, signature, timestamp);
		}

		public string ApiHeader(string nonce, string signature, string timestamp, string oAuthToken)
		{
			return AuthorizationHeader(nonce, signature, timestamp, oAuthToken);
		}

		/// <summary>Asks the request-token URL for a request token (kept with its secret); returns it.</summary>
		public string GetRequestToken()
		{
			var answer = Call("POST", RequestTokenURL, "", new[] { "oauth_callback", CallBackURL }, "");
			RequestToken = Value(answer, "oauth_token");
			RequestTokenSecret = Value(answer, "oauth_token_secret");
			CallBackConfirmed = Value(answer, "oauth_callback_confirmed");
			return RequestToken;
		}

		public string GetAuthorizeURL()
		{
			AuthorizationToken = RequestToken;
			return AuthorizeURL + (AuthorizeURL.Contains("?") ? "&" : "?") + "oauth_token=" + Encode(RequestToken);
		}

		public string GetAuthenticateURL()
		{
			AuthorizationToken = RequestToken;
			return AuthenticateURL + (AuthenticateURL.Contains("?") ? "&" : "?") + "oauth_token=" + Encode(RequestToken);
		}

		/// <summary>Trades the authorized token and its verifier for the access token; returns it.</summary>
		public string GetOAuthAccessToken()
		{
			string token = OAuthToken.Length > 0 ? OAuthToken : RequestToken;
			return TakeAccessToken(Call("POST", AccessTokenURL, "", new[] { "oauth_token", token, "oauth_verifier", OAuthVerifier }, RequestTokenSecret));
		}

		/// <summary>Trades a user name and password (xAuth) for the access token; returns it.</summary>
		public string GetAccessToken(string username, string password)
		{
			string body = "x_auth_mode=client_auth&x_auth_password=" + Encode(password) + "&x_auth_username=" + Encode(username);
			return TakeAccessToken(Call("POST", AccessTokenURL, body, new string[0], ""));
		}

		/// <summary>The Authorization header of an API call signed with the access token.</summary>
		public string GetOauthApiHeader(string method, string url, string body)
		{
			string nonce = GetNonce(), timestamp = GetTimestamp();
			var extra = new[] { "oauth_token", AccessToken };
			string signature = SignBaseString(BaseString(method, url, body, extra, nonce, timestamp), Encode(ConsumerSecret) + "&" + Encode(OAuthTokenSecret));
			return ApiHeader(nonce, signature, timestamp, AccessToken);
		}

		/// <summary>What the access-token URL answered with the token (user id, screen name …).</summary>
		public string GetUserData()
		{
			return userData;
		}

		string TakeAccessToken(string answer)
		{
			userData = answer;
			AccessToken = Value(answer, "oauth_token");
			OAuthTokenSecret = Value(answer, "oauth_token_secret");
			UserId = Value(answer, "user_id");
			UserScreenName = Value(answer, "screen_name");
			return AccessToken;
		}

		string Call(string method, string url, string body, string[] extra, string tokenSecret)
		{
			string nonce = GetNonce(), timestamp = GetTimestamp();
			string signature = SignBaseString(BaseString(method, url, body, extra, nonce, timestamp), Encode(ConsumerSecret) + "&" + Encode(tokenSecret));
			var request = (HttpWebRequest)WebRequest.Create(url);
			request.Method = method;
			request.Headers["Authorization"] = Header(extra, nonce, signature, timestamp);
			request.ContentType = "application/x-www-form-urlencoded";
			byte[] data = Encoding.UTF8.GetBytes(body);
			using (Stream s = request.GetRequestStream()) s.Write(data, 0, data.Length);
			using (var response = request.GetResponse())
			using (var reader = new StreamReader(response.GetResponseStream()))
				return reader.ReadToEnd();
		}

		List<KeyValuePair<string, string>> Parameters(string[] extra, string nonce, string timestamp)
		{
			var p = new List<KeyValuePair<string, string>>
			{
				new KeyValuePair<string, string>("oauth_consumer_key", ConsumerKey),
				new KeyValuePair<string, string>("oauth_nonce", nonce),
				new KeyValuePair<string, string>("oauth_signature_method", "HMAC-SHA1"),
				new KeyValuePair<string, string>("oauth_timestamp", timestamp),
				new KeyValuePair<string, string>("oauth_version", OAuthVersion),
			};
			for (int i = 0; i + 1 < extra.Length; i += 2)
				if (!string.IsNullOrEmpty(extra[i + 1])) p.Add(new KeyValuePair<string, string>(extra[i], extra[i + 1]));
			return p;
		}

		/// <summary>The signature base: method, URL and the sorted, encoded OAuth and body parameters.</summary>
		string BaseString(string method, string url, string body, string[] extra, string nonce, string timestamp)
		{
			var p = Parameters(extra, nonce, timestamp);
			int query = url.IndexOf('?');
			string form = (query >= 0 ? url.Substring(query + 1) : "") + "&" + (body ?? "");
			foreach (string pair in form.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] kv = pair.Split(new[] { '=' }, 2);
				p.Add(new KeyValuePair<string, string>(Uri.UnescapeDataString(kv[0]), kv.Length > 1 ? Uri.UnescapeDataString(kv[1].Replace('+', ' ')) : ""));
			}
			string normalized = string.Join("&", p.Select(kv => Encode(kv.Key) + "=" + Encode(kv.Value)).OrderBy(s => s, StringComparer.Ordinal));
			return method.ToUpperInvariant() + "&" + Encode(query >= 0 ? url.Substring(0, query) : url) + "&" + Encode(normalized);
		}

		string Header(string[] extra, string nonce, string signature, string timestamp)
		{
			var p = Parameters(extra, nonce, timestamp);
			p.Add(new KeyValuePair<string, string>("oauth_signature", signature));
			return "OAuth " + string.Join(", ", p.OrderBy(kv => kv.Key, StringComparer.Ordinal).Select(kv => Encode(kv.Key) + "=\"" + Encode(kv.Value) + "\""));
		}

		static string Value(string form, string key)
		{
			foreach (string pair in form.Split('&'))
			{
				string[] kv = pair.Split(new[] { '=' }, 2);
				if (kv.Length == 2 && kv[0] == key) return Uri.UnescapeDataString(kv[1]);
			}
			return "";
		}

		/// <summary>RFC 3986 percent-encoding, as OAuth signs it.</summary>
		static string Encode(string value)
		{
			var sb = new StringBuilder();
			foreach (byte b in Encoding.UTF8.GetBytes(value ?? ""))
			{
				char c = (char)b;
				if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || c == '-' || c == '.' || c == '_' || c == '~') sb.Append(c);
				else sb.Append('%').Append(b.ToString("X2"));
			}
			return sb.ToString();
		}
	}
}
