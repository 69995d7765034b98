/*
 * Configures the multi-layout base editor so each layout is edited by a LayoutMainPanel with an
 * SDLayoutEditorConfiguration, and so positioning is allowed on any element.
 */
using Jalnora.Architecture.UI.Framework.Editors;
using System.ComponentModel;

using Jalnora.Common.Language;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Common.Location;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Architecture.BL.Framework.Patterns.UI.Browsers.Position;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class MultiLayoutEditor : AbstractMultiLayoutEditor
    {       
        /// <summary>
        /// Passes null as the fixed mode to the base.
        /// </summary>
        public MultiLayoutEditor(BaseEditor site)
            : base(site, null)
        {
        }

        public MultiLayoutEditor(BaseEditor site, string fixedMode)
            : base(site, fixedMode)
        {
        }

        protected override IPatternFragmentLoader CreateEditor(BaseEditor site)
        {
            return new LayoutMainPanel(site, new SDLayoutEditorConfiguration());
        }
        
        /// <summary>
        /// Accepts every element without inspecting it, null included.
        /// </summary>
        public override bool CanPositionOnElement(PatternInstanceElement element)
        {
            return true;
        }
    }
}
