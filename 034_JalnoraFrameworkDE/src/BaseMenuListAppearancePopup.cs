/*
 * Base for Infragistics popup menu tools that carry a BaseMenuListAppearance bound to their own
 * Tools collection. Cloning asks the subclass for a fresh instance, then fills it through
 * InitializeFrom, which copies the items appearance before the base tool copy.
 */
using Infragistics.Win.UltraWinToolbars;
using Jalnora.Architecture.UI.Framework.Controls;

namespace Jalnora.FrameworkDE
{
	public abstract class BaseMenuListAppearancePopup : PopupMenuTool
	{
		#region Fields

		protected BaseMenuListAppearance m_App;

		#endregion

		#region Abstract methods

		protected abstract BaseMenuListAppearancePopup Clone();

		#endregion

		#region Constructors

		protected BaseMenuListAppearancePopup(string key)
			: this(key, null)
		{
		}

		protected BaseMenuListAppearancePopup(string key, IAppearance appearance)
			: base(key)
		{
			// The lambda reads Tools at each call, not once here.
			m_App = new BaseMenuListAppearance(() => this.Tools, appearance);
		}

		#endregion

		#region Others methods

		protected override void InitializeFrom(ToolBase sourceTool, bool cloneNewInstance)
		{
			BaseMenuListAppearancePopup source = sourceTool as BaseMenuListAppearancePopup;
			if (source != null)
			{
				// Other tool types skip this and get only the base copy.
				m_App.ItemsAppearance = source.m_App.ItemsAppearance;
			}

			base.InitializeFrom(sourceTool, cloneNewInstance);
		}

		protected sealed override ToolBase Clone(bool cloneNewInstance)
		{
			// The subclass supplies a bare instance; all copied state comes from InitializeFrom.
			BaseMenuListAppearancePopup cloned = Clone();
			cloned.InitializeFrom(this, cloneNewInstance);

			return cloned;
		}

		#endregion
	}
}
