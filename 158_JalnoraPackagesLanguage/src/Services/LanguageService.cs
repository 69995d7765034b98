/*
 * Provides a language service whose Id comes from its own Guid attribute. It returns a new parser
 * engine, or a new language manager for a given model, on each call.
 */
using System;
using System.Runtime.InteropServices;

using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Language;
using Jalnora.Architecture.Language.Parser;

namespace Jalnora.Packages.Language.Services
{
	[Guid("C26F529E-9A69-4df5-B825-9194BA3983A3")]
	public class LanguageService : AbstractService, ILanguageService
    {
        public LanguageService()
        {}

        public override Guid Id
        {
            get
            {
                // Reads the GUID from the class's Guid attribute, so Id always equals the
                // registered class GUID.
                return typeof(LanguageService).GUID;
            }
        }

        #region ILanguageService Members

        public IParserEngine CreateEngine()
        {
            // A fresh ParserManager is created on every call; nothing is cached.
            return new Common.Language.Parser.ParserManager();
        }

        public ILanguageManager CreateManager(KBModel model)
        {
            return new LanguageManager(model);
        }


        #endregion
    }
}
