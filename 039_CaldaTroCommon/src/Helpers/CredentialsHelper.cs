/*
 * Wraps CredentialsManager for the account credential: reading the stored credential, prompting
 * for it on the main window in a dialog captioned from Messages, and saving it under
 * CredentialsManager.GXTECHNICAL_CREDENTIAL_TARGET. Lookups with askCredentials true prompt when
 * nothing is stored, but only if the UI environment is available; the out-string overloads then
 * let CredentialsManager split the result into user name and password. Obsolete public members
 * forward to the EldeRen-named ones. A static CloudSession property holds the current session,
 * whose id GetSessionId returns.
 */
using System;
using System.Diagnostics;
using System.Security;
using System.Windows.Forms;
using Jalnora.Common.Security;
using Jalnora.Common.Tracing;
using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Services;
using CaldaTro.Common.Resources;

namespace CaldaTro.Common.Helpers
{
	public class CredentialsHelper
	{
		/// <summary>
		/// Matches AskCredentials, so it can be passed to the environment's Invoke with its out
		/// argument carried in an object array.
		/// </summary>
		private delegate bool AskCredentialsDelegate(out Credential credential);

		private const string CREATE_USER_URI_CONFIG = "GXtechnicalCreateUserURI";

		private const string RECOVER_USER_URI_CONFIG = "GXtechnicalForgotPasswordURI";

		internal static ICloudSession CloudSession
		{
			get;
			set;
		}

		/// <summary>
		/// Returns null while no session is set.
		/// </summary>
		internal string GetSessionId()
		{
			if (CredentialsHelper.CloudSession != null)
			{
				return CredentialsHelper.CloudSession.Id;
			}
			return null;
		}

		internal static Credential GetEldeRenAccountCredentials()
		{
			return CredentialsHelper.GetEldeRenAccountCredentials(true);
		}

		internal static bool GetEldeRenAccountCredentials(Credential credential, out string userName, out string userPassword)
		{
			return CredentialsManager.GetEldeRenAccountCredentials(credential, out userName, out userPassword);
		}

		/// <summary>
		/// Returns the stored credential if one exists. Otherwise, when askCredentials is true and
		/// a UI is present, shows the dialog through UIServices.Environment.Invoke and takes the
		/// credential from array[0], but only if that call returns true. In every other case the
		/// result is null.
		/// </summary>
		internal static Credential GetEldeRenAccountCredentials(bool askCredentials)
		{
			Credential credential = CredentialsManager.GetEldeRenAccountCredentials();
			if (credential == null && askCredentials && UIServices.IsEnvironmentAvailable)
			{
				object[] array = new object[]
				{
					credential
				};
				if ((bool)UIServices.Environment.Invoke(new CredentialsHelper.AskCredentialsDelegate(CredentialsHelper.AskCredentials), array))
				{
					credential = (Credential)array[0];
				}
			}
			return credential;
		}

		internal static bool GetEldeRenAccountCredentials(out string userName, out string userPassword)
		{
			return CredentialsHelper.GetEldeRenAccountCredentials(true, out userName, out userPassword);
		}

		/// <summary>
		/// Looks up, or asks for, the credential first, then lets CredentialsManager split it into
		/// the two out strings.
		/// </summary>
		internal static bool GetEldeRenAccountCredentials(bool askCredentials, out string userName, out string userPassword)
		{
			return CredentialsManager.GetEldeRenAccountCredentials(CredentialsHelper.GetEldeRenAccountCredentials(askCredentials), out userName, out userPassword);
		}

		[Obsolete("Use AskEldeRenAccountCredentials().")]
		public static void AskGXTechnicalCredentials()
		{
			CredentialsHelper.AskEldeRenAccountCredentials();
		}

		/// <summary>
		/// Always passes prompt as true and discards both the credential and the cancel flag.
		/// </summary>
		public static void AskEldeRenAccountCredentials()
		{
			Credential credentials;
			bool flag;
			CredentialsHelper.AskEldeRenAccountCredentials(true, out credentials, out flag);
		}

		[Obsolete("Use SaveEldeRenAccountCredential().")]
		public static bool SaveGXTechnicalCredential(string userName, SecureString userPassword, bool persist)
		{
			return CredentialsHelper.SaveEldeRenAccountCredential(userName, userPassword, persist);
		}

		/// <summary>
		/// persist is passed on to CredentialsManager together with the fixed credential target.
		/// </summary>
		public static bool SaveEldeRenAccountCredential(string userName, SecureString userPassword, bool persist)
		{
			return CredentialsManager.SaveCredential(CredentialsManager.GXTECHNICAL_CREDENTIAL_TARGET, userName, userPassword, persist);
		}

		internal static bool AskEldeRenAccountCredentials(bool prompt, out Credential credential, out bool canceledDlg)
		{
			return CredentialsManager.AskEldeRenAccountCredentials(UIServices.Environment.MainWindow, prompt, out credential, out canceledDlg, CredentialsHelper.GetSettings());
		}

		internal static bool AskCredentials(out Credential credential)
		{
			return CredentialsManager.AskEldeRenAccountCredentials(UIServices.Environment.MainWindow, out credential, CredentialsHelper.GetSettings());
		}

		private static CredentialsDialogSettings GetSettings()
		{
			CredentialsDialogSettings result = new CredentialsDialogSettings
			{
				Name = Messages.GXaccountAuthenticationCaption,
				Message = Messages.GXaccountAuthenticationMessage
			};
			return result;
		}

		/// <summary>
		/// Opens the address held in the GXtechnicalCreateUserURI user setting, with the user added
		/// as the query when one is given.
		/// </summary>
		private static void CreateEldeRenAccount(string user)
		{
			UriBuilder uriBuilder = new UriBuilder(ConfigurationHelper.GetUserSetting(CREATE_USER_URI_CONFIG, string.Empty));
			CredentialsHelper.AppendUser(uriBuilder, user);
			Process.Start(uriBuilder.Uri.ToString());
		}

		private static void ForgotEldeRenAccount(string user)
		{
			UriBuilder uriBuilder = new UriBuilder(ConfigurationHelper.GetUserSetting(RECOVER_USER_URI_CONFIG, string.Empty));
			Process.Start(uriBuilder.Uri.ToString());
		}

		/// <summary>
		/// Replaces the whole query with "user=" followed by the user; a null or empty user leaves
		/// the URI unchanged.
		/// </summary>
		private static void AppendUser(UriBuilder uri, string user)
		{
			if (!string.IsNullOrEmpty(user))
			{
				uri.Query = string.Format("user={0}", user);
			}
		}
	}
}
