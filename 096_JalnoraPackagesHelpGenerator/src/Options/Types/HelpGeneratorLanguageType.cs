/*
 * Value type of the help language option. It holds either one LanguageReference or, for the shared
 * AllLanguages instance, no reference at all. The TypeConverter attribute links it to
 * HelpGeneratorLanguageTypeConverter for editing and string conversion.
 */
using Jalnora.Packages.HelpGenerator.Options.Converters;
using System.ComponentModel;
using CaldaTro.Common.CustomTypes;

namespace Jalnora.Packages.HelpGenerator.Options.Types
{
    [TypeConverter(typeof(HelpGeneratorLanguageTypeConverter))]
    public sealed class HelpGeneratorLanguageType
    {
        /// <summary>
        /// The single AllLanguages instance is built with the private constructor, so its reference
        /// stays null.
        /// </summary>
        static HelpGeneratorLanguageType m_AllLanguagesRef = new HelpGeneratorLanguageType();
        private readonly LanguageReference m_Reference;

        private HelpGeneratorLanguageType()
        {
        }

        public static HelpGeneratorLanguageType AllLanguages { get { return m_AllLanguagesRef; } }

        public HelpGeneratorLanguageType(LanguageReference lngRef)
        {
            this.m_Reference = lngRef;
        }


        public LanguageReference Language { get { return this.m_Reference; } }

        public override string ToString()
        {
            // A null reference is what marks "all languages", both here and in the converter.
            if (this.m_Reference == null)
            {
                return "All languages";
            }
            else
            {
                return this.m_Reference.ToString();
            }
        }


    }
}
