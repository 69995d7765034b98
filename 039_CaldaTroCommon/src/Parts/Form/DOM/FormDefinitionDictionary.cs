using System.Collections.Generic;
using Jalnora.Common;

namespace CaldaTro.Common.Parts.Form.DOM
{
    /// <summary>
    /// The form definitions of a win form part, keyed by form class id. While SupressFormRead is
    /// locked the definitions are only looked at: no default form is calculated.
    /// </summary>
    internal class FormDefinitionDictionary : Dictionary<int, FormDefinition>
    {
        private readonly StackedFlag m_SupressFormRead = new StackedFlag();

        public StackedFlag SupressFormRead
        {
            get { return m_SupressFormRead; }
        }

        /// <summary>
        /// Recalculates every form that is still the generated default, as a part does for
        /// itself in CheckDefault.
        /// </summary>
        public void CheckDefault()
        {
            if (m_SupressFormRead.Locked)
                return;

            foreach (FormDefinition definition in new List<FormDefinition>(Values))
            {
                if (definition != null && definition.IsDefault)
                {
                    if (definition.ApplyDefault(false))
                        definition.OnInvalidate();
                }
            }
        }

        /// <summary>
        /// Once the part is saved, every form is back in View mode.
        /// </summary>
        public void AfterSavePart()
        {
            foreach (FormDefinition definition in Values)
            {
                if (definition != null)
                    definition.AfterSavePart();
            }
        }
    }
}
