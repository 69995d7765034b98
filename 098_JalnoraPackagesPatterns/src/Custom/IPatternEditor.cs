/*
 * Contract for one pattern editor view. It exposes a Windows Forms control together with its icon,
 * caption and command target. It gets a host control, the pattern object and an element factory
 * through Initialize, and redraws from a given element through RefreshView.
 */
using Jalnora.Common.Framework.Commands;
using Jalnora.Packages.Patterns.Objects;
using System.Drawing;
using System.Windows.Forms;
namespace Jalnora.Packages.Patterns.Custom
{
	public interface IPatternEditor
	{
		Control EditorControl
		{
			get;
		}
		Icon Icon
		{
			get;
		}
		string Caption
		{
			get;
		}
		ICommandTarget CommandTarget
		{
			get;
		}
		void Initialize(Control site, PatternBase patternBase, IPatternElementFactory factory);
		void RefreshView(PatternInstanceElement from);
	}
}
