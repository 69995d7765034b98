/*
 * Callback signature for download progress: the sender and a DownloadEventArgs.
 */
namespace Jalnora.Common.Helpers.Net
{
	public delegate void DownloadProgressHandler(object sender, DownloadEventArgs e);
}
