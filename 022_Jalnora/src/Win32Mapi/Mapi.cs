/*
 * Sends a mail through MAPISendMail by copying the gathered recipients and attachments into
 * unmanaged arrays that a MapiMessage points to. The lists persist across Send calls until Reset.
 * Every block Send allocates is freed in its finally clause. The outcome of the last Send is kept
 * as a code, plus a text when the DLL could not be loaded, and Error turns these into a message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Win32Mapi
{
    /// <summary>
    /// Sends a mail through the system's simple MAPI (MAPISendMail of MAPI32.DLL), letting the
    /// user's mail program show it. Recipients and attachments gather until Reset.
    /// </summary>
    public class Mapi
    {
        private const int MAPI_TO = 1;
        private const int MAPI_CC = 2;
        /// <summary>
        /// Send combines MAPI_LOGON_UI and MAPI_DIALOG, so MAPI may ask the user to log on and
        /// shows the compose window instead of sending at once.
        /// </summary>
        private const int MAPI_DIALOG = 0x8;
        private const int MAPI_LOGON_UI = 0x1;
        private const int SUCCESS_SUCCESS = 0;

        /// <summary>
        /// Recipients and attachments reach the message in the order they were added.
        /// </summary>
        private readonly List<Recipient> m_Recipients = new List<Recipient>();
        private readonly List<string> m_Attachments = new List<string>();
        /// <summary>
        /// This holds MAPISendMail's return code, or -1 when MAPI32.DLL was not found.
        /// </summary>
        private int m_LastError;
        /// <summary>
        /// This is set only for the missing-DLL case and cleared after every completed call.
        /// </summary>
        private string m_LastErrorText;

        private struct Recipient
        {
            public string Address;
            public string Name;
            public bool Cc;
        }

        public void AddRecip(string address, string name, bool cc)
        {
            m_Recipients.Add(new Recipient { Address = address, Name = name, Cc = cc });
        }

        public void Attach(string path)
        {
            m_Attachments.Add(path);
        }

        public void Reset()
        {
            m_Recipients.Clear();
            m_Attachments.Clear();
        }

        /// <summary>
        /// False when MAPI refused the mail or is not there; Error tells why.
        /// </summary>
        public bool Send(string subject, string text)
        {
            // Each AllocHGlobal block is recorded as soon as it exists, so the finally clause
            // frees it even if a later step throws.
            List<IntPtr> allocated = new List<IntPtr>();
            try
            {
                MapiMessage message = new MapiMessage();
                message.subject = subject;
                message.noteText = text;

                // The size of one marshalled entry is the stride of the array, so entry i lies at
                // recips + i * recipSize; with a size of 24, the third entry starts at byte 48.
                int recipSize = Marshal.SizeOf(typeof(MapiRecipDesc));
                message.recipCount = m_Recipients.Count;
                // With no recipients, recips stays IntPtr.Zero and recipCount is 0.
                if (m_Recipients.Count > 0)
                {
                    message.recips = Marshal.AllocHGlobal(recipSize * m_Recipients.Count);
                    allocated.Add(message.recips);
                    for (int i = 0; i < m_Recipients.Count; i++)
                    {
                        MapiRecipDesc recip = new MapiRecipDesc();
                        recip.recipClass = m_Recipients[i].Cc ? MAPI_CC : MAPI_TO;
                        // A recipient added without a name shows its address instead.
                        recip.name = m_Recipients[i].Name ?? m_Recipients[i].Address;
                        // The SMTP: prefix gives MAPI the address type along with the address.
                        recip.address = "SMTP:" + m_Recipients[i].Address;
                        // fDeleteOld is false because the block is fresh from AllocHGlobal and
                        // holds no earlier structure to release.
                        Marshal.StructureToPtr(recip, new IntPtr(message.recips.ToInt64() + i * recipSize), false);
                    }
                }

                int fileSize = Marshal.SizeOf(typeof(MapiFileDesc));
                message.fileCount = m_Attachments.Count;
                if (m_Attachments.Count > 0)
                {
                    message.files = Marshal.AllocHGlobal(fileSize * m_Attachments.Count);
                    allocated.Add(message.files);
                    for (int i = 0; i < m_Attachments.Count; i++)
                    {
                        MapiFileDesc file = new MapiFileDesc();
                        // A position of -1 keeps the attachment out of the note text.
                        file.position = -1;
                        file.path = m_Attachments[i];
                        // The attachment is shown under its file name without the folder.
                        file.name = Path.GetFileName(m_Attachments[i]);
                        Marshal.StructureToPtr(file, new IntPtr(message.files.ToInt64() + i * fileSize), false);
                    }
                }

                // Zero session and window handles let MAPI open its own session for this call.
                m_LastError = MAPISendMail(IntPtr.Zero, IntPtr.Zero, message, MAPI_LOGON_UI | MAPI_DIALOG, 0);
                m_LastErrorText = null;
                return m_LastError == SUCCESS_SUCCESS;
            }
            catch (DllNotFoundException e)
            {
                m_LastError = -1;
                m_LastErrorText = e.Message;
                return false;
            }
            finally
            {
                foreach (IntPtr block in allocated)
                    Marshal.FreeHGlobal(block);
            }
        }

        /// <summary>
        /// The reason the last Send failed.
        /// </summary>
        public string Error()
        {
            if (m_LastErrorText != null)
                return m_LastErrorText;
            // When Send returned a MAPI code, for example 2, the text is "MAPI error 2".
            return "MAPI error " + m_LastError;
        }

        /// <summary>
        /// These are classes, so they are passed to MAPISendMail by reference; their fields must
        /// keep the native order, and strings go as ANSI.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiMessage
        {
            public int reserved;
            public string subject;
            public string noteText;
            public string messageType;
            public string dateReceived;
            public string conversationID;
            public int flags;
            public IntPtr originator;
            public int recipCount;
            public IntPtr recips;
            public int fileCount;
            public IntPtr files;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiRecipDesc
        {
            public int reserved;
            public int recipClass;
            public string name;
            public string address;
            public int eIDSize;
            public IntPtr entryID;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiFileDesc
        {
            public int reserved;
            public int flags;
            public int position;
            public string path;
            public string name;
            public IntPtr type;
        }

        [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
        private static extern int MAPISendMail(IntPtr session, IntPtr uiParam, MapiMessage message, int flags, int reserved);
    }
}
