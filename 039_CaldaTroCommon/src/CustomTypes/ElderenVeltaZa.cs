/*
 * Each converter here specializes ThemeClassReferenceListConverter through two overrides.
 * GetBaseClassNames yields the theme base class names for a property, and CreateInstance builds
 * the concrete ThemeClassReferenceList subtype. Apart from the generic converter, each one yields
 * a single fixed name and ignores the descriptor context, so the choice of converter alone fixes
 * the base class. The generic converter instead reads the name from a BaseClass flag on the
 * property's descriptor. Because the names come from iterators, nothing is computed until the
 * caller enumerates them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.CustomTypes
{
    #region GenericThemeClassReference

    /// <summary>
    /// Lets one converter serve properties of different base classes, with the class chosen per
    /// property through descriptor metadata instead of a separate subclass.
    /// </summary>
    public class GenericThemeClassReferenceConverter : ThemeClassReferenceListConverter
    {
        protected override IEnumerable<string> GetBaseClassNames(ITypeDescriptorContext context)
        {
            PropertyManager.PropertySpecDescriptor desc = context.PropertyDescriptor as PropertyManager.PropertySpecDescriptor;
            string baseClass;
            // Only a PropertyManager.PropertySpecDescriptor can carry the flag; for any other
            // descriptor the cast yields null and this step is skipped. For a property flagged
            // BaseClass with the value Grid, the sequence is Grid then the empty string. Without
            // the flag it is the empty string alone.
            if (desc != null && desc.HasFlag("BaseClass", out baseClass))
                yield return baseClass;
            // The empty name is yielded in every case, after the flagged name if there is one.
            yield return String.Empty;
        }

        /// <summary>
        /// Builds a GenericThemeClassReference whatever base class the flag named; the name is not
        /// passed to the instance here.
        /// </summary>
        protected override ThemeClassReferenceList CreateInstance()
        {
            return new GenericThemeClassReference();
        }
    }

    #endregion

    #region TextBlockThemeClassReference

    public class TextBlockThemeClassReferenceConverter : ThemeClassReferenceListConverter
    {
        protected override IEnumerable<string> GetBaseClassNames(ITypeDescriptorContext context)
        {
            // The context argument is unused, so every property with this converter gets the same
            // single name.
            yield return "TextBlock";
        }

        protected override ThemeClassReferenceList CreateInstance()
        {
            return new TextBlockThemeClassReference();
        }
    }

    #endregion

    #region GroupSeparatorThemeClassReference

    public class GroupSeparatorThemeClassReferenceConverter : ThemeClassReferenceListConverter
    {
        protected override IEnumerable<string> GetBaseClassNames(ITypeDescriptorContext context)
        {
            yield return "GroupSeparator";
        }

        protected override ThemeClassReferenceList CreateInstance()
        {
            return new GroupSeparatorThemeClassReference();
        }
    }

    #endregion

    #region HorizontalLineThemeClassReference

    public class HorizontalLineThemeClassReferenceConverter : ThemeClassReferenceListConverter
    {
        protected override IEnumerable<string> GetBaseClassNames(ITypeDescriptorContext context)
        {
            yield return "HorizontalLine";
        }

        protected override ThemeClassReferenceList CreateInstance()
        {
            return new HorizontalLineThemeClassReference();
        }
    }

    #endregion

    #region GridThemeClassReference

    public class GridClassThemeClassReferenceConverter : ThemeClassReferenceListConverter
    {
        protected override IEnumerable<string> GetBaseClassNames(ITypeDescriptorContext context)
        {
            yield return "Grid";
        }

        protected override ThemeClassReferenceList CreateInstance()
        {
            return new GridThemeClassReference();
        }
    }

    #endregion

    #region GridColumnThemeClassReference

    public class GridColumnClassThemeClassReferenceConverter : ThemeClassReferenceListConverter
    {
        protected override IEnumerable<string> GetBaseClassNames(ITypeDescriptorContext context)
        {
            yield return "GridColumn";
        }

        protected override ThemeClassReferenceList CreateInstance()
        {
            // This converter and the EmbeddedPage one are the only ones in this group whose
            // instances are of a ThemeStyle type rather than a ThemeClassReference type.
            return new GridColumnClassThemeStyle();
        }
    }

    #endregion

    #region EmbeddedPageClassThemeClassReference

    public class EmbeddedPageClassThemeClassReferenceConverter : ThemeClassReferenceListConverter
    {
        protected override IEnumerable<string> GetBaseClassNames(ITypeDescriptorContext context)
        {
            yield return "EmbeddedPage";
        }

        protected override ThemeClassReferenceList CreateInstance()
        {
            return new EmbeddedPageClassThemeStyle();
        }
        
    }

    #endregion
    
    #region GridRowThemeClassReference

    public class GridRowThemeClassReferenceConverter : ThemeClassReferenceListConverter
    {
        protected override IEnumerable<string> GetBaseClassNames(ITypeDescriptorContext context)
        {
            yield return "GridRow";
        }

        protected override ThemeClassReferenceList CreateInstance()
        {
            return new GridRowThemeClassReference();
        }
    }

    #endregion

    #region TabThemeClassReference

    public class TabThemeClassReferenceConverter : ThemeClassReferenceListConverter
    {
        protected override IEnumerable<string> GetBaseClassNames(ITypeDescriptorContext context)
        {
            yield return "Tab";
        }

        protected override ThemeClassReferenceList CreateInstance()
        {
            return new TabThemeClassReference();
        }
    }

    #endregion

    #region TabPageThemeClassReference

    public class TabPageThemeClassReferenceConverter : ThemeClassReferenceListConverter
    {
        protected override IEnumerable<string> GetBaseClassNames(ITypeDescriptorContext context)
        {
            yield return "TabPage";
        }

        protected override ThemeClassReferenceList CreateInstance()
        {
            return new TabPageThemeClassReference();
        }
    }

    #endregion

    #region ImageThemeClassReference

    public class ImageThemeClassReferenceConverter : ThemeClassReferenceListConverter
    {
        protected override IEnumerable<string> GetBaseClassNames(ITypeDescriptorContext context)
        {
            yield return "Image";
        }

        protected override ThemeClassReferenceList CreateInstance()
        {
            return new ImageThemeClassReference();
        }
    }

    #endregion

    #region ApplicationBarsThemeClassReference

    public class ApplicationBarsThemeClassReferenceConverter : ThemeClassReferenceListConverter
    {
        protected override IEnumerable<string> GetBaseClassNames(ITypeDescriptorContext context)
        {
            // Also a single fixed name, independent of the context.
            yield return "ApplicationBars";
        }

        protected override ThemeClassReferenceList CreateInstance()
        {
            return new ApplicationBarsThemeClassReference();
        }
    }

    #endregion

    // ButtonThemeClassReference implementation.
    #region ButtonThemeClassReference

    public class ButtonThemeClassReferenceConverter : ThemeClassReferenceListConverter
    {
        /// <summary>
        /// Follows the same pattern: one fixed name, Button, and a ButtonThemeClassReference from
        /// CreateInstance.
        /// </summary>
        protected override IEnumerable<string> GetBaseClassNames(ITypeDescriptorContext context)
        {
            yield return "Button";
        }

        protected override ThemeClassReferenceList CreateInstance()
        {
            return new ButtonThemeClassReference();
        }
    }

    #endregion
}
