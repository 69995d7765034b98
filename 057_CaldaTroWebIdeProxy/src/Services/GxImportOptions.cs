/*
 * Exposes import options as plain strings and booleans, translating each to the typed value held
 * in a single ImportOptions object that other code in the assembly reads through Options. String
 * setters parse their input and keep the current value when the text is not recognized, so a bad
 * value never clears a setting. Getters turn the typed values back into text, and the boolean
 * properties pass straight through.
 */
using Jalnora.Architecture.Common.Services;

namespace CaldaTro.WebIdeProxy.Services
{
    public class GxImportOptions
    {
        #region private, helpers
        private ImportOptions m_options = new ImportOptions();
        internal ImportOptions Options { get { return m_options; } }
        #endregion

        #region wrapper properties
        public string ImportType
        {
            get
            {
                return Options.ImportType.ToString();
            }

            set
            {
                Jalnora.Architecture.Common.Services.ImportType importType = Jalnora.Architecture.Common.Services.ImportType.FromString(value);
                // Casting to object makes this a plain reference null check that skips any ==
                // overload on ImportType; text FromString cannot map keeps the previous import
                // type.
                if ((object)importType != null)
                    Options.ImportType = importType;
            }
        }

        public bool AutomaticBackup
        {
            get
            {
                return Options.AutomaticBackup;
            }

            set
            {
                Options.AutomaticBackup = value;
            }
        }

        public string Format
        {
            get
            {
                // Only OnlyIdentity reads back as "IdentityOnly"; any other identity type is
                // reported as "ResolveByTypeName".
                switch (Options.IdentityType)
                {
                    case ImportOptions.ObjectIdentityType.OnlyIdentity:
                        return "IdentityOnly";
                    default:
                        return "ResolveByTypeName";
                }
            }
            set
            {
                // The comparison ignores case, so "identityonly" selects OnlyIdentity; text
                // matching neither name leaves the identity type unchanged.
                if (string.Compare(value, "IdentityOnly", true) == 0)
                {
                    Options.IdentityType = ImportOptions.ObjectIdentityType.OnlyIdentity;
                }
                else if (string.Compare(value, "ResolveByTypeName", true) == 0)
                {
                    Options.IdentityType = ImportOptions.ObjectIdentityType.ResolveByTypeName;
                }
            }
        }

        public string LanguageTranslations
        {
            get
            {
                return Options.LanguageTranslations.ToString();
            }

            set
            {
                ImportOptions.LanguageTranslationOptions languageTranslations;
                // A failed parse leaves the current translation option as it was.
                if (Jalnora.Common.Helpers.Enums.EnumHelper.TryParse(value, out languageTranslations))
                {
                    Options.LanguageTranslations = languageTranslations;
                }
            }
        }

        public bool RedefineExternalPrograms
        {
            get
            {
                return Options.RedefineExternalPrograms;
            }

            set
            {
                Options.RedefineExternalPrograms = value;
            }
        }
        #endregion
    }
}
