/*
 * A credential is looked up first in the session dictionary and then in the user's settings. A
 * stored setting holds the user name, a newline, and the password as base64 of bytes protected
 * with DataProtectionScope.CurrentUser, which only the same Windows user can unprotect. A
 * credential read back from settings is rebuilt on every call and is not put into the session
 * dictionary. The dialog method chains the two: it pre-fills from GetCredential, saves what the
 * user accepts, and reads it back.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Jalnora.Common.Helpers;

namespace Jalnora.Common.Security
{
    /// <summary>
    /// Keeps the user's credentials for online services by target: for this session, and, when
    /// asked to persist them, in the user's settings with the password protected for the current
    /// user. Asks for them with a dialog.
    /// </summary>
    public static class CredentialsManager
    {
        /// <summary>
        /// Both the session key and the settings key under which the account's credential is kept.
        /// </summary>
        public const string GXTECHNICAL_CREDENTIAL_TARGET = "EldeRenAccount";
        private const string SECTION = "Credentials";

        /// <summary>
        /// The session credentials by target, locked on itself; an entry here wins over a stored
        /// one.
        /// </summary>
        private static readonly Dictionary<string, Credential> s_Credentials = new Dictionary<string, Credential>();

        /// <summary>
        /// Always returns true. The session entry for the target is replaced. When persist is
        /// false, an earlier stored setting is left as it is.
        /// </summary>
        public static bool SaveCredential(string target, string userName, SecureString userPassword, bool persist)
        {
            Credential credential = new Credential(target, userName, userPassword, persist);
            lock (s_Credentials)
                s_Credentials[target] = credential;
            if (persist)
            {
                // Written as user name + "\n" + base64; GetCredential splits this at the first
                // newline.
                byte[] secret = ProtectedData.Protect(Encoding.UTF8.GetBytes(ToPlain(userPassword)), null, DataProtectionScope.CurrentUser);
                ConfigurationHelper.SetUserSetting(SECTION, target, userName + "\n" + System.Convert.ToBase64String(secret));
            }
            return true;
        }

        /// <summary>
        /// The account's credential kept for this session or persisted; null when there is none.
        /// </summary>
        public static Credential GetEldeRenAccountCredentials()
        {
            return GetCredential(GXTECHNICAL_CREDENTIAL_TARGET);
        }

        /// <summary>
        /// Gives plain-text copies of the name and password; false with both null when the
        /// credential is null.
        /// </summary>
        public static bool GetEldeRenAccountCredentials(Credential credential, out string userName, out string userPassword)
        {
            userName = credential != null ? credential.UserName : null;
            userPassword = credential != null ? ToPlain(credential.UserPassword) : null;
            return credential != null;
        }

        public static bool AskEldeRenAccountCredentials(IWin32Window owner, out Credential credential, CredentialsDialogSettings settings)
        {
            bool canceled;
            // Always shows the dialog; the cancel flag is dropped and only the result tells.
            return AskEldeRenAccountCredentials(owner, true, out credential, out canceled, settings);
        }

        /// <summary>
        /// Without prompt a kept credential is given without asking. The dialog starts from the
        /// kept user name; what the user accepts is kept (persisted when the user asks to remember it).
        /// </summary>
        public static bool AskEldeRenAccountCredentials(IWin32Window owner, bool prompt, out Credential credential, out bool canceled, CredentialsDialogSettings settings)
        {
            canceled = false;
            // The kept credential pre-fills the dialog's user name and Remember box; the password
            // box always starts empty.
            credential = GetEldeRenAccountCredentials();
            if (!prompt && credential != null)
                return true;

            using (Form dialog = new Form())
            using (TextBox user = new TextBox { Left = 12, Top = 44, Width = 260, Text = credential != null ? credential.UserName : string.Empty })
            using (TextBox password = new TextBox { Left = 12, Top = 72, Width = 260, UseSystemPasswordChar = true })
            using (CheckBox remember = new CheckBox { Left = 12, Top = 100, Width = 260, Text = "Remember", Checked = credential != null && credential.Persisted })
            using (Button ok = new Button { Left = 116, Top = 128, Text = "OK", DialogResult = DialogResult.OK })
            using (Button cancel = new Button { Left = 197, Top = 128, Text = "Cancel", DialogResult = DialogResult.Cancel })
            {
                dialog.Text = settings != null ? settings.Name : string.Empty;
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.ClientSize = new System.Drawing.Size(284, 162);
                dialog.Controls.AddRange(new Control[] { new Label { Left = 12, Top = 12, Width = 260, Height = 28, Text = settings != null ? settings.Message : string.Empty }, user, password, remember, ok, cancel });
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                // Cancel, Escape or closing the window all end here with canceled set and no
                // credential.
                if (dialog.ShowDialog(owner) != DialogResult.OK)
                {
                    canceled = true;
                    credential = null;
                    return false;
                }
                // The credential is read back from the session dictionary, so the caller gets the
                // same object the session holds.
                SaveCredential(GXTECHNICAL_CREDENTIAL_TARGET, user.Text, password.Text.ToSecure(), remember.Checked);
                credential = GetEldeRenAccountCredentials();
                return true;
            }
        }

        public static SecureString ToSecure(this string text)
        {
            SecureString secure = new SecureString();
            // Null text gives an empty SecureString; the result is made read-only.
            foreach (char c in text ?? string.Empty)
                secure.AppendChar(c);
            secure.MakeReadOnly();
            return secure;
        }

        private static Credential GetCredential(string target)
        {
            lock (s_Credentials)
            {
                Credential credential;
                if (s_Credentials.TryGetValue(target, out credential))
                    return credential;
            }
            string stored;
            // A missing or empty setting, or one without the newline, counts as no credential.
            if (!ConfigurationHelper.TryGetUserSetting(SECTION, target, out stored) || string.IsNullOrEmpty(stored))
                return null;
            int separator = stored.IndexOf('\n');
            if (separator < 0)
                return null;
            try
            {
                byte[] secret = ProtectedData.Unprotect(System.Convert.FromBase64String(stored.Substring(separator + 1)), null, DataProtectionScope.CurrentUser);
                // A credential read from settings is marked persisted, which pre-checks Remember
                // in the dialog.
                return new Credential(target, stored.Substring(0, separator), Encoding.UTF8.GetString(secret).ToSecure(), true);
            }
            catch (Exception e) when (e is CryptographicException || e is FormatException)
            {
                // Saved by another user or damaged: as if none were saved.
                return null;
            }
        }

        private static string ToPlain(SecureString secure)
        {
            if (secure == null)
                return null;
            // The unmanaged copy is zeroed and freed even if reading it fails; the returned string
            // is an ordinary managed string.
            IntPtr text = Marshal.SecureStringToGlobalAllocUnicode(secure);
            try
            {
                return Marshal.PtrToStringUni(text);
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(text);
            }
        }
    }
}
