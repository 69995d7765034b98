/*
 * Holds a process-wide package GUID, which stays Guid.Empty until some code assigns it.
 */
using System;

namespace Jalnora.Wiki.UI.Common
{
    public static class OwnerPackage
    {
        public static Guid Guid = Guid.Empty;
    }
}
