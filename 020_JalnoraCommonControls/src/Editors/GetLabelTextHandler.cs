/*
 * Delegate type that takes no arguments and returns label text as a string.
 */
namespace Jalnora.Common.Controls.Editors
{
	public delegate string GetLabelTextHandler();
}
