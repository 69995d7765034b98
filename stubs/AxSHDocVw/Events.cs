// Stand-in for AxSHDocVw (the web browser ActiveX wrapper): the event argument classes of the
// DWebBrowserEvents2 events that part 034's web control handles, with the fields it reads and writes.
namespace AxSHDocVw
{
	public class DWebBrowserEvents2_DocumentCompleteEvent
	{
		public object pDisp;
		public object uRL;

		public DWebBrowserEvents2_DocumentCompleteEvent(object pDisp, object uRL)
		{
			this.pDisp = pDisp;
			this.uRL = uRL;
		}
	}

	public class DWebBrowserEvents2_NewWindow2Event
	{
		/// <summary>The window object for the new window; a handler may replace it.</summary>
		public object ppDisp;
		/// <summary>Set by a handler to stop the new window.</summary>
		public bool cancel;

		public DWebBrowserEvents2_NewWindow2Event(object ppDisp, bool cancel)
		{
			this.ppDisp = ppDisp;
			this.cancel = cancel;
		}
	}

	public class DWebBrowserEvents2_NavigateErrorEvent
	{
		public object pDisp;
		public object uRL;
		public object frame;
		public object statusCode;
		public bool cancel;

		public DWebBrowserEvents2_NavigateErrorEvent(object pDisp, object uRL, object frame, object statusCode, bool cancel)
		{
			this.pDisp = pDisp;
			this.uRL = uRL;
			this.frame = frame;
			this.statusCode = statusCode;
			this.cancel = cancel;
		}
	}
}
