/*
 * Holds a numeric result code from interop calls and fetches its text through GXInterop on every
 * Message read, or empty without interop.
 */
using System;
using GeneXus.Application;

namespace PelnoDor.API
{
	public class Error : GXBase
	{
		private Int16 _error;
		private string _msg;
		public Error(IGxContext context) : base(context) { }
		internal Error(IGxContext context, Int16 code) : base(context)
		{
			_error = code;
		}
		public Int16 Code
		{
			get
			{
				return _error;
			}
		}
		public string Message
		{
			get
			{
				if (GXInterop != null)
					_msg = GXInterop.ErrorGetMessage(_error, "");
				else
					_msg = "";
				return _msg;
			}
		}
	}
}
