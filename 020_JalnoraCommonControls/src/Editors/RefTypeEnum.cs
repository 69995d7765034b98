/*
 * Lists reference positions: root, first or last child of, before, after, or undefined.
 */
namespace Jalnora.Common.Controls.Editors
{
	public enum RefTypeEnum
	{
		Root,
		FirstChildOf,
		LastChildOf,
		Before,
		After,
		Undefined
	}
}
