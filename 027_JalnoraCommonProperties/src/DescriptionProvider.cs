using System.ComponentModel;
using System.Drawing.Design;

namespace Jalnora.Common.Properties
{
    /// <summary>
    /// Gives a type, wherever it is described (property grids, converters), the converter or
    /// editor a package registers for it.
    /// </summary>
    public static class DescriptionProvider
    {
        public static void AddTypeConverter<TType, TConverter>() where TConverter : TypeConverter
        {
            TypeDescriptor.AddAttributes(typeof(TType), new TypeConverterAttribute(typeof(TConverter)));
        }

        public static void AddUITypeEditor<TType, TEditor>() where TEditor : UITypeEditor
        {
            TypeDescriptor.AddAttributes(typeof(TType), new EditorAttribute(typeof(TEditor), typeof(UITypeEditor)));
        }
    }
}
