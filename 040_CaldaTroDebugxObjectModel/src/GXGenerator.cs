/*
 * Represents each code generator as a fixed, shared instance identified by a numeric code, in the
 * style of a type-safe enumeration. The private enum holds the codes, and one static readonly
 * instance exists for each code. Parse turns a stored number back into that instance, and Name and
 * Number are both derived from the code. Because the constructor is private and the class is
 * sealed, no other instances can be created, so generators can be compared by reference.
 */
namespace CaldaTro.Debugx.ObjectModel
{
    public sealed class GXGenerator
    {
        /// <summary>
        /// The only state; fixed at construction and read by Name and Number.
        /// </summary>
        private GXGeneratorType m_type;

        /// <summary>
        /// The values are the stored generator codes and are not contiguous: 16, 17 and 19 to 21
        /// have no member, and nothing below 3 is defined.
        /// </summary>
        private enum GXGeneratorType
        {
            VisualBasic = 3,
            XBase = 4,
            RPG400 = 5,
            Cobol400 = 6,
            VisualBasicCS = 7,
            CSQL = 8,
            VisualFoxPro = 9,
            VisualFoxProCS = 10,
            Java = 11,
            JavaWeb = 12,
            VisualBasicWeb = 13,
            VisualBasicWebCS = 14,
            CSharpWeb = 15,
            CSharpWin = 18,
            Ruby = 22
        }

        /// <summary>
        /// Created once during type initialization; Parse and all callers share these exact
        /// objects.
        /// </summary>
        public static readonly GXGenerator VisualBasic        = new GXGenerator(GXGeneratorType.VisualBasic);
        public static readonly GXGenerator XBase              = new GXGenerator(GXGeneratorType.XBase);
        public static readonly GXGenerator RPG400             = new GXGenerator(GXGeneratorType.RPG400);
        public static readonly GXGenerator Cobol400           = new GXGenerator(GXGeneratorType.Cobol400);
        public static readonly GXGenerator VisualBasicCS      = new GXGenerator(GXGeneratorType.VisualBasicCS);
        public static readonly GXGenerator CSQL               = new GXGenerator(GXGeneratorType.CSQL);
        public static readonly GXGenerator VisualFoxPro       = new GXGenerator(GXGeneratorType.VisualFoxPro);
        public static readonly GXGenerator VisualFoxProCS     = new GXGenerator(GXGeneratorType.VisualFoxProCS);
        public static readonly GXGenerator Java               = new GXGenerator(GXGeneratorType.Java);
        public static readonly GXGenerator JavaWeb            = new GXGenerator(GXGeneratorType.JavaWeb);
        public static readonly GXGenerator VisualBasicWeb     = new GXGenerator(GXGeneratorType.VisualBasicWeb);
        public static readonly GXGenerator VisualBasicWebCS   = new GXGenerator(GXGeneratorType.VisualBasicWebCS);
        public static readonly GXGenerator CSharpWeb          = new GXGenerator(GXGeneratorType.CSharpWeb);
        public static readonly GXGenerator CSharpWin          = new GXGenerator(GXGeneratorType.CSharpWin);
        public static readonly GXGenerator Ruby               = new GXGenerator(GXGeneratorType.Ruby);

        /// <summary>
        /// Maps a stored code to its shared instance, so 15 gives CSharpWeb. Any code without a
        /// case, such as 16 or 0, yields null, so callers must check the result before using it.
        /// </summary>
        internal static GXGenerator Parse(int number)
        {
            switch (number)
            {
                case (int)GXGeneratorType.VisualBasic:
                    return VisualBasic;
                case (int)GXGeneratorType.XBase:
                    return XBase;
                case (int)GXGeneratorType.RPG400:
                    return RPG400;
                case (int)GXGeneratorType.Cobol400:
                    return Cobol400;
                case (int)GXGeneratorType.VisualBasicCS:
                    return VisualBasicCS;
                case (int)GXGeneratorType.CSQL:
                    return CSQL;
                case (int)GXGeneratorType.VisualFoxPro:
                    return VisualFoxPro;
                case (int)GXGeneratorType.VisualFoxProCS:
                    return VisualFoxProCS;
                case (int)GXGeneratorType.Java:
                    return Java;
                case (int)GXGeneratorType.JavaWeb:
                    return JavaWeb;
                case (int)GXGeneratorType.VisualBasicWeb:
                    return VisualBasicWeb;
                case (int)GXGeneratorType.VisualBasicWebCS:
                    return VisualBasicWebCS;
                case (int)GXGeneratorType.CSharpWeb:
                    return CSharpWeb;
                case (int)GXGeneratorType.CSharpWin:
                    return CSharpWin;
                case (int)GXGeneratorType.Ruby:
                    return Ruby;
                // Unknown codes are signalled by null, not by an exception.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Private, so the static fields above are the complete set of generators.
        /// </summary>
        private GXGenerator(GXGeneratorType type)
        {
            m_type = type;
        }

        /// <summary>
        /// Display text only; Parse works on numbers and never on these names.
        /// </summary>
        public string Name
        {
            get
            {
                switch (m_type)
                { 
                    case GXGeneratorType.VisualBasic:      return "Visual Basic";
                    case GXGeneratorType.XBase:            return "X Base";
                    case GXGeneratorType.RPG400:           return "RPG /400";
                    case GXGeneratorType.Cobol400:         return "Cobol /400";
                    case GXGeneratorType.VisualBasicCS:    return "C/S Visual Basic";
                    case GXGeneratorType.CSQL:             return "C/SQL";
                    case GXGeneratorType.VisualFoxPro:     return "Visual FoxPro";
                    case GXGeneratorType.VisualFoxProCS:   return "C/S Visual Foxpro";
                    case GXGeneratorType.Java:             return "Java";
                    case GXGeneratorType.JavaWeb:          return "Java Web";
                    case GXGeneratorType.VisualBasicWeb:   return "Visual Basic Web";
                    case GXGeneratorType.VisualBasicWebCS: return "C/S Visual Basic Web";
                    case GXGeneratorType.CSharpWeb:        return "C# Web";
                    case GXGeneratorType.CSharpWin:        return "C# Win";
                    case GXGeneratorType.Ruby:             return "Ruby";
                    // Each shared instance has a case above, so none of them reaches this
                    // fallback.
                    default:                               return "";
                }
            }
        }

        /// <summary>
        /// Returns the enum value as the code, so Parse(g.Number) gives back g for each shared
        /// instance; for example, Ruby.Number is 22 and Parse(22) is Ruby.
        /// </summary>
        public int Number
        {
            get { return (int)m_type; }
        }
 
    }
}
