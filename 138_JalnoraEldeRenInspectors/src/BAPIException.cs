using System;

namespace Jalnora.EldeRen.Inspectors
{
	/// <summary>
	/// A return code a BAPI method declares (SWO_QUERY_RETURNCODES): its id, text, error type and
	/// message number.
	/// </summary>
	[Serializable]
	public class BAPIException
	{
		public string Id { get; set; }
		public string Text { get; set; }
		public string ErrorType { get; set; }
		public string MessageNumber { get; set; }
	}
}
