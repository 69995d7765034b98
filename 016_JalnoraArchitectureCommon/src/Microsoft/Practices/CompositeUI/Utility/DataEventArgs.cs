namespace Microsoft.Practices.CompositeUI.Utility
{
	using System;

	/// <summary>
	/// Implementation of <see cref="EventArgs"/> that contains data of type <typeparamref name="TData"/>.
	/// </summary>
	/// <typeparam name="TData">Type of the data passed as event arguments.</typeparam>
	public class DataEventArgs<TData> : EventArgs
	{
		private TData data;

		///<summary>
		/// Initializes a new instance of <see cref="DataEventArgs&lt;TData&gt;"/>.
		///</summary>
		///<param name="data">Data to pass as event argument.</param>
		///<exception cref="ArgumentNullException"><paramref name="data"/> is <see langword="null"/>.</exception>
		public DataEventArgs(TData data)
		{
			// This is true only for a null reference or an empty Nullable. Value types always
			// pass.
			if (data == null)
			{
				throw new ArgumentNullException("data");
			}

			this.data = data;
		}

		/// <summary>
		/// Gets the data passed as event argument.
		/// </summary>
		/// <value>The current data.</value>
		public TData Data
		{
			get { return this.data; }
		}

		///<summary>
		/// Returns a <see cref="String"/> that represents the current <see cref="DataEventArgs&lt;TData&gt;"/>.
		///</summary>
		///<returns>A <see cref="String"/> that represents the current <see cref="DataEventArgs&lt;TData&gt;"/>.</returns>
		public override string ToString()
		{
			// Data cannot be null after construction, so this call has a target.
			return this.data.ToString();
		}
	}
}
