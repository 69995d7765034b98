/*
 * Holds the deployment service endpoint addresses and two key strings, and wraps Crypto.Encrypt64
 * and Crypto.Decrypt64 so that callers choose a key by method name. The "1" variant uses the
 * deploy key, which CloudSettings applies to credentials, and the "2" variants use the login key.
 */
using Jalnora.Common.Security.Cryptography;
using System.Web;

namespace Jalnora.Common.Configuration
{
	internal static class WebServicesHelper
	{
		internal static readonly string GXTech_DeployToCloud_Url = "https://deploy-service.example/wside/adeploytocloud.aspx?wsdl";
		internal static readonly string GXTech_DeployToCloud_ServerList_Url = "https://deploy-service.example/wside/adeployserverslist.aspx?wsdl";
		internal static readonly string GXTech_DeployToCloud_SettingsValidation = "https://deploy-service.example/WSIde/adeploysettingscontrol.aspx?wsdl";
		internal static readonly string GXTech_DeployToCloud_Availability = "https://deploy-service.example/WSIde/adeployvdavailability.aspx?wsdl";

		private static readonly string GXTech_DeployToCloud_CryptoKey = "DEPLOY_CRYPTO_KEY_PLACEHOLDER";
		private static readonly string GXtech_Login_CryptoKey = "LOGIN_CRYPTO_KEY_PLACEHOLDER";
		internal static readonly int GXtech_IDE_Site = 1000;

		internal static string EncryptForGXtechnical2(string text)
		{
			return EncryptForGXtechnical(text, GXtech_Login_CryptoKey);
		}

		internal static string DecryptFromGXtechnical2(string text)
		{
			return DecryptFromGXtechnical(text, GXtech_Login_CryptoKey);
		}

		internal static string EncryptForGXtechnical1(string text)
		{
			return EncryptForGXtechnical(text, GXTech_DeployToCloud_CryptoKey);
		}

		/// <summary>
		/// The encryption key and the decryption key must be the same string for text to
		/// round-trip. The numbered wrappers only fix which key is passed.
		/// </summary>
		internal static string EncryptForGXtechnical(string text, string key)
		{
			return Crypto.Encrypt64(text, key);

		}

		internal static string DecryptFromGXtechnical(string text, string key)
		{
			return Crypto.Decrypt64(text, key);

		}
	}
}
