/*
 * Specializes the multi-layout editor so that each editor its factory method creates is a
 * StyleEditor built for the given site.
 */
using Jalnora.Architecture.UI.Framework.Editors;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class MultiStyleEditor : AbstractMultiLayoutEditor
	{
		/// <summary>
		/// Passes null to the base as the fixed mode.
		/// </summary>
		public MultiStyleEditor(BaseEditor site)
		    : base(site, null)
		{
		}

        public MultiStyleEditor(BaseEditor site, string fixedMode)
            : base(site, fixedMode)
		{
		}

		protected override IPatternFragmentLoader CreateEditor(BaseEditor site)
		{
			return new StyleEditor(site);
		}
	}
}
