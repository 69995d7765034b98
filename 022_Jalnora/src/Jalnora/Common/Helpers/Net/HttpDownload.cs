/*
 * Downloads a URL into a file on a thread-pool thread, appending it block by block and reporting
 * progress and the outcome through events. StartDownload clears the shared cancel flag and queues
 * the worker. CancelDownload sets that flag, and the worker checks it before the transfer and
 * around each block. Events are raised on the worker thread, and a run ends with either
 * DownloadCompleted or DownloadCanceled. On a failure, DownloadError fires first.
 */
using System;
using System.IO;
using System.Threading;

namespace Jalnora.Common.Helpers.Net
{
	public class HttpDownload
	{
		private const int BLOCK_SIZE = 1024;
		private const int CANCEL_SLEEP = 500;
		private const int CANCEL_TIMEOUT = 5000;

		private bool m_cancelEvent = false;
		private bool m_workerRunning = false;

		public event DownloadProgressHandler ProgressChanged;
		public event EventHandler DownloadCompleted;
		public event EventHandler DownloadCanceled;
		public event EventHandler DownloadError;

		private class DownloadInstructions
		{
			private string m_url;
			public string URL { get { return m_url; } }

			private string m_destination;
			public string Destination { get { return m_destination; } }

			public DownloadInstructions(string url, string destination)
			{
				m_url = url;
				m_destination = destination;
			}
		}

		public void StartDownload(string url, string file)
		{
			m_cancelEvent = false;

			DownloadInstructions instructions = new DownloadInstructions(url, file);
			ThreadPool.QueueUserWorkItem(Download, instructions);
		}

		/// <summary>
		/// Does nothing unless the worker has already set m_workerRunning, so a call made before
		/// the queued worker starts, or after it ends, is not kept.
		/// </summary>
		public void CancelDownload()
		{
			if (m_workerRunning) m_cancelEvent = true;
		}

		public bool IsRunning() { return m_workerRunning; }

		//--------------------------------------------------------------------------
		// THREAD WORKER
		//--------------------------------------------------------------------------

		private void Download(object instructionsData)
		{
			m_workerRunning = true;
			DownloadInstructions instructions = instructionsData as DownloadInstructions;

			string url = instructions.URL;
			string destination = instructions.Destination;

			DownloadData wr = null;
			bool cancelled = false;
			bool finished = false;
			try
			{
				// The old file is deleted first because SaveToFile appends, so earlier contents
				// would otherwise stay at the front.
				if (File.Exists(destination))
				{
					File.Delete(destination);
				}

				if (HasUserCancelled())
				{
					cancelled = true;
				}
				else if ((wr = DownloadData.Create(url, destination)) == null)
				{
					OnDownloadError();
					cancelled = true;
				}
				else
				{
					byte[] buffer = new byte[BLOCK_SIZE];

					int read = 0;
					// Counting starts from wr.StartPoint rather than zero, and progress compares
					// this running total with wr.FileSize.
					long totalSizeRead = wr.StartPoint;
					while ((read = wr.DownloadStream.Read(buffer, 0, BLOCK_SIZE)) > 0)
					{
						if (HasUserCancelled())
						{
							cancelled = true;
							break;
						}

						totalSizeRead += read;
						if (wr.IsProgressKnown)
							OnProgressChanged(totalSizeRead, wr.FileSize);

						if (!SaveToFile(buffer, read, destination) || HasUserCancelled())
						{
							cancelled = true;
							break;
						}
					}
					// This is also set after a cancel break; the cancelled flag then sends the run
					// to DownloadCanceled instead.
					finished = true;
				}
			}
			catch (Exception)
			{
				OnDownloadError();
				cancelled = true;
			}
			finally
			{
				if (wr != null) wr.Close();
			}

			if (finished && !cancelled)
			{
				OnDownloadComplete();
			}
			else
			{
				OnDownloadCanceled();
			}

			m_workerRunning = false;
		}

		private bool HasUserCancelled()
		{
			return m_cancelEvent;
		}

		private bool SaveToFile(byte[] buffer, int count, string fileName)
		{
			FileStream fs = null;
			bool success = false;
			try
			{
				// The file is opened and closed for each block in append mode. Any exception is
				// swallowed and shows up only as a false return, which the caller treats as a
				// cancel.
				fs = File.Open(fileName, FileMode.Append, FileAccess.Write);
				fs.Write(buffer, 0, count);
				success = true;
			}
			catch
			{ }
			finally
			{
				if (fs != null) fs.Close();
			}

			return success;
		}

		//--------------------------------------------------------------------------
		// EVENTS
		//--------------------------------------------------------------------------

		private void OnProgressChanged(long current, long target)
		{
			// The percentage is truncated: 1536 of 2048 bytes gives 75, and 1000 of 3000 gives 33.
			int percent = (int)((double)current / (double)target * 100);
			if (ProgressChanged != null)
				ProgressChanged(this, new DownloadEventArgs(current, target, percent));
		}

		private void OnDownloadComplete()
		{
			if (DownloadCompleted != null)
				DownloadCompleted(this, null);
		}

		private void OnDownloadCanceled()
		{
			if (DownloadCanceled != null)
				DownloadCanceled(this, null);
		}

		private void OnDownloadError()
		{
			if (DownloadError != null)
				DownloadError(this, null);
		}
	}
}
