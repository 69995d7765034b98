/*
 * Declares a service, registered as an IGxService, that does three things. It creates
 * IReftypeStructureWrapper instances and asserts a line given as a string, returning bool. It also
 * converts text into forms named for Prolog: a list from several items, a plain conversion, and a
 * string.
 */
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Helpers.Errors;
using Jalnora.Architecture.Language.Parsing;
using CaldaTro.Common.Entities;
using Jalnora.Architecture.Language.Generator;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Properties;
using Jalnora.Common.Util;
using CaldaTro.Common.Objects;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Interop;
using Jalnora.Architecture.Common.Services.Naming;
using Jalnora.Architecture.Language.Providers;
using Jalnora.Architecture.Common.Deployment;
using Jalnora.Architecture.Common.CallGraph;
using Jalnora.Architecture.Common.CodeSigning;
using Jalnora.Architecture.Common.Descriptors;

namespace CaldaTro.Common.Services
{
    public interface IPrologService : IGxService
    {
        IReftypeStructureWrapper CreateInstance();

        bool Assert(string line);

        /// <summary>
        /// Because of params, callers may pass items one by one or as an array, and the signature
        /// also allows zero items.
        /// </summary>
        string ConvertToPrologList(params string[] items);

        string ConvertToProlog(string text);

        string ConvertToPrologString(string text);
    }
}
