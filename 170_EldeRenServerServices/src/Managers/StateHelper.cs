namespace EldeRen.Server.Services.Managers
{
	/// <summary>
	/// Holds the cancellation state of an operation.
	/// </summary>
	public class StateHelper
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="StateHelper"/> class.
		/// </summary>
		public StateHelper(ServerOutputListener listener)
		{
			Active = true;
			Listener = listener;
		}

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="EldeRen.Server.Services.Managers.StateHelper"/> is cancel.
		/// </summary>
		/// <value><c>true</c> if cancel; otherwise, <c>false</c>.</value>
		public bool Cancel { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this instance is active.
		/// </summary>
		/// <value><c>true</c> if active; otherwise, <c>false</c>.</value>
		public bool Active { get; set; }

		/// <summary>
		/// Gets or sets the listener.
		/// </summary>
		/// <value>The listener.</value>
		public ServerOutputListener Listener { get; set; }
	}
}
