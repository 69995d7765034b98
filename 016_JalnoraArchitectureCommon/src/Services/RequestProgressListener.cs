/*
 * Relays progress notifications to subscribers. Each method raises its matching event with the
 * same arguments and does nothing when no handler is attached. Overall progress and per-file
 * progress use separate range and increment events, so a subscriber can drive two progress
 * displays independently. Object start notifications carry name, type and description strings.
 */
using System;

namespace Jalnora.Architecture.Common.Services
{

	public class ProgressListener: IProgressListener
	{
		public event MessageHandler NotifyStageHandler;
		public event MessageHandler NotifyMessageHandler;
		public event MessageExHandler NotifyMessageExHandler;
		public event ProgressRangeHandler ProgressRangeHandler;
		public event EventHandler IncrementProgressHandler;
		public event ProgressRangeHandler FileProgressRangeHandler;
		public event EventHandler IncrementProgressFileHandler;
		public event ObjectDataHandler ObjectStartedHandler;

		public void NotifyStage(string data)
		{
			if (NotifyStageHandler != null)
				NotifyStageHandler(data);
		}

		public void NotifyMessage(string data)
		{
			if (NotifyMessageHandler != null)
				NotifyMessageHandler(data);
		}

		public void NotifyMessageEx(int code, string data)
		{
			if (NotifyMessageExHandler != null)
				NotifyMessageExHandler(code, data);
		}

		public void ProgressRange(int range)
		{
			if (ProgressRangeHandler != null)
				ProgressRangeHandler(range);
		}

		public void IncrementProgress()
		{
			// The overall increment passes this listener as the sender.
			if (IncrementProgressHandler != null)
				IncrementProgressHandler(this, new EventArgs());
		}

		public void SetFileProgressRange(int range)
		{
			if (FileProgressRangeHandler != null)
				FileProgressRangeHandler(range);
		}

		public void IncrementProgressFile()
		{
			// Unlike IncrementProgress, this passes a null sender, so handlers cannot reach the
			// listener through it.
			if (IncrementProgressFileHandler != null)
				IncrementProgressFileHandler(null, new EventArgs());
		}

		public void OnObjectStarted(string name, string type, string desc)
		{
			if (ObjectStartedHandler != null)
				ObjectStartedHandler(name, type, desc);
		}
	}
}
