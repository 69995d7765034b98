/*
 * Sends a message through a shared Mapi instance by adding the recipients and any existing
 * attachment files, sending, and then resetting the instance so that nothing carries over into the
 * next call.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Win32Mapi;

namespace Jalnora.Common.Helpers.Mail
{
    public class SendMail
    {
        private static Mapi ma = new Mapi();

        public static void SendMailMAPI(string mailTo, string mailCC, string subject, String text, String[] attachs)
        {
            // A null or empty recipient or subject returns silently, without sending or showing
            // anything.
            if (mailTo == null || subject == null) return;
            if (mailTo.Length == 0 || subject.Length == 0) return;
            
            ma.AddRecip(mailTo, null, false);
            if (mailCC != null && mailCC.Length > 0) ma.AddRecip(mailCC, null, true);
            if (attachs != null)
            {
                foreach (string path in attachs)
                {
                    // Paths that do not exist are skipped without notice.
                    if (File.Exists(path))
                    {
                        ma.Attach(path);
                    }
                }
            }
            
            if (!ma.Send(subject, text))
                MessageBox.Show("MAPISendMail failed! " + ma.Error(), "Send Mail", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            ma.Reset();
        }
    }
}
