/*
 * Visual property that shows a value's cached translation for the model's KB instead of the raw
 * value.
 */
namespace Jalnora.WinEditor.Controls.Windows
{
    using Jalnora.Architecture.Common.Collections;
    using Jalnora.Architecture.Common.Objects;
    using Jalnora.Architecture.Common.Properties;
    using Jalnora.Architecture.Common.Properties.VisualProperties;
    using CaldaTro.Common.Objects.Translations;
    using Jalnora.Udm.Framework;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    internal class TranslatableVisualProperty : VisualProperty
    {
        public TranslatableVisualProperty(string internalName, string visualName) : base(internalName, visualName)
        {
        }

        public override bool CanGetFromControl
        {
            get
            {
                // Reading back from a control is not supported.
                return false;
            }
        }

        public override object ToVisibleValue(object value, KBModel model)
        {
            if (value != null)
            {
                // Looks up by value.ToString(); model must not be null.
                string translationFor = TranslationCache.GetTranslationFor(model.KB, value.ToString());
                // With no translation, the original object, not its string form, is returned; a
                // null value also passes through unchanged.
                if (translationFor != null)
                {
                    value = translationFor;
                }
            }
            return value;
        }
    }

}
