/*
 * Converters for the class types form a small hierarchy. ClassTypeConverter adds nothing to
 * ThemeClassReferenceListConverter, and TextBlockClassTypeConverter derives from it. Most others
 * derive from TextBlockClassTypeConverter, while ApplicationBarsClassTypeConverter derives from
 * ClassTypeConverter directly. Every subclass replaces both GetBaseClassNames and CreateInstance
 * without calling the base versions, so inheritance carries no names or instances forward. Each
 * yields exactly one fixed name and builds its own matching class type.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace CaldaTro.Common.CustomTypes
{
    #region ClassTypeConverter

    /// <summary>
    /// With no overrides, this behaves exactly like ThemeClassReferenceListConverter, including its
    /// base class names and instance creation.
    /// </summary>
    public class ClassTypeConverter : ThemeClassReferenceListConverter
    {
    }

    #endregion

    #region TextBlockClassTypeConverter

    /// <summary>
    /// Parent of most converters below; they inherit its type but replace both of its overrides.
    /// </summary>
    public class TextBlockClassTypeConverter : ClassTypeConverter
    {
        protected override IEnumerable<string> GetBaseClassNames(ITypeDescriptorContext context)
        {
            yield return "TextBlock";
        }

        protected override ThemeClassReferenceList CreateInstance()
        {
            return new TextBlockClassType();
        }
    }

    #endregion

    #region GroupSeparatorClassTypeConverter

    public class GroupSeparatorClassTypeConverter : TextBlockClassTypeConverter
    {
        /// <summary>
        /// Replaces the parent's list rather than extending it: the sequence is GroupSeparator
        /// alone, with no TextBlock entry.
        /// </summary>
        protected override IEnumerable<string> GetBaseClassNames(ITypeDescriptorContext context)
        {
            yield return "GroupSeparator";
        }

        /// <summary>
        /// Returns GroupSeparatorClassType, the type whose attribute names this converter, so
        /// converted values stay bound to it.
        /// </summary>
        protected override ThemeClassReferenceList CreateInstance()
        {
            return new GroupSeparatorClassType();
        }
    }

    #endregion

    #region HorizontalLineClassTypeConverter

    public class HorizontalLineClassTypeConverter : TextBlockClassTypeConverter
    {
        protected override IEnumerable<string> GetBaseClassNames(ITypeDescriptorContext context)
        {
            yield return "HorizontalLine";
        }

        protected override ThemeClassReferenceList CreateInstance()
        {
            return new HorizontalLineClassType();
        }
    }

    #endregion

    #region GridClassTypeConverter

    public class GridClassTypeConverter : TextBlockClassTypeConverter
    {
        protected override IEnumerable<string> GetBaseClassNames(ITypeDescriptorContext context)
        {
            yield return "Grid";
        }

        protected override ThemeClassReferenceList CreateInstance()
        {
            return new GridClassType();
        }
    }

    #endregion

    #region GridRowClassTypeConverter

    public class GridRowClassTypeConverter : TextBlockClassTypeConverter
    {
        protected override IEnumerable<string> GetBaseClassNames(ITypeDescriptorContext context)
        {
            yield return "GridRow";
        }

        protected override ThemeClassReferenceList CreateInstance()
        {
            return new GridRowClassType();
        }
    }

    #endregion

    #region TabClassTypeConverter

    public class TabClassTypeConverter : TextBlockClassTypeConverter
    {
        protected override IEnumerable<string> GetBaseClassNames(ITypeDescriptorContext context)
        {
            yield return "Tab";
        }

        protected override ThemeClassReferenceList CreateInstance()
        {
            return new TabClassType();
        }
    }

    #endregion

    #region TabPageClassTypeConverter

    public class TabPageClassTypeConverter : TextBlockClassTypeConverter
    {
        protected override IEnumerable<string> GetBaseClassNames(ITypeDescriptorContext context)
        {
            yield return "TabPage";
        }

        protected override ThemeClassReferenceList CreateInstance()
        {
            return new TabPageClassType();
        }
    }

    #endregion

    #region ImageClassTypeConverter

    public class ImageClassTypeConverter : TextBlockClassTypeConverter
    {
        protected override IEnumerable<string> GetBaseClassNames(ITypeDescriptorContext context)
        {
            yield return "Image";
        }

        protected override ThemeClassReferenceList CreateInstance()
        {
            return new ImageClassType();
        }
    }

    #endregion

    #region ApplicationBarsClassTypeConverter

    /// <summary>
    /// Both overridden methods are replaced here, so the choice of parent makes no difference to
    /// them. The converter differs only in not being a TextBlockClassTypeConverter.
    /// </summary>
    public class ApplicationBarsClassTypeConverter : ClassTypeConverter
    {
        protected override IEnumerable<string> GetBaseClassNames(ITypeDescriptorContext context)
        {
            yield return "ApplicationBars";
        }

        protected override ThemeClassReferenceList CreateInstance()
        {
            return new ApplicationBarsClassType();
        }
    }

    #endregion
}
