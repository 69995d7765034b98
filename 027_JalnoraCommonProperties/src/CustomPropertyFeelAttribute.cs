using System;
using System.Windows.Forms;

namespace Jalnora.Common.Properties
{
    /// <summary>
    /// How a property is edited in the interface: in place or through a window, a button or
    /// radio buttons, and whether typing suggests completions and from where.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class CustomPropertyFeelAttribute : Attribute
    {
        public enum Feel
        {
            Default,
            InPlace,
            PropertiesWindow,
            RadioButton,
            Button,
            ImageEditor
        }

        public CustomPropertyFeelAttribute()
        {
            PropertyFeel = Feel.Default;
            AutoCompleteSource = AutoCompleteSource.None;
        }

        public Feel PropertyFeel { get; set; }
        public bool Suggest { get; set; }
        public AutoCompleteSource AutoCompleteSource { get; set; }
    }
}
