/*
 * Each type here is a ThemeClassReferenceList subclass that adds no members and differs from its
 * siblings only in its TypeConverter attribute. That attribute ties a property declared with the
 * type to one converter of the class-type converter family, and so to that converter's base class
 * names. The converters' CreateInstance overrides return these same types, so a value built by a
 * converter keeps the type that selects it.
 */
using System.ComponentModel;

namespace CaldaTro.Common.CustomTypes
{
    #region ClassType

    /// <summary>
    /// ClassTypeConverter overrides nothing, so this type gets the unmodified
    /// ThemeClassReferenceListConverter behaviour.
    /// </summary>
    [TypeConverter(typeof(ClassTypeConverter))]
    public class ClassType: ThemeClassReferenceList
    {
    }

    #endregion

    #region TextBlockReferenceList

    [TypeConverter(typeof(TextBlockClassTypeConverter))]
    public class TextBlockClassType: ThemeClassReferenceList
    {
    }

    #endregion

    #region GroupSeparatorReferenceList

    [TypeConverter(typeof(GroupSeparatorClassTypeConverter))]
    public class GroupSeparatorClassType: ThemeClassReferenceList
    {
    }

    #endregion

    #region HorizontalLineReferenceList

    [TypeConverter(typeof(HorizontalLineClassTypeConverter))]
    public class HorizontalLineClassType: ThemeClassReferenceList
    {
    }

    #endregion

    #region GridReferenceList

    [TypeConverter(typeof(GridClassTypeConverter))]
    public class GridClassType: ThemeClassReferenceList
    {
    }

    #endregion

    #region GridRowReferenceList

    [TypeConverter(typeof(GridRowClassTypeConverter))]
    public class GridRowClassType: ThemeClassReferenceList
    {
    }

    #endregion

    #region TabReferenceList

    [TypeConverter(typeof(TabClassTypeConverter))]
    public class TabClassType: ThemeClassReferenceList
    {
    }

    #endregion

    #region TabPageReferenceList

    [TypeConverter(typeof(TabPageClassTypeConverter))]
    public class TabPageClassType: ThemeClassReferenceList
    {
    }

    #endregion

    #region ImageReferenceList

    [TypeConverter(typeof(ImageClassTypeConverter))]
    public class ImageClassType: ThemeClassReferenceList
    {
    }

    #endregion

    #region ApplicationBarsReferenceList

    /// <summary>
    /// Its converter derives straight from ClassTypeConverter, unlike the other converters for this
    /// group apart from TextBlock's.
    /// </summary>
    [TypeConverter(typeof(ApplicationBarsClassTypeConverter))]
    public class ApplicationBarsClassType: ThemeClassReferenceList
    {
    }

    #endregion

}
