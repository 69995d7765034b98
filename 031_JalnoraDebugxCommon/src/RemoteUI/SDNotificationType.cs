/*
 * Numbers the remote notification kinds, starting at 1; notification classes pass one to their
 * base constructor.
 */
namespace Jalnora.Debugx.Common.RemoteUI
{
	public enum SDNotificationType
	{
		ThemeStyleChanged = 1,
		ThemeTransformChanged = 2,
		LayoutChanged = 3,
		ImageChanged = 4,
		InspectUI = 5,
		TranslationChanged = 6,
	}
}
