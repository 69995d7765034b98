/*
 * Builds default effect objects for theme styles. The abstract base takes the owning ThemeStyle
 * from the PropertyManager, lets a subclass wrap it in a MultipleEffectType, and reports its four
 * effect property names as dependencies. The enter and close subclasses differ only in those names
 * and in the concrete type they create.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects.Themes.CustomTypes;

namespace CaldaTro.Common.Resolvers.Default
{
    public abstract class EffectDefaultResolver : IDefaultResolver
    {
        /// <summary>
        /// These names are set once in the constructor and used only to build the dependency list.
        /// </summary>
        private string EffectName { get; set; }
        private string EffectLength { get; set; }
        private string EffectDuration { get; set; }
        private string EffectOpacity { get; set; }

        protected EffectDefaultResolver(string effectName, string effectLength, string effectDuration, string effectOpacity)
        {
            EffectName = effectName;
            EffectLength = effectLength;
            EffectDuration = effectDuration;
            EffectOpacity = effectOpacity;
        }

        /// <summary>
        /// The style passed in is null when the manager's owner is not a ThemeStyle.
        /// </summary>
        protected abstract MultipleEffectType CreateObject(Objects.Themes.ThemeStyle style);

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            PropertyManager propman = properties as PropertyManager;            
            Objects.Themes.ThemeStyle style = propman.Owner as Objects.Themes.ThemeStyle;
            // Both subclasses create a new object on each call, and the result is always reported
            // as found.
            value = CreateObject(style);
            return true;
        }

        public string[] GetDependencies()
        {
            // A new array is built on each call, in name, length, duration, opacity order.
            return new string[]
            {
                EffectName,
                EffectLength,
                EffectDuration,
                EffectOpacity
            };
        }
    }

    public class EnterEffectDefaultResolver : EffectDefaultResolver
    {
        /// <summary>
        /// Passes the enter_effect property names and creates a MultipleEnterEffectType.
        /// </summary>
        public EnterEffectDefaultResolver() : base("enter_effect", "enter_effect_length", "enter_effect_duration", "enter_effect_opacity")
        {
        }

        protected override MultipleEffectType CreateObject(global::CaldaTro.Common.Objects.Themes.ThemeStyle style)
        {
            return new MultipleEnterEffectType(style);
        }
    }

    public class CloseEffectDefaultResolver : EffectDefaultResolver
    {        
        /// <summary>
        /// Passes the close_effect property names and creates a MultipleCloseEffectType.
        /// </summary>
        public CloseEffectDefaultResolver() : base("close_effect", "close_effect_length", "close_effect_duration", "close_effect_opacity")
        {
        }

        protected override MultipleEffectType CreateObject(global::CaldaTro.Common.Objects.Themes.ThemeStyle style)
        {
            return new MultipleCloseEffectType(style);
        }
    }
}
