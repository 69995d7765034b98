/*
 * Holds a session id string for the GeneXus context and implements IError; Invalidate resets the
 * id to string.Empty, the value both public constructors start with.
 */
using PelnoDor.Types;

namespace PelnoDor.API
{
	public class Session : GXBase, IError
	{
	#region Protected variables
		protected string _session;
		protected Error _error;
	#endregion

	#region Constructors
		public Session()
		{
			_session = string.Empty;
		}

		public Session(GeneXus.Application.IGxContext context) : base(context)
		{
			_session = string.Empty;
			_error = new Error(context, 0);
		}

		internal Session(GeneXus.Application.IGxContext context, string sessionId) : base(context)
		{
			_session = sessionId;
		}		
	#endregion

	#region Internal properties
		internal string SessionId
		{
			get
			{
				return _session;
			}
		}
	#endregion

	#region Internal methods
		internal void Invalidate() { _session = string.Empty;}
	#endregion

	#region Public properties
		/// <summary>
		/// Only the context constructor creates an Error, so after the other constructors this
		/// returns null.
		/// </summary>
		public Error Error { get { return _error; } }
	#endregion
	}
}
