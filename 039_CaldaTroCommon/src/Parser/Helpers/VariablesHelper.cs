/*
 * Gives parser code access to variable definitions by id, by name or as a full list. The provider
 * is chosen from the parse context. Lookups return null, and the full list is empty, when the
 * context offers no provider.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common.Parts.Providers;

namespace CaldaTro.Common.Parser.Helpers
{
    public static class VariablesHelper
    {
        public static Variable GetDefinitionById(ParserInfo parserInfo, int id)
        {
            IVariablesProvider provider = GetVariablesProvider(parserInfo);
            if (provider == null)
                return null;
            return provider.GetVariable(id);
        }

        public static Variable GetDefinitionByName(ParserInfo parserInfo, string name)
        {
            IVariablesProvider provider = GetVariablesProvider(parserInfo);
            if (provider == null)
                return null;
            return provider.GetVariable(name);
        }

        public static IEnumerable<Variable> GetVariables(ParserInfo parserInfo)
        {
            IVariablesProvider provider = GetVariablesProvider(parserInfo);
            // An empty sequence instead of null lets callers enumerate without checking.
            if (provider == null)
                return Enumerable.Empty<Variable>();
            return provider.Variables;
        }

        /// <summary>
        /// Prefers the code document's IVariablesProvider. Otherwise it wraps the current object in
        /// a new ObjectInfoProvider on each call, and returns null when neither exists. info itself
        /// must not be null.
        /// </summary>
        private static IVariablesProvider GetVariablesProvider(ParserInfo info)
        {

            if (info.CodeDocument != null)
            {
                IVariablesProvider provider = info.CodeDocument.GetInfoProvider<IVariablesProvider>();
                if (provider != null)
                    return provider;
            }
            if (info.CurrentObject != null)
                return new ObjectInfoProvider(info.CurrentObject);

            return null;
        }

    }
}
