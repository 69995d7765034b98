/*
 * Carries an error from the knowledge-base storage layer as a GxException, holding either a text
 * message code or a numeric IO code. ToString prints whichever is set ahead of the base text, and
 * Code exposes the numeric one.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Security.Policy;
using System.Security.Permissions;
using System.Security;
using System.Security.AccessControl;
using System.Security.Principal;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Structures;
using Jalnora.Common.Helpers.Reflection;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Types;
using CaldaTro.Common.CommandLine;
using CaldaTro.Common;
using CaldaTro.Common.Entities;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Common.Properties;
using Jalnora.Common.Collections;
using Directives = CaldaTro.Common.Directives;

namespace GenexusWrappers
{
    public class CTreeException : GxException, IDisposable
    {
        /// <summary>
        /// Text code; when non-null, ToString shows it instead of the numeric code.
        /// </summary>
        private string m_MessageCode;
        /// <summary>
        /// Numeric IO code; stays 0 unless the (string, int) constructor is used.
        /// </summary>
        private int m_IOCode;
        public CTreeException(string message, int ioCode):base(message)
        {
            m_MessageCode = null;
            m_IOCode = ioCode;
        }
        public CTreeException(string message, string messageCode):base(message)
        {
            m_MessageCode = messageCode;
            m_IOCode = 0;
        }
        public CTreeException(string message):base(message)
        {
            m_MessageCode = null;
            m_IOCode = 0;
        }
        public override string ToString()
        {
            // Example: message code "E12" yields "Error: E12", then two spaces, a newline and the
            // base exception text; with no message code the IO code, such as 0, is printed
            // instead.
            System.Text.StringBuilder sReason = new System.Text.StringBuilder("Error: ");
            if (m_MessageCode != null)
                sReason.Append(m_MessageCode);
            else
                sReason.Append(m_IOCode);
            sReason.AppendFormat("  \n{0}", base.ToString());
            return sReason.ToString();
        }
        public int Code
        {
            get
            {
                return m_IOCode;
            }
        }
        /// <summary>
        /// Holds no resources of its own; the overload gives subclasses a place to release theirs.
        /// </summary>
        protected virtual void Dispose([In, MarshalAs(UnmanagedType.U1)]bool disposing)
        {
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
