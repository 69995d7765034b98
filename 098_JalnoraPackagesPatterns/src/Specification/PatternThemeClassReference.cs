/*
 * Wraps the theme class reference list in its own type whose six constructors all pass their
 * arguments unchanged to the base, so the type can carry its own converter.
 */
using System.Collections.Generic;

using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Packages.Patterns.Specification
{
    /// <summary>
    /// TypeDescriptor-based conversion of this type, such as in property grids or to and from
    /// strings, goes through PatternThemeClassReferenceConverter.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(PatternThemeClassReferenceConverter))]
    public class PatternThemeClassReference: ThemeClassReferenceList
    {
        public PatternThemeClassReference():base()
        {
        }

        public PatternThemeClassReference(ThemeClass themeClass)
            : base(themeClass)
        {
        }

        public PatternThemeClassReference(IEnumerable<ThemeClass> themeClasses)
            : base(themeClasses)
        {
        }

        /// <summary>
        /// Reading classNames against the model is left entirely to the base constructor.
        /// </summary>
        public PatternThemeClassReference(KBModel model, string classNames)
            : base(model, classNames)
        {
        }

        public PatternThemeClassReference(bool isDefault)
            : base(isDefault)
        {
        }

        public PatternThemeClassReference(ThemeClassReferenceList themeClassRef)
            : base(themeClassRef)
        {
        }
    }
}
